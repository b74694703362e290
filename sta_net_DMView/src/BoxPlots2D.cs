namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the BoxPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class BoxPlots2D : ViewModelDialog
    {
    }
}
