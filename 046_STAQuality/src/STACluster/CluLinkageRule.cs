using System;
using STATISTICA;

namespace STACluster
{
    /// <summary>Linkage rules</summary>
    public enum CluLinkageRule
    {
        /// <summary>
        /// Values start at 0 and rise by one in declaration order. Ward is therefore 6, so
        /// inserting a member would shift every later value seen by COM.
        /// </summary>
        scCluSingle = 0,                            // Single linkage 
        scCluComplete,                               // Complete linkage 
        scCluUnweightedPairGroupAverage,  // Unweighted pair-group average 
        scCluWeightedPairGroupAverage,    // Weighted pair-group average 
        scCluUnweightedPairGroupCentroid,   // Unweighted pair-group centroid 
        scCluWeightedPairGroupCentroid,   // Weighted pair-group centroid 
        scCluWard,                                            // Ward's method 
        // names used by sta_net_DMModel; values not confirmed by the type library
        CLU_SINGLE_LINKAGE = 7,
        CLU_COMPLETE_LINKAGE = 8,
        CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES = 9,
        CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES = 10,
        CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS = 11,
        CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS = 12,
        CLU_WARDS_METHOD = 13,
        kCluSingleLinkage = 14,
        kCluCompleteLinkage = 15,
        kCluUnweightedLinkage = 16,
        kCluUnweightedLinkageCentroid = 17,
        kCluWeightedLinkageCentroid = 18,
        kCluWeightedLinkage = 19,
        kCluWardsMethod = 20,
    }
}
