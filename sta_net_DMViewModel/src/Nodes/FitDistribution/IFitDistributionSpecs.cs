/*
 * Declares a COM-visible set of read-write settings: a variables string, pairwise and casewise
 * switches, single and object-typed variable selections for continuous and discrete variables,
 * per-test flags for each kind, and interval switches. It holds plain values; any rule tying them
 * together belongs to implementers.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    [Guid("c9e2a366-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IFitDistributionSpecs
    {
        string Variables { get; set; }
        bool IsPairwise { get; set; }
        bool IsCasewise { get; set; }
        int ContinuousVariable { get; set; }
        object ContinuousVariables { get; set; }
        int DiscreteVariable { get; set; }
        object DiscreteVariables { get; set; }
        bool ContinuousKolmogorovSmirovTest { get; set; }
        bool ContinuousChiSquareTest { get; set; }
        bool ContinuousAndersonDarlingTest { get; set; }
        bool DiscreteKolmogorovSmirovTest { get; set; }
        bool DiscreteChiSquareTest { get; set; }
        bool EqualProbability { get; set; }
        bool EqualInterval { get; set; }
    }
}
