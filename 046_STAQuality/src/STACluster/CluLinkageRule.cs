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
        scCluWard                                            // Ward's method 
    }
}
