/*
 * Invariant-variable settings over COM: input and output variable strings, a double RelativeStdDev
 * threshold, case-weights and CopyFormatting switches, a SelectionCondition and the read-only
 * Home.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a132-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IProcessInvariantVariables
    {
        // General Options Specifications
        string InputVariables { get; set; }
        double RelativeStdDev { get; set; }
        bool UseCaseWeights { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        // Save Results As Specifications
        string OutputVariables { get; set; }
        bool CopyFormatting { get; set; }

        Home Home { get; }
    }
}
