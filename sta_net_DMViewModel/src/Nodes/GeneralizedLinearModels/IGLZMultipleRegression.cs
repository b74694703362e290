#region Using directives

using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// COM-visible root object for a GLZ multiple regression step. It follows the same pattern as
    /// the other GLZ roots: get-only Specifications, Results and Home, plus settable Weight,
    /// SelectionCondition and OutputDocumentType. The GUID must never change.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a20c-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGLZMultipleRegression
    {
        /// <summary>
        /// Gets / Sets the weight.
        /// </summary>
        Weight Weight { get; set; }

        /// <summary>
        /// Gets / Sets the SelectionCondition.
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// Gets the specification proterties.
        /// </summary>
        GLZMultipleRegressionSpecifications Specifications { get; }

        /// <summary>
        /// Gets the results proterties.
        /// </summary>
        GLZMultipleRegressionResults Results { get; }

        /// <summary>
        /// Gets the home proterties.
        /// </summary>
        Home Home { get; }

        /// <summary>
        /// Gets / Sets output document types.
        /// </summary>
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
