/*
 * Holds the option set for a general discriminant analysis results node: mostly true/false
 * switches, two numeric levels and graph axis indexes, each of which raises a property-changed
 * notification when set. XmlSerializer's ShouldSerialize pattern decides which inherited members
 * are written when the node is saved. Several groups of switches act like radio buttons: setting
 * one to true sets its peers to false. Two read-only flags are worked out from SortObsByIndex. Two
 * display texts are built on demand from the dependent variables that QuickSpecification supplies.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    /// <summary>
    /// Derives from the shared mining Results type and overrides its ShouldSerialize hooks.
    /// Properties with a public getter and setter and no XmlIgnore are written by XmlSerializer.
    /// This class defines no ShouldSerialize method for its own members, so they are written on
    /// each save.
    /// </summary>
    public class GDMResults : DataMiningAnalysis.Results
    {
        /// <summary>
        /// Gives the specification object only when ParametersObject is a
        /// GDMGeneralDiscriminantAnalysis. It gives null otherwise, including when no parameters
        /// object is set. The two display getters below check for null first, so they leave their
        /// texts unbuilt until a matching parameters object exists.
        /// </summary>
        public GDMSpecifications QuickSpecification
        {
            get
            {
                // The `is` test is false for a null reference as well, so any other type and a
                // missing object both end in null rather than an invalid cast.
                return ParametersObject == null || !(ParametersObject is GDMGeneralDiscriminantAnalysis) ? null :
                    ((GDMGeneralDiscriminantAnalysis)ParametersObject).Specifications;
            }
        }
        /// <summary>
        /// XmlSerializer calls a public method named ShouldSerialize plus the member name to decide
        /// whether to write that member. Returning false here leaves the inherited Summary out of
        /// the saved XML.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }
        /// <summary>
        /// The tree graph, tree structure and start/end tree members are also kept out of the saved
        /// form.
        /// </summary>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }
        /// <summary>
        /// The data set and sample members are not saved either. After a read, they keep whatever
        /// the base type gives them on construction.
        /// </summary>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }
        /// <summary>
        /// Unlike the fixed false returns above, the six residual plot members are written only
        /// while their own flag is true. A false flag is left out, so after a read it takes the
        /// base type's initial value. These inherited flags are separate from the PredValues,
        /// ObsPredicted and similar properties declared further down.
        /// </summary>
        public override bool ShouldSerializePredictedValues()
        {
            return PredictedValues;
        }
        public override bool ShouldSerializePredictedVsResidual()
        {
            return PredictedVsResidual;
        }
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return ObservedVsPredicted;
        }
        public override bool ShouldSerializeObservedVsResidual()
        {
            return ObservedVsResidual;
        }
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return ProbabilityPlotOfResiduals;
        }
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return HistogramOfResiduals;
        }
        /// <summary>
        /// The code-generation outputs (C#, Java, SAS, SQL, TeraData, UDF) are never written for
        /// this node.
        /// </summary>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeJava()
        {
            return false;
        }
        public override bool ShouldSerializeSAS()
        {
            return false;
        }
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }
        public override bool ShouldSerializeUDF()
        {
            return false;
        }
        /// <summary>
        /// Starts as true, so class means of the predictors are selected on a new node until a user
        /// or a loaded file clears them.
        /// </summary>
        bool m_bClassMeanPredictors = true;
        /// <summary>
        /// Each option below follows the same pattern: store the value, then raise a notification
        /// named after the property so bound controls refresh. The notification is raised even when
        /// the new value equals the old one.
        /// </summary>
        public bool ClassMeanPredictors
        {
            get { return m_bClassMeanPredictors; }
            set
            {
                m_bClassMeanPredictors = value;
                OnPropertyChanged("ClassMeanPredictors");
            }
        }

        bool m_bClassStdDeviationPredictors;
        public bool ClassStdDeviationPredictors
        {
            get { return m_bClassStdDeviationPredictors; }
            set
            {
                m_bClassStdDeviationPredictors = value;
                OnPropertyChanged("ClassStdDeviationPredictors");
            }
        }

        bool m_bChiSqTestSuccessiveRoots;
        public bool ChiSqTestSuccessiveRoots
        {
            get { return m_bChiSqTestSuccessiveRoots; }
            set
            {
                m_bChiSqTestSuccessiveRoots = value;
                OnPropertyChanged("ChiSqTestSuccessiveRoots");
            }
        }
        bool m_bSummaryOfStepwiseResults;
        public bool SummaryOfStepwiseResults
        {
            get { return m_bSummaryOfStepwiseResults; }
            set
            {
                m_bSummaryOfStepwiseResults = value;
                OnPropertyChanged("SummaryOfStepwiseResults");
            }
        }
        
        bool m_bSummaryOfBestSubsetSearch;
        public bool SummaryOfBestSubsetSearch
        {
            get { return m_bSummaryOfBestSubsetSearch; }
            set
            {
                m_bSummaryOfBestSubsetSearch = value;
                OnPropertyChanged("SummaryOfBestSubsetSearch");
            }
        }
        
        bool m_bStandardCoefficients;
        public bool StandardCoefficients
        {
            get { return m_bStandardCoefficients; }
            set
            {
                m_bStandardCoefficients = value;
                OnPropertyChanged("StandardCoefficients");
            }
        }

        bool m_bRawCoefficients;
        public bool RawCoefficients
        {
            get { return m_bRawCoefficients; }
            set
            {
                m_bRawCoefficients = value;
                OnPropertyChanged("RawCoefficients");
            }
        }

        bool m_bClassMeanOfCanonicalVariable;
        public bool ClassMeanOfCanonicalVariable
        {
            get { return m_bClassMeanOfCanonicalVariable; }
            set
            {
                m_bClassMeanOfCanonicalVariable = value;
                OnPropertyChanged("ClassMeanOfCanonicalVariable");
            }
        }

        bool m_bFactorStructureCoefficients;
        public bool FactorStructureCoefficients
        {
            get { return m_bFactorStructureCoefficients; }
            set
            {
                m_bFactorStructureCoefficients = value;
                OnPropertyChanged("FactorStructureCoefficients");
            }
        }
        /// <summary>
        /// Squared Mahalanobis distances start selected. The per-class variant below starts
        /// cleared.
        /// </summary>
        bool m_bSquMahalanobisDistance = true;
        public bool SquMahalanobisDistance
        {
            get { return m_bSquMahalanobisDistance; }
            set
            {
                m_bSquMahalanobisDistance = value;
                OnPropertyChanged("SquMahalanobisDistance");
            }
        }

        bool m_bClassSquMahalannobisDistance;
        public bool ClassSquMahalannobisDistance
        {
            get { return m_bClassSquMahalannobisDistance; }
            set
            {
                m_bClassSquMahalannobisDistance = value;
                OnPropertyChanged("ClassSquMahalannobisDistance");
            }
        }

        bool m_bTestOfSignificanceDistance;
        public bool TestOfSignificanceDistance
        {
            get { return m_bTestOfSignificanceDistance; }
            set
            {
                 m_bTestOfSignificanceDistance = value;
                OnPropertyChanged("TestOfSignificanceDistance");
            }
        }

        bool m_bClassificationsFunctionsCoefficients;
        public bool ClassificationsFunctionsCoefficients
        {
            get { return m_bClassificationsFunctionsCoefficients; }
            set
            {
                m_bClassificationsFunctionsCoefficients = value;
                OnPropertyChanged("ClassificationsFunctionsCoefficients");
            }
        }

        bool m_bAnalysisSampleClassificationMatrix;
        public bool AnalysisSampleClassificationMatrix
        {
            get { return m_bAnalysisSampleClassificationMatrix; }
            set
            {
                m_bAnalysisSampleClassificationMatrix = value;
                OnPropertyChanged("AnalysisSampleClassificationMatrix");
            }
        }
        /// <summary>
        /// The Pillai, Hotelling and Roy summary switches are independent of each other; setting
        /// one does not touch the others.
        /// </summary>
        bool m_bSummaryPillais;
        public bool SummaryPillais
        {
            get { return m_bSummaryPillais; }
            set
            {
                m_bSummaryPillais = value;
                OnPropertyChanged("SummaryPillais");
            }
        }
        bool m_bSummaryHotelliing;
        public bool SummaryHotelling
        {
            get { return m_bSummaryHotelliing; }
            set
            {
                m_bSummaryHotelliing = value;
                OnPropertyChanged("SummaryHotelling");
            }
        }
        bool m_bSummaryRoys;
        public bool SummaryRoys
        {
            get { return m_bSummaryRoys; }
            set
            {
                m_bSummaryRoys = value;
                OnPropertyChanged("SummaryRoys");
            }
        }

        /// <summary>
        /// Starts at 0.95. The setter takes any double without range checks, so values outside 0 to
        /// 1 are stored as given.
        /// </summary>
        double m_dConfidenceLimit = 0.95;
        public double ConfidenceLimit
        {
            get { return m_dConfidenceLimit; }
            set
            {
                m_dConfidenceLimit = value;
                OnPropertyChanged("ConfidenceLimit");
            }
        }

        /// <summary>
        /// Starts at 0.05. As with ConfidenceLimit, nothing here ties it to the confidence limit or
        /// limits its range.
        /// </summary>
        double m_dSignificanceLevel = 0.05;
        public double SignificanceLevel
        {
            get { return m_dSignificanceLevel; }
            set
            {
                m_dSignificanceLevel = value;
                OnPropertyChanged("SignificanceLevel");
            }
        }

        /// <summary>
        /// Analysis-sample classification is the selected choice on a new node, making this the
        /// initial choice of its four-way group.
        /// </summary>
        bool m_bAnalysis = true;
        /// <summary>
        /// One of four exclusive choices: analysis, cross-validation, both, prediction. A true
        /// value clears the other three through their own setters, so each of them raises its own
        /// notification.
        /// </summary>
        public bool ClassifyAnalysisSample
        {
            get { return m_bAnalysis; }
            set
            {
                // Peers are cleared only on true. Their setters receive false, skip this block and
                // do not call back here, which keeps the chain one level deep. Setting false
                // clears only this option, so all four can end up false.
                if(value)
                {
                    ClassifyCrossValidationSample = false;
                    ClassifyAnalysisAndCrossValidationSamples = false;
                    ClassifyPredictionSample = false;
                }
                // The field is stored after the peers are cleared. For example, with
                // cross-validation true, setting this to true first sets cross-validation to
                // false, then sets this field, and ends with only analysis true.
                m_bAnalysis = value;
                OnPropertyChanged("ClassifyAnalysisSample");
            }
        }
        /// <summary>
        /// Same exclusivity as ClassifyAnalysisSample. A true value clears analysis, both and
        /// prediction.
        /// </summary>
        bool m_bCrossVal;
        public bool ClassifyCrossValidationSample
        {
            get { return m_bCrossVal; }
            set
            {
                if (value)
                {
                    ClassifyAnalysisSample = false;
                    ClassifyAnalysisAndCrossValidationSamples = false;
                    ClassifyPredictionSample = false;
                }
                m_bCrossVal = value;
                OnPropertyChanged("ClassifyCrossValidationSample");
            }
        }
        /// <summary>
        /// The combined analysis-plus-cross-validation choice. It is a separate fourth option, not
        /// a state derived from the other two being true together.
        /// </summary>
        bool m_bBoth;
        public bool ClassifyAnalysisAndCrossValidationSamples
        {
            get { return m_bBoth; }
            set
            {
                if (value)
                {
                    ClassifyAnalysisSample = false;
                    ClassifyCrossValidationSample = false;
                    ClassifyPredictionSample = false;
                }
                m_bBoth = value;
                OnPropertyChanged("ClassifyAnalysisAndCrossValidationSamples");
            }
        }
        /// <summary>
        /// Prediction-sample classification. A true value clears the other three classification
        /// choices.
        /// </summary>
        bool m_bPred;
        public bool ClassifyPredictionSample
        {
            get { return m_bPred; }
            set
            {
                if (value)
                {
                    ClassifyAnalysisSample = false;
                    ClassifyCrossValidationSample = false;
                    ClassifyAnalysisAndCrossValidationSamples = false;
                }
                m_bPred = value;
                OnPropertyChanged("ClassifyPredictionSample");
            }
        }

        /// <summary>
        /// The switches from here to UnivariateResults are plain independent flags with no
        /// cross-effects.
        /// </summary>
        bool m_bSampleClassificationmatrix;
        public bool SampleClassificationmatrix
        {
            get { return m_bSampleClassificationmatrix; }
            set
            {
                m_bSampleClassificationmatrix = value;
                OnPropertyChanged("SampleClassificationmatrix");
            }
        }

        bool m_bDisplayPriorProbabilities;
        public bool DisplayPriorProbabilities
        {
            get { return m_bDisplayPriorProbabilities; }
            set
            {
                m_bDisplayPriorProbabilities = value;
                OnPropertyChanged("DisplayPriorProbabilities");
            }
        }
        bool m_bPosteriorProbabilities;
        public bool PosteriorProbabilities
        {
            get { return m_bPosteriorProbabilities; }
            set
            {
                m_bPosteriorProbabilities = value;
                OnPropertyChanged("PosteriorProbabilities");
            }
        }

        bool m_bClassificationsStatistics;
        public bool ClassificationsStatistics
        {
            get { return m_bClassificationsStatistics; }
            set
            {
                m_bClassificationsStatistics = value;
                OnPropertyChanged("ClassificationsStatistics");
            }
        }
        bool m_bCanonicalsScores;
        public bool CanonicalsScores
        {
            get { return m_bCanonicalsScores; }
            set
            {
                m_bCanonicalsScores = value;
                OnPropertyChanged("CanonicalsScores");
            }
        }

        bool m_bDisplayStatistics;
        public bool DisplayStatistics
        {
            get { return m_bDisplayStatistics; }
            set
            {
                m_bDisplayStatistics = value;
                OnPropertyChanged("DisplayStatistics");
            }
        }
        bool m_bAllEffects;
        public bool AllEffects
        {
            get { return m_bAllEffects; }
            set
            {
                m_bAllEffects = value;
                OnPropertyChanged("AllEffects");
            }
        }
        bool m_bWithinSCPInv;
        public bool WithinSCPInv
        {
            get { return m_bWithinSCPInv; }
            set
            {
                m_bWithinSCPInv = value;
                OnPropertyChanged("WithinSCPInv");
            }
        }
        bool m_bDesignTerms;
        public bool DesignTerms
        {
            get { return m_bDesignTerms; }
            set
            {
                m_bDesignTerms = value;
                OnPropertyChanged("DesignTerms");
            }
        }
        bool m_bTotalSSCPInv;
        public bool TotalSSCPInv
        {
            get { return m_bTotalSSCPInv; }
            set
            {
                m_bTotalSSCPInv = value;
                OnPropertyChanged("TotalSSCPInv");
            }
        }
        bool m_bCoefficients;
        public bool Coefficients
        {
            get { return m_bCoefficients; }
            set
            {
                m_bCoefficients = value;
                OnPropertyChanged("Coefficients");
            }
        }
        bool m_bUnivariateResults;
        public bool UnivariateResults
        {
            get { return m_bUnivariateResults; }
            set
            {
                m_bUnivariateResults = value;
                OnPropertyChanged("UnivariateResults");
            }
        }

        /// <summary>
        /// Holds the display text for the residual dependent variable choice. It starts as an empty
        /// TextDisplay so the getter can tell from a null DefaultText that nothing has been built
        /// yet.
        /// </summary>
        TextDisplay m_DependentVariableIndexResidDisplay = new TextDisplay();
        /// <summary>
        /// Marked XmlIgnore, so it is never saved. After a load it is rebuilt from the
        /// specification the next time it is read.
        /// </summary>
        [XmlIgnore]
        public TextDisplay DependentVariableIndexResidDisplay
        {
            get
            {
                // A rebuild happens only while the held display's DefaultText is null and a
                // discriminant-analysis specification with a non-null variable array exists.
                // Otherwise the held instance is returned unchanged.
                if (m_DependentVariableIndexResidDisplay.DefaultText == null && QuickSpecification != null && QuickSpecification.RedisDependentVariable != null)
                {
                    // An empty variable array shows the "none" resource text.
                    string stoInfo = Support.Resource.RESOURCE_DISPLAY_NONE;
                    // One or more entries switch the text to the "selected" resource. For example,
                    // a length of 2 gives "selected", and a length of 0 keeps "none".
                    if (QuickSpecification.RedisDependentVariable.Length > 0)
                        stoInfo = Support.Resource.RESOURCE_DISPLAY_SELECTED;
                    // The same string fills all three text slots of the display.
                    m_DependentVariableIndexResidDisplay = new TextDisplay(stoInfo, stoInfo, stoInfo);
                }
                return m_DependentVariableIndexResidDisplay;
            }
            set
            {
                // Assigning a display whose DefaultText is non-null stops the getter from
                // rebuilding it.
                m_DependentVariableIndexResidDisplay = value;
                OnPropertyChanged("DependentVariableIndexResidDisplay");
            }
        }
        // Basic Variables
        bool m_bPredictedValues;
        /// <summary>
        /// Stored in its own field and unrelated to the inherited PredictedValues used by
        /// ShouldSerializePredictedValues, so changing one does not change the other.
        /// </summary>
        public bool PredValues
        {
            get { return m_bPredictedValues; }
            set { 
                m_bPredictedValues = value;
                OnPropertyChanged("PredValues");
            }
        }
        bool m_bPredResidual;
        public bool PredResidual
        {
            get { return m_bPredResidual; }
            set
            {
                m_bPredResidual = value;
                OnPropertyChanged("PredResidual");
            }
        }
        bool m_bResidual;
        public bool Residual
        {
            get { return m_bResidual; }
            set
            {
                m_bResidual = value;
                OnPropertyChanged("Residual");
            }
        }
        /// <summary>
        /// Observed-versus-predicted, residual plot, observed-versus-residual and Abs start as
        /// true; the neighbouring flags in this block start as false.
        /// </summary>
        bool m_bObsPredicted = true;
        public bool ObsPredicted
        {
            get { return m_bObsPredicted; }
            set
            {
                m_bObsPredicted = value;
                OnPropertyChanged("ObsPredicted");
            }
        }
        bool m_bPlotOfResids = true;
        public bool PlotOfResids
        {
            get { return m_bPlotOfResids; }
            set
            {
                m_bPlotOfResids = value;
                OnPropertyChanged("PlotOfResids");
            }
        }
        bool m_bObsResids = true;
        public bool ObsResids
        {
            get { return m_bObsResids; }
            set
            {
                m_bObsResids = value;
                OnPropertyChanged("ObsResids");
            }
        }
        bool m_bHalfN;
        public bool HalfN
        {
            get { return m_bHalfN; }
            set
            {
                m_bHalfN = value;
                OnPropertyChanged("HalfN");
            }
        }
        bool m_bAbs = true;
        public bool Abs
        {
            get { return m_bAbs; }
            set
            {
                m_bAbs = value;
                OnPropertyChanged("Abs");
            }
        }
        bool m_bResidualDelRes;
        public bool ResidualDelRes
        {
            get { return m_bResidualDelRes; }
            set
            {
                m_bResidualDelRes = value;
                OnPropertyChanged("ResidualDelRes");
            }
        }
        bool m_bDetrNormPlot;
        public bool DetrNormPlot
        {
            get { return m_bDetrNormPlot; }
            set
            {
                m_bDetrNormPlot = value;
                OnPropertyChanged("DetrNormPlot");
            }
        }
        bool m_bCaseRes;
        public bool CaseRes
        {
            get { return m_bCaseRes; }
            set
            {
                m_bCaseRes = value;
                OnPropertyChanged("CaseRes");
            }
        }
        bool m_bSpreadsheetPreResidual;
        public bool SpreadsheetPreResidual
        {
            get { return m_bSpreadsheetPreResidual; }
            set
            {
                m_bSpreadsheetPreResidual = value;
                OnPropertyChanged("SpreadsheetPreResidual");
            }
        }
        bool m_bExtendedStats;
        public bool ExtendedStats
        {
            get { return m_bExtendedStats; }
            set
            {
                m_bExtendedStats = value;
                OnPropertyChanged("ExtendedStats");
            }
        }
        /// <summary>
        /// Starts as true. Whether the checkbox for it is enabled is reported by
        /// EnableSeperateSpreadsheetCheckbox.
        /// </summary>
        bool m_bSeperateSpreadSheet = true;
        public bool SeperateSpreadSheet
        {
            get { return m_bSeperateSpreadSheet; }
            set
            {
                m_bSeperateSpreadSheet = value;
                OnPropertyChanged("SeperateSpreadSheet");
            }
        }
        /// <summary>
        /// A sort index rather than a flag. The two Enable...Checkbox properties compare it against
        /// fixed thresholds.
        /// </summary>
        int m_iSortObsByIndex;
        public int SortObsByIndex
        {
            get { return m_iSortObsByIndex; }
            set
            {
                m_iSortObsByIndex = value;
                OnPropertyChanged("SortObsByIndex");
                // Also notifies the dependent enable flag, so a bound checkbox re-reads its
                // enabled state after each sort change.
                OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
            }
        }

        /// <summary>
        /// First of five exclusive residual types, with raw as the initial choice. A true value
        /// clears the other four.
        /// </summary>
        bool m_bResidsRaw = true;
        public bool ResidsRaw
        {
            get { return m_bResidsRaw; }
            set
            {
                // Each peer setter called here with false skips its own clearing block, so there
                // is no recursion. It still raises all five notifications, so one change sends
                // several rounds of notifications.
                if (value) { ResidsStandardized = false; ResidsDeleted = false; ResidsStudentized = false; ResidsStudentizedDeleted = false; }
                m_bResidsRaw = value;
                // All five names are notified, not only this one, so every bound radio control in
                // the group re-reads its state.
                OnPropertyChanged("ResidsRaw");
                OnPropertyChanged("ResidsStandardized");
                OnPropertyChanged("ResidsStudentizedDeleted");
                OnPropertyChanged("ResidsDeleted");
                OnPropertyChanged("ResidsStudentized");
            }
        }
        /// <summary>
        /// A true value clears raw, deleted, studentized and studentized-deleted, then stores this
        /// flag.
        /// </summary>
        bool m_bResidsStandardized;
        public bool ResidsStandardized
        {
            get { return m_bResidsStandardized; }
            set
            {
                if (value) { ResidsRaw = false; ResidsDeleted = false; ResidsStudentized = false; ResidsStudentizedDeleted = false; }
                m_bResidsStandardized = value;
                OnPropertyChanged("ResidsRaw");
                OnPropertyChanged("ResidsStandardized");
                OnPropertyChanged("ResidsStudentizedDeleted");
                OnPropertyChanged("ResidsDeleted");
                OnPropertyChanged("ResidsStudentized");
            }
        }
        /// <summary>
        /// A true value clears the other four residual types, the same way as its peers.
        /// </summary>
        bool m_bResidsDeleted;
        public bool ResidsDeleted
        {
            get { return m_bResidsDeleted; }
            set
            {
                if (value) { ResidsRaw = false; ResidsStandardized = false; ResidsStudentized = false; ResidsStudentizedDeleted = false; }
                m_bResidsDeleted = value;
                OnPropertyChanged("ResidsRaw");
                OnPropertyChanged("ResidsStandardized");
                OnPropertyChanged("ResidsStudentizedDeleted");
                OnPropertyChanged("ResidsDeleted");
                OnPropertyChanged("ResidsStudentized");
            }
        }
        /// <summary>
        /// The same five-way exclusivity applies. Setting false only clears this type and can leave
        /// no type selected.
        /// </summary>
        bool m_bResidsStudentized;
        public bool ResidsStudentized
        {
            get { return m_bResidsStudentized; }
            set
            {
                if (value) { ResidsRaw = false; ResidsStandardized = false; ResidsDeleted = false; ResidsStudentizedDeleted = false; }
                m_bResidsStudentized = value;
                OnPropertyChanged("ResidsRaw");
                OnPropertyChanged("ResidsStandardized");
                OnPropertyChanged("ResidsStudentizedDeleted");
                OnPropertyChanged("ResidsDeleted");
                OnPropertyChanged("ResidsStudentized");
            }
        }
        /// <summary>
        /// The last of the five residual types; a true value clears the rest.
        /// </summary>
        bool m_bResidsStudentizedDeleted;
        public bool ResidsStudentizedDeleted
        {
            get { return m_bResidsStudentizedDeleted; }
            set
            {
                if (value) { ResidsRaw = false; ResidsStandardized = false; ResidsDeleted = false; ResidsStudentized = false; }
                m_bResidsStudentizedDeleted = value;
                OnPropertyChanged("ResidsRaw");
                OnPropertyChanged("ResidsStandardized");
                OnPropertyChanged("ResidsStudentizedDeleted");
                OnPropertyChanged("ResidsDeleted");
                OnPropertyChanged("ResidsStudentized");
            }
        }
        /// <summary>
        /// Not saved; computed each time from SortObsByIndex.
        /// </summary>
        [XmlIgnore]
        public bool EnableSeperateSpreadsheetCheckbox
        {
            get
            {
                // Any positive sort index disables the separate-spreadsheet checkbox. For example,
                // index 0 gives true and index 1 gives false.
                if (SortObsByIndex > 0)
                    return false;
                return true;
            }
            // The incoming value is ignored. The setter only raises a notification, so binding a
            // value here only asks the UI to re-read the computed state.
            set
            {
                OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
            }
        }
        /// <summary>
        /// Not saved; computed from SortObsByIndex with a higher threshold than the
        /// separate-spreadsheet flag.
        /// </summary>
        [XmlIgnore]
        public bool EnableExtendedStatsCheckbox
        {
            get
            {
                // Indexes 0 to 2 keep the checkbox enabled, and 3 or more disable it. For example,
                // index 1 disables the separate-spreadsheet checkbox but leaves this one enabled,
                // and index 3 disables both.
                if (SortObsByIndex > 2)
                    return false;
                return true;
            }
            set
            {
                // As with the other enable flag, the assigned value is discarded and only a
                // notification is raised.
                OnPropertyChanged("EnableExtendedStatsCheckbox");
            }
        }
        bool m_bLiftChart;
        public bool LiftChart
        {
            get { return m_bLiftChart; }
            set
            {
                m_bLiftChart = value;
                OnPropertyChanged("LiftChart");
            }
        }

        /// <summary>
        /// Display text for the residual dependent variables, built on demand like
        /// DependentVariableIndexResidDisplay but with a different rule for the text. It is not
        /// saved.
        /// </summary>
        TextDisplay m_ResidualDependentVariableDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay ResidualDependentVariableDisplay
        {
            get
            {
                // The rebuild conditions match the other display: the held DefaultText is null,
                // and a specification with a non-null variable array is present.
                if (m_ResidualDependentVariableDisplay.DefaultText == null && QuickSpecification != null && QuickSpecification.RedisDependentVariable != null)
                {
                    // Starts empty so the loop below can append to it.
                    string stoInfo = "";
                    // More than one variable shows the "selected" resource. Zero or one variable
                    // is written out by name instead.
                    if (QuickSpecification.RedisDependentVariable.Length > 1)
                        stoInfo = Support.Resource.RESOURCE_DISPLAY_SELECTED;
                    else
                        foreach (var predictor in QuickSpecification.RedisDependentVariable)
                            stoInfo = stoInfo + predictor + " ";
                    // Each of the three text slots gets the same string.
                    m_ResidualDependentVariableDisplay = new TextDisplay(stoInfo, stoInfo, stoInfo);
                }
                return m_ResidualDependentVariableDisplay;
            }
            set
            {
                m_ResidualDependentVariableDisplay = value;
                OnPropertyChanged("ResidualDependentVariableDisplay");
            }
        }
        bool m_bProbPLotOfX;
        public bool ProbPLotOfX
        {
            get { return m_bProbPLotOfX; }
            set
            {
                m_bProbPLotOfX = value;
                OnPropertyChanged("ProbPLotOfX");
            }
        }
        bool m_bHistogramOfX;
        public bool HistogramOfX
        {
            get { return m_bHistogramOfX; }
            set
            {
                m_bHistogramOfX = value;
                OnPropertyChanged("HistogramOfX");
            }
        }
        bool m_bHalfNormal;
        public bool HalfNormal
        {
            get { return m_bHalfNormal; }
            set
            {
                m_bHalfNormal = value;
                OnPropertyChanged("HalfNormal");
            }
        }
        bool m_bDetrended;
        public bool Detrended
        {
            get { return m_bDetrended; }
            set
            {
                m_bDetrended = value;
                OnPropertyChanged("Detrended");
            }
        }
        bool m_bScatteredPlotofSelectedXvsY;
        public bool ScatteredPlotofSelectedXvsY
        {
            get { return m_bScatteredPlotofSelectedXvsY; }
            set
            {
                m_bScatteredPlotofSelectedXvsY = value;
                OnPropertyChanged("ScatteredPlotofSelectedXvsY");
            }
        }
        bool m_bSurfacePlotofSelectedXvsY;
        public bool SurfacePlotofSelectedXvsY
        {
            get { return m_bSurfacePlotofSelectedXvsY; }
            set
            {
                m_bSurfacePlotofSelectedXvsY = value;
                OnPropertyChanged("SurfacePlotofSelectedXvsY");
            }
        }

        /// <summary>
        /// Graph axis indexes start at 0, 1 and 2 for X, Y and Z.
        /// </summary>
        int m_iGraphXAxisIndex = 0;
        public int GraphXAxisIndex
        {
            get { return m_iGraphXAxisIndex; }
            set
            {
                // A negative value is dropped and the previous index is kept.
                if (value >= 0)
                    m_iGraphXAxisIndex = value;
                // The notification is raised even when the value was rejected, so a bound control
                // returns to the kept index.
                OnPropertyChanged("GraphXAxisIndex");
            }
        }
        /// <summary>
        /// Same rule as the X index: negative values are ignored, and 1 is the starting value.
        /// </summary>
        int m_iGraphYAxisIndex = 1;
        public int GraphYAxisIndex
        {
            get { return m_iGraphYAxisIndex; }
            set
            {
                if (value >= 0)
                    m_iGraphYAxisIndex = value;
                OnPropertyChanged("GraphYAxisIndex");
            }
        }
        /// <summary>
        /// Same rule again, starting at 2.
        /// </summary>
        int m_iGraphZAxisIndex = 2;
        public int GraphZAxisIndex
        {
            get { return m_iGraphZAxisIndex; }
            set
            {
                if (value >= 0)
                    m_iGraphZAxisIndex = value;
                OnPropertyChanged("GraphZAxisIndex");
            }
        }

        /// <summary>
        /// Second exclusive group, separate from the Classify... group, with its own fields and the
        /// same behaviour. Analysis sample is the initial choice.
        /// </summary>
        bool m_bAnalysisSample = true;
        public bool AnalysisSample
        {
            get { return m_bAnalysisSample; }
            set
            {
                // Clearing happens only on a true value. The peers receive false and skip their
                // own clearing, so the calls do not loop.
                if (value)
                {
                    CrossValidationSample = false;
                    AnalysisAndCrossValidationSamples = false;
                    PredictionSample = false;
                }
                m_bAnalysisSample = value;
                OnPropertyChanged("AnalysisSample");
            }
        }
        /// <summary>
        /// A true value clears analysis, both and prediction in this group only. The Classify...
        /// choices are not affected.
        /// </summary>
        bool m_bCrossValSample;
        public bool CrossValidationSample
        {
            get { return m_bCrossValSample; }
            set
            {
                if (value)
                {
                    AnalysisSample = false;
                    AnalysisAndCrossValidationSamples = false;
                    PredictionSample = false;
                }
                m_bCrossValSample = value;
                OnPropertyChanged("CrossValidationSample");
            }
        }
        /// <summary>
        /// The combined choice of this group; a true value clears the other three.
        /// </summary>
        bool m_bBothSample;
        public bool AnalysisAndCrossValidationSamples
        {
            get { return m_bBothSample; }
            set
            {
                if(value)
                {
                    AnalysisSample = false;
                    CrossValidationSample = false;
                    PredictionSample = false;
                }
                m_bBothSample = value;
                OnPropertyChanged("AnalysisAndCrossValidationSamples");
            }
        }
        /// <summary>
        /// The prediction-sample choice of this group; a true value clears the other three.
        /// </summary>
        bool m_bPredSample;
        public bool PredictionSample
        {
            get { return m_bPredSample; }
            set
            {
                if (value)
                {
                    AnalysisSample = false;
                    CrossValidationSample = false;
                    AnalysisAndCrossValidationSamples = false;
                }
                m_bPredSample = value;
                OnPropertyChanged("PredictionSample");
            }
        }
        /// <summary>
        /// View, Graph1 and Graph2 are independent flags that start as false.
        /// </summary>
        bool m_bView;
        public bool View
        {
            get { return m_bView; }
            set
            {
                m_bView = value;
                OnPropertyChanged("View");
            }
        }
        bool m_bGraph1;
        public bool Graph1
        {
            get { return m_bGraph1; }
            set
            {
                m_bGraph1 = value;
                OnPropertyChanged("Graph1");
            }
        }
        bool m_bGraph2;
        public bool Graph2
        {
            get { return m_bGraph2; }
            set
            {
                m_bGraph2 = value;
                OnPropertyChanged("Graph2");
            }
        }
        /// <summary>
        /// Design-terms matrix, partial correlations, general form, raw SSCP, deviation SSCP, error
        /// SS and Cov start as true. The other matrix options in this block start as false.
        /// </summary>
        bool m_bDesignTermsMatrix = true;
        public bool DesignTermsMatrix
        {
            get { return m_bDesignTermsMatrix; }
            set
            {
                m_bDesignTermsMatrix = value;
                OnPropertyChanged("DesignTermsMatrix");
            }
        }
        bool m_bPartialCorrs = true;
        public bool PartialCorrs
        {
            get { return m_bPartialCorrs; }
            set
            {
                m_bPartialCorrs = value;
                OnPropertyChanged("PartialCorrs");
            }
        }
        bool m_bEstFunctions;
        public bool EstFunctions
        {
            get { return m_bEstFunctions; }
            set
            {
                m_bEstFunctions = value;
                OnPropertyChanged("EstFunctions");
            }
        }
        bool m_bGeneralForm = true;
        public bool GeneralForm
        {
            get { return m_bGeneralForm; }
            set
            {
                m_bGeneralForm = value;
                OnPropertyChanged("GeneralForm");
            }
        }
        /// <summary>
        /// Each matrix flag and its inverse counterpart, such as RawSSCP and RawSSCPInv, are stored
        /// separately. Turning one on does not turn the other on or off.
        /// </summary>
        bool m_bRawSSCP = true;
        public bool RawSSCP
        {
            get { return m_bRawSSCP; }
            set
            {
                m_bRawSSCP = value;
                OnPropertyChanged("RawSSCP");
            }
        }
        bool m_bRawSSCPInv;
        public bool RawSSCPInv
        {
            get { return m_bRawSSCPInv; }
            set
            {
                m_bRawSSCPInv = value;
                OnPropertyChanged("RawSSCPInv");
            }
        }
        bool m_bDevSSCP = true;
        public bool DevSSCP
        {
            get { return m_bDevSSCP; }
            set
            {
                m_bDevSSCP = value;
                OnPropertyChanged("DevSSCP");
            }
        }
        bool m_bDevSSCPInv;
        public bool DevSSCPInv
        {
            get { return m_bDevSSCPInv; }
            set
            {
                m_bDevSSCPInv = value;
                OnPropertyChanged("DevSSCPInv");
            }
        }
        bool m_bCovariance;
        public bool Covariance
        {
            get { return m_bCovariance; }
            set
            {
                m_bCovariance = value;
                OnPropertyChanged("Covariance");
            }
        }
        bool m_bCovarianceInv;
        public bool CovarianceInv
        {
            get { return m_bCovarianceInv; }
            set
            {
                m_bCovarianceInv = value;
                OnPropertyChanged("CovarianceInv");
            }
        }
        bool m_bCorrelations;
        public bool Correlations
        {
            get { return m_bCorrelations; }
            set
            {
                m_bCorrelations = value;
                OnPropertyChanged("Correlations");
            }
        }
        bool m_bCorrelationsInv;
        public bool CorrelationsInv
        {
            get { return m_bCorrelationsInv; }
            set
            {
                m_bCorrelationsInv = value;
                OnPropertyChanged("CorrelationsInv");
            }
        }
        /// <summary>
        /// Starts as true, like Cov below.
        /// </summary>
        bool m_bErrorSS = true;
        public bool ErrorSS
        {
            get { return m_bErrorSS; }
            set
            {
                m_bErrorSS = value;
                OnPropertyChanged("ErrorSS");
            }
        }
        bool m_bCov = true;
        public bool Cov
        {
            get { return m_bCov; }
            set
            {
                m_bCov = value;
                OnPropertyChanged("Cov");
            }
        }
        bool m_bDVPartialCorr;
        public bool DVPartialCorr
        {
            get { return m_bDVPartialCorr; }
            set
            {
                m_bDVPartialCorr = value;
                OnPropertyChanged("DVPartialCorr");
            }
        }
        bool m_bDVSemipartl;
        public bool DVSemipartl
        {
            get { return m_bDVSemipartl; }
            set
            {
                m_bDVSemipartl = value;
                OnPropertyChanged("DVSemipartl");
            }
        }
        /// <summary>
        /// The effect SSCP, covariance and correlation flags are independent and start cleared.
        /// </summary>
        bool m_bEffectSSCPs;
        public bool EffectSSCPs
        {
            get { return m_bEffectSSCPs; }
            set
            {
                m_bEffectSSCPs = value;
                OnPropertyChanged("EffectSSCPs");
            }
        }
        bool m_bEffectCovs;
        public bool EffectCovs
        {
            get { return m_bEffectCovs; }
            set
            {
                m_bEffectCovs = value;
                OnPropertyChanged("EffectCovs");
            }
        }
        bool m_bEffectCorrs;
        public bool EffectCorrs
        {
            get { return m_bEffectCorrs; }
            set
            {
                m_bEffectCorrs = value;
                OnPropertyChanged("EffectCorrs");
            }
        }
        /// <summary>
        /// Starts as false. Like the other plain flags, it is saved on each write because no
        /// ShouldSerialize method excludes it.
        /// </summary>
        bool m_bShowIntercept;
        public bool ShowIntercept
        {
            get { return m_bShowIntercept; }
            set
            {
                m_bShowIntercept = value;
                OnPropertyChanged("ShowIntercept");
            }
        }
    }
}
