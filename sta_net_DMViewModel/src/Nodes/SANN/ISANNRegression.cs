/*
 * Declares the COM-visible surface of a SANN regression node. Weight, SelectionCondition and
 * OutputDocumentType are settable, while Specifications, Results and Home are get-only, so callers
 * can read those three objects through this interface but cannot replace them.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("c9e2a4b8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNRegression
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        SANNRegressionSpec Specifications { get; }
        SANNRegressionResults Results { get; }

        Home Home { get; }

        SANNRegressionClassificationOutputDocumentTypes OutputDocumentType { get; set; }

    }
}
