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
        // named by sta_net_DMViewModel's cluster settings in ViewModel_FactorialANOVA; values not confirmed
        Mahalanobis = 7,
        Minkowski = 8,
        PatternDifference = 9,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CLU_SQUARED_EUCLIDEAN = scCluSquaredEuclidean,
        CLU_EUCLIDEAN = scCluEuclidean,
        CLU_CITYBLOCK = scCluCityBlock,
        CLU_CHESSBOARD = scCluChebychev,
        CLU_POWER = scCluPower,
        CLU_PERCENT_AGREEMENT = 15,
        CLU_JACCARD = 16,
        kCluEuclideanDistance = scCluEuclidean,
        kCluSquaredEuclideanDist = scCluSquaredEuclidean,
        kCluBlockManhattanMetric = scCluCityBlock,
        kCluChebychev = scCluChebychev,
        kCluPower = scCluPower,
        kCluPercentDisagreement = scCluPercentDisagreement,
        kCluPearsonCorrelation = scCluPearson,
    };
}
