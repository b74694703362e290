using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

    /// <summary>
    /// The ElasticSearch output for STATISTICA VBA document 
    /// </summary>
    [ComVisible(false)]
    public class ElasticSearchOutputDocument : OutputItem
    {
        /// <summary>
        /// The type of the output.
        /// </summary>
        public ElasticSearchOutputDocumentTypes Value { get; set; }
    }
}
