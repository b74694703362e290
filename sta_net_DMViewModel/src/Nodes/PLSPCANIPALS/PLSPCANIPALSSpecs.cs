using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    /// The settings the PLS, PCA, TMPLS, TMPCA and BMPLS nodes share (the base class their
    /// specifications derive from), as the five COM interfaces (Interfaces.cs, PLSPCA.cs), the
    /// results (BatchCodeArray, TimeCodeArray, GetControlVariables) and the model
    /// (GetBatchCodeArray/GetTimeCodeArray, NotifySpecs, NotifyCodeSelection) use them. Each setter raises PropertyChanged for its property.
    /// </summary>
    [ComVisible(false)]
    public abstract class PLSPCANIPALSSpecs : Specifications
    {
        #region Kind of analysis (each derived class answers true for its own)
        [XmlIgnore]
        public virtual bool IsPLSAnalysis { get { return false; } }
        [XmlIgnore]
        public virtual bool IsPCAAnalysis { get { return false; } }
        [XmlIgnore]
        public virtual bool IsTMPLSAnalysis { get { return false; } }
        [XmlIgnore]
        public virtual bool IsTMPCAAnalysis { get { return false; } }
        [XmlIgnore]
        public virtual bool IsBMPLSAnalysis { get { return false; } }
        #endregion

        #region Settings
        private bool m_CategoricalResponse = false;

        public bool CategoricalResponse
        {
            get { return m_CategoricalResponse; }
            set
            {
                m_CategoricalResponse = value;
                OnPropertyChanged("CategoricalResponse");
            }
        }

        private string m_ResponseCodes = null;

        public string ResponseCodes
        {
            get { return m_ResponseCodes; }
            set
            {
                m_ResponseCodes = value;
                OnPropertyChanged("ResponseCodes");
            }
        }

        private string m_FactorCodes = null;

        public string FactorCodes
        {
            get { return m_FactorCodes; }
            set
            {
                m_FactorCodes = value;
                OnPropertyChanged("FactorCodes");
            }
        }

        private string m_BatchCodes = null;

        public string BatchCodes
        {
            get { return m_BatchCodes; }
            set
            {
                m_BatchCodes = value;
                OnPropertyChanged("BatchCodes");
            }
        }

        private string m_TimeCodes = null;

        public string TimeCodes
        {
            get { return m_TimeCodes; }
            set
            {
                m_TimeCodes = value;
                OnPropertyChanged("TimeCodes");
            }
        }

        private int m_MaxIterations = 50;

        public int MaxIterations
        {
            get { return m_MaxIterations; }
            set
            {
                m_MaxIterations = value;
                OnPropertyChanged("MaxIterations");
            }
        }

        private double m_EpsilonOfConvergence = 0.0001;

        public double EpsilonOfConvergence
        {
            get { return m_EpsilonOfConvergence; }
            set
            {
                m_EpsilonOfConvergence = value;
                OnPropertyChanged("EpsilonOfConvergence");
            }
        }

        private bool m_AutoFitByCrossValidation = true;

        public bool AutoFitByCrossValidation
        {
            get { return m_AutoFitByCrossValidation; }
            set
            {
                m_AutoFitByCrossValidation = value;
                OnPropertyChanged("AutoFitByCrossValidation");
            }
        }

        private bool m_FixedNumberOfComponents = false;

        public bool FixedNumberOfComponents
        {
            get { return m_FixedNumberOfComponents; }
            set
            {
                m_FixedNumberOfComponents = value;
                OnPropertyChanged("FixedNumberOfComponents");
            }
        }

        private int m_NumberOfComponents = 3;

        public int NumberOfComponents
        {
            get { return m_NumberOfComponents; }
            set
            {
                m_NumberOfComponents = value;
                OnPropertyChanged("NumberOfComponents");
            }
        }

        private bool m_MinEigenvalueLimit = false;

        public bool MinEigenvalueLimit
        {
            get { return m_MinEigenvalueLimit; }
            set
            {
                m_MinEigenvalueLimit = value;
                OnPropertyChanged("MinEigenvalueLimit");
            }
        }

        private double m_EigenvalueLimit = 1.0;

        public double EigenvalueLimit
        {
            get { return m_EigenvalueLimit; }
            set
            {
                m_EigenvalueLimit = value;
                OnPropertyChanged("EigenvalueLimit");
            }
        }

        private bool m_VFoldCrossValidation = true;

        public bool VFoldCrossValidation
        {
            get { return m_VFoldCrossValidation; }
            set
            {
                m_VFoldCrossValidation = value;
                OnPropertyChanged("VFoldCrossValidation");
            }
        }

        private bool m_VFoldCrossValidationQuick = false;

        public bool VFoldCrossValidationQuick
        {
            get { return m_VFoldCrossValidationQuick; }
            set
            {
                m_VFoldCrossValidationQuick = value;
                OnPropertyChanged("VFoldCrossValidationQuick");
            }
        }

        private bool m_KrzanowskiCrossValidation = false;

        public bool KrzanowskiCrossValidation
        {
            get { return m_KrzanowskiCrossValidation; }
            set
            {
                m_KrzanowskiCrossValidation = value;
                OnPropertyChanged("KrzanowskiCrossValidation");
            }
        }

        private bool m_CrossValidationOff = false;

        public bool CrossValidationOff
        {
            get { return m_CrossValidationOff; }
            set
            {
                m_CrossValidationOff = value;
                OnPropertyChanged("CrossValidationOff");
            }
        }

        private int m_NumberOfCrossValidationFolds = 7;

        public int NumberOfCrossValidationFolds
        {
            get { return m_NumberOfCrossValidationFolds; }
            set
            {
                m_NumberOfCrossValidationFolds = value;
                OnPropertyChanged("NumberOfCrossValidationFolds");
            }
        }

        private int m_RandomSeedOfCrossValidation = 1000;

        public int RandomSeedOfCrossValidation
        {
            get { return m_RandomSeedOfCrossValidation; }
            set
            {
                m_RandomSeedOfCrossValidation = value;
                OnPropertyChanged("RandomSeedOfCrossValidation");
            }
        }

        private double m_MinPercentageOfValidCases = 50;

        public double MinPercentageOfValidCases
        {
            get { return m_MinPercentageOfValidCases; }
            set
            {
                m_MinPercentageOfValidCases = value;
                OnPropertyChanged("MinPercentageOfValidCases");
            }
        }

        private double m_MinPercentageOfValidVars = 50;

        public double MinPercentageOfValidVars
        {
            get { return m_MinPercentageOfValidVars; }
            set
            {
                m_MinPercentageOfValidVars = value;
                OnPropertyChanged("MinPercentageOfValidVars");
            }
        }

        private bool m_AutoRemoveVariables = true;

        public bool AutoRemoveVariables
        {
            get { return m_AutoRemoveVariables; }
            set
            {
                m_AutoRemoveVariables = value;
                OnPropertyChanged("AutoRemoveVariables");
            }
        }

        private bool m_AutoRemoveCases = true;

        public bool AutoRemoveCases
        {
            get { return m_AutoRemoveCases; }
            set
            {
                m_AutoRemoveCases = value;
                OnPropertyChanged("AutoRemoveCases");
            }
        }

        private bool m_ApplyMemoryLimit = false;

        public bool ApplyMemoryLimit
        {
            get { return m_ApplyMemoryLimit; }
            set
            {
                m_ApplyMemoryLimit = value;
                OnPropertyChanged("ApplyMemoryLimit");
            }
        }

        private int m_MemoryLimitInMB = 100;

        public int MemoryLimitInMB
        {
            get { return m_MemoryLimitInMB; }
            set
            {
                m_MemoryLimitInMB = value;
                OnPropertyChanged("MemoryLimitInMB");
            }
        }

        private bool m_DoNotScaleVariables = false;

        public bool DoNotScaleVariables
        {
            get { return m_DoNotScaleVariables; }
            set
            {
                m_DoNotScaleVariables = value;
                OnPropertyChanged("DoNotScaleVariables");
            }
        }

        private bool m_UnitStandardDeviations = true;

        public bool UnitStandardDeviations
        {
            get { return m_UnitStandardDeviations; }
            set
            {
                m_UnitStandardDeviations = value;
                OnPropertyChanged("UnitStandardDeviations");
            }
        }

        private bool m_UserDefinedStandardDeviations = false;

        public bool UserDefinedStandardDeviations
        {
            get { return m_UserDefinedStandardDeviations; }
            set
            {
                m_UserDefinedStandardDeviations = value;
                OnPropertyChanged("UserDefinedStandardDeviations");
            }
        }

        private string m_StandardDeviations = null;

        public string StandardDeviations
        {
            get { return m_StandardDeviations; }
            set
            {
                m_StandardDeviations = value;
                OnPropertyChanged("StandardDeviations");
            }
        }

        private int m_MaxNumberOfVariableBlocks = 1;

        public int MaxNumberOfVariableBlocks
        {
            get { return m_MaxNumberOfVariableBlocks; }
            set
            {
                m_MaxNumberOfVariableBlocks = value;
                OnPropertyChanged("MaxNumberOfVariableBlocks");
            }
        }

        private int m_MaxNumberOfVariableBlocksUBound = 1;

        public int MaxNumberOfVariableBlocksUBound
        {
            get { return m_MaxNumberOfVariableBlocksUBound; }
            set
            {
                m_MaxNumberOfVariableBlocksUBound = value;
                OnPropertyChanged("MaxNumberOfVariableBlocksUBound");
            }
        }

        private string m_VariableBlocks = null;

        public string VariableBlocks
        {
            get { return m_VariableBlocks; }
            set
            {
                m_VariableBlocks = value;
                OnPropertyChanged("VariableBlocks");
            }
        }

        private bool m_EnableStdDeviationButton = false;

        public bool EnableStdDeviationButton
        {
            get { return m_EnableStdDeviationButton; }
            set
            {
                m_EnableStdDeviationButton = value;
                OnPropertyChanged("EnableStdDeviationButton");
            }
        }

        private bool m_StackedData = false;

        public bool StackedData
        {
            get { return m_StackedData; }
            set
            {
                m_StackedData = value;
                OnPropertyChanged("StackedData");
            }
        }

        private bool m_IsRawData = false;

        public bool IsRawData
        {
            get { return m_IsRawData; }
            set
            {
                m_IsRawData = value;
                OnPropertyChanged("IsRawData");
            }
        }

        private int m_NumberOfTimeIntervals = 0;

        public int NumberOfTimeIntervals
        {
            get { return m_NumberOfTimeIntervals; }
            set
            {
                m_NumberOfTimeIntervals = value;
                OnPropertyChanged("NumberOfTimeIntervals");
            }
        }

        /// <summary>
        /// The interval count as the dialog edits it; it reads and writes NumberOfTimeIntervals.
        /// </summary>
        [XmlIgnore]
        public int NumberOfTimeIntervalsUI
        {
            get { return NumberOfTimeIntervals; }
            set
            {
                NumberOfTimeIntervals = value;
                OnPropertyChanged("NumberOfTimeIntervalsUI");
            }
        }

        /// <summary>
        /// Write-only: a recorded macro sets the variable blocks it carries.
        /// </summary>
        [XmlIgnore]
        public bool RecordVarBlocks
        {
            set { OnPropertyChanged("VariableBlocks"); }
        }
        #endregion

        #region Codes as arrays
        /// <summary>
        /// Codes given as an array (macros pass a variant array); stored as the '|'-separated code
        /// string of FirstVariableCode. Null clears it.
        /// </summary>
        [XmlIgnore]
        public object FirstVariableCodeArray
        {
            set { FirstVariableCode = value == null ? null : string.Join("|", SupportFunctions.SetObjectValueOfArray<string>(value)); }
        }

        /// <summary>
        /// Codes given as an array (macros pass a variant array); stored as the '|'-separated code
        /// string of SecondVariableCode. Null clears it.
        /// </summary>
        [XmlIgnore]
        public object SecondVariableCodeArray
        {
            set { SecondVariableCode = value == null ? null : string.Join("|", SupportFunctions.SetObjectValueOfArray<string>(value)); }
        }

        /// <summary>
        /// Codes given as an array (macros pass a variant array); stored as the '|'-separated code
        /// string of ThirdVariableCode. Null clears it.
        /// </summary>
        [XmlIgnore]
        public object ThirdVariableCodeArray
        {
            set { ThirdVariableCode = value == null ? null : string.Join("|", SupportFunctions.SetObjectValueOfArray<string>(value)); }
        }

        /// <summary>
        /// Codes given as an array (macros pass a variant array); stored as the '|'-separated code
        /// string of FourthVariableCode. Null clears it.
        /// </summary>
        [XmlIgnore]
        public object FourthVariableCodeArray
        {
            set { FourthVariableCode = value == null ? null : string.Join("|", SupportFunctions.SetObjectValueOfArray<string>(value)); }
        }

        #endregion

        #region Codes and variables the results read
        /// <summary>
        /// The batch codes in use, as the node's model reads them from the input data (all codes
        /// of the batch variable for an empty or "*" selection); null without a model.
        /// </summary>
        [XmlIgnore]
        public string[] BatchCodeArray
        {
            get
            {
                IPLSPCANIPALSModelBase model = ModelInterface as IPLSPCANIPALSModelBase;
                return model != null ? model.GetBatchCodeArray(this) : null;
            }
        }

        /// <summary>
        /// The time codes in use, as the node's model reads them; null without a model.
        /// </summary>
        [XmlIgnore]
        public string[] TimeCodeArray
        {
            get
            {
                IPLSPCANIPALSModelBase model = ModelInterface as IPLSPCANIPALSModelBase;
                return model != null ? model.GetTimeCodeArray(this) : null;
            }
        }

        /// <summary>
        /// The variables a contribution plot can be drawn for: the predictors (third list).
        /// </summary>
        public string[] GetControlVariables()
        {
            return ThirdVariableList;
        }

        /// <summary>
        /// The variable lists, first to fifth, one entry each (null where a list is empty), for the
        /// standard deviations dialog.
        /// </summary>
        [XmlIgnore]
        public object AllVarLists
        {
            get { return new object[] { FirstVariableList, SecondVariableList, ThirdVariableList, FourthVariableList, FifthVariableList }; }
        }

        /// <summary>
        /// Ties the settings to the node view model that owns them (ParametersObject), as WireCommands
        /// does for the other nodes.
        /// </summary>
        public void SetParent(object parent)
        {
            ParametersObject = parent;
        }

        public void NotifySpecs()
        {
            OnPropertyChanged("Variables");
            OnPropertyChanged("NumberOfComponents");
            OnPropertyChanged("CrossValidation");
        }

        public void NotifyCodeSelection()
        {
            OnPropertyChanged("ResponseCodes");
            OnPropertyChanged("FactorCodes");
            OnPropertyChanged("BatchCodes");
            OnPropertyChanged("TimeCodes");
        }
        #endregion
    }
}
