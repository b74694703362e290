namespace AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis
{
    /// <summary>
    /// Dialog of the ClusterQualityStatisticsDialog editor (its XAML design is not in this assembly).
    /// </summary>
    public class ClusterQualityStatisticsDialog : AlreRen.DataMinerNodes.View.ViewModelDialog
    {
    }
}
