namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Dialog of the NetworkAnalytics_SpecsCodeSelectionDialog editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK closes the dialog.
    /// </summary>
    public class NetworkAnalytics_SpecsCodeSelectionDialog : AlreRen.DataMinerNodes.View.ViewModelDialog
    {
        public NetworkAnalytics_SpecsCodeSelectionDialog()
            : base((string)null)
        {
        }
    }
}
