/*
 * Results view model for a CRT regression tree. The constructor turns on AnalysisDataSet, IsCRT
 * reports true outside the XML, and the ShouldSerialize overrides keep class-based output out of
 * the XML. Command wiring is passed straight to the base.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    [ComVisibleAttribute( true )]
    [GuidAttribute( "c9e2a0f5-3d45-11d4-9ff4-00c04fa0d540" )]
    [ClassInterfaceAttribute( ClassInterfaceType.None )]
    public class ItreesCRTRegressionResults : ItreesCRTResults, IItreesCRTRegressionResults
    {
        [XmlIgnore]
        public RelayCommand SensitivityCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand SensitivityByRankCmd { get; private set; }

        #region Constructors

        [XmlIgnore]
        public override bool IsCRT
        {
            get
            {
                return true;
            }
        }

        public ItreesCRTRegressionResults()
        {
            this.AnalysisDataSet = true;
        }
        #endregion Constructors

        /// <summary>
        /// Returning false stops the XML serializer from writing PredictedVsObservedByClasses; the
        /// next three overrides do the same for Priors, AdjustedPriors and
        /// MisclassificationCostMatrix.
        /// </summary>
        public override bool ShouldSerializePredictedVsObservedByClasses()
        {
            return false;
        }

        public override bool ShouldSerializePriors()
        {
            return false;
        }

        public override bool ShouldSerializeAdjustedPriors()
        {
            return false;
        }

        public override bool ShouldSerializeMisclassificationCostMatrix()
        {
            return false;
        }

        #region Command Methods

        public override void WireCommands( Object pMainParametersObject )
        {

            base.WireCommands( pMainParametersObject );
        }

        #endregion Command Methods
    }
}
