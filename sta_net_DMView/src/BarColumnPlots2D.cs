namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the BarColumnPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class BarColumnPlots2D : ViewModelDialog
    {
    }
}
