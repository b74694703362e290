namespace STACluster
{
    /// <summary>
    /// What is clustered; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0003.
    /// </summary>
    public enum CluCaseOrVariable
    {
        scCluVariables = 0, // Variables (columns)
        scCluCases = 1, // Cases (rows)
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CLU_CLUSTER_CASES = scCluCases,
        CLU_CLUSTER_VARIABLES = scCluVariables,
        kCluJoinCases = scCluCases,
        kCluJoinVariables = scCluVariables,
        cluClusterCases = scCluCases,
        cluClusterVariables = scCluVariables,
    };
}
