/*
 * Declares COM-visible input settings for correspondence analysis: variable lists held as strings,
 * plus three booleans that choose how the input is read.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence
{
    [ComVisible(true), Guid("c9e2a34a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICorrespondenceAnalysisSpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// The three input-kind flags are separate booleans, so the interface does not make them
        /// mutually exclusive.
        /// </summary>
        bool InputIsDataRawData { get; set; }
        bool InputIsFrequenciesWithGroupingVariables { get; set; }
        bool InputIsFrequenciesWithoutGroupingVariables { get; set; }
        string Codes4GroupingVariables { get; set; }
        string VariableWithFrequencyCounts { get; set; }
        string SupplementaryColumns { get; set; }
    }
}
