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
        scCluTwowayJoining = 2 // Two-way Joining 
    };
}
