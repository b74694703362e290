#region Using directives

using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// COM-visible root object for a GLZ factorial ANOVA step. It has the same shape as the custom
    /// design and main-effect roots. The GUID must never change, and the member order is part of
    /// the COM contract.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a205-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGLZFactorialANOVA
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
        GLZFactorialANOVASpecifications Specifications { get; }

        /// <summary>
        /// Gets the results proterties.
        /// </summary>
        GLZFactorialANOVAResults Results { get; }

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
