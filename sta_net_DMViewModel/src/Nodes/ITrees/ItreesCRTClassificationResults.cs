/*
 * Results view model for a CRT classification tree. It reports itself as both a classification
 * analysis and a CRT analysis through properties kept out of the XML, and its constructor turns on
 * AnalysisDataSet. Command wiring is left entirely to the shared CRT results base.
 */
using System;
using System.CodeDom.Compiler;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a0ee-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ItreesCRTClassificationResults : ItreesCRTResults, IItreesCRTClassificationResults
    {
        [XmlIgnore]
        public RelayCommand SensitivityCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand SensitivityByRankCmd { get; private set; }


        #region Constructors

        /// <summary>
        /// Runs for every new instance, so AnalysisDataSet starts true.
        /// </summary>
        public ItreesCRTClassificationResults()
        {
            this.AnalysisDataSet = true;
        }
        #endregion Constructors

        #region Properties

        [XmlIgnore]
        public override bool IsClassificationAnalysis
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool IsCRT
        {
            get
            {
                return true;
            }
        }

        #endregion Properties

        #region Command Methods

        /// <summary>
        /// Adds nothing to the base wiring.
        /// </summary>
        public override void WireCommands( Object pMainParametersObject )
        {
            base.WireCommands( pMainParametersObject );
        }

        #endregion Command Methods
    }
}
