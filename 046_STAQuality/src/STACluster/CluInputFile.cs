namespace STACluster
{
    /// <summary>
    /// The input kind of the joining dialog; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0002.
    /// </summary>
    public enum CluInputFile
    {
        scCluRawData = 0, // Raw data
        scCluDistanceMatrix = 1 // Distance matrix
    };
}
