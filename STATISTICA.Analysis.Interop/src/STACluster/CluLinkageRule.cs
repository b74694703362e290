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
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        CLU_SINGLE_LINKAGE = scCluSingle,
        CLU_COMPLETE_LINKAGE = scCluComplete,
        CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES = scCluUnweightedPairGroupAverage,
        CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES = scCluWeightedPairGroupAverage,
        CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS = scCluUnweightedPairGroupCentroid,
        CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS = scCluWeightedPairGroupCentroid,
        CLU_WARDS_METHOD = scCluWard,
        kCluSingleLinkage = scCluSingle,
        kCluCompleteLinkage = scCluComplete,
        kCluUnweightedLinkage = scCluUnweightedPairGroupAverage,
        kCluUnweightedLinkageCentroid = scCluUnweightedPairGroupCentroid,
        kCluWeightedLinkageCentroid = scCluWeightedPairGroupCentroid,
        kCluWeightedLinkage = scCluWeightedPairGroupAverage,
        kCluWardsMethod = scCluWard,
    }
}
