namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ItreesCHAIDRegression editor (its XAML design is not in this assembly).
    /// </summary>
    public class ItreesCHAIDRegression : ViewModelDialog
    {
    }
}
