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
        PatternDifference = 9,
        // names used by sta_net_DMModel; values not confirmed by the type library
        CLU_SQUARED_EUCLIDEAN = 10,
        CLU_EUCLIDEAN = 11,
        CLU_CITYBLOCK = 12,
        CLU_CHESSBOARD = 13,
        CLU_POWER = 14,
        CLU_PERCENT_AGREEMENT = 15,
        CLU_JACCARD = 16,
        kCluEuclideanDistance = 17,
        kCluSquaredEuclideanDist = 18,
        kCluBlockManhattanMetric = 19,
        kCluChebychev = 20,
        kCluPower = 21,
        kCluPercentDisagreement = 22,
        kCluPearsonCorrelation = 23,
    };
}
