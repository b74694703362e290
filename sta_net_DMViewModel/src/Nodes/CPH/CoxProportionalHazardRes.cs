/*
 * Holds the result-option state for a Cox proportional hazards analysis node as bindable,
 * XML-serializable properties. Each option setter stores a flag and raises OnPropertyChanged.
 * Several Enable... getters work out whether an option is available from the QuickSpecifications
 * reached through ParametersObject, and as a side effect they clear the option they gate.
 * WireCommands must run first: it stores ParametersObject and builds the relay commands whose
 * handlers forward to the model interface. Under the xmlrecordMacro flag, several getters emit
 * quoted strings or Array(...) literals, while ShouldSerialize methods write internal flags only
 * for xmlAll and drop inherited options this node does not offer.
 */
using System;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
    /// <summary>
    /// Three groups behave like radio buttons: the PH test transforms, Breslow/KaplanMeier, and
    /// Log/Normal/LogLog. Their setters keep each group exclusive. Dependent Enable... properties
    /// refresh only when a setter or a Notify method raises their names, so a UI bound to them can
    /// show stale state until one of those runs.
    /// </summary>
    public class CoxProportionalHazardRes : Results
    {
        #region Private Fields
        /// <summary>
        /// At startup these options are selected: goodness of fit, Martingale and Deviance
        /// residuals, the survivor function with the Breslow estimator, the Normal scale, the
        /// identity PH transform and plot confidence intervals. Every other report option starts
        /// off.
        /// </summary>
        private bool m_bGoodnessOfFit = true;
        private bool m_bIterationHistory = false;
        private bool m_bParameterHistory = false;
        private bool m_bType3Tests = false;
        private bool m_bDesignTerms = false;
        private bool m_bCovarianceMatrix = false;
        private bool m_bCorrelationMatrix = false;
        private bool m_bEstimate = false;
        private bool m_bModelBuildingSummary = false;

        private bool m_bResiduals = false;
        private bool m_bMartingale = true;
        private bool m_bDeviance = true;
        private bool m_bScore = false;
        private bool m_bSchoenfeld = false;
        private bool m_bScSchoenfeld = false;
        private bool m_bDfbeta = false;
        private bool m_bXbeta = false;
        private bool m_bStdXBeta = false;
        private bool m_bLikelihoodDisplacement = false;
        private bool m_bLmax = false;
        private bool m_bSaveResidualsAndPredictedValues = false;


        private bool m_bPHTest = false;
        private bool m_bPHTestPlots = false;
        /// <summary>
        /// Stored as a fraction and written as given. Nothing in this class checks its range.
        /// </summary>
        private double m_dConfLevel = 0.95;

        private bool m_bPHTestIdentityTransform = true;
        //  Note log, KM, and Rank related to survivor function only
        private bool m_bPHTestLogTransform = false;
        private bool m_bPHTestKMTransform = false;
        private bool m_bPHTestRankTransform = false;

        /// <summary>
        /// Kept as object because its value comes back through the model interface's
        /// linear-combination dialog. The SpecifyLinearCombination getter wraps it in quotes for
        /// macro recording.
        /// </summary>
        private object m_SpecifyLinearCombination = null;

        /// <summary>
        /// Starts at one pattern. Setting a different count through NumberOfCovariatePatterns
        /// discards the covariate value array.
        /// </summary>
        private int m_iNumCovariatePatternsNumUpDown = 1;
        private string[] m_sSpecifyCovariateValueArray = null;


        private bool m_bSurvivorFunction = true;
        private bool m_bSurvivorFunctionPlot = false;
        private bool m_bSurvivorFunctionSummary = false;
        private bool m_bBreslow = true;
        private bool m_bKaplanMeier = false;


        private bool m_bPlotAddConfidenceInterval = true;

        private bool m_bLog = false;
        private bool m_bNormal = true;
        private bool m_bLogLog = false;

        private bool m_bCumulativeHazard = false;
        private bool m_bAddConfidenceInterval = false;
        private bool m_bCategorizeByStrata = false;
        private bool m_bMarkByStatus = false;

        /// <summary>
        /// These flags default to true and are set through their properties. Those setters raise no
        /// change notification, so EnableMartingale, EnableDeviance, EnableSurvivorFunctionTab and
        /// EnableCodeGeneratorTab refresh only after NotifyResidualsSpreadsheet,
        /// NotifySurviorFunctionTab or NotifyCodeGeneratorTab is called.
        /// </summary>
        private bool m_bCheckBreslowFlag = true;
        private bool m_bCheckKaplanFlag = true;
        private bool m_bCheckNumOfDesignCoeffs = true;



        //  Histogram or Scatterplot
        private string[] m_sXItems = null;
        /// <summary>
        /// Holds the X selection as one-based position text, kept in step with
        /// m_iSelectedItemXIndex. For example, index 2 is stored here as "3".
        /// </summary>
        private string m_sSelectedItemX = null;

        private string[] m_sYItems = null;
        private string m_sSelectedItemY = null;

        /// <summary>
        /// -1 means nothing is selected. EnableMakeXHistogram and EnableMakeXYScatterplot require
        /// an index of 0 or more.
        /// </summary>
        private int m_iSelectedItemXIndex = -1;
        private int m_iSelectedItemYIndex = -1;

        private bool m_bMakeXHistogram = false;
        private bool m_bMakeXYScatterplot = false;

        /// <summary>
        /// -1 marks a count that has not been set. Type3TestsEnable treats only 0 as "no factors",
        /// so -1 still allows Type 3 tests.
        /// </summary>
        private int m_iNumOfFactors = -1;
        #endregion

        #region Private Properties
        /// <summary>
        /// Returns the ModelInterface of ParametersObject only when ParametersObject is a
        /// ViewModelMainBase and that interface implements ICoxProportionalHazardModel. In every
        /// other case it returns null. The dialog handlers below declare their own locals of this
        /// name, taken from this.ModelInterface.
        /// </summary>
        private ICoxProportionalHazardModel CommandsInterface
        {
            get
            {
                if (this.ParametersObject != null && this.ParametersObject is ViewModelMainBase)
                {
                    ViewModelMainBase viewModel = this.ParametersObject as ViewModelMainBase;
                    if (viewModel.ModelInterface != null)
                    {
                        return viewModel.ModelInterface as ICoxProportionalHazardModel;
                    }
                }
                return null;
            }

        }
        #endregion

        #region Public Methods

        public override void WireCommands(object mainparameters)
        {
            // The base wiring runs before ParametersObject is stored. The four commands created
            // next each wrap a handler that casts ParametersObject to CoxProportionalHazard and
            // does nothing if that cast fails. Calling any command before WireCommands would find
            // the command property still null.
            base.WireCommands(mainparameters);
            this.ParametersObject = mainparameters;
            this.EstimateCommand = new RelayCommand(SpecifyLinearCombinationDialog);
            this.SpecifyCovariateValuesCommand = new RelayCommand(SpecifyCovariateValuesDialog);
            this.SpecifyCovariateValues4PlotAndSummaryCommand = new RelayCommand(SpecifyCovariateValues4PlotAndSummaryDialog);
            this.SaveResidualsAndPredictedValuesCmd = new RelayCommand(SaveResidualsAndPredictedValuesDialog);
        }

        [XmlIgnore]
        public CoxProportionalHazardSpecs Specs
        {
            // Returns null when there is no parameters object, when it is not a
            // DataMiningViewModelMainBase, or when its QuickSpecifications is not
            // CoxProportionalHazardSpecs. Readers treat a null result differently.
            // EnableMartingale and the other Enable... residual getters count it as enabled, while
            // Type3TestsEnable, ResultsFromPredictorsEnable and SurvivorFunctionResultsEnabled
            // count it as disabled.
            get
            {
                CoxProportionalHazardSpecs specs = null;
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase viewModel = ParametersObject as DataMiningViewModelMainBase;
                    if (viewModel != null)
                    {
                        specs = viewModel.QuickSpecifications as CoxProportionalHazardSpecs;
                    }
                }
                return specs;
            }
        }

        /// <summary>
        /// Plain option flags follow from here. Each setter stores the value and raises a change
        /// for its own name only, even when the value has not changed.
        /// </summary>
        public bool GoodnessOfFit
        {
            get
            {
                return m_bGoodnessOfFit;
            }
            set
            {
                m_bGoodnessOfFit = value;
                OnPropertyChanged("GoodnessOfFit");
            }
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

        public bool ParameterHistory
        {
            get
            {
                return m_bParameterHistory;
            }
            set
            {
                m_bParameterHistory = value;
                OnPropertyChanged("ParameterHistory");
            }
        }


        public bool Type3Tests
        {
            get
            {
                return m_bType3Tests;
            }
            set
            {
                m_bType3Tests = value;
                OnPropertyChanged("Type3Tests");
            }
        }

        public bool DesignTerms
        {
            get
            {
                return m_bDesignTerms;
            }
            set
            {
                m_bDesignTerms = value;
                OnPropertyChanged("DesignTerms");
            }
        }

        public bool CovarianceMatrix
        {
            get
            {
                return m_bCovarianceMatrix;
            }
            set
            {
                m_bCovarianceMatrix = value;
                OnPropertyChanged("CovarianceMatrix");
            }
        }

        public bool CorrelationMatrix
        {
            get
            {
                return m_bCorrelationMatrix;
            }
            set
            {
                m_bCorrelationMatrix = value;
                OnPropertyChanged("CorrelationMatrix");
            }
        }

        public bool Estimate
        {
            get
            {
                return m_bEstimate;
            }
            set
            {
                m_bEstimate = value;
                OnPropertyChanged("Estimate");
            }
        }

        public bool ModelBuildingSummary
        {
            get
            {
                return m_bModelBuildingSummary;
            }
            set
            {
                m_bModelBuildingSummary = value;
                OnPropertyChanged("ModelBuildingSummary");
            }
        }


        public bool Residuals
        {
            get
            {
                return m_bResiduals;
            }
            set
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
            }
        }

        public bool Martingale
        {
            get
            {
                return m_bMartingale;
            }
            set
            {
                m_bMartingale = value;
                OnPropertyChanged("Martingale");
            }
        }

        public bool Deviance
        {
            get
            {
                return m_bDeviance;
            }
            set
            {
                m_bDeviance = value;
                OnPropertyChanged("Deviance");
            }
        }

        public bool Score
        {
            get
            {
                return m_bScore;
            }
            set
            {
                m_bScore = value;
                OnPropertyChanged("Score");
            }
        }

        public bool Schoenfeld
        {
            get
            {
                return m_bSchoenfeld;
            }
            set
            {
                m_bSchoenfeld = value;
                OnPropertyChanged("Schoenfeld");
            }
        }

        public bool ScSchoenfeld
        {
            get
            {
                return m_bScSchoenfeld;
            }
            set
            {
                m_bScSchoenfeld = value;
                OnPropertyChanged("ScSchoenfeld");
            }
        }

        public bool Dfbeta
        {
            get
            {
                return m_bDfbeta;
            }
            set
            {
                m_bDfbeta = value;
                OnPropertyChanged("Dfbeta");
            }
        }

        public bool Xbeta
        {
            get
            {
                return m_bXbeta;
            }
            set
            {
                m_bXbeta = value;
                OnPropertyChanged("Xbeta");
            }
        }

        public bool StdXBeta
        {
            get
            {
                return m_bStdXBeta;
            }
            set
            {
                m_bStdXBeta = value;
                OnPropertyChanged("StdXBeta");
            }
        }

        public bool LikelihoodDisplacement
        {
            get
            {
                return m_bLikelihoodDisplacement;
            }
            set
            {
                m_bLikelihoodDisplacement = value;
                OnPropertyChanged("LikelihoodDisplacement");
            }
        }

        public bool Lmax
        {
            get
            {
                return m_bLmax;
            }
            set
            {
                m_bLmax = value;
                OnPropertyChanged("Lmax");
            }
        }

        /// <summary>
        /// Raises a change on every assignment. Values outside 0 to 1 are accepted without
        /// complaint.
        /// </summary>
        public double ConfLevel
        {
            get
            {
                return m_dConfLevel;
            }
            set
            {
                m_dConfLevel = value;
                OnPropertyChanged("ConfLevel");
            }
        }

        public bool SaveResidualsAndPredictedValues
        {
            get
            {
                return m_bSaveResidualsAndPredictedValues;
            }
            set
            {
                m_bSaveResidualsAndPredictedValues = value;
                OnPropertyChanged("SaveResidualsAndPredictedValues");
            }
        }

        public bool PHTest
        {
            get
            {
                return m_bPHTest;
            }
            set
            {
                m_bPHTest = value;
                OnPropertyChanged("PHTest");
            }
        }

        public bool PHTestPlots
        {
            get
            {
                return m_bPHTestPlots;
            }
            set
            {
                m_bPHTestPlots = value;
                OnPropertyChanged("PHTestPlots");
            }
        }

        /// <summary>
        /// All four names are raised because a setter in the group can clear three other fields
        /// directly. Without these extra notifications, bound radio controls for the cleared flags
        /// would keep showing them as selected.
        /// </summary>
        private void NotifyTransformationGroup()
        {
            OnPropertyChanged("PHTestIdentityTransform");
            OnPropertyChanged("PHTestLogTransform");
            OnPropertyChanged("PHTestKMTransform");
            OnPropertyChanged("PHTestRankTransform");

        }

        public bool PHTestIdentityTransform
        {
            get
            {
                return m_bPHTestIdentityTransform;
            }
            set
            {
                // Setting true clears the log, KM and rank flags, so at most one transform stays
                // selected. Setting false clears only this flag and leaves the others untouched,
                // so the group can end up with none selected.
                m_bPHTestIdentityTransform = value;
                if (value)
                {
                    m_bPHTestLogTransform = false;
                    m_bPHTestKMTransform = false;
                    m_bPHTestRankTransform = false;
                }
                NotifyTransformationGroup();
            }
        }

        public bool PHTestLogTransform
        {
            get
            {
                return m_bPHTestLogTransform;
            }
            set
            {
                m_bPHTestLogTransform = value;
                if (value)
                {
                    m_bPHTestIdentityTransform = false;
                    m_bPHTestKMTransform = false;
                    m_bPHTestRankTransform = false;
                }
                NotifyTransformationGroup();
            }
        }

        public bool PHTestKMTransform
        {
            get
            {
                return m_bPHTestKMTransform;
            }
            set
            {
                m_bPHTestKMTransform = value;
                if (value)
                {
                    m_bPHTestIdentityTransform = false;
                    m_bPHTestLogTransform = false;
                    m_bPHTestRankTransform = false;
                }
                NotifyTransformationGroup();
            }
        }

        public bool PHTestRankTransform
        {
            get
            {
                return m_bPHTestRankTransform;
            }
            set
            {
                m_bPHTestRankTransform = value;
                if (value)
                {
                    m_bPHTestIdentityTransform = false;
                    m_bPHTestLogTransform = false;
                    m_bPHTestKMTransform = false;
                }
                NotifyTransformationGroup();
            }
        }

        /// <summary>
        /// Call this after CheckBreslowFlag or the specification's input type changes. Neither of
        /// those changes raises these two names on its own.
        /// </summary>
        public void NotifyResidualsSpreadsheet()
        {
            OnPropertyChanged("EnableMartingale");
            OnPropertyChanged("EnableDeviance");
        }

        [XmlIgnore]
        public bool EnableMartingale
        {
            get
            {
                // Martingale becomes unavailable only when the input type is survival time and
                // CheckBreslowFlag is false. Unlike the getters below, this one leaves the
                // Martingale option as it is.
                bool bIsEnabled = true;
                if (Specs != null && Specs.InputTypeSurvivalTime && !CheckBreslowFlag)
                {
                    bIsEnabled = false;
                }
                return bIsEnabled;
            }
        }

        [XmlIgnore]
        public bool EnableDeviance
        {
            get
            {
                bool bIsEnabled = true;
                if (Specs != null)
                {
                    // The condition reduces to "not survival-time input, or CheckBreslowFlag
                    // false". For example, with InputTypeSurvivalTime true and CheckBreslowFlag
                    // true, Deviance stays enabled. If either one is false, the getter sets
                    // Deviance to false, which raises its change, and reports the option as
                    // disabled.
                    if (!Specs.InputTypeSurvivalTime || (Specs.InputTypeSurvivalTime && !CheckBreslowFlag))
                    {
                        Deviance = false;
                        bIsEnabled = false;
                    }
                }
                return bIsEnabled;
            }
        }

        [XmlIgnore]
        public bool EnableLikelihoodDisplacement
        {
            get
            {
                bool bIsEnabled = true;
                if (Specs != null)
                {
                    // Reading this property clears LikelihoodDisplacement whenever the input is
                    // not survival time or CheckNumOfDesignCoeffs is false. Binding to it
                    // therefore also resets the option itself.
                    if (!Specs.InputTypeSurvivalTime || !CheckNumOfDesignCoeffs)
                    {
                        LikelihoodDisplacement = false;
                        bIsEnabled = false;
                    }
                }
                return bIsEnabled;
            }

        }

        [XmlIgnore]
        public bool EnableLmax
        {
            get
            {
                bool bIsEnabled = true;
                if (Specs != null)
                {
                    // Uses the same rule as EnableLikelihoodDisplacement, but gates and clears
                    // Lmax instead.
                    if (!Specs.InputTypeSurvivalTime || !CheckNumOfDesignCoeffs)
                    {
                        Lmax = false;
                        bIsEnabled = false;
                    }
                }
                return bIsEnabled;
            }
        }

        // command to Estimate
        [XmlIgnore]
        public RelayCommand EstimateCommand { get; private set; }
        /// <summary>
        /// Forwards the command parameter to the model's SpecifyLinearCombination, using the node
        /// as event arguments. If ParametersObject is not a CoxProportionalHazard, or
        /// ModelInterface does not implement the Cox interface, nothing happens.
        /// </summary>
        private void SpecifyLinearCombinationDialog(object val)
        {
            CoxProportionalHazard model = ParametersObject as CoxProportionalHazard;
            ICoxProportionalHazardModel CommandsInterface = this.ModelInterface as ICoxProportionalHazardModel;
            if (model != null && CommandsInterface != null )
            {
                CommandsInterface.SpecifyLinearCombination(val, new ViewModelEventArgs(model));
            }
        }

        public object SpecifyLinearCombination
        {
            get
            {
                object strSpecifyLinearCom = m_SpecifyLinearCombination;
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) )
                {
                    // While recording a macro, the value is returned as a quoted string.
                    // string.Format turns a null value into empty text here, so a null becomes ""
                    // in quotes rather than null.
                    strSpecifyLinearCom = string.Format("\"{0}\"", strSpecifyLinearCom);
                }
                return strSpecifyLinearCom;
            }
            set
            {
                // Stores the value as given, with no change notification.
                m_SpecifyLinearCombination = value;
            }
        }
        
        // command to Save Residuals And Predicted Values
        [XmlIgnore]
        public RelayCommand SaveResidualsAndPredictedValuesCmd { get; private set; }
        private void SaveResidualsAndPredictedValuesDialog(object val)
        {
            // This handler follows the same guard as the linear-combination handler, but passes
            // ParametersObject itself into the event arguments.
            CoxProportionalHazard model = ParametersObject as CoxProportionalHazard;
            ICoxProportionalHazardModel CommandsInterface = this.ModelInterface as ICoxProportionalHazardModel;
            if (model != null && CommandsInterface != null)
            {
                CommandsInterface._Parameters__SaveResidualsAndPredictedValues(val,
                  new ViewModelEventArgs(this.ParametersObject));
            }
        }

        public int NumberOfCovariatePatterns
        {
            get
            {
                return m_iNumCovariatePatternsNumUpDown;
            }
            set
            {
                // Only a different count resets the array. Going from 1 to 3 sets
                // SpecifyCovariateValueArray to null through its property, which raises the
                // plot-and-summary enable change. Setting 3 again keeps the existing values.
                if (value != m_iNumCovariatePatternsNumUpDown)
                {
                    //  Different covariate patterns means
                    //  different SpecifyCovariateValueArray
                    SpecifyCovariateValueArray = null;
                }
                m_iNumCovariatePatternsNumUpDown = value;
                OnPropertyChanged("NumberOfCovariatePatterns");
            }
        }


        /// <summary>
        /// The raw array is written only for a full (xmlAll) serialization. Macro output uses
        /// SpecifyCovariateValueString instead.
        /// </summary>
        public bool ShouldSerializeSpecifyCovariateValueArray()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public string[] SpecifyCovariateValueArray
        {
            get
            {
                return  m_sSpecifyCovariateValueArray;
            }
            set
            {
                // Raising this one name refreshes the enabled state of both the survivor-function
                // plot and the summary, since both bind to EnableSurvivorFunctionPlotAndSummary.
                m_sSpecifyCovariateValueArray = value;
                //  This should be enough to update both the plots and summary
                OnPropertyChanged("EnableSurvivorFunctionPlotAndSummary");
            }
        }
        [XmlIgnore]
        public object SpecifyCovariateValues
        {
            get
            {
                return  m_sSpecifyCovariateValueArray;
            }
            set 
            {
                // This property writes the backing field directly, not SpecifyCovariateValueArray,
                // so neither path here raises the plot-and-summary enable change. That includes
                // the clear from ResultsFromPredictorsEnable.
                if (value == null)
                {
                    m_sSpecifyCovariateValueArray = null;
                    return;
                }
                // The incoming object, such as an array handed back by the model interface, is
                // converted to string[] by SupportFunctions.
                m_sSpecifyCovariateValueArray = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        } 
        public bool ShouldSerializeStrataVarArrayString()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlElement("SpecifyCovariateValues")]
        public string SpecifyCovariateValueString
        {
            get
            {
                // The array is copied into a local once, so the null check and the loop both work
                // on the same reference.
                var sSpecifyCovariateValueArray = this.m_sSpecifyCovariateValueArray;

                if (sSpecifyCovariateValueArray != null)
                {
                    if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        string str = string.Empty;
                        foreach (string item in sSpecifyCovariateValueArray)
                        {
                            // Embedded double quotes are removed from each item before it is
                            // wrapped in quotes. For example, items 1.5 and a"b produce "1.5","a
                            // b" without the inner quote, that is "ab". The trailing comma and any
                            // spaces are then trimmed, giving Array("1.5","ab").
                            str += string.Format("\"{0}\",", item.Replace("\"", string.Empty));
                        }
                        str = str.Trim(new char[] { ',', ' ' });
                        return string.Format("Array({0})", str);
                    }
                }
                // Returns null when there is no array or when not recording a macro.
                return null;
            }
            // The setter discards what it is given. Reading this element back does not restore the
            // covariate values.
            set
            {
            }
        }

        public bool SurvivorFunctionPlot
        {
            get
            {
                return m_bSurvivorFunctionPlot;
            }
            set
            {
                m_bSurvivorFunctionPlot = value;
                OnPropertyChanged("SurvivorFunctionPlot");
            }
        }

        public bool SurvivorFunctionSummary
        {
            get
            {
                return m_bSurvivorFunctionSummary;
            }
            set
            {
                m_bSurvivorFunctionSummary = value;
                OnPropertyChanged("SurvivorFunctionSummary");
            }
        }

        public bool SurvivorFunction
        {
            get
            {
                return m_bSurvivorFunction;
            }
            set
            {
                // Raising SurvivorFunctionEnabled and EnableSurvivorFunctionPlotAndSummary as well
                // keeps dependent checkboxes in step. Turning the survivor function off disables
                // the plot and summary even when covariate values are present.
                m_bSurvivorFunction = value;
                OnPropertyChanged("SurvivorFunction");
                // As in STATISTICA enable or not enable the model
                // such that these checkboxes are not clickable
                OnPropertyChanged("SurvivorFunctionEnabled");
                OnPropertyChanged("EnableSurvivorFunctionPlotAndSummary");  
            }
        }

        private void NotifySurvivorEstimator()
        {
            OnPropertyChanged("Breslow");
            OnPropertyChanged("KaplanMeier");
        }

        public bool Breslow
        {
            get
            {
                return m_bBreslow;
            }
            set
            {
                // Breslow and KaplanMeier exclude each other. With value true, the KaplanMeier
                // setter runs with false, which sets its field and notifies without calling back
                // here, and then this field is set. Setting false clears only Breslow, so both can
                // end up false.
                if (value)
                {
                    KaplanMeier = false;
                }
                m_bBreslow = value;
                NotifySurvivorEstimator();
            }
        }

        public bool KaplanMeier
        {
            get
            {
                return m_bKaplanMeier;
            }
            set
            {
                if (value)
                {
                    // This mirrors Breslow. Because the nested call always passes false, the two
                    // setters cannot recurse into each other.
                    Breslow = false;
                }
                m_bKaplanMeier = value;
                NotifySurvivorEstimator();
            }
        }

        public bool PlotAddConfidenceInterval
        {
            get
            {
                return m_bPlotAddConfidenceInterval;
            }
            set
            {
                m_bPlotAddConfidenceInterval = value;
                OnPropertyChanged("PlotAddConfidenceInterval");
            }
        }


        private void NotifySurvivorType()
        {
            OnPropertyChanged("Log");
            OnPropertyChanged("Normal");
            OnPropertyChanged("LogLog");
        }

        public bool Log
        {
            get
            {
                return m_bLog;
            }
            set
            {
                // Log, Normal and LogLog form an exclusive scale choice. Setting true clears the
                // other two fields directly, and NotifySurvivorType raises all three names.
                // Setting false clears only this one, which can leave no scale selected.
                if (value)
                {
                    m_bNormal = false;
                    m_bLogLog = false;
                }
                m_bLog = value;
                 NotifySurvivorType();
            }
        }

        public bool Normal
        {
            get
            {
                return m_bNormal;
            }
            set
            {
                if (value)
                {
                    m_bLog = false;
                    m_bLogLog = false;
                }
                m_bNormal = value;
                NotifySurvivorType();
           }
        }

        public bool LogLog
        {
            get
            {
                return m_bLogLog;
            }
            set
            {
                if (value)
                {
                    m_bLog = false;
                    m_bNormal = false;
                }
                m_bLogLog = value;
                  NotifySurvivorType();
          }
        }



        public bool CumulativeHazard
        {
            get
            {
                return m_bCumulativeHazard;
            }
            set
            {
                m_bCumulativeHazard = value;
                OnPropertyChanged("CumulativeHazard");
            }
        }

        public bool AddConfidenceInterval
        {
            get
            {
                return m_bAddConfidenceInterval;
            }
            set
            {
                m_bAddConfidenceInterval = value;
                OnPropertyChanged("AddConfidenceInterval");
            }
        }

        /// <summary>
        /// The Check flags are written only in full (xmlAll) serialization and are left out of
        /// macro output.
        /// </summary>
        public bool ShouldSerializeCheckBreslowFlag()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public bool CheckBreslowFlag
        {
            get
            {
                return m_bCheckBreslowFlag;
            }
            set
            {
                m_bCheckBreslowFlag = value;
            }
        }
        
        public bool ShouldSerializeCheckKaplanFlag()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public bool CheckKaplanFlag
        {
            get
            {
                return m_bCheckKaplanFlag;
            }
            set
            {
                m_bCheckKaplanFlag = value;
            }
        }

        public bool ShouldSerializeCheckNumOfDesignCoeffs()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public bool CheckNumOfDesignCoeffs
        {
            get
            {
                return m_bCheckNumOfDesignCoeffs;
            }
            set
            {
                m_bCheckNumOfDesignCoeffs = value;
            }
        }

        [XmlIgnore]
        public bool SurvivorFunctionEnabled
        {
            // This property simply mirrors SurvivorFunction. The SurvivorFunction setter raises
            // its name, so controls bound here enable and disable together with that option.
            get
            {
                // Title "SurvivorFunctionEnabled" intended to distinguish from the defined option
                // while it is evaluated as SurvivorFunction at run time based on its value
                
                if (SurvivorFunction)
                {
                    return true;
                }
                return false;
            }

        }

        [XmlIgnore]
        public bool EnableSurvivorFunctionPlotAndSummary
        {
            get
            {
                // The plot and summary are available only while the survivor function is on and at
                // least one covariate value exists. A null or empty array disables them.
                if (SurvivorFunction && (SpecifyCovariateValueArray != null && SpecifyCovariateValueArray.Length > 0))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Raises a change for EnableSurvivorFunctionTab. Call it after changing CheckBreslowFlag
        /// or CheckKaplanFlag, because those setters raise nothing.
        /// </summary>
        public void NotifySurviorFunctionTab()
        {
            OnPropertyChanged("EnableSurvivorFunctionTab");
        }

        [XmlIgnore]
        public bool EnableSurvivorFunctionTab
        {
            get
            {
                bool bIsEnabled = true;
                // The tab is disabled only when both estimator checks are false. If either one
                // holds, it stays available.
                if (!CheckBreslowFlag && !CheckKaplanFlag)
                {
                    bIsEnabled = false;
                }
                return bIsEnabled;
            }
        }

        [XmlIgnore]
        public RelayCommand SpecifyCovariateValuesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SpecifyCovariateValues4PlotAndSummaryCommand { get; private set; }

        public void SpecifyCovariateValuesDialog(object val)
        {
            // Opens the covariate-values dialog through the model interface, under the same guard
            // as the other handlers. The resulting values come back through the
            // SpecifyCovariateValues property, not through a return value here.
            CoxProportionalHazard model = ParametersObject as CoxProportionalHazard;
            ICoxProportionalHazardModel CommandsInterface = this.ModelInterface as ICoxProportionalHazardModel;
            if (model != null && CommandsInterface != null)
            {
                CommandsInterface.SpecifyCovariateValues(
                    val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        public void SpecifyCovariateValues4PlotAndSummaryDialog(object val)
        {
            // ResultsFromPredictorsEnable is intended to gracefully accommodate
            // how SpecifyCovariateValues is handled in the case when Estimation results
            // were not specified (check, clear etc)
            if (ResultsFromPredictorsEnable)
            {
                if ((SpecifyCovariateValueArray == null || SpecifyCovariateValueArray.Length == 0))
                {
                    SpecifyCovariateValuesDialog(val);
                }
            }
            // if these are still empty after running SpecifyCovariateValuesDialog(val) or
            //    ResultsFromPredictorsEnable is not true then uncheck SurvivorFunctionPlot
            //    and SurvivorFunctionSummary
            if (SpecifyCovariateValueArray == null || SpecifyCovariateValueArray.Length == 0)
            {
                SurvivorFunctionPlot = false;
                SurvivorFunctionSummary = false;
            }
        }

        public bool CategorizeByStrata
        {
            get
            {
                return m_bCategorizeByStrata;
            }
            set
            {
                m_bCategorizeByStrata = value;
                OnPropertyChanged("CategorizeByStrata");

            }
        }

        public bool MarkByStatus
        {
            get
            {
                return m_bMarkByStatus;
            }
            set
            {
                m_bMarkByStatus = value;
                OnPropertyChanged("MarkByStatus");

            }
        }


        /// <summary>
        /// The candidate lists and selected indexes are saved only in full serialization. Macro
        /// output uses the ...ArrayString and SelectedItem... forms.
        /// </summary>
        public bool ShouldSerializeXItems()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        private bool IsVariablesSelected()
        {
            bool bIsSelected = false;
            // Returns true when any of the six variable lists in the specification has at least
            // one entry. With no specification it returns false.
            if (Specs != null &&
                ( Specs.FirstVariablesCount > 0 || Specs.SecondVariablesCount > 0 || 
                Specs.ThirdVariablesCount > 0 || Specs.FourthVariablesCount > 0 ||
                Specs.FifthVariablesCount > 0 || Specs.SixthVariablesCount > 0))
            {
                bIsSelected = true;
            }
            return bIsSelected;
        }

        public string[] XItems
        {
            get
            {
                return  m_sXItems;
            }
            set
            {
                // Replacing the list re-raises both plot enable properties. Their getters may then
                // clear MakeXHistogram or MakeXYScatterplot.
                m_sXItems = value;
                OnPropertyChanged("XItems");
                OnPropertyChanged("EnableMakeXHistogram");
                OnPropertyChanged("EnableMakeXYScatterplot");

            }
        }

        [XmlIgnore]
        public object XItemArray
        {
            get
            {
                return this.XItems;
            }
            set
            {
                if (value == null)
                {
                    this.XItems = null;
                    return;
                }
                // Null clears the list. Any other value goes through SupportFunctions into a
                // string[] and then through XItems, so the usual notifications fire.
                this.XItems =  SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }

        public bool ShouldSerializeXItemArrayString()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlElement("XItemArray")]
        public string XItemArrayString
        {
            get
            {
                var xItemArray = this.XItems;

                if (xItemArray != null && xItemArray.Length > 0 &&
                   this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string str = string.Empty;
                    foreach (string item in xItemArray)
                    {
                        // Unlike the covariate string, items are quoted without removing embedded
                        // quotes, and only commas are trimmed. For example, "t" and "s" give
                        // Array("t","s"). An empty list yields null, not Array().
                        str += string.Format("\"{0}\",", item);
                    }
                    str = str.Trim(new char[] { ',' });
                    return string.Format("Array({0})", str);
                }
                return null;
            }
            // The assigned text is ignored, so this element works only as output.
            set
            {
            }
        }


        public bool ShouldSerializeSelectedItemXIndex()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public int SelectedItemXIndex
        {
            get
            {
                return m_iSelectedItemXIndex;
            }
            set
            {
                m_iSelectedItemXIndex = value;
                if (m_iSelectedItemXIndex > -1)
                {
                    // The index is stored zero-based, and the text mirror is one-based: index 0
                    // becomes "1". A negative index leaves the previous text unchanged.
                    m_sSelectedItemX = string.Format("{0}", (m_iSelectedItemXIndex+1));
                }
                OnPropertyChanged("SelectedItemXIndex");
                OnPropertyChanged("EnableMakeXHistogram");
                OnPropertyChanged("EnableMakeXYScatterplot");
            }
        }
        public string SelectedItemX
        {
            get
            {
                string strRetVal = m_sSelectedItemX;
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // In macro mode the text comes back wrapped in quotes, such as "1" in quotes.
                    // A null value becomes "" in quotes.
                    strRetVal = string.Format("\"{0}\"", strRetVal);
                }
                return strRetVal;
            }
            set
            {
                m_sSelectedItemX = value;
                //  For CheckValue in  HistogramAndScatterPlots
                int iVal;
                // Text that parses as an integer moves the index. For example, "4" sets
                // SelectedItemXIndex to 3, which also re-raises the plot enables. Non-numeric text
                // is kept but leaves the index as it was.
                if (Int32.TryParse(m_sSelectedItemX, out iVal))
                {
                    this.SelectedItemXIndex = iVal - 1;
                }
                OnPropertyChanged("SelectedItemX");
            }
        }


        public bool ShouldSerializeYItems()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public string[] YItems
        {
            get
            {
                return  m_sYItems;
            }
            set
            {
                // This works like XItems. Any change re-raises both plot enable properties.
                m_sYItems = value;
                OnPropertyChanged("YItems");
                OnPropertyChanged("EnableMakeXHistogram");
                OnPropertyChanged("EnableMakeXYScatterplot");

            }
        }

        [XmlIgnore]
        public object YItemArray
        {
            get
            {
                return this.YItems;
            }
            set
            {
                if (value == null)
                {
                    this.YItems = null;
                    return;
                }
                this.YItems = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }
        public bool ShouldSerializeYItemArrayString()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlElement("YItemArray")]
        public string YItemArrayString
        {
            get
            {
                var yItemArray = this.YItems;

                if (yItemArray != null && yItemArray.Length > 0 &&
                   this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string str = string.Empty;
                    foreach (string item in yItemArray)
                    {
                        str += string.Format("\"{0}\",", item);
                    }
                    str = str.Trim(new char[] { ',' });
                    return string.Format("Array({0})", str);
                }
                return null;
            }
            set
            {
            }
        }


        public bool ShouldSerializeSelectedItemYIndex()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public int SelectedItemYIndex
        {
            get
            {
                return m_iSelectedItemYIndex;
            }
            set
            {
                // This works like SelectedItemXIndex. Index 1 yields text "2", and negative values
                // leave the old text in place.
                m_iSelectedItemYIndex = value;
                if (m_iSelectedItemYIndex > -1)
                {
                    m_sSelectedItemY = string.Format("{0}", (m_iSelectedItemYIndex + 1));
                }
                OnPropertyChanged("SelectedItemYIndex");
                OnPropertyChanged("EnableMakeXHistogram");
                OnPropertyChanged("EnableMakeXYScatterplot");
            }
        }
        public string SelectedItemY
        {
            get
            {
                string strRetVal = m_sSelectedItemY;
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    strRetVal = string.Format("\"{0}\"", strRetVal);
                }
                return strRetVal;
            }
            set
            {
                m_sSelectedItemY = value;
                //  For CheckValue in  HistogramAndScatterPlots
                int iVal;
                // Parsing "2" sets the index to 1. Text that is not a number does not change the
                // index.
                if (Int32.TryParse(m_sSelectedItemY, out iVal))
                {
                    this.SelectedItemYIndex = iVal - 1;
                }
                OnPropertyChanged("SelectedItemY");
            }
        }
        public bool MakeXHistogram
        {
            get
            {
                return m_bMakeXHistogram;
            }
            set
            {
                m_bMakeXHistogram = value;
                OnPropertyChanged("MakeXHistogram");
            }
        }
        [XmlIgnore]
        public bool EnableMakeXHistogram
        {
            get
            {
                bool bIsEnabled = false;

                // The histogram needs a non-empty X list and a selected X index. Otherwise reading
                // this property sets MakeXHistogram to false, which raises its change.
                if (this.XItems != null && this.XItems.Length > 0 && this.SelectedItemXIndex >= 0)
                {
                    bIsEnabled = true;
                }
                else
                {
                    MakeXHistogram = false;

                }
                return bIsEnabled;
            }
        }
        public bool MakeXYScatterplot
        {
            get
            {
                return m_bMakeXYScatterplot;
            }
            set
            {
                m_bMakeXYScatterplot = value;
                OnPropertyChanged("MakeXYScatterplot");
            }
        }
        [XmlIgnore]
        public bool EnableMakeXYScatterplot
        {
            get
            {
                bool bIsEnabled = false;

                // The scatterplot depends on EnableMakeXHistogram, so reading this property can
                // also clear MakeXHistogram. It additionally needs a non-empty Y list and a Y
                // selection. When any of these is missing, MakeXYScatterplot is cleared.
                if (this.EnableMakeXHistogram && this.YItems != null
                    && this.YItems.Length > 0 && this.SelectedItemYIndex >= 0)
                {
                    bIsEnabled = true;
                }
                else
                {
                    MakeXYScatterplot = false;
                }
                return bIsEnabled;
            }
        }


        /// <summary>
        /// Call this after NumOfFactors or the fourth variable changes. The NumOfFactors setter
        /// raises no notification.
        /// </summary>
        public void NotifyType3Tests()
        {
            OnPropertyChanged("Type3TestsEnable");            
        }


        public bool ShouldSerializeNumOfFactors()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public int NumOfFactors
        {
            get {
                // Holds -1 until assigned. It is saved only in full serialization.
                return m_iNumOfFactors;
                    }
            set { m_iNumOfFactors = value; }
        }

        [XmlIgnore]
        public bool Type3TestsEnable
        {
            get
            {
                if (Specs != null)
                {
                    // Type 3 tests need a fourth-variable string and a factor count other than 0.
                    // When either is missing, the getter clears Type3Tests and returns false.
                    // Without a specification it returns false but leaves the option as it is.
                    if (Specs.FourthVariableString == null || NumOfFactors == 0)
                    {
                        Type3Tests = false;
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        [XmlIgnore]
        public bool ResultsFromPredictorsEnable
        {
            get
            {
                if (Specs != null)
                {
                    // With no third and no fourth variables, there are no predictors to report on.
                    // The getter resets every predictor-based option listed below. GoodnessOfFit,
                    // CorrelationMatrix, ModelBuildingSummary, Martingale and Deviance keep their
                    // values.
                    if (Specs.ThirdVariablesCount == 0 && Specs.FourthVariablesCount == 0 )
                    {
                        this.IterationHistory = false;
                        this.ParameterHistory = false;

                        this.Type3Tests = false;
                        this.DesignTerms = false;
                        this.CovarianceMatrix = false;
                        this.Estimate = false;
                        this.Residuals = false;

                        this.Score = false;
                        this.Schoenfeld = false;
                        this.ScSchoenfeld = false;
                        this.Dfbeta = false;
                        this.Xbeta = false;

                        this.StdXBeta = false;
                        this.LikelihoodDisplacement = false;
                        this.Lmax = false;
                        this.SaveResidualsAndPredictedValues = false;

                        // Also drops the chosen results variables held by the base class.
                        this.ResultsVariablesList = null;

                        // This path uses the object-typed property, so the array is nulled without
                        // raising the plot-and-summary enable change.
                        this.SpecifyCovariateValues = null;

                        this.PHTest = false;
                        this.PHTestPlots = false;
                        
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }


        [XmlIgnore]
        public bool SurvivorFunctionResultsEnabled
        {
            get
            {
                if (Specs != null)
                {
                    // Survivor-function results require at least one third variable. With no
                    // specification they are unavailable.
                    if (Specs.ThirdVariablesCount > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Notify the Code Generator tab
        /// </summary>
        public void NotifyCodeGeneratorTab()
        {
            OnPropertyChanged("EnableCodeGeneratorTab");
        }

        [XmlIgnore]
        public bool EnableCodeGeneratorTab
        {
            get
            {
                bool bIsEnabled = true;
                // Code generation is disabled for survival-time input with time-dependent
                // covariates, or when both estimator checks are false. In every other case it
                // stays enabled.
                if ((Specs != null && this.Specs.InputTypeSurvivalTimeWithTimeCov) ||
                    (!CheckBreslowFlag && !CheckKaplanFlag))
                {
                    bIsEnabled = false;
                }
                return bIsEnabled;
            }
        }

        /// <summary>
        /// These overrides keep inherited results options that this node does not offer out of
        /// every serialized form.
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
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        public override bool ShouldSerializePredictedValues()
        {
            return false;
        }

        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }

        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }

        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }

        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }

        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }

        public override bool ShouldSerializeSVB()
        {
            return false;
        }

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
        /// The Visibility overrides collapse the code-generation format controls inherited from
        /// Results, so none of those formats is offered for this node.
        /// </summary>
        [XmlIgnore]
        public override Visibility SVBIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility CSharpIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility JavaIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility SASIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility SQLCSharpIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility TeraDataIsVisible
        {
            get { return Visibility.Collapsed; }
        }

        [XmlIgnore]
        public override Visibility UDFIsVisible
        {
            get { return Visibility.Collapsed; }
        }


        #endregion // Public Methods
    }
}
