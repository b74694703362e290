/*
 * Holds the output options of a tree-based analysis as bindable properties: on/off flags, a tree
 * range checked by Validate, a sample choice kept as one enum behind four bool properties, and a
 * selection of variables for output. Every setter raises a change notification under its property
 * name. Each ShouldSerializeX method decides whether XmlSerializer writes that property, and
 * several depend on IsClassificationAnalysis or on macro recording. Visibility properties let
 * derived classes show or hide options. The selected variables are held three ways (parsed list,
 * display object and text) and resolve through the input descriptor of the main parameters object,
 * so the list members do nothing until that descriptor exists.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// The Results derivation could be used with common code 
    /// for both dependent and for independent variables.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Results : ResultsBase
    {
        #region "Local Variables"
        /// <summary>
        /// The summary, risk-estimate and both predictor-importance options start on; the tree and
        /// residual outputs below them start off.
        /// </summary>
        private bool m_bSummary = true;
        private bool m_bRiskEstimate = true;
        private bool m_bBargraphOfPredictorImportance = true;
        private bool m_bPredictorImportance = true;
        private bool m_bTreeGraphs;
        private bool m_bTreeStructures;
        private bool m_bPredictedValues;
        private bool m_bPredictedVsResidual;
        private bool m_bObservedVsPredicted;
        private bool m_bObservedVsResidual;
        private bool m_bProbabilityPlotOfResiduals;
        private bool m_bHistogramOfResiduals;
        /// <summary>
        /// PMML, SVB, CPP and PMML4_2 start on and the other flags start off; the explicit false on
        /// Rules and JavaMapReduce matches the default.
        /// </summary>
        private bool m_bPMML = true;
        private bool m_bSVB = true;
        private bool m_bCPP = true;
        private bool m_bPMML4_2 = true;
        private bool m_bCSharp;
        private bool m_bJava;
        private bool m_bSAS;
        private bool m_bSQLCSharp;
        private bool m_bTeraData;
        private bool m_bUDF;
        private bool m_bRules = false;
        private bool m_bJavaMapReduce = false;
        /// <summary>
        /// StartTree and EndTree both start at 1, a pair that Validate accepts because the start
        /// does not exceed the end.
        /// </summary>
        private int m_iStartTree = 1;
        private int m_iEndTree = 1;
        /// <summary>
        /// Single backing value for the four mutually exclusive sample properties AllSamples,
        /// AnalysisDataSet, TestDataSet and PredictionDataSet; it starts as All.
        /// </summary>
        private SampleType m_stSampleType = SampleType.All;

        private bool m_IncludeInputVariables = false;
        /// <summary>
        /// The parsed list, the display object and the text are three caches of the same selection.
        /// The list is parsed lazily from m_VariablesToSerialize, the display is built from the
        /// list, and the text is refreshed from the display when the list is set.
        /// </summary>
        protected string[] m_list_ResultsVariables = null;
        protected TextDisplay m_ResultsVariables = null;
        private string m_VariablesToSerialize = null;
       #endregion

        #region "Properties"
        /// <summary>
        /// Is null when ParametersObject is missing, is not a DataMiningViewModelMainBase, or has
        /// no QuickSpecifications; every variable-list member below then skips its parsing or
        /// display building.
        /// </summary>
        internal virtual InputDescriptorInfo InputDescriptor
        {
            get
            {
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase tMain = this.ParametersObject as DataMiningViewModelMainBase;
                    if (tMain != null && tMain.QuickSpecifications != null)
                        return tMain.QuickSpecifications.InputDescriptor;
                }

                return null;
            }
        }
        #endregion

        /// <summary>
        /// The classification-only switches in this class, namely ClassificationAnalysis and the
        /// residual ShouldSerialize methods, read this value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsClassificationAnalysis
        {
            get { return false; } //override in derived classes
        }
        /// <summary>
        /// Uses Hidden rather than Collapsed, so controls bound to this keep their layout space in
        /// a classification analysis and are only not shown.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility ClassificationAnalysis
        {
            get
            {
                if (IsClassificationAnalysis)
                    return Visibility.Hidden;

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Most options below follow one pattern: the setter stores the value and raises a
        /// notification under the property's name, and a ShouldSerializeX method tells
        /// XmlSerializer whether to write it.
        /// </summary>
        public bool Summary
        {
            get { return m_bSummary; }
            set
           {
               m_bSummary = value;
               this.OnPropertyChanged("Summary");
           }
        }


        /// <summary>
        /// Always written, whatever its value.
        /// </summary>
        public virtual bool ShouldSerializeSummary()
        {
            return true;
        }

        public bool RiskEstimate
        {
            get { return m_bRiskEstimate; }
            set
            {
                m_bRiskEstimate = value;
                this.OnPropertyChanged("RiskEstimate");
            }
        }


        public virtual bool ShouldSerializeRiskEstimate()
        {
            return true;
        }

        public bool BargraphOfPredictorImportance
        {
            get { return m_bBargraphOfPredictorImportance; }
            set
            {
                m_bBargraphOfPredictorImportance = value;
                this.OnPropertyChanged("BargraphOfPredictorImportance");
            }
        }


        public virtual bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return true;
        }

        public bool PredictorImportance
        {
            get { return m_bPredictorImportance; }
            set
            {
                m_bPredictorImportance = value;
                this.OnPropertyChanged("PredictorImportance");
            }
        }


        public virtual bool ShouldSerializePredictorImportance()
        {
            return true;
        }

        public bool TreeGraphs
        {
            get { return m_bTreeGraphs; }
            set
            {
                m_bTreeGraphs = value;
                this.OnPropertyChanged("TreeGraphs");
            }
        }


        public virtual bool ShouldSerializeTreeGraphs()
        {
            return true;
        }

        public bool TreeStructures
        {
            get { return m_bTreeStructures; }
            set
            {
                m_bTreeStructures = value;
                this.OnPropertyChanged("TreeStructures");
            }
        }


        public virtual bool ShouldSerializeTreeStructures()
        {
            return true;
        }

        /// <summary>
        /// No range check on set; the order of StartTree and EndTree is checked only by Validate.
        /// </summary>
        public int StartTree
        {
            get { return m_iStartTree; }
            set
            {
                m_iStartTree = value;
                this.OnPropertyChanged("StartTree");
            }
        }


        public virtual bool ShouldSerializeStartTree()
        {
            return true;
        }

        public int EndTree
        {
            get { return m_iEndTree; }
            set
            {
                m_iEndTree = value;
                this.OnPropertyChanged("EndTree");
            }
        }


        public virtual bool ShouldSerializeEndTree()
        {
            return true;
        }

        /// <summary>
        /// Setting true selects Analysis. Setting false changes nothing but still raises
        /// notifications for all five sample-related names, so every bound option refreshes and the
        /// previously selected one stays selected.
        /// </summary>
        public bool AnalysisDataSet
        {
            get { return m_stSampleType == SampleType.Analysis; }
            set
            {
                if (value)
                {
                    m_stSampleType = SampleType.Analysis;
                }
                OnPropertyChanged("AllSamples");
                OnPropertyChanged("AnalysisDataSet");
                OnPropertyChanged("TestDataSet");
                OnPropertyChanged("PredictionDataSet");
                OnPropertyChanged("SurrogateDataSet");
            }
        }


        /// <summary>
        /// Written only when selected, so the XML carries just the chosen sample option; reading it
        /// back sets it true and restores the enum.
        /// </summary>
        public virtual bool ShouldSerializeAnalysisDataSet()
        {
            return AnalysisDataSet;
        }

        /// <summary>
        /// Same pattern as AnalysisDataSet; All is the starting selection.
        /// </summary>
        public bool AllSamples
        {
            get { return m_stSampleType == SampleType.All; }
            set
            {
                if (value)
                {
                    m_stSampleType = SampleType.All;
                }
                OnPropertyChanged("AllSamples");
                OnPropertyChanged("AnalysisDataSet");
                OnPropertyChanged("TestDataSet");
                OnPropertyChanged("PredictionDataSet");
                OnPropertyChanged("SurrogateDataSet");
            }
        }


        public virtual bool ShouldSerializeAllSamples()
        {
            return AllSamples;
        }

        public bool TestDataSet
        {
            get { return m_stSampleType == SampleType.Test; }
            set
            {
                if (value)
                {
                    m_stSampleType = SampleType.Test;
                }
                OnPropertyChanged("AllSamples");
                OnPropertyChanged("AnalysisDataSet");
                OnPropertyChanged("TestDataSet");
                OnPropertyChanged("PredictionDataSet");
                OnPropertyChanged("SurrogateDataSet");
            }
        }


        public virtual bool ShouldSerializeTestDataSet()
        {
            return TestDataSet;
        }

        /// <summary>
        /// Virtual, unlike the other three sample options, so a derived class can replace how the
        /// prediction sample is selected.
        /// </summary>
        public virtual bool PredictionDataSet
        {
            get { return m_stSampleType == SampleType.Prediction; }
            set
            {
                if (value)
                {
                    m_stSampleType = SampleType.Prediction;
                }
                OnPropertyChanged("AllSamples");
                OnPropertyChanged("AnalysisDataSet");
                OnPropertyChanged("TestDataSet");
                OnPropertyChanged("PredictionDataSet");
                OnPropertyChanged("SurrogateDataSet");
            }
        }


        public virtual bool ShouldSerializePredictionDataSet()
        {
            return PredictionDataSet;
        }

        public bool PredictedValues
        {
            get { return m_bPredictedValues; }
            set
            {
                m_bPredictedValues = value;
                this.OnPropertyChanged("PredictedValues");
            }
        }


        public virtual bool ShouldSerializePredictedValues()
        {
            return true;
        }

        public bool PredictedVsResidual
        {
            get { return m_bPredictedVsResidual; }
            set
            {
                m_bPredictedVsResidual = value;
                this.OnPropertyChanged("PredictedVsResidual");
            }
        }


        /// <summary>
        /// The residual and observed/predicted plot options are written only for non-classification
        /// analyses; in a classification analysis they keep their values but are left out of the
        /// XML.
        /// </summary>
        public virtual bool ShouldSerializePredictedVsResidual()
        {
            return !IsClassificationAnalysis;
        }

        public bool ObservedVsPredicted
        {
            get { return m_bObservedVsPredicted; }
            set
            {
                m_bObservedVsPredicted = value;
                this.OnPropertyChanged("ObservedVsPredicted");
            }
        }


        public virtual bool ShouldSerializeObservedVsPredicted()
        {
            return !IsClassificationAnalysis;
        }

        public bool ObservedVsResidual
        {
            get { return m_bObservedVsResidual; }
            set
            {
                m_bObservedVsResidual = value;
                this.OnPropertyChanged("ObservedVsResidual");
            }
        }


        public virtual bool ShouldSerializeObservedVsResidual()
        {
            return !IsClassificationAnalysis;
        }

        public bool ProbabilityPlotOfResiduals
        {
            get { return m_bProbabilityPlotOfResiduals; }
            set
            {
                m_bProbabilityPlotOfResiduals = value;
                this.OnPropertyChanged("ProbabilityPlotOfResiduals");
            }
        }


        public virtual bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return !IsClassificationAnalysis;
        }

        public bool HistogramOfResiduals
        {
            get { return m_bHistogramOfResiduals; }
            set
            {
                m_bHistogramOfResiduals = value;
                this.OnPropertyChanged("HistogramOfResiduals");
            }
        }


        public virtual bool ShouldSerializeHistogramOfResiduals()
        {
            return !IsClassificationAnalysis;
        }

        public bool PMML
        {
            get { return this.m_bPMML; }
            set
            {
                this.m_bPMML = value;
                this.OnPropertyChanged("PMML");
            }
        }

        public virtual bool ShouldSerializePMML()
        {
            return true;
        }

        /// <summary>
        /// The getter is fixed to Visible and the setter discards its value. The setter only raises
        /// a notification so that bindings re-read the getter, and derived classes can override the
        /// getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility PMMLIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("PMMLIsVisible"); }
        }

        public bool PMML4_2
        {
            get { return this.m_bPMML4_2; }
            set
            {
                this.m_bPMML4_2 = value;
                this.OnPropertyChanged("PMML4_2");
            }
        }

        /// <summary>
        /// Never written by this class, so a PMML4_2 value is not carried in the XML unless a
        /// derived class overrides this.
        /// </summary>
        public virtual bool ShouldSerializePMML4_2()
        {
            return false;
        }

        /// <summary>
        /// Collapsed here, so the PMML4_2 option takes no layout space unless a derived class
        /// overrides the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility PMML4_2IsVisible
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { this.OnPropertyChanged("PMML4_2IsVisible"); }
        }

        public bool SVB
        {
            get { return m_bSVB; }
            set
            {
                m_bSVB = value;
                this.OnPropertyChanged("SVB");
            }
        }

        public virtual bool ShouldSerializeSVB()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility SVBIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("SVBIsVisible"); }
        }

        public bool CPP
        {
            get { return this.m_bCPP; }
            set
            {
                this.m_bCPP = value;
                this.OnPropertyChanged("CPP");
            }
        }

        public virtual bool ShouldSerializeCPP()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility CPPIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("CPPIsVisible"); }
        }

        public bool CSharp
        {
            get { return m_bCSharp; }
            set
            {
                m_bCSharp = value;
                this.OnPropertyChanged("CSharp");
            }
        }

        public virtual bool ShouldSerializeCSharp()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility CSharpIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("CSharpIsVisible"); }
        }

        public bool Java
        {
            get { return m_bJava; }
            set
            {
                m_bJava = value;
                this.OnPropertyChanged("Java");
            }
        }

        public virtual bool ShouldSerializeJava()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility JavaIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("JavaIsVisible"); }
        }

        public bool SAS
        {
            get { return m_bSAS; }
            set
            {
                this.m_bSAS = value;
                this.OnPropertyChanged("SAS");
            }
        }

        public virtual bool ShouldSerializeSAS()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility SASIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("SASIsVisible"); }
        }

        public bool SQLCSharp
        {
            get { return m_bSQLCSharp; }
            set
            {
                m_bSQLCSharp = value;
                this.OnPropertyChanged("SQLCSharp");
            }
        }

        public virtual bool ShouldSerializeSQLCSharp()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility SQLCSharpIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("SQLCSharpIsVisible"); }
        }

        public bool TeraData
        {
            get { return m_bTeraData; }
            set
            {
                m_bTeraData = value;
                this.OnPropertyChanged("TeraData");
            }
        }

        public virtual bool ShouldSerializeTeraData()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility TeraDataIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("TeraDataIsVisible"); }
        }

        public bool UDF
        {
            get { return m_bUDF; }
            set
            {
                m_bUDF = value;
                this.OnPropertyChanged("UDF");
            }
        }

        public virtual bool ShouldSerializeUDF()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility UDFIsVisible
        {
            get { return System.Windows.Visibility.Visible; }
            set { this.OnPropertyChanged("UDFIsVisible"); }
        }

        public bool Rules
        {
            get
            {
                return this.m_bRules;
            }
            set
            {
                this.m_bRules = value;
                this.OnPropertyChanged("Rules");
            }
        }

        /// <summary>
        /// Rules and JavaMapReduce follow the PMML4_2 pattern: not serialized and collapsed by
        /// default.
        /// </summary>
        public virtual bool ShouldSerializeRules()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility RulesIsVisible
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { this.OnPropertyChanged("RulesIsVisible"); }
        }

        public bool JavaMapReduce
        {
            get
            {
                return this.m_bJavaMapReduce;
            }
            set
            {
                this.m_bJavaMapReduce = value;
                this.OnPropertyChanged("JavaMapReduce");
            }
        }

        public virtual bool ShouldSerializeJavaMapReduce()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual Visibility JavaMapReduceIsVisible
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { this.OnPropertyChanged("JavaMapReduceIsVisible"); }
        }


        /// <summary>
        /// Base wiring runs first. SelectVariablesForOutputCommand stays null until this method is
        /// called.
        /// </summary>
        public override void WireCommands(object mainparameters)
        {
            base.WireCommands(mainparameters);

            SelectVariablesForOutputCommand = new RelayCommand(SelectVariablesForOutput);
        }

        /// <summary>
        /// Checks only the tree range. For example, StartTree 3 with EndTree 2 throws, asking for
        /// the dialog to be shown again with both numbers in the message, while 2 and 2 passes.
        /// When the check passes it returns true; it never returns false.
        /// </summary>
        public virtual bool Validate()
        {
            if (StartTree > EndTree)
            {
                throw new ValidateOnOKException(String.Format(Support.Resource.ID_ERROR_TREE_RESULT_STARTTREEENDTREE, StartTree, EndTree)) { Action = DialogAction.ShowDialogAgain };
            }
            return true;
        }



        #region "Selection of Variables for Output"

        /// <summary>
        /// False in this class, which also keeps IncludeVariablesWithPredictions from being
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsVariablesInOutputVisible
        {
            get { return false; }
        }


        public bool IncludeVariablesWithPredictions
        {
            get
            {
                return m_IncludeInputVariables;
            }
            set
            {
                m_IncludeInputVariables = value;
                this.OnPropertyChanged("IncludeVariablesWithPredictions");
            }
        }
        public bool ShouldSerializeIncludeVariablesWithPredictions()
        {
            return IsVariablesInOutputVisible;
        }


        /// <summary>
        /// Bound command created in WireCommands; the private setter keeps it from being replaced
        /// from outside.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectVariablesForOutputCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The getter parses the stored text once, only when no list is cached and both a
        /// descriptor and text exist. Later reads return the cached array, and the result stays
        /// null while either the descriptor or the text is missing.
        /// </summary>
        public virtual string[] ResultsVariablesList
        {
            get
            {
                if (m_list_ResultsVariables == null && InputDescriptor != null && m_VariablesToSerialize != null)
                {
                    m_list_ResultsVariables = InputDescriptor.VariablesStringToArray(m_VariablesToSerialize);
                }

                return m_list_ResultsVariables;
            }
            set
            {
                // Clearing the display cache forces ResultsVariablesDisplay to rebuild from the
                // new list.
                this.m_ResultsVariables = null;
                this.m_list_ResultsVariables = value;
                // Clearing the text first keeps the getter, reached through
                // ResultsVariablesDisplay, from re-parsing the old text when the new value is
                // null.
                this.m_VariablesToSerialize = null;

                // Rebuilds the text from the new list's display text. With no input descriptor the
                // display is null and the text becomes an empty string rather than null, so
                // VariablesSerialization is still written.
                this.m_VariablesToSerialize = ResultsVariablesDisplay != null ? ResultsVariablesDisplay.DefaultText : "";

                OnPropertyChanged("ResultsVariablesList");
                OnPropertyChanged("ResultsVariablesDisplay");
            }
        }

        /// <summary>
        /// Written only outside macro recording and only when a list exists; in macro recording the
        /// selection travels as text through VariablesSerialization.
        /// </summary>
        public virtual bool ShouldSerializeResultsVariablesList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_list_ResultsVariables != null;
        }

        /// <summary>
        /// Built lazily from ResultsVariablesList through the input descriptor and cached until the
        /// list setter clears it; the ResultVariables and VariablesSerialization setters leave it
        /// as is. It is null while no descriptor is available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual TextDisplay ResultsVariablesDisplay
        {
            get
            {
                if (m_ResultsVariables == null && InputDescriptor != null)
                {
                    m_ResultsVariables = InputDescriptor.TextDisplayForVariables(ResultsVariablesList);
                }
                return m_ResultsVariables;
            }
        }



        /// <summary>
        /// Serialize ResultVariables Name 
        /// </summary>
        [System.Xml.Serialization.XmlElement("ResultVariables")]
        public string VariablesSerialization
        {
            // In macro recording the stored text is wrapped in double quotes, so abc becomes
            // "abc". Otherwise it is returned as stored, including null.
            get
            {
                if (m_VariablesToSerialize != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_VariablesToSerialize);

                return m_VariablesToSerialize;
            }
            set
            {
                // Stores the text only. Unlike ResultVariables it does not clear the cached list,
                // so an already parsed list keeps being returned.
                this.m_VariablesToSerialize = value;
            }
        }

        /// <summary>
        /// Nothing is written until some text exists; the empty string left by the list setter
        /// still counts.
        /// </summary>
        public virtual bool ShouldSerializeVariablesSerialization()
        {
            return m_VariablesToSerialize != null;
        }
        /// <summary>
        /// Top level variable name normalization
        /// Unavailable for the control baseclass
        /// Use in the derived classes
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual string ResultVariables
        {
            get
            {
                return m_VariablesToSerialize;
            }
            set
            {
                // Dropping the parsed list makes the next ResultsVariablesList read re-parse the
                // new text; the cached display is kept.
                this.m_VariablesToSerialize = value;
                this.m_list_ResultsVariables = null;
            }
        }

        /// <summary>
        /// Hands the request to the model, with the parameters object in the event arguments, only
        /// when the model implements ITreeModel; otherwise nothing happens.
        /// </summary>
        public void SelectVariablesForOutput(object val)
        {
            if (ModelInterface != null && ModelInterface is ITreeModel)
            {
                ((ITreeModel)ModelInterface).SelectVariablesForOutput(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        #endregion


    }
}
