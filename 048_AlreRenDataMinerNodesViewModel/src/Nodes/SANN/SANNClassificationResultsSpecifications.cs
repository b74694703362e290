using System.Xml.Serialization;
using STATISTICA.Analysis.Interop;
using ST = STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.ViewModelFramework;
using AlreRen.DataMinerNodes.ViewModel.Support.StatisticaInteraction.Common;
using AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.Support.Common;
using SANNClassificationNativeStorage = AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.Support.ClassificationWizard.SANNClassificationNativeStorage;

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
