namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the QuantileQuantilePlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class QuantileQuantilePlots2D : ViewModelDialog
    {
    }
}
