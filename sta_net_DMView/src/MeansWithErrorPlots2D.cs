namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the MeansWithErrorPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class MeansWithErrorPlots2D : ViewModelDialog
    {
    }
}
