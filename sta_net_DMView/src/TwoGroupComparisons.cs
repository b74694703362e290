namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the TwoGroupComparisons editor (its XAML design is not in this assembly).
    /// </summary>
    public class TwoGroupComparisons : ViewModelDialog
    {
    }
}
