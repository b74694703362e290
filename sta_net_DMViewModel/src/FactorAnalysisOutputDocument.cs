/*
 * A downstream output list entry for factor analysis that pairs the inherited item data with a
 * FactorAnalysisOutputDocumentTypes value.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public class FactorAnalysisOutputDocument : OutputItem
    {
        public FactorAnalysisOutputDocumentTypes Value { get; set; }
    }
}
