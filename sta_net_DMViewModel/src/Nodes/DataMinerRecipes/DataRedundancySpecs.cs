/*
 * Holds the settings of a data redundancy check: whether it runs and which kind of variables it
 * covers (VarType, 0 by default, with 1 also asking for categorical ones). It also holds the r, p,
 * R-squared and Cramér's V thresholds, the choice between r and Spearman rank, and the variable
 * lists as text. Variables come either from the node's own lists, counted by ThirdVariablesCount
 * and SecondVariablesCount, or from the input descriptor when UsePreviousVariableSelection is on.
 * IsVarsSelected reports whether enough is selected, and IsSettingsValid throws when the node's
 * own lists fall short. WireCommands must run before the correlation matrix command exists.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
	/// <summary>
	/// Encapsulates DataRedundnancy dialog specifications.
	/// </summary>
	[System.Runtime.InteropServices.Guid("c9e2a29d-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class DataRedundancySpecs : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications, IDataRedundancySpecs
	{
        #region Constants
		/// <summary>
		/// Starting values of the four threshold fields below: 0.9 for r, R-squared and Cramér's V,
		/// and 0.05 for p.
		/// </summary>
		public static readonly double R_DEFAULT_VALUE = 0.9;
		public static readonly double P_DEFAULT_VALUE = 0.05;
		public static readonly double RSQUARED_DEFAULT_VALUE = 0.9;
		public static readonly double CRAMERSV_DEFAULT_VALUE = 0.9;
		#endregion


        #region Fields
		private bool m_bRunRedundancyCheck = true;
		private string m_sContinousVariables;
		private string m_sCategoricalVariables;
        /// <summary>
        /// -1 marks VarType as never set; the VarType getter replaces it with 0 on first read.
        /// </summary>
        private int m_iVarType = -1;
		private bool m_bUse_r = true;
		private double m_r = R_DEFAULT_VALUE;
		private double m_p = P_DEFAULT_VALUE;
		private double m_dRSquared = RSQUARED_DEFAULT_VALUE;
		private double m_dCramersV = CRAMERSV_DEFAULT_VALUE;
		private bool m_bUseSpearmanRank = false;
		private string m_sRemovedVariables;
		private bool m_bAutoRemoveRedundantVars = false;
		#endregion


        #region Constructor
        public DataRedundancySpecs()
            : base()
        {
        }
        #endregion


		#region Properties
        /// <summary>
		/// Gets or sets run redundancy check.
		/// If true - redundancy check is run, otherwise not.
		/// </summary>
		public bool RunRedundancyCheck
        { 
            get { return m_bRunRedundancyCheck; }
            set 
			{ 
				m_bRunRedundancyCheck = value;
				OnPropertyChanged("RunRedundancyCheck");
			}
        }

		public override bool UsePreviousVariableSelection
		{
			get
			{
				// Only while the base holds no stored choice and an input descriptor exists does
				// the getter decide by itself: previous selection is switched on unless the
				// descriptor lacks the needed variables. For VarType 0 it is left unset when the
				// continuous predictor and continuous dependent arrays are both null or empty. For
				// VarType 1 the categorical predictor array must be empty as well. Any other
				// VarType switches it on.
				if (!m_UsePreviousVariableSelection.HasValue && InputDescriptor != null)
				{
					bool usePreviousSelection = true;
					bool bContVarsDependentEmpty = (InputDescriptor.ArrayContinuousPredictors() == null) || (InputDescriptor.ArrayContinuousPredictors().Length == 0);
					bool bCatVarsDependentEmpty = (InputDescriptor.ArrayContinuousDependent() == null) || (InputDescriptor.ArrayContinuousDependent().Length == 0);
					if (VarType == 0)
					{
						if ((bContVarsDependentEmpty) && (bCatVarsDependentEmpty))
						{
							usePreviousSelection = false;
						}
					}
					else if (VarType == 1)
					{
						bool bContVarsEmpty = (InputDescriptor.ArrayContinuousPredictors() == null) || (InputDescriptor.ArrayContinuousPredictors().Length == 0);
						bool bCatVarsEmpty = (InputDescriptor.ArrayCategoricalPredictors() == null) || (InputDescriptor.ArrayCategoricalPredictors().Length == 0);
						if ((bContVarsDependentEmpty) && (bCatVarsDependentEmpty) && (bContVarsEmpty) && (bCatVarsEmpty))
						{
							usePreviousSelection = false;
						}
					}
					if (usePreviousSelection)
					{
						// Assigning through the property rather than the field also runs
						// ResetDisplayOnVariableSelection and raises IsVarsSelected, from inside
						// this getter.
						UsePreviousVariableSelection = true;
					}
				}

				return base.UsePreviousVariableSelection;
			}
			set
			{
				// Stores the choice in the base, calls ResetDisplayOnVariableSelection, then tells
				// the view to read IsVarsSelected again.
				base.UsePreviousVariableSelection = value;
				ResetDisplayOnVariableSelection();
				OnPropertyChanged("IsVarsSelected");
			}
		}

		public int VarType
		{
			get
			{
				// Reading turns the unset marker into 0, so after any read the setter treats the
				// type as already chosen.
				if (m_iVarType == -1)
				{
					m_iVarType = 0;	//Correlations default value 
				}
				return m_iVarType;
			}
			set
			{
				// Changing an already chosen type clears both variable strings and refreshes
				// IsVarsSelected; the very first assignment, while the field is still -1, keeps
				// them. Example: a read gives 0, then setting 1 clears the lists, while setting 0
				// again keeps them.
				if ((m_iVarType != -1) && (value != m_iVarType))
				{
					ThirdVariableString = null;
					SecondVariableString = null;
					OnPropertyChanged("IsVarsSelected");
				}
				m_iVarType = value;
				OnPropertyChanged("VarType");
			}
		}
		public string ContinousVariables
		{
			get
			{
				string continousVariables = m_sContinousVariables;

				// While a macro is being recorded, a non-empty list comes back wrapped in double
				// quotes, for example a b becomes "a b". The stored text is never changed, and
				// null or empty is returned as is.
				if (!string.IsNullOrEmpty(continousVariables) && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					continousVariables = string.Format("\"{0}\"", continousVariables);
				}

				return continousVariables;
			}
			set
			{
				m_sContinousVariables = value;
			}
		}
		
		public string CategoricalVariables
		{
			get
			{
				string categoricalVariables = m_sCategoricalVariables;

				// Same macro quoting as ContinousVariables.
				if (!string.IsNullOrEmpty(categoricalVariables) && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					categoricalVariables = string.Format("\"{0}\"", categoricalVariables);
				}
            
				return categoricalVariables;
			}
			set
			{
				m_sCategoricalVariables = value;
			}
		}

		/// <summary>
		/// Gets or sets Use_r
		/// Indicates whether option {0}r{1} is checked
		/// </summary>
		public bool Use_r
        { 
            get { return m_bUse_r; }
            set 
			{ 
				m_bUse_r = value;
				// Choosing r clears Spearman rank, so these setters never leave both true.
				// Clearing r leaves Spearman rank untouched, so both may end up false. Both names
				// are announced because either may have changed.
				if (value)
				{
					m_bUseSpearmanRank = false;
				}
				OnPropertyChanged("Use_r");
				OnPropertyChanged("UseSpearmanRank");
			}
        }
		/// <summary>
		/// Gets or sets UseSpearmanRank.
		/// Indicates whether option {0}UseSpearmanRank{1} is checked
		/// </summary>
		public bool UseSpearmanRank
        { 
            get { return m_bUseSpearmanRank; }
            set 
			{ 
				m_bUseSpearmanRank = value;
				// Choosing Spearman rank clears r and also turns off AutoRemoveRedundantVars
				// through its property, which announces that change.
				if (value)
				{
					m_bUse_r = false;
					AutoRemoveRedundantVars = false;
				}
				OnPropertyChanged("Use_r");
				OnPropertyChanged("UseSpearmanRank");
			}
        }

		/// <summary>
		/// Gets or sets r.
		/// </summary>
		public double r
		{
			get { return m_r; }
			set
			{
				m_r = value;
				OnPropertyChanged("r");
			}
		}

		/// <summary>
		/// Gets or sets p.
		/// </summary>
		public double p
		{
			get { return m_p; }
			set
			{
				m_p = value;
				OnPropertyChanged("p");
			}
		}

		/// <summary>
		/// Gets or sets RSquared.
		/// </summary>
		public double RSquared
		{
			get { return m_dRSquared; }
			set
			{
				m_dRSquared = value;
				OnPropertyChanged("RSquared");
			}
		}

		/// <summary>
		/// Gets or sets CramersV.
		/// </summary>
		public double CramersV
		{
			get { return m_dCramersV; }
			set
			{
				m_dCramersV = value;
				OnPropertyChanged("CramersV");
			}
		}

		/// <summary>
		/// Notifies view that there has been a change in a variable selection.
		/// </summary>
		public void NotifyView()
		{
			OnPropertyChanged("IsVarsSelected");
		}

		/// <summary>
		/// Gets or sets whether variables to be analysed have been selected.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool IsVarsSelected
		{
			get
			{
				// Without previous selection, the node's own lists decide: ThirdVariablesCount
				// must be above zero, and for VarType 1 SecondVariablesCount too. With previous
				// selection, the input descriptor must offer a continuous predictor or continuous
				// dependent, and for VarType 1 also a categorical predictor or categorical
				// dependent; this branch expects InputDescriptor to be set.
				bool isVarsSelected = true;
				if (!UsePreviousVariableSelection)
				{
					if (ThirdVariablesCount == 0)
					{
						isVarsSelected = false;
					}
					//cat. vars
					if ((VarType == 1) && (SecondVariablesCount == 0))
					{
						isVarsSelected = false;
					}
				}
				else
				{
					bool bContVarsEmpty = (InputDescriptor.ArrayContinuousPredictors() == null) || (InputDescriptor.ArrayContinuousPredictors().Length == 0);
					bool bContVarsDependentEmpty = (InputDescriptor.ArrayContinuousDependent() == null) || (InputDescriptor.ArrayContinuousDependent().Length == 0);
					if ((bContVarsEmpty) && (bContVarsDependentEmpty))
					{
						isVarsSelected = false;
					}
					if (VarType == 1)
					{
						bool bCatVarsEmpty = (InputDescriptor.ArrayCategoricalPredictors() == null) || (InputDescriptor.ArrayCategoricalPredictors().Length == 0);
						bool bCatVarsDependentEmpty = (InputDescriptor.ArrayCategoricalDependentVariables() == null) || (InputDescriptor.ArrayCategoricalDependentVariables().Length == 0);
						if ((bCatVarsEmpty) && (bCatVarsDependentEmpty))
						{
							isVarsSelected = false;
						}
					}
				}
				return isVarsSelected;
			}
			set
			{
				// Only required to call OnPropertyChanged when bound value changes
				OnPropertyChanged("IsVarsSelected");
			}
		}

		/// <summary>
		/// Gets or sets removed variables
		/// </summary>
		public string RemovedVariables
		{
			get 
			{
				string removedVariables = m_sRemovedVariables;
				if (!string.IsNullOrEmpty(removedVariables) && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					removedVariables = string.Format("\"{0}\"", removedVariables);
				}

				return removedVariables;
			}
			set
			{
				m_sRemovedVariables = value;
			}
		}

		public bool AutoRemoveRedundantVars
		{
			get { return m_bAutoRemoveRedundantVars; }
			set
			{
				m_bAutoRemoveRedundantVars = value;
				OnPropertyChanged("AutoRemoveRedundantVars");
			}
		}
		#endregion


		#region binded properties
		/// <summary>
		/// Gets OpenVarCorrelationMatrixCmd command.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AlreRen.STATISTICA.NET.Include.Command.RelayCommand OpenVarCorrelationMatrixCmd { get; private set; }

		/// <summary>
		/// Called when button OpenVarCorrelationMatrixButton is pressed.
		/// </summary>
		public void OpenVarCorrelationMatrixButton(object val)
		{
			// Acts only when the parameters object is a DataRedundancy and the model implements
			// IDataRedundancyModel; otherwise the press does nothing. The model gets the command
			// argument and the parameters object.
			if (ParametersObject != null && ParametersObject is DataRedundancy && ModelInterface != null)
			{
				IDataRedundancyModel model = ModelInterface as IDataRedundancyModel;
				if (model != null)
				{
					model._Parameters_OpenVarCorrelationDlg(val, new ViewModelEventArgs(ParametersObject));
				}
			}
		}

		/// <summary>
		/// Metod is called by view after initialization to wire corresponding command with method for binded properties.
		/// </summary>
		/// <param name="pMainParametersObject">Object which holds all parameters.</param>
		public override void WireCommands(object pMainParametersObject)
		{
			base.WireCommands(pMainParametersObject);
			// The command is created only here, so OpenVarCorrelationMatrixCmd is null until
			// WireCommands runs.
			OpenVarCorrelationMatrixCmd = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(OpenVarCorrelationMatrixButton);
		}
		#endregion


		#region public functions
		public bool IsSettingsValid()
		{
			// Returns false, without error, when the check is switched off, so variable selection
			// is not examined then. When the check runs from the node's own lists, an empty third
			// list throws first, then for VarType 1 an empty second list throws. With previous
			// selection on, true is returned without looking at the descriptor.
			bool result = true;
			if (!RunRedundancyCheck)
			{
				result = false;
			}
			else if (!UsePreviousVariableSelection && ThirdVariablesCount == 0)
			{
				throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_DATAREDUNDANCY_NOCONTVAR_SELECTED);
			}
			else if (!UsePreviousVariableSelection && (VarType == 1) && (SecondVariablesCount == 0))
			{
				throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_DATAREDUNDANCY_NOCATVAR_SELECTED);
			}
			return result;
		}
		#endregion

	}

}
