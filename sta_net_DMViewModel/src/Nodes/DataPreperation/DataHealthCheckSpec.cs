/*
 * Holds the settings of a data health check as bindable, XML-serializable properties on top of
 * Specifications. The settings cover how variables are classified, missing-data and
 * sparse-category limits, outlier rules, invariance and redundancy thresholds, and which reports
 * and plots to produce. Every setter calls OnPropertyChanged, most only when the value really
 * changes, and setters of values that others depend on also raise the dependents' names so a bound
 * view rereads them. The stored case count NumberOfCases is shared state: the categorical outlier
 * and invariance thresholds are clamped against it when read, and the caps offered for them are
 * derived from it. Each ShouldSerializeX method follows the XmlSerializer naming convention and
 * drops its property from the XML while the xmlrecordMacro flag is set, and XmlIgnore keeps four
 * derived properties out of the XML entirely.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

	/// <summary>
	/// Relies on members not declared here, such as InputDescriptor, UsePreviousVariableSelection,
	/// VariableString, the cached variable string fields and lists, IsFlagSet and
	/// OnPropertyChanged, all reached through the Specifications base.
	/// </summary>
	public class DataHealthCheckSpec : Specifications
	{
		#region Automatic Variable Type

		/// <summary>
		/// Auto is 0, so a new spec whose field has not been set starts in Auto mode and
		/// AutomaticallyClassifyVariables reads true; Manual is 1.
		/// </summary>
		public enum SeparationOfVariableTypes
		{
			Auto,
			Manual,
			// names used by sta_net_DMModel; values not confirmed
			SummaryOnly = 2
		}

		private SeparationOfVariableTypes m_SelectedVariableType;

		// internal used for serialization
		public SeparationOfVariableTypes SeparationOfVariableType
		{
			get
			{
				return m_SelectedVariableType;
			}
			// Raises the notification even when the value is unchanged, unlike most setters below;
			// the two XmlIgnore helpers that derive from this value are not re-raised, so views
			// bound to them see the change only when they reread.
			set
			{
				m_SelectedVariableType = value;
				OnPropertyChanged(nameof(SeparationOfVariableType));

			}
		}
		// internal used for serialization
		public bool ShouldSerializeSeparationOfVariableType() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Derived from SeparationOfVariableType and kept out of the XML so only the enum is saved;
		/// for SummaryOnly both this and ManuallyClassifyVariables are false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public bool AutomaticallyClassifyVariables => SeparationOfVariableType == SeparationOfVariableTypes.Auto;

		[System.Xml.Serialization.XmlIgnore] public bool ManuallyClassifyVariables => SeparationOfVariableType == SeparationOfVariableTypes.Manual;

		/// <summary>
		/// The getter picks one of three sources in order: a summary built from InputDescriptor
		/// when UsePreviousVariableSelection is on, the categorical predictor list in Auto mode, or
		/// the base value in every other mode.
		/// </summary>
		public override string FirstVariableString
		{
			get
			{
				if (InputDescriptor != null && UsePreviousVariableSelection)
				{
					// The counts only decide which lists are sampled; whatever their size, element
					// 0 of each non-empty list is the only entry that contributes.
					int iNumberOfContinuousDV = InputDescriptor.GetNumberofContinuousDependentVariables();
					int iNumberOfContinuousPRVs = InputDescriptor.GetNumberofContinuousPredictors();
					int iNumberOfCategoricalDV = InputDescriptor.GetNumberofCategoricalDependentVariables();
					int iNumber = InputDescriptor.GetNumberofCategoricalPredictors();

					// Builds a space-separated summary in a fixed order: continuous dependent,
					// continuous predictor, categorical dependent, categorical predictor. For
					// example, dependent Y, no continuous predictors, categorical dependent C and
					// categorical predictor G give "Y C G".
					var Value = "";
					if (iNumberOfContinuousDV > 0)
					{
						Value += InputDescriptor.ContinuousDependentVariable(0).DefaultText;
					}

					if (iNumberOfContinuousPRVs > 0)
					{
						// A separator is added only when text is already present, so the result
						// never starts with a space, and when all four lists are empty the summary
						// is the empty string.
						if (Value != "")
						{
							Value += " ";
						}

						Value += InputDescriptor.ContinuousPredictorVariables(0).DefaultText;
					}

					if (iNumberOfCategoricalDV > 0)
					{
						if (Value != "")
						{
							Value += " ";
						}

						Value += InputDescriptor.CategoricalDependentVariables(0).DefaultText;
					}

					if (iNumber > 0)
					{
						if (Value != "")
						{
							Value += " ";
						}

						Value += InputDescriptor.CategoricalPredictorVariables(0).DefaultText;
					}

					return Value;
				}
				else if (SeparationOfVariableType == SeparationOfVariableTypes.Auto)
				{
					// In Auto mode the first slot reads entry 0 of the categorical predictor list
					// through VariableString, passing the cached first-variable string field by
					// ref.
					return VariableString( ref m_string_FirstVariable, Specifications.VariableFromInputDescriptor.CategoricalPredictor, m_list_CategoricalPredictor, 0 );
				}

				// Manual and SummaryOnly both fall through to the base getter here.
				return base.FirstVariableString;

			}
			set
			{
				// Forwards to the base; a value set here is returned by the getter only when
				// neither override branch above applies.
				base.FirstVariableString = value;
			}
		}

		/// <summary>
		/// Same three-way choice as FirstVariableString, but the summary covers only the continuous
		/// lists and the list-backed branch applies in Manual mode instead of Auto.
		/// </summary>
		public override string SecondVariableString
		{
			get
			{
				if (InputDescriptor != null && UsePreviousVariableSelection)
				{
					int iNumberOfContinuousDV = InputDescriptor.GetNumberofContinuousDependentVariables();
					int iNumberOfContinuousPRVs = InputDescriptor.GetNumberofContinuousPredictors();

					// With continuous dependent Y and continuous predictor X the summary is "Y X";
					// with neither it is the empty string.
					var Value = "";
					if (iNumberOfContinuousDV > 0)
					{
						Value += InputDescriptor.ContinuousDependentVariable(0).DefaultText;
					}

					if (iNumberOfContinuousPRVs > 0)
					{
						if (Value != "")
						{
							Value += " ";
						}
						Value += InputDescriptor.ContinuousPredictorVariables(0).DefaultText;
					}

					return Value;
				}
				else if (SeparationOfVariableType == SeparationOfVariableTypes.Manual)
				{
					// Manual mode reads entry 0 of the categorical predictor list, the same list
					// FirstVariableString uses in Auto mode, but caches it in the second-variable
					// string field.
					return VariableString( ref m_string_SecondVariable, Specifications.VariableFromInputDescriptor.CategoricalPredictor, m_list_CategoricalPredictor, 0 );
				}

				// Auto and SummaryOnly fall through to the base getter.
				return base.SecondVariableString;

			}
			set
			{
				base.SecondVariableString = value;
			}
		}

		/// <summary>
		/// The summary here covers only the categorical lists; the list-backed branch again applies
		/// only in Manual mode.
		/// </summary>
		public override string ThirdVariableString
		{
			get
			{
				if (InputDescriptor != null && UsePreviousVariableSelection)
				{
					int iNumberOfCategoricalDV = InputDescriptor.GetNumberofCategoricalDependentVariables();
					int iNumberOfCategoricalPRVs = InputDescriptor.GetNumberofCategoricalPredictors();


					// With categorical dependent C and categorical predictor G the summary is "C
					// G"; a missing list is simply skipped without adding a space.
					var Value = "";

					if (iNumberOfCategoricalDV > 0)
					{
						Value += InputDescriptor.CategoricalDependentVariables(0).DefaultText;
					}

					if (iNumberOfCategoricalPRVs > 0)
					{
						if (Value != "")
						{
							Value += " ";
						}

						Value += InputDescriptor.CategoricalPredictorVariables(0).DefaultText;
					}

					return Value;
				}
				else if (SeparationOfVariableType == SeparationOfVariableTypes.Manual)
				{
					// Index 1 selects the second continuous predictor, not the first, and caches
					// it in the third-variable string field.
					return VariableString( ref m_string_ThirdVariable, Specifications.VariableFromInputDescriptor.ContinuousPredictor, m_list_ContinuousPredictor, 1 );
				}

				return base.ThirdVariableString;

			}
			set
			{
				base.ThirdVariableString = value;
			}
		}

		#endregion
		#region global automatic types for cat and cont var and label assigments

		/// <summary>
		/// Values run 0 to 3: the two GlobalAutoVariableClassificationDefinition members are 0 and
		/// 1, then DiscreteIntegerData 2 and IntegerValues 3; the backing field starts at 0.
		/// </summary>
		public enum AutomaticCategoricalDefinitionTypes
		{
			GlobalAutoVariableClassificationDefinition_1,
			GlobalAutoVariableClassificationDefinition_2,
			// names used by sta_net_DMModel; values not confirmed
			DiscreteIntegerData = 2,
			IntegerValues = 3
		}

		/// <summary>
		/// NCases is 0, Percentage 1 and MaximumLevels 2; the backing field below starts at
		/// Percentage rather than the zero value.
		/// </summary>
		public enum AutomaticCategoricalByValueTypes
		{
			NCases,
			Percentage,
			// names used by sta_net_DMModel; values not confirmed
			MaximumLevels = 2
		}

		/// <summary>
		/// Defaults for automatic classification: 100 integer values, 10 percent and 100 cases,
		/// with automatic classification switched on.
		/// </summary>
		private int m_GlobalAutoVariableDefinition2_NumberOfIntegerValues = 100;

		private AutomaticCategoricalByValueTypes m_AutomaticCategoricalByValue = AutomaticCategoricalByValueTypes.Percentage;
		private double m_AutoVariable_Percentage = 10.0d;
		/// <summary>
		/// Stored as a double although it holds a case count, so fractional values are kept as
		/// given.
		/// </summary>
		private double m_AutoVariable_NumberOfCases = 100;
		private bool m_SetAutomaticVariableClassificaton = true;

		private AutomaticCategoricalDefinitionTypes m_GlobalAutoVariableClassificationDefinition;

		// internal used for serialization
		public AutomaticCategoricalDefinitionTypes AutomaticCategoricalDefinition
		{
			get
			{
				return m_GlobalAutoVariableClassificationDefinition;
			}
			set
			{

				// The equality guard means assigning the current value raises no notification.
				if ( m_GlobalAutoVariableClassificationDefinition == value )
				{
					return;
				}

				m_GlobalAutoVariableClassificationDefinition = value;

				OnPropertyChanged( nameof( AutomaticCategoricalDefinition ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeAutomaticCategoricalDefinition() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		// internal used for serialization
		public int GlobalAutoVariableDefinition2_NumberOfIntegerValues
		{
			get
			{

				return m_GlobalAutoVariableDefinition2_NumberOfIntegerValues;
			}
			set
			{
				// No range check is applied, so zero or negative counts are stored as given.
				if ( m_GlobalAutoVariableDefinition2_NumberOfIntegerValues == value )
				{
					return;
				}

				m_GlobalAutoVariableDefinition2_NumberOfIntegerValues = value;
				OnPropertyChanged( nameof( GlobalAutoVariableDefinition2_NumberOfIntegerValues ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeGlobalAutoVariableDefinition2_NumberOfIntegerValues() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		// internal used for serialization
		public AutomaticCategoricalByValueTypes AutomaticCategoricalByValue
		{
			get
			{
				return m_AutomaticCategoricalByValue;
			}
			set
			{
				if ( m_AutomaticCategoricalByValue == value )
				{
					return;
				}

				m_AutomaticCategoricalByValue = value;

				OnPropertyChanged( nameof( AutomaticCategoricalByValue ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeAutomaticCategoricalByValue() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		// internal used for serialization
		public double AutoVariable_Percentage
		{
			get
			{
				return m_AutoVariable_Percentage;
			}
			set
			{
				if ( m_AutoVariable_Percentage == value )
				{
					return;
				}

				m_AutoVariable_Percentage = value;
				OnPropertyChanged( nameof( AutoVariable_Percentage ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeAutoVariable_Percentage() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		// internal used for serialization
		public double AutoVariable_NumberOfCases
		{
			get
			{
				return m_AutoVariable_NumberOfCases;
			}
			set
			{
				if ( m_AutoVariable_NumberOfCases == value )
				{
					return;
				}

				m_AutoVariable_NumberOfCases = value;
				OnPropertyChanged( nameof( AutoVariable_NumberOfCases ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeAutoVariable_NumberOfCases() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		/// <summary>
		/// Case count shared by the NoOfObs branches of both normalizers, by CategoricalOutlierMax
		/// and by InvariantMaxThreshold; it starts at 0 and only the property below changes it in
		/// this class.
		/// </summary>
		private int m_iNumberOfCases;

		public int NumberOfCases
		{
			get
			{
				return m_iNumberOfCases;
			}
			// Raises only NumberOfCases; CategoricalOutlierMax and the clamped thresholds pick up
			// the new count only when read again, and InvariantMaxThreshold keeps the count
			// captured at the last CategoricalInvariantType change.
			set
			{
				if ( m_iNumberOfCases == value )
				{
					return;
				}

				m_iNumberOfCases = value;
				OnPropertyChanged( nameof( NumberOfCases ) );
			}
		}


		// internal used for serialization
		public bool ShouldSerializeNumberOfCases() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Starts true from its field initializer, so automatic classification is on for a new
		/// spec.
		/// </summary>
		public bool SetAutomaticVariableClassificaton
		{
			get
			{
				return m_SetAutomaticVariableClassificaton;
			}
			set
			{
				if ( m_SetAutomaticVariableClassificaton == value )
				{
					return;
				}

				m_SetAutomaticVariableClassificaton = value;

				OnPropertyChanged( nameof( SetAutomaticVariableClassificaton ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeSetAutomaticVariableClassificaton() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		#endregion
		#region levels

		/// <summary>
		/// Starts true, so categorical variables above the level threshold are marked by default.
		/// </summary>
		private bool m_bMarkAllCategoricalVarsWithMoreThanKLevels = true;

		public bool MarkAllCategoricalVarsWithMoreThanKLevels
		{
			get
			{
				return m_bMarkAllCategoricalVarsWithMoreThanKLevels;
			}
			set
			{
				if ( m_bMarkAllCategoricalVarsWithMoreThanKLevels == value )
				{
					return;
				}

				m_bMarkAllCategoricalVarsWithMoreThanKLevels = value;
				OnPropertyChanged( nameof( MarkAllCategoricalVarsWithMoreThanKLevels ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeMarkAllCategoricalVarsWithMoreThanKLevels() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		/// <summary>
		/// Default level threshold of 100.
		/// </summary>
		private int m_iCategoricalLevelsThreshold = 100;

		public int CategoricalLevelsThreshold
		{
			get
			{
				return m_iCategoricalLevelsThreshold;
			}
			// Unlike the guarded setters, this raises the notification even when the value is
			// unchanged and applies no range check, so zero or negative values are stored as
			// given.
			set
			{
				m_iCategoricalLevelsThreshold = value;
				OnPropertyChanged( nameof( CategoricalLevelsThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalLevelsThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Has no ShouldSerialize method, so XmlSerializer writes it whether or not the macro flag
		/// is set; the same holds for the next property.
		/// </summary>
		private bool m_bRemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels;

		public bool RemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels
		{
			get
			{
				return m_bRemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels;
			}
			set
			{
				m_bRemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels = value;
				OnPropertyChanged( nameof( RemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels ) );
			}
		}


		private bool m_bShowTypesOfDataOnVariableSummary;

		public bool ShowTypesOfDataOnVariableSummary
		{
			get
			{
				return m_bShowTypesOfDataOnVariableSummary;
			}
			set
			{
				m_bShowTypesOfDataOnVariableSummary = value;
				OnPropertyChanged( nameof( ShowTypesOfDataOnVariableSummary ) );
			}
		}









		#endregion
		#region MD Removal

		/// <summary>
		/// Starts true; together with HighPercentageOfCasewiseMD it drives
		/// CasewisePercentageEnabled.
		/// </summary>
		private bool m_bRunSparseDataCheck = true;

		public bool RunSparseDataCheck
		{
			get
			{
				return m_bRunSparseDataCheck;
			}
			set
			{
				if ( m_bRunSparseDataCheck == value )
				{
					return;
				}

				m_bRunSparseDataCheck = value;
				OnPropertyChanged( nameof( RunSparseDataCheck ) );
				// CasewisePercentageEnabled is computed from this flag and has no setter of its
				// own, so its notification must be raised here for bound views to refresh.
				OnPropertyChanged( nameof( CasewisePercentageEnabled ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeRunSparseDataCheck() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Default limit of 10 percent per variable; the setter below applies no range check.
		/// </summary>
		private double m_dMaxMDPercentPerVariable = 10.0d;

		public double MaxMDPercentPerVariable
		{
			get
			{
				return m_dMaxMDPercentPerVariable;
			}
			set
			{
				if ( m_dMaxMDPercentPerVariable == value )
				{
					return;
				}
				m_dMaxMDPercentPerVariable = value;
				OnPropertyChanged( nameof( MaxMDPercentPerVariable ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeMaxMDPercentPerVariable() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Default limit of 10 percent per case, also unchecked on set.
		/// </summary>
		private double m_dMaxMDPercentPerCase = 10.0d;

		public double MaxMDPercentPerCase
		{
			get
			{
				return m_dMaxMDPercentPerCase;
			}
			set
			{
				if ( m_dMaxMDPercentPerCase == value )
				{
					return;
				}

				m_dMaxMDPercentPerCase = value;
				OnPropertyChanged( nameof( MaxMDPercentPerCase ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeMaxMDPercentPerCase() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Starts false.
		/// </summary>
		private bool m_bRepeatMDRemoval;

		public bool RepeatMDRemoval
		{
			get
			{
				return m_bRepeatMDRemoval;
			}
			set
			{
				if ( m_bRepeatMDRemoval == value )
				{
					return;
				}

				m_bRepeatMDRemoval = value;

				OnPropertyChanged( nameof( RepeatMDRemoval ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeRepeatMDRemoval() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private bool m_bHighlightSparse;

		public bool HighlightSparse
		{
			get
			{
				return m_bHighlightSparse;
			}
			// No equality guard, so every assignment raises the notification.
			set
			{
				m_bHighlightSparse = value;
				OnPropertyChanged( nameof( HighlightSparse ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeHighlightSparse() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


	//========================Categories===============================
		private bool m_bFlagSparseCategories;

		/// <summary>
		/// Starts false.
		/// </summary>
		public bool FlagSparseCategories
		{
			get
			{
				return m_bFlagSparseCategories;
			}
			set
			{
				if ( m_bFlagSparseCategories == value )
				{
					return;
				}

				m_bFlagSparseCategories = value;

				OnPropertyChanged( nameof( FlagSparseCategories ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeFlagSparseCategories() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private SparseCategoryThresholdTypes m_SparseCategoryThresholdType;

		/// <summary>
		/// SparseCategoryThresholdType is declared outside this class; its ShouldSerialize method
		/// returns true, so unlike the neighbouring properties it stays in the XML even while the
		/// macro flag is set.
		/// </summary>
		public SparseCategoryThresholdTypes SparseCategoryThresholdType
		{
			get
			{
				return m_SparseCategoryThresholdType;
			}
			set
			{

				if ( m_SparseCategoryThresholdType == value )
				{
					return;
				}

				m_SparseCategoryThresholdType = value;

				OnPropertyChanged( nameof( SparseCategoryThresholdType ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeSparseCategoryThresholdType() => true;

		//========================Casewise===============================

		private bool m_bHighPercentageOfCasewiseMD = true;

		/// <summary>
		/// Starts true, so with RunSparseDataCheck also true CasewisePercentageEnabled begins as
		/// true.
		/// </summary>
		public bool HighPercentageOfCasewiseMD
		{
			get
			{
				return m_bHighPercentageOfCasewiseMD;
			}
			set
			{
				if ( m_bHighPercentageOfCasewiseMD == value )
				{
					return;
				}

				m_bHighPercentageOfCasewiseMD = value;

				OnPropertyChanged( nameof( HighPercentageOfCasewiseMD ) );
				// Raised for the same reason as in RunSparseDataCheck: the derived flag reads this
				// value.
				OnPropertyChanged( nameof( CasewisePercentageEnabled ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeHighPercentageOfCasewiseMD() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Default casewise threshold of 90; stored without clamping.
		/// </summary>
		private double m_dHighPercentageOfCasewiseMDThreshold = 90.0d;

		public double HighPercentageOfCasewiseMDThreshold
		{
			get
			{
				return m_dHighPercentageOfCasewiseMDThreshold;
			}
			set
			{
				m_dHighPercentageOfCasewiseMDThreshold = value;
				OnPropertyChanged( nameof( HighPercentageOfCasewiseMDThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeHighPercentageOfCasewiseMDThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		//========================High number of Categories===============================
		private double m_dSparseCategoryPercentageThreshold = 5.0d;

		/// <summary>
		/// Both sparse-category thresholds default to 5 and are stored as doubles without clamping.
		/// </summary>
		public double SparseCategoryPercentageThreshold
		{
			get
			{
				return m_dSparseCategoryPercentageThreshold;
			}
			set
			{
				m_dSparseCategoryPercentageThreshold = value;
				OnPropertyChanged( nameof( SparseCategoryPercentageThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeSparseCategoryPercentageThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private double m_dSparseCategoryNumberThreshold = 5.0d;

		public double SparseCategoryNumberThreshold
		{
			get
			{
				return m_dSparseCategoryNumberThreshold;
			}
			set
			{
				m_dSparseCategoryNumberThreshold = value;
				OnPropertyChanged( nameof( SparseCategoryNumberThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeSparseCategoryNumberThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		/// <summary>
		/// Enables the casewise percentage selection; true only when both
		/// RunSparseDataCheck and HighPercentageOfCasewiseMD are set.
		/// </summary>
		public bool CasewisePercentageEnabled
		{
			// Read-only, so XmlSerializer skips it regardless of its ShouldSerialize method; its
			// value is recomputed on every read from the two flags.
			get
			{
				if ( ( RunSparseDataCheck )&&( HighPercentageOfCasewiseMD ) )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCasewisePercentageEnabled() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		#endregion
		#region outlier

		/// <summary>
		/// Starts true, so outlier detection is on for a new spec.
		/// </summary>
		private bool m_bRunOutlierDetection = true;

		public bool RunOutlierDetection
		{
			get
			{
				return m_bRunOutlierDetection;
			}
			set
			{

				if ( m_bRunOutlierDetection == value )
				{
					return;
				}

				m_bRunOutlierDetection = value;
				OnPropertyChanged( nameof( RunOutlierDetection ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeRunOutlierDetection() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		//========================Continuous===============================
		public enum ContinuousOutlierTypes
		{
			/// <summary>
			/// KSDFromMean is 0 and Tukey is 1; SD and QuantilesRange carry those same values, so
			/// comparisons treat them as identical, and MAD is 3 with no member valued 2.
			/// </summary>
			KSDFromMean,
			Tukey,
			// names used by sta_net_DMModel; values not confirmed
			SD = KSDFromMean,
			MAD = 3,
			QuantilesRange = Tukey
		}

		/// <summary>
		/// Zero value, so the type starts as KSDFromMean.
		/// </summary>
		private ContinuousOutlierTypes m_ContinuousOutlierType;

		public ContinuousOutlierTypes ContinuousOutlierType
		{
			get
			{
				return m_ContinuousOutlierType;
			}
			set
			{

				if ( m_ContinuousOutlierType == value )
				{
					return;
				}
				m_ContinuousOutlierType = value;

				OnPropertyChanged( nameof( ContinuousOutlierType ) );
				// The coefficient cap depends on the type, so it is re-raised here whenever the
				// type really changes.
				OnPropertyChanged( nameof( ContinuousOutlierCoefficientMax ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeContinuousOutlierType() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Upper bound offered for ContinuousOutlierCoefficient: 10 for KSDFromMean or SD, 5 for
		/// Tukey or QuantilesRange, and -1 for MAD or any other value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public double ContinuousOutlierCoefficientMax
		{
			get
			{
				var dblResult = -1.0d;
				if ( ContinuousOutlierType == ContinuousOutlierTypes.KSDFromMean )
				{
					dblResult = 10.0d;
				}
				else if ( ContinuousOutlierType == ContinuousOutlierTypes.Tukey )
				{
					dblResult = 5.0d;
				}

				return dblResult;
			}
			set
			{
				// The assigned value is discarded; assigning only re-raises the notification so
				// bound views reread the computed cap.
				OnPropertyChanged( nameof( ContinuousOutlierCoefficientMax ) );
			}
		}

		/// <summary>
		/// Default 5 sits within both positive caps.
		/// </summary>
		private double m_ContinuousOutlierCoefficient = 5.0d;

		public double ContinuousOutlierCoefficient
		{
			get
			{
				return m_ContinuousOutlierCoefficient;
			}
			set
			{
				// Not clamped against ContinuousOutlierCoefficientMax, so a value above the cap is
				// stored as given.
				m_ContinuousOutlierCoefficient = value;
				OnPropertyChanged( nameof( ContinuousOutlierCoefficient ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeContinuousOutlierCoefficient() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		//==========================================================================


		//========================Categorical==========================================
		public enum CategoricalOutlierTypes
		{
			/// <summary>
			/// Percentage is 0 and NoOfObs 1; AbsoluteFrequency carries the NoOfObs value.
			/// </summary>
			Percentage,
			NoOfObs,
			// names used by sta_net_DMModel; values not confirmed
			AbsoluteFrequency = NoOfObs
		}

		/// <summary>
		/// Zero value, so the threshold is first read as a percentage.
		/// </summary>
		private CategoricalOutlierTypes m_CategoricalOutlierThresholdType;

		public CategoricalOutlierTypes CategoricalOutlierType
		{
			get
			{
				return m_CategoricalOutlierThresholdType;
			}
			set
			{

				if ( m_CategoricalOutlierThresholdType == value )
				{
					return;
				}

				// The stored threshold is not converted between percent and count here; it is
				// reclamped under the new type the next time CategoricalOutlierThreshold is read.
				m_CategoricalOutlierThresholdType = value;
				OnPropertyChanged( "CategoricalOutlierThresholdType" );
				OnPropertyChanged( nameof( CategoricalOutlierMax ) );
				// CategoricalOutlierMax and the clamping inside CategoricalOutlierThreshold both
				// switch on this type, so their notifications follow the type change.
				OnPropertyChanged( nameof( CategoricalOutlierThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalOutlierType() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Clamps the stored threshold in place according to the current type; it runs from the
		/// getter, so reading the property can change the field without raising any notification.
		/// </summary>
		private void NormalizCategoricalOutlierThreshold()
		{
			if ( m_CategoricalOutlierThresholdType == CategoricalOutlierTypes.Percentage )
			{
				//% - constrain to the range 1 to 100.
				if ( m_CategoricalOutlierThreshold > 100.00 )
				{
					m_CategoricalOutlierThreshold = 100.00;
				}
				else if ( m_CategoricalOutlierThreshold < 1.0d )
				{
					m_CategoricalOutlierThreshold = 1;
				}
			}
			else if ( m_CategoricalOutlierThresholdType == CategoricalOutlierTypes.NoOfObs )
			{

				//NCases - constrain np to the number of cases stablish a minimum of 1.


				string Sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

				// A count is made whole by flooring when its current-culture text contains the
				// culture's currency decimal separator; in a culture where that separator is ".",
				// 7.6 prints as "7.6" and becomes 7, while 7.0 prints as "7" and is left
				// unchanged.
				if ( m_CategoricalOutlierThreshold.ToString().Contains( Sep ) )
				{
					m_CategoricalOutlierThreshold = System.Math.Floor( m_CategoricalOutlierThreshold );
				}


				// The upper bound is tested first: with 500 cases, 800 becomes 500; with
				// NumberOfCases still 0, any positive threshold becomes 0 and the else branch does
				// not lift it back to 1.
				if ( m_CategoricalOutlierThreshold > m_iNumberOfCases )
				{
					m_CategoricalOutlierThreshold = m_iNumberOfCases;
				}
				else if ( m_CategoricalOutlierThreshold < 1.0d )
				{
					m_CategoricalOutlierThreshold = 1.0d;
				}
			}
		}

		/// <summary>
		/// Default 5 is valid under the percentage type and, once cases are known, under the count
		/// type too.
		/// </summary>
		private double m_CategoricalOutlierThreshold = 5.0d;

		public double CategoricalOutlierThreshold
		{
			get
			{
				// Normalizing before returning makes every read yield the clamped value and also
				// overwrites the field with it.
				NormalizCategoricalOutlierThreshold();
				return m_CategoricalOutlierThreshold;
			}
			set
			{
				// Stores the raw value; clamping is deferred until the next read of the getter.
				m_CategoricalOutlierThreshold = value;
				OnPropertyChanged( nameof( CategoricalOutlierThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalOutlierThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Percentage gives 99.99; NoOfObs, or its alias AbsoluteFrequency, gives the stored case
		/// count, for example 500 when 500 cases are recorded and 0 before any are.
		/// </summary>
		public double CategoricalOutlierMax
		{
			get
			{
				if ( CategoricalOutlierType == CategoricalOutlierTypes.Percentage )
				{
					return 99.99;
				}
				else
				{
					return m_iNumberOfCases;
				}
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalOutlierMax() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		//==========================================================================

		private bool m_bRepeatOutlierDetection;

		/// <summary>
		/// Starts false and is guarded like the other flags.
		/// </summary>
		public bool RepeatOutlierDetection
		{
			get
			{
				return m_bRepeatOutlierDetection;
			}
			set
			{
				if ( m_bRepeatOutlierDetection == value )
				{
					return;
				}

				m_bRepeatOutlierDetection = value;
				OnPropertyChanged( nameof( RepeatOutlierDetection ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeRepeatOutlierDetection() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private bool m_bHighlightOutliers;

		public bool bHighlightOutliers
		{
			get
			{
				return m_bHighlightOutliers;
			}
			// No equality guard, so every assignment raises the notification.
			set
			{
				m_bHighlightOutliers = value;
				OnPropertyChanged( nameof( bHighlightOutliers ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializebHighlightOutliers() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		#endregion
		#region Invariant



		/// <summary>
		/// Starts true, so the invariance check runs by default.
		/// </summary>
		private bool m_bRunInvarianceCheck = true;

		public bool RunInvarianceCheck
		{
			get
			{
				return m_bRunInvarianceCheck;
			}
			set
			{

				if ( m_bRunInvarianceCheck == value )
				{
					return;
				}

				m_bRunInvarianceCheck = value;
				OnPropertyChanged( nameof( RunInvarianceCheck ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeRunInvarianceCheck() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Default threshold of 0.01, stored without a range check.
		/// </summary>
		private double m_CoefficentOfVariationThreshold = 0.01d;

		public double CoefficentOfVariationThreshold
		{
			get
			{
				return m_CoefficentOfVariationThreshold;
			}
			set
			{
				m_CoefficentOfVariationThreshold = value;
				OnPropertyChanged( nameof( CoefficentOfVariationThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCoefficentOfVariationThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

	//============CategoricalInvariantThreshold=========================
		public enum CategoricalInvariantTypes
		{
			/// <summary>
			/// Percentage is 0 and NoOfObs 1; Number and Threshold_Number_Of_Obs carry the NoOfObs
			/// value, and Threshold_Percent carries the Percentage value.
			/// </summary>
			Percentage,
			NoOfObs,
			// names used by sta_net_DMModel; values not confirmed
			Number = NoOfObs,
			Threshold_Number_Of_Obs = NoOfObs,
			Threshold_Percent = Percentage
		}

		/// <summary>
		/// Zero value, so the invariance threshold starts as a percentage.
		/// </summary>
		private CategoricalInvariantTypes m_CategoricalinvariantType;

		public CategoricalInvariantTypes CategoricalInvariantType
		{
			get
			{
				return m_CategoricalinvariantType;
			}
			set
			{

				if ( m_CategoricalinvariantType == value )
				{
					return;
				}


				m_CategoricalinvariantType = value;

				// On a real change the cap is recomputed: 99.99 for Percentage, otherwise the
				// current case count.
				if ( m_CategoricalinvariantType == CategoricalInvariantTypes.Percentage )
				{
					m_InvariantMaxThreshold = 99.99;
				}
				else
				{
					m_InvariantMaxThreshold = m_iNumberOfCases;
				}

				// Only lowers the threshold to the new cap; for example switching to NoOfObs with
				// 50 cases turns the default 99 into 50, while with 500 cases it stays 99, and
				// switching back to Percentage with 250 stored gives 99.99. Raising to 1 and
				// flooring are left to the normalizer on read.
				if ( m_CategoricalInvariantThreshold_Number > m_InvariantMaxThreshold )
				{
					m_CategoricalInvariantThreshold_Number = m_InvariantMaxThreshold;
				}

				// Raises the cap, the threshold and CategoricalInvariantMax so views reread every
				// value derived from the type.
				OnPropertyChanged( "CategoricalinvariantType" );
				OnPropertyChanged( nameof( InvariantMaxThreshold ) );
				OnPropertyChanged( nameof( CategoricalInvariantThreshold_Number ) );
				OnPropertyChanged( nameof( CategoricalInvariantMax ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalInvariantType() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Same clamping scheme as the outlier normalizer, but the percentage ceiling is 99.99
		/// instead of 100, so 120 becomes 99.99 and 0.2 becomes 1.
		/// </summary>
		private void NormalizCategoricalInvariantThreshold()
		{
			if ( m_CategoricalinvariantType == CategoricalInvariantTypes.Percentage )
			{
				//% - constrain to the range 1 to 99.99.

				if ( m_CategoricalInvariantThreshold_Number > 99.99 )
				{
					m_CategoricalInvariantThreshold_Number = 99.99;
				}
				else if ( m_CategoricalInvariantThreshold_Number < 1.0d )
				{
					m_CategoricalInvariantThreshold_Number = 1.0d;
				}
			}
			else if ( m_CategoricalinvariantType == CategoricalInvariantTypes.NoOfObs )
			{


				string Sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

				// Counts are floored under the same currency-separator test as in
				// NormalizCategoricalOutlierThreshold.
				if ( m_CategoricalInvariantThreshold_Number.ToString().Contains( Sep ) )
				{
					m_CategoricalInvariantThreshold_Number = System.Math.Floor( m_CategoricalInvariantThreshold_Number );
				}

				//NO - constrain np to the number of cases establish a minimum of 1.
				if ( m_CategoricalInvariantThreshold_Number > m_iNumberOfCases )
				{
					m_CategoricalInvariantThreshold_Number = m_iNumberOfCases;
				}
				else if ( m_CategoricalInvariantThreshold_Number < 1.0d )
				{
					m_CategoricalInvariantThreshold_Number = 1.0d;
				}
			}
		}

		/// <summary>
		/// Default 99 lies inside the percentage range, so the first read under the default type
		/// leaves it unchanged.
		/// </summary>
		private double m_CategoricalInvariantThreshold_Number = 99.0d;

		public double CategoricalInvariantThreshold_Number
		{
			get
			{
				// Reading normalizes and overwrites the field, as with the outlier threshold.
				NormalizCategoricalInvariantThreshold();
				return m_CategoricalInvariantThreshold_Number;
			}
			set
			{
				m_CategoricalInvariantThreshold_Number = value;
				OnPropertyChanged( nameof( CategoricalInvariantThreshold_Number ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalInvariantThreshold_Number() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Starts at 99.99 to match the default Percentage type; afterwards it changes only through
		/// its own setter or a CategoricalInvariantType change, so a later NumberOfCases change is
		/// not reflected until the type switches.
		/// </summary>
		private double m_InvariantMaxThreshold = 99.99;

		public double InvariantMaxThreshold
		{
			get
			{
				return m_InvariantMaxThreshold;
			}
			set
			{
				// Stored as given; the threshold is compared against this cap only inside the
				// CategoricalInvariantType setter.
				m_InvariantMaxThreshold = value;
				OnPropertyChanged( nameof( InvariantMaxThreshold ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeInvariantMaxThreshold() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// Percentage gives 99.99, matching InvariantMaxThreshold; NoOfObs returns double.MaxValue
		/// rather than the case count, so the count bound comes only from normalization and
		/// InvariantMaxThreshold.
		/// </summary>
		public double CategoricalInvariantMax
		{
			get
			{
				if ( CategoricalInvariantType == CategoricalInvariantTypes.Percentage )
				{
					return 99.99d;
				}
				else
				{
					return double.MaxValue;
				}
			}
		}

		// internal used for serialization
		public bool ShouldSerializeCategoricalInvariantMax() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 
		#endregion
		#region Redundancy
		/// <summary>
		/// Starts true; the three correlation thresholds below all default to 0.9 and are stored
		/// without range checks.
		/// </summary>
		private bool m_bRunRedundancyCheck = true;

		public bool RunRedundancyCheck
		{
			get
			{
				return m_bRunRedundancyCheck;
			}
			set
			{

				if ( m_bRunRedundancyCheck == value )
				{
					return;
				}
				m_bRunRedundancyCheck = value;
				OnPropertyChanged( nameof( RunRedundancyCheck ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeRunRedundancyCheck() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		private double m_RedundancyRValue = 0.9d;

		public double RedundancyRValue
		{
			get
			{
				return m_RedundancyRValue;
			}
			set
			{
				m_RedundancyRValue = value;
				OnPropertyChanged( nameof( RedundancyRValue ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeRedundancyRValue() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private double m_RedundancyR2 = 0.9d;

		public double RedundancyRSquaredValue
		{
			get
			{
				return m_RedundancyR2;
			}
			set
			{
				m_RedundancyR2 = value;
				OnPropertyChanged( nameof( RedundancyRSquaredValue ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeRedundancyRSquaredValue() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private double m_RedundancyCramerV = 0.9d;

		public double RedundancyCramersV
		{
			get
			{
				return m_RedundancyCramerV;
			}
			set
			{
				m_RedundancyCramerV = value;
				OnPropertyChanged( nameof( RedundancyCramersV ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeRedundancyCramersV() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		#endregion

		/// <summary>
		/// The constructor does nothing, so defaults come from the field initializers above and
		/// unset enum and bool fields start at their zero values: Auto,
		/// GlobalAutoVariableClassificationDefinition_1, KSDFromMean, Percentage, OutputReportOnly
		/// and false.
		/// </summary>
		public DataHealthCheckSpec()
		{
		}



		/// <summary>
		/// No ShouldSerialize method and no equality guard, so it is always written to the XML and
		/// every assignment notifies.
		/// </summary>
		private bool m_bGenerateColorMaps;

		public bool GenerateColorMaps
		{
			get
			{
				return m_bGenerateColorMaps;
			}
			set
			{
				m_bGenerateColorMaps = value;
				OnPropertyChanged( nameof( GenerateColorMaps ) );

			}
		}



		/// <summary>
		/// Starts false.
		/// </summary>
		private bool m_AutomaticallyRemoveRedundantVariables;

		public bool AutomaticallyRemoveRedundantVariables
		{
			get
			{
				return m_AutomaticallyRemoveRedundantVariables;
			}
			set
			{
				if ( m_AutomaticallyRemoveRedundantVariables == value )
				{
					return;
				}

				m_AutomaticallyRemoveRedundantVariables = value;

				OnPropertyChanged( "AutomaticallyRemoveRedundantVariables " );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeAutomaticallyRemoveRedundantVariables() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// Several names share values: ReportOnly is 0; Both and CASES_AND_VARIABLES are 1;
		/// VARIABLES is 2; CleanedData and SpreadsheetOnly are 3. The remaining names have values
		/// of their own: 6, 9 through 13, and 16.
		/// </summary>
		public enum OutputTypes : int
		{
			OutputReportOnly = 0,
			OutputReportAndDataCleaning = 1,
			OutputReportAndVariablesExcluded = 2,
			DataCleaningOnly = 3,
			// names used by sta_net_DMModel; values not confirmed
			CleanedData = DataCleaningOnly,
			Both = OutputReportAndDataCleaning,
			ReportViewer = 6,
			SpreadsheetOnly = DataCleaningOnly,
			ReportOnly = OutputReportOnly,
			html = 9,
			rtf = 10,
			Badobserv_List = 11,
			Goodobserv_List = 12,
			Variable_List = 13,
			VARIABLES = OutputReportAndVariablesExcluded,
			CASES_AND_VARIABLES = OutputReportAndDataCleaning,
			CASES = 16
		}

		/// <summary>
		/// Zero value, so output starts as OutputReportOnly.
		/// </summary>
		private OutputTypes m_OutputType;

		public OutputTypes OutputType
		{
			get
			{

				return m_OutputType;
			}
			set
			{
				if ( m_OutputType == value )
				{
					return;
				}

				m_OutputType = value;
				OnPropertyChanged( nameof( m_OutputType ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeOutputType() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		/// <summary>
		/// This and the plot and table switches that follow all start false and use the guarded
		/// setter pattern.
		/// </summary>
		private bool m_bGraphicalComparativeSummaryDisplay;

		public bool GraphicalComparativeSummaryDisplay
		{
			get
			{

				return m_bGraphicalComparativeSummaryDisplay;
			}
			set
			{
				if ( m_bGraphicalComparativeSummaryDisplay == value )
				{
					return;
				}


				m_bGraphicalComparativeSummaryDisplay = value;

				OnPropertyChanged( nameof( GraphicalComparativeSummaryDisplay ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeGraphicalComparativeSummaryDisplay() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 



		private bool m_bNormalProbabilityPlot;

		public bool NormalProbabilityPlot
		{
			get
			{
				return m_bNormalProbabilityPlot;
			}
			set
			{
				if ( m_bNormalProbabilityPlot == value )
				{
					return;
				}
				m_bNormalProbabilityPlot = value;

				OnPropertyChanged( nameof( NormalProbabilityPlot ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeNormalProbabilityPlot() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		private bool m_bHistograms;

		public bool Histograms
		{
			get
			{
				return m_bHistograms;
			}
			set
			{
				if ( m_bHistograms == value )
				{
					return;
				}

				m_bHistograms = value;
				OnPropertyChanged( nameof( Histograms ) );
			}
		}

		// internal used for serialization
		public bool ShouldSerializeHistograms() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private bool m_bFrequencyTables;

		public bool FrequencyTables
		{
			get
			{
				return m_bFrequencyTables;
			}
			set
			{
				if ( m_bFrequencyTables == value )
				{
					return;
				}
				m_bFrequencyTables = value;

				OnPropertyChanged( nameof( FrequencyTables ) );

			}
		}

		// internal used for serialization
		public bool ShouldSerializeFrequencyTables() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 


		private bool m_bParallelCoordinatePlot;

		public bool ParallelCoordinatePlot
		{
			get
			{
				return m_bParallelCoordinatePlot;
			}
			set
			{


				if ( m_bParallelCoordinatePlot == value )
				{
					return;
				}

				m_bParallelCoordinatePlot = value;

				OnPropertyChanged( nameof( ParallelCoordinatePlot ) );


			}
		}

		// internal used for serialization
		public bool ShouldSerializeParallelCoordinatePlot() => !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);  // no serialization in script 

		/// <summary>
		/// True only when an InputDescriptor exists, its spreadsheet reports at least one case, and
		/// the stored NumberOfCases is at most 1000; 1000 passes, 1001 fails, and NumberOfCases 0
		/// passes as long as the spreadsheet has cases.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public bool EnableParallelCoordinatePlot
		{
			get
			{
				bool bValue = false;

				// Any exception thrown while querying InputDescriptor is swallowed before bValue
				// is set, so the getter yields false instead of throwing to a binding.
				try
				{

					if ( ( InputDescriptor != null ) && ( InputDescriptor.NumberOfCasesinSpreadSheet() > 0 ) && ( NumberOfCases <= 1000 ) )
					{
						bValue = true;
					}
				}
				catch
				{
				}


				return bValue;
			}
		}


		/// <summary>
		/// Adds no commands of its own and passes the parameters object straight to the base.
		/// </summary>
		public override void WireCommands( object pMainParametersObject )
		{
			base.WireCommands( pMainParametersObject );
		}
	}
}
