namespace STACluster
{
    /// <summary>
    /// The input kind of the joining dialog; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0002.
    /// </summary>
    public enum CluInputFile
    {
        scCluRawData = 0, // Raw data
        scCluDistanceMatrix = 1, // Distance matrix
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CLU_USE_RAW_FILE = scCluRawData,
        CLU_USE_INPUT_DATA_FILE = 3,
        kCluRaw = scCluRawData,
        kCluMatrix = scCluDistanceMatrix,
    };
}
