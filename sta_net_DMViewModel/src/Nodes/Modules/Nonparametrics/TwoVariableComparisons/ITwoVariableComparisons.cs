/*
 * Declares the COM-visible contract for a two-variable comparison node. The top interface exposes
 * a weight, a selection condition, read-only specifications and home objects, and a settable
 * output document type. The spec interface holds the test flags, the box-whisker flags, a p-value
 * and the variable strings.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4a9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITwoVariableComparisons
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        TwoVariableComparisonsSpec Specifications { get; }

        Home Home { get; }

        TwoVariableComparisonsOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4a7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITwoVariableComparisonsSpec
    {
        bool SignTest { get; set; }

        bool WilcoxonMatchedPairsTest { get; set; }

        bool BoxWhisker { get; set; }
        bool BWPlotTypeMedianQR { get; set; }
        bool BWPlotTypeMeanSESD { get; set; }
        bool BWPlotTypeMeanSDSD { get; set; }
        bool BWPlotTypeMeanSESE { get; set; }

        double Pvalue { get; set; }
        string BoxWhiskerPlotVariable { get; set; }

        string Variables { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("5e5106e5-92e1-49db-900c-e9b54fb4af80")]
    public enum TwoVariableComparisonsOutputDocumentTypes
    {
        /// <summary>
        /// Members after scNone take implicit increasing values, so scSignTest is 1 and
        /// scWilcoxonMatchedPairsTest is 2. Inserting or reordering members changes the numbers
        /// that COM clients see.
        /// </summary>
        scNone = 0,             //nothing
        scSignTest,
        scWilcoxonMatchedPairsTest
    };
}
