// The members of MainViewModel that its other pieces, the models (CMarginalAnalysisModel,
// CStepwiseAnalysisModel, VarFunc) and StepwiseModel use. Where a field in MainViewModel.cs already holds the value,
// the property wraps it. Settings are saved with the project (XmlSerializer); run state is not.
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Xml.Serialization;

    using global::STATISTICA;
    using AlreRen.STATISTICA.NET.Include.Support;
    using Models;
    using Resources.StepwiseModelBuilder;

    public partial class MainViewModel
    {
        #region Dependent, codes, sample and validation (saved with the project)

        public string SelectedDep
        {
            get { return selectedDep; }
            set { selectedDep = value; OnPropertyChanged("SelectedDep"); }
        }

        /// <summary>
        /// The code of the dependent that counts as good (logistic) or censored (Cox).
        /// </summary>
        public string SelectedGood
        {
            get { return m_sSelectedGood; }
            set { m_sSelectedGood = value; OnPropertyChanged("SelectedGood"); }
        }

        /// <summary>
        /// The code of the dependent that counts as bad (logistic) or complete (Cox).
        /// </summary>
        public string SelectedBad
        {
            get { return m_sSelectedBad; }
            set { m_sSelectedBad = value; OnPropertyChanged("SelectedBad"); }
        }

        public string SamplingSize
        {
            get { return samplingSize; }
            set { samplingSize = value; OnPropertyChanged("SamplingSize"); }
        }

        public string WeightVar
        {
            get { return m_sWeightVar; }
            set { m_sWeightVar = value; OnPropertyChanged("WeightVar"); }
        }

        public string ValidationVar
        {
            get { return m_sValidationVar; }
            set { m_sValidationVar = value; OnPropertyChanged("ValidationVar"); }
        }

        public string ValidationCode
        {
            get { return m_sValidationCode; }
            set { m_sValidationCode = value; OnPropertyChanged("ValidationCode"); }
        }

        /// <summary>
        /// Number of k-fold trials; kept as text because it binds to a text box.
        /// </summary>
        public string Kfold
        {
            get { return kfold; }
            set { kfold = value; OnPropertyChanged("Kfold"); }
        }

        /// <summary>
        /// Percentage of cases held out in each k-fold trial.
        /// </summary>
        public string Kfoldp
        {
            get { return kfoldp; }
            set { kfoldp = value; OnPropertyChanged("Kfoldp"); }
        }

        /// <summary>
        /// Predicted probability above which a case is classified as bad.
        /// </summary>
        public double CutoffP
        {
            get { return cutoffP; }
            set { cutoffP = value; OnPropertyChanged("CutoffP"); }
        }

        public bool IsRoc
        {
            get { return m_bIsRoc; }
            set { m_bIsRoc = value; OnPropertyChanged("IsRoc"); }
        }

        public bool ShowModelChi2
        {
            get { return m_bShowModelChi2; }
            set { m_bShowModelChi2 = value; OnPropertyChanged("ShowModelChi2"); }
        }

        #endregion

        #region Survivor function options (Cox; saved with the project)

        public double ConfLevel
        {
            get { return m_dConfLevel; }
            set { m_dConfLevel = value; OnPropertyChanged("ConfLevel"); }
        }

        public int NumberOfCovariatePatterns
        {
            get { return m_iNumberOfCovariatePatterns; }
            set { m_iNumberOfCovariatePatterns = value; OnPropertyChanged("NumberOfCovariatePatterns"); }
        }

        public bool SurvivorFunction
        {
            get { return m_bComputeSurvivorFunction; }
            set { m_bComputeSurvivorFunction = value; OnPropertyChanged("SurvivorFunction"); }
        }

        /// <summary>
        /// Breslow survivor estimate; Kaplan-Meier when false.
        /// </summary>
        public bool Breslow
        {
            get { return m_bSurvivorTypeBreslow; }
            set { m_bSurvivorTypeBreslow = value; m_bSurvivorTypeKaplanMeier = !value; OnPropertyChanged("Breslow"); }
        }

        /// <summary>
        /// Confidence interval of the survivor function.
        /// </summary>
        public bool PlotAddConfidenceInterval
        {
            get { return m_bComputeSurvivorCI; }
            set { m_bComputeSurvivorCI = value; OnPropertyChanged("PlotAddConfidenceInterval"); }
        }

        public bool Normal
        {
            get { return m_bSurvivorCITypeNormal; }
            set { m_bSurvivorCITypeNormal = value; OnPropertyChanged("Normal"); }
        }

        public bool Log
        {
            get { return m_bSurvivorCITypeLog; }
            set { m_bSurvivorCITypeLog = value; OnPropertyChanged("Log"); }
        }

        public bool CumulativeHazard
        {
            get { return m_bComputeCumulativeHazardFunction; }
            set { m_bComputeCumulativeHazardFunction = value; OnPropertyChanged("CumulativeHazard"); }
        }

        /// <summary>
        /// Confidence interval of the cumulative hazard function.
        /// </summary>
        public bool AddConfidenceInterval
        {
            get { return m_bComputeCumulativeHazardCI; }
            set { m_bComputeCumulativeHazardCI = value; OnPropertyChanged("AddConfidenceInterval"); }
        }

        #endregion

        #region Run state (not saved)

        [XmlIgnore]
        public string TotalN
        {
            get { return m_sTotalN; }
            set { m_sTotalN = value; OnPropertyChanged("TotalN"); }
        }

        /// <summary>
        /// The selection condition of the validation sample, rebuilt from ValidationVar and
        /// ValidationCode whenever they change.
        /// </summary>
        [XmlIgnore]
        public string ValidationCondition
        {
            get { return m_sValidationCondition; }
            set { m_sValidationCondition = value; OnPropertyChanged("ValidationCondition"); }
        }

        [XmlIgnore]
        public bool EnableValidationCodeSelectBox
        {
            get { return m_bEnableValidationCodeSelectBox; }
            set { m_bEnableValidationCodeSelectBox = value; OnPropertyChanged("EnableValidationCodeSelectBox"); }
        }

        [XmlIgnore]
        public bool EnableDeployment
        {
            get { return enableDeployment; }
            set { enableDeployment = value; OnPropertyChanged("EnableDeployment"); }
        }

        [XmlIgnore]
        public bool EnableMarginal
        {
            get { return enableMarginal; }
            set { enableMarginal = value; OnPropertyChanged("EnableMarginal"); }
        }

        /// <summary>
        /// Somers' D of the current model (logistic); the missing-data value until one is computed.
        /// </summary>
        [XmlIgnore]
        public double SomersD
        {
            get { return somersD; }
            set { somersD = value; OnPropertyChanged("SomersD"); }
        }

        /// <summary>
        /// Kolmogorov-Smirnov statistic of the current model (logistic).
        /// </summary>
        [XmlIgnore]
        public double KSStat
        {
            get { return kSStat; }
            set { kSStat = value; OnPropertyChanged("KSStat"); }
        }

        [XmlIgnore]
        public double ModelR2
        {
            get { return m_dModelR2; }
            set { m_dModelR2 = value; OnPropertyChanged("ModelR2"); }
        }

        [XmlIgnore]
        public double ModelAR2
        {
            get { return m_dModelAR2; }
            set { m_dModelAR2 = value; OnPropertyChanged("ModelAR2"); }
        }

        /// <summary>
        /// 1 when the marginal analysis runs on a random subsample (see CheckSampleSize), 2 for a
        /// backward run, 0 otherwise.
        /// </summary>
        [XmlIgnore]
        public int MarginalRun
        {
            get { return m_iMarginalRun; }
            set { m_iMarginalRun = value; }
        }

        /// <summary>
        /// Which result the results commands asked for.
        /// </summary>
        [XmlIgnore]
        public VarFunc.ResultsFlag Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }

        /// <summary>
        /// The element (or window) that started the current command; ShowDialog brings its host back.
        /// </summary>
        [XmlIgnore]
        public object Parent
        {
            get { return m_oParent; }
            set { m_oParent = value; }
        }

        /// <summary>
        /// Covariate values read from the Cox results, written back when the survival plot is redone.
        /// </summary>
        [XmlIgnore]
        public object SpecifyCovariateValues
        {
            get { return m_bSpecifyCovariateValues; }
            set { m_bSpecifyCovariateValues = value; }
        }

        [XmlIgnore]
        public CMarginalAnalysis MarginalDrillDownVariable
        {
            get { return m_oMarginalDrillDownVariable; }
            set { m_oMarginalDrillDownVariable = value; OnPropertyChanged("MarginalDrillDownVariable"); }
        }

        [XmlIgnore]
        public CStepwiseAnalysis ModelDrillDownVariable
        {
            get { return m_oModelDrillDownVariable; }
            set { m_oModelDrillDownVariable = value; OnPropertyChanged("ModelDrillDownVariable"); }
        }

        private bool m_bIsModelDrillDown;
        [XmlIgnore]
        public bool IsModelDrillDown
        {
            get { return m_bIsModelDrillDown; }
            set { m_bIsModelDrillDown = value; OnPropertyChanged("IsModelDrillDown"); }
        }

        private Visibility m_vCategoricalVisibility = Visibility.Collapsed;
        [XmlIgnore]
        public Visibility CategoricalVisibility
        {
            get { return m_vCategoricalVisibility; }
            set { m_vCategoricalVisibility = value; OnPropertyChanged("CategoricalVisibility"); }
        }

        private Visibility m_vModelVisibility = Visibility.Collapsed;
        [XmlIgnore]
        public Visibility ModelVisibility
        {
            get { return m_vModelVisibility; }
            set { m_vModelVisibility = value; OnPropertyChanged("ModelVisibility"); }
        }

        #endregion

        #region Column titles of the marginal table

        [XmlIgnore]
        public string SomersR2
        {
            get { return LogisticRegression ? SMBResource.ID_SOMMERD : SMBResource.ID_RSQUARED; }
        }

        [XmlIgnore]
        public string Estimate1
        {
            get { return SMBResource.ID_ESTIMATE; }
        }

        [XmlIgnore]
        public string Estimate2
        {
            get { return LinearRegression ? SMBResource.ID_FPVALUE : SMBResource.ID_CHIPROBABILITY; }
        }

        #endregion

        #region Marginal runs of the other model-building pieces (DoLogisticMarginalAnalysis, DoCoxMarginalAnalysis, DoLinearMarginalAnalysis)

        /// <summary>
        /// The model family the linear marginal run fits; the linear builder fits linear models.
        /// </summary>
        [XmlIgnore]
        public string ModelUsed
        {
            get { return LinearRegression ? SMBResource.ID_LINEAR : SMBResource.ID_LOGISTIC; }
        }

        /// <summary>
        /// The distribution of the linear model; empty (not automatic) unless set.
        /// </summary>
        [XmlIgnore]
        public string Dist { get; set; } = "";

        [XmlIgnore]
        public string SelectedDepInd
        {
            get { return Funcs.GetIndexofVariableName(SelectedDep, SS).ToString(); }
        }

        public string GetSelectedDependent()
        {
            return SelectedDep ?? string.Empty;
        }

        /// <summary>
        /// The sample models of a batch run, each "variables : model".
        /// </summary>
        [XmlIgnore]
        public List<string> StepwiseSampleModels { get; } = new List<string>();

        [XmlIgnore]
        public string SelectedBackWardotForward { get; set; }

        [XmlIgnore]
        public CollectionViewSource CollectionViewSource { get; set; }

        internal CStepwiseAnalysisModel stepwiseAnalysisVariablesTemp;
        /// <summary>
        /// A copy of the stepwise variables taken after a marginal run.
        /// </summary>
        [XmlIgnore]
        public CStepwiseAnalysisModel StepwiseAnalysisVariablesTemp
        {
            get { return stepwiseAnalysisVariablesTemp; }
            set { stepwiseAnalysisVariablesTemp = value; }
        }

        [XmlIgnore]
        public string filterVariable { get; set; }

        private Cursor m_GridCursor = Cursors.Arrow;
        [XmlIgnore]
        public Cursor GridCursor
        {
            get { return m_GridCursor; }
            set { m_GridCursor = value; OnPropertyChanged("GridCursor"); }
        }

        private bool m_bIsImageBuildReport;
        [XmlIgnore]
        public bool IsImageBuildReport
        {
            get { return m_bIsImageBuildReport; }
            set { m_bIsImageBuildReport = value; OnPropertyChanged("IsImageBuildReport"); }
        }

        private Visibility m_vIsBuildReport = Visibility.Collapsed;
        [XmlIgnore]
        public Visibility IsBuildReport
        {
            get { return m_vIsBuildReport; }
            set { m_vIsBuildReport = value; OnPropertyChanged("IsBuildReport"); }
        }

        [XmlIgnore]
        public CriterionType Criterion { get; set; } = CriterionType.NoCriterion;

        /// <summary>
        /// Index into CMarginalAnalysisModel's method acronyms; 3 repeats the run with the model found.
        /// </summary>
        [XmlIgnore]
        public int SearchType { get; set; }

        [XmlIgnore]
        public bool SensAnalysis { get; set; }

        [XmlIgnore]
        public bool RobustEstimation { get; set; }

        [XmlIgnore]
        public bool IsScaleEnabled { get; set; }

        [XmlIgnore]
        public double Scale { get; set; } = 1.0;

        /// <summary>
        /// The levels at which models are fitted (entry, removal).
        /// </summary>
        [XmlIgnore]
        public List<int> LevelFitted { get; } = new List<int> { 0 };

        [XmlIgnore]
        public bool ShowComments { get; set; }

        [XmlIgnore]
        public ObservableCollection<OutputLog> OutputText { get; } = new ObservableCollection<OutputLog>();

        [XmlIgnore]
        public RunMode ProcessMode { get; set; } = RunMode.Interactive;

        /// <summary>
        /// True when the terms are reported as removed from (without), not entered into, the model.
        /// </summary>
        [XmlIgnore]
        public bool without { get; set; }

        /// <summary>
        /// Work done with the results of each fitted candidate; nothing when null.
        /// </summary>
        [XmlIgnore]
        public Action<List<CMarginalAnalysis>> Action { get; set; }

        [XmlIgnore]
        public string CoxRegFormula { get; set; }

        /// <summary>
        /// The model formula of the dependent on sExp, "dependent ~ terms", with "- 1" when the model
        /// has no intercept. iOrder is the order of the terms (1 = main effects).
        /// </summary>
        public string CreateRegressionFormula(int iOrder, bool bNointercept, string sExp)
        {
            string sTerms = string.IsNullOrWhiteSpace(sExp) ? "1" : sExp.Trim();
            if (iOrder > 1)
                sTerms = string.Format("({0})^{1}", sTerms, iOrder);
            return string.Format("{0} ~ {1}{2}", SelectedDep, sTerms, bNointercept ? " - 1" : "");
        }

        /// <summary>
        /// Counts variable iVar towards the variables checked, and towards those with missing data
        /// when any of its cases is missing in SS; the first such variable is remembered.
        /// </summary>
        public void CheckForMissings(int iVar, ref bool bAnyMissingFound, ref int iMissingVarCount, ref int iFoundVarCount, ref int iFirstMissingVar)
        {
            iFoundVarCount++;
            for (int iCase = 1; iCase <= SS.NumberOfCases; iCase++)
            {
                if (SS.get_MissingData(iCase, iVar))
                {
                    bAnyMissingFound = true;
                    iMissingVarCount++;
                    if (iFirstMissingVar < 0)
                        iFirstMissingVar = iVar;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the run as busy while a worker fits models.
        /// </summary>
        public void Disable()
        {
            Dispatcher.Invoke(new Action(() => GridCursor = Cursors.Wait));
        }

        public void Enable()
        {
            Dispatcher.Invoke(new Action(() => GridCursor = Cursors.Arrow));
        }

        public void HandleApplicationException(string sWhere, Exception ex, IntPtr hwndOwner)
        {
            System.Diagnostics.Trace.WriteLine(sWhere + ": " + ex);
            Dispatcher.Invoke(new Action(() => MessageBox.Show(ex.Message, sWhere, MessageBoxButton.OK, MessageBoxImage.Error)));
        }

        /// <summary>
        /// Timing of the marginal runs; none unless one is set.
        /// </summary>
        [XmlIgnore]
        public CAdvancedProfiler AdvProfiler { get; set; }

        public bool IsThereAnyProfiler()
        {
            return AdvProfiler != null;
        }

        #endregion

        /// <summary>
        /// Shows the host analysis window again after a command (the host hides it while a modal
        /// dialog of this one is open). sender is the element or window the command came from.
        /// </summary>
        public void ShowDialog(object sender)
        {
            if (ContainerAnalysis != null)
            {
                ((_Analysis)ContainerAnalysis).Visible = true;
            }
        }
    }
}
