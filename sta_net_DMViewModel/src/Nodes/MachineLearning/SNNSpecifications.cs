/*
 * Base settings shared by machine-learning analysis nodes: missing-data handling, train/test
 * sampling and memory limits, each exposed as a property that raises change notifications for data
 * binding. Three virtual flags (KNN, naive Bayes, SVM) default to false and decide which options
 * are visible, enabled or written to XML, so a subclass changes behaviour by overriding its flag.
 * Case counts come from the input descriptor, which is requested from the model interface on every
 * read. WireCommands must run first so that the parameters object used for variable selection and
 * neighbor limits is set.
 */
using System.Windows;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[System.Runtime.InteropServices.ComVisible(false)]
    public class SNNSpecifications : DataMiningAnalysis.Specifications
    {
		#region Bundled Fields
        /// <summary>
        /// Missing-data options. Each of the three setters below clears the other two when set to
        /// true; casewise deletion is the default.
        /// </summary>
        private bool m_bCasewiseDeletionOfMD = true;
        private bool m_bMeanSubstitutionOfMD;
        private bool m_bUseMissingCasesIfPossible;

        /// <summary>
        /// Written to XML only for SVM or naive Bayes, as decided by ShouldSerializeDivideData.
        /// </summary>
        private bool m_bDivideData ;

        /// <summary>
        /// Sampling options, kept exclusive in the same way as the missing-data options; random
        /// sampling is the default.
        /// </summary>
        private bool m_bUseRandomSampling = true;
        private bool m_bUseSubsetVariable;
        private bool m_bUseFirstNCases;
        /// <summary>
        /// -1 means not yet set, and the NValue getter replaces it with 75% of the case count.
        /// </summary>
        private int m_iNValue = -1;
        /// <summary>
        /// A percentage of the cases; MaxKNearestNeighbors divides it by 100.
        /// </summary>
        private double m_dSizeOfTrainingSample = 75.0;
        private int m_iSeedForRandomSampling = 1000;
        private bool m_bRestrictMemoryUsage;
        /// <summary>
        /// Written to XML only for KNN or naive Bayes, as decided by
        /// ShouldSerializeMemoryUsageLimit.
        /// </summary>
        private int m_iMemoryUsageLimit = 30;
        #endregion

        [System.Xml.Serialization.XmlIgnore]
        protected InputDescriptorInfo InputDescriptor
        {
            // Asks the model for a fresh descriptor on each read. It is null when no model is
            // attached or when the answer is not an InputDescriptorInfo, so callers must check for
            // null.
            get
            {
                InputDescriptorInfo mInputDescriptor = null;
                if (this.ModelInterface != null)
                {
                    mInputDescriptor = this.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }

                return mInputDescriptor;
            }
        }

        #region Methods Overwritten

        /// <summary>
        /// A subclass overrides the matching flag. When all three are false, DivideData,
        /// RestrictMemoryUsage and MemoryUsageLimit are not serialized and IsContDeptVarVisible is
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsKNearestNeighbors { get { return false; } }
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsNaiveBayesClassifiers  { get { return false; } }
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool IsSupportVectorMachine { get { return false; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsVarsSelected
        {
            // True when any of the first three variable lists is nonempty.
            get
            {
                bool isFirstVarsSelected = this.FirstVariablesCount > 0;
                bool isSecondVarsSelected = this.SecondVariablesCount > 0;
                bool isThirdVarsSelected = this.ThirdVariablesCount > 0;
                return isFirstVarsSelected | isSecondVarsSelected | isThirdVarsSelected;
            }
            // The assigned value is ignored; setting this only tells bindings to re-read the
            // computed getter.
            set
            {
                this.OnPropertyChanged("IsVarsSelected");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsContDeptVarVisible
        {
            // Only KNN and SVM subclasses make this true.
            get { return IsKNearestNeighbors || IsSupportVectorMachine; }
        }
        public override void SelectVariables(object val)
        {
            // Forwards the request to the model together with the main parameters object stored by
            // WireCommands. Nothing happens when no model is attached.
            if (this.ModelInterface != null)
            {
                this.ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first. SelectVariables and MaxKNearestNeighbors then read the
            // stored parameters object.
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
        }

        public override string FifthVariableString
        {
            // Classification analyses limit this slot to categorical variables; other analyses
            // offer both continuous and categorical ones.
            get { return this.VariableString(ref m_string_FifthVariable, IsClassificationAnalysis ? VariableFromInputDescriptor.z_variable_Categorial : VariableFromInputDescriptor.z_variable_ContinuousAndCategorical, m_list_FifthVariable, 4); }

            set
            {
                // Storing the new text and clearing the cached variable and list makes the getter
                // rebuild them from the string. The notifications then refresh the
                // dependent-variable flags and the display.
                this.m_string_FifthVariable = value;
                this.m_FifthVariable = null;
                this.m_list_FifthVariable = null;
                this.OnPropertyChanged("IsContDeptVarSelected");
                this.OnPropertyChanged("IsDeptVarSelected");
                this.OnPropertyChanged("FifthVariableDisplay");
                this.UnifyVariableDisplay();

            }
        }

        public bool CasewiseDeletionOfMD
        {
            get { return m_bCasewiseDeletionOfMD; }
            set
            {
                m_bCasewiseDeletionOfMD = value;
                this.OnPropertyChanged("CasewiseDeletionOfMD");
                // Only turning an option on clears the other two. Turning one off can leave all
                // three false.
                if (value)
                {
                    this.m_bMeanSubstitutionOfMD = false;
                    this.m_bUseMissingCasesIfPossible = false;
                    this.OnPropertyChanged("MeanSubstitutionOfMD");
                    this.OnPropertyChanged("UseMissingCasesIfPossible");
                }
            }
        }
        public bool MeanSubstitutionOfMD
        {
            get { return m_bMeanSubstitutionOfMD; }
            set
            {
                m_bMeanSubstitutionOfMD = value;
                this.OnPropertyChanged("MeanSubstitutionOfMD");
                if (value)
                {
                    this.m_bCasewiseDeletionOfMD = false;
                    this.m_bUseMissingCasesIfPossible = false;
                    this.OnPropertyChanged("CasewiseDeletionOfMD");
                    this.OnPropertyChanged("UseMissingCasesIfPossible");
                }
            }
        }
        public bool UseMissingCasesIfPossible
        {
            get { return m_bUseMissingCasesIfPossible; }
            set
            {
                m_bUseMissingCasesIfPossible = value;
                this.OnPropertyChanged("UseMissingCasesIfPossible");
                if (value)
                {
                    this.m_bCasewiseDeletionOfMD = false;
                    this.m_bMeanSubstitutionOfMD = false;
                    this.OnPropertyChanged("CasewiseDeletionOfMD");
                    this.OnPropertyChanged("MeanSubstitutionOfMD");
                }
            }
        }
        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method to decide whether DivideData is written.
        /// </summary>
        public bool ShouldSerializeDivideData()
        {
            return this.IsSupportVectorMachine || this.IsNaiveBayesClassifiers;
        }
        public bool DivideData
        {
            get { return m_bDivideData ; }
            set
            {
                m_bDivideData = value;
                OnPropertyChanged("DivideData");
                // EnableSampling and EnableTestOverall depend on DivideData, so bindings are told
                // to re-read them.
                OnPropertyChanged("EnableTestOverall");
                OnPropertyChanged("EnableSampling");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableSampling
        {
             // KNN always enables sampling; other models enable it only when the data is divided.
             get { return this.IsKNearestNeighbors || (!this.IsKNearestNeighbors && this.DivideData) ; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual bool EnableTestOverall
        {
            get { return true; }
        }

        public virtual bool UseRandomSampling
        {
            get { return m_bUseRandomSampling; }
            set
            {
                m_bUseRandomSampling = value;
                OnPropertyChanged("UseRandomSampling");
                // Setting one sampling mode to true clears the other two; setting it to false
                // changes nothing else.
                if (value)
                {
                    this.m_bUseSubsetVariable = false;
                    this.m_bUseFirstNCases = false;
                    OnPropertyChanged("UseSubsetVariable");
                    OnPropertyChanged("UseFirstNCases");
                }
            }
        }
        public virtual bool UseSubsetVariable
        {
            get { return m_bUseSubsetVariable; }
            set
            {
                m_bUseSubsetVariable = value;
                OnPropertyChanged("UseSubsetVariable");
                if (value)
                {
                    this.m_bUseRandomSampling = false;
                    this.m_bUseFirstNCases = false;
                    OnPropertyChanged("UseRandomSampling");
                    OnPropertyChanged("UseFirstNCases");
                }
            }
        }
        public virtual bool UseFirstNCases
        {
            get { return m_bUseFirstNCases; }
            set
            {
                m_bUseFirstNCases = value;
                OnPropertyChanged("UseFirstNCases");
                if (value)
                {
                    this.m_bUseRandomSampling = false;
                    this.m_bUseSubsetVariable = false;
                    OnPropertyChanged("UseRandomSampling");
                    OnPropertyChanged("UseSubsetVariable");
                }
            }
        }
        public double SizeOfTrainingSample
        {
            get { return m_dSizeOfTrainingSample; }
            set
            {
                m_dSizeOfTrainingSample = value;
                OnPropertyChanged("SizeOfTrainingSample");
            }
        }
        public int SeedForRandomSampling
        {
            get { return m_iSeedForRandomSampling; }
            set
            {
                m_iSeedForRandomSampling = value;
                OnPropertyChanged("SeedForRandomSampling");
            }
        }
        public int NValue
        {
            get
            {
                // Replaces the -1 placeholder, or a value that no longer fits the data. With 200
                // cases, both -1 and 250 become (int)(200 * 0.75) = 150, while 120 stays. With 0
                // cases, -1 becomes 0 and any other value is kept. Exceptions from the descriptor
                // are caught and the stored value is returned.
                try
                {
                    if (InputDescriptor != null)
                    {
                        int nOfCases = InputDescriptor.NumberOfCasesinSpreadSheet();
                        // since number of cases is changed in IO, these two numbers need to be adjusted
                        if (m_iNValue == -1 || (nOfCases > 0 && m_iNValue >= nOfCases))
                        {
                            m_iNValue = (int)(nOfCases * 0.75);
                        }
                    }
                }
                catch { }
                return m_iNValue;
            }
            set
            {
                m_iNValue = value;
                OnPropertyChanged("NValue");
                // MaxKNearestNeighbors uses NValue when first-N sampling is on, so it is refreshed
                // too.
                OnPropertyChanged("MaxKNearestNeighbors");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int NValueMax
        {
            get
            {
                // Zero when no descriptor is available or reading the case count throws.
                int nValueMax = 0;
                

                try
                {
                    if (InputDescriptor != null)
                    {
                        nValueMax = InputDescriptor.NumberOfCasesinSpreadSheet();
                    }
                }
                catch { }

                                return nValueMax;
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public int MaxKNearestNeighbors
        {
            get
            {
                InputDescriptorInfo inputDescriptor = null;
                int maxKNN = 0;
                // Uses the descriptor from the main parameters object's model rather than this
                // object's own InputDescriptor.
                if (this.ParametersObject != null && ((ViewModelMainBase)this.ParametersObject).ModelInterface != null)
                {
                    inputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)this.ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                    if (this.UseRandomSampling)
                    {
                        // A 75% training size with 201 cases gives (int)(75 * 201 / 100.0) =
                        // (int)150.75 = 150.
                        maxKNN = (int)(this.SizeOfTrainingSample * inputDescriptor.NumberOfCasesinSpreadSheet() / 100.0);
                    }
                    else if (this.UseFirstNCases)
                    {
                        maxKNN = this.NValue;
                    }
                    else
                    {
                        // With subset-variable sampling, or with no sampling mode on, every case
                        // counts.
                        return inputDescriptor.NumberOfCasesinSpreadSheet();
                    }
                }
                else
                {
                    // Before wiring there is no case count, so a very large value is returned.
                    maxKNN = 999999999;
                }

                return maxKNN;
            }
            set
            {
                // The value is ignored; only the notification is raised.
                OnPropertyChanged("MaxKNearestNeighbors");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The memory options are written to XML only for KNN or naive Bayes.
        /// </summary>
        public bool ShouldSerializeRestrictMemoryUsage()
        {
            return this.IsKNearestNeighbors || this.IsNaiveBayesClassifiers;
        }
        public bool RestrictMemoryUsage
        {
            get { return m_bRestrictMemoryUsage; }
            set
            {
                m_bRestrictMemoryUsage = value;
                OnPropertyChanged("RestrictMemoryUsage");
            }
        }
        public bool ShouldSerializeMemoryUsageLimit()
        {
            return this.IsKNearestNeighbors || this.IsNaiveBayesClassifiers;
        }

        public int MemoryUsageLimit
        {
            get { return m_iMemoryUsageLimit; }
            set
            {
                m_iMemoryUsageLimit = value;
                OnPropertyChanged("MemoryUsageLimit");
            }
        }

		#endregion
    }
}
