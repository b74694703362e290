/*
 * Lists the aggregation choices exposed to COM, each with an explicit integer value.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("2f73e449-c13a-4c2f-b963-a27ae15198c4")]
    public enum AggregateType
    {
        /// <summary>
        /// The values are fixed and contiguous from 0 to 9, so stored integers map back to members
        /// by number. Renumbering a member changes what saved values mean.
        /// </summary>
        scXTabAggSeparateVariables = 0,
        scXTabAggMin = 1,
        scXTabAggMax = 2,
        scXTabAggMean = 3,
        scXTabAggMedian = 4,
        scXTabAggFormula = 5,
        scXTabAggValidN = 6,
        scXTabAggSum = 7,
        scXTabAggStdDev = 8,
        scXTabAggVariance = 9
    }
}
