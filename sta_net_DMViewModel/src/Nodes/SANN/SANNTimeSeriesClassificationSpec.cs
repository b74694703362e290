/*
 * Provides the time-series classification specification object for COM clients; its constructor
 * only presets inherited flags. Classification is the only analysis type, and time-series and
 * subsampling options are shown. Only categorical targets are enabled, and the ANS strategy is
 * chosen with random sampling and subsampling. Cross-entropy error is selected for the ANS, CNN
 * and SS settings, and ANSMaxHiddenUnitsMLP starts at 10.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// ISANNTimeSeriesClassificationSpec, and the fixed Guid gives it a fixed class identifier.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4cc-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNTimeSeriesClassificationSpec : SANNTimeSeriesClassificationSpecifications, ISANNTimeSeriesClassificationSpec
    {
        #region Constructors
        /// <summary>
        /// Default constructor which creates an empty object.
        /// </summary>
        public SANNTimeSeriesClassificationSpec()
            : base()
        {
            IsClassificationTypeAnalysis = true;
            IsRegressionTypeAnalysis = false;
            IsClusteringTypeAnalysis = false;

            IsTimeSeriesVisible = true;
            IsSubSamplingVisible = true;

            AreContinuousTargetsEnabled = false;
            AreCategoricalTargetsEnabled = true;

            UseANSStrategy = true;

            UseRandomSampling = true;
            UseRandomSubsampling = true;

            ANSUseCrossEntropyErrorFunction = true;
            CNNUseCrossEntropyErrorFunction = true;
            SSUseCrossEntropyErrorFunction = true;

            ANSMaxHiddenUnitsMLP = 10;
        }
        #endregion
    }
}
