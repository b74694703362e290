/*
 * Specification page for the naive Bayes node, which it marks as a classification analysis. It
 * supplies a default for reusing the previous variable selection, and it keeps a list of
 * per-variable distributions beside the InputDistributions macro string. Turning on the
 * test-sample options pushes refreshed posterior values into the results object through the model
 * interface. Changing the variable-selection option makes the model reset and then regenerate its
 * data-specific state for specs and results together. Distribution items come either from the
 * selected variable lists or, when the macro string is set, from parsing that string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include;
using Command = AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [Guid("c9e2a186-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SNNNaiveBayesClassifiersSpecs : SNNSpecifications, ISNNNaiveBayesClassifiersSpecs
    {
        /// <summary>
        /// Starting value returned by Threshold; the setter stores any value without a range check.
        /// </summary>
        private double m_dThreshold = 0.0001;
        private ObservableCollection<DistributionItem> m_DistributionItems = new ObservableCollection<DistributionItem> { };
        /// <summary>
        /// Macro form of the distributions: Normal, Lognormal, Gamma and an optional Poisson group,
        /// separated by '|'.
        /// </summary>
        private string m_sInputDistributions;

        public override bool IsClassificationAnalysis
        {
            get
            {
                return true;
            }
        }
        public override bool IsNaiveBayesClassifiers
        {
            get
            {
                return true;
            }
        }

        public override bool UsePreviousVariableSelection
        {
            get
            {
                // The default is decided only while no value has been stored yet and an input
                // descriptor is present.
                if (!m_UsePreviousVariableSelection.HasValue && InputDescriptor != null)
                {
                    bool hasAllowedType = true;
                    // IsClassificationAnalysis is always true here, so this check always runs; it
                    // needs at least one dependent variable (categorical or continuous) and at
                    // least one predictor (continuous or categorical).
                    if (IsClassificationAnalysis)
                    {
                        //General Discriminant Analysis,
                         //Naive Bayes Classifiers
                         //Support Vector Machines Classification
                         if (InputDescriptor.ArrayCategoricalDependentVariables() == null || InputDescriptor.ArrayCategoricalDependentVariables().Length == 0)
                         {
                             if (InputDescriptor.ArrayContinuousDependent() == null || InputDescriptor.ArrayContinuousDependent().Length == 0)
                             {
                                 hasAllowedType = false;
                             }
                         }
                         if (InputDescriptor.ArrayContinuousPredictors() == null || InputDescriptor.ArrayContinuousPredictors().Length == 0)
                         {
                             if (InputDescriptor.ArrayCategoricalPredictors() == null || InputDescriptor.ArrayCategoricalPredictors().Length == 0)
                             {
                                 hasAllowedType = false;
                             }
                         }
                        
                    }
                    if (hasAllowedType)
                    {
                        // Assigning through the property rather than the field also runs this
                        // class's setter, so the display reset and the model regeneration happen
                        // on this first read too.
                        UsePreviousVariableSelection = true;
                    }
                }
                return base.UsePreviousVariableSelection;
            }
            set
            {
                base.UsePreviousVariableSelection = value;
                // The display is reset first, and then the model clears and rebuilds the
                // data-specific state, in that order, for this node's specs and results.
                ResetDisplayOnVariableSelection();

                if (ParametersObject != null && ModelInterface != null)
                {
                    SNNNaiveBayesClassifiers DMNodeObj = ParametersObject as SNNNaiveBayesClassifiers;
                    SNNNaiveBayesClassifiersSpecs mydmnodeSpec = DMNodeObj.Specs;
                    SNNNaiveBayesClassifiersResults mydmexecResults = DMNodeObj.Results;

                    ISNNNaiveBayesClassifiersModel mydmmodeleIntr = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                    if (mydmnodeSpec != null && mydmexecResults != null && mydmmodeleIntr != null)
                    {
                        mydmmodeleIntr.ResetDataSpecificOnVars(mydmnodeSpec, mydmexecResults);
                        mydmmodeleIntr.GenerateDataSpecificOnVars(mydmnodeSpec, mydmexecResults);
                    }
                }
            }
        }

        public override
            void WireCommands(Object pMainParametersObject)
        {
            // Base wiring runs first; SelectDistributionsCmd stays null until this method has run.
            base.WireCommands(pMainParametersObject);
            // Post-process input controls: wire up buttons
            SelectDistributionsCmd = new Command.RelayCommand(SelectDistributionsButton);
        }

        /// <summary>
        /// Update independent values needed for the posterior plot base on current specs
        /// Called whenever the user changes the specs, or after the operation finished running
        /// </summary>
        private void UpdateIndependentValues()
        {

            // Goes through BaseResults rather than Results; a null or empty list from the model
            // leaves the results untouched.
            ISNNNaiveBayesClassifiersModel snnClassifiersModel = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
            SNNNaiveBayesClassifiers snnClassifiersPM = ParametersObject as SNNNaiveBayesClassifiers;
            if (snnClassifiersPM != null)
            {
                SNNNaiveBayesClassifiersResults NNResult = snnClassifiersPM.BaseResults as SNNNaiveBayesClassifiersResults;

                if (snnClassifiersModel != null && NNResult != null)
                {
                    List<PosteriorItem> predValues = snnClassifiersModel.GetPosteriorValues(this, NNResult);
                    if (predValues != null && predValues.Count > 0)
                    {
                        NNResult.UpdatePosteriorItems(predValues);
                    }
                }
            }
        }

        #region DataMiner Model-Testing tab properties
        /// <summary>
        /// TestSample property definition.
        /// </summary>
        [XmlElement("CrossValidation")]
        public override TestSampleSpecification TestSample
        {
            get
            {
                return base.TestSample;
            }
            set
            {
                // Serialized under the element name CrossValidation; a null sample is stored but
                // does not trigger a posterior refresh.
                base.TestSample = value;
                OnPropertyChanged("TestSample");
                if (value != null)
                {
                     UpdateIndependentValues();
                }
            }
        }

        public override bool UseSubsetVariable
        {
            get
            {
                return base.UseSubsetVariable;
            }
            set
            {
                base.UseSubsetVariable = value;
                // Only turning the option on refreshes the posterior values, while turning it off
                // just stores the value; UseRandomSampling and UseFirstNCases follow the same
                // rule.
                if (value)
                {
                    UpdateIndependentValues();
                }
            }
        }

        public override bool UseRandomSampling
        {
            get
            {
                return base.UseRandomSampling;
            }
            set
            {
                base.UseRandomSampling = value;
                if (value)
                {
                     UpdateIndependentValues();
                }
            }
        }

        public override bool UseFirstNCases
        {
            get
            {
                return base.UseFirstNCases;
            }
            set
            {
                base.UseFirstNCases = value;
                if (value)
                {
                     UpdateIndependentValues();
                }
            }
        }

        public void NotifyThirdVariableList()
        {
            // Raises the change notification for ThirdVariableList, which none of the setters in
            // this class raise.
            OnPropertyChanged("ThirdVariableList");
        }

        public double Threshold
        {
            get
            {
                return m_dThreshold;
            }
            set
            {
                m_dThreshold = value;
                OnPropertyChanged("Threshold");
            }
        }

        #endregion

        #region DataMiner Model-Distribution tab properties
        /// <summary>
        /// This method populate the distribution items which is not taken care by the UI layer.
        /// For eg: When more number of varaible items are selected using checkall button, we have to populate it in the distribution textbox
        /// </summary>
        public void PopulateDistributionItems()
        {
            // Rebuilds the items from the selected lists: each third-list variable as continuous
            // Normal, then each second-list variable as categorical Discrete; e.g. lists giving x,
            // y and c produce x Normal, y Normal, c Discrete in that order.
            m_DistributionItems.Clear();
            if (ThirdVariablesCount > 0)
            {
                string[] thirdVarsQlist = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(ThirdVariableString) : null;
                foreach (string indept in thirdVarsQlist)
                {
                    DistributionItem DistrItem = new DistributionItem();
                    DistrItem.Indept = indept;
                    DistrItem.Type = DistVarTypes.Continuous.ToString();
                    DistrItem.Distribution = DistributionTypes.Normal;
                    m_DistributionItems.Add(DistrItem);
                }
            }

            if (SecondVariablesCount > 0)
            {
                string[] secondVarsList = InputDescriptor.VariablesStringToArray(SecondVariableString);
                foreach (string indept in secondVarsList)
                {
                    DistributionItem DistrItem = new DistributionItem();
                    DistrItem.Indept = indept;
                    DistrItem.Type = DistVarTypes.Categorical.ToString();
                    DistrItem.Distribution = DistributionTypes.Discrete;
                    m_DistributionItems.Add(DistrItem);
                }
            }
        }

        public bool ShouldSerializeDistributionItems()
        {
            // Follows the XmlSerializer ShouldSerialize pattern, so DistributionItems is written
            // only when the xmlAll flag is set.
            bool val = IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            return val;
        }
        /// <summary>
        /// ObservableCollection DistributionItems definition
        /// </summary>
        public ObservableCollection<DistributionItem> DistributionItems
        {
            get
            {
                // An empty collection is regenerated from InputDistributions;
                // GenerateDistributionItems itself does nothing when that string is empty.
                if (!String.IsNullOrEmpty(m_sInputDistributions) && m_DistributionItems == null ||  m_DistributionItems.Count == 0)
                {
                    GenerateDistributionItems();
                }
                return m_DistributionItems;
            }
            set
            {
                m_DistributionItems = value;
            }
        }

        private void GenerateDistributionItems()
        {
            if (!String.IsNullOrEmpty(m_sInputDistributions) && m_DistributionItems != null)
            {
                // The slots are, in order: Normal, Lognormal, Gamma, and an optional Poisson,
                // separated by '|'. The limit of 4 keeps any further '|' inside the last slot.
                // Indexes 1 and 2 are read only when present, so a value with fewer than two '|'
                // simply leaves the missing slots empty.
                string[] m_InputDistributionArr = m_sInputDistributions.Split(new char[] { '|' }, 4);
                //clearing DistributionItems only while using macro/NET code
                m_DistributionItems.Clear();

                //0 Index is Continuous Normal
                if (!string.IsNullOrEmpty(m_InputDistributionArr[0]) && ModelInterface != null)
                {
                    // Each slot's text is turned into variable names by the model's
                    // VarArrayStrToVarNames, so without a model interface no continuous items are
                    // added at all.
                    string[] varsList = ((ISNNNaiveBayesClassifiersModel)this.ModelInterface).VarArrayStrToVarNames(m_InputDistributionArr[0].Trim());
                    if (varsList != null && varsList.Length > 0)
                    {
                        foreach (string indept in varsList)
                        {
                            DistributionItem DistrItem = new DistributionItem();
                            DistrItem.Indept = indept;
                            DistrItem.Type = DistVarTypes.Continuous.ToString();
                            DistrItem.Distribution = DistributionTypes.Normal;
                            m_DistributionItems.Add(DistrItem);
                        }
                    }
                }

                //1 Index is Continuous Lognormal
                if (m_InputDistributionArr.Length > 1 && !string.IsNullOrEmpty(m_InputDistributionArr[1]) && ModelInterface != null)
                {
                    // For example, 'a|b' splits into two slots: 'a' gives Normal items and 'b'
                    // gives Lognormal items, and the Gamma and Poisson checks are skipped by their
                    // length tests.
                    string[] varsList = ((ISNNNaiveBayesClassifiersModel)this.ModelInterface).VarArrayStrToVarNames(m_InputDistributionArr[1].Trim());
                    if (varsList != null && varsList.Length > 0)
                    {
                        foreach (string indept in varsList)
                        {
                            DistributionItem DistrItem = new DistributionItem();
                            DistrItem.Indept = indept;
                            DistrItem.Type = DistVarTypes.Continuous.ToString();
                            DistrItem.Distribution = DistributionTypes.Lognormal;
                            m_DistributionItems.Add(DistrItem);
                        }
                    }
                }

                //2 Index is Continuous Gamma
                if (m_InputDistributionArr.Length > 2 && !string.IsNullOrEmpty(m_InputDistributionArr[2]) && ModelInterface != null)
                {
                    string[] varsList = ((ISNNNaiveBayesClassifiersModel)this.ModelInterface).VarArrayStrToVarNames(m_InputDistributionArr[2].Trim());
                    if (varsList != null && varsList.Length > 0)
                    {
                        foreach (string indept in varsList)
                        {
                            DistributionItem DistrItem = new DistributionItem();
                            DistrItem.Indept = indept;
                            DistrItem.Type = DistVarTypes.Continuous.ToString();
                            DistrItem.Distribution = DistributionTypes.Gamma;
                            m_DistributionItems.Add(DistrItem);
                        }
                    }
                }

                //3 Index is Continuous Poisson
                if (m_InputDistributionArr.Length == 4)
                {
                    if (!string.IsNullOrEmpty(m_InputDistributionArr[3]) && ModelInterface != null)
                    {
                        string[] varsList = ((ISNNNaiveBayesClassifiersModel)this.ModelInterface).VarArrayStrToVarNames(m_InputDistributionArr[3].Trim());
                        if (varsList != null && varsList.Length > 0)
                        {
                            foreach (string indept in varsList)
                            {
                                DistributionItem DistrItem = new DistributionItem();
                                DistrItem.Indept = indept;
                                DistrItem.Type = DistVarTypes.Continuous.ToString();
                                DistrItem.Distribution = DistributionTypes.Poisson;
                                m_DistributionItems.Add(DistrItem);
                            }
                        }
                    }
                }

                // Need to populate the qlist sent in DistributionItems ,
                if (SecondVariablesCount > 0)
                {
                    // Categorical items come from SecondVariableString and not from the macro
                    // string; they are appended as Discrete after all the continuous items.
                    string[] secondVarsList = InputDescriptor.VariablesStringToArray(SecondVariableString);
                    foreach (string indept in secondVarsList)
                    {
                        DistributionItem DistrItem = new DistributionItem();
                        DistrItem.Indept = indept;
                        DistrItem.Type = DistVarTypes.Categorical.ToString();
                        DistrItem.Distribution = DistributionTypes.Discrete;
                        m_DistributionItems.Add(DistrItem);
                    }
                }
            }
        }
        /// <summary>
        /// Input Distributions definition
        /// </summary>
        public string InputDistributions
        {
            get
            {
                string curInputDistributions = m_sInputDistributions;
                // In macro-record mode the value is returned in double quotes, even when it is
                // empty; the setter stores raw text and does not rebuild DistributionItems.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    curInputDistributions = String.Format("\"{0}\"", m_sInputDistributions);
                }
                return curInputDistributions;
            }
            set
            {
                m_sInputDistributions = value;
            }
        }

        [XmlIgnore]
        public Command.RelayCommand SelectDistributionsCmd
        {
            get;
            private set;
        }
        /// <summary>
        /// method to implement SelectDistributionsButton click event 
        /// </summary>
        public void SelectDistributionsButton(object val)
        {
            // Forwards the command argument and the parameters object to the model only for a
            // naive Bayes node that has a model interface.
            if (ParametersObject != null)
            {
                if (ParametersObject is SNNNaiveBayesClassifiers && ModelInterface != null)
                {
                    ISNNNaiveBayesClassifiersModel m_snnNaiveBayesClassifiersModel = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                    if (m_snnNaiveBayesClassifiersModel != null)
                    {
                        m_snnNaiveBayesClassifiersModel._Parameters_SelectDistributions(val, new ViewModelEventArgs(ParametersObject));
                    }
                }
            }
        }
        #endregion

        #region DataMiner Code
        /// <summary>
        /// Indicates wheter Test Overall table is enabled.
        /// </summary>
        [XmlIgnore]
        public override bool EnableTestOverall
        {
            get
            {
                // IsNaiveBayesClassifiers is always true here, so the result equals DivideData;
                // when the data is not divided, reading this getter also sets TrainSubset to true
                // on the node's results, so the read has a side effect.
                bool EnableTestOverall = true;
                if (IsSupportVectorMachine || IsNaiveBayesClassifiers)
                {
                    if (!DivideData)
                    {
                        EnableTestOverall = false;
                        if (ParametersObject != null)
                        {
                            SNNNaiveBayesClassifiers snnNaiveBayesClassifierObj = ParametersObject as SNNNaiveBayesClassifiers;
                            if (snnNaiveBayesClassifierObj != null)
                            {
                                SNNNaiveBayesClassifiersResults NNResult = snnNaiveBayesClassifierObj.Results;
                                if (NNResult != null)
                                {
                                    NNResult.TrainSubset = true;
                                }
                            }
                        }
                    }
                }

                return EnableTestOverall;
            }
        }
        #endregion
    }
}
