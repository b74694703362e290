/*
 * Holds the output options of a results panel as a bindable view model that raises
 * OnPropertyChanged by property name. Plain flags store the user's choices. Derived Enable and
 * Display properties compute from the sample choice, the virtual node-kind flags and the
 * specifications that Specs reaches through ParametersObject, and several Enable getters switch
 * their dependent flags off when they come out false. The graph axis list is built lazily along a
 * chain: DeptVarTargetList names the dependent variables, DeptCodes4Graph asks the model for the
 * codes of the one at DeptVarIndex, and GraphListBoxSource is filled from those codes. The
 * ShouldSerialize methods and IsFlagSet decide what reaches XML, and string values are wrapped in
 * quotes when xmlrecordMacro is set.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    /// <summary>
    /// Extends Results with sample, spreadsheet, graph and custom-prediction options; the overrides
    /// below also change which inherited options are written to XML.
    /// </summary>
    public class SNNResults : Results
    {
        #region fields
        /// <summary>
        /// Variable that holds the value for the interface member Train Subset.
        /// </summary>
        bool m_bTrainSubset = false;
        /// <summary>
        /// Variable that holds the value for the interface member Test Subset.
        /// </summary>
        bool m_bTestSubset = true;
        /// <summary>
        /// Variable that holds the value for the interface member Overall.
        /// </summary>
        bool m_bOverall = false;
        /// <summary>
        /// Variable that holds the value for the interface member Model.
        /// </summary>
        bool m_bModel = false;
        /// <summary>
        /// Variable that holds the value for the interface member Descriptive Statistics.
        /// </summary>
        bool m_bDescriptiveStatistics = false;
        /// <summary>
        /// Variable that holds the value for the interface member Cross-Validation Error.
        /// </summary>
        bool m_CrossVError = false;
        /// <summary>
        /// Variable that holds the value for the interface member Inputs.
        /// </summary>
        bool m_bIncludeInputs = false;
        /// <summary>
        /// Variable that holds the value for the interface member Outputs.
        /// </summary>
        bool m_bIncludeOutputs = false;
        /// <summary>
        /// Variable that holds the value for the interface member Predictions.
        /// </summary>
        bool m_bIncludePredictions = false;
        /// <summary>
        /// Variable that holds the value for the interface member Residuals.
        /// </summary>
        bool m_bIncludeResiduals = false;
        /// <summary>
        /// Variable that holds the value for the interface member Confidence.
        /// </summary>
        bool m_bIncludeConfidence = false;
        /// <summary>
        /// Variable that holds the value for the interface member Predictions Spreadsheet.
        /// </summary>
        bool m_bPredictionsSpreadsheet = false;
        /// <summary>
        /// Variable that holds the value for the interface member Histograms.
        /// </summary>
        bool m_bHistograms = false;
        /// <summary>
        /// Variable that holds the value for the interface member Save Predictions and Residuals as STATISTICA Variables.
        /// </summary>
        bool m_bSavePredictionsAndResiduals = false;
        /// <summary>
        /// Variable that holds the value for the interface member Saved Variables.
        /// </summary>
        string m_sSavedVariables = null;
        /// <summary>
        /// Holds the value for the target list
        /// </summary>
        string[] m_DeptVarTargetList = null;
        /// <summary>
        /// Holds the value for the codes list
        /// </summary>
        string[] m_DeptCodes4Graph = null;
        /// <summary>
        /// Holds the value for the DeptVarIndex
        /// </summary>
        int m_iDeptVarIndex = 0;
        /// <summary>
        /// Holds the value for the listbox source
        /// </summary>
        ObservableCollection<string> m_GraphListBoxSource = new ObservableCollection<string>();
        /// <summary>
        /// Variable that holds the interface member SelectedIndexX
        /// </summary>
        int m_iSelectedIndexX = 0;
        /// <summary>
        /// Variable that holds the interface member SelectedIndexY
        /// </summary>
        int m_iSelectedIndexY = 1;
        /// <summary>
        /// Variable that holds the interface member SelectedIndexZ
        /// </summary>
        int m_iSelectedIndexZ = -1;
        /// <summary>
        /// Variable that holds the interface member SelectedItemX
        /// </summary>
        string m_sSelectedItemX;
        /// <summary>
        /// Variable that holds the interface member SelectedItemsY
        /// </summary>
        string m_sSelectedItemsY;
        /// <summary>
        /// Variable that holds the interface member SelectedItemZ
        /// </summary>
        string m_sSelectedItemZ;
        /// <summary>
        /// Variable that holds the value for the interface member Histograms of X
        /// </summary>
        bool m_bHistogramsOfX = false;
        /// <summary>
        /// Variable that holds the value for the interface member Graphs of XY
        /// </summary>
        bool m_bGraphsOfXY = false;
        /// <summary>
        /// Variable that holds the value for the interface member Graphs of XYZ
        /// </summary>
        bool m_bGraphsOfXYZ = false;
        /// <summary>
        /// Variable that holds the value for the interface member Original Cases Names
        /// </summary>
        bool m_bIncludeCaseNames = false;
        /// <summary>
        /// Variable that holds the value for user defined Case
        /// </summary>
        string m_UserDefinedCase = null;
        /// <summary>
        /// Variable that holds the value for the interface member Custom Predictions
        /// </summary>
        bool m_bCustomPredictions = false;
        #endregion
        #region overrides
        /// <summary>
        /// XmlSerializer looks for a ShouldSerializeName method by naming convention, and returning
        /// false keeps that member out of the output whatever its value; this holds for each
        /// override from here down to ShouldSerializePredictionDataSet.
        /// </summary>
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
        /// Unlike the constant-false overrides above, these six graph options are written only
        /// while their inherited flag is true, so an option that is switched off leaves no element
        /// in the XML.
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
        /// These six are never written for this class, the same as the first group.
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
        #endregion
        #region properties

        #region SNNSpecifications
        /// <summary>
        /// The spec class for the Neural Network results 
        /// </summary>
        [XmlIgnore]
        public SNNSpecifications Specs
        {
            // Returns null when ParametersObject is missing, is not a DataMiningViewModelMainBase,
            // or holds QuickSpecifications of another type. DisplayResiduals,
            // DisplayStandardDeviation and EnableCodeGenerator test for null. EnableConfidence,
            // DeptVarTargetList, DeptCodes4Graph and GetGraphListBoxSource read members of it
            // directly, so they need a resolvable Specs.
            get
            {
                SNNSpecifications specs = null;

                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase viewModelMainBase = ParametersObject as DataMiningViewModelMainBase;

                    if (viewModelMainBase != null)
                    {
                        specs = viewModelMainBase.QuickSpecifications as SNNSpecifications;
                    }
                }

                return specs;
            }
        }
        #endregion
        #region types of nodes
        /// <summary>
        /// All three kind flags are false in this class and are virtual so a derived node can turn
        /// one on. With all three false, EnableDescriptiveStatistics and
        /// EnableQuickCtrlsOnSampleSelection are false, and so are DisplayResiduals and
        /// DisplayStandardDeviation.
        /// </summary>
        [XmlIgnore]
        public virtual Boolean IsKNearestNeighbors
        {
            get
            {
                return false;
            }
        }
        [XmlIgnore]
        public virtual Boolean IsNaiveBayesClassifier
        {
            get
            {
                return false;
            }
        }
        [XmlIgnore]
        public virtual Boolean IsSupportVectorMachine
        {
            get
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// The interface member of Train Subset.
        /// </summary>
        public bool TrainSubset
        {
            get
            {
                return this.m_bTrainSubset;
            }
            // Train, Test and Overall behave as a radio group. Setting one true writes false
            // straight into the other two fields, without going through their setters, and
            // NotifySample then announces all three. Setting one false clears only that one, so
            // all three can end up false.
            set
            {
                this.m_bTrainSubset = value;
                if (value)
                {
                    this.m_bTestSubset = false;
                    this.m_bOverall = false;
                }
                NotifySample();
            }
        }
        /// <summary>
        /// The interface member of Test Subset.
        /// </summary>	
        public bool TestSubset
        {
            get
            {
                return this.m_bTestSubset;
            }
            // Same exclusive rule as TrainSubset. TestSubset is the only sample flag that starts
            // true.
            set
            {
                this.m_bTestSubset = value;
                if (value)
                {
                    this.m_bTrainSubset = false;
                    this.m_bOverall = false;
                }
                NotifySample();
            }
        }
        /// <summary>
        /// Raises every property that depends on the sample choice. The three flags are included
        /// because a setter changed the other two fields silently. The four Enable properties are
        /// included because they read TestSubset or Overall, either directly or through
        /// EnableQuickCtrlsOnSampleSelection.
        /// </summary>
        private void NotifySample()
        {
            OnPropertyChanged("TrainSubset");
            OnPropertyChanged("TestSubset");
            OnPropertyChanged("Overall");
            OnPropertyChanged("EnableDescriptiveStatistics");
            OnPropertyChanged("EnableConfidence");
            OnPropertyChanged("EnableQuickCtrlsOnSampleSelection");
            OnPropertyChanged("EnablePredictionsHistograms");
        }
        /// <summary>
        /// The interface member of Overall.
        /// </summary>		
        public bool Overall
        {
            get
            {
                return this.m_bOverall;
            }
            set
            {
                // Same exclusive rule as TrainSubset.
                this.m_bOverall = value;
                if (value)
                {
                    this.m_bTrainSubset = false;
                    this.m_bTestSubset = false;
                }
                NotifySample();
            }
        }

        public override void WireCommands(object pMainParametersObject)
        {
            // Adds nothing beyond the base wiring.
            base.WireCommands(pMainParametersObject);
        }

        /// <summary>
        /// The interface member of Model.
        /// </summary>	
        public bool Model
        {
            get
            {
                return this.m_bModel;
            }
            set
            {
                this.m_bModel = value;
                OnPropertyChanged("Model");
            }
        }

        public bool DescriptiveStatistics
        {
            get
            {
                return this.m_bDescriptiveStatistics;
            }
            set
            {
                this.m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }
        [XmlIgnore]
        public bool EnableDescriptiveStatistics
        {
            // True for any SupportVectorMachine or NaiveBayesClassifier node, but for
            // KNearestNeighbors only while TestSubset is chosen. For example, a KNearestNeighbors
            // node with Overall chosen gets false here, although EnableQuickCtrlsOnSampleSelection
            // is true for the same state.
            get
            {
                bool SVM_NB = (IsSupportVectorMachine || IsNaiveBayesClassifier);
                
                bool KNN = IsKNearestNeighbors && TestSubset;

                return SVM_NB || KNN;
            }
        }
        /// <summary>
        /// The interface member of Cross-Validation Error.
        /// </summary>
        public bool CrossVError
        {
            get
            {
                return this.m_CrossVError;
            }
            set
            {
                this.m_CrossVError = value;
                OnPropertyChanged("CrossVError");
            }
        }
        /// <summary>
        /// The interface member of Inputs.
        /// </summary>
        public bool IncludeInputs
        {
            get
            {
                return this.m_bIncludeInputs;
            }
            set
            {
                // Each Include setter also raises EnablePredictionsHistograms because that getter
                // combines these flags. When a binding reads it again it may switch
                // PredictionsSpreadsheet and Histograms off.
                this.m_bIncludeInputs = value;
                OnPropertyChanged("IncludeInputs");
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }
        /// <summary>
        /// The interface member of Outputs.
        /// </summary>
        public bool IncludeOutputs
        {
            get
            {
                return this.m_bIncludeOutputs;
            }
            set
            {
                this.m_bIncludeOutputs = value;
                OnPropertyChanged("IncludeOutputs");
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }
        /// <summary>
        /// The interface member of Predictions.
        /// </summary>
        public bool IncludePredictions
        {
            get
            {
                return this.m_bIncludePredictions;
            }
            set
            {
                this.m_bIncludePredictions = value;
                OnPropertyChanged("IncludePredictions");
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }
        /// <summary>
        /// The interface member of Residuals.
        /// </summary>
        public bool IncludeResiduals
        {
            get
            {
                return this.m_bIncludeResiduals;
            }
            set
            {
                this.m_bIncludeResiduals = value;
                OnPropertyChanged("IncludeResiduals");
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }
        /// <summary>
        /// The interface member of Confidence.
        /// </summary>
        public bool IncludeConfidence
        {
            get
            {
                return this.m_bIncludeConfidence;
            }
            set
            {
                this.m_bIncludeConfidence = value;
                OnPropertyChanged("IncludeConfidence");
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }

        [XmlIgnore]
        public bool EnableConfidence
        {
            // Requires Specs to be non-null. True only when a categorical dependent variable is
            // selected and the node-kind and sample rule of EnableQuickCtrlsOnSampleSelection also
            // holds.
            get
            {
                return Specs.IsCategoricalDependentVariableSelected && EnableQuickCtrlsOnSampleSelection;
            }
        }
        /// <summary>
        /// The interface member of Predictions Spreadsheet.
        /// </summary>
        public bool PredictionsSpreadsheet
        {
            get
            {
                return this.m_bPredictionsSpreadsheet;
            }
            set
            {
                this.m_bPredictionsSpreadsheet = value;
                OnPropertyChanged("PredictionsSpreadsheet");
            }
        }
        /// <summary>
        /// The interface member of Saved Variables.
        /// </summary>
        public string SavedVariables
        {
            get
            {
                // Under xmlrecordMacro the stored text is wrapped in double quotes, so v1 becomes
                // "v1". string.Format writes a null argument as nothing, so an unset value becomes
                // just the two quotes.
                string saveVarTemp = this.m_sSavedVariables;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    saveVarTemp = string.Format("\"{0}\"", saveVarTemp);
                }

                return saveVarTemp;
            }
            set
            {
                this.m_sSavedVariables = value;
                OnPropertyChanged("SavedVariables");
            }
        }
        [XmlIgnore]
        public bool EnablePredictionsHistograms
        {
            get
            {
                // Enabled when inputs or outputs are included, or when predictions, residuals or
                // confidence are included and EnableQuickCtrlsOnSampleSelection holds.
                Boolean Enable = false;

                if (IncludeInputs ||
                    IncludeOutputs ||
                    ((IncludePredictions || IncludeResiduals || IncludeConfidence) && EnableQuickCtrlsOnSampleSelection))
                {
                    Enable = true;
                }

                // Side effect on read: when disabled, the getter switches PredictionsSpreadsheet
                // and Histograms off through their setters, which raises their change events. For
                // example, a KNearestNeighbors node with only IncludePredictions set and
                // TrainSubset chosen gets false here, and both options are cleared the moment a
                // binding reads this property.
                if (!Enable)
                {
                    PredictionsSpreadsheet = false;
                    this.Histograms = false;
                }

                return Enable;
            }
            set
            {
                // The assigned value is ignored. Assigning anything only raises the change event
                // so that bindings read the getter again.
                OnPropertyChanged("EnablePredictionsHistograms");
            }
        }
        /// <summary>
        /// The interface member of Histograms.
        /// </summary>
        public bool Histograms
        {
            get
            {
                return this.m_bHistograms;
            }
            set
            {
                this.m_bHistograms = value;
                OnPropertyChanged("Histograms");
            }
        }
        /// <summary>
        /// The interface member of Save Predictions and Residuals as STATISTICA Variables.
        /// </summary>
        public bool SavePredictionsAndResiduals
        {
            get
            {
                return this.m_bSavePredictionsAndResiduals;
            }
            set
            {
                this.m_bSavePredictionsAndResiduals = value;
                OnPropertyChanged("SavePredictionsAndResiduals");
            }
        }
        [XmlIgnore]
        public bool EnableQuickCtrlsOnSampleSelection
        {
            get
            {
                // Same node-kind rule as EnableDescriptiveStatistics, except that
                // KNearestNeighbors also passes with Overall. That node is therefore disabled only
                // when TrainSubset is chosen or when no sample is chosen.
                bool SVM_NB = IsSupportVectorMachine || IsNaiveBayesClassifier;
                bool KNN = IsKNearestNeighbors && (TestSubset || Overall);

                return SVM_NB || KNN;
            }
        }
        [XmlIgnore]
        public bool DisplayResiduals
        {
            get
            {
                // Stays false when Specs is null.
                bool DisplayResiduals = false;

                if (Specs != null)
                {
                    // SupportVectorMachine requires a continuous dependent to be selected.
                    // KNearestNeighbors instead requires that no categorical dependent is
                    // selected, so the two kinds test opposite flags.
                    bool SVM = IsSupportVectorMachine && Specs.IsContDeptVarSelected;
                    bool KNN = IsKNearestNeighbors && !Specs.IsCategoricalDependentVariableSelected;

                    DisplayResiduals = SVM || KNN;
                }

                return DisplayResiduals;
            }
        }
        [XmlIgnore]
        public bool DisplayStandardDeviation
        {
            get
            {
                bool DisplayStandardDeviation = false;

                if (Specs != null)
                {
                    // This is the same rule as the KNearestNeighbors half of DisplayResiduals, so
                    // for that node kind the two properties always agree.
                    DisplayStandardDeviation = IsKNearestNeighbors && !Specs.IsCategoricalDependentVariableSelected;
                }

                return DisplayStandardDeviation;
            }
        }
        public void NotifyPredictions()
        {
            // These getters compute from Specs on every read and keep no stored value that could
            // raise a change, so a caller that alters the dependent selection in Specs calls this
            // to refresh the bindings.
            OnPropertyChanged("DisplayResiduals");
            OnPropertyChanged("DisplayStandardDeviation");
            OnPropertyChanged("EnableConfidence");
            OnPropertyChanged("EnableQuickCtrlsOnSampleSelection");
        }
        /// <summary>
        /// Gets the distinct codes to fill the ListBox on the Predicted Dependent Variable Value Codes.
        /// </summary>
        public string[] GetDeptVarTargetList()
        {
            // Builds the names from one of two sources and returns null when neither yields
            // anything. When UsePreviousVariableSelection is false it parses the specs' strings.
            // Otherwise it reads the model's input descriptor. Categorical dependents come first
            // in both branches: FirstVariableString in the specs, or the descriptor's categorical
            // array.
            string[] varsList = null;

            if (!Specs.UsePreviousVariableSelection)
            {
                // Without an InputDescriptor there is nothing to parse, and the result is null
                // rather than an empty array.
                if (InputDescriptor == null)
                {
                    return varsList;
                }

                // The Fifth list is used only when the First count is zero. For example, First 0
                // and Fifth 2 gives the Fifth names.
                if (Specs.FirstVariablesCount > 0)
                {
                    varsList = InputDescriptor.VariablesStringToArray(Specs.FirstVariableString);
                }
                else if (Specs.FifthVariablesCount > 0)
                {
                    varsList = InputDescriptor.VariablesStringToArray(Specs.FifthVariableString);
                }
            }
            else
            {
                if (ParametersObject != null)
                {
                    IModel model = (ParametersObject as ViewModelMainBase).ModelInterface as IModel;

                    if (model != null)
                    {
                        // Asks the model for its descriptor and reads it without a null test, so
                        // the model must return an InputDescriptorInfo for GetInputDescriptor.
                        InputDescriptorInfo inputDescriptor = model.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;

                        if (inputDescriptor.ArrayCategoricalDependentVariablesString() != null && inputDescriptor.ArrayCategoricalDependentVariables().Length > 0)
                        {
                            varsList = inputDescriptor.ArrayCategoricalDependentVariablesString();
                        }
                        else if (inputDescriptor.ArrayContinuousDependentVariablesString() != null && inputDescriptor.ArrayContinuousDependentVariablesString().Length > 0)
                        {
                            varsList = inputDescriptor.ArrayContinuousDependentVariablesString();
                        }
                    }
                }
            }

            return varsList;
        }
        [XmlIgnore]
        public string[] DeptVarTargetList
        {
            get
            {
                // Lazy cache that is rebuilt only while a dependent is selected and the cached
                // array is null or empty. Once the cache is filled it stays until the setter
                // replaces it, so assigning null is how a caller forces a fresh list. With no
                // dependent selected, the old cache, possibly null, is returned unchanged.
                if (Specs.IsDeptVarSelected)
                {
                    if (m_DeptVarTargetList == null || m_DeptVarTargetList.Length == 0)
                    {
                        m_DeptVarTargetList = GetDeptVarTargetList();
                    }
                }

                return m_DeptVarTargetList;
            }
            set
            {
                // Also raises GraphListBoxSource so that its binding reads again. That getter
                // still returns its existing list unless the list is empty.
                m_DeptVarTargetList = value;
                OnPropertyChanged("DeptVarTargetList");
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        public int DeptVarIndex
        {
            // Position in DeptVarTargetList. It is not checked here; GetDeptCodes4Graph turns an
            // out-of-range value into null. Changing it does not clear the DeptCodes4Graph cache.
            get
            {
                return m_iDeptVarIndex;
            }
            set
            {
                m_iDeptVarIndex = value;
                OnPropertyChanged("DeptVarIndex");
            }
        }
        /// <summary>
        /// Gets the distinct codes for the selected value 
        /// </summary>
        public string[] GetDeptCodes4Graph()
        {
            // Asks the model for the distinct codes of the dependent at DeptVarIndex. For example,
            // with the target list {"A","B"}, index 1 queries the codes of "B", while index 2 or
            // -1 returns null without any query.
            string[] varsList = null;

            if (ParametersObject != null)
            {
                // Reading DeptVarTargetList below may itself trigger GetDeptVarTargetList when
                // that cache is empty.
                IModel model = (ParametersObject as ViewModelMainBase).ModelInterface as IModel;

                // DeptVarIndex must lie within the bounds of the target list.
                if (model != null && DeptVarTargetList != null && DeptVarIndex >= 0 && DeptVarIndex < DeptVarTargetList.Length)
                {
                    //get model information about the selected value vector
                    varsList = model.GetUniqueVariableCode(DeptVarTargetList[DeptVarIndex]);
                }
            }

            return varsList;
        }
        [XmlIgnore]
        public string[] DeptCodes4Graph
        {
            get
            {
                // Same lazy-cache rule as DeptVarTargetList: rebuilt only while a dependent is
                // selected and the cache is null or empty, and otherwise kept until the setter
                // replaces it.
                if (Specs.IsDeptVarSelected)
                {
                    if (m_DeptCodes4Graph == null || m_DeptCodes4Graph.Length == 0)
                    {
                        m_DeptCodes4Graph = GetDeptCodes4Graph();
                    }
                }
                return m_DeptCodes4Graph;
            }
            set
            {
                m_DeptCodes4Graph = value;
                OnPropertyChanged("DeptCodes4Graph");
            }
        }

        /// <summary>
        /// Refills m_GraphListBoxSource in a fixed order. For categorical dependents the order is
        /// Observed, Predicted, Accuracy and then one entry per sorted code with the
        /// ID_RESOURCE_CONF suffix appended; for continuous dependents it is the five
        /// residual-related entries. The categorical independents from ThirdVariableString follow,
        /// and then the continuous ones from SecondVariableString. SelectedIndexX, SelectedIndexY
        /// and SelectedIndexZ are positions in this list, so reordering it changes what a stored
        /// index points to.
        /// </summary>
        public void GetGraphListBoxSource(string[] deptCodes4Graph)
        {
            InputDescriptorInfo inputDescriptor = null;

            // When there is no model interface or no descriptor, the method returns without
            // touching the list, leaving its previous contents in place.
            if (ParametersObject != null && (ParametersObject as ViewModelMainBase).ModelInterface != null)
            {
                inputDescriptor = (ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;

                if (inputDescriptor != null)
                {
                    Boolean bCategoDepVars = false;
                    //selected depVariable
                    if (Specs.UsePreviousVariableSelection)
                    {
                        // With a previous selection, the presence of dependents is read from the
                        // model's descriptor; otherwise it comes from the counts in the specs.
                        bCategoDepVars = inputDescriptor.ArrayCategoricalDependentVariablesString() == null || inputDescriptor.ArrayCategoricalDependentVariablesString().Length == 0 ? false : true;
                    }
                    else
                    {
                        bCategoDepVars = Specs.FirstVariablesCount > 0 ? true : false;
                    }

                    //continuous dependents were selected
                    Boolean bContDepVars = false;
                    if (Specs.UsePreviousVariableSelection)
                    {
                        bContDepVars = inputDescriptor.ArrayContinuousDependentVariablesString() == null || inputDescriptor.ArrayContinuousDependentVariablesString().Length == 0 ? false : true;
                    }
                    else
                    {
                        bContDepVars = Specs.FifthVariablesCount > 0 ? true : false;
                    }

                    // Cleared in place rather than replaced, so a view bound to this collection
                    // keeps the same instance and receives its Reset and Add notifications.
                    m_GraphListBoxSource.Clear();

                    if (bCategoDepVars)
                    {
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_OBSERVED);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_PREDICTED);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_ACCURACY);

                        //codes 4 DeptVar
                        if (deptCodes4Graph != null && deptCodes4Graph.Length > 0)
                        {
                            // Array.Sort reorders the caller's array in place; when called from
                            // GraphListBoxSource that is the cached DeptCodes4Graph. The default
                            // string comparer is used, so "10" sorts before "2".
                            Array.Sort(deptCodes4Graph);

                            foreach (String code in deptCodes4Graph)
                            {
                                m_GraphListBoxSource.Add(String.Concat(code, Resource.ID_RESOURCE_CONF));
                            }
                        }
                    }
                    else if (bContDepVars)
                    {
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_OBSERVED);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_PREDICTED);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_RESIDUAL);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_ABSRESIDUAL);
                        m_GraphListBoxSource.Add(Resource.ID_RESULT_GRAPH_SQDRESIDUAL);
                    }

                    //categorical independent vars
                    if (Specs.ThirdVariablesCount > 0)
                    {
                        // Every parsed name is appended as is, so a name repeated across the Third
                        // and Second strings appears twice.
                        String[] listOfCategoricalVars = inputDescriptor.VariablesStringToArray(Specs.ThirdVariableString);

                        foreach (String var in listOfCategoricalVars)
                        {
                            m_GraphListBoxSource.Add(var);
                        }
                    }

                    //continuous independent vars
                    if (Specs.SecondVariablesCount > 0)
                    {
                        String[] listOfContVars = inputDescriptor.VariablesStringToArray(Specs.SecondVariableString);

                        foreach (String var in listOfContVars)
                        {
                            m_GraphListBoxSource.Add(var);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Declare this to allow the ListBox to update
        /// </summary>
        public void NotifyGraphListBoxSource()
        {
            // Callers that run GetGraphListBoxSource directly raise this afterwards so the bound
            // list box picks up the new entries.
            OnPropertyChanged("GraphListBoxSource");
        }
        [XmlIgnore]
        public ObservableCollection<string> GraphListBoxSource
        {
            get
            {
                // The list is built only when DeptCodes4Graph has entries and the list is empty.
                // When the codes are null or empty the getter returns the list as it is, so the
                // list can then only be filled by calling GetGraphListBoxSource directly.
                if (DeptCodes4Graph != null && DeptCodes4Graph.Length > 0)
                {
                    if (m_GraphListBoxSource == null || m_GraphListBoxSource.Count == 0)
                    {
                        GetGraphListBoxSource(DeptCodes4Graph);
                    }
                }

                return m_GraphListBoxSource;
            }
            set
            {
                m_GraphListBoxSource = value;
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        public Boolean ShouldSerializeSelectedIndexX()
        {
            // Indices are written only under xmlAll, while the 1-based item strings below are
            // written under xmlrecordMacro, so the flag decides which form of the selection goes
            // to XML.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        //index of the selected listbox item 
        public int SelectedIndexX
        {
            get
            {
                return m_iSelectedIndexX;
            }
            set
            {
                // A non-negative index is mirrored into m_sSelectedItemX as 1-based text, so index
                // 0 gives "1". A negative index clears that text without raising SelectedItemX.
                // The setter also raises EnableHistogramsOfX, whose getter may switch
                // HistogramsOfX off.
                m_iSelectedIndexX = value;
                OnPropertyChanged("SelectedIndexX");

                if (m_iSelectedIndexX >= 0)
                {
                    m_sSelectedItemX = String.Format("{0}", (SelectedIndexX + 1));
                    OnPropertyChanged("SelectedItemX");
                    OnPropertyChanged("EnableHistogramsOfX");
                }
                else if (!String.IsNullOrEmpty(m_sSelectedItemX))
                {
                    m_sSelectedItemX = null;
                }
            }
        }

        public Boolean ShouldSerializeSelectedIndexY()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public int SelectedIndexY
        {
            get
            {
                return m_iSelectedIndexY;
            }
            set
            {
                // Same mirroring as SelectedIndexX; the default index 1 corresponds to "2". It
                // raises EnableGraphsOfXY, which checks the X index as well.
                m_iSelectedIndexY = value;
                OnPropertyChanged("SelectedIndexY");

                if (m_iSelectedIndexY >= 0)
                {
                    m_sSelectedItemsY = String.Format("{0}", SelectedIndexY + 1);
                    OnPropertyChanged("SelectedItemsY");
                    OnPropertyChanged("EnableGraphsOfXY");
                }
                else if (!String.IsNullOrEmpty(m_sSelectedItemsY))
                {
                    m_sSelectedItemsY = null;
                }
            }
        }

        public Boolean ShouldSerializeSelectedIndexZ()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public int SelectedIndexZ
        {
            get
            {
                return m_iSelectedIndexZ;
            }
            set
            {
                // Same mirroring as SelectedIndexX. The default of -1 means no Z axis, which keeps
                // EnableGraphsOfXYZ false.
                m_iSelectedIndexZ = value;
                OnPropertyChanged("SelectedIndexZ");

                if (m_iSelectedIndexZ >= 0)
                {
                    m_sSelectedItemZ = String.Format("{0}", SelectedIndexZ + 1);
                    OnPropertyChanged("SelectedItemZ");
                    OnPropertyChanged("EnableGraphsOfXYZ");
                }
                else if (!String.IsNullOrEmpty(m_sSelectedItemZ))
                {
                    m_sSelectedItemZ = null;
                }
            }
        }

        public Boolean ShouldSerializeSelectedItemX()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public String SelectedItemX
        {
            get
            {
                // The fields start with indices 0, 1 and -1 but null item text; the text exists
                // only after an index setter has run. Under xmlrecordMacro the value is quoted,
                // and null text becomes just the two quotes.
                string selectItemXTemp = m_sSelectedItemX;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    selectItemXTemp = string.Format("\"{0}\"", selectItemXTemp);
                }

                return selectItemXTemp;
            }
            set
            {
                // The value is not stored directly. It is parsed as a 1-based position and routed
                // through SelectedIndexX, which rewrites the text, so "3" becomes index 2 and then
                // "3" again. Text that fails TryParse, including the quoted form the getter
                // returns under xmlrecordMacro, leaves the index unchanged.
                OnPropertyChanged("SelectedItemX");

                int checkVal;

                if (Int32.TryParse(value, out checkVal))
                {
                    SelectedIndexX = (checkVal - 1);
                }
            }
        }

        public Boolean ShouldSerializeSelectedItemsY()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public String SelectedItemsY
        {
            get
            {
                string selectItemsYTemp = m_sSelectedItemsY;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    selectItemsYTemp = string.Format("\"{0}\"", selectItemsYTemp);
                }

                return selectItemsYTemp;
            }
            set
            {
                // Same parsing rule as SelectedItemX, routed through SelectedIndexY; for example
                // "1" selects index 0.
                OnPropertyChanged("SelectedItemsY");

                int checkVal;

                if (Int32.TryParse(value, out checkVal))
                {
                    SelectedIndexY = (checkVal - 1);
                }
            }
        }

        public Boolean ShouldSerializeSelectedItemZ()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public String SelectedItemZ
        {
            get
            {
                string selectItemZTemp = m_sSelectedItemZ;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    selectItemZTemp = string.Format("\"{0}\"", selectItemZTemp);
                }

                return selectItemZTemp;
            }
            set
            {
                // Unlike X and Y, the raw value is stored first, so non-numeric text is kept even
                // though the index does not move. Numeric text is then replaced by SelectedIndexZ
                // with its canonical form: "03" becomes index 2 and then "3", while "0" becomes
                // index -1, which clears the text to null.
                m_sSelectedItemZ = value;
                OnPropertyChanged("SelectedItemZ");
                OnPropertyChanged("EnableGraphsOfXYZ");

                int checkVal;

                if (Int32.TryParse(value, out checkVal))
                {
                    SelectedIndexZ = (checkVal - 1);
                }
            }
        }

        // Boolean variable that indicates if histograms of X is requested
        public bool HistogramsOfX
        {
            get
            {
                return this.m_bHistogramsOfX;
            }
            set
            {
                this.m_bHistogramsOfX = value;
                OnPropertyChanged("HistogramsOfX");
            }
        }

        // Boolean variable that indicates if Graphs of XY is requested
        public bool GraphsOfXY
        {
            get
            {
                return this.m_bGraphsOfXY;
            }
            set
            {
                this.m_bGraphsOfXY = value;
                OnPropertyChanged("GraphsOfXY");
            }
        }

        // Boolean variable that indicates if Graphs of XYZ is requested
        public bool GraphsOfXYZ
        {
            get
            {
                return this.m_bGraphsOfXYZ;
            }
            set
            {
                this.m_bGraphsOfXYZ = value;
                OnPropertyChanged("GraphsOfXYZ");
            }
        }
        [XmlIgnore]
        public bool EnableHistogramsOfX
        {
            get
            {
                // Reading GraphListBoxSource here can start the whole lazy chain, including model
                // queries. When X is not a valid position the getter forces HistogramsOfX to
                // false; for example, a list of 5 entries with X at 5 gives false.
                bool enable = GraphListBoxSource != null && SelectedIndexX >= 0 && SelectedIndexX < GraphListBoxSource.Count;

                if (!enable)
                {
                    HistogramsOfX = false;
                }

                return enable;
            }
            // The assigned value is ignored; assigning only asks bindings to read the getter
            // again.
            set
            {
                OnPropertyChanged("EnableHistogramsOfX");
            }
        }
        [XmlIgnore]
        public bool EnableGraphsOfXY
        {
            get
            {
                // totalListItems stays at -1 when there is no list, which makes every upper-bound
                // test fail.
                int totalListItems = -1;

                if (GraphListBoxSource != null)
                {
                    totalListItems = GraphListBoxSource.Count;
                }

                // Both axes must be valid positions. For example, with 3 entries, X 0 and Y 1
                // gives true, while Y 3 gives false and clears GraphsOfXY. The two axes may point
                // to the same entry.
                bool enable = GraphListBoxSource != null &&
                                SelectedIndexX >= 0 && SelectedIndexX < totalListItems &&
                                    SelectedIndexY >= 0 && SelectedIndexY < totalListItems;

                if (!enable)
                {
                    GraphsOfXY = false;
                }

                return enable;
            }
            set
            {
                OnPropertyChanged("EnableGraphsOfXY");
            }
        }
        [XmlIgnore]
        public bool EnableGraphsOfXYZ
        {
            get
            {
                int totalListItems = -1;

                if (GraphListBoxSource != null)
                {
                    totalListItems = GraphListBoxSource.Count;
                }

                // All three axes must be valid positions. With the default Z of -1 this is false,
                // and reading it clears GraphsOfXYZ.
                bool enable = GraphListBoxSource != null &&
                                SelectedIndexX >= 0 && SelectedIndexX < totalListItems &&
                                    SelectedIndexY >= 0 && SelectedIndexY < totalListItems &&
                                        SelectedIndexZ >= 0 && SelectedIndexZ < totalListItems;

                if (!enable)
                {
                    GraphsOfXYZ = false;
                }

                return enable;
            }
            set
            {
                OnPropertyChanged("EnableGraphsOfXYZ");
            }
        }

        public bool IncludeCaseNames
        {
            get
            {
                return m_bIncludeCaseNames;
            }
            set
            {
                m_bIncludeCaseNames = value;
                OnPropertyChanged("IncludeCaseNames");
            }
        }
        [XmlIgnore]
        public String UserDefinedCase
        {
            // Marked XmlIgnore, so the typed case is not saved with the other options. The setter
            // raises EnableCustomPredictions because that getter depends on this text.
            get
            {
                return m_UserDefinedCase;
            }
            set
            {
                m_UserDefinedCase = value;
                OnPropertyChanged("UserDefinedCase");
                OnPropertyChanged("EnableCustomPredictions");
            }
        }
        [XmlIgnore]
        public bool CustomPredictions
        {
            get
            {
                return m_bCustomPredictions;
            }
            set
            {
                m_bCustomPredictions = value;
                OnPropertyChanged("CustomPredictions");
            }
        }
        [XmlIgnore]
        public bool EnableCustomPredictions
        {
            get
            {
                bool bEnabled = false;

                // Any non-empty text enables the option, including text made only of spaces, since
                // IsNullOrEmpty does not trim.
                if (!String.IsNullOrEmpty(UserDefinedCase))
                {
                    bEnabled = true;
                }

                return bEnabled;
            }
        }
        #endregion
        #region events
        /// <summary>
        /// Fired when a user clicks on the User-Defined Case button
        /// </summary>
        public event EventHandler event_UserDefinedCaseButton;

        [XmlIgnore]
        public RelayCommand UserDefinedCaseCmd { get; private set; }
        public void UserDefinedCaseButton(Object val)
        {
            // The sender passed to handlers is the command argument val, not this object, and the
            // event arguments wrap ParametersObject. With no handlers attached, nothing happens.
            if (this.event_UserDefinedCaseButton != null)
            {
                this.event_UserDefinedCaseButton.Invoke(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

        public void NotifyEnableCodeGenerator()
        {
            // EnableCodeGenerator reads the specs counts on every access, so callers raise this
            // after changing the variable selection.
            OnPropertyChanged("EnableCodeGenerator");
        }

        [XmlIgnore]
        public Boolean EnableCodeGenerator
        {
            get
            {
                bool enableCode = false;

                // Null Specs gives false. Otherwise any First or Fifth variables, the two
                // dependent lists used above, enable the generator; for example, First 0 and Fifth
                // 2 gives true. UsePreviousVariableSelection is not consulted here.
                enableCode = (Specs == null) ? false : ((Specs.FifthVariablesCount + Specs.FirstVariablesCount) > 0);

                return enableCode;
            }
        }
    }
}
