/*
 * Holds the state and display logic for a dialog that builds stepwise regression and tree models
 * on a STATISTICA analysis and its input spreadsheet. The two-argument constructor takes the host
 * analysis and window handle, reads the spreadsheet from the analysis, creates the variable,
 * marginal and stepwise model objects, and wires the commands. Most computed properties switch
 * their label, icon, help ID or parameter text on SMBAnalysisIdentifier. XmlSerializer saves the
 * object under a StepwiseModelBuilder root element, and the host objects and UI-only values carry
 * XmlIgnore so they stay out of the saved XML.
 */
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using System.Xml.Serialization;

    using global::STATISTICA;
    using STATISTICA.NET.Include.Command;
    using STATISTICA.NET.Include.Support;

    using Models;
    using Resources.StepwiseModelBuilder;


    using static STATISTICA.NET.Include.Command.RelayCommand;

    [XmlRoot(ElementName = "StepwiseModelBuilder", IsNullable = true)]
    public partial class MainViewModel : ViewModelBaseSMB

    {
        /// <summary>
        /// The input spreadsheet the analysis runs on. The two-argument constructor sets it from
        /// the analysis DataFile. StepwiseModelName reads its Name, so that property needs SS to be
        /// set first.
        /// </summary>
        [XmlIgnore]
        public InputSpreadsheet SS { get; set; }
        /// <summary>
        /// The host analysis that opened the dialog. App and the constructor's reads of SS and
        /// DataFileName all go through it, so it has to be assigned before any of them.
        /// </summary>
        [XmlIgnore]
        internal Analysis ContainerAnalysis { get; set; }
        [XmlIgnore]
        public _Application App
        {
            // Casts ContainerAnalysis to the _Analysis interface and returns its Application. With
            // the parameterless constructor ContainerAnalysis stays null, and reading App then
            // throws NullReferenceException.
            get
            {
                return ((_Analysis)ContainerAnalysis).Application;
            }
        }
        /// <summary>
        /// A copy of the spreadsheet name taken once in the constructor; nothing in this code
        /// refreshes it if the spreadsheet is renamed later.
        /// </summary>
        [XmlIgnore]
        public string DataFileName { get; set; }

        /// <summary>
        /// Starts at 1.0. As a public read/write property it is written to and read from the saved
        /// XML, and its setter raises no change notification.
        /// </summary>
        double m_Version = 1.0;
      
        public double Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                m_Version = value;
            }
        }
        /// <summary>
        /// Selects the model type that the label, icon, help-ID and type-test properties below all
        /// switch on. The setter raises a notification only for its own name, so bound dependent
        /// properties refresh only when their own setters are assigned.
        /// </summary>
        private StepwiseAnalysisIdentifier m_eSMBAnalysisIdentifier;
        public StepwiseAnalysisIdentifier SMBAnalysisIdentifier
        {
            get { return m_eSMBAnalysisIdentifier; }
            set { m_eSMBAnalysisIdentifier = value; this.OnPropertyChanged("SMBAnalysisIdentifier"); }
        }

        /// <summary>
        /// Backing field and notifying property; the setter raises PropertyChanged each time it is
        /// assigned, even if the value is unchanged.
        /// </summary>
        private bool m_IsDrillDownAvailable;
        public bool IsDrillDownAvailable
        {
            get { return m_IsDrillDownAvailable; }
            set { m_IsDrillDownAvailable = value; OnPropertyChanged("IsDrillDownAvailable"); }
        }

        /// <summary>
        /// These three model objects are created in the two-argument constructor. The parameterless
        /// constructor leaves them null until the XmlSerializer or a caller fills them in.
        /// </summary>
        public CVariableModel Variables { get; set; }
        public CMarginalAnalysisModel SelectedMarginalVariables { get; set; }
        public CStepwiseAnalysisModel StepwiseAnalysisVariables { get; set; }

        /// <summary>
        /// Parameters start enabled; ParametersEnabled exposes this flag with change notification.
        /// </summary>
        bool m_bParametersEnabled = true;
        private string m_sModelComment = "";

        private string m_sFileName;

        /// <summary>
        /// These are public fields and not XmlIgnore, so XmlSerializer writes them into the saved
        /// XML along with the public properties. The model building step starts at 1.
        /// </summary>
        public int m_iModelBuildingStep = 1;
        public string Sample;
        private bool bMarginalResultAvl;
        private bool ModelSummarySet = true;
        private bool m_bAppendWorkspaceResults;
        public SerializedSpreadsheet ss_ModelBuildingSummary;

        /// <summary>
        /// Estimation defaults: sigma-restricted coding on, 50 maximum iterations, and start values
        /// of 7 for the sweep delta and 8 for the convergence criterion.
        /// </summary>
        private bool m_bSigmaRestricted = true;
        private int m_iSweepDelta = 7;
        private int m_iMaxNumIterationsNumUpDown = 50;
        private int m_iConvergenceCriterionNumUpDown = 8;
        private Visibility m_vProgressCancelVisibility;

        /// <summary>
        /// Survival-model defaults: survival-time input, Breslow likelihood, relative gradient and
        /// the identity transform for the proportional-hazards test start on; the other likelihood
        /// and transform options start off.
        /// </summary>
        private bool m_bInputTypeSurvivalTime = true;
        private bool m_bOverparameterized;
        private bool m_bUseBreslowLikelihood = true;
        private bool m_bRef;
        private bool m_bRelativeGradient = true;
        /// <summary>
        /// Both counts start from Funcs.GetDefaultMD(), converted with Convert.ToInt32. A
        /// fractional value is rounded, and a value outside the int range throws OverflowException
        /// while the field initializers run.
        /// </summary>
        private int m_iCompleteN = Convert.ToInt32(Funcs.GetDefaultMD());
        private int m_iCensoredN = Convert.ToInt32(Funcs.GetDefaultMD());
        private string m_sSurvivalTimesNo;
        private string[] m_sSurvivalTimes;
        private string m_sStrataVariableNo;
        private string m_sStrataVariable;
        private bool m_bPHTestIdentityTransform = true;
        private bool m_bUseEfronLikelihood;
        private bool m_bUseDiscreteLikelihood;
        private bool m_bAbsoluteLikelihood;
        private bool m_bRelativeLikelihood;
        private bool m_bRelativeParameter;
        private bool m_SurvivalPlotRedo;
        private bool m_bPHTestLogTransform;
        private bool m_bPHTestKMTransform;
        private bool m_bPHTestRankTransform;
        private bool m_bNointercept;
        private bool m_bEnableT;

        /// <summary>
        /// Bootstrap defaults: a 0.95 confidence interval of the percentile kind, with the
        /// bias-corrected kind off.
        /// </summary>
        private int m_iInverseDelta = 7;
        private double m_dBootstrapCI = 0.95;
        private bool m_bLinearBootstrapPercentileCI = true;
        private bool m_bLinearBootstrapBiasCorrectedCI;
        private bool m_bEnableMissclassRate;
        private bool m_bEnableRSquared;

        /// <summary>
        /// Has no initializer, so it stays null until some code assigns a list.
        /// </summary>
        List<string> m_lDependentCategories;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string m_sFinalizeModelText = "";

        private bool m_bFinalizedModel;
        /// <summary>
        /// Tree-model defaults: learning rate 0.1, 20 additive terms, a 0.3 random test proportion,
        /// a 0.5 subsample proportion and seed 1.
        /// </summary>
        private double m_dLearningRate = 0.1;
        private int m_iNumberofAdditiveTerms = 20;
        private double m_dRandomTestDataProportion = 0.3;
        private double m_dSubsampleProportion = 0.5;
        private int m_iSeed = 1;
        /// <summary>
        /// Tree size limits: at least 5 cases to split, at least 1 case in a child node, and at
        /// most 7 levels and 7 nodes.
        /// </summary>
        private int m_iMinimumCases = 5;
        private int m_iMiniumInChildNode = 1;
        private int m_iMaximumLevels = 7;
        private int m_iMaximumNodes = 7;
        private bool m_bTreeGraphs = true;
        private bool m_bTreeStructures = true;
        /// <summary>
        /// The first and last tree indices both start at 1, so the range covers a single tree until
        /// it is changed.
        /// </summary>
        private int m_iStartTree = 1;
        private int m_iEndTree = 1;
        private int m_iNumPredictor;
        /// <summary>
        /// Forest defaults: 20 trees, dependent category 1, stopping condition on, mean error 10
        /// and training error 5.
        /// </summary>
        private int m_iSelectedDependentCategory = 1;
        private int m_iNumTrees = 20;
        private bool m_bEnableStoppingCondition = true;
        private int m_iMeanError = 10;
        private int m_iTrainingError = 5;

        /// <summary>
        /// Prior probabilities start as Equal. The misclassification cost below also starts as
        /// Equal, and the user-specified prior array stays null until assigned.
        /// </summary>
        PriorProbabilities m_Priors = PriorProbabilities.Equal;

        /// <summary>
        /// The dependent code starts as "*", and its label starts as the lower-case "none" resource
        /// text.
        /// </summary>
        string m_sDependentVariableCode = "*";
        string m_sDependentCodeLabel = Resources.StepwiseModelBuilder.SMBResource.ID_LOWERNONE;
        /// <summary>
        /// Both selections start at -1, a value that no zero-based list index can take.
        /// </summary>
        int m_iMarginalSelection = -1;
        int m_iModelSelection = -1;

        private MissclassificationCost m_MissclassficationCost = MissclassificationCost.Equal;
        private double[] m_listUserSpecifiedPriorProbabilities;
        private string m_sMisClassificationCost;

        private CMarginalAnalysis m_oMarginalDrillDownVariable;
        private CStepwiseAnalysis m_oModelDrillDownVariable;

        #region GraphFlags 

        /// <summary>
        /// Graph defaults: residual, residual-mean and martingale-residual plots start on, and
        /// every other plot flag starts off.
        /// </summary>
        private bool m_bIsResidualPlot = true;
        private bool m_bIsRoc;
        private bool m_bIsResidualMeanPlot = true;
        private bool m_bIsMartingaleResidualPlot = true;
        private bool m_bIsHisto;
        private bool m_bIsBox;
        private bool m_bIsResidualMeanPlotWithVar;
        private bool m_bIsHistogram;
        private bool m_bIsPartialRegPlot;
        private bool m_bIsObsPredPlot;
        private bool m_bIsObsPredPlotWithVar;
        private bool m_bIsMartingaleResidualPlotWithVar;
        private bool m_bIsSchoenfeldResidualPlot;
        private bool m_bIsHistogramVar;
        private bool m_bIsBoxPlot;
        private bool m_bIsKMCurves;
        private bool m_bIsBinGrouping;
        private bool m_bIsCensorGrouping;
        /// <summary>
        /// Holds the none resource text unless the constructor finds case weighting enabled on the
        /// spreadsheet, in which case it takes the weight variable name.
        /// </summary>
        private string m_sWeightVar = Resources.StepwiseModelBuilder.SMBResource.ID_NONE;
        private string selectedDep;
        private string samplingSize;
        private string m_sTotalN;
        private string m_sValidationVar;
        private string m_sValidationCondition;
        /// <summary>
        /// The fold settings are stored as the strings "100" and "25", not as numbers.
        /// </summary>
        private string kfold = "100";
        private string kfoldp = "25";
        private bool m_bEnableValidationCodeSelectBox;
        /// <summary>
        /// Validation-code entry starts on, and the validation code select box starts disabled.
        /// </summary>
        private bool m_bValidationCode = true;
        private bool enableDeployment;
        private bool enableMarginal;
        private bool m_bIsResponseCodeSelected;

        private double m_dModelR2;
        private double m_dModelAR2;
        private double cutoffP;
        private double somersD;
        private double kSStat;
        private string m_sSelectedGood;
        private string m_sSelectedBad;
        /// <summary>
        /// Confidence level defaults to 0.95. The model R-squared, adjusted R-squared and related
        /// statistics start at zero; the constructor then overwrites cutoffP, somersD and the KS
        /// statistic.
        /// </summary>
        double m_dConfLevel = 0.95;
        private string m_sValidationCode;
        private int m_iMarginalRun;
        /// <summary>
        /// Survivor-function defaults: one covariate pattern, survivor function on with Breslow
        /// type, and the normal CI type preselected while the survivor CI itself starts off.
        /// </summary>
        private int m_iNumberOfCovariatePatterns = 1;
        private bool m_bComputeSurvivorFunction = true;
        private bool m_bSurvivorTypeBreslow = true;
        private bool m_bSurvivorTypeKaplanMeier;
        private bool m_bComputeSurvivorCI;
        private bool m_bSurvivorCITypeNormal = true;
        private bool m_bSurvivorCITypeLog;
        private bool m_bSurvivorCITypeLogLog;
        private bool m_bComputeCumulativeHazardFunction;
        private bool m_bComputeCumulativeHazardCI;

        #endregion


        /// <summary>
        /// Marginal result columns: the information criteria, R-squared, adjusted R-squared and -2
        /// log-likelihood start hidden, and the hazard ratio, p-values, df and sample columns start
        /// shown.
        /// </summary>
        private bool m_bShowMarginalAIC = false;
        private bool m_bShowMarginalAICC = false;
        private bool m_bShowMarginalBIC = false;
        private bool m_bShowMarginalSBC = false;
        private bool m_bShowMarginalR2 = false;
        private bool m_bShowMarginalAdjustedR2 = false;
        private bool m_bShowMarginalHazardRatio = true;
        private bool m_bShowMarginal2LL = false;
        private bool m_bShowMarginalP = true;
        private bool m_bShowMarginalFPval = true;
        private bool m_bShowMarginalTPval = true;
        private bool m_bShowMarginalDf = true;
        private bool m_bShowMarginalSample = true;

        /// <summary>
        /// Every model result column flag in this group starts shown.
        /// </summary>
        private bool m_bShowModelHazardRatio = true;
        private bool m_bShowModelP = true;
        private bool m_bShowModelFPval = true;
        private bool m_bShowModelDf = true;
        private bool m_bShowModelStdError = true;
        private bool m_bShowModelChi2 = true;

        /// <summary>
        /// Every enable flag in this group has no initializer, so all of them start false.
        /// </summary>
        private bool m_bEnableAIC;
        private bool m_bEnableAICC;
        private bool m_bEnableBIC;
        private bool m_bEnableSBC;
        private bool m_bEnableR2;
        private bool m_bEnableAdjustedR2;
        private bool m_bEnableHazardRatio;
        private bool m_bEnableModelHazardRatio;
        private bool m_bEnableTwoL;
        private bool m_bEnableChi2;
        private bool m_bEnableFPval;
        private bool m_bEnableTPval;
        private bool m_bEnableLevel;
        private bool m_bEnableSomersD;
        private bool m_bEnableEstimates;
        private bool m_bEnablePChi2;
        private bool m_bEnableModelPChi2;
        private bool m_bEnableWald;
        private bool m_bEnableStdError;
        private bool m_bEnableDf;
        private bool m_bEnableModelDf;
        private bool m_bEnableSample;
        private bool m_bEnablePFval;
        private bool m_bEnablePTval;

        private object m_oParent;
        AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models.VarFunc.ResultsFlag m_Result;

        private object m_bSpecifyCovariateValues;
        #region commands
        /// <summary>
        /// Backing fields for the dialog's commands. Some are parameterless RelayCommand and some
        /// are DelegateCommand&lt;object&gt;, which passes a command parameter to its handler.
        /// </summary>
        RelayCommand closeWindowcommand;
        RelayCommand getMisclassificationCostCommand;
        RelayCommand getPriorProbabilitiesCommand;
        RelayCommand modelParametersCommand;
        RelayCommand modelOKCommand;
        RelayCommand chooseVariablesCommand;
        RelayCommand getGoodCodeCommand;
        RelayCommand getBadCodeCommand;
        RelayCommand getDependentCodeCommand;
        DelegateCommand<object> OkCommand;
        RelayCommand chooseValidationVarCommand;
        RelayCommand getValidationCodeCommand;
        RelayCommand sortClick;
        DelegateCommand<object> runMarginalCommand;
        DelegateCommand<object> runSubsampleMarginalCommand;
        RelayCommand removeFromMarginalCommand;
        RelayCommand marginalDrillDownCommand;
        RelayCommand marginalCorrelationsCommand;
        RelayCommand marginalEstimatesCommand;
        RelayCommand marginalCommand;
        RelayCommand marginalGraphsCommand;

        DelegateCommand<object> addVariableToStepwiseCommand;
        DelegateCommand<object> removeVariableFromStepwiseCommand;
        RelayCommand validationSampleCommand;
        RelayCommand modelDrillDownCommand;
        RelayCommand setPlotParamsCommand;
        RelayCommand showModelCommand;
        RelayCommand kfoldCommand;
        RelayCommand modelGraphsCommand;
        RelayCommand modelGraphsCommand1;
        RelayCommand covarianceCommand;
        RelayCommand correlationsCommand;
        RelayCommand summaryCommand;
        DelegateCommand<object> openProjectCommand;
        RelayCommand saveProjectCommand;
        RelayCommand deployModelCommand;
        RelayCommand specifyCovariateValuesCommand;
        RelayCommand finalizeModelCommand;
        #endregion

        /// <summary>
        /// Keeps the last clicked GridView column header and the sort direction between clicks. The
        /// direction starts as Descending.
        /// </summary>
        private GridViewColumnHeader _lastHeaderClicked;
        private ListSortDirection _lastDirection = ListSortDirection.Descending;

        /// <summary>
        /// Public fields marked XmlIgnore, so they are left out of the saved XML even though
        /// XmlSerializer would otherwise write public fields.
        /// </summary>
        [XmlIgnore]
        public SMBWorkspaceNodeOptions m_WorkspaceNode;
        [XmlIgnore]
        public bool m_LoadResultsIntoWorkspace;
        [XmlIgnore]
        public bool m_LoadPMMLIntoWorkspace;

        /// <summary>
        /// The progress value and its maximum both start at 1.0.
        /// </summary>
        private double m_dlabelProgress = 1.0;
        private double m_dMaximumlabelProgress = 1.0;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets none of the host
        /// objects or model objects.
        /// </summary>
        public MainViewModel()
        {

        }

        /// <summary>
        /// The variable index lists start as null arrays.
        /// </summary>
        int[] m_DependentVariableList;
        int[] m_ContinuousPredictorList;
        int[] m_CategoricalPredictorList;
        int[] m_CensorVariableList;
        int[] m_StrataVariableList;

        /// <summary>
        /// A placeholder graph pointing at the "graph not available" resource text. It is excluded
        /// from the saved XML.
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_DefaultNoImage = new SerializedGraph() { ResourceFileName = Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHNOTAVAILABLE };





        /// <summary>
        /// Main view model constructor. This is the class apartment that lives for the life of the dialog and houses command handlers.
        /// </summary>
        /// <param name="analysis">Container analysis by which WPF controller is called.</param>
        public MainViewModel(global::STATISTICA.Analysis analysis, IntPtr hwnd)
        {
            // ContainerAnalysis must be assigned first because the next lines cast it to _Analysis
            // to reach its DataFile.
            this.ContainerAnalysis = analysis;
            this.ContainerHWnD = hwnd;
            // DataFile is cast directly to InputSpreadsheet, so a data file of any other type
            // makes this cast throw InvalidCastException.
            this.SS = (global::STATISTICA.InputSpreadsheet)((_Analysis)this.ContainerAnalysis).DataFile;
            // Reads DataFile a second time instead of using SS. Either way, the name is captured
            // only once, at construction.
            this.DataFileName = ((global::STATISTICA.InputSpreadsheet)((_Analysis)this.ContainerAnalysis).DataFile).Name;
            this.Variables = new CVariableModel();
            this.SelectedMarginalVariables = new CMarginalAnalysisModel();
            this.StepwiseAnalysisVariables = new CStepwiseAnalysisModel();
            // Runs after the three model objects are created, so they already exist when the
            // commands are wired.
            WireCommands(this);

            // The chained assignment gives KSStat and somersD the same default value; cutoffP
            // starts at 0.5.
            KSStat = somersD = Funcs.GetDefaultMD();
            cutoffP = 0.5;
            bMarginalResultAvl = false;
            EnableDeployment = false;
            EnableMarginal = false;
            // The weight variable is copied only when case weighting is enabled; otherwise the
            // field initializer's none text remains.
            if (this.SS.CaseWeight.Enabled)
            {
                WeightVar = this.SS.CaseWeight.Variable.ToString();
            }
            // The ROC flag is turned on only if the identifier already reads as logistic
            // regression at this point in the constructor.
            if (LogisticRegression)
            {
                IsRoc = true;
            }

            // Gets the shared singleton instance and points its temp directory at the current
            // user's system temp path.
            StepwiseModelBuilder.Models.SingletonObject tryingg = StepwiseModelBuilder.Models.SingletonObject.SingletonObjectInstance;
             

            tryingg.SetTempDirectory(Path.GetTempPath());

        }

        /// <summary>
        /// Each model type maps to its own help ID. An identifier outside the seven listed falls to
        /// default and gets the logistic ID, 16184, the same value as logistic regression.
        /// </summary>
        public int ModelParamsHelpID
        {
            get
            {
                switch (SMBAnalysisIdentifier)
                {
                    case StepwiseAnalysisIdentifier.scLogisticRegression: return 16184;
                    case StepwiseAnalysisIdentifier.scCoxRegression: return 16185;
                    case StepwiseAnalysisIdentifier.scLinearRegression: return 16186;
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression: return 16187;
                    case StepwiseAnalysisIdentifier.scRandomForestRegression: return 16188;
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification: return 16189;
                    case StepwiseAnalysisIdentifier.scRandomForestClassification: return 16190;
                    default:
                        return 16184;
                }
            }
        }
        /// <summary>
        /// Public and not XmlIgnore, so the append choice is saved in the XML. Its setter raises a
        /// change notification.
        /// </summary>
        public bool AppendWorkspaceResults
        {
            get { return m_bAppendWorkspaceResults; }
            set { m_bAppendWorkspaceResults = value; OnPropertyChanged("AppendWorkspaceResults"); }
        }
        /// <summary>
        /// Cox regression gets its own dependent-variable title; every other model type shares the
        /// general one.
        /// </summary>
        [XmlIgnore]
        public string DependentTitle
        {
            get
            {
                if (SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression)
                {
                    return Resources.StepwiseModelBuilder.SMBResource.ID_DEPENDENTTITLECOX;
                }
                else
                {
                    return Resources.StepwiseModelBuilder.SMBResource.ID_DEPENDENTTITLE;
                }
            }
        }
        /// <summary>
        /// Resolves the display name of the model type. An unlisted identifier falls back to the
        /// logistic regression name.
        /// </summary>
        [XmlIgnore]
        public string ModelName
        {
            get
            {
                switch (SMBAnalysisIdentifier)
                {
                    case StepwiseAnalysisIdentifier.scLogisticRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_LOGISTICREGRESSION;
                    case StepwiseAnalysisIdentifier.scCoxRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_COXREGRESSION;
                    case StepwiseAnalysisIdentifier.scLinearRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_LINEARREGRESSION;
                    case StepwiseAnalysisIdentifier.scRandomForestClassification: return Resources.StepwiseModelBuilder.SMBResource.ID_RANDOMFORESTCLASSIFICATION;
                    case StepwiseAnalysisIdentifier.scRandomForestRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_RANDOMFORESTREGRESSION;
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification: return Resources.StepwiseModelBuilder.SMBResource.ID_BOOSTEDTREECLASSIFICATION;
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_BOOSTEDTREEREGRESSION;
                    default:
                        return Resources.StepwiseModelBuilder.SMBResource.ID_LOGISTICREGRESSION;
                }
            }
        }
        /// <summary>
        /// Joins the model name with the spreadsheet name in parentheses and no space, so model
        /// name M on a sheet named S gives "M(S)". It reads SS, so SS must be set first.
        /// </summary>
        [XmlIgnore]
        public string StepwiseModelName
        {
            get
            {
                return ModelName + "(" + SS.Name + ")";
            }
        }
        /// <summary>
        /// True only for the boosted-tree and random-forest classification types.
        /// </summary>
        [XmlIgnore]
        public bool IsClassification
        {
            get
            {
                return BoostedTreeClassification || RandomForestClassification;
            }
        }
        /// <summary>
        /// For logistic regression the two code labels are bad and good. For every other type they
        /// are complete and censored.
        /// </summary>
        [XmlIgnore]
        public string CodeLabel1
        {
            get
            {
                if (LogisticRegression) { return Resources.StepwiseModelBuilder.SMBResource.ID_BADCODELABEL; }
                else { return Resources.StepwiseModelBuilder.SMBResource.ID_COMPLETECODELABEL; }
            }
        }
        [XmlIgnore]
        public string CodeLabel2
        {
            get
            {
                if (LogisticRegression) { return Resources.StepwiseModelBuilder.SMBResource.ID_GOODCODELABEL; }
                else { return Resources.StepwiseModelBuilder.SMBResource.ID_CENSOREDCODELABEL; }
            }
        }
        /// <summary>
        /// The leading underscore makes the next character the WPF access key. Like the other label
        /// and icon properties here, the setter ignores the value and only raises PropertyChanged,
        /// so bindings read the getter again after the model type changes.
        /// </summary>
        [XmlIgnore]
        public string MarginalButtonText1
        {
            get { if (IsTreeModel) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_MISCRATE; } else { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_CORRELATIONS; } }
            set { OnPropertyChanged("MarginalButtonText1"); }
        }
        /// <summary>
        /// Classification trees get the lift-chart text; every other type gets the
        /// marginal-analysis text.
        /// </summary>
        [XmlIgnore]
        public string MarginalButtonText2
        {
            get { if (BoostedTreeClassification || RandomForestClassification) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_LIFTCHART; } else { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_MARGINALANALYSIS; } }
            set { OnPropertyChanged("MarginalButtonText2"); }
        }
        /// <summary>
        /// Identifiers whose integer value is below 3 get the scatter icon. Above that,
        /// classification types get the regression icon and the rest get the scatter icon.
        /// </summary>
        [XmlIgnore]
        public string MarginalGraphImgSrc
        {
            get
            {
                if (3 > (int)SMBAnalysisIdentifier) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP"; }
                else
                {
                    if (IsClassification) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_REG.BMP"; }
                    else { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP"; }
                }
            }
            set { OnPropertyChanged("MarginalGraphImgSrc"); }
        }
        /// <summary>
        /// Cox regression gets the step icon; every other type gets the scatter icon.
        /// </summary>
        [XmlIgnore]
        public string ModelGraphImgSrc
        {
            get
            {
                if (SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/G_STEP.BMP"; }
                else
                {
                    return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP";
                }
            }
            set { OnPropertyChanged("ModelGraphImgSrc"); }
        }
        /// <summary>
        /// Tree models get the bar icon; all other types get the scatter icon.
        /// </summary>
        [XmlIgnore]
        public string ModelGraphImgSrc1
        {
            get { if (IsTreeModel) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_BARDEV.BMP"; } else { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP"; } }
            set { OnPropertyChanged("ModelGraphImgSrc1"); }
        }
        /// <summary>
        /// Both branches that cover tree models return the same scatter icon, so the result is the
        /// scatter icon for any tree model and the scrolls icon otherwise.
        /// </summary>
        [XmlIgnore]
        public string TreeMarginalImg
        {
            get
            {
                if (BoostedTreeClassification || RandomForestClassification) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP"; }
                else
                {
                    if (IsTreeModel) { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCATT.BMP"; }
                    else { return "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_SCROLLS2.BMP"; }
                }
            }
            
            set { OnPropertyChanged("TreeMarginalImg"); }
        }
        /// <summary>
        /// Always the graphs text; the getter does not depend on the model type.
        /// </summary>
        [XmlIgnore]
        public string MarginalGraphButtonText
        {
            get { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHS; }
            set { OnPropertyChanged("MarginalGraphButtonText"); }
        }
        /// <summary>
        /// Cox regression gets the plot text and every other type gets graphs.
        /// ModelGraphButtonText1 below swaps these two for Cox.
        /// </summary>
        [XmlIgnore]
        public string ModelGraphButtonText
        {
            get { if (!CoxRegression) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHS; } else { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_PLOT; } }
            set { OnPropertyChanged("ModelGraphButtonText"); }
        }
        /// <summary>
        /// Cox regression gets graphs, tree models get variable importance, and the remaining types
        /// get plot.
        /// </summary>
        [XmlIgnore]
        public string ModelGraphButtonText1
        {
            get { if (SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHS; } else { if (IsTreeModel) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_VARIMPORTANCE; } return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_PLOT; } }
            set { OnPropertyChanged("ModelGraphButtonText1"); }
        }
        /// <summary>
        /// Cox regression gets the survival plot parameters text; every other type gets the graph
        /// options text.
        /// </summary>
        [XmlIgnore]
        public string PlotParamText
        {
            get { if (SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_SURPLOTPARAM; } else { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHOPTION; } }
            set { OnPropertyChanged("PlotParamText"); }
        }
        /// <summary>
        /// Tree models get the misclassification-rate text; the others get covariances.
        /// </summary>
        [XmlIgnore]
        public string ModelButtonText1
        {
            get { if (IsTreeModel) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_MISCRATE; } else { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_COVARIANCES; } }
            set { OnPropertyChanged("ModelButtonText1"); }
        }
        /// <summary>
        /// Tree models are checked first and get the variable-importance text, then Cox gets
        /// graphs, and the remaining types get correlations.
        /// </summary>
        [XmlIgnore]
        public string ModelButtonText2
        {
            get { if (IsTreeModel) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_VARIMP; } else { if (SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression) { return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_GRAPHS; } return "_" + Resources.StepwiseModelBuilder.SMBResource.ID_CORRELATIONS; } }
            set { OnPropertyChanged("ModelButtonText2"); }
        }
        /// <summary>
        /// The boosted-tree types share one parameter string, and the random-forest types share
        /// another. An unlisted identifier falls back to the logistic text.
        /// </summary>
        [XmlIgnore]
        public string ModelParamString
        {
            get
            {
                switch (SMBAnalysisIdentifier)
                {
                    case StepwiseAnalysisIdentifier.scLogisticRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_SETLOGISTICPARAMS;
                    case StepwiseAnalysisIdentifier.scCoxRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_SETCOXPARAMETERS;
                    case StepwiseAnalysisIdentifier.scLinearRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_SETLINEARPARAMS;
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_SETBOOSTEDPARAMS;
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification: return Resources.StepwiseModelBuilder.SMBResource.ID_SETBOOSTEDPARAMS;
                    case StepwiseAnalysisIdentifier.scRandomForestRegression: return Resources.StepwiseModelBuilder.SMBResource.ID_SETRANDOMPARAMS;
                    case StepwiseAnalysisIdentifier.scRandomForestClassification: return Resources.StepwiseModelBuilder.SMBResource.ID_SETRANDOMPARAMS;
                    default:
                        return Resources.StepwiseModelBuilder.SMBResource.ID_SETLOGISTICPARAMS;
                }
            }
        }
        /// <summary>
        /// True for the four tree identifiers, both boosted-tree and random-forest, in regression
        /// and classification form.
        /// </summary>
        [XmlIgnore]
        public bool IsTreeModel
        {
            get
            {
                if (BoostedTreeRegression || BoostedTreeClassification || RandomForestClassification || RandomForestRegression)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// A subset of IsTreeModel: true only for the boosted-tree and random-forest regression
        /// forms.
        /// </summary>
        [XmlIgnore]
        public bool IsRegressionTreeModel
        {
            get
            {
                if (BoostedTreeRegression || RandomForestRegression)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Marked XmlIgnore, so whether parameters are enabled is not saved and each new instance
        /// starts from the field default, true.
        /// </summary>
        [XmlIgnore]
        public bool ParametersEnabled
        {
            get { return m_bParametersEnabled; }
            set { m_bParametersEnabled = value; OnPropertyChanged("ParametersEnabled"); }
        }
        /// <summary>
        /// Each type test below compares SMBAnalysisIdentifier with a single enumeration member, so
        /// at most one of them is true at a time.
        /// </summary>
        [XmlIgnore]
        public bool LogisticRegression
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scLogisticRegression; }
        }
        [XmlIgnore]
        public bool CoxRegression
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scCoxRegression; }
        }
        [XmlIgnore]
        public bool LinearRegression
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scLinearRegression; }
        }
        [XmlIgnore]
        public bool BoostedTreeRegression
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scBoostedTreeRegression; }
        }
        [XmlIgnore]
        public bool RandomForestRegression
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scRandomForestRegression; }
        }
        [XmlIgnore]
        public bool BoostedTreeClassification
        {
            get { return SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scBoostedTreeClassification; }
        }

        private bool m_bIsVariableSelected;

        /// <summary>
        /// The data templates have no initializer and stay null until assigned.
        /// </summary>
        private System.Windows.DataTemplate m_tVariabletemplate;

        private System.Windows.DataTemplate m_tSommerDTemplate;

        private System.Windows.DataTemplate m_tVariablenNumberTemplate;


        /// <summary>
        /// Starts false, so no cancellation is pending when the view model is created.
        /// </summary>
        private bool CancelProcess = false;
    }

}
