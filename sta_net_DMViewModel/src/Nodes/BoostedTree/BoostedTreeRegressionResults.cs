/*
 * Configures the boosted tree regression results so that the variables-in-output option is always
 * reported visible. The Java MapReduce and PMML 4.2 exports are always serialized and shown. Each
 * visibility setter ignores its value and only raises a property change.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Main GUID component to boosted tree regression results ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a0c8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoostedTreeRegressionResults : DataMiningAnalysis.Results, IBoostedTreeRegressionResults
    {
        #region XML Serialization Ignore flags for Results
        [XmlIgnore]
        public override bool IsVariablesInOutputVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Returning true keeps this export choice in the saved XML whatever its value.
        /// </summary>
        public override bool ShouldSerializeJavaMapReduce()
        {
            return true;
        }
        [XmlIgnore]
        public override Visibility JavaMapReduceIsVisible
        {
            get
            {
                return Visibility.Visible;
            }
            set
            {
                // Assignments cannot hide the option; the notification only refreshes bindings to
                // the constant Visible.
                OnPropertyChanged(nameof(JavaMapReduceIsVisible));
            }
        }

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
                OnPropertyChanged(nameof(PMML4_2IsVisible));
            }
        }
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public BoostedTreeRegressionResults()
            : base()
        {
        }
    }
}
