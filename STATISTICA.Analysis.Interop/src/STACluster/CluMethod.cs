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
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CLU_METHOD_JOIN = scCluJoining,
        kCluJoin = scCluJoining,
        cluKmeans = scCluKMeans,
        cluTwowayJoining = scCluTwowayJoining,
    };
}
