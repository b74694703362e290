/*
 * Declares the dual COM interface for a feature selection node. Weight, selection condition and
 * output document type can be set, while specifications, results and Home are read-only.
 * OutputDocumentType uses FeatureSelectionOutputDocumentTypes and not
 * DataMiningOutputDocumentTypes, which the design simulation and fit distribution nodes use.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    #region IFeatureSelection
    [Guid("c9e2a2fb-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFeatureSelection
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }

        FeatureSelectionSpec Specifications
        {
            get;
        }

        FeatureSelectionResults Results
        {
            get;
        }

        Home Home { get; }

        // Type of documents to tbe output
        FeatureSelectionOutputDocumentTypes OutputDocumentType { get; set; }
    }
    #endregion
}
