namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ItreesCHAIDClassification editor (its XAML design is not in this assembly).
    /// </summary>
    public class ItreesCHAIDClassification : ViewModelDialog
    {
    }
}
