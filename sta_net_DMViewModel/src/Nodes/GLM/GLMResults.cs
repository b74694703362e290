/*
 * Holds the output options of a GLM analysis node as a bindable results object: flags, index
 * selections and numeric levels that a bound UI reads and writes, and that XmlSerializer saves
 * with the node. It extends Results and overrides its ShouldSerialize hooks. Inherited summary,
 * tree, predictor-importance and data-set outputs are left out of the XML, the residual plot
 * outputs are written only when switched on, and PMML 4.2 output is kept. Most properties store a
 * backing field and notify under their own name. Several groups act as single choices, where
 * setting one member true sets its siblings false through their setters, so each sibling's
 * notification fires too. Computed Enable and Is properties derive control enablement from other
 * settings and are excluded from XML, and two properties read the live specification or model
 * interface through ParametersObject.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
/// <summary>
/// Relies on ParametersObject, OnPropertyChanged and the virtual ShouldSerialize and PMML members
/// of Results; the field initializers below decide the state a new instance starts in.
/// </summary>
public class GLMResults : Results
{
    #region Properties

    /// <summary>
    /// Returns the Specifications of ParametersObject only when that object is a GLMCustomDesign;
    /// for null or any other type it returns null, which EnableContrastDependentvariable reads as
    /// "disabled". It is computed on every read, and XmlIgnore keeps it out of the saved XML.
    /// </summary>
    [XmlIgnore]
    public GLMSpecifications QuickSpecification
    {
        get
        {
            if (ParametersObject != null && ParametersObject is GLMCustomDesign)
            {
                return ((GLMCustomDesign)ParametersObject).Specifications;
            }

            return null;
        }
    }

    /// <summary>
    /// Asks the model behind ParametersObject for its input descriptor by calling GetInformation
    /// with GetInputDescriptor and a null argument, then casts the answer to InputDescriptorInfo.
    /// It returns null when there is no parameters object or it has no ModelInterface. Nothing is
    /// cached, so each read queries the model again.
    /// </summary>
    [XmlIgnore]
    internal override InputDescriptorInfo InputDescriptor
    {
        get
        {
            if (this.ParametersObject != null && (this.ParametersObject as ViewModelMainBase).ModelInterface != null)
            {
                return (InputDescriptorInfo)(this.ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
            }

            return null;
        }
    }

    #endregion

    #region Serialization
    /// <summary>
    /// Each ShouldSerializeX override uses the XmlSerializer convention: when it returns false,
    /// property X inherited from Results is not written. The twelve overrides from here down to
    /// ShouldSerializePredictionDataSet return false without condition, so summary, risk estimate,
    /// predictor importance, tree and data-set outputs never appear in a GLM node's XML.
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
    /// The six plot overrides from here on return the inherited flag of the same name, so each
    /// output is written only while switched on; for example, HistogramOfResiduals set to false
    /// leaves that element out. They read the Results flags, not PredValues, ObsPredicted or the
    /// other look-alike flags declared further down.
    /// </summary>
    public override bool ShouldSerializePredictedValues()
    {
        return this.PredictedValues;
    }

    public override bool ShouldSerializePredictedVsResidual()
    {
        return this.PredictedVsResidual;
    }

    public override bool ShouldSerializeObservedVsPredicted()
    {
        return this.ObservedVsPredicted;
    }

    public override bool ShouldSerializeObservedVsResidual()
    {
        return this.ObservedVsResidual;
    }

    public override bool ShouldSerializeProbabilityPlotOfResiduals()
    {
        return this.ProbabilityPlotOfResiduals;
    }

    public override bool ShouldSerializeHistogramOfResiduals()
    {
        return this.HistogramOfResiduals;
    }
    #endregion

    #region Default Results

    /// <summary>
    /// Starting values for a new instance. XmlSerializer only overwrites members whose elements are
    /// present, so a saved file that lacks an element also keeps these values. Most output flags
    /// start true here, while every option whose field is declared later without an initializer
    /// starts false.
    /// </summary>
    private bool m_bAllEffectsGraph = true;
    private bool m_bEffectsSize = true;
    private bool m_bWholeModelR = true;
    /// <summary>
    /// 0.95 and 0.05 are the starting confidence limit and significance level. The ConfidenceLimit
    /// and SignificanceLevel setters store any double without a range check, so keeping them
    /// between 0 and 1 is left to the caller.
    /// </summary>
    private double m_dConfidenceLimit = 0.95;
    private double m_dSignificanceLevel = 0.05;
    private bool m_bAllEffectWeighted = true;
    private bool m_bAllEffectGraphDisplay = true;
    private bool m_bObservedUnweighted = true;
    private bool m_bAllMarginTablesUnWeighted = true;
    private bool m_bObservedweightedPlot = true;
    private bool m_bLeastSquaredMeans = true;
    private bool m_bAllMarginTablesLSM = true;
    private bool m_bCovariateMeans = true;
    private bool m_bShowStdError = true;
    /// <summary>
    /// m_bAnalysis starts true while the other three sample fields start false, so exactly one
    /// prediction sample is selected at first. In the same way, m_bResidsRaw is the only residual
    /// type that starts true.
    /// </summary>
    private bool m_bAnalysis = true;
    private bool m_bObsPredicted = true;
    private bool m_bPlotOfResids = true;
    private bool m_bObsResids = true;
    private bool m_bAbs = true;
    private bool m_bResidsRaw = true;
    private bool m_bDesignTermsMatrix = true;
    private bool m_bPartialCorrs = true;
    private bool m_bGeneralForm = true;
    private bool m_bRawSSCP = true;
    private bool m_bDevSSCP = true;
    private bool m_bErrorSS = true;
    private bool m_bCov = true;
    private bool m_bShowIntercept = true;
    /// <summary>
    /// Default axis picks are X at 0 (its field has no initializer), Y at 1 and Z at 2, so the
    /// three graph axes start on different indices.
    /// </summary>
    private int m_iGraphYAxisIndex = 1;
    private int m_iGraphZAxisIndex = 2;
    /// <summary>
    /// These fields pre-select one member in three single-choice groups: SignificantDifferences
    /// among the post-hoc display modes, BetweenError among the error terms and NotEqualtoCG among
    /// the comparison directions.
    /// </summary>
    private bool m_bSignificantDifferences = true;
    private double m_dHomogeneousGroupValue = 0.05;
    private double m_dCriticalRangeValue = 0.05;
    private bool m_bBetweenError = true;
    private bool m_bNotEqualtoCG = true;
    /// <summary>
    /// The control-group cell number starts at 1, and the CGCellNumber setter stores any integer
    /// unchanged.
    /// </summary>
    private Int32 m_iCGCellNumber = 1;

    #endregion

    #region Advanced Results

    #region MultiVariate Tests

    /// <summary>
    /// From here on, a plain flag stores the value and notifies under the property's name. Only
    /// setters with more logic carry further comments.
    /// </summary>
    private bool m_bMultiVariateTest;
    public bool MultiVariateTest
    {
        get { return m_bMultiVariateTest; }
        set { this.m_bMultiVariateTest = value; OnPropertyChanged("MultiVariateTest"); }
    }

    private bool m_bGGandFH;
    public bool GGandFH
    {
        get { return m_bGGandFH; }
        set { this.m_bGGandFH = value; OnPropertyChanged("GGandFH"); }
    }

    private bool m_bUnivTest;
    public bool UnivTest
    {
        get { return m_bUnivTest; }
        set { this.m_bUnivTest = value; OnPropertyChanged("m_bUnivTest"); }
    }
    private bool m_bSphericityTest;
    public bool SphericityTest
    {
        get { return m_bSphericityTest; }
        set { this.m_bSphericityTest = value; OnPropertyChanged("SphericityTest"); }
    }
    #endregion

    #region SSCP

    /// <summary>
    /// MMatrix reads and writes m_bMatrixs and notifies with the string "Matrixs", so code that
    /// listens by name must use that string.
    /// </summary>
    private bool m_bMatrixs;
    public bool MMatrix
    {
        get { return m_bMatrixs; }
        set { this.m_bMatrixs = value; OnPropertyChanged("Matrixs"); }
    }

    private bool m_bWithinEffectEffectSSCPs;
    public bool WithinEffectSSCPs
    {
        get { return m_bWithinEffectEffectSSCPs; }
        set { this.m_bWithinEffectEffectSSCPs = value; OnPropertyChanged("WithinEffectSSCPs"); }
    }

    private bool m_bErrorCorrs;
    /// <summary>
    /// WithinErrorSSCPs reads and writes m_bErrorCorrs, and WithinErrorCorrelations below uses
    /// m_bErrorSSCP. When copying or renaming settings, go by the property that wraps each field,
    /// not by the field name.
    /// </summary>
    public bool WithinErrorSSCPs
    {
        get { return m_bErrorCorrs; }
        set { this.m_bErrorCorrs = value; OnPropertyChanged("WithinErrorSSCPs"); }
    }

    private bool m_bErrorSSCP;
    public bool WithinErrorCorrelations
    {
        get { return m_bErrorSSCP; }
        set { this.m_bErrorSSCP = value; OnPropertyChanged("WithinErrorCorrelations"); }
    }

    #endregion

    #region General Model Info

    /// <summary>
    /// DesignTermsMatrix, PartialCorrs, GeneralForm, RawSSCP, DevSSCP, ErrorSS, Cov and
    /// ShowIntercept wrap fields initialised true above. The other flags in this region have no
    /// initializer and start false.
    /// </summary>
    public bool DesignTermsMatrix
    {
        get { return m_bDesignTermsMatrix; }
        set { this.m_bDesignTermsMatrix = value; OnPropertyChanged("DesignTermsMatrix"); }
    }

    public bool PartialCorrs
    {
        get { return m_bPartialCorrs; }
        set { this.m_bPartialCorrs = value; OnPropertyChanged("PartialCorrs"); }
    }

    private bool m_bEstFunctions;
    public bool EstFunctions
    {
        get { return m_bEstFunctions; }
        set { this.m_bEstFunctions = value; OnPropertyChanged("EstFunctions"); }
    }

    public bool GeneralForm
    {
        get { return m_bGeneralForm; }
        set { this.m_bGeneralForm = value; OnPropertyChanged("GeneralForm"); }
    }
    public bool RawSSCP
    {
        get { return m_bRawSSCP; }
        set { this.m_bRawSSCP = value; OnPropertyChanged("RawSSCP"); }
    }

    private bool m_bRawSSCPInv;
    public bool RawSSCPInv
    {
        get { return m_bRawSSCPInv; }
        set { this.m_bRawSSCPInv = value; OnPropertyChanged("RawSSCPInv"); }
    }

    public bool DevSSCP
    {
        get { return m_bDevSSCP; }
        set { this.m_bDevSSCP = value; OnPropertyChanged("DevSSCP"); }
    }

    private bool m_bDevSSCPInv;
    public bool DevSSCPInv
    {
        get { return m_bDevSSCPInv; }
        set { this.m_bDevSSCPInv = value; OnPropertyChanged("DevSSCPInv"); }
    }

    private bool m_bCovariance;
    public bool Covariance
    {
        get { return m_bCovariance; }
        set { this.m_bCovariance = value; OnPropertyChanged("Covariance"); }
    }

    private bool m_bCovarianceInv;
    public bool CovarianceInv
    {
        get { return m_bCovarianceInv; }
        set { this.m_bCovarianceInv = value; OnPropertyChanged("CovarianceInv"); }
    }

    private bool m_bCorrelations;
    public bool Correlations
    {
        get { return m_bCorrelations; }
        set { this.m_bCorrelations = value; OnPropertyChanged("Correlations"); }
    }

    private bool m_bCorrelationsInv;
    public bool CorrelationsInv
    {
        get { return m_bCorrelationsInv; }
        set { this.m_bCorrelationsInv = value; OnPropertyChanged("CorrelationsInv"); }
    }

    public bool ErrorSS
    {
        get { return m_bErrorSS; }
        set { this.m_bErrorSS = value; OnPropertyChanged("ErrorSS"); }
    }

    public bool Cov
    {
        get { return m_bCov; }
        set { this.m_bCov = value; OnPropertyChanged("Cov"); }
    }

    private bool m_bDVPartialCorr;
    public bool DVPartialCorr
    {
        get { return m_bDVPartialCorr; }
        set { this.m_bDVPartialCorr = value; OnPropertyChanged("DVPartialCorr"); }
    }

    private bool m_bDVSemipartl;
    public bool DVSemipartl
    {
        get { return m_bDVSemipartl; }
        set { this.m_bDVSemipartl = value; OnPropertyChanged("DVSemipartl"); }
    }

    private bool m_bEffectSSCPs;
    public bool EffectSSCPs
    {
        get { return m_bEffectSSCPs; }
        set { this.m_bEffectSSCPs = value; OnPropertyChanged("EffectSSCPs"); }
    }

    private bool m_bEffectCovs;
    public bool EffectCovs
    {
        get { return m_bEffectCovs; }
        set { this.m_bEffectCovs = value; OnPropertyChanged("EffectCovs"); }
    }

    private bool m_bEffectCorrs;
    public bool EffectCorrs
    {
        get { return m_bEffectCorrs; }
        set { this.m_bEffectCorrs = value; OnPropertyChanged("EffectCorrs"); }
    }

    public bool ShowIntercept
    {
        get { return m_bShowIntercept; }
        set { this.m_bShowIntercept = value; OnPropertyChanged("ShowIntercept"); }
    }

    #endregion

    #region Predictions & Residuals

    /// <summary>
    /// AnalysisSample, CrossValidationSample, AnalysisAndCrossValidationSamples and
    /// PredictionSample form a four-way single choice. Setting one true first sets the other three
    /// false through their setters. Those calls take the false path, which only stores false and
    /// notifies, so the cascade stops after one level and cannot recurse. Setting a member false
    /// touches only that flag and can leave no sample selected.
    /// </summary>
    public bool AnalysisSample
    {
        get { return m_bAnalysis; }
        set
        {
            if (value)
            {
                this.CrossValidationSample = false;
                this.AnalysisAndCrossValidationSamples = false;
                this.PredictionSample = false;
            }

            this.m_bAnalysis = value;
            // All four names are raised so that bound controls reread every member of the group,
            // not just the one that changed.
            OnPropertyChanged("AnalysisSample");
            OnPropertyChanged("CrossValidationSample");
            OnPropertyChanged("AnalysisAndCrossValidationSamples");
            OnPropertyChanged("PredictionSample");
        }
    }

    /// <summary>
    /// Worked case: with AnalysisSample true, setting this true runs AnalysisSample = false,
    /// AnalysisAndCrossValidationSamples = false and PredictionSample = false, and then stores
    /// true. Afterwards this is the only one of the four that is true.
    /// </summary>
    private bool m_bCrossVal;
    public bool CrossValidationSample
    {
        get { return m_bCrossVal; }
        set
        {
            if (value)
            {
                this.AnalysisSample = false;
                this.AnalysisAndCrossValidationSamples = false;
                this.PredictionSample = false;
            }
            this.m_bCrossVal = value;
            OnPropertyChanged("AnalysisSample");
            OnPropertyChanged("CrossValidationSample");
            OnPropertyChanged("AnalysisAndCrossValidationSamples");
            OnPropertyChanged("PredictionSample");
        }
    }

    /// <summary>
    /// Follows the same exclusion rule as the other three sample options; choosing it clears
    /// analysis-only, cross-validation-only and prediction.
    /// </summary>
    private bool m_bBoth;
    public bool AnalysisAndCrossValidationSamples
    {
        get { return m_bBoth; }
        set
        {
            if (value)
            {
                this.AnalysisSample = false;
                this.CrossValidationSample = false;
                this.PredictionSample = false;
            }

            this.m_bBoth = value;
            OnPropertyChanged("AnalysisSample");
            OnPropertyChanged("CrossValidationSample");
            OnPropertyChanged("AnalysisAndCrossValidationSamples");
            OnPropertyChanged("PredictionSample");
        }
    }

    /// <summary>
    /// The last member of the sample group; choosing it clears the other three in the same
    /// one-level way.
    /// </summary>
    private bool m_bPred;
    public bool PredictionSample
    {
        get { return m_bPred; }
        set
        {
            if (value)
            {
                this.AnalysisSample = false;
                this.CrossValidationSample = false;
                this.AnalysisAndCrossValidationSamples = false;
            }
            this.m_bPred = value;
            OnPropertyChanged("AnalysisSample");
            OnPropertyChanged("CrossValidationSample");
            OnPropertyChanged("AnalysisAndCrossValidationSamples");
            OnPropertyChanged("PredictionSample");
        }
    }

    /// <summary>
    /// PredValues is this class's own flag and is separate from the inherited PredictedValues that
    /// ShouldSerializePredictedValues reads.
    /// </summary>
    private bool m_bPredictedValues;
    public bool PredValues
    {
        get { return m_bPredictedValues; }
        set { this.m_bPredictedValues = value; OnPropertyChanged("PredValues"); }
    }

    private bool m_bPredResidual;
    public bool PredResidual
    {
        get { return m_bPredResidual; }
        set { this.m_bPredResidual = value; OnPropertyChanged("PredResidual"); }
    }

    private bool m_bResidual;
    public bool Residual
    {
        get { return m_bResidual; }
        set { this.m_bResidual = value; OnPropertyChanged("Residual"); }
    }

    public bool ObsPredicted
    {
        get { return m_bObsPredicted; }
        set { this.m_bObsPredicted = value; OnPropertyChanged("ObsPredicted"); }
    }

    public bool PlotOfResids
    {
        get { return m_bPlotOfResids; }
        set { this.m_bPlotOfResids = value; OnPropertyChanged("PlotOfResids"); }
    }
    public bool ObsResids
    {
        get { return m_bObsResids; }
        set { this.m_bObsResids = value; OnPropertyChanged("ObsResids"); }
    }
    /// <summary>
    /// HalfN is stored separately from HalfNormal in the Graphs region; setting one does not change
    /// the other.
    /// </summary>
    private bool m_bHalfN;
    public bool HalfN
    {
        get { return m_bHalfN; }
        set { this.m_bHalfN = value; OnPropertyChanged("HalfN"); }
    }
    public bool PlotAbsoluteValues
    {
        get { return m_bAbs; }
        set { this.m_bAbs = value; OnPropertyChanged("PlotAbsoluteValues"); }
    }

    /// <summary>
    /// ResidsRaw is one of five residual types, with ResidsStandardized, ResidsDeleted,
    /// ResidsStudentized and ResidsStudentizedDeleted. Choosing raw clears the other four but,
    /// unlike them, leaves ExtendedStats as it is. Raising EnableExtendedStatsCheckbox lets the
    /// extended-statistics control unlock again, provided SortObsByIndex is 2 or less.
    /// </summary>
    public bool ResidsRaw
    {
        get { return m_bResidsRaw; }
        set
        {
            if (value)
            {
                this.ResidsStandardized = false;
                this.ResidsDeleted = false;
                this.ResidsStudentized = false;
                this.ResidsStudentizedDeleted = false;
            }

            this.m_bResidsRaw = value;
            OnPropertyChanged("ResidsRaw");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsDeleted");
            OnPropertyChanged("ResidsStudentized");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }
    /// <summary>
    /// Choosing standardized residuals clears the other four types and forces ExtendedStats on.
    /// Because ResidsRaw is then false, EnableExtendedStatsCheckbox returns false, so the option is
    /// on and locked. Example: with ResidsRaw true, setting this true gives ResidsRaw false,
    /// ExtendedStats true and a disabled checkbox.
    /// </summary>
    private bool m_bResidsStandardized;
    public bool ResidsStandardized
    {
        get { return m_bResidsStandardized; }
        set
        {
            if (value)
            {
                this.ResidsRaw = false;
                this.ResidsDeleted = false;
                this.ResidsStudentized = false;
                this.ResidsStudentizedDeleted = false;
                // Turning ExtendedStats on goes through its setter, which notifies
                // "ExtendedStats", so a bound checkbox shows the forced value at once.
                this.ExtendedStats = true;
            }

            this.m_bResidsStandardized = value;
            OnPropertyChanged("ResidsRaw");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsDeleted");
            OnPropertyChanged("ResidsStudentized");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }

    /// <summary>
    /// Deleted residuals follow the same rule: choosing them clears the other four types and forces
    /// ExtendedStats on.
    /// </summary>
    private bool m_bResidsDeleted;
    public bool ResidsDeleted
    {
        get { return m_bResidsDeleted; }
        set
        {
            if (value)
            {
                this.ResidsRaw = false;
                this.ResidsStandardized = false;
                this.ResidsStudentized = false;
                this.ResidsStudentizedDeleted = false;
                this.ExtendedStats = true;
            }
            this.m_bResidsDeleted = value;
            OnPropertyChanged("ResidsRaw");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsDeleted");
            OnPropertyChanged("ResidsStudentized");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }

    /// <summary>
    /// Studentized residuals follow the same rule: choosing them clears the other four types and
    /// forces ExtendedStats on.
    /// </summary>
    private bool m_bResidsStudentized;
    public bool ResidsStudentized
    {
        get { return m_bResidsStudentized; }
        set
        {
            if (value)
            {
                this.ResidsRaw = false;
                this.ResidsStandardized = false;
                this.ResidsDeleted = false;
                this.ResidsStudentizedDeleted = false;
                this.ExtendedStats = true;
            }

            this.m_bResidsStudentized = value;
            OnPropertyChanged("ResidsRaw");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsDeleted");
            OnPropertyChanged("ResidsStudentized");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }

    /// <summary>
    /// Studentized deleted residuals complete the five-way choice; choosing them clears the other
    /// four types and forces ExtendedStats on.
    /// </summary>
    private bool m_bResidsStudentizedDeleted;
    public bool ResidsStudentizedDeleted
    {
        get { return m_bResidsStudentizedDeleted; }
        set
        {
            if (value)
            {
                this.ResidsRaw = false;
                this.ResidsStandardized = false;
                this.ResidsDeleted = false;
                this.ResidsStudentized = false;
                this.ExtendedStats = true;
            }

            this.m_bResidsStudentizedDeleted = value;
            OnPropertyChanged("ResidsRaw");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsStandardized");
            OnPropertyChanged("ResidsDeleted");
            OnPropertyChanged("ResidsStudentized");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }

    private bool m_bResidualDelRes;
    public bool ResidualDelRes
    {
        get { return m_bResidualDelRes; }
        set { this.m_bResidualDelRes = value; OnPropertyChanged("ResidualDelRes"); }
    }
    private bool m_bDetrNormPlot;
    public bool DetrNormPlot
    {
        get { return m_bDetrNormPlot; }
        set { this.m_bDetrNormPlot = value; OnPropertyChanged("DetrNormPlot"); }
    }

    private bool m_bCaseRes;
    public bool CaseRes
    {
        get { return m_bCaseRes; }
        set { this.m_bCaseRes = value; OnPropertyChanged("CaseRes"); }
    }

    private bool m_bSpreadsheetPreResidual;
    public bool SpreadsheetPreResidual
    {
        get { return m_bSpreadsheetPreResidual; }
        set { this.m_bSpreadsheetPreResidual = value; OnPropertyChanged("SpreadsheetPreResidual"); }
    }

    /// <summary>
    /// ExtendedStats is set to true by the four non-raw residual setters and by SortObsByIndex
    /// values above 2. No code in this class sets it back to false, so it stays on after those
    /// choices are undone until it is changed directly.
    /// </summary>
    private bool m_bExtendedStats;
    public bool ExtendedStats
    {
        get { return m_bExtendedStats; }
        set { this.m_bExtendedStats = value; OnPropertyChanged("ExtendedStats"); }
    }

    private bool m_bSeperateSpreadSheet;
    public bool SeperateSpreadSheet
    {
        get { return m_bSeperateSpreadSheet; }
        set { this.m_bSeperateSpreadSheet = value; OnPropertyChanged("SeperateSpreadSheet"); }
    }

    /// <summary>
    /// SortObsByIndex at 0 leaves the dependent options alone. Any value above 0 turns
    /// SeperateSpreadSheet on, and a value above 2 also turns ExtendedStats on; for example, 1
    /// turns on only the separate spreadsheet, while 3 turns on both. Going back to 0 switches
    /// neither off; it only lets the two Enable properties return true again.
    /// </summary>
    private Int32 m_iSortObsByIndex;
    public Int32 SortObsByIndex
    {
        get { return m_iSortObsByIndex; }
        set
        {
            // The index is stored before the forced options are set, so handlers of their
            // notifications, and the Enable getters raised below, already see the new value.
            this.m_iSortObsByIndex = value;

            if (value > 2)
            {
                this.ExtendedStats = true;
            }

            if (value > 0)
            {
                this.SeperateSpreadSheet = true;
            }

            OnPropertyChanged("SortObsByIndex");
            OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
            OnPropertyChanged("ExtendedStats");
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }

    /// <summary>
    /// Returns false whenever SortObsByIndex is above 0, because that index already forces
    /// SeperateSpreadSheet on. The setter discards its value and only re-raises the notification.
    /// XmlIgnore keeps this derived value out of XML.
    /// </summary>
    [XmlIgnore]
    public bool EnableSeperateSpreadsheetCheckbox
    {
        get
        {
            if (this.SortObsByIndex > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        set
        {
            OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
        }
    }

    /// <summary>
    /// Returns false when SortObsByIndex is above 2 or a non-raw residual type is chosen, which are
    /// the two cases that force ExtendedStats on. Examples: index 1 with ResidsRaw true gives true;
    /// index 3 gives false; index 0 with ResidsDeleted chosen gives false.
    /// </summary>
    [XmlIgnore]
    public bool EnableExtendedStatsCheckbox
    {
        get
        {
            if (this.SortObsByIndex > 2 || !ResidsRaw)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        set
        {
            OnPropertyChanged("EnableExtendedStatsCheckbox");
        }
    }
    #endregion

    #region Graphs

    /// <summary>
    /// The graph and assumption flags in this region are independent of one another, so any number
    /// of them can be on together.
    /// </summary>
    private bool m_bProbPLotOfX;
    public bool ProbPLotOfX
    {
        get { return m_bProbPLotOfX; }
        set { m_bProbPLotOfX = value; OnPropertyChanged("ProbPLotOfX"); }
    }
    private bool m_bHistogramOfX;
    public bool HistogramOfX
    {
        get { return m_bHistogramOfX; }
        set { m_bHistogramOfX = value; OnPropertyChanged("HistogramOfX"); }
    }
    private bool m_bHalfNormal;
    public bool HalfNormal
    {
        get { return m_bHalfNormal; }
        set { m_bHalfNormal = value; OnPropertyChanged("HalfNormal"); }
    }
    private bool m_bDetrended;
    public bool Detrended
    {
        get { return m_bDetrended; }
        set { m_bDetrended = value; OnPropertyChanged("Detrended"); }
    }
    private bool m_bScatteredPlotofSelectedXvsY;
    public bool ScatteredPlotofSelectedXvsY
    {
        get { return m_bScatteredPlotofSelectedXvsY; }
        set { m_bScatteredPlotofSelectedXvsY = value; OnPropertyChanged("ScatteredPlotofSelectedXvsY"); }
    }
    private bool m_bSurfacePlotofSelectedXvsY;
    public bool SurfacePlotofSelectedXvsY
    {
        get { return m_bSurfacePlotofSelectedXvsY; }
        set { m_bSurfacePlotofSelectedXvsY = value; OnPropertyChanged("SurfacePlotofSelectedXvsY"); }
    }
    /// <summary>
    /// GraphXAxisIndex starts at 0 from its field default, while GraphYAxisIndex and
    /// GraphZAxisIndex use their initializers of 1 and 2. None of the three setters checks the
    /// range or that the axes differ.
    /// </summary>
    private Int32 m_iGraphXAxisIndex;
    public Int32 GraphXAxisIndex
    {
        get { return m_iGraphXAxisIndex; }
        set { this.m_iGraphXAxisIndex = value; OnPropertyChanged("GraphXAxisIndex"); }
    }

    public Int32 GraphYAxisIndex
    {
        get { return m_iGraphYAxisIndex; }
        set { this.m_iGraphYAxisIndex = value; OnPropertyChanged("GraphYAxisIndex"); }
    }
    public Int32 GraphZAxisIndex
    {
        get { return m_iGraphZAxisIndex; }
        set { this.m_iGraphZAxisIndex = value; OnPropertyChanged("GraphZAxisIndex"); }
    }
    /// <summary>
    /// Negative values are clamped to 0, so -1 is stored as 0 while 3 is stored as 3. The
    /// notification is raised in both cases.
    /// </summary>
    private Int32 m_iCategoricalVariableAssumption;
    public Int32 CategoricalVariableAssumption
    {
        get { return m_iCategoricalVariableAssumption; }
        set
        {
            if (value < 0)
            {
                this.m_iCategoricalVariableAssumption = 0;
            }
            else
            {
                this.m_iCategoricalVariableAssumption = value;
            }
            OnPropertyChanged("CategoricalVariableAssumption");
        }
    }
    private bool m_bCCHB;
    public bool CCHB
    {
        get { return m_bCCHB; }
        set { this.m_bCCHB = value; OnPropertyChanged("CCHB"); }
    }
    private bool m_bBoxMTest;
    public bool BoxMTest
    {
        get { return m_bBoxMTest; }
        set { this.m_bBoxMTest = value; OnPropertyChanged("BoxMTest"); }
    }
    private bool m_bLeveneTest;
    public bool LeveneTest
    {
        get { return m_bLeveneTest; }
        set { this.m_bLeveneTest = value; OnPropertyChanged("LeveneTest"); }
    }
    private bool m_bDistributionHistogram;
    public bool DistributionHistogram
    {
        get { return m_bDistributionHistogram; }
        set { this.m_bDistributionHistogram = value; OnPropertyChanged("DistributionHistogram"); }
    }
    private bool m_bDistributionNormalPP;
    public bool DistributionNormalPP
    {
        get { return m_bDistributionNormalPP; }
        set { this.m_bDistributionNormalPP = value; OnPropertyChanged("DistributionNormalPP"); }
    }
    private bool m_bDistributionDetrented;
    public bool DistributionDetrented
    {
        get { return m_bDistributionDetrented; }
        set { this.m_bDistributionDetrented = value; OnPropertyChanged("DistributionDetrented"); }
    }
    private bool m_bDistributionScatterplots;
    public bool DistributionScatterplots
    {
        get { return m_bDistributionScatterplots; }
        set { this.m_bDistributionScatterplots = value; OnPropertyChanged("DistributionScatterplots"); }
    }
    private bool m_bDistributionMatrix;
    public bool DistributionMatrix
    {
        get { return m_bDistributionMatrix; }
        set { this.m_bDistributionMatrix = value; OnPropertyChanged("DistributionMatrix"); }
    }
    private bool m_bResidualHistogram;
    public bool ResidualHistogram
    {
        get { return m_bResidualHistogram; }
        set { this.m_bResidualHistogram = value; OnPropertyChanged("ResidualHistogram"); }
    }
    private bool m_bResidualNormalPP;
    public bool ResidualNormalPP
    {
        get { return m_bResidualNormalPP; }
        set { this.m_bResidualNormalPP = value; OnPropertyChanged("ResidualNormalPP"); }
    }
    private bool m_bResidualDetrented;
    public bool ResidualDetrented
    {
        get { return m_bResidualDetrented; }
        set { this.m_bResidualDetrented = value; OnPropertyChanged("ResidualDetrented"); }
    }
    private bool m_bResidualScatterplots;
    public bool ResidualScatterplots
    {
        get { return m_bResidualScatterplots; }
        set { this.m_bResidualScatterplots = value; OnPropertyChanged("ResidualScatterplots"); }
    }
    private bool m_bHalfNormalPlotCorrs;
    public bool HalfNormalPlotCorrs
    {
        get { return m_bHalfNormalPlotCorrs; }
        set { this.m_bHalfNormalPlotCorrs = value; OnPropertyChanged("HalfNormalPlotCorrs"); }
    }
    private bool m_bPlotMeansStdDeviation;
    public bool PlotMeansStdDeviation
    {
        get { return m_bPlotMeansStdDeviation; }
        set { this.m_bPlotMeansStdDeviation = value; OnPropertyChanged("PlotMeansStdDeviation"); }
    }
    private bool m_bAssumptionVariances;
    public bool AssumptionVariances
    {
        get { return m_bAssumptionVariances; }
        set { this.m_bAssumptionVariances = value; OnPropertyChanged("AssumptionVariances"); }
    }
    #endregion


    #region Means
    /// <summary>
    /// View, Graph1, Graph2 and the flags below are simple stored options, except the weighting and
    /// covariate groups, which carry their own comments.
    /// </summary>
    private bool m_bView;
    public bool View
    {
        get { return m_bView; }
        set { this.m_bView = value; OnPropertyChanged("View"); }
    }
    private bool m_bGraph1;
    public bool Graph1
    {
        get { return m_bGraph1; }
        set { this.m_bGraph1 = value; OnPropertyChanged("Graph1"); }
    }

    private bool m_bGraph2;
    public bool Graph2
    {
        get { return m_bGraph2; }
        set { this.m_bGraph2 = value; OnPropertyChanged("Graph2"); }
    }

    /// <summary>
    /// AllEffectsGraph wraps a field initialised true, so the all-effects graph is on until
    /// cleared.
    /// </summary>
    public bool AllEffectsGraph
    {
        get { return m_bAllEffectsGraph; }
        set { this.m_bAllEffectsGraph = value; OnPropertyChanged("m_bAllEffectsGraph"); }
    }

    private bool m_bAllEffects;
    public bool AllEffects
    {
        get { return m_bAllEffects; }
        set { this.m_bAllEffects = value; OnPropertyChanged("AllEffects"); }
    }

    public bool EffectsSize
    {
        get { return m_bEffectsSize; }
        set { this.m_bEffectsSize = value; OnPropertyChanged("EffectsSize"); }
    }

    private bool m_bDesignTerms;
    public bool DesignTerms
    {
        get { return m_bDesignTerms; }
        set { this.m_bDesignTerms = value; OnPropertyChanged("DesignTerms"); }
    }

    public bool WholeModelR
    {
        get { return m_bWholeModelR; }
        set { this.m_bWholeModelR = value; OnPropertyChanged("WholeModelR"); }
    }

    /// <summary>
    /// AllEffectUnweighted, AllEffectWeighted and AllEffectLSM form a three-way single choice, and
    /// AllEffectWeighted starts selected. Setting one true sets the other two false through their
    /// setters, then all three names are notified. Setting one false can leave none selected.
    /// </summary>
    private bool m_bAllEffectUnweighted;
    public bool AllEffectUnweighted
    {
        get { return m_bAllEffectUnweighted; }

        set
        {
            if (value)
            {
                this.AllEffectWeighted = false;
                this.AllEffectLSM = false;
            }

            this.m_bAllEffectUnweighted = value;
            OnPropertyChanged("AllEffectUnweighted");
            OnPropertyChanged("AllEffectWeighted");
            OnPropertyChanged("AllEffectLSM");
        }
    }

    /// <summary>
    /// Choosing weighted means clears unweighted and least-squares means, the same way as the other
    /// two members.
    /// </summary>
    public bool AllEffectWeighted
    {
        get { return m_bAllEffectWeighted; }

        set
        {
            if (value)
            {
                this.AllEffectUnweighted = false;
                this.AllEffectLSM = false;
            }

            this.m_bAllEffectWeighted = value;
            OnPropertyChanged("AllEffectUnweighted");
            OnPropertyChanged("AllEffectWeighted");
            OnPropertyChanged("AllEffectLSM");
        }
    }

    /// <summary>
    /// The explicit false matches the default and leaves least-squares means unselected at start,
    /// so weighted remains the only pre-selected member.
    /// </summary>
    private bool m_bAllEffectLSM = false;
    public bool AllEffectLSM
    {
        get { return m_bAllEffectLSM; }
        set
        {
            if (value)
            {
                this.AllEffectUnweighted = false;
                this.AllEffectWeighted = false;
            }

            this.m_bAllEffectLSM = value;
            OnPropertyChanged("AllEffectUnweighted");
            OnPropertyChanged("AllEffectWeighted");
            OnPropertyChanged("AllEffectLSM");
        }
    }

    public bool AllEffectGraphDisplay
    {
        get { return m_bAllEffectGraphDisplay; }
        set { this.m_bAllEffectGraphDisplay = value; OnPropertyChanged("AllEffectGraphDisplay"); }
    }

    private bool m_bAllEffectSpreadsheetDisplay;
    public bool AllEffectSpreadsheetDisplay
    {
        get { return m_bAllEffectSpreadsheetDisplay; }

        set
        {
            this.m_bAllEffectSpreadsheetDisplay = value;
            OnPropertyChanged("AllEffectSpreadsheetDisplay");
        }
    }

    private bool m_bUniVariateResults;
    public bool UniVariateResults
    {
        get { return m_bUniVariateResults; }
        set { this.m_bUniVariateResults = value; OnPropertyChanged("UniVariateResults"); }
    }

    private bool m_bCellStatistics;
    public bool CellStatistics
    {
        get { return m_bCellStatistics; }
        set { this.m_bCellStatistics = value; OnPropertyChanged("CellStatistics"); }
    }

    private bool m_bCoefficient;
    public bool Coefficient
    {
        get { return m_bCoefficient; }
        set { this.m_bCoefficient = value; OnPropertyChanged("Coefficient"); }
    }

    private bool m_bRawData;
    public bool RawData
    {
        get { return m_bRawData; }
        set { this.m_bRawData = value; OnPropertyChanged("RawData"); }
    }

    private bool m_bVarComs;
    public bool VarComs
    {
        get { return m_bVarComs; }
        set { this.m_bVarComs = value; OnPropertyChanged("VarComs"); }
    }

    private bool m_bExpectdMSc;
    public bool ExpectdMSc
    {
        get { return m_bExpectdMSc; }
        set { this.m_bExpectdMSc = value; OnPropertyChanged("ExpectdMSc"); }
    }

    private bool m_bPieCharts;
    public bool PieCharts
    {
        get { return m_bPieCharts; }
        set { this.m_bPieCharts = value; OnPropertyChanged("PieCharts"); }
    }

    private bool m_bDenomSynth;
    public bool DenomSynth
    {
        get { return m_bDenomSynth; }
        set { this.m_bDenomSynth = value; OnPropertyChanged("DenomSynth"); }
    }

    private bool m_bBarPlots;
    public bool BarPlots
    {
        get { return m_bBarPlots; }
        set { this.m_bBarPlots = value; OnPropertyChanged("BarPlots"); }
    }

    private bool m_bPLotRelativeVariance;
    public bool PLotRelativeVariance
    {
        get { return m_bPLotRelativeVariance; }
        set { this.m_bPLotRelativeVariance = value; OnPropertyChanged("PLotRelativeVariance"); }
    }

    /// <summary>
    /// SummaryPillais, SummaryHotelling and SummaryRoys are separate from Pillais, Hotelling and
    /// Roys in the Contrasts region.
    /// </summary>
    private bool m_bSummaryPillais;
    public bool SummaryPillais
    {
        get { return m_bSummaryPillais; }
        set { this.m_bSummaryPillais = value; OnPropertyChanged("SummaryPillais"); }
    }

    private bool m_bSummaryHotelliing;
    public bool SummaryHotelling
    {
        get { return m_bSummaryHotelliing; }
        set { this.m_bSummaryHotelliing = value; OnPropertyChanged("SummaryHotelling"); }
    }

    private bool m_bSummaryRoys;
    public bool SummaryRoys
    {
        get { return m_bSummaryRoys; }
        set { this.m_bSummaryRoys = value; OnPropertyChanged("SummaryRoys"); }
    }

    public Double ConfidenceLimit
    {
        get { return m_dConfidenceLimit; }
        set
        {
            this.m_dConfidenceLimit = value;
            OnPropertyChanged("ConfidenceLimit");
        }
    }

    public Double SignificanceLevel
    {
        get { return m_dSignificanceLevel; }
        set
        {
            this.m_dSignificanceLevel = value;
            OnPropertyChanged("SignificanceLevel");
        }
    }

    /// <summary>
    /// Negative indices are clamped to 0 in the same way as CategoricalVariableAssumption: -2 is
    /// stored as 0.
    /// </summary>
    private Int32 m_iCategoricalFactorIndex;
    public Int32 MeansCategoricalFactorIndex
    {
        get { return m_iCategoricalFactorIndex; }
        set
        {
            if (value < 0)
            {
                this.m_iCategoricalFactorIndex = 0;
            }
            else
            {
                this.m_iCategoricalFactorIndex = value;
            }
            OnPropertyChanged("MeansCategoricalFactorIndex");
        }
    }

    /// <summary>
    /// ObservedUnweighted, AllMarginTablesUnWeighted, ObservedweightedPlot, LeastSquaredMeans and
    /// AllMarginTablesLSM start true. Observedweighted, ObservedUnweightedPlot,
    /// AllMarginTablesWeighted and LeastSquaredMeansPlot start false. These flags do not exclude
    /// one another.
    /// </summary>
    public bool ObservedUnweighted
    {
        get { return m_bObservedUnweighted; }
        set { this.m_bObservedUnweighted = value; OnPropertyChanged("ObservedUnweighted"); }
    }

    private bool m_bObservedUnweightedPlot;
    public bool ObservedUnweightedPlot
    {
        get { return m_bObservedUnweightedPlot; }
        set { this.m_bObservedUnweightedPlot = value; OnPropertyChanged("ObservedUnweightedPlot"); }
    }

    public bool AllMarginTablesUnWeighted
    {
        get { return m_bAllMarginTablesUnWeighted; }
        set { this.m_bAllMarginTablesUnWeighted = value; OnPropertyChanged("AllMarginTablesUnWeighted"); }
    }

    private bool m_bObservedweighted;
    public bool Observedweighted
    {
        get { return m_bObservedweighted; }
        set { this.m_bObservedweighted = value; OnPropertyChanged("Observedweighted"); }
    }

    public bool ObservedweightedPlot
    {
        get { return m_bObservedweightedPlot; }
        set { this.m_bObservedweightedPlot = value; OnPropertyChanged("ObservedweightedPlot"); }
    }

    private bool m_bAllMarginTablesWeighted;
    public bool AllMarginTablesWeighted
    {
        get { return m_bAllMarginTablesWeighted; }
        set { this.m_bAllMarginTablesWeighted = value; OnPropertyChanged("AllMarginTablesWeighted"); }
    }

    public bool LeastSquaredMeans
    {
        get { return m_bLeastSquaredMeans; }
        set { this.m_bLeastSquaredMeans = value; OnPropertyChanged("LeastSquaredMeans"); }
    }

    private bool m_bLeastSquaredMeansPlot;
    public bool LeastSquaredMeansPlot
    {
        get { return m_bLeastSquaredMeansPlot; }
        set { this.m_bLeastSquaredMeansPlot = value; OnPropertyChanged("LeastSquaredMeansPlot"); }
    }

    public bool AllMarginTablesLSM
    {
        get { return m_bAllMarginTablesLSM; }
        set { this.m_bAllMarginTablesLSM = value; OnPropertyChanged("AllMarginTablesLSM"); }
    }

    /// <summary>
    /// CovariateMeans, UserDefinedValues and AdjustMeans form a three-way single choice, and
    /// CovariateMeans starts selected. Each setter notifies only its own name; the cleared siblings
    /// raise theirs through their own setters, which take the false path and do not cascade
    /// further.
    /// </summary>
    public bool CovariateMeans
    {
        get { return m_bCovariateMeans; }

        set
        {
            if (value)
            {
                this.UserDefinedValues = false;
                this.AdjustMeans = false;
            }

            this.m_bCovariateMeans = value;
            OnPropertyChanged("CovariateMeans");
        }
    }

    /// <summary>
    /// Choosing user-defined values clears CovariateMeans and AdjustMeans.
    /// </summary>
    private bool m_bUserDefinedValues;
    public bool UserDefinedValues
    {
        get { return m_bUserDefinedValues; }
        set
        {
            if (value)
            {
                this.CovariateMeans = false;
                this.AdjustMeans = false;
            }

            this.m_bUserDefinedValues = value;
            OnPropertyChanged("UserDefinedValues");
        }
    }

    /// <summary>
    /// Choosing adjusted means clears CovariateMeans and UserDefinedValues.
    /// </summary>
    private bool m_bAdjustMeans;
    public bool AdjustMeans
    {
        get { return m_bAdjustMeans; }
        set
        {
            if (value)
            {
                this.CovariateMeans = false;
                this.UserDefinedValues = false;
            }

            this.m_bAdjustMeans = value;
            OnPropertyChanged("AdjustMeans");
        }
    }

    public bool ShowStdError
    {
        get { return m_bShowStdError; }
        set { this.m_bShowStdError = value; OnPropertyChanged("ShowStdError"); }
    }

    private bool m_bShowMeanStdError;
    public bool ShowMeanStdError
    {
        get { return m_bShowMeanStdError; }
        set { m_bShowMeanStdError = value; OnPropertyChanged("ShowMeanStdError"); }
    }
    #endregion
    #region Variance Component

    /// <summary>
    /// EffectsIndex and ErrorIndex store any integer without clamping, unlike the two categorical
    /// index setters above; -1 stays -1.
    /// </summary>
    private Int32 m_iEffectsIndex;
    public Int32 EffectsIndex
    {
        get { return m_iEffectsIndex; }
        set { this.m_iEffectsIndex = value; OnPropertyChanged("EffectsIndex"); }
    }
    private Int32 m_iErrorIndex;
    public Int32 ErrorIndex
    {
        get { return m_iErrorIndex; }
        set { this.m_iErrorIndex = value; OnPropertyChanged("ErrorIndex"); }
    }
    #endregion Variance Component




    #region Post-Hoc

    /// <summary>
    /// ComputeTest and EffectCategoricalIndexPHoc are stored without checks; the index is not
    /// clamped.
    /// </summary>
    private bool m_bComputeTest;
    public bool ComputeTest
    {
        get { return m_bComputeTest; }
        set { this.m_bComputeTest = value; OnPropertyChanged("ComputeTest"); }
    }

    private Int32 m_iEffectCategoricalIndexPHoc;
    public Int32 EffectCategoricalIndexPHoc
    {
        get { return m_iEffectCategoricalIndexPHoc; }
        set { this.m_iEffectCategoricalIndexPHoc = value; OnPropertyChanged("EffectCategoricalIndexPHoc"); }
    }

    /// <summary>
    /// BetweenError, WithinError, BetweenWithinPooled and MSCheck form a four-way single choice,
    /// and BetweenError starts selected. Setting one true clears the other three through their
    /// setters, and then all four names are notified.
    /// </summary>
    public bool BetweenError
    {
        get { return m_bBetweenError; }

        set
        {
            if (value)
            {
                this.WithinError = false;
                this.BetweenWithinPooled = false;
                this.MSCheck = false;
            }

            this.m_bBetweenError = value;
            OnPropertyChanged("BetweenError");
            OnPropertyChanged("WithinError");
            OnPropertyChanged("BetweenWithinPooled");
            OnPropertyChanged("MSCheck");
        }
    }

    private bool m_bWithinError;
    public bool WithinError
    {
        get { return m_bWithinError; }
        set
        {
            if (value)
            {
                this.BetweenError = false;
                this.BetweenWithinPooled = false;
                this.MSCheck = false;
            }

            this.m_bWithinError = value;
            OnPropertyChanged("BetweenError");
            OnPropertyChanged("WithinError");
            OnPropertyChanged("BetweenWithinPooled");
            OnPropertyChanged("MSCheck");
        }
    }

    private bool m_bBetweenWithinPooled;
    public bool BetweenWithinPooled
    {
        get { return m_bBetweenWithinPooled; }
        set
        {
            if (value)
            {
                this.BetweenError = false;
                this.WithinError = false;
                this.MSCheck = false;
            }
            this.m_bBetweenWithinPooled = value;
            OnPropertyChanged("BetweenError");
            OnPropertyChanged("WithinError");
            OnPropertyChanged("BetweenWithinPooled");
            OnPropertyChanged("MSCheck");
        }
    }

    /// <summary>
    /// MSValue and DfValue below are stored on their own, whatever the state of MSCheck.
    /// </summary>
    private bool m_bMSCheck;
    public bool MSCheck
    {
        get { return m_bMSCheck; }
        set
        {
            if (value)
            {
                this.BetweenError = false;
                this.WithinError = false;
                this.BetweenWithinPooled = false;
            }

            this.m_bMSCheck = value;
            OnPropertyChanged("BetweenError");
            OnPropertyChanged("WithinError");
            OnPropertyChanged("BetweenWithinPooled");
            OnPropertyChanged("MSCheck");
        }
    }

    /// <summary>
    /// HomogeneousGroupValue and CriticalRangeValue both start at 0.05 and are stored without a
    /// range check.
    /// </summary>
    public double HomogeneousGroupValue
    {
        get { return m_dHomogeneousGroupValue; }
        set { m_dHomogeneousGroupValue = value; OnPropertyChanged("HomogeneousGroupValue"); }
    }

    public double CriticalRangeValue
    {
        get { return m_dCriticalRangeValue; }
        set { m_dCriticalRangeValue = value; OnPropertyChanged("CriticalRangeValue"); }
    }

    private double m_dMSValue;
    public double MSValue
    {
        get { return m_dMSValue; }
        set { m_dMSValue = value; OnPropertyChanged("MSValue"); }
    }

    private double m_dDfValue;
    public double DfValue
    {
        get { return m_dDfValue; }
        set { m_dDfValue = value; OnPropertyChanged("DfValue"); }
    }
    /// <summary>
    /// SignificantDifferences, ConfidenceInterval, HomogeneousGroupCheck and CriticalRangeCheck
    /// form a four-way single choice, and SignificantDifferences starts selected. Setting this true
    /// clears ConfidenceInterval and CriticalRangeCheck through their setters. Those setters raise
    /// IsConfidenceLimitCrictalLimitSelected, so that derived flag refreshes even though this
    /// setter does not name it.
    /// </summary>
    public bool SignificantDifferences
    {
        get
        {
            return m_bSignificantDifferences;
        }

        set
        {
            if (value)
            {
                this.ConfidenceInterval = false;
                this.HomogeneousGroupCheck = false;
                this.CriticalRangeCheck = false;
            }

            this.m_bSignificantDifferences = value;
            OnPropertyChanged("SignificantDifferences");
            OnPropertyChanged("ConfidenceInterval");
            OnPropertyChanged("HomogeneousGroupCheck");
            OnPropertyChanged("CriticalRangeCheck");
        }
    }

    /// <summary>
    /// Choosing confidence intervals clears the other three display modes. It also notifies
    /// IsConfidenceLimitCrictalLimitSelected, because that flag becomes false once this is true.
    /// </summary>
    private bool m_bConfidenceInterval;
    public bool ConfidenceInterval
    {
        get { return m_bConfidenceInterval; }
        set
        {
            if (value)
            {
                this.SignificantDifferences = false;
                this.HomogeneousGroupCheck = false;
                this.CriticalRangeCheck = false;
            }

            this.m_bConfidenceInterval = value;
            OnPropertyChanged("ConfidenceInterval");
            OnPropertyChanged("SignificantDifferences");
            OnPropertyChanged("HomogeneousGroupCheck");
            OnPropertyChanged("CriticalRangeCheck");
            OnPropertyChanged("IsConfidenceLimitCrictalLimitSelected");

        }
    }

    /// <summary>
    /// Choosing homogeneous groups clears the other three modes.
    /// IsConfidenceLimitCrictalLimitSelected is refreshed through the ConfidenceInterval and
    /// CriticalRangeCheck setters called here.
    /// </summary>
    private bool m_bHomogeneousGroupCheck;
    public bool HomogeneousGroupCheck
    {
        get { return m_bHomogeneousGroupCheck; }
        set
        {
            if (value)
            {
                this.ConfidenceInterval = false;
                this.SignificantDifferences = false;
                this.CriticalRangeCheck = false;
            }

            this.m_bHomogeneousGroupCheck = value;
            OnPropertyChanged("ConfidenceInterval");
            OnPropertyChanged("SignificantDifferences");
            OnPropertyChanged("HomogeneousGroupCheck");
            OnPropertyChanged("CriticalRangeCheck");
        }
    }

    /// <summary>
    /// Choosing critical ranges clears the other three modes and notifies
    /// IsConfidenceLimitCrictalLimitSelected, which then returns false.
    /// </summary>
    private bool m_bCriticalRangeCheck;
    public bool CriticalRangeCheck
    {
        get { return m_bCriticalRangeCheck; }
        set
        {
            if (value)
            {
                this.ConfidenceInterval = false;
                this.SignificantDifferences = false;
                this.HomogeneousGroupCheck = false;
            }
            this.m_bCriticalRangeCheck = value;
            OnPropertyChanged("ConfidenceInterval");
            OnPropertyChanged("SignificantDifferences");
            OnPropertyChanged("HomogeneousGroupCheck");
            OnPropertyChanged("CriticalRangeCheck");
            OnPropertyChanged("IsConfidenceLimitCrictalLimitSelected");

        }
    }

    /// <summary>
    /// The post-hoc test choices from here to Dunnett are independent flags, so any number of tests
    /// can be selected together.
    /// </summary>
    private bool m_bFisherLSD;
    public bool FisherLSD
    {
        get { return m_bFisherLSD; }
        set { this.m_bFisherLSD = value; OnPropertyChanged("FisherLSD"); }
    }

    private bool m_bBonferroni;
    public bool Bonferroni
    {
        get { return m_bBonferroni; }
        set { this.m_bBonferroni = value; OnPropertyChanged("Bonferroni"); }
    }

    private bool m_bScheffe;
    public bool Scheffe
    {
        get { return m_bScheffe; }
        set { this.m_bScheffe = value; OnPropertyChanged("Scheffe"); }
    }

    private bool m_bTukeyHSD;
    public bool TukeyHSD
    {
        get { return m_bTukeyHSD; }
        set { this.m_bTukeyHSD = value; OnPropertyChanged("TukeyHSD"); }
    }

    private bool m_bUnequalNHSD;
    public bool UnequalNHSD
    {
        get { return m_bUnequalNHSD; }
        set { this.m_bUnequalNHSD = value; OnPropertyChanged("UnequalNHSD"); }
    }

    private bool m_bNewmanKeuls;
    public bool NewmanKeuls
    {
        get { return m_bNewmanKeuls; }
        set { this.m_bNewmanKeuls = value; OnPropertyChanged("NewmanKeuls"); }
    }

    private bool m_bCritRanges1;
    public bool CritRanges1
    {
        get { return m_bCritRanges1; }
        set { this.m_bCritRanges1 = value; OnPropertyChanged("CritRanges1"); }
    }

    private bool m_bDuncans;
    public bool Duncans
    {
        get { return m_bDuncans; }
        set { this.m_bDuncans = value; OnPropertyChanged("Duncans"); }
    }

    private bool m_bCritRanges2;
    public bool CritRanges2
    {
        get { return m_bCritRanges2; }
        set { this.m_bCritRanges2 = value; OnPropertyChanged("CritRanges2"); }
    }

    private bool m_bDunnett;
    public bool Dunnett
    {
        get { return m_bDunnett; }
        set { this.m_bDunnett = value; OnPropertyChanged("Dunnett"); }
    }

    /// <summary>
    /// LessthanCG, GreaterthanCG and NotEqualtoCG form a three-way single choice for the comparison
    /// direction, and NotEqualtoCG starts selected. The setter appears before the getter, which
    /// makes no difference in C#.
    /// </summary>
    private bool m_bLessthanCG;
    public bool LessthanCG
    {
        set
        {
            if (value)
            {
                this.GreaterthanCG = false;
                this.NotEqualtoCG = false;
            }

            this.m_bLessthanCG = value;
            OnPropertyChanged("LessthanCG");
            OnPropertyChanged("GreaterthanCG");
            OnPropertyChanged("NotEqualtoCG");

        }

        get { return m_bLessthanCG; }
    }

    private bool m_bGreaterthanCG;
    /// <summary>
    /// Choosing greater-than clears LessthanCG and NotEqualtoCG through their setters, which also
    /// raise their own names.
    /// </summary>
    public bool GreaterthanCG
    {
        set
        {
            if (value)
            {
                this.LessthanCG = false;
                this.NotEqualtoCG = false;
            }

            m_bGreaterthanCG = value;
            OnPropertyChanged("GreaterthanCG");
            OnPropertyChanged("GreaterthanCG");
            OnPropertyChanged("NotEqualtoCG");
        }

        get { return m_bGreaterthanCG; }
    }


    /// <summary>
    /// NotEqualtoCG wraps the field initialised true. Choosing it clears the two one-sided
    /// directions.
    /// </summary>
    public bool NotEqualtoCG
    {
        set
        {
            if (value)
            {
                this.GreaterthanCG = false;
                this.LessthanCG = false;
            }

            this.m_bNotEqualtoCG = value;
            OnPropertyChanged("NotEqualtoCG");
            OnPropertyChanged("GreaterthanCG");
            OnPropertyChanged("NotEqualtoCG");
        }

        get { return m_bNotEqualtoCG; }
    }

    public Int32 CGCellNumber
    {
        get { return m_iCGCellNumber; }
        set { m_iCGCellNumber = value; OnPropertyChanged("CGCellNumber"); }
    }

    /// <summary>
    /// Returns true only when neither ConfidenceInterval nor CriticalRangeCheck is on, for example
    /// while SignificantDifferences or HomogeneousGroupCheck is selected. It is derived, so
    /// XmlIgnore keeps it out of XML, and the setter ignores its value and only notifies.
    /// </summary>
    [XmlIgnore]
    public bool IsConfidenceLimitCrictalLimitSelected
    {
        get
        {
            if (ConfidenceInterval || CriticalRangeCheck)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        set
        {
            OnPropertyChanged("IsConfidenceLimitCrictalLimitSelected");
        }
    }

    #endregion

    #region Contrasts

    /// <summary>
    /// CategoricalFactorIndexComps stores any integer, negative values included, without clamping.
    /// </summary>
    private Int32 m_iCategoricalFactorIndexComps;
    public Int32 CategoricalFactorIndexComps
    {
        get { return m_iCategoricalFactorIndexComps; }
        set { this.m_iCategoricalFactorIndexComps = value; OnPropertyChanged("CategoricalFactorIndexComps"); }
    }

    private bool m_bDisplayLSM;

    public bool DisplayLSM
    {
        get { return m_bDisplayLSM; }
        set { this.m_bDisplayLSM = value; OnPropertyChanged("DisplayLSM"); }
    }

    private bool m_bCompute;
    public bool ComputeLS
    {
        get { return m_bCompute; }
        set { this.m_bCompute = value; OnPropertyChanged("ComputeLS"); }
    }

    /// <summary>
    /// Returns true only when QuickSpecification exists and its FirstVariablesCount is above 1. A
    /// count of 2 gives true, a count of 1 gives false, and parameters that are not a
    /// GLMCustomDesign give false. It is computed on every read, and the setter only re-raises the
    /// notification.
    /// </summary>
    [XmlIgnore]
    public bool EnableContrastDependentvariable
    {
        get
        {
            if (this.QuickSpecification != null && this.QuickSpecification.FirstVariablesCount > 1)
                return true;
            else
                return false;
        }
        set { OnPropertyChanged("EnableContrastDependentvariable"); }
    }

    /// <summary>
    /// Pillais, Hotelling and Roys are independent flags; more than one can be on.
    /// </summary>
    private bool m_bPillais;
    public bool Pillais
    {
        get { return m_bPillais; }
        set { this.m_bPillais = value; OnPropertyChanged("Pillais"); }
    }

    private bool m_bHotelliing;
    public bool Hotelling
    {
        get { return m_bHotelliing; }
        set { this.m_bHotelliing = value; OnPropertyChanged("Hotelling"); }
    }

    private bool m_bRoys;
    public bool Roys
    {
        get { return m_bRoys; }
        set { this.m_bRoys = value; OnPropertyChanged("Roys"); }
    }
    #endregion
    #endregion

    #region PMML

    /// <summary>
    /// Returns true without condition, so the inherited PMML4_2 member is written for every GLM
    /// results object.
    /// </summary>
    public override bool ShouldSerializePMML4_2()
    {
        return true;
    }

    /// <summary>
    /// Fixed at Visible for this node type. The setter discards its value and only notifies, and
    /// XmlIgnore keeps the value out of XML.
    /// </summary>
    [XmlIgnore]
    public override Visibility PMML4_2IsVisible
    {
        get { return Visibility.Visible; }
        set { OnPropertyChanged("PMML4_2IsVisible"); }
    }

    #endregion
}
}
