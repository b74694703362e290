namespace STACluster
{
    /// <summary>
    /// Distance measures; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0005.
    /// </summary>
    public enum CluDistanceMeasure
    {
        scCluSquaredEuclidean = 0, // Squared Euclidean distances
        scCluEuclidean = 1, // Euclidean distances
        scCluCityBlock = 2, // City-block (Manhattan) distances
        scCluChebychev = 3, // Chebychev distance metric
        scCluPower = 4, // Power: SUM(ABS(x-y)**p)**1/r
        scCluPercentDisagreement = 5, // Percent disagreement
        scCluPearson = 6, // 1-Pearson r
        // named by 048's cluster settings in ViewModel_FactorialANOVA; values not known from any copy
        Mahalanobis = 7,
        Minkowski = 8,
        PatternDifference = 9
    };
}
