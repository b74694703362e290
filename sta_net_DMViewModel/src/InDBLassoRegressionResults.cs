/*
 * Holds the result options for the lasso regression node as change-notifying properties, and hides
 * base Results features that this node does not use. Every ShouldSerialize override here returns
 * false, so XmlSerializer writes none of those base properties, while the lasso options are
 * written normally. WireCommands records the owning view model as ParametersObject after the base
 * wiring.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [
    ComVisible(true),
    Guid("c9e2a3aa-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class InDBLassoRegressionResults : Results, IInDBLassoRegressionResults
    {
        #region Variables
        /// <summary>
        /// RegularizationPath and ModelCoefficients start on. The other flags start off and the
        /// lambda starts at 0.0.
        /// </summary>
        bool m_bRegularizationPath = true;

        bool m_bAllCoefficients;
        bool m_bGraphOfCoefficientsPath;
        bool m_bGraphOfDeviancePath;
        double m_dModelLambda = 0.0;
        bool m_bModelPredictions;

        bool m_bL1NormPlot;
        bool m_bModelCoefficients = true;
        #endregion

        #region Serialization
        /// <summary>
        /// Each override below returns false unconditionally, so the matching base property is
        /// dropped from the XML whatever its value.
        /// </summary>
        public override bool ShouldSerializeCPP()
        { return false; }
        public override bool ShouldSerializeSVB()
        { return false; }
        public override bool ShouldSerializeRiskEstimate()
        { return false; }
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        { return false; }
        public override bool ShouldSerializePredictorImportance()
        { return false; }
        public override bool ShouldSerializeTreeGraphs()
        { return false; }
        public override bool ShouldSerializeTreeStructures()
        { return false; }
        public override bool ShouldSerializeStartTree()
        { return false; }
        public override bool ShouldSerializeEndTree()
        { return false; }
        public override bool ShouldSerializeAnalysisDataSet()
        { return false; }
        public override bool ShouldSerializeAllSamples()
        { return false; }
        public override bool ShouldSerializeTestDataSet()
        { return false; }
        public override bool ShouldSerializePredictionDataSet()
        { return false; }
        public override bool ShouldSerializePredictedValues()
        { return false; }
        public override bool ShouldSerializePredictedVsResidual()
        { return false; }
        public override bool ShouldSerializeObservedVsPredicted()
        { return false; }
        public override bool ShouldSerializeObservedVsResidual()
        { return false; }
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        { return false; }
        public override bool ShouldSerializeHistogramOfResiduals()
        { return false; }
        public override bool ShouldSerializeCSharp()
        { return false; }
        public override bool ShouldSerializeJava()
        { return false; }
        public override bool ShouldSerializeSAS()
        { return false; }
        public override bool ShouldSerializeSQLCSharp()
        { return false; }
        public override bool ShouldSerializeTeraData()
        { return false; }
        public override bool ShouldSerializeUDF()
        { return false; }
        #endregion Serialization

        #region Importer
        /// <summary>
        /// Get the visibility state of the SVB importers (set to Collapsed: controls are hidden)
        /// </summary>
        public override System.Windows.Visibility SVBIsVisible
        { get { return Visibility.Collapsed; } }
        /// <summary>
        /// Get the visibility state of the CPP importers (set to Collapsed: controls are hidden)
        /// </summary>
        public override System.Windows.Visibility CPPIsVisible
        { get { return Visibility.Collapsed; } }
        #endregion Importers

        /// <summary>
        /// Every setter here stores the value and raises PropertyChanged under the property's own
        /// name, even when the value is unchanged.
        /// </summary>
        public bool AllCoefficients
        {
            get { return m_bAllCoefficients; }
            set { m_bAllCoefficients = value; OnPropertyChanged("AllCoefficients"); }
        }
        /// <summary>
        /// The graph options are independent flags; setting one changes no other option in this
        /// class.
        /// </summary>
        public bool GraphOfCoefficientsPath
        {
            get { return m_bGraphOfCoefficientsPath; }
            set { m_bGraphOfCoefficientsPath = value; OnPropertyChanged("GraphOfCoefficientsPath"); }
        }
        public bool RegularizationPath
        {
            get { return m_bRegularizationPath; }
            set { m_bRegularizationPath = value; OnPropertyChanged("RegularizationPath"); }
        }
        public bool GraphOfDeviancePath
        {
            get { return m_bGraphOfDeviancePath; }
            set { m_bGraphOfDeviancePath = value; OnPropertyChanged("GraphOfDeviancePath"); }
        }
        /// <summary>
        /// No range is enforced, so any double, including a negative one, is stored and announced.
        /// </summary>
        public double ModelLambda
        {
            get { return m_dModelLambda; }
            set { m_dModelLambda = value; OnPropertyChanged("ModelLambda"); }
        }
        /// <summary>
        /// Starts true, so a new node asks for model coefficients unless the user clears it.
        /// </summary>
        public bool ModelCoefficients
        {
            get { return m_bModelCoefficients; }
            set { m_bModelCoefficients = value; OnPropertyChanged("ModelCoefficients"); }
        }
        public bool ModelPredictions
        {
            get { return m_bModelPredictions; }
            set { m_bModelPredictions = value; OnPropertyChanged("ModelPredictions"); }
        }

        public bool L1NormPlot
        {
            get { return m_bL1NormPlot; }
            set { m_bL1NormPlot = value; OnPropertyChanged("L1NormPlot"); }
        }

        /// <summary>
        /// ParametersObject is assigned after the base call; the lasso view model passes itself
        /// here.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
        }
    }
}
