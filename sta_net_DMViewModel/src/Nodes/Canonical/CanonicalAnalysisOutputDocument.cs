using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
    /// <summary>
    /// Class that holds the downstream values that are presented to the user for selection
    /// </summary>
    [ComVisible(false)]
    public class CanonicalAnalysisOutputDocument : OutputItem
    {
        /// <summary>
        /// Defined XML serialization identifiers for output documents
        /// </summary>
        public CanonicalAnalysisOutputDocumentTypes Value { get; set; }
    }
}
