namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the MissingRangeDataPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class MissingRangeDataPlots2D : ViewModelDialog
    {
    }
}
