namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ScatterPlot2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class ScatterPlot2D : ViewModelDialog
    {
    }
}
