/*
 * Missing-data processing settings over COM: input and output variables as strings, switches for
 * non-numeric and whitespace handling, case weights and flagged-variable removal, five untyped
 * array properties, and a SelectionCondition.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a12f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IProcessMissingData
    {
        // General Options Specifications
        string InputVariables { get; set; }
        bool NonNumericAsMD { get; set; }
        bool WhiteSpaceAsMD { get; set; }
        bool UseCaseWeights { get; set; }
        /// <summary>
        /// The five array properties are typed object, so the implementation sets the element type
        /// and length rules; nothing checks them here.
        /// </summary>
        object RecodeActionArray { get; set; }
        object MDValueArray { get; set; }
        object RecodeValueArray { get; set; }
        object FrequencyArray { get; set; }
        object MDCountArray { get; set; }
        bool RemoveFlaggedVariable { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        // Save Results As Specifications
        string OutputVariables { get; set; }
        bool CopyFormatting { get; set; }

        Home Home { get; }
    }
}
