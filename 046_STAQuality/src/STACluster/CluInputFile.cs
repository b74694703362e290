namespace STACluster
{
    /// <summary>
    /// The input kind of the joining dialog; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0002.
    /// </summary>
    public enum CluInputFile
    {
        scCluRawData = 0, // Raw data
        scCluDistanceMatrix = 1, // Distance matrix
        // names used by sta_net_DMModel; values not confirmed by the type library
        CLU_USE_RAW_FILE = 2,
        CLU_USE_INPUT_DATA_FILE = 3,
        kCluRaw = 4,
        kCluMatrix = 5,
    };
}
