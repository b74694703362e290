#region Using directives

using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// COM-visible root object for a GLZ custom design step. The GUID is the identity that COM
    /// clients bind to, so it must never change. Reordering members breaks early-bound clients.
    /// Specifications, Results and Home are get-only, so a client changes what these objects hold
    /// but cannot replace them.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a213-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGLZCustomDesign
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
        GLZCustomDesignSpecifications Specifications { get; }

        /// <summary>
        /// Gets the results proterties.
        /// </summary>
        GLZCustomDesignResults Results { get; }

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
