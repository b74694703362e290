namespace STACluster
{
    /// <summary>
    /// What is clustered; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0003.
    /// </summary>
    public enum CluCaseOrVariable
    {
        scCluVariables = 0, // Variables (columns)
        scCluCases = 1, // Cases (rows)
        // names used by sta_net_DMModel; values not confirmed by the type library
        CLU_CLUSTER_CASES = 2,
        CLU_CLUSTER_VARIABLES = 3,
        kCluJoinCases = 4,
        kCluJoinVariables = 5,
        cluClusterCases = 6,
        cluClusterVariables = 7,
    };
}
