using System.Xml.Serialization;
using ST = STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// SANN specifications ViewModel controlling SANN Results parameters inside SANN ViewModel object.
    /// </summary>
    public class SANNClassificationResultsSpecifications : SANNRegressionClassificationResultsSpecifications
    {
        /// <summary>
        /// Adds nothing to the shared regression/classification results; it keeps a separate type
        /// for classification nodes.
        /// </summary>
        public SANNClassificationResultsSpecifications() { }
    }
}
