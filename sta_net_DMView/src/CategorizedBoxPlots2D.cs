namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the CategorizedBoxPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class CategorizedBoxPlots2D : ViewModelDialog
    {
    }
}
