/*
 * Holds the results-page options of the PLSPCANIPALS data-mining node as a bindable,
 * XML-serialisable view model: which spreadsheets and charts to produce, control and warning
 * limits, and selected components, observations, batches, time codes and trajectory variables. Six
 * virtual IsXxxAnalysis flags, all false here, decide through the many ShouldSerialize methods
 * which options are written for each analysis type. Many options come as a name/index pair whose
 * setters keep each other in step, and whose getters add double quotes when the xmlrecordMacro
 * flag is set. WireCommands must run first, because it stores the main view model that Specs,
 * ContributionCaseFill and both commands read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Resource = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    /// Each option is a plain field behind a property whose setter raises OnPropertyChanged.
    /// XmlSerializer calls a public ShouldSerializeX method, when one exists, to decide whether
    /// property X is written, so those methods define what a saved node or recorded macro contains.
    /// ComVisible(false) keeps the type out of COM exposure.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PLSPCANIPALSResults : DataMiningAnalysis.Results
    {
        #region Constructor

        /// <summary>
        /// Leaves every option at its field initializer. Biplot, StandardizedBiplot, NoLabels,
        /// SortVariablesByImportance, ComputeScoreLimitFromStdDev, SelectFirstListForX and
        /// SelectSecondListForX start true, and the selection index fields start at -1, meaning
        /// unset.
        /// </summary>
        public PLSPCANIPALSResults()
            : base()
        {
            //CTORSTATBEGIN
            //CTOREND
        }

        #endregion

        #region Private constants

        /// <summary>
        /// Defaults that ComputeScoreLimitFromStdDev loads when switched on: a control limit of 3.0
        /// and a warning limit of 2.0. These sit inside that mode's maxima of 10.0 and 8.0.
        /// </summary>
        private const double PLOT_CONTROL_LIMIT_STDDEVIATION_DEFAULT = 3.0;
        private const double PLOT_WARNING_LIMIT_STDDEVIATION_DEFAULT = 2.0;
        /// <summary>
        /// Defaults that ComputeScoreLimitFromP loads when switched on: 0.99 and 0.95. Both sit
        /// inside that mode's maximum of 1.0.
        /// </summary>
        private const double PLOT_CONTROL_LIMIT_FROMP_DEFAULT = 0.99;
        private const double PLOT_WARNING_LIMIT_FROMP_DEFAULT = 0.95;

        #endregion

        #region Analysis type

        /// <summary>
        /// In this class all six analysis-type flags return false. So on a plain instance every
        /// ShouldSerialize test of the form !IsMSPCAnalysis is true and every test that needs one
        /// of the flags is false. A derived results type can override the flag that matches its
        /// analysis.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsBMPLSAnalysis
        {
            get { return false; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsTMPLSAnalysis
        {
            get { return false; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsTMPCAAnalysis
        {
            get { return false; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsPCAAnalysis
        {
            get { return false; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsPLSAnalysis
        {
            get { return false; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsMSPCAnalysis
        {
            get { return false; }
        }

        /// <summary>
        /// Reaches the quick specifications through the main view model that WireCommands stores in
        /// ParametersObject. It returns null before wiring, or when either cast fails, and the
        /// callers in this class check for null before using it.
        /// </summary>
        public PLSPCANIPALSSpecs Specs
        {
            get
            {
                PLSPCANIPALSSpecs pSpecs = null;
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase pMainParameters = ParametersObject as DataMiningViewModelMainBase;
                    if (pMainParameters != null)
                        pSpecs = pMainParameters.QuickSpecifications as PLSPCANIPALSSpecs;
                }
                return pSpecs;
            }
        }

        /// <summary>
        /// Read fresh on every get from the model interface's first-variable case list, or null
        /// when no parameters object is wired. The setter ignores its value and only raises change
        /// notification, so assigning anything makes bindings fetch the list again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] ContributionCaseFill
        {
            get
            {
                string[] caseList = null;
                if (ParametersObject != null && (ParametersObject as ViewModelMainBase).ModelInterface != null)
                {
                    caseList = (ParametersObject as ViewModelMainBase).ModelInterface.FirstVariableCaselist();
                }
                return caseList;
            }
            set
            {
                OnPropertyChanged("ContributionCaseFill");
            }
        }

        #endregion

        #region Wire Commands

        //CMDSTATBEGIN
        //CMDEND

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectBatchCodesForTrajectoryPlotCmd { get; private set; }


        /// <summary>
        /// Both commands stay null until WireCommands creates them, and their private setters mean
        /// only this class can replace them.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectBiplotVariablesCmd { get; private set; }


        /// <summary>
        /// Event handler for event for selecting biplot variables. 
        /// </summary>
        /// <param name="val"></param>
        public void SelectBiplotVariables(object val)
        {
            // Passes the command parameter and the main view model, wrapped in ViewModelEventArgs,
            // to the model interface. Nothing happens when the parameters object is not a
            // DataMiningViewModelMainBase or the model does not implement IPLSPCANIPALSModelBase.
            DataMiningViewModelMainBase pMainParameters = ParametersObject as DataMiningViewModelMainBase;
            if (pMainParameters != null)
            {
                IPLSPCANIPALSModelBase pModel = ModelInterface as IPLSPCANIPALSModelBase;
                if (pModel != null)
                    pModel._Parameters_GetBiplotVariables(val, new ViewModelEventArgs(pMainParameters));
            }
        }

        /// <summary>
        /// Works like SelectBiplotVariables, with the same two guards, but hands the parameter to
        /// the model's batch-code request for the trajectory plot.
        /// </summary>
        public void SelectBatchCodesForTrajectoryPlot(object val)
        {
            DataMiningViewModelMainBase pMainParameters = ParametersObject as DataMiningViewModelMainBase;
            if (pMainParameters != null)
            {
                IPLSPCANIPALSModelBase pModel = ModelInterface as IPLSPCANIPALSModelBase;
                if (pModel != null)
                    pModel._Parameters_GetBatchCodesForTrajectoryPlot(val, new ViewModelEventArgs(pMainParameters));
            }
        }

        /// <summary>
        /// Order matters here. The base wiring runs first. ParametersObject is then set, so Specs,
        /// ContributionCaseFill and both handlers can reach the main view model. Only after that
        /// are the commands created.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            //Parent
            base.WireCommands(pMainParametersObject);

            //Parent in case of PLSPCANIPALS node its main viewmodel object
            ParametersObject = pMainParametersObject;

            // Each call creates fresh command instances, and these private setters raise no change
            // notification.
            SelectBiplotVariablesCmd = new RelayCommand(SelectBiplotVariables);

            SelectBatchCodesForTrajectoryPlotCmd = new RelayCommand(SelectBatchCodesForTrajectoryPlot);
        }

        #endregion

        #region Properties notifications 

        /// <summary>
        /// Raises notification for computed flags that no setter in this class refreshes on its
        /// own, such as the page count and the Specs-based enable flags. Calling it after results
        /// or specifications change makes the UI re-read them.
        /// </summary>
        public void NotifyResults()
        {
            OnPropertyChanged("MaxObsPage");
            OnPropertyChanged("EnableContribution");
            OnPropertyChanged("EnableBiplot");
            OnPropertyChanged("EnableSaveScores");
            OnPropertyChanged("EnableControlVariable");
        }

        #endregion

        #region Related to ipPLSPCANipals - results retrieved for base class: targetClassName

        /// <summary>
        /// Overrides the base so that the Summary option is written for every analysis type.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return true;
        }

        //BEGIN of Summary and Graphs section

        public bool ShouldSerializeSummaryView()
        {
            // This !IsMSPCAnalysis test recurs across most plain options: such an option is
            // written for every analysis type except MSPC.
            return !(IsMSPCAnalysis);
        }

        private bool m_bSummaryView;
        /// <summary>
        /// Like the other boolean options below, the setter stores the value and raises
        /// notification under the property's own name. That string must match the property name
        /// exactly, or bindings will not update.
        /// </summary>
        public bool SummaryView
        {
            get { return m_bSummaryView; }
            set
            {
                m_bSummaryView = value;
                OnPropertyChanged("SummaryView");
            }
        }

        public bool ShouldSerializeSpreadsheetOfImportanceOfPredictors()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bSpreadsheetOfImportanceOfPredictors;
        public bool SpreadsheetOfImportanceOfPredictors
        {
            get { return m_bSpreadsheetOfImportanceOfPredictors; }
            set
            {
                m_bSpreadsheetOfImportanceOfPredictors = value;
                OnPropertyChanged("SpreadsheetOfImportanceOfPredictors");
            }
        }

        public bool ShouldSerializeGraphOfImportanceOfPredictors()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bGraphOfImportanceOfPredictors;
        public bool GraphOfImportanceOfPredictors
        {
            get { return m_bGraphOfImportanceOfPredictors; }
            set
            {
                m_bGraphOfImportanceOfPredictors = value;
                OnPropertyChanged("GraphOfImportanceOfPredictors");
            }
        }

        public bool ShouldSerializeSortVariablesByImportance()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Starts true, so a new node sorts variables by importance unless the option is switched
        /// off.
        /// </summary>
        private bool m_bSortVariablesByImportance = true;
        public bool SortVariablesByImportance
        {
            get { return m_bSortVariablesByImportance; }
            set
            {
                m_bSortVariablesByImportance = value;
                OnPropertyChanged("SortVariablesByImportance");
            }
        }

        /// <summary>
        /// TSquareChart, TSquareSpreadsheet, SPEQChart and SPEQSpreadsheet have no ShouldSerialize
        /// method, so XmlSerializer writes them for every analysis type.
        /// </summary>
        private bool m_bTSquareChart;
        public bool TSquareChart
        {
            get { return m_bTSquareChart; }
            set
            {
                m_bTSquareChart = value;
                OnPropertyChanged("TSquareChart");
            }
        }

        private bool m_bTSquareSpreadsheet;
        public bool TSquareSpreadsheet
        {
            get { return m_bTSquareSpreadsheet; }
            set
            {
                m_bTSquareSpreadsheet = value;
                OnPropertyChanged("TSquareSpreadsheet");
            }
        }

        private bool m_bSPEQChart;
        public bool SPEQChart
        {
            get { return m_bSPEQChart; }
            set
            {
                m_bSPEQChart = value;
                OnPropertyChanged("SPEQChart");
            }
        }

        private bool m_bSPEQSpreadsheet;
        public bool SPEQSpreadsheet
        {
            get { return m_bSPEQSpreadsheet; }
            set
            {
                m_bSPEQSpreadsheet = value;
                OnPropertyChanged("SPEQSpreadsheet");
            }
        }

        public bool ShouldSerializeTSquareControlLimit()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Defaults to 99. The setter also notifies WarningMaxLimit, because that value is derived
        /// from this one.
        /// </summary>
        private int m_iTSquareControlLimit = 99;
        public int TSquareControlLimit
        {
            get { return m_iTSquareControlLimit; }
            set
            {
                m_iTSquareControlLimit = value;
                OnPropertyChanged("TSquareControlLimit");
                OnPropertyChanged("WarningMaxLimit");
            }
        }

        public bool ShouldSerializeTSquareWarning()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bTSquareWarning;
        public bool TSquareWarning
        {
            get { return m_bTSquareWarning; }
            set
            {
                m_bTSquareWarning = value;
                OnPropertyChanged("TSquareWarning");
            }
        }

        public bool ShouldSerializeWarningMaxLimit()
        {
            return !(IsMSPCAnalysis);
        }

        [System.Xml.Serialization.XmlIgnore]
        public double WarningMaxLimit //readonly
        {
            // Always one below the control limit and returned as a double; for example, 99 gives
            // 98.0. It is marked XmlIgnore, so it is never written, and its setter discards the
            // value and only re-raises notification.
            get { return TSquareControlLimit - 1; }
            set
            {
                /* updated internally */
                OnPropertyChanged("WarningMaxLimit");
            }
        }

        public bool ShouldSerializeTSquareWarningLimit()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Defaults to 95.0. The setter stores any value as given.
        /// </summary>
        private double m_dTSquareWarningLimit = 95.0;
        public double TSquareWarningLimit
        {
            get { return m_dTSquareWarningLimit; }
            set
            {
                m_dTSquareWarningLimit = value;
                OnPropertyChanged("TSquareWarningLimit");
            }
        }

        public bool ShouldSerializeAutoFitMoreComponents()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bAutoFitMoreComponents;
        public bool AutoFitMoreComponents
        {
            get { return m_bAutoFitMoreComponents; }
            set
            {
                m_bAutoFitMoreComponents = value;
                OnPropertyChanged("AutoFitMoreComponents");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableControlVariable
        {
            get
            {
                /*
                 *  Enable ---> responses is continuous + numberofthird > 0 or responses is categorical/
                 *  
                 * Only in PCA there is not criteria to check
                 * 
                 * */

                bool bEnableControlVariable = false;
                // Traced cases: a PLS analysis with a categorical response and two third variables
                // gives true. A continuous response with one second variable gives true under any
                // analysis type. A categorical response outside PLS, or with no third variables,
                // gives false.
                if (Specs != null)
                {
                    if (IsPLSAnalysis && Specs.CategoricalResponse
                        && Specs.ThirdVariablesCount > 0)
                    {
                        bEnableControlVariable = true;
                    }
                    else if (!Specs.CategoricalResponse) //continuous
                    {
                        if (Specs.SecondVariablesCount > 0 || Specs.ThirdVariablesCount > 0)
                            bEnableControlVariable = true;
                    }
                }

                return bEnableControlVariable;
            }
        }

        /// <summary>
        /// Written only when the xmlAll flag is set and the analysis is PCA or PLS.
        /// </summary>
        public bool ShouldSerializeControlVariableList()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) &&
                (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// Protected field behind a virtual property, so a derived type can supply its own list or
        /// reach the field directly.
        /// </summary>
        protected string[] m_ControlVariableList;
        public virtual string[] ControlVariableList
        {
            get { return m_ControlVariableList; }
            set
            {
                m_ControlVariableList = value;
                OnPropertyChanged("ControlVariableList");
            }
        }

        /// <summary>
        /// Linear, case-sensitive search that returns the first matching position. With the list
        /// {"A","B","A"} and the name "A" it returns 0. It returns -1 when the list is null or
        /// empty, when the name is null or empty, or when there is no match.
        /// </summary>
        protected int GetSelectedControlVariableIndex(string selectedControlVariable)
        {
            int iSelectedControlVariableIndex = -1;

            string[] controlVariableList = ControlVariableList;
            if (controlVariableList != null)
            {
                int iCnt = controlVariableList.Count();
                if (iCnt > 0 && !String.IsNullOrEmpty(selectedControlVariable))
                {
                    for (int i = 0; i < iCnt; i++)
                    {
                        if (selectedControlVariable == controlVariableList[i])
                        {
                            iSelectedControlVariableIndex = i;
                            break;
                        }
                    }
                }
            }

            return iSelectedControlVariableIndex;
        }

        public bool ShouldSerializeSelectedControlVariable()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        protected string m_sSelectedControlVariable;
        public string SelectedControlVariable
        {
            get
            {
                // While the xmlrecordMacro flag is set, the name is returned in double quotes, so
                // Temp reads as "Temp". A null name reads as a bare pair of quotes, because
                // string.Format formats null as empty. The stored field itself is never quoted.
                string retVal = m_sSelectedControlVariable;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                // Sets only the name. The index is re-resolved from the name on the next read of
                // SelectedControlVariableIndex.
                m_sSelectedControlVariable = value;
                OnPropertyChanged("SelectedControlVariable");

                //don't need to update the index
            }
        }


        /// <summary>
        /// Cached index that stays -1 until the index setter or a successful name lookup fills it.
        /// </summary>
        private int m_iSelectedControlVariableIndex = -1;
        public bool ShouldSerializeSelectedControlVariableIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        public int SelectedControlVariableIndex
        {
            get
            {
                // Looks the current name up on every read and overwrites the cache only when the
                // name is found. An unknown name keeps the previous index, so the index and the
                // name can disagree.
                if (!String.IsNullOrEmpty(SelectedControlVariable))
                {
                    int selectedIndex = GetSelectedControlVariableIndex(SelectedControlVariable);
                    if (selectedIndex >= 0 && selectedIndex != m_iSelectedControlVariableIndex)
                        m_iSelectedControlVariableIndex = selectedIndex;
                }
                return m_iSelectedControlVariableIndex;
            }
            // Stores the index without a range check, then copies the matching list entry straight
            // into the name field, raising no notification for SelectedControlVariable. An
            // out-of-range value such as -1 leaves the name untouched.
            set
            {
                m_iSelectedControlVariableIndex = value;
                OnPropertyChanged("SelectedControlVariableIndex");

                //Update the respective Name
                string[] controlVariableList = ControlVariableList;
                if (controlVariableList != null)
                {
                    int iCnt = controlVariableList.Length;
                    if (iCnt > 0 && value >= 0 && value < iCnt)
                    {
                        m_sSelectedControlVariable = controlVariableList[value];
                    }
                }
            }
        }


        /// <summary>
        /// The control-chart options from here to MinObservationsPerSample are written only for PCA
        /// or PLS analyses.
        /// </summary>
        public bool ShouldSerializeControlChartForVariable()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bControlChartForVariable;
        public bool ControlChartForVariable
        {
            get
            {
                return m_bControlChartForVariable;
            }
            set
            {
                m_bControlChartForVariable = value;
                OnPropertyChanged("ControlChartForVariable");
            }
        }

        public bool ShouldSerializeControlSpreadsheetForVariable()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bControlSpreadsheetForVariable;
        public bool ControlSpreadsheetForVariable
        {
            get { return m_bControlSpreadsheetForVariable; }
            set
            {
                m_bControlSpreadsheetForVariable = value;
                OnPropertyChanged("ControlSpreadsheetForVariable");
            }
        }

        public bool ShouldSerializeTypeOfControlChart()
        {
            // Written only while recording a macro, and only for PCA or PLS.
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// Stored chart type. The getter can overwrite it from TypeOfControlChartIndex before
        /// returning it.
        /// </summary>
        private STAMSPC.MSPCTypeOfQuality m_TypeOfControlChart;
        public STAMSPC.MSPCTypeOfQuality TypeOfControlChart
        {
            get
            {
                // Index 0, 1 and 2 map to scMspcShewhartIndividual, scMspcShewhartMeanRange and
                // scMspcShewhartMeanStd and overwrite the stored value. Any other index, including
                // -1, returns whatever was stored last.
                switch (m_iTypeOfControlChartIndex)
                {
                    case 0:
                        m_TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.scMspcShewhartIndividual;
                        break;
                    case 1:
                        m_TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.scMspcShewhartMeanRange;
                        break;
                    case 2:
                        m_TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.scMspcShewhartMeanStd;
                        break;
                }
                return m_TypeOfControlChart;
            }
            set
            {
                // Stores the type without notifying and without touching the index. The index
                // picks it up only while the index is still -1.
                m_TypeOfControlChart = value;
            }
        }

        public bool ShouldSerializeTypeOfControlChartIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        /// <summary>
        /// -1 means not yet chosen. With both the type and the index untouched, the type getter
        /// sees -1, returns the enum's default member, and that member's integer value becomes the
        /// index on the first read.
        /// </summary>
        private int m_iTypeOfControlChartIndex = -1;
        public int TypeOfControlChartIndex
        {
            get
            {
                // Lazily derives the index from the stored type by casting the enum, then caches
                // it. A stored type whose integer value is 2 yields index 2.
                if (m_iTypeOfControlChartIndex == -1)
                {
                    m_iTypeOfControlChartIndex = (int)TypeOfControlChart;
                }
                return m_iTypeOfControlChartIndex;
            }
            set
            {
                // Only stores and notifies. TypeOfControlChart follows this index on its next
                // read.
                m_iTypeOfControlChartIndex = value;
                OnPropertyChanged("TypeOfControlChartIndex");
                /* it's updated internally */
            }
        }

        public bool ShouldSerializeUsingUserDefinedTarget()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bUsingUserDefinedTarget;
        public bool UsingUserDefinedTarget
        {
            get { return m_bUsingUserDefinedTarget; }
            set
            {
                m_bUsingUserDefinedTarget = value;
                OnPropertyChanged("UsingUserDefinedTarget");
            }
        }

        public bool ShouldSerializeUserDefinedTarget()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private double m_dUserDefinedTarget;
        public double UserDefinedTarget
        {
            get { return m_dUserDefinedTarget; }
            set
            {
                m_dUserDefinedTarget = value;
                OnPropertyChanged("UserDefinedTarget");
            }
        }
        public bool ShouldSerializeUsingUserDefinedStdDev()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bUsingUserDefinedStdDev;
        public bool UsingUserDefinedStdDev
        {
            get { return m_bUsingUserDefinedStdDev; }
            set
            {
                m_bUsingUserDefinedStdDev = value;
                OnPropertyChanged("UsingUserDefinedStdDev");
            }
        }
        public bool ShouldSerializeUserDefinedStdDev()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private double m_dUserDefinedStdDev;
        public double UserDefinedStdDev
        {
            get { return m_dUserDefinedStdDev; }
            set
            {
                m_dUserDefinedStdDev = value;
                OnPropertyChanged("UserDefinedStdDev");
                // Also notifies UserDefinedSigmaValidationMsg, so anything bound to that name
                // re-reads after the standard deviation changes.
                OnPropertyChanged("UserDefinedSigmaValidationMsg");
            }
        }

        public bool ShouldSerializeSampleSize()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        /// <summary>
        /// Defaults to 5, and MinObservationsPerSample below defaults to 2. Neither setter checks
        /// the range.
        /// </summary>
        private int m_iSampleSize = 5;
        public int SampleSize
        {
            get { return m_iSampleSize; }
            set
            {
                m_iSampleSize = value;
                OnPropertyChanged("SampleSize");
            }
        }

        public bool ShouldSerializeMinObservationsPerSample()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private int m_iMinObservationsPerSample = 2;
        public int MinObservationsPerSample
        {
            get { return m_iMinObservationsPerSample; }
            set
            {
                m_iMinObservationsPerSample = value;
                OnPropertyChanged("MinObservationsPerSample");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableSelectedControlComponent
        {
            get
            {
                // True whenever the second component list has entries, as after
                // PopulateComponentLists runs with NumberOfModels above zero.
                return (SecondListOfComponents != null && SecondListOfComponents.Count > 0 ? true : false);
            }
        }

        public bool ShouldSerializeSelectedControlComponentIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        private int m_iSelectedControlComponentIndex = -1;
        public int SelectedControlComponentIndex
        {
            get
            {
                // A negative index reads as 0 and is stored, so the first component becomes the
                // selection as soon as anything reads this property.
                if (m_iSelectedControlComponentIndex < 0)
                {
                    m_iSelectedControlComponentIndex = 0;
                }
                return m_iSelectedControlComponentIndex;
            }
            set
            {
                m_iSelectedControlComponentIndex = value;
                OnPropertyChanged("SelectedControlComponentIndex");
                // Keeps the 1-based component text in step; for example, index 2 gives "3". The
                // text changes only while the index lies inside the second component list.
                if (m_iSelectedControlComponentIndex >= 0 && m_iSelectedControlComponentIndex < SecondListOfComponents.Count)
                {
                    m_sSelectedControlComponent = string.Format("{0}", (m_iSelectedControlComponentIndex + 1));
                }
            }
        }

        public bool ShouldSerializeEnableSelectedControlComponent()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private string m_sSelectedControlComponent;
        public string SelectedControlComponent
        {
            get
            {
                string retVal = m_sSelectedControlComponent;
                // Quotes the text for macro recording only when it is non-empty, so an unset
                // component stays null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(retVal))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sSelectedControlComponent = value;
                //Get the list item associated to the selectedControl Setting the Index
                int iSelectedControlComponent = 0;
                if (Int32.TryParse(m_sSelectedControlComponent, out iSelectedControlComponent))
                {
                    m_iSelectedControlComponentIndex = (iSelectedControlComponent - 1);
                }
            }
        }

        public bool ShouldSerializeScoreControlChart()
        {
            // Written only for BMPLS analyses.
            return IsBMPLSAnalysis;
        }

        private bool m_bScoreControlChart;
        public bool ScoreControlChart
        {
            get
            {
                return m_bScoreControlChart;
            }
            set
            {
                m_bScoreControlChart = value;
                OnPropertyChanged("ScoreControlChart");

                // Switching the chart off clears the selected-batch field directly rather than
                // through SelectedBatchesForScorePlotArray. That property's null handling, which
                // switches this chart off again, therefore does not run, and no loop forms.
                if (!value)
                    m_sSelectedBatchesForScorePlotArray = null;
            }
        }

        public bool ShouldSerializeScoreTrajectoryChart()
        {
            return IsMSPCAnalysis;
        }

        private bool m_bScoreTrajectoryChart;
        public bool ScoreTrajectoryChart
        {
            get
            {
                return m_bScoreTrajectoryChart;
            }
            set
            {
                m_bScoreTrajectoryChart = value;
                OnPropertyChanged("ScoreTrajectoryChart");
                // Same as ScoreControlChart: switching off clears the score-plot batch field
                // directly, so the two setters never call each other in a loop.
                if (!value)
                    m_sSelectedBatchesForScorePlotArray = null;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ShowContribution
        {
            // Contribution options are shown only for BMPLS and TMPCA analyses.
            get { return (IsBMPLSAnalysis || IsTMPCAAnalysis); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableContribution
        {
            // True once FullObs has any entries. PopulateObs and NotifyResults re-raise it.
            get { return FullObs.Count > 0; }
        }

        private bool m_bContributionPlot;
        public bool ContributionPlot
        {
            get { return m_bContributionPlot; }
            set
            {
                m_bContributionPlot = value;
                OnPropertyChanged("ContributionPlot");
            }
        }

        private bool m_bContributionSpreadsheet;
        public bool ContributionSpreadsheet
        {
            get { return m_bContributionSpreadsheet; }
            set
            {
                m_bContributionSpreadsheet = value;
                OnPropertyChanged("ContributionSpreadsheet");
            }
        }

        public bool ShouldSerializeContributionObservation()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private string m_sContributionObservation;
        public string ContributionObservation
        {
            get
            {
                // Same macro quoting as SelectedControlVariable. The setter below stores the name
                // without raising notification.
                string retVal = m_sContributionObservation;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sContributionObservation = value;
            }
        }

        public bool ShouldSerializeContributionObservationIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// -1 means no observation is chosen yet. PopulateObs sets it to 0 the first time a page is
        /// built.
        /// </summary>
        private int m_iContributionObservationIndex = -1;
        public int ContributionObservationIndex
        {
            get { return m_iContributionObservationIndex; }
            set
            {
                // The index counts within the visible page in Obs, not within FullObs; on page 2,
                // index 3 names FullObs[23]. An out-of-range index is still stored but leaves the
                // name unchanged.
                m_iContributionObservationIndex = value;
                OnPropertyChanged("ContributionObservationIndex");
                if (m_iContributionObservationIndex >= 0 && Obs.Count > 0
                    && m_iContributionObservationIndex < Obs.Count)
                {
                    m_sContributionObservation = Obs[m_iContributionObservationIndex];
                }
            }
        }

        public bool ShouldSerializeFullObs()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// Seeds an empty FullObs with the single recorded observation name and then builds the
        /// page from it. It does nothing when FullObs already has entries or no name is recorded.
        /// </summary>
        public void PopulateFullObsFromMacro()
        {
            if (m_sFullObs.Count == 0 && !String.IsNullOrEmpty(ContributionObservation))
            {
                m_sFullObs.Add(ContributionObservation);
                PopulateObs();
            }
        }

        /// <summary>
        /// Full list of observation names. Obs shows at most 20 of them at a time.
        /// </summary>
        private List<string> m_sFullObs = new List<string>();
        public List<string> FullObs
        {
            get { return m_sFullObs; }
            // Replaces the whole list and rebuilds the current page at once. Obs keeps its
            // instance, so bindings to it stay attached.
            set
            {
                m_sFullObs = value;
                PopulateObs();
            }
        }

        public bool ShouldSerializeObs()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// Read-only property. PopulateObs changes its contents only through Clear and Add, so
        /// ObservableCollection raises collection-change events that bound views follow.
        /// </summary>
        private ObservableCollection<string> m_sObs = new ObservableCollection<string>();
        public ObservableCollection<string> Obs
        {
            get { return m_sObs; }
        }

        public bool ShouldSerializeSelectedObsPage()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsPCAAnalysis || IsPLSAnalysis));
        }

        /// <summary>
        /// Copies one page of names from FullObs into Obs, with pages numbered from 1. With 45
        /// names, page 1 holds indices 0–19, page 2 holds 20–39, and page 3 holds 40–44, because
        /// the end is clamped to the last index. The page number is expected to lie between 1 and
        /// MaxObsPage.
        /// </summary>
        public void PopulateObs()
        {
            if (FullObs != null && FullObs.Count > 0)
            {
                int iFullObsCnt = FullObs.Count;

                int iMaxSeqVisible = 20;
                int iStart = 0;
                int iEnd = iMaxSeqVisible;

                // The page size of 20 is written literally here and in MaxObsPage, and both places
                // must keep the same value.
                iStart = (m_iSelectedObsPage - 1) * 20;
                iEnd = iStart + 19;
                if (iEnd >= iFullObsCnt)
                {
                    iEnd = iFullObsCnt - 1;
                }
                m_sObs.Clear();
                for (int i = iStart; i <= iEnd; i++)
                {
                    m_sObs.Add(FullObs[i]);
                }
                // Only the first population picks row 0. Later page changes leave the stored index
                // and name alone, since the setter is not run again.
                if (ContributionObservationIndex == -1)
                {
                    ContributionObservationIndex = 0;
                }
            }
            // Raised even when FullObs is empty, so the UI sees a page count of 1 and contribution
            // disabled.
            OnPropertyChanged("MaxObsPage");
            OnPropertyChanged("EnableContribution");
        }

        private int m_iSelectedObsPage = 1;
        public int SelectedObsPage
        {
            get { return m_iSelectedObsPage; }
            set
            {
                // Each page change rebuilds Obs immediately.
                m_iSelectedObsPage = value;
                OnPropertyChanged("SelectedObsPage");
                PopulateObs();
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int MaxObsPage
        {
            // Rounds up the count divided by 20, with a minimum of 1: 20 names give 1 page, 21
            // give 2, 45 give 3, and an empty or null list gives 1.
            get
            {
                int iVal = 1;

                if (FullObs != null && FullObs.Count > 0)
                {
                    int iFullOBsCnt = FullObs.Count;
                    if (iFullOBsCnt > 20)
                    {
                        iVal = iFullOBsCnt / 20;
                        if ((iFullOBsCnt % 20) > 0)
                            iVal++;
                    }
                }
                return iVal;
            }
        }

        public bool ShouldSerializeContributionBatch()
        {
            // The batch and time-code options are written only for BMPLS, TMPLS and TMPCA
            // analyses.
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis);
        }

        private string m_sContributionBatch;
        public string ContributionBatch
        {
            get
            {
                string retVal = m_sContributionBatch;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                // Stores the name, then searches Specs.BatchCodeArray for an exact match. When
                // found, it sets ContributionBatchIndex, whose setter writes the same code back
                // into the field and raises index notification. An unknown name keeps the old
                // index.
                m_sContributionBatch = value;
                OnPropertyChanged("ContributionBatch");
                if (Specs != null)
                {
                    string[] batches = Specs.BatchCodeArray;
                    if (batches != null && batches.Length > 0)
                    {
                        int iFound = Array.FindIndex(batches, x => x == ContributionBatch);
                        if (iFound != -1)
                        {
                            ContributionBatchIndex = iFound;
                        }
                    }
                }
            }
        }

        public bool ShouldSerializeContributionBatchIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis)); ;
        }

        private int m_iContributionBatchIndex = -1;
        public int ContributionBatchIndex
        {
            get
            {
                // Resolves lazily: only while the index is -1 and batch codes exist does it search
                // for the current name. A miss leaves -1.
                if (Specs != null)
                {
                    string[] batches = Specs.BatchCodeArray;

                    if (m_iContributionBatchIndex == -1 && batches != null)
                    {
                        if (!String.IsNullOrEmpty(ContributionBatch) || batches.Length > 0)
                        {
                            int iFound = Array.FindIndex(batches, x => x == ContributionBatch);
                            if (iFound != -1)
                            {
                                m_iContributionBatchIndex = iFound;
                            }
                        }
                    }
                }
                return m_iContributionBatchIndex;
            }
            set
            {
                // Stores the index unchecked, then copies the batch code at that position into the
                // name field. Out-of-range values leave the name as it was.
                m_iContributionBatchIndex = value;
                OnPropertyChanged("ContributionBatchIndex");
                if (Specs != null)
                {
                    string[] batches = Specs.BatchCodeArray;
                    if (batches != null)
                    {
                        int iCnt = batches.Length;
                        if (iCnt > 0 && value >= 0 && value < iCnt)
                        {
                            m_sContributionBatch = batches[value];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cached time-code index, with -1 meaning unresolved.
        /// </summary>
        private int m_iSelectedTimeCodeIndex = -1;
        /// <summary>
        /// Unlike the other lookups in this class, this returns 0, not -1, when nothing matches,
        /// when the name is empty, or when Specs has no time codes. A miss therefore points at the
        /// first time code.
        /// </summary>
        private int GetSelectedTimeCodeIndex(string selectedTimeCode)
        {
            int iSelectedTimeCodeIndex = 0;

            if (Specs != null && Specs.TimeCodeArray != null && Specs.TimeCodeArray.Length > 0)
            {
                string[] Tcodes = Specs.TimeCodeArray;
                int iCnt = Tcodes.Length;

                if (iCnt > 0 && !String.IsNullOrEmpty(selectedTimeCode))
                {
                    for (int i = 0; i < iCnt; i++)
                    {
                        if (selectedTimeCode == Tcodes[i])
                        {
                            iSelectedTimeCodeIndex = i;
                            break;
                        }
                    }
                }
            }

            return iSelectedTimeCodeIndex;
        }

        public bool ShouldSerializeSelectedTimeCode()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis);
        }

        private string m_sSelectedTimeCode;
        public string SelectedTimeCode
        {
            get
            {
                string retVal = m_sSelectedTimeCode;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sSelectedTimeCode = value;
                OnPropertyChanged("SelectedTimeCode");
                // Resolving the name through the index setter also rewrites the name. With codes
                // {"T1","T2"}, setting "T9" gives index 0 and the stored name becomes "T1". With
                // no time codes, the index becomes 0 and the name stays as given.
                SelectedTimeCodeIndex = GetSelectedTimeCodeIndex(value);
            }
        }

        public bool ShouldSerializeSelectedTimeCodeIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis));
        }

        public int SelectedTimeCodeIndex
        {
            get
            {
                // While the index is unset, it resolves as soon as a name or any time codes exist.
                // Because the lookup yields 0 on a miss, the cached index then becomes 0.
                if (m_iSelectedTimeCodeIndex == -1)
                {
                    if (!String.IsNullOrEmpty(SelectedTimeCode) || (Specs != null && Specs.TimeCodeArray != null && Specs.TimeCodeArray.Length > 0))
                    {
                        int iFoundIndex = GetSelectedTimeCodeIndex(SelectedTimeCode);
                        if (iFoundIndex != -1)
                        {
                            m_iSelectedTimeCodeIndex = iFoundIndex;
                        }

                    }
                }
                return m_iSelectedTimeCodeIndex;
            }
            set
            {
                m_iSelectedTimeCodeIndex = value;
                OnPropertyChanged("SelectedTimeCodeIndex");

                // Copies the time code at the new index into the name field when the index is in
                // range, without raising notification for SelectedTimeCode.
                if (Specs != null && Specs.TimeCodeArray != null && Specs.TimeCodeArray.Length > 0)
                {
                    int iCnt = Specs.TimeCodeArray.Count();

                    if (iCnt > 0 && value >= 0 && value < iCnt)
                    {
                        m_sSelectedTimeCode = Specs.TimeCodeArray[value];
                    }
                }
            }
        }

        public bool ShouldSerializeDisplayTextLabels()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis);
        }

        private bool m_bDisplayTextLabels;
        public bool DisplayTextLabels
        {
            get { return m_bDisplayTextLabels; }
            set
            {
                m_bDisplayTextLabels = value;
                OnPropertyChanged("DisplayTextLabels");
            }
        }

        public bool ShouldSerializeLineplotsOfScores()
        {
            // The score and loading plot options from here to ScatterplotsOfLoadings follow the
            // general !IsMSPCAnalysis rule.
            return !IsMSPCAnalysis;
        }

        private bool m_bLineplotsOfScores;
        public bool LineplotsOfScores
        {
            get { return m_bLineplotsOfScores; }
            set
            {
                m_bLineplotsOfScores = value;
                OnPropertyChanged("LineplotsOfScores");
            }
        }

        public bool ShouldSerializeScoreControlSpreadsheet()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bScoreControlSpreadsheet;
        public bool ScoreControlSpreadsheet
        {
            get { return m_bScoreControlSpreadsheet; }
            set
            {
                m_bScoreControlSpreadsheet = value;
                OnPropertyChanged("ScoreControlSpreadsheet");
            }
        }

        public bool ShouldSerializeLineplotsOfLoadings()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bLineplotsOfLoadings;
        public bool LineplotsOfLoadings
        {
            get { return m_bLineplotsOfLoadings; }
            set
            {
                m_bLineplotsOfLoadings = value;
                OnPropertyChanged("LineplotsOfLoadings");
            }
        }

        public bool ShouldSerializeScatterplotsOfScores()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bScatterplotsOfScores;
        public bool ScatterplotsOfScores
        {
            get { return m_bScatterplotsOfScores; }
            set
            {
                m_bScatterplotsOfScores = value;
                OnPropertyChanged("ScatterplotsOfScores");
            }
        }

        public bool ShouldSerializeScoreScatterSpreadsheet()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bScoreScatterSpreadsheet;
        public bool ScoreScatterSpreadsheet
        {
            get { return m_bScoreScatterSpreadsheet; }
            set
            {
                m_bScoreScatterSpreadsheet = value;
                OnPropertyChanged("ScoreScatterSpreadsheet");
            }
        }

        public bool ShouldSerializeScatterplotsOfLoadings()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bScatterplotsOfLoadings;
        public bool ScatterplotsOfLoadings
        {
            get { return m_bScatterplotsOfLoadings; }
            set
            {
                m_bScatterplotsOfLoadings = value;
                OnPropertyChanged("ScatterplotsOfLoadings");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableScatterEntities
        {
            get
            {
                // TMPCA and TMPLS always enable scatter entities. Other types need both component
                // lists filled and both selection indices at 0 or above; for example, with three
                // components, first index 0 and second index -1, the result is false.
                return (IsTMPCAAnalysis || IsTMPLSAnalysis ||
                    ((FirstListOfComponents != null && FirstListOfComponents.Count > 0
                    && SelectedFirstListOfComponentsIndex >= 0)
                    &&
                        (SecondListOfComponents != null && SecondListOfComponents.Count > 0
                        && SelectedSecondListOfComponentsIndex >= 0)));
            }
        }

        /// <summary>
        /// The biplot and plot-label options are written only for PCA or PLS analyses.
        /// </summary>
        public bool ShouldSerializeBiplot()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        /// <summary>
        /// Starts true, as does StandardizedBiplot.
        /// </summary>
        private bool m_bBiplot = true;
        public bool Biplot
        {
            get { return m_bBiplot; }
            set
            {
                m_bBiplot = value;
                OnPropertyChanged("Biplot");
            }
        }

        public bool ShouldSerializeStandardizedBiplot()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bStandardizedBiplot = true;
        public bool StandardizedBiplot
        {
            get { return m_bStandardizedBiplot; }
            set
            {
                m_bStandardizedBiplot = value;
                OnPropertyChanged("StandardizedBiplot");
            }
        }

        public bool ShouldSerializeBiplotVariables()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private string m_sBiplotVariables;
        public string BiplotVariables
        {
            get
            {
                // Same macro quoting as the other name properties. The setter stores the text
                // without notification.
                string retVal = m_sBiplotVariables;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sBiplotVariables = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableBiplot
        {
            // Enabled as soon as the quick specifications are reachable; no other condition is
            // checked.
            get { return (Specs != null); }
        }

        public bool ShouldSerializeComputeScoreLimitFromStdDev()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Starts true, so a new node computes score limits from standard deviations, and the
        /// maxima resolve to 10.0 and 8.0.
        /// </summary>
        private bool m_bComputeScoreLimitFromStdDev = true;
        public bool ComputeScoreLimitFromStdDev
        {
            get { return m_bComputeScoreLimitFromStdDev; }
            set
            {
                m_bComputeScoreLimitFromStdDev = value;
                OnPropertyChanged("ComputeScoreLimitFromStdDev");

                // Switching on loads maxima of 10/8 and defaults of 3/2 through the UI properties,
                // which skip the range check, then clears probability mode. That inner false
                // assignment does nothing further, so the two setters do not bounce. Switching off
                // changes nothing else, so both modes can end up false.
                if (value)
                {
                    ScoreControlLimitMax = 10.0;
                    ScoreWarningLimitMax = 8.0;
                    ScoreControlLimitUI = PLOT_CONTROL_LIMIT_STDDEVIATION_DEFAULT;
                    ScoreWarningLimitUI = PLOT_WARNING_LIMIT_STDDEVIATION_DEFAULT;
                    ComputeScoreLimitFromP = false;
                }
            }
        }

        public bool ShouldSerializeComputeScoreLimitFromP()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bComputeScoreLimitFromP;
        public bool ComputeScoreLimitFromP
        {
            get { return m_bComputeScoreLimitFromP; }
            set
            {
                m_bComputeScoreLimitFromP = value;
                OnPropertyChanged("ComputeScoreLimitFromP");

                // Switching on loads a maximum of 1.0 for both limits and defaults of 0.99/0.95,
                // then clears std-dev mode. Switching off changes nothing else.
                if (value)
                {
                    ScoreControlLimitMax = 1.0;
                    ScoreWarningLimitMax = 1.0;
                    ScoreControlLimitUI = PLOT_CONTROL_LIMIT_FROMP_DEFAULT;
                    ScoreWarningLimitUI = PLOT_WARNING_LIMIT_FROMP_DEFAULT;
                    ComputeScoreLimitFromStdDev = false;
                }
            }
        }

        public bool ShouldSerializeScoreControlLimitUI()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Shares m_dScoreControlLimit with ScoreControlLimit. This is the property XmlSerializer
        /// writes, under the element name ScoreControlLimit, and the one the mode switches use. It
        /// raises notification and accepts any value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ScoreControlLimit")]
        public double ScoreControlLimitUI
        {
            get { return m_dScoreControlLimit; }
            set
            {
                m_dScoreControlLimit = value;
                OnPropertyChanged("ScoreControlLimitUI");
            }
        }

        /// <summary>
        /// XmlIgnore twin of ScoreControlLimitUI over the same field. It validates on set but
        /// raises no notification.
        /// </summary>
        private double m_dScoreControlLimit = PLOT_CONTROL_LIMIT_STDDEVIATION_DEFAULT;
        [System.Xml.Serialization.XmlIgnore]
        public double ScoreControlLimit
        {
            get { return m_dScoreControlLimit; }
            set
            {
                // The range is enforced only when a maximum is known, meaning above 0. In std-dev
                // mode, 12 throws, with the message formatted with 10; in probability mode, 0.99
                // passes. With neither mode set, the maximum stays 0 and any value is accepted.
                if (ScoreControlLimitMax > 0.0)
                {
                    if (value < 0.5 || value > ScoreControlLimitMax)
                    {
                        throw new System.Exception(String.Format(Resource.ERR_PLSPCANIPALS_CONTROLLIMITVALUEVALIDATIONMSG,
                            ScoreControlLimitMax));
                    }
                }

                m_dScoreControlLimit = value;
            }
        }


        public bool ShouldSerializeScoreWarning()
        {
            return !(IsMSPCAnalysis);
        }

        private bool m_bScoreWarning;
        public bool ScoreWarning
        {
            get { return m_bScoreWarning; }
            set
            {
                m_bScoreWarning = value;
                OnPropertyChanged("ScoreWarning");
            }
        }

        public bool ShouldSerializeScoreWarningLimitUI()
        {
            return !(IsMSPCAnalysis);
        }

        /// <summary>
        /// Unvalidated, notifying twin of ScoreWarningLimit over the same field, written under the
        /// element name ScoreWarningLimit.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ScoreWarningLimit")]
        public double ScoreWarningLimitUI
        {
            get { return m_dScoreWarningLimit; }
            set
            {
                m_dScoreWarningLimit = value;
                OnPropertyChanged("ScoreWarningLimitUI");
            }
        }

        private double m_dScoreWarningLimit = PLOT_WARNING_LIMIT_STDDEVIATION_DEFAULT;
        [System.Xml.Serialization.XmlIgnore]
        public double ScoreWarningLimit
        {
            get { return m_dScoreWarningLimit; }
            set
            {
                // Same rule as the control limit: the value must lie between 0.5 and the warning
                // maximum when that maximum is above 0. In std-dev mode, 9 throws because the
                // maximum is 8.
                if (ScoreWarningLimitMax > 0.0)
                {
                    if (value < 0.5 || value > ScoreWarningLimitMax)
                    {
                        throw new System.Exception(String.Format(Resource.ERR_PLSPCANIPALS_WARNINGLIMITVALUEVALIDATIONMSG,
                            ScoreWarningLimitMax));
                    }
                }

                m_dScoreWarningLimit = value;
            }
        }

        public bool ShouldSerializeScoreControlLimitMax()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        /// <summary>
        /// 0.0 stands for unset. The first read fills it from the current mode, 10 for std-dev and
        /// 1 for probability, and stores it. Later mode changes depend on the mode setters to
        /// overwrite it.
        /// </summary>
        private double m_dScoreControlLimitMax = 0.0;
        public double ScoreControlLimitMax
        {
            get
            {
                if (m_dScoreControlLimitMax == 0.0)
                {
                    if (ComputeScoreLimitFromStdDev)
                        m_dScoreControlLimitMax = 10.0;
                    else if (ComputeScoreLimitFromP)
                        m_dScoreControlLimitMax = 1.0;
                }
                return m_dScoreControlLimitMax;
            }
            set
            {
                m_dScoreControlLimitMax = value;
                OnPropertyChanged("ScoreControlLimitMax");
            }
        }

        public bool ShouldSerializeScoreWarningLimitMax()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        /// <summary>
        /// Resolved like ScoreControlLimitMax, but std-dev mode gives 8 instead of 10.
        /// </summary>
        private double m_dScoreWarningLimitMax = 0.0;
        public double ScoreWarningLimitMax
        {
            get
            {
                if (m_dScoreWarningLimitMax == 0.0)
                {
                    if (ComputeScoreLimitFromStdDev)
                        m_dScoreWarningLimitMax = 8.0;
                    else if (ComputeScoreLimitFromP)
                        m_dScoreWarningLimitMax = 1.0;
                }
                return m_dScoreWarningLimitMax;
            }
            set
            {
                m_dScoreWarningLimitMax = value;
                OnPropertyChanged("ScoreWarningLimitMax");
            }
        }

        /// <summary>
        /// Raises all three label properties, because each label setter can clear the other two
        /// fields directly, without going through their setters.
        /// </summary>
        private void NotifyPlotLabels()
        {
            OnPropertyChanged("NoLabels");
            OnPropertyChanged("LabelWithNames");
            OnPropertyChanged("LabelWithNumbers");
        }

        public bool ShouldSerializeNoLabels()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        /// <summary>
        /// Starts true. Setting any one of the three label options to true clears the other two,
        /// like a radio group. Setting one to false changes only that one, so all three can end up
        /// false.
        /// </summary>
        private bool m_bNoLabels = true;
        public bool NoLabels
        {
            get { return m_bNoLabels; }
            set
            {
                m_bNoLabels = value;
                if (value)
                {
                    m_bLabelWithNumbers = false;
                    m_bLabelWithNames = false;
                }
                NotifyPlotLabels();
            }
        }

        public bool ShouldSerializeLabelWithNumbers()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bLabelWithNumbers = false;
        public bool LabelWithNumbers
        {
            get { return m_bLabelWithNumbers; }
            set
            {
                m_bLabelWithNumbers = value;
                if (value)
                {
                    m_bNoLabels = false;
                    m_bLabelWithNames = false;
                }
                NotifyPlotLabels();
            }
        }

        public bool ShouldSerializeLabelWithNames()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bLabelWithNames = false;
        public bool LabelWithNames
        {
            get { return m_bLabelWithNames; }
            set
            {
                m_bLabelWithNames = value;
                if (value)
                {
                    m_bNoLabels = false;
                    m_bLabelWithNumbers = false;
                }
                NotifyPlotLabels();
            }
        }

        /// <summary>
        /// Rebuilds both component lists from NumberOfModels. With 3 models, each list gets three
        /// entries named from the resource text followed by 1, 2 and 3. The first list holds
        /// unselected multi-select items and the second holds plain strings. Both are cleared
        /// first, so earlier selections in the first list are lost, and zero or negative
        /// NumberOfModels leaves them empty.
        /// </summary>
        public void PopulateComponentLists()
        {
            m_sFirstListOfComponents.Clear();
            m_sSecondListOfComponents.Clear();

            if (m_iNumberOfModels > 0)
            {
                for (int i = 0; i < m_iNumberOfModels; i++)
                {
                    // The resource text becomes part of the format string, followed by a space and
                    // the 1-based number.
                    string component = string.Format(Resource.RES_PLSPCANIPALS_COMPONENTITEMNAME + " {0}", (i + 1));

                    MultipleSelectionItem4Var multipleSelectionItem4Var = new MultipleSelectionItem4Var();
                    multipleSelectionItem4Var.IsSelected = false;
                    multipleSelectionItem4Var.Content = component;

                    m_sFirstListOfComponents.Add(multipleSelectionItem4Var);
                    m_sSecondListOfComponents.Add(component);
                }
            }
        }

        public bool ShouldSerializeNumberOfModels()
        {
            return (!(IsMSPCAnalysis));
        }

        private int m_iNumberOfModels;
        /// <summary>
        /// Setting the count neither rebuilds the lists nor notifies. PopulateComponentLists has to
        /// be called, and the SelectedFirstListOfComponents setter does so when the first list is
        /// empty.
        /// </summary>
        public int NumberOfModels
        {
            get { return m_iNumberOfModels; }
            set
            {
                m_iNumberOfModels = value;
            }
        }

        public bool ShouldSerializeFirstListOfComponents()
        {
            return (!(IsMSPCAnalysis) && IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        /// <summary>
        /// Multi-select list. Which components are chosen lives in each item's IsSelected flag, not
        /// in the index property.
        /// </summary>
        private ObservableCollection<MultipleSelectionItem4Var> m_sFirstListOfComponents = new ObservableCollection<MultipleSelectionItem4Var>();
        public ObservableCollection<MultipleSelectionItem4Var> FirstListOfComponents
        {
            get { return m_sFirstListOfComponents; }
            set
            {
                m_sFirstListOfComponents = value;
            }
        }

        public bool ShouldSerializeSelectedFirstListOfComponentsIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !(IsMSPCAnalysis));
        }

        private int m_iSelectedFirstListOfComponentsIndex = -1;
        public int SelectedFirstListOfComponentsIndex
        {
            get { return m_iSelectedFirstListOfComponentsIndex; }
            // Marks the item at the new index as selected and never deselects others. It then
            // rebuilds the selection text from every selected item as 1-based numbers: with items
            // 0 and 2 selected, the text is "1 3 " before trimming. Each += passes through the
            // SelectedFirstListOfComponents setter, which re-marks the listed items.
            set
            {
                m_iSelectedFirstListOfComponentsIndex = value;
                OnPropertyChanged("SelectedFirstListOfComponentsIndex");

                if (FirstListOfComponents.Count > 0)
                {
                    SelectedFirstListOfComponents = string.Empty;
                    for (int i = 0; i < FirstListOfComponents.Count; i++)
                    {
                        // make sense for singleselection: only one is selected (the one selected in list for xml and macro)
                        //the relay command updates the object in the dictionary (which one is actually checked in the UI
                        if (m_iSelectedFirstListOfComponentsIndex == i && !FirstListOfComponents[i].IsSelected)
                        {
                            FirstListOfComponents[i].IsSelected = true;
                        }

                        if (FirstListOfComponents[i].IsSelected)
                        {
                            SelectedFirstListOfComponents += string.Format("{0} ", (i + 1));
                        }

                    }
                }

                if (!String.IsNullOrEmpty(SelectedFirstListOfComponents))
                {
                    // TrimEnd with an empty character array trims white space, which drops the
                    // trailing space the loop leaves, so "1 3 " becomes "1 3".
                    m_sSelectedFirstListOfComponents = SelectedFirstListOfComponents.TrimEnd(new char[] { });
                }
                else if (m_iSelectedSecondListOfComponentsIndex >= 0)
                {
                    // When no item is selected, the text falls back to the second list's stored
                    // index, which is 0-based, formatted as a number.
                    m_sSelectedFirstListOfComponents = String.Format("{0}", m_iSelectedSecondListOfComponentsIndex);
                }

                // EnableScatterEntities depends on this index, so it is re-raised after every
                // change.
                OnPropertyChanged("EnableScatterEntities");
            }
        }

        public bool ShouldSerializeSelectedFirstListOfComponents()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !(IsMSPCAnalysis));
        }

        private string m_sSelectedFirstListOfComponents;
        public string SelectedFirstListOfComponents
        {
            get
            {
                string retVal = m_sSelectedFirstListOfComponents;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(retVal))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sSelectedFirstListOfComponents = value;

                // Parses space-separated 1-based component numbers and marks each matching item
                // selected, first building the lists if NumberOfModels is set but the first list
                // is empty. For "1 3" with four components, items 0 and 2 become selected. Tokens
                // that are not integers or are out of range are skipped, nothing is deselected,
                // and text with more tokens than components marks nothing.
                if (!string.IsNullOrEmpty(m_sSelectedFirstListOfComponents))
                {
                    string[] splitted = m_sSelectedFirstListOfComponents.Split(new char[] { ' ' });
                    if (splitted != null)
                    {
                        if (NumberOfModels > 0 && FirstListOfComponents.Count == 0)
                        {
                            PopulateComponentLists();
                        }

                        int iSplittedCnt = splitted.Length;
                        int iListCnt = FirstListOfComponents.Count;
                        if (iSplittedCnt > 0 && iListCnt > 0 && iSplittedCnt <= iListCnt)
                        {
                            for (int i = 0; i < iSplittedCnt; i++)
                            {
                                int iModelNum = -1;
                                if (Int32.TryParse(splitted[i], out iModelNum) && iModelNum > 0 && iModelNum <= iListCnt)
                                {
                                    FirstListOfComponents[iModelNum - 1].IsSelected = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-select counterpart of the first list, holding plain component names.
        /// </summary>
        public bool ShouldSerializeSecondListOfComponents()
        {
            return (!(IsMSPCAnalysis) && IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private ObservableCollection<string> m_sSecondListOfComponents = new ObservableCollection<string>();
        public ObservableCollection<string> SecondListOfComponents
        {
            get { return m_sSecondListOfComponents; }
            set
            {
                m_sSecondListOfComponents = value;
            }
        }

        public bool ShouldSerializeSelectedSecondListOfComponentsIndex()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !(IsMSPCAnalysis));
        }

        private int m_iSelectedSecondListOfComponentsIndex = -1;
        public int SelectedSecondListOfComponentsIndex
        {
            get { return m_iSelectedSecondListOfComponentsIndex; }
            set
            {
                // Keeps the 1-based text in step, so index 1 gives "2". It also notifies
                // EnableListsOfComponents, EnableScatterEntities and
                // EnableSelectedControlComponent. A negative index leaves the text unchanged.
                m_iSelectedSecondListOfComponentsIndex = value;
                OnPropertyChanged("SelectedSecondListOfComponentsIndex");

                OnPropertyChanged("EnableListsOfComponents");

                if (m_iSelectedSecondListOfComponentsIndex > -1)
                {
                    m_sSelectedSecondListOfComponents = String.Format("{0}", m_iSelectedSecondListOfComponentsIndex + 1);
                }

                OnPropertyChanged("EnableScatterEntities");
                OnPropertyChanged("EnableSelectedControlComponent");
            }
        }

        public bool ShouldSerializeSelectedSecondListOfComponents()
        {
            return !(IsMSPCAnalysis);
        }

        private string m_sSelectedSecondListOfComponents;
        public string SelectedSecondListOfComponents
        {
            get
            {
                string retVal = m_sSelectedSecondListOfComponents;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(retVal))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                // Parses the 1-based number and sets the 0-based index, so "2" gives 1, without
                // notification. This happens only when the number lies within the populated second
                // list, so the list must be filled first for the index to be set.
                m_sSelectedSecondListOfComponents = value;
                int iComponentNum = -1;
                if (Int32.TryParse(value, out iComponentNum))
                {
                    int iListCnt = SecondListOfComponents.Count;
                    if (iComponentNum > 0 && iListCnt > 0 && iComponentNum <= iListCnt)
                    {
                        m_iSelectedSecondListOfComponentsIndex = iComponentNum - 1;
                    }
                }
            }
        }

        public bool ShouldSerializeSelectFirstListForX()
        {
            // The four axis-list choices are written only for TMPLS and PLS analyses. Both ForX
            // options start true and both ForY options start false.
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bSelectFirstListForX = true;
        public bool SelectFirstListForX
        {
            get { return m_bSelectFirstListForX; }
            set
            {
                m_bSelectFirstListForX = value;
                OnPropertyChanged("SelectFirstListForX");
            }
        }

        public bool ShouldSerializeSelectFirstListForY()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bSelectFirstListForY;
        public bool SelectFirstListForY
        {
            get { return m_bSelectFirstListForY; }
            set
            {
                m_bSelectFirstListForY = value;
                OnPropertyChanged("SelectFirstListForY");
            }
        }

        public bool ShouldSerializeSelectSecondListForX()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bSelectSecondListForX = true;
        public bool SelectSecondListForX
        {
            get { return m_bSelectSecondListForX; }
            set
            {
                m_bSelectSecondListForX = value;
                OnPropertyChanged("SelectSecondListForX");
            }
        }

        public bool ShouldSerializeSelectSecondListForY()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bSelectSecondListForY;
        public bool SelectSecondListForY
        {
            get { return m_bSelectSecondListForY; }
            set
            {
                m_bSelectSecondListForY = value;
                OnPropertyChanged("SelectSecondListForY");
            }
        }

        /// <summary>
        /// Has no ShouldSerialize method, so it is written for every analysis type.
        /// </summary>
        private bool m_bUseOriginalScale;
        public bool UseOriginalScale
        {
            get { return m_bUseOriginalScale; }
            set
            {
                m_bUseOriginalScale = value;
                OnPropertyChanged("UseOriginalScale");
            }
        }

        public bool ShouldSerializePredictions()
        {
            // Predictions and Residuals are written for every analysis type except TMPLS.
            return (!(IsTMPLSAnalysis));
        }

        private bool m_bPredictions;
        public bool Predictions
        {
            get { return m_bPredictions; }
            set
            {
                m_bPredictions = value;
                OnPropertyChanged("Predictions");
            }
        }

        public bool ShouldSerializeResiduals()
        {
            return (!(IsTMPLSAnalysis));
        }

        private bool m_bResiduals;
        public bool Residuals
        {
            get { return m_bResiduals; }
            set
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
            }
        }

        public bool ShouldSerializeScreePlotOfEigenvalues()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bScreePlotOfEigenvalues;
        public bool ScreePlotOfEigenvalues
        {
            get { return m_bScreePlotOfEigenvalues; }
            set
            {
                m_bScreePlotOfEigenvalues = value;
                OnPropertyChanged("ScreePlotOfEigenvalues");
            }
        }

        public bool ShouldSerializeNumberOfEigenvaluesToPlot()
        {
            return (!(IsMSPCAnalysis));
        }

        /// <summary>
        /// Defaults to 1, with no bounds check in the setter.
        /// </summary>
        private int m_iNumberOfEigenvaluesToPlot = 1;
        public int NumberOfEigenvaluesToPlot
        {
            get { return m_iNumberOfEigenvaluesToPlot; }
            set
            {
                m_iNumberOfEigenvaluesToPlot = value;
                OnPropertyChanged("NumberOfEigenvaluesToPlot");
            }
        }

        public bool ShouldSerializeCoefficients()
        {
            // Coefficients are written only for the PLS kinds: BMPLS, TMPLS and PLS.
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bCoefficients;
        public bool Coefficients
        {
            get { return m_bCoefficients; }
            set
            {
                m_bCoefficients = value;
                OnPropertyChanged("Coefficients");
            }
        }

        public bool ShouldSerializeEigenvalues()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bEigenvalues;
        public bool Eigenvalues
        {
            get { return m_bEigenvalues; }
            set
            {
                m_bEigenvalues = value;
                OnPropertyChanged("Eigenvalues");
            }
        }

        public bool ShouldSerializeXScoreSpreadsheet()
        {
            // X and Y score spreadsheets are written for the PLS kinds and for MSPC.
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsPLSAnalysis || IsMSPCAnalysis);
        }

        private bool m_bXScoreSpreadsheet;
        public bool XScoreSpreadsheet
        {
            get { return m_bXScoreSpreadsheet; }
            set
            {
                m_bXScoreSpreadsheet = value;
                OnPropertyChanged("XScoreSpreadsheet");
            }
        }

        public bool ShouldSerializeYScoreSpreadsheet()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsPLSAnalysis || IsMSPCAnalysis);
        }

        private bool m_bYScoreSpreadsheet;
        public bool YScoreSpreadsheet
        {
            get { return m_bYScoreSpreadsheet; }
            set
            {
                m_bYScoreSpreadsheet = value;
                OnPropertyChanged("YScoreSpreadsheet");
            }
        }

        public bool ShouldSerializeScoreSpreadsheet()
        {
            // The plain score spreadsheet is written only for TMPCA and PCA.
            return (IsTMPCAAnalysis || IsPCAAnalysis);
        }

        private bool m_bScoreSpreadsheet;
        public bool ScoreSpreadsheet
        {
            get { return m_bScoreSpreadsheet; }
            set
            {
                m_bScoreSpreadsheet = value;
                OnPropertyChanged("ScoreSpreadsheet");
            }
        }

        public bool ShouldSerializeLoadingSpreadsheet()
        {
            return (!(IsMSPCAnalysis));
        }

        private bool m_bLoadingSpreadsheet;
        public bool LoadingSpreadsheet
        {
            get { return m_bLoadingSpreadsheet; }
            set
            {
                m_bLoadingSpreadsheet = value;
                OnPropertyChanged("LoadingSpreadsheet");
            }
        }

        /// <summary>
        /// The Y loading spreadsheet is written for TMPLS and PLS, and the X weight spreadsheet
        /// below for all three PLS kinds.
        /// </summary>
        public bool ShouldSerializeYLoadingSpreadsheet()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bYLoadingSpreadsheet;
        public bool YLoadingSpreadsheet
        {
            get { return m_bYLoadingSpreadsheet; }
            set
            {
                m_bYLoadingSpreadsheet = value;
                OnPropertyChanged("YLoadingSpreadsheet");
            }
        }

        public bool ShouldSerializeXWeightSpreadsheet()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bXWeightSpreadsheet;
        public bool XWeightSpreadsheet
        {
            get { return m_bXWeightSpreadsheet; }
            set
            {
                m_bXWeightSpreadsheet = value;
                OnPropertyChanged("XWeightSpreadsheet");
            }
        }

        public bool ShouldSerializeDescriptiveStatistics()
        {
            // Descriptive statistics and scaled data are written for every analysis type except
            // TMPLS and MSPC.
            return (!(IsTMPLSAnalysis) && !(IsMSPCAnalysis));
        }

        private bool m_bDescriptiveStatistics;
        public bool DescriptiveStatistics
        {
            get { return m_bDescriptiveStatistics; }
            set
            {
                m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }

        public bool ShouldSerializeScaledData()
        {
            return (!(IsTMPLSAnalysis) && !(IsMSPCAnalysis));
        }

        private bool m_bScaledData;
        public bool ScaledData
        {
            get { return m_bScaledData; }
            set
            {
                m_bScaledData = value;
                OnPropertyChanged("ScaledData");
            }
        }

        public bool ShouldSerializeDToModelSpreadsheet()
        {
            // The DToModel spreadsheet is written for BMPLS, TMPCA, PCA and MSPC. Its line and bar
            // charts below use the same set without MSPC.
            return (IsBMPLSAnalysis || IsTMPCAAnalysis || IsPCAAnalysis || IsMSPCAnalysis);
        }

        private bool m_bDToModelSpreadsheet;
        public bool DToModelSpreadsheet
        {
            get { return m_bDToModelSpreadsheet; }
            set
            {
                m_bDToModelSpreadsheet = value;
                OnPropertyChanged("DToModelSpreadsheet");
            }
        }

        public bool ShouldSerializeLineplotsOfDToModel()
        {
            return (IsBMPLSAnalysis || IsTMPCAAnalysis || IsPCAAnalysis);
        }

        private bool m_bLineplotsOfDToModel;
        public bool LineplotsOfDToModel
        {
            get { return m_bLineplotsOfDToModel; }
            set
            {
                m_bLineplotsOfDToModel = value;
                OnPropertyChanged("LineplotsOfDToModel");
            }
        }

        public bool ShouldSerializeBarChartOfDToModel()
        {
            return (IsBMPLSAnalysis || IsTMPCAAnalysis || IsPCAAnalysis);
        }

        private bool m_bBarChartOfDToModel;
        public bool BarChartOfDToModel
        {
            get { return m_bBarChartOfDToModel; }
            set
            {
                m_bBarChartOfDToModel = value;
                OnPropertyChanged("BarChartOfDToModel");
            }
        }

        public bool ShouldSerializeDToModelSpreadsheetX()
        {
            // The X and Y DToModel variants, as spreadsheet, line plot and bar chart, are written
            // only for TMPLS and PLS.
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bDToModelSpreadsheetX;
        public bool DToModelSpreadsheetX
        {
            get { return m_bDToModelSpreadsheetX; }
            set
            {
                m_bDToModelSpreadsheetX = value;
                OnPropertyChanged("DToModelSpreadsheetX");
            }
        }

        public bool ShouldSerializeLineplotsOfDToModelX()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bLineplotsOfDToModelX;
        public bool LineplotsOfDToModelX
        {
            get { return m_bLineplotsOfDToModelX; }
            set
            {
                m_bLineplotsOfDToModelX = value;
                OnPropertyChanged("LineplotsOfDToModelX");
            }
        }

        public bool ShouldSerializeBarChartOfDToModelX()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bBarChartOfDToModelX;
        public bool BarChartOfDToModelX
        {
            get { return m_bBarChartOfDToModelX; }
            set
            {
                m_bBarChartOfDToModelX = value;
                OnPropertyChanged("BarChartOfDToModelX");
            }
        }

        public bool ShouldSerializeDToModelSpreadsheetY()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bDToModelSpreadsheetY;
        public bool DToModelSpreadsheetY
        {
            get { return m_bDToModelSpreadsheetY; }
            set
            {
                m_bDToModelSpreadsheetY = value;
                OnPropertyChanged("DToModelSpreadsheetY");
            }
        }

        public bool ShouldSerializeLineplotsOfDToModelY()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bLineplotsOfDToModelY;
        public bool LineplotsOfDToModelY
        {
            get { return m_bLineplotsOfDToModelY; }
            set
            {
                m_bLineplotsOfDToModelY = value;
                OnPropertyChanged("LineplotsOfDToModelY");
            }
        }

        public bool ShouldSerializeBarChartOfDToModelY()
        {
            return (IsTMPLSAnalysis || IsPLSAnalysis);
        }

        private bool m_bBarChartOfDToModelY;
        public bool BarChartOfDToModelY
        {
            get { return m_bBarChartOfDToModelY; }
            set
            {
                m_bBarChartOfDToModelY = value;
                OnPropertyChanged("BarChartOfDToModelY");
            }
        }

        public bool ShouldSerializeVariableTrajectoryPlot()
        {
            // The trajectory options are written for the batch kinds, BMPLS, TMPLS and TMPCA, and
            // for MSPC.
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis || IsMSPCAnalysis);
        }

        private bool m_bVariableTrajectoryPlot;
        public bool VariableTrajectoryPlot
        {
            get { return m_bVariableTrajectoryPlot; }
            set
            {
                m_bVariableTrajectoryPlot = value;
                OnPropertyChanged("VariableTrajectoryPlot");
                // Switching the plot off clears the batch field directly, so
                // SelectedBatchesForTrajectoryPlotArray's null handling, which would switch the
                // plot off again, does not run.
                if (!value)
                    m_sSelectedBatchesForTrajectoryPlotArray = null;
            }
        }

        public bool ShouldSerializeVariableTrajectorySpreadsheet()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis || IsMSPCAnalysis);
        }

        private bool m_bVariableTrajectorySpreadsheet;
        public bool VariableTrajectorySpreadsheet
        {
            get { return m_bVariableTrajectorySpreadsheet; }
            set
            {
                m_bVariableTrajectorySpreadsheet = value;
                OnPropertyChanged("VariableTrajectorySpreadsheet");
            }
        }

        public bool ShouldSerializeTrajectoryVariable()
        {
            return (IsBMPLSAnalysis || IsTMPLSAnalysis || IsTMPCAAnalysis || IsMSPCAnalysis);
        }

        /// <summary>
        /// Returns -1 on a miss, unlike GetSelectedTimeCodeIndex, and also when the name is empty
        /// or no trajectory variables exist.
        /// </summary>
        private int GetTrajectoryVariableIndex(string trajectoryVariable)
        {
            int iTrajectoryVariableIndex = -1;

            if (TrajectoryVariableArray != null && TrajectoryVariableArray.Length > 0)
            {
                string[] batches = TrajectoryVariableArray;
                int iCnt = batches.Length;

                if (iCnt > 0 && !String.IsNullOrEmpty(trajectoryVariable))
                {
                    for (int i = 0; i < iCnt; i++)
                    {
                        if (trajectoryVariable == batches[i])
                        {
                            iTrajectoryVariableIndex = i;
                            break;
                        }
                    }
                }
            }

            return iTrajectoryVariableIndex;
        }

        public bool ShouldSerializeTrajectoryVariableArray()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private string[] m_sTrajectoryVariableArray;
        public string[] TrajectoryVariableArray
        {
            get { return m_sTrajectoryVariableArray; }
            // Notifies EnableTrajectoryVariableSelection as well, but leaves the cached index and
            // name as they were.
            set
            {
                m_sTrajectoryVariableArray = value;
                OnPropertyChanged("TrajectoryVariableArray");
                OnPropertyChanged("EnableTrajectoryVariableSelection");
            }
        }

        private string m_sTrajectoryVariable;
        public string TrajectoryVariable
        {
            get
            {
                string retVal = m_sTrajectoryVariable;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    retVal = string.Format("\"{0}\"", retVal);
                }
                return retVal;
            }
            set
            {
                m_sTrajectoryVariable = value;
                OnPropertyChanged("TrajectoryVariable");

                // Resolves the index from the new name. On a miss, -1 goes through the index
                // setter, which leaves the name as given.
                TrajectoryVariableIndex = GetTrajectoryVariableIndex(value);
            }
        }

        public bool ShouldSerializeTrajectoryVariableIndex()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        private int m_iTrajectoryVariableIndex = -1;
        public int TrajectoryVariableIndex
        {
            get
            {
                // While the index is unset, a found name gives its position. A miss with variables
                // or a name available sets index 0 and clears the stored name to null, so a name
                // unknown to the array is dropped on the first read.
                if (m_iTrajectoryVariableIndex == -1)
                {
                    if (!String.IsNullOrEmpty(TrajectoryVariable) || (TrajectoryVariableArray != null && TrajectoryVariableArray.Length > 0))
                    {
                        int iFoundIndex = GetTrajectoryVariableIndex(TrajectoryVariable);
                        if (iFoundIndex != -1)
                        {
                            m_iTrajectoryVariableIndex = iFoundIndex;
                        }
                        else
                        {
                            m_iTrajectoryVariableIndex = 0;
                            m_sTrajectoryVariable = null;
                        }
                    }
                }

                // For MSPC, an index still at -1 at this point becomes 0.
                if (IsMSPCAnalysis && m_iTrajectoryVariableIndex == -1)
                {
                    m_iTrajectoryVariableIndex = 0;
                }

                return m_iTrajectoryVariableIndex;
            }
            set
            {
                // Stores the index unchecked and copies the matching variable into the name field
                // when it is in range, without raising name notification.
                m_iTrajectoryVariableIndex = value;
                OnPropertyChanged("TrajectoryVariableIndex");

                if (TrajectoryVariableArray != null)
                {
                    int iCnt = TrajectoryVariableArray.Length;

                    if (iCnt > 0 && value >= 0 && value < iCnt)
                    {
                        m_sTrajectoryVariable = TrajectoryVariableArray[value];
                    }
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool EnableTrajectoryVariableSelection
        {
            get
            {
                // True whenever the trajectory variable array has entries.
                return (TrajectoryVariableArray != null && TrajectoryVariableArray.Length > 0 ? true : false);
            }
        }

        public bool ShouldSerializeSelectedBatchesForTrajectoryPlotArray()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private string[] m_sSelectedBatchesForTrajectoryPlotArray;
        public string[] SelectedBatchesForTrajectoryPlotArray
        {
            get { return m_sSelectedBatchesForTrajectoryPlotArray; }
            set
            {
                // Assigning null also switches VariableTrajectoryPlot off. That setter clears this
                // field directly, so the two do not recurse.
                m_sSelectedBatchesForTrajectoryPlotArray = value;
                OnPropertyChanged("SelectedBatchesForTrajectoryPlotArray");

                if (value == null)
                    VariableTrajectoryPlot = false;
            }
        }

        public bool ShouldSerializeSelectedBatchesForTrajectoryPlotArrayStr()
        {
            // Written only while recording a macro for a batch analysis, and only while the
            // trajectory plot is on.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && (IsBMPLSAnalysis || IsTMPCAAnalysis || IsTMPLSAnalysis))
            {
                return VariableTrajectoryPlot;
            }
            return false;
        }

        /// <summary>
        /// Getter builds the macro text from the array through SupportFunctions.RecordArray, and
        /// returns null when the array is null or empty. The setter ignores its value, so this
        /// element never restores the array.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SelectedBatchesForTrajectoryPlot")]
        public string SelectedBatchesForTrajectoryPlotStr
        {
            get
            {
                string retVal = null;
                if (SelectedBatchesForTrajectoryPlotArray != null && SelectedBatchesForTrajectoryPlotArray.Length > 0)
                {
                    retVal = SupportFunctions.RecordArray(SelectedBatchesForTrajectoryPlotArray);
                }
                return retVal;
            }
            set
            {
                //nothing to do, ((this is a macro equivalent)
            }
        }

        /// <summary>
        /// The getter returns the macro text. The setter clears the array on null, which also turns
        /// the plot off, and otherwise converts the value through
        /// SupportFunctions.SetObjectValueOfArray&lt;string&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object SelectedBatchesForTrajectoryPlot //v 2.3.0
        {
            get { return SelectedBatchesForTrajectoryPlotStr; }
            set
            {
                if (value == null)
                {
                    SelectedBatchesForTrajectoryPlotArray = null;
                    return;
                }

                SelectedBatchesForTrajectoryPlotArray = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }

        public bool ShouldSerializeSelectedBatchesForScorePlotArray()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlAll));
        }

        private string[] m_sSelectedBatchesForScorePlotArray;
        public string[] SelectedBatchesForScorePlotArray
        {
            get { return m_sSelectedBatchesForScorePlotArray; }
            set
            {
                // Stores without notification. Assigning null switches off ScoreControlChart for
                // BMPLS or ScoreTrajectoryChart for MSPC, and those setters clear this field again
                // directly.
                m_sSelectedBatchesForScorePlotArray = value;
                if (value == null)
                {
                    if (IsBMPLSAnalysis)
                        ScoreControlChart = false;
                    if (IsMSPCAnalysis)
                        ScoreTrajectoryChart = false;
                }
            }
        }

        public bool ShouldSerializeSelectedBatchesForScorePlotArrayStr()
        {
            // Written while recording a macro for a batch analysis, whatever the chart flags are,
            // unlike the trajectory counterpart.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) &&
                (IsBMPLSAnalysis || IsTMPCAAnalysis || IsTMPLSAnalysis);
        }

        [System.Xml.Serialization.XmlElement("SelectedBatchesForScorePlot")]
        public string SelectedBatchesForScorePlotStr
        {
            get
            {
                string retVal = null;
                if (SelectedBatchesForScorePlotArray != null && SelectedBatchesForScorePlotArray.Length > 0)
                {
                    retVal = SupportFunctions.RecordArray(SelectedBatchesForScorePlotArray);
                }
                return retVal;
            }
            set
            {
                //nothing to do, ((this is a macro equivalent)
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public object SelectedBatchesForScorePlot //v 2.3.0
        {
            // Same pattern as SelectedBatchesForTrajectoryPlot: null clears the array, which
            // switches the score chart off for BMPLS or MSPC, and other values are converted into
            // the array.
            get { return SelectedBatchesForScorePlotStr; }
            set
            {
                if (value == null)
                {
                    SelectedBatchesForScorePlotArray = null;
                    return;
                }

                SelectedBatchesForScorePlotArray = SupportFunctions.SetObjectValueOfArray<string>(value);

            }
        }

        public bool ShouldSerializeSaveScores()
        {
            // Saving scores applies only to PCA and MSPC. Switching it off also clears the
            // variable text.
            return (IsPCAAnalysis || IsMSPCAnalysis);
        }

        private bool m_bSaveScores;
        public bool SaveScores
        {
            get { return m_bSaveScores; }
            set
            {
                m_bSaveScores = value;
                OnPropertyChanged("SaveScores");
                if (!value)
                    SaveScoresVariables = null;
            }
        }

        public bool ShouldSerializeSaveScoresVariables()
        {
            return (IsPCAAnalysis || IsMSPCAnalysis);
        }

        private string m_sSaveScoresVariables;
        public string SaveScoresVariables
        {
            get
            {
                string retVal = m_sSaveScoresVariables;
                // Quotes only non-empty text, so cleared variables stay null while recording.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(m_sSaveScoresVariables))
                {
                    retVal = string.Format("\"{0}\"", m_sSaveScoresVariables);
                }
                return retVal;
            }
            set
            {
                m_sSaveScoresVariables = value;
            }
        }

        public bool ShouldSerializeAutoRemovedVariables()
        {
            // The auto-removal options are written only for PCA or PLS analyses.
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bAutoRemovedVariables;
        public bool AutoRemovedVariables
        {
            get { return m_bAutoRemovedVariables; }
            set
            {
                m_bAutoRemovedVariables = value;
                OnPropertyChanged("AutoRemovedVariables");
            }
        }

        public bool ShouldSerializeAutoRemovedCases()
        {
            return (IsPCAAnalysis || IsPLSAnalysis);
        }

        private bool m_bAutoRemovedCases;
        public bool AutoRemovedCases
        {
            get { return m_bAutoRemovedCases; }
            set
            {
                m_bAutoRemovedCases = value;
                OnPropertyChanged("AutoRemovedCases");
            }
        }

        /// <summary>
        /// These overrides return false unconditionally, so the inherited options they govern are
        /// never written for this node, whatever the analysis type.
        /// </summary>
        public override bool ShouldSerializeCPP()
        {
            return (false);
        }

        public override bool ShouldSerializeSVB()
        {
            return (false);
        }

        public override bool ShouldSerializeCSharp()
        {
            return (false);
        }

        public override bool ShouldSerializeJava()
        {
            return (false);
        }

        public override bool ShouldSerializeSAS()
        {
            return (false);
        }

        public override bool ShouldSerializeSQLCSharp()
        {
            return (false);
        }

        public override bool ShouldSerializeTeraData()
        {
            return (false);
        }

        public override bool ShouldSerializeUDF()
        {
            return (false);
        }

        /// <summary>
        /// The same holds for the inherited risk, predictor-importance and tree options.
        /// </summary>
        public override bool ShouldSerializeRiskEstimate()
        {
            return (false);
        }

        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return (false);
        }

        public override bool ShouldSerializePredictorImportance()
        {
            return (false);
        }

        public override bool ShouldSerializeTreeGraphs()
        {
            return (false);
        }

        public override bool ShouldSerializeTreeStructures()
        {
            return (false);
        }

        public override bool ShouldSerializeStartTree()
        {
            return (false);
        }

        public override bool ShouldSerializeEndTree()
        {
            return (false);
        }

        /// <summary>
        /// The same holds for the inherited predicted-value and residual plots.
        /// </summary>
        public override bool ShouldSerializePredictedValues()
        {
            return (false);
        }

        public override bool ShouldSerializePredictedVsResidual()
        {
            return (false);
        }

        public override bool ShouldSerializeObservedVsPredicted()
        {
            return (false);
        }

        public override bool ShouldSerializeObservedVsResidual()
        {
            return (false);
        }

        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return (false);
        }

        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return (false);
        }

        /// <summary>
        /// The same holds for the four inherited data-set choices, none of which is written.
        /// </summary>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return (false);
        }

        public override bool ShouldSerializeAllSamples()
        {
            return (false);
        }

        public override bool ShouldSerializeTestDataSet()
        {
            return (false);
        }

        public override bool ShouldSerializePredictionDataSet()
        {
            return (false);
        }

        #endregion
    }
}
