/*
 * Rank settings over COM: Variables as a string, enum-typed rank-1 assignment, tie resolution and
 * rank type, a settable SelectionCondition, and read-only Home and Weight.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a120-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRank
    {
        // General Options Specifications
        string Variables { get; set; }
        RankAssignment AssignRank1To { get; set; }
        RankTieResolution TieResolution { get; set; }
        RankType Type { get; set; }
        Home Home { get; }
        SelectionCondition SelectionCondition { get; set; }
        Weight Weight { get; }
    }
}
