/*
 * Holds the output options of a nonlinear estimation node: which tables, plots and saved values to
 * produce, plus the variable lists and box-and-whisker style they use. Each setter stores its
 * value and raises a property-changed notification named after the property. XML output is trimmed
 * in two ways. Inherited options that do not apply are suppressed by ShouldSerialize overrides
 * that return false, and several options are written only when the owning node's specifications
 * select a matching regression kind, read through the Specs property. Three relay commands,
 * created in WireCommands, forward variable-selection and save requests to the model of the owning
 * NonLinearEstimation node.
 */
namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    using System;
    using System.Windows;

    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.STATISTICA.NET.Include.Command;

    /// <summary>
    /// Provides public interface to <see cref="NonLinearEstimationResults"/> class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("c9e2a2f3-3d45-11d4-9ff4-00c04fa0d540"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class NonLinearEstimationResults : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results, INonLinearEstimationResults
    {
        /// <summary>
        /// By default Summary is the only report switch turned on; all the other report and plot
        /// switches start off.
        /// </summary>
        private bool m_bSummary = true;
        private bool m_bIterationHistory = false;
        private bool m_bAnovaTable = false;
        private bool m_bPlotOfFitted2DFunction = false;
        private bool m_bPlotOfFitted3DFunction = false;
        private bool m_bCovariancesOfParameters = false;
        private bool m_bCorrelationsOfParameters = false;
        /// <summary>
        /// The highlighting p level starts at 0.05 and the limit level at 95.0; neither setter
        /// checks its range, so any value set is stored and serialized as it is.
        /// </summary>
        private double m_dPLevelForHighlighting = 0.05;
        private bool m_bScaleMSErrorTo1 = false;
        private double m_dAlphaForLimits = 95.0;
        private bool m_bCovariancesAndCorrelationsOfParameters = false;
        private bool m_bDifferenceFromPreviousModel = false;
        private bool m_bPredictedValues = false;
        private bool m_bHistogramResidual = false;
        private bool m_bNormalProbabilityPlotOfResiduals = false;
        private bool m_bHalfNormalProbabilityPlotOfResiduals = false;
        private bool m_bClassificationOfCasesAndOddsRatio = false;
        private bool m_bScatterplotOfPredictedVsObserved = false;
        private bool m_bScatterplotOfPredictedVsResiduals = false;
        private bool m_bSavePredictedAndResiduals = false;
        /// <summary>
        /// ResultVars has no ShouldSerialize rule in this class, unlike MatrixVars and
        /// VarsForBoxWhiskerPlot, which are written only under the xmlAll flag.
        /// </summary>
        private string[] m_resultVars = null;
        private bool m_bMeansAndStandardDeviations = false;
        private bool m_bScatterplotMatrix = false;
        /// <summary>
        /// Each variable selection is kept twice: as an array (MatrixVars, VarsForBoxWhiskerPlot)
        /// and as one string (MatrixVariables, VariablesForBoxWhiskerPlot). The setters do not keep
        /// the two forms in step.
        /// </summary>
        private string[] m_MatrixVars = null;
        private string m_sMatrixVariables = null;
        private bool m_bBoxWhiskerPlot = false;
        private string[] m_VarsForBoxWhiskerPlot = null;
        private string m_sVariablesForBoxWhiskerPlot = null;
        /// <summary>
        /// Of the four box-and-whisker style flags, only the median/quartile style starts on, which
        /// BoxWhiskerTypeIndex turns into 1.
        /// </summary>
        private bool m_bBoxWhiskerType_MeanSESD = false;
        private bool m_bBoxWhiskerType_MeanSD196SD = false;
        private bool m_bBoxWhiskerType_MeanSE196SE = false;
        private bool m_bBoxWhiskerType_MediaQuartRange = true;

        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeRiskEstimate()
        {
            // XmlSerializer calls ShouldSerializeX before writing property X. Returning false
            // here, and in every following override down to ShouldSerializeUDF, drops those
            // inherited options from this node's XML whatever their values are.
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializePMML()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeSVB()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeCPP()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeJava()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeSAS()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }
        /// <summary>
        /// Overrides base class
        /// </summary>
        public override bool ShouldSerializeUDF()
        {
            return false;
        }

        /// <summary>
        /// Overrides base class
        /// </summary>
        /// <param name="mainparameters"></param>
        public override void WireCommands(object mainparameters)
        {
            // Base wiring runs first; the three commands are then recreated on every call, each
            // bound to the method of the same name below.
            base.WireCommands(mainparameters);

            SavePredictedAndResidualValuesCmd = new STATISTICA.NET.Include.Command.RelayCommand(SavePredictedAndResidualValues);
            SelectMatrixVarsCmd = new STATISTICA.NET.Include.Command.RelayCommand(SelectMatrixVars);
            SelectVars4BoxWhiskerPlotCmd = new STATISTICA.NET.Include.Command.RelayCommand(SelectVars4BoxWhiskerPlot);
        }

        /// <summary>
        /// IParameter Interface
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public NonLinearEstimationSpecs Specs
        {
            get
            {
                NonLinearEstimationSpecs specs = null;
                // Returns null when there is no owner, when the owner is not a
                // DataMiningViewModelMainBase, or when its QuickSpecifications is not a
                // NonLinearEstimationSpecs.
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase baseView = ParametersObject as DataMiningViewModelMainBase;
                    if (baseView != null)
                    {
                        specs = baseView.QuickSpecifications as NonLinearEstimationSpecs;
                    }
                }

                // Every conditional ShouldSerialize rule below calls this getter, so each check
                // walks from the owner to its specifications again.
                return specs;
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool Summary
        {
            get
            {
                return m_bSummary;
            }

            set
            {
                m_bSummary = value;
                // The string passed to OnPropertyChanged must match the property name, here and in
                // every setter of this class, or listeners bound by name will not see the change.
                OnPropertyChanged("Summary");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeIterationHistory()
        {
            // With no Specs reachable, for example in a detached results object, every conditional
            // option is written. With Specs present, iteration history is written only for
            // user-specified least-squares regression.
            if (Specs == null)
                return true;
            return Specs.IsUserSpecifiedRegressionLeastSquares;
        }
        public bool IterationHistory
        {
            get
            {
                return m_bIterationHistory;
            }

            set
            {
                m_bIterationHistory = value;
                OnPropertyChanged("IterationHistory");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeAnovaTable()
        {
            // Same rule as IterationHistory: with IsUserSpecifiedRegressionLeastSquares false, the
            // ANOVA table option is left out of the XML.
            if(Specs == null)
                return true;
            return Specs.IsUserSpecifiedRegressionLeastSquares;
        }
        public bool AnovaTable
        {
            get
            {
                return m_bAnovaTable;
            }

            set
            {
                m_bAnovaTable = value;
                OnPropertyChanged("AnovaTable");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializePlotOfFitted2DFunction()
        {
            // Both fitted-function plot options are written for every regression kind except
            // piecewise linear regression.
            if (Specs == null)
                return true;
            return !Specs.IsPiecewiseLinearRegression;
        }
        public bool PlotOfFitted2DFunction
        {
            get
            {
                return m_bPlotOfFitted2DFunction;
            }

            set
            {
                m_bPlotOfFitted2DFunction = value;
                OnPropertyChanged("PlotOfFitted2DFunction");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializePlotOfFitted3DFunction()
        {
            // Mirrors the 2D rule, so both fitted-function plot options are written or omitted
            // together.
            if (Specs == null)
                return true;
            return !Specs.IsPiecewiseLinearRegression;
        }
        public bool PlotOfFitted3DFunction
        {
            get
            {
                return m_bPlotOfFitted3DFunction;
            }

            set
            {
                m_bPlotOfFitted3DFunction = value;
                OnPropertyChanged("PlotOfFitted3DFunction");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeCovariancesOfParameters()
        {
            // Covariances follow the least-squares rule; the combined
            // CovariancesAndCorrelationsOfParameters option has no rule in this class.
            if (Specs == null)
                return true;
            return Specs.IsUserSpecifiedRegressionLeastSquares;
        }
        public bool CovariancesOfParameters
        {
            get
            {
                return m_bCovariancesOfParameters;
            }

            set
            {
                m_bCovariancesOfParameters = value;
                OnPropertyChanged("CovariancesOfParameters");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeCorrelationsOfParameters()
        {
            // Correlations follow the same rule, so with a least-squares Specs both parameter
            // matrices are written, and with any other kind neither is.
            if (Specs == null)
                return true;
            return Specs.IsUserSpecifiedRegressionLeastSquares; 
        }
        public bool CorrelationsOfParameters
        {
            get
            {
                return m_bCorrelationsOfParameters;
            }

            set
            {
                m_bCorrelationsOfParameters = value;
                OnPropertyChanged("CorrelationsOfParameters");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public double PLevelForHighlighting
        {
            get
            {
                return m_dPLevelForHighlighting;
            }

            set
            {
                m_dPLevelForHighlighting = value;
                OnPropertyChanged("PLevelForHighlighting");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeScaleMSErrorTo1()
        {
            // This is the reverse of the least-squares rule. With
            // IsUserSpecifiedRegressionLeastSquares true, ScaleMSErrorTo1 is left out while
            // IterationHistory is written; with it false, the opposite holds.
            if (Specs == null)
                return true;
            return !Specs.IsUserSpecifiedRegressionLeastSquares;
        }
        public bool ScaleMSErrorTo1
        {
            get
            {
                return m_bScaleMSErrorTo1;
            }

            set
            {
                m_bScaleMSErrorTo1 = value;
                OnPropertyChanged("ScaleMSErrorTo1");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeAlphaForLimits()
        {
            if (Specs == null)
                return true;
            // AlphaForLimits is written unless the quick probit regression is selected.
            return !Specs.IsQuickProbitRegression;
        }
        public double AlphaForLimits
        {
            get
            {
                return m_dAlphaForLimits;
            }

            set
            {
                m_dAlphaForLimits = value;
                OnPropertyChanged("AlphaForLimits");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool CovariancesAndCorrelationsOfParameters
        {
            get
            {
                return m_bCovariancesAndCorrelationsOfParameters;
            }

            set
            {
                m_bCovariancesAndCorrelationsOfParameters = value;
                OnPropertyChanged("CovariancesAndCorrelationsOfParameters");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool DifferenceFromPreviousModel
        {
            get
            {
                return m_bDifferenceFromPreviousModel;
            }

            set
            {
                m_bDifferenceFromPreviousModel = value;
                OnPropertyChanged("DifferenceFromPreviousModel");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public override bool ShouldSerializePredictedValues()
        {
            // Returns true with no check, so PredictedValues is written for every regression kind
            // and even without Specs.
            return true;
        }
        public bool PredictedValues
        {
            get
            {
                return m_bPredictedValues;
            }

            set
            {
                m_bPredictedValues = value;
                OnPropertyChanged("PredictedValues");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool HistogramResidual
        {
            get
            {
                return m_bHistogramResidual;
            }

            set
            {
                m_bHistogramResidual = value;
                OnPropertyChanged("HistogramResidual");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool NormalProbabilityPlotOfResiduals
        {
            get
            {
                return m_bNormalProbabilityPlotOfResiduals;
            }

            set
            {
                m_bNormalProbabilityPlotOfResiduals = value;
                OnPropertyChanged("NormalProbabilityPlotOfResiduals");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool HalfNormalProbabilityPlotOfResiduals
        {
            get
            {
                return m_bHalfNormalProbabilityPlotOfResiduals;
            }

            set
            {
                m_bHalfNormalProbabilityPlotOfResiduals = value;
                OnPropertyChanged("HalfNormalProbabilityPlotOfResiduals");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeClassificationOfCasesAndOddsRatio()
        {
            if (Specs == null)
                return true;
            // The classification of cases and odds ratio option is written only when
            // IsQuickRegression is true, or when no Specs can be reached.
            return Specs.IsQuickRegression;
        }
        public bool ClassificationOfCasesAndOddsRatio
        {
            get
            {
                return m_bClassificationOfCasesAndOddsRatio;
            }

            set
            {
                m_bClassificationOfCasesAndOddsRatio = value;
                OnPropertyChanged("ClassificationOfCasesAndOddsRatio");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ScatterplotOfPredictedVsObserved
        {
            get
            {
                return m_bScatterplotOfPredictedVsObserved;
            }

            set
            {
                m_bScatterplotOfPredictedVsObserved = value;
                OnPropertyChanged("ScatterplotOfPredictedVsObserved");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ScatterplotOfPredictedVsResiduals
        {
            get
            {
                return m_bScatterplotOfPredictedVsResiduals;
            }

            set
            {
                m_bScatterplotOfPredictedVsResiduals = value;
                OnPropertyChanged("ScatterplotOfPredictedVsResiduals");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool SavePredictedAndResiduals
        {
            get
            {
                return m_bSavePredictedAndResiduals;
            }

            set
            {
                m_bSavePredictedAndResiduals = value;
                OnPropertyChanged("SavePredictedAndResiduals");
            }
        }

        /// <summary>
        /// In member variables
        /// </summary>
        public string[] ResultVars
        {
            get
            {
                return m_resultVars;
            }

            set
            {
                m_resultVars = value;
                OnPropertyChanged("ResultVars");
            }
        }

        /// <summary>
        /// Out command interface
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SavePredictedAndResidualValuesCmd { get; private set; }

        /// <summary>
        /// Method implementing corresponding command.
        /// </summary>
        /// <param name="val"></param>
        public void SavePredictedAndResidualValues(object val)
        {
            // The request reaches the model only when this results object belongs to a
            // NonLinearEstimation and a model is wired; otherwise the command does nothing. The
            // model receives the command argument plus event args that wrap the owner node.
            if ((ParametersObject != null)  && (ParametersObject is NonLinearEstimation) && (ModelInterface != null))
            {
                (ModelInterface as INonLinearEstimationModel)._Parameters_SavePredictedAndResidualValues(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool MeansAndStandardDeviations
        {
            get
            {
                return m_bMeansAndStandardDeviations;
            }

            set
            {
                m_bMeansAndStandardDeviations = value;
                OnPropertyChanged("MeansAndStandardDeviations");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ScatterplotMatrix
        {
            get
            {
                return m_bScatterplotMatrix;
            }

            set
            {
                m_bScatterplotMatrix = value;
                OnPropertyChanged("ScatterplotMatrix");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeMatrixVars()
        {
            // The array is written only under xmlAll, a flag that
            // NonLinearEstimation.ObjectCopyFor can set on the Results of a copy.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Out member variables
        /// </summary>
        public string[] MatrixVars
        {
            get
            {
                return m_MatrixVars;
            }

            set
            {
                m_MatrixVars = value;
                OnPropertyChanged("MatrixVars");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public string MatrixVariables
        {
            get
            {
                string value = m_sMatrixVariables;
                // In macro-recording mode the stored text is returned inside double quotes: a
                // stored a b reads as "a b". A null field reads as two quote characters, because
                // string.Format turns a null argument into an empty string.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    value = string.Format("\"{0}\"", value);
                }
                return value;
            }

            set
            {
                // The value is stored unquoted; quotes are added only on read, so the field holds
                // them only if the caller passes them in.
                m_sMatrixVariables = value;
                OnPropertyChanged("MatrixVariables");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool BoxWhiskerPlot
        {
            get
            {
                return m_bBoxWhiskerPlot;
            }

            set
            {
                m_bBoxWhiskerPlot = value;
                OnPropertyChanged("BoxWhiskerPlot");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public bool ShouldSerializeVarsForBoxWhiskerPlot()
        {
            // Same xmlAll rule as MatrixVars.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Out member variables
        /// </summary>
        public string[] VarsForBoxWhiskerPlot
        {
            get
            {
                return m_VarsForBoxWhiskerPlot;
            }

            set
            {
                m_VarsForBoxWhiskerPlot = value;
                OnPropertyChanged("VarsForBoxWhiskerPlot");
            }
        }

        /// <summary>
        /// IXMLSerialization Interface
        /// </summary>
        public string VariablesForBoxWhiskerPlot
        {
            get
            {
                string value = m_sVariablesForBoxWhiskerPlot;
                // Same quoting as MatrixVariables when recording a macro: a stored a b reads as "a
                // b".
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    value = string.Format("\"{0}\"", value);
                }
                return value;
            }

            set
            {
                m_sVariablesForBoxWhiskerPlot = value;
                OnPropertyChanged("VariablesForBoxWhiskerPlot");
            }
        }

        /// <summary>
        /// Out member variables
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BoxWhiskerTypeIndex
        {
            get
            {
                // 0 means no style flag is set. Flags are tested in a fixed order and the first
                // true one wins, so median/quartile true gives 1 whatever the others are. With
                // MeanSESD and MeanSE196SE both true and median false, the result is 2.
                int v = 0;
                if (BoxWhiskerType_MediaQuartRange)
                    v = 1;
                else if (BoxWhiskerType_MeanSESD)
                    v = 2;
                else if (BoxWhiskerType_MeanSD196SD)
                    v = 3;
                else if (BoxWhiskerType_MeanSE196SE)
                    v = 4;
                return v;
            }
        }
        public bool BoxWhiskerType_MediaQuartRange
        {
            get
            {
                return m_bBoxWhiskerType_MediaQuartRange;
            }

            set
            {
                // Setting one style flag does not clear the others, so several can be true at
                // once; BoxWhiskerTypeIndex then decides by its test order.
                m_bBoxWhiskerType_MediaQuartRange = value;
                OnPropertyChanged("BoxWhiskerType_MediaQuartRange");
            }
        }

        /// <summary>
        /// In member variables
        /// </summary>
        public bool BoxWhiskerType_MeanSESD
        {
            get
            {
                return m_bBoxWhiskerType_MeanSESD;
            }

            set
            {
                m_bBoxWhiskerType_MeanSESD = value;
                OnPropertyChanged("BoxWhiskerType_MeanSESD");
            }
        }

        /// <summary>
        /// In member variables
        /// </summary>
        public bool BoxWhiskerType_MeanSD196SD
        {
            get
            {
                return m_bBoxWhiskerType_MeanSD196SD;
            }

            set
            {
                m_bBoxWhiskerType_MeanSD196SD = value;
                OnPropertyChanged("BoxWhiskerType_MeanSD196SD");
            }
        }

        /// <summary>
        /// In member variables
        /// </summary>
        public bool BoxWhiskerType_MeanSE196SE
        {
            get
            {
                return m_bBoxWhiskerType_MeanSE196SE;
            }

            set
            {
                m_bBoxWhiskerType_MeanSE196SE = value;
                OnPropertyChanged("BoxWhiskerType_MeanSE196SE");
            }
        }

        /// <summary>
        /// Out command interface
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectMatrixVarsCmd { get; private set; }

        /// <summary>
        /// Out command interface
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectVars4BoxWhiskerPlotCmd { get; private set; }

        /// <summary>
        /// Method implementing corresponding command.
        /// </summary>
        /// <param name="val"></param>
        public void SelectMatrixVars(object val)
        {
            // Same guard as SavePredictedAndResidualValues; forwards the matrix-variable selection
            // request with the owner wrapped in the event args.
            if ((ParametersObject != null) && (ParametersObject is NonLinearEstimation) && (ModelInterface != null))
            {
                (ModelInterface as INonLinearEstimationModel)._Parameters_SelectMatrixVars(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        /// <summary>
        /// Method implementing corresponding command.
        /// </summary>
        /// <param name="val"></param>
        public void SelectVars4BoxWhiskerPlot(object val)
        {
            // Same guard; forwards the box-and-whisker variable selection request to the model.
            if ((ParametersObject != null) && (ParametersObject is NonLinearEstimation) && (ModelInterface != null))
            {
                (ModelInterface as INonLinearEstimationModel)._Parameters_SelectVars4BoxWisherPlot(val, new ViewModelEventArgs(ParametersObject));
            }
        }
    }
}
