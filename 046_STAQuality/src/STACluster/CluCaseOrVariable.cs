namespace STACluster
{
    /// <summary>
    /// What is clustered; same values as __MIDL___MIDL_itf_Cluster_0000_0000_0003.
    /// </summary>
    public enum CluCaseOrVariable
    {
        scCluVariables = 0, // Variables (columns)
        scCluCases = 1 // Cases (rows)
    };
}
