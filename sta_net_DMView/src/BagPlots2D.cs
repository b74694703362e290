namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the BagPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class BagPlots2D : ViewModelDialog
    {
    }
}
