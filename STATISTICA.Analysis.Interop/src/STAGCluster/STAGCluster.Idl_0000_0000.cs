namespace STAGCluster
{
    
    
    /// <summary>
    ///      Enum __MIDL___MIDL_itf_GCluster_0000_0000_0001.</summary>
    public enum __MIDL___MIDL_itf_GCluster_0000_0000_0001
    {
        /// <summary>
        ///      Member scGCluKMeans.</summary>
        scGCluKMeans,
        /// <summary>
        ///      Member scGCluEM.</summary>
        scGCluEM,
        /// <summary>
        ///      Member scGCluTreeClustering.</summary>
        scGCluTreeClustering,
    }
    
    /// <summary>
    ///      Enum __MIDL___MIDL_itf_GCluster_0000_0000_0002.</summary>
    public enum __MIDL___MIDL_itf_GCluster_0000_0000_0002
    {
        /// <summary>
        ///      Member scGCluNormal.</summary>
        scGCluNormal,
        /// <summary>
        ///      Member scGCluLogNormal.</summary>
        scGCluLogNormal,
        /// <summary>
        ///      Member scGCluPoisson.</summary>
        scGCluPoisson,
    }
    
    /// <summary>
    ///      Enum __MIDL___MIDL_itf_GCluster_0000_0000_0003.</summary>
    public enum __MIDL___MIDL_itf_GCluster_0000_0000_0003
    {
        /// <summary>
        ///      Member scGCluEuclidean.</summary>
        scGCluEuclidean,
        /// <summary>
        ///      Member scGCluSquaredEuclidean.</summary>
        scGCluSquaredEuclidean,
        /// <summary>
        ///      Member scGCluCityBlock.</summary>
        scGCluCityBlock,
        /// <summary>
        ///      Member scGCluChebychev.</summary>
        scGCluChebychev,
    }
    
    /// <summary>
    ///      Enum __MIDL___MIDL_itf_GCluster_0000_0000_0004.</summary>
    public enum __MIDL___MIDL_itf_GCluster_0000_0000_0004
    {
        /// <summary>
        ///      Member scAllClusters.</summary>
        scAllClusters,
    }
}
