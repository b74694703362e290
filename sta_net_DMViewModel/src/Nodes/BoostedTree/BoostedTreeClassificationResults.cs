/*
 * Fixes the options of the boosted tree classification results to one shape. It reports a
 * classification analysis and always serializes and shows the PMML 4.2 export. It never serializes
 * the priors, adjusted priors and misclassification cost matrix options, and always collapses
 * them. Each visibility setter discards the assigned value and only raises a property change, so
 * bound views re-read a constant getter and the visibility cannot be changed from outside.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Main GUID component to boosted tree classification results ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a0d0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoostedTreeClassificationResults : DataMiningAnalysis.RandomforestBoostingTreeClassificationResults, IBoostedTreeClassificationResults
    {
        #region XML Serialization Ignore flags for Results
        /// <summary>
        /// No field backs this; it reports true whatever the object's state.
        /// </summary>
        public override bool IsClassificationAnalysis
        {
            get { return true; }
        }

        /// <summary>
        /// Returning true keeps the PMML 4.2 option in the saved XML, which matches its
        /// always-visible state below.
        /// </summary>
        public override bool ShouldSerializePMML4_2() { return true; }
        [XmlIgnore]
        public override System.Windows.Visibility PMML4_2IsVisible
        {
            get
            {
                return Visibility.Visible;
            }
            set
            {
                // The assigned value is dropped; the notification only makes bindings read the
                // getter again, which still returns Visible.
                OnPropertyChanged(nameof(PMML4_2IsVisible));
            }
        }

        /// <summary>
        /// Priors are never written to XML for this node, in line with the option being collapsed.
        /// </summary>
        public override bool ShouldSerializePriors() { return false; }
        [XmlIgnore]
        public override System.Windows.Visibility PriorsIsVisible
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                // Setting this cannot show the option; the getter keeps returning Collapsed.
                OnPropertyChanged(nameof(PriorsIsVisible));
            }
        }

        public override bool ShouldSerializeAdjustedPriors() { return false; }
        [XmlIgnore]
        public override System.Windows.Visibility AdjustedPriorsIsVisible
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged(nameof(AdjustedPriorsIsVisible));
            }
        }

        /// <summary>
        /// Together with the collapsed getter below, this keeps the misclassification cost matrix
        /// out of both the view and the saved settings.
        /// </summary>
        public override bool ShouldSerializeMisclassificationCostMatrix() { return false; }
        [XmlIgnore]
        public override System.Windows.Visibility MisclassificationCostMatrixIsVisible
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged(nameof(MisclassificationCostMatrixIsVisible));
            }
        }
        #endregion


        /// <summary>
        /// Default constructor
        /// </summary>
        public BoostedTreeClassificationResults()
            : base()
        {
        }
    }
}
