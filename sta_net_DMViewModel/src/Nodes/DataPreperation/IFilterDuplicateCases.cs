/*
 * Duplicate-case filter settings over COM: input and output variable strings, case-name and
 * sorted-data switches, a SelectionCondition, duplicate-spreadsheet, order and formatting
 * switches, and the read-only Home.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a126-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IFilterDuplicateCases
    {
        // General Options Specifications
        string InputVariables { get; set; }
        bool UseCaseNames { get; set; }
        bool IsDataSorted { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        // Save Results As Specifications
        string OutputVariables { get; set; }
        bool CreateDuplicateCaseSpreadsheet { get; set; }
        bool PreserveOrder { get; set; }
        bool CopyFormatting { get; set; }

        Home Home { get; }
    }
}
