namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Dialog of the NetworkAnalytics_SpecsCodeSelectionDialog editor (its XAML design is not in this assembly).
    /// </summary>
    public class NetworkAnalytics_SpecsCodeSelectionDialog : AlreRen.DataMinerNodes.View.ViewModelDialog
    {
    }
}
