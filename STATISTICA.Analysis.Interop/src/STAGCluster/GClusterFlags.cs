namespace STAGCluster
{
    // names used by sta_net_DMModel; values not confirmed by the type library
    public enum GClusterCBInt
    {
        gcNo = 0,
        gcYes = 1,
    }

    // names used by sta_net_DMModel; values not confirmed by the type library
    public enum GCLMethod
    {
        gYes = 1,
    }
}
