/*
 * Holds the options of a deployment node's results: which predictions to produce and save, how
 * categories unknown to a model are handled, which lift, gains, profit, ROC and confusion-matrix
 * outputs to make, and where results are written back. Each property setter stores its backing
 * field and raises a property-change notification, and some setters also notify properties derived
 * from them. XmlIgnore attributes and ShouldSerialize methods decide what XML serialization
 * writes. When the macro-recording flag is set, several string getters wrap their value in double
 * quotes and some options are left out. Three boolean views over one unmatched-category mode form
 * a mutually exclusive choice. The write-back file name and the output field list are linked, so
 * changing the file or turning write-back off can clear the field list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;


using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment
{
    /// <summary>
    /// Results class for Rapid Deployment node
    /// </summary>
    [ComVisible(true), Guid("c9e2a0e7-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RapidDeploymentResults : ViewModelBase, IRapidDeploymentResults
    {
        #region member variables

        /// <summary>
        /// Fields initialised to true or 1 here are the defaults of a new object. The others start
        /// as false or null, or at the zero value of the enum.
        /// </summary>
        private bool m_bPredictedValues = true;
        private bool m_bSavePrediction;
        private string m_sSaveVariablesForPrediction;
        private bool m_bIncludePredictionProbability;
        private bool m_bAllowCategoryNamesAsVarLongNamesInPredProbsCols = true;
        private bool m_bModelFileList;
        private bool m_EvaluateLatestPMML;
        private Visibility m_EvaluateLatestPMMLVisibility;
        private STARapidDeployment.UnmatchedCategoryHandlingMode m_UnmatchedCategoryHandlingMode;
        private bool m_bGainsChart;
        private bool m_bLiftChartResponsePercentage;
        private bool m_bLiftChartLiftValue;
        private bool m_bLiftTableForAlltypes;
        private bool m_MergeConfusionMatrixResultsAcrossModels;
        private bool m_bCummulativeLiftCharts = true;
        private bool m_ConfusionMatrixPercentTotalCount = true;
        private bool m_ConfusionMatrixPercentRowCounts = true;
        private bool m_ConfusionMatrixPercentColumnCounts = true;
        private bool m_ConfusionMatrix;
        private bool m_bWriteBackToInput;
        private string m_sDataInputFileNameToWriteBack;
        private string m_sResultsOutputFields;
        private string[] m_ItemSourceCombobox;
        private string m_SelectedCategoryCode;
        private double m_dCostPerObservation = 1;
        private double m_dProfitPerCorrectClassification = 1;
        private bool m_bProfitChart;
        private bool m_bROCCurve;
        private bool m_OverlayROCCurves;
        private bool m_HasConnectedModels = true;
        private bool m_IncludeNodeID;
        private bool m_PredictCasesWithMissingInputs;
        private bool m_AnyTreeModel;
        private bool m_AnyCARTorCHAIDModel;

        #endregion

        #region helper showstoppers

        /// <summary>
        /// Gets the input descriptor.
        /// </summary>
        /// <value>The input descriptor.</value>
        internal virtual InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo inputDescriptor = null;

                // Gives null unless a parameters object with a model interface is present.
                // ParametersObject is cast to ViewModelMainBase, and the model is asked for the
                // input descriptor on every read, so nothing is cached.
                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    inputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);

                return inputDescriptor;
            }
        }
        #endregion 

        #region bound UI properties

        public bool PredictedValues
        {
            get { return m_bPredictedValues; }
            set
            {
                m_bPredictedValues = value;
                OnPropertyChanged("PredictedValues");
            }
        }
        public bool SavePrediction
        {
            get { return m_bSavePrediction; }
            set
            {                
                m_bSavePrediction = value;                
                OnPropertyChanged("SavePrediction");
            }
        }

        public string SaveVariablesForPrediction
        {
            get
            {
                string str = m_sSaveVariablesForPrediction;
                // While a macro is recorded, the value is emitted in double quotes. If an input
                // descriptor is available, the stored text is first turned into its display text
                // through TextDisplayForVariables; otherwise the raw stored value is quoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (InputDescriptor != null)
                        str = String.Format("\"{0}\"", InputDescriptor.TextDisplayForVariables(str).DefaultText);
                    else
                        str = String.Format("\"{0}\"", str);
                }
                return str;
            }

            set
            {
                m_sSaveVariablesForPrediction = value;
                OnPropertyChanged("SaveVariablesForPrediction");
            }
        }
        public bool IncludePredictionProbabilities
        {
            get { return m_bIncludePredictionProbability; }
            set
            {
                m_bIncludePredictionProbability = value;
                OnPropertyChanged("IncludePredictionProbabilities");
                // The enable flag for using category names as long names is computed from this
                // value, so its change is announced as well.
                OnPropertyChanged("EnableAllowCategoryNamesAsVarLongNamesInPredProbsCols");
            }
        }
                
        public bool AllowCategoryNamesAsVarLongNamesInPredProbsCols
        {
            get { return m_bAllowCategoryNamesAsVarLongNamesInPredProbsCols; }
            set
            {
                m_bAllowCategoryNamesAsVarLongNamesInPredProbsCols = value;
                OnPropertyChanged("AllowCategoryNamesAsVarLongNamesInPredProbsCols");
            }
        }

        public bool EvaluateLatestPMML
        {
            get { return m_EvaluateLatestPMML; }
            set
            {
                m_EvaluateLatestPMML = value;
                // Assigning this option, whether true or false, also resets unmatched-category
                // handling to scDefaultScoring through the LetModelHandle setter, which in turn
                // notifies all three handling flags.
                LetModelHandle = true;
                OnPropertyChanged("EvaluateLatestPMML");
            }
        }

        [XmlIgnore]
        public Visibility EvaluateLatestPMMLVisibility
        {
            get { return m_EvaluateLatestPMMLVisibility; }
            set
            {
                m_EvaluateLatestPMMLVisibility = value;
                OnPropertyChanged("EvaluateLatestPMMLVisibility");
            }
        }

        public bool ModelFileList
        {
            get { return m_bModelFileList; }
            set
            {
                m_bModelFileList = value;
                OnPropertyChanged("ModelFileList");
            }
        }

        #region Handling unmatched categories

        /// <summary>
        /// This is the only stored form of the handling choice. Setting it here raises a change
        /// only for this name, not for the three flags derived from it.
        /// </summary>
        public STARapidDeployment.UnmatchedCategoryHandlingMode UnmatchedCategoryHandling
        {
            get { return m_UnmatchedCategoryHandlingMode; }
            set {
                m_UnmatchedCategoryHandlingMode = value;
                OnPropertyChanged("UnmatchedCategoryHandling"); }
        }

        /// <summary>
        /// Notifies all three handling flags together, because a change of the shared mode can flip
        /// any of them.
        /// </summary>
        void NotifyHandlingMode()
        {
            OnPropertyChanged("LetModelHandle");
            OnPropertyChanged("Setprediction");
            OnPropertyChanged("Interrupt");
        }

        /// <summary>
        /// This flag and the two below are views of m_UnmatchedCategoryHandlingMode and are not
        /// serialized. Each getter is true only for its own mode, so at most one is true at a time.
        /// Assigning true switches the mode; assigning false leaves the mode unchanged but still
        /// raises the notifications.
        /// </summary>
        [XmlIgnore]
        public bool LetModelHandle
        {
            get { return m_UnmatchedCategoryHandlingMode == STARapidDeployment.UnmatchedCategoryHandlingMode.scDefaultScoring;  }
            set
            {
                if (value)
                    m_UnmatchedCategoryHandlingMode = STARapidDeployment.UnmatchedCategoryHandlingMode.scDefaultScoring;
                NotifyHandlingMode();
            }
        }
        [XmlIgnore]
        public bool Setprediction
        {
            get { return m_UnmatchedCategoryHandlingMode == STARapidDeployment.UnmatchedCategoryHandlingMode.scSetPredictionsToMissingData; }
            set
            {
                if (value)
                    m_UnmatchedCategoryHandlingMode = STARapidDeployment.UnmatchedCategoryHandlingMode.scSetPredictionsToMissingData;
                NotifyHandlingMode();
            }
        }
        [XmlIgnore]
        public bool Interrupt
        {
            get { return m_UnmatchedCategoryHandlingMode == STARapidDeployment.UnmatchedCategoryHandlingMode.scInterruptScoring; }
            set
            {
                if (value)
                    m_UnmatchedCategoryHandlingMode = STARapidDeployment.UnmatchedCategoryHandlingMode.scInterruptScoring;
                NotifyHandlingMode();
            }
        }
        #endregion
        public bool CummulativeLiftCharts
        {
            get { return m_bCummulativeLiftCharts; }
            set
            {
                m_bCummulativeLiftCharts = value;
                OnPropertyChanged("CummulativeLiftCharts");
            }
        }
        public bool GainsChart
        {
            get { return m_bGainsChart; }
            set
            { 
                m_bGainsChart = value;
                OnPropertyChanged("GainsChart");
            }
        }
        public bool LiftChartResponsePercentage
        {
            get { return m_bLiftChartResponsePercentage; }
            set
            {
                m_bLiftChartResponsePercentage = value;
                OnPropertyChanged("LiftChartResponsePercentage");
            }
        }
        public bool LiftChartLiftValue
        {
            get { return m_bLiftChartLiftValue; }
            set
            {
                m_bLiftChartLiftValue = value;
                OnPropertyChanged("LiftChartLiftValue");
            }
        }
        public bool LiftTables
        {
            get { return m_bLiftTableForAlltypes; }
            set
            {
                m_bLiftTableForAlltypes = value;
                OnPropertyChanged("LiftTables");
            }
        }
        
        public bool MergeConfusionMatrixResultsAcrossModels
        {
            get { return m_MergeConfusionMatrixResultsAcrossModels; }
            set
            {
                m_MergeConfusionMatrixResultsAcrossModels = value;
                OnPropertyChanged("MergeConfusionMatrixResultsAcrossModels");
            }
        }
        public bool ConfusionMatrixPercentTotalCount
        {
            get { return m_ConfusionMatrixPercentTotalCount; }
            set
            {
                m_ConfusionMatrixPercentTotalCount = value;
                OnPropertyChanged("ConfusionMatrixPercentTotalCount");
            }
        }
        public bool ConfusionMatrixPercentRowCounts
        {
            get { return m_ConfusionMatrixPercentRowCounts; }
            set
            {
                m_ConfusionMatrixPercentRowCounts = value;
                OnPropertyChanged("ConfusionMatrixPercentRowCounts");
            }
        }
        public bool ConfusionMatrixPercentColumnCounts
        {
            get { return m_ConfusionMatrixPercentColumnCounts; }
            set
            {
                m_ConfusionMatrixPercentColumnCounts = value;
                OnPropertyChanged("ConfusionMatrixPercentColumnCounts");
            }
        }
        public bool ConfusionMatrix
        {
            get { return m_ConfusionMatrix; }
            set
            {
                m_ConfusionMatrix = value;
                OnPropertyChanged("ConfusionMatrix");
            }
        }
        public bool WriteBackToInput
        {
            get { return m_bWriteBackToInput; }
            set
            {
                // Turning write-back off while no target file name is set discards the chosen
                // output fields. For example, with write-back on, an empty file name and fields
                // "a", setting false makes the fields null. Turning it on, or off while a name is
                // present, keeps them.
                if (m_bWriteBackToInput && !value && (string.IsNullOrEmpty(DataInputFileNameToWriteBack)) && (!string.IsNullOrEmpty(m_sResultsOutputFields)))
                    m_sResultsOutputFields = null;
                m_bWriteBackToInput = value;                
                OnPropertyChanged("WriteBackToInput");
                // EnableAssign reads this value, so its change is raised too.
                OnPropertyChanged("EnableAssign");
            }
        }
        public string DataInputFileNameToWriteBack
        {
            get
            {
                string str = m_sDataInputFileNameToWriteBack;
                // When recording a macro, the file name is wrapped in double quotes even when it
                // is null, which gives just a pair of quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    str = String.Format("\"{0}\"", str);
                return str;
            }
            set
            {
                // Replacing a non-empty file name with a different value clears the output field
                // list. Setting a first name over an empty one, or setting the same name again,
                // keeps the list.
                if (!string.IsNullOrEmpty(m_sDataInputFileNameToWriteBack) && m_sDataInputFileNameToWriteBack != value)
                    m_sResultsOutputFields = null;

                m_sDataInputFileNameToWriteBack = value;
                OnPropertyChanged("DataInputFileNameToWriteBack");
                OnPropertyChanged("EnableAssign");
            }
        }
        public string ResultsOutputFields
        {
            get 
            {
                string str = m_sResultsOutputFields;
                // Quoted in the same way as the file name while a macro is recorded.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    str = String.Format("\"{0}\"", str);
                return str;
            }
            set
            {
                m_sResultsOutputFields = value;
                // Quotes in a non-empty list are doubled only if it contains no pair of adjacent
                // quotes yet. For example, a"b becomes a""b, while a""b is stored unchanged, so
                // assigning an already doubled value does not double it again.
                if (!string.IsNullOrEmpty(m_sResultsOutputFields))
                {
                    int n = this.m_sResultsOutputFields.IndexOf("\"\"");
                    // The second search starts at the match already found, so it only confirms
                    // that position and leaves n non-negative.
                    if (n >= 0)
                        n = this.m_sResultsOutputFields.IndexOf("\"\"", n, this.m_sResultsOutputFields.Length - n);
                    if (n < 0)
                        m_sResultsOutputFields = m_sResultsOutputFields.Replace("\"", "\"\"");
                }
                OnPropertyChanged("ResultsOutputFields"); 
            }
        }
        [XmlIgnore]
        public bool EnableAssign
        {
            get
            {
                bool bResult = false;
                // In effect this is true when write-back is on or a file name is present. With
                // write-back off and no name, EnableAssign is false.
                if (WriteBackToInput || (!WriteBackToInput && !string.IsNullOrEmpty(DataInputFileNameToWriteBack)))
                    bResult = true;
                return bResult;
            }
        }
        #region Commands
        [XmlIgnore]
        public RelayCommand OpenDataFile2WriteBackCmd { get; set; }
        [XmlIgnore]
        public RelayCommand AssignCmd { get; set; }
        #endregion

        /// <summary>
        /// The list of selectable categories is not serialized. Only CategoryofResponse is stored,
        /// and the index is derived from it against this list.
        /// </summary>
        [XmlIgnore]
        public string[] ItemSourceCombobox
        {
            get { return m_ItemSourceCombobox; }
            set
            {
                m_ItemSourceCombobox = value;
                OnPropertyChanged("ItemSourceCombobox");
            }
        }
        [XmlIgnore]
        public int SelectecCategoryIndex
        {
            get
            {
                // Returns 0 when the list is missing or empty and also when no item matches, so
                // index 0 is the fallback. Matching against CategoryofResponse ignores case.
                if (ItemSourceCombobox == null || ItemSourceCombobox.Length == 0)
                    return 0;
                for (int i = 0; i < ItemSourceCombobox.Length; ++i)
                    if (String.Compare(CategoryofResponse, ItemSourceCombobox[i], true) == 0)
                        return i;
                return 0;
            }
            set
            {
                // A negative or out-of-range index leaves CategoryofResponse unchanged, yet the
                // change notification is still raised.
                if  (ItemSourceCombobox != null && value >= 0 && ItemSourceCombobox.Length > value)                    
                    CategoryofResponse = ItemSourceCombobox[value];
                OnPropertyChanged("SelectecCategoryIndex");
            }
        }
        public string CategoryofResponse
        {
            get
            {
                // Wrapped in quotes for macro recording only when a category is set; a null value
                // stays null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_SelectedCategoryCode != null)
                    return String.Format("\"{0}\"", m_SelectedCategoryCode);
                return m_SelectedCategoryCode;
            }
            set
            {
                m_SelectedCategoryCode = value;
                OnPropertyChanged("CategoryofResponse");
            }
        }
        public double CostParameter
        {
            get { return m_dCostPerObservation; }
            set
            {
                m_dCostPerObservation = value;
                OnPropertyChanged("CostParameter");
            }
        }
        public double ProfitParameter
        { get { return m_dProfitPerCorrectClassification; }
            set
            {
                m_dProfitPerCorrectClassification = value;
                OnPropertyChanged("ProfitParameter");
            }
        }
        public bool ProfitChart
        {
            get { return m_bProfitChart; }
            set
            {
                m_bProfitChart = value;
                OnPropertyChanged("ProfitChart");
            }
        }
        public bool ROCCurve
        {
            get { return m_bROCCurve; }
            set
            {
                m_bROCCurve = value;
                OnPropertyChanged("ROCCurve");
            }
        }
        public bool OverlayROCCurves
        {
            get { return m_OverlayROCCurves; }
            set
            {
                m_OverlayROCCurves = value;
                OnPropertyChanged("OverlayROCCurves");
            }
        }
        /// <summary>
        /// Defaults to true and is never written to XML.
        /// </summary>
        [XmlIgnore]
        public bool HasConnectedModels
        {
            get { return m_HasConnectedModels; }
            set
            {
                m_HasConnectedModels = value;
                OnPropertyChanged("HasConnectedModels");
            }
        }
        public bool IncludeNodeID
        {
            get { return m_IncludeNodeID; }
            set
            {
                m_IncludeNodeID = value;                
                OnPropertyChanged("IncludeNodeID");
            }
        }
        /// <summary>
        /// While a macro is recorded, this option is written only when AnyCARTorCHAIDModel is true.
        /// In any other serialization it is always written.
        /// </summary>
        public bool ShouldSerializeIncludeNodeID()
        {
            //Save to default only when AnyCARTorCHAIDModel
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (AnyCARTorCHAIDModel)
                    return true;
                return false;
            }
            return true;
        }
        public bool PredictCasesWithMissingInputs
        {
            get { return m_PredictCasesWithMissingInputs; }
            set
            {
                m_PredictCasesWithMissingInputs = value;
                OnPropertyChanged("PredictCasesWithMissingInputs");
            }
        }
        /// <summary>
        /// Same rule as for IncludeNodeID, but keyed on AnyTreeModel.
        /// </summary>
        public bool ShouldSerializePredictCasesWithMissingInputs()
        {
            //Save to default only when AnyTreeModel true
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (AnyTreeModel)
                    return true;
                return false;
            }
            return true;
            
        }
        public bool AnyTreeModel
        {
            get { return m_AnyTreeModel; }
            set
            {
                m_AnyTreeModel = value;
                OnPropertyChanged("AnyTreeModel");
            }
        }
        /// <summary>
        /// The model-type flag is left out of recorded macros but kept in other XML output. The
        /// method is virtual, so derived classes can change the rule.
        /// </summary>
        public virtual bool ShouldSerializeAnyTreeModel()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);            
        }
        public bool AnyCARTorCHAIDModel
        {
            get { return m_AnyCARTorCHAIDModel; }
            set
            {
                m_AnyCARTorCHAIDModel = value;
                OnPropertyChanged("AnyCARTorCHAIDModel");
            }
        }
        /// <summary>
        /// Same rule as ShouldSerializeAnyTreeModel, applied to the CART or CHAID flag.
        /// </summary>
        public virtual bool ShouldSerializeAnyCARTorCHAIDModel()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Sets both model-type flags through their setters, so each raises its own change
        /// notification, with the CART or CHAID flag set first. These flags decide whether the node
        /// ID and missing-input options appear in recorded macros.
        /// </summary>
        public void SetTreeModelOptions(bool anyTreeModel, bool anyCARTorCHAIDModel)
        {
            AnyCARTorCHAIDModel = anyCARTorCHAIDModel;
            AnyTreeModel = anyTreeModel;
        }
        #endregion
        #region helper variables for UI
        [XmlIgnore]
        public bool AnyClassificationModel { get;set;}
        [XmlIgnore]
        public bool PMMLHasDependentCats { get; set; }
        /// <summary>
        /// True only when the PMML has dependent categories and prediction probabilities are
        /// included. It raises no notification of its own; the IncludePredictionProbabilities
        /// setter announces it, while PMMLHasDependentCats is a plain auto property that announces
        /// nothing.
        /// </summary>
        [XmlIgnore]
        public bool EnableAllowCategoryNamesAsVarLongNamesInPredProbsCols
        {get { return PMMLHasDependentCats && IncludePredictionProbabilities; } }
        [XmlIgnore]
        public RelayCommand SavePredictionCmd { get; set; }
        #endregion
    }
}
