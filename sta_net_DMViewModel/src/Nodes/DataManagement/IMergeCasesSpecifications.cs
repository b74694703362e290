/*
 * COM-visible settings for merging cases from two files: per-file variable lists and four
 * booleans. These include a choice between adjusting and leaving text labels, which is not
 * enforced as exclusive.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2c6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMergeCasesSpecifications
    {
        string File1Variables { get; set; }
        string File2Variables { get; set; }
        bool MergeCasesMatchByVariableName { get; set; }
        bool MergeCasesDropUnmatchingVariables { get; set; }
        bool MergeCasesTextLabelsAdjust { get; set; }
        bool MergeCasesTextLabelsLeave { get; set; }
    }
}
