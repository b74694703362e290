namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis
{
    /// <summary>
    /// Dialog of the ClusterQualityStatisticsDialog editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK closes the dialog.
    /// </summary>
    public class ClusterQualityStatisticsDialog : AlreRen.DataMinerNodes.View.ViewModelDialog
    {
        public ClusterQualityStatisticsDialog()
            : base((string)null)
        {
        }
    }
}
