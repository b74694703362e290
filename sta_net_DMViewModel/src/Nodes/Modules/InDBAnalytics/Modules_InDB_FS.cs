/*
 * Declares the COM contract for an in-database feature selection node. The specifications
 * interface holds the variable list and the number of cuts for continuous predictors, and the
 * results interface holds the output toggles. The node interface exposes both as read-only
 * objects, together with Home and a settable output document type.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics
{
    [ComVisible(true), Guid("c9e2a0c1-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBFeatureSelectionResults
    {
        bool Summary { get; set; }

        bool PredictorImportance { get; set; }

        bool BestKPredictors { get; set; }
        /// <summary>
        /// Number of predictors reported; only used when BestKPredictors is true.
        /// </summary>
        int SelectKBestPredictors { get; set; }
    }

    [ComVisible(true), Guid("c9e2a3c8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBFeatureSelectionSpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// Continuous predictors are cut into this many bins before importance is computed.
        /// </summary>
        int NumberofCutsContinuousPredictor { get; set; }
    }

    /// <summary>
    /// Specifications and Results have getters only, so scripts edit settings on the returned
    /// objects instead of replacing them. OutputDocumentType uses the FeatureSelection namespace's
    /// enum, not one declared in this file.
    /// </summary>
    [ComVisible(true), Guid("c9e2a3c6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBFeatureSelection
    {
        AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelectionSpecifications Specifications { get; }
        AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelectionResults Results { get; }
        Home Home { get; }
        AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelectionOutputDocumentTypes OutputDocumentType { get; set; }
    }

}
