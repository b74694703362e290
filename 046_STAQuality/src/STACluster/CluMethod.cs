namespace STACluster
{
    /// <summary>
    /// Values are explicit, so they stay fixed if members are reordered. The k-means dialogs above
    /// apply to value 1.
    /// </summary>
    public enum CluMethod
    {
        scCluJoining = 0, // Joining (tree clustering) 
        scCluKMeans = 1, // k-Means clustering 
        scCluTwowayJoining = 2, // Two-way Joining 
        // names used by sta_net_DMModel; values not confirmed by the type library
        CLU_METHOD_JOIN = 3,
        kCluJoin = 4,
        cluKmeans = 5,
        cluTwowayJoining = 6,
    };
}
