/*
 * Sparse-data filter settings over COM: input and output variable strings, two double percent caps
 * (one for variables, one for cases), a SelectionCondition, a CopyFormatting switch and the
 * read-only Home.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a128-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IFilterSparseData
    {
        // General Options Specifications
        string InputVariables { get; set; }
        double MaxPercentMDInVariable { get; set; }
        double MaxPercentMDInCases { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        // Save Results As Specifications
        string OutputVariables { get; set; }
        bool CopyFormatting { get; set; }

        Home Home { get; }
    }
}
