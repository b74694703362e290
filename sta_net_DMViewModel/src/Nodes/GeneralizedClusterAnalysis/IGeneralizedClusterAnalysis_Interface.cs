/*
 * Declares a COM-hidden interface of two event-handler methods, an output enum with fixed numbers,
 * and the COM-visible root interface for generalized cluster analysis with settable weight,
 * selection condition and output type.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    /// <summary>
    /// ComVisible(false) keeps these handler methods out of the exported type library while the
    /// neighbouring types stay visible.
    /// </summary>
    [ComVisible(false)]
    public interface IGeneralizedClusterAnalysisModel
    {
        void Parameters_SelectResultsVariables(object sender, EventArgs e);
        void Parameters_SelectClusterQualityStatistics(object sender, EventArgs e);
    }

    [Guid("34981660-83b4-48ad-8c2c-e8219ea27bc2")]
    [ComVisible(true)]
    public enum GCAOutDocTypes
    {
        /// <summary>
        /// The explicit numbers are the values COM clients exchange, so they must not shift.
        /// </summary>
        None = 0,
        ClassificationProbabilities = 1 ,
        Members = 2,
        SaveClassifications = 3
    }


    [Guid("c9e2a1dc-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGeneralizedClusterAnalysis
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        GeneralizedClusterAnalysisSpecifications Specifications { get; }
        GeneralizedClusterAnalysisResult Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
