namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the CategorizedHistograms2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class CategorizedHistograms2D : ViewModelDialog
    {
    }
}
