/*
 * Declares the dual COM interface for a fit distribution node. Specifications, results, weight,
 * selection condition and output document type can all be set, and only Home is read-only. Unlike
 * in IDistributionFitting, specifications and results here can be replaced.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    #region IFitDistributionSpecs
    [Guid("c9e2a364-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFitDistribution
    {
        FitDistributionSpecs Specifications { get; set; }
        FitDistributionResults Results { get; set; }
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        Home Home { get; }

        // Type of documents to tbe output
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
    #endregion
}
