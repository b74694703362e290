using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;


using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.CPH;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	public class CoxProportionalHazardSpecs : Specifications
	{
		private string m_sReferenceCategory;
		private string m_sCodeForCompleteResponses;
		private string m_sCodeForCensoredResponses;
		private object m_DesignEffect;
		private object m_TimeDependentCovariateNames;
		private object m_TimeDependentCovariateExpressions;

     #region Commands...

     public override void WireCommands(object pMainParametersObject)
     { 
         // The base wiring runs first. The commands are then created once per call and refer to
         // the stored parameters object.
         base.WireCommands(pMainParametersObject);

         //Assign the parameter for later use...
         ParametersObject = pMainParametersObject;

         //Commands...
         FactorCodesCommand = new RelayCommand(FactorCodesSelection);
         CustomizeDesignCommand = new RelayCommand(CustomizeDesignSelection);
         StrataCodesCommand = new RelayCommand(StrataCodesSelection);
         ExpressionsCommand = new RelayCommand(ExpressionsSelection);

         SetReferenceCategoryCommand = new RelayCommand(SetReferenceCategorySelection);
         SubjectCommand = new RelayCommand(SubjectSelection);
         OpenDataFileCommand = new RelayCommand(OpenDataFileSelection);
         EditStartValuesCommand = new RelayCommand(EditStartValuesSelection);
         SelectGroup1CodeCommand = new RelayCommand(SelectGroup1CodeSelection);
         SelectGroup2CodeCommand = new RelayCommand(SelectGroup2CodeSelection);

     }

     /// <summary>
     /// Defining the Node Commands Interface.
     /// </summary>
     private ICoxProportionalHazardModel CommandsInterface
     {
         get
         {
             // Returns null when the parameters object is not the main view model or has no model
             // interface. Every command below then does nothing.
             if (ParametersObject != null && ParametersObject is ViewModelMainBase)
             { //The ParametersObject passed to us is the main object for this ViewModel
                 ViewModelMainBase mainBaseObject = ParametersObject as ViewModelMainBase;
 
                 if (mainBaseObject.ModelInterface != null)
                 { //Return the Node Interface...
                     return mainBaseObject.ModelInterface as ICoxProportionalHazardModel;
                 }
             }
             return null;
         }
     }

		#region Factor Codes
        [XmlIgnore]
        public RelayCommand FactorCodesCommand { get; private set; }
        public void FactorCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__FactorCodesSelection(val, new ViewModelEventArgs(ParametersObject));
            }       
        }
		#endregion

		#region Customize Design

        [XmlIgnore]
        public RelayCommand CustomizeDesignCommand { get; private set; }
        public void CustomizeDesignSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CustomizeDesignSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

		#region Strata Codes
        [XmlIgnore]
        public RelayCommand StrataCodesCommand { get; private set; }
        public void StrataCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__StrataCodesSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

		#region Expressions
        [XmlIgnore]
        public RelayCommand ExpressionsCommand { get; private set; }
        public void ExpressionsSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__ExpressionsSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
		#endregion

		#region Set Reference Category
        [XmlIgnore]
        public RelayCommand SetReferenceCategoryCommand { get; private set; }
        public void SetReferenceCategorySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SetReferenceCategorySelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

		#region Subject
        [XmlIgnore]
        public RelayCommand SubjectCommand { get; private set; }
        public void SubjectSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SubjectSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

		#region Open Data File
        [XmlIgnore]
        public RelayCommand OpenDataFileCommand { get; private set; }
        public void OpenDataFileSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__OpenDataFileSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
		#endregion

		#region Edit Start Values
        [XmlIgnore]
        public RelayCommand EditStartValuesCommand { get; private set; }
        public void EditStartValuesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__EditStartValuesSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
		#endregion

		#region Select Group Code...
        [XmlIgnore]
        public RelayCommand SelectGroup1CodeCommand { get; private set; }
        public void SelectGroup1CodeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectGroup1CodeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectGroup2CodeCommand { get; private set; }
        public void SelectGroup2CodeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectGroup2CodeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //Command methods
        #endregion //Commands

		#region Results instance (Provided for future use if Specs hooked into results)...
		[XmlIgnore]
		public CoxProportionalHazardResults Results
		{
			get
			{
				CoxProportionalHazardResults returnClass = null;
				if (ParametersObject != null)
				{
					DataMiningViewModelMainBase mainClassBase = ParametersObject as DataMiningViewModelMainBase;
					if (mainClassBase != null)
					{
						returnClass = mainClassBase.BaseResults as CoxProportionalHazardResults;
					}
				}
				return returnClass;
			}
		}
		#endregion

		#region Visibilities
		[XmlIgnore]
		public Visibility SurvivalVisibility
		{
			get
			{
				Visibility val = Visibility.Visible;
				// Plain survival inputs are hidden for counting process input, where the
				// start/stop panel is shown instead.
				if (InputTypeCountingProcess)
					val = Visibility.Collapsed;

				return val;
			}
		}

		[XmlIgnore]
		public Visibility StartStopVisibility
		{
			get
			{
				Visibility val = Visibility.Collapsed;
				if (InputTypeCountingProcess)
					val = Visibility.Visible;

				return val;
			}
		}
		#endregion
		/// <summary>
		/// 14.1
		/// String value code indicating complete responses
		/// </summary>
		public string CodeForCompleteResponses
		{
			get
			{
				string returnCode = m_sCodeForCompleteResponses;
				//For Macro, create the code in quotations if there are any spaces.
				//this is some basic logic for validation since it is possible string
				//may be "".
				if(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(returnCode))
				{
					// A stored code with a space is already wrapped in quotes by the setter, so
					// wrapping it again gives doubled quotes, and the Replace collapses them. For
					// example, a stored "\"dead yes\"" becomes "\"\"dead yes\"\"" and then returns
					// to "\"dead yes\"", while a stored 1 comes out as "\"1\"". Empty and null
					// codes are returned unquoted.
					returnCode = String.Format("\"{0}\"", returnCode).Replace("\"\"","\"");
				}
				return returnCode;
			}
			set
			{
				//Check the value to see if there are spaces in it.  
				//If there are place quotations in front and back
				if(!String.IsNullOrEmpty(value)&& value.Trim().Contains(" "))
				{
					// Only a value that still contains a space after trimming is quoted. " 1 " is
					// stored as is, but "dead yes" is stored as "\"dead yes\"". The Replace stops
					// a value that already has quotes from ending up with doubled ones.
					m_sCodeForCompleteResponses = String.Format("\"{0}\"", value).Replace("\"\"","\"");
				}
				else
				{
					m_sCodeForCompleteResponses = value;
				}
				
				OnPropertyChanged("CodeForCompleteResponses");
                OnPropertyChanged("EnableSpecifyConvariateValuesButton");
			}
		}
		/// <summary>
		/// 14.1
		/// String value code indicating censored responses
		/// </summary>
		public string CodeForCensoredResponses
		{
			get
			{
				string returnCode = m_sCodeForCensoredResponses;
				//For Macro, create the code in quotations if there are any spaces.
				//this is some basic logic for validation since it is possible string
				//may be "".
				if(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(returnCode))
				{
					// The same unquote-then-quote handling as for complete responses. A value
					// already quoted by the setter keeps a single pair of quotes, and empty or
					// null codes are left unquoted.
					returnCode = String.Format("\"{0}\"", returnCode).Replace("\"\"","\"");
				}
				return returnCode;
			}
			set
			{
				//Check the value to see if there are spaces in it.  
				//If there are place quotations in front and back
				if(!String.IsNullOrEmpty(value)&& value.Trim().Contains(" "))
				{
					// Quoted only when the trimmed value contains a space, so a code padded only
					// at its ends is stored unchanged.
					m_sCodeForCensoredResponses = String.Format("\"{0}\"", value).Replace("\"\"","\"");
				}
				else
				{
					m_sCodeForCensoredResponses = value;
				}
				
				OnPropertyChanged("CodeForCensoredResponses");
                OnPropertyChanged("EnableSpecifyConvariateValuesButton");
			}
		}
		/// <summary>
		/// 14.1
		/// *R* control !NODENAME+SPECS!, REFRCTGRY as string
		///SET
	    /// ReferenceCategory = "1";
		///GETTER
        /// <REFRCTGRY>"1"</REFRCTGRY>
        /// </summary>
        public string ReferenceCategory
        {
            get
            {
                string returnCode = m_sReferenceCategory;
                // In a macro the reference category is passed through the model only when the
                // parent is a CoxProportionalHazard and the model interface is the Cox one.
                // Otherwise the stored value is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && ParametersObject is CoxProportionalHazard)
                {
                    ICoxProportionalHazardModel model = ModelInterface as ICoxProportionalHazardModel;
                    if (model != null)
                    {
                        returnCode = model.GenerateMacroString(returnCode);
                    }
                }
                return returnCode;
            }
            set
            {
                m_sReferenceCategory = value;
                OnPropertyChanged("ReferenceCategory");
            }
        }

		public override void SelectVariables(object val)
		{
			if (ModelInterface != null)
				ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(ParametersObject));
		}

		public override string FifthVariableString
		{
			get
			{
				string varListString = base.FifthVariableString;
				//No Fifth variable is supplied.  Create using the StrataCodes so variables is available, e.g., for 
				//no model building enabled.
				if (String.IsNullOrEmpty(varListString))
				{
					// Strata variables from the list are used when there are any. Otherwise the
					// macro-set slot at index 4 is used, so the list is still available when model
					// building is not enabled.
					if (FifthVariableList != null && FifthVariableList.Count() > 0 && InputDescriptor != null)
						varListString = InputDescriptor.VariableArrayToMacroString(FifthVariableList);
					else
						varListString = VariablesSetViaMacro(4);
				}
				return varListString;
			}
			set
			{
				base.FifthVariableString = value;
			}
		}

		public override string SixthVariableString
		{
			get
			{
				string varListString = base.SixthVariableString;
				//No StrataCode variable is supplied.  Create using the StrataCodes so variables is available, e.g., for 
				//no model building enabled.
				if (String.IsNullOrEmpty(varListString))
				{
					// Same fallback as the fifth variable, using the macro-set slot at index 5.
					if (SixthVariableList != null && SixthVariableList.Count() > 0 && InputDescriptor != null)
						varListString = InputDescriptor.VariableArrayToMacroString(SixthVariableList);
					else
						varListString = VariablesSetViaMacro(5);
				}
				return varListString;
			}
			set
			{
				base.SixthVariableString = value;
			}
		}
		#region Variables...
		public string VariablesForMacro(bool bQuotes = true)
		{
			// Counting-process input has six slots, including the second (start/stop) variable.
			// The other input types leave out the second variable and give five slots. bQuotes
			// only decides whether the whole list is wrapped in a pair of quotes.
			if (InputTypeCountingProcess)
				return String.Format((bQuotes ? "\"" : String.Empty) + "{0} | {1} | {2} | {3} | {4} | {5}" + (bQuotes ? "\"" : String.Empty), MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
			else
				return String.Format((bQuotes ? "\"" : String.Empty) + "{0} | {1} | {2} | {3} | {4}" + (bQuotes ? "\"" : String.Empty), MacroValue(FirstVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
		}

		/// <summary>
		/// Provided since Cox Proportional has an empty string value for StartStop.
		/// Where used, besides internal use for macro, is in ModelDefinition.
		/// </summary>
		protected override string VariablesInternalUse
		{
			get
			{
				string varString = null;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					//17.1
					//DREXNA5835
					if(InputTypeCountingProcess)
						varString = String.Format("\"{0} | {1} | {2} | {3} | {4} | {5}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
					else
                        varString = String.Format("\"{0} | {1} | {2} | {3} | {4}\"", MacroValue(FirstVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
					//end of DREXNA5835
				}
				else
				{
					varString = m_VariablesStringForMacro;
				}
				return varString;
			}
			set
			{
				// The incoming statement string becomes the single source of truth. Every cached
				// variable string and list below is nulled so that each one is rebuilt from it.
				// Leaving any of them set would mix old and new selections.
				m_VariablesStringForMacro = VariableMacroStringFormat(value);

				//Set to null to force reset of other variables when statement string
				//is set.
				m_string_FirstVariable					= null;
				m_string_SecondVariable					= null;
				m_string_ThirdVariable					= null;
				m_string_FourthVariable					= null;
				m_string_FifthVariable					= null;
				m_string_SixthVariable					= null;
				m_list_DependentVariable				= null;
				m_list_CategoricalPredictor				= null;
				m_list_ContinuousPredictor				= null;
				m_list_CountVariable					= null;
				m_list_FifthVariable					= null; 
				m_list_SixthVariable					= null;
				m_DependentVariable						= null;
				m_CategoricalPredictor					= null;
				m_ContinuousPredictor					= null;
				m_CountVariable							= null;
				m_FifthVariable							= null;
				m_SixthVariable							= null;

			}
		}

		/// <summary>
		/// Provided for subjects whose variables may have been changed 
		/// on the statement.
		/// </summary>
		public void ResetVariableStringForMacro()
		{
			m_VariablesStringForMacro = null;
		}

		public void PopulateVariableStringForMacro()
		{
			// Uses the same slot layout as VariablesForMacro, but without surrounding quotes,
			// because this value is the stored form.
			if (InputTypeCountingProcess)
				m_VariablesStringForMacro = String.Format("{0} | {1} | {2} | {3} | {4} | {5}", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
			else
				m_VariablesStringForMacro = String.Format("{0} | {1} | {2} | {3} | {4}", MacroValue(FirstVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
		}

		/// <summary>
		/// Performs pass through....
		/// </summary>
		protected string VariableMacroStringFormat(string varss)
		{
			string returnVarss = varss;//default return...
			string[] listOfVariables = varss.Split(new char[] { '|' });
			if (listOfVariables.Length == 5)
			{
				// A five-part list has no start/stop slot, so an empty second slot is inserted to
				// give the six-part layout. For example, "t | c | x | f | s" becomes "t | | c | x
				// | f | s". Split keeps the spaces around each part. varss must not be null,
				// because Split is called on it directly.
				returnVarss = String.Format("{0} | | {1} | {2} | {3} | {4}", listOfVariables[0], listOfVariables[1], listOfVariables[2], listOfVariables[3], listOfVariables[4]);
			}
			return returnVarss;
		}
		#endregion

		#region Model Input Type specs
		private enum InputType {scSurvivalTime, scSurvivalTimeWithtimeCov, scCountingProcess, scNone}
		/// <summary>
		/// scNone is the starting state, so none of the three input flags reads true until one is
		/// set.
		/// </summary>
		private InputType m_InputType = InputType.scNone;

			//14.1
			//A member of model definition...
		private void NotifyInputTypeGroup()
		{
			OnPropertyChanged("InputTypeSurvivalTime");
			OnPropertyChanged("InputTypeSurvivalTimeWithTimeCov");
			OnPropertyChanged("InputTypeCountingProcess");
			OnPropertyChanged("SurvivalVisibility");
			OnPropertyChanged("ExpressionsButtonVisibility");
			OnPropertyChanged("ModelBuildingEnabled");
			OnPropertyChanged("StartStopVisibility");		 
			OnPropertyChanged("NumberOfCovariatePatternsMax");
			OnPropertyChanged("EnableRobustVarianaceEstimator");
			OnPropertyChanged("EnabledBestSubsets");

			// The code-generator tab exists only when results are attached.
			if (Results != null)
				Results.NotifyCodeGeneratorTab();
		}

		/// <summary>
		/// 14.1
        /// Support for multiple selection panel;
        /// * R * control _OUTCOME_STATUS : !PNAME = !NODENAME+SPECS!, INPTYP as string
		/// First variables not reset, e.g, so that a user may toggle between two inputs...
		/// *R* control code !NODENAME+SPECS!, INPUTYPE as string
		/// INPUTYPE = "C" selected when scCountingProcess
		/// INPUTTYPE = "T" selected when scSurvivalTimeWithtimeCov
		/// INPUTYPE = "S" selected when scSurvivalTime
		/// </summary>
		public bool InputTypeSurvivalTime
		{
			get
			{
				return m_InputType == InputType.scSurvivalTime ? true : false;
			}
			set
			{
				// Setting false does not change the input type. A type is only ever replaced by
				// setting another one to true.
				if (value)
				{
					m_InputType = InputType.scSurvivalTime;
				}
				NotifyInputTypeGroup();
			}
		}
		/// <summary>
		/// Only the selected input type is written out, so a reload restores just that one flag.
		/// </summary>
		public bool ShouldSerializeInputTypeSurvivalTime()
		{ return InputTypeSurvivalTime; }
        /// <summary>
        /// 14.1
        /// Code created with !PNAME_OUTCOME_STATUS
        /// </summary>
        public bool InputTypeSurvivalTimeWithTimeCov
        {
            get
            {
                return m_InputType == InputType.scSurvivalTimeWithtimeCov ? true : false;
            }
            set
            {
                if (value)
                {
                    m_InputType = InputType.scSurvivalTimeWithtimeCov;
                    // This input type always enters all effects. Discrete ties handling is
                    // switched to Breslow, while Efron is left as it is.
                    AllEffects = true; //Currently enter all effects, including main effects one by one
                    if (DiscreteLikelihood)
                        BreslowLikelihood = true;
                }
                NotifyInputTypeGroup();
            }
        }
		public bool ShouldSerializeInputTypeSurvivalTimeWithTimeCov()
		{ return InputTypeSurvivalTimeWithTimeCov; }
		/// <summary>
		/// 14.1
		/// Code created with !PNAME_OUTCOME_STATUS
		/// </summary>
		public bool InputTypeCountingProcess
		{
			get
			{
				return m_InputType == InputType.scCountingProcess ? true : false;
			}
			set
			{
				if (value)
				{
					//17.1
					//DREXNA5835
					//since counting process input type requires an extra input, 
					//*FirstVariable* has been reset before setting the input type.
					//if one switches to counting process input type from any other input jtype, reset 
					///FirstVariable
					if(m_InputType!= InputType.scNone && m_InputType!= InputType.scCountingProcess)
						FirstVariableString = null;

					m_InputType = InputType.scCountingProcess;
				}
				NotifyInputTypeGroup();
			}
		}
		public bool ShouldSerializeInputTypeCountingProcess()
		{ return InputTypeCountingProcess; }
		#endregion

		#region Model Definition Node's *Specification* only auxillary properties...
        [XmlIgnore]
        public bool SetFactorsCodesButtonEnabled
        {
            get { return (FourthVariablesCount > 0); }
		} 

        [XmlIgnore]
        public bool CustomizeDesignButtonEnabled
        {
            get { return (ThirdVariablesCount > 0 || FourthVariablesCount > 0); }
        }

        [XmlIgnore]
        public bool EnableExpressionButton
        {
            get { return !UsePreviousVariableSelection; }
        }

        [XmlIgnore]
        public bool StrataCodesButtonEnabled
        {
            get { return (SixthVariablesCount > 0); }
		}
        #endregion

        #region Expressions Button states
        [XmlIgnore]
        public Visibility ExpressionsButtonVisibility
        {
		  get
		  {
			  // Hidden rather than Collapsed, so the button keeps its layout space.
			  if (InputTypeSurvivalTimeWithTimeCov)
				  return Visibility.Visible;
			  else
				  return Visibility.Hidden;
		  }
        }
		#endregion

		#region Model Definition Node's *Customize Design* only properties...
		/// <summary>
		/// 14.1
		/// Is created dependent on if DESIGN = "..." is specified
		/// </summary>
		public object DesignEffects
		{
			get
			{
				string returnDesignEffects = null;
				if (m_DesignEffect != null)
				{
					// A non-null design object is formatted as a string. Null stays null, so
					// nothing is written.
					returnDesignEffects = String.Format("{0}", m_DesignEffect);
					if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(returnDesignEffects))
					{
						returnDesignEffects = String.Format("\"{0}\"", returnDesignEffects);
					}
				}
				return returnDesignEffects;
			}
			set
			{
				m_DesignEffect = value;
				OnPropertyChanged("DesignEffects");
				OnPropertyChanged("IsNestedDesignEffects");
			}
		}

        [XmlIgnore]
        public bool IsNestedDesignEffects
        {
            get
            {
                bool hasNestedFacts = false;
                // Format turns a null design into "", so the empty check below also covers "no
                // design".
                string designEffects = String.Format("{0}", m_DesignEffect);
                // Matches any "(...)" group that contains at least one character other than ')'.
                // "()" does not match.
                string pattern = @"(\([^\)]+\))";
                if (!String.IsNullOrEmpty(designEffects) && System.Text.RegularExpressions.Regex.Matches(designEffects, pattern, System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace).Count > 0)
                {
                    hasNestedFacts = true;
                    // Reading this property also forces over-parameterized coding whenever a
                    // parenthesised group is found. For example, "A(B)" matches "(B)". Reading
                    // false never turns over-parameterized coding back off.
                    Overparameterized = hasNestedFacts;
                }

                return hasNestedFacts;
            }
        }
        #endregion

        #region Model Definition Node *Expressions Properties*

		#region  TimeDependentCovariateNames
//*R* TIMEDEPENDENTCOVARIATENAME as string

		/// <summary>
		/// 14.1 note private member actually an object...
		/// Created with TIMEDEPENDENTCOVARIATENAME
		/// comma separated string
		/// </summary>
		public object TimeDependentCovariateNames
		{
			get
			{
				string returnValue = m_TimeDependentCovariateNames as string;

				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(returnValue))
				{
					returnValue = String.Format("\"{0}\"", returnValue);
				} 

				return returnValue;
			}
			set
			{
				m_TimeDependentCovariateNames = value;
			}
		}
		#endregion
		#region  TimeDependentCovariateExpressions
//*R* TIMEDEPENDENTCOVARIATEEXPRESSIONS as string

		/// <summary>
		/// 14.1  note private member actually an object...
		/// Created with TIMEDEPENDENTCOVARIATEEXPRESSIONS
		/// *R* code !NODENAME+SPECS!, TIMEDEPENDENTCOVARIATEEXPRESSIONS as string
		/// comma separated string
		/// </summary>
		public object TimeDependentCovariateExpressions
		{
			get
			{
                string returnValue = m_TimeDependentCovariateExpressions as string;
			     
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(returnValue))
				{
					returnValue = String.Format("\"{0}\"", returnValue);
				} 

				return returnValue;
			}
			set
			{
				m_TimeDependentCovariateExpressions = value;
			}
		}
		#endregion
		#endregion

		#region Model Definition Node *Factor Codes*

		/// <summary>
		/// Factor codes are written only in a full save.
		/// </summary>
		public override bool ShouldSerializeFourthVariableCode()
		{ return IsFlagSet(XMLSerializationIdentifiers.xmlAll);}
          /// <summary>
          ///*R* control !NODENAME+SPECS!, FACTORCODES as string
          /// <FACTORCODES>"0 1,1 2"</FACTORCODES>
          /// </summary>
        public string FactorCodes
		{
			get
			{
				return FourthVariableCode;
			}
			set
			{
				FourthVariableCode = value;
			}
		}
        #endregion

		#region Model Definition Node *Strata Codes*

		/// <summary>
		/// Strata codes are written only in a full save.
		/// </summary>
		public override bool ShouldSerializeSixthVariableCode()
		{ return IsFlagSet(XMLSerializationIdentifiers.xmlAll); }
          /// <summary>
          ///*R* control !NODENAME+SPECS!, STRATAVARIABLES as string
          /// <STRATAVARIABLES>!STRATAVARIABLES</STRATAVARIABLES>
          /// </summary>
		public string StrataCodes
		{
			get
			{
				return SixthVariableCode;
			}
			set
			{
				SixthVariableCode = value;
			}
		}
		#endregion

		#region Model Building Node *Adjustment for Ties*
		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, TIESADJUSTMENT as string)
		/// TIESADJUSTMENT = "1" selected when BreslowLikelihood
		/// TIESADJUSTMENT = "2" selected when EfronLikelihood
		/// TIESADJUSTMENT = "3" selected when DiscreteLikelihood
		/// </summary>
		private void NotifyAdjustment4TiesGroup()
		{
			OnPropertyChanged("BreslowLikelihood");
			OnPropertyChanged("EfronLikelihood");
			OnPropertyChanged("DiscreteLikelihood");
		}
		private bool m_bBreslowLikelihood = true;
		public bool BreslowLikelihood
		{
			get
			{
				return m_bBreslowLikelihood;
			}
			set
			{
				// Turning one ties option on turns the other two off. Setting the others to false
				// cannot recurse back, because only a true value triggers the clearing. Setting
				// this option to false leaves all three off.
				m_bBreslowLikelihood = value;
				if (value)
				{
					EfronLikelihood = false;
					DiscreteLikelihood = false;
				}
				NotifyAdjustment4TiesGroup();
			}
		}
		private bool m_bEfronLikelihood = false;
		public bool EfronLikelihood
		{
			get
			{
				return m_bEfronLikelihood;
			}
			set
			{
				// Same mutual exclusion as Breslow: only a true value clears the other ties
				// options.
				m_bEfronLikelihood = value;
				if (value)
				{
					BreslowLikelihood = false;
					DiscreteLikelihood = false;
				}
				NotifyAdjustment4TiesGroup();
			}
		}
		private bool m_bDiscreteLikelihood = false;
		public bool DiscreteLikelihood
		{
			get
			{
				return m_bDiscreteLikelihood;
			}
			set
			{
				// Same mutual exclusion: only a true value clears Breslow and Efron.
				m_bDiscreteLikelihood = value;
				if (value)
				{
					BreslowLikelihood = false;
					EfronLikelihood = false;
				}
				NotifyAdjustment4TiesGroup();
			}
		}
		#endregion

		#region Model Building Node *Coding of Categorical Predictors*
		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, DESIGNCODINGTYPE as string)
		/// DESIGNCODINGTYPE = "S" selected when SigmaRestrictedEffect
		/// DESIGNCODINGTYPE = "R" selected when Reference
		/// DESIGNCODINGTYPE = "O" selected when Overparameterized
		/// </summary>

		private bool m_bSigmaRestrictedEffect = true;
		public bool SigmaRestrictedEffect
		{
			get
			{
				return m_bSigmaRestrictedEffect;
			}
			set
			{
				// Setting true clears the other two coding types. Setting false can leave no
				// coding type selected.
				m_bSigmaRestrictedEffect = value;
				if (value)
				{
					Reference = false;
					Overparameterized = false;
				}
				NotifyCodingOfFactorsGroup();
			}
		}

        private void NotifyCodingOfFactorsGroup()
        {
            OnPropertyChanged("SigmaRestrictedEffect");
            OnPropertyChanged("Reference");
            OnPropertyChanged("Overparameterized");
            // The reference-category button depends on Overparameterized, so it is refreshed with
            // every change in the group.
            OnPropertyChanged("SetReferenceCategoryButtonEnabled");
        }

		private bool m_bReference;
		public bool Reference
		{
			get
			{
				return m_bReference;
			}
			set
			{
				// Same mutual exclusion as sigma-restricted coding.
				m_bReference = value;
				if (value)
				{
					SigmaRestrictedEffect = false;
					Overparameterized = false;
				}
				NotifyCodingOfFactorsGroup();
			}
		}
		private bool m_bOverparameterized;
		public bool Overparameterized
		{
			get
			{
				return m_bOverparameterized;
			}
			set
			{
				// Also set from IsNestedDesignEffects when the design contains parenthesised
				// terms.
				m_bOverparameterized = value;
				if (value)
				{
					SigmaRestrictedEffect = false;
					Reference = false;
				}
				NotifyCodingOfFactorsGroup();
			}
		}

        /// <summary>
        /// Process:
        /// Enabled when a factor variable is selected and Overparameterized is false.
        /// </summary>
        [XmlIgnore]
        public bool SetReferenceCategoryButtonEnabled
        {
            get 
            {
                // Needs a factor (fourth) variable to be selected and any coding type except
                // over-parameterized.
                return !String.IsNullOrEmpty(FourthVariableString) && !Overparameterized; 
            }
        }
        #endregion

		#region Model Building Node *Build Model using*

		/// <summary>
		/// 14.1
		/// Control code. Model Building
		/// *R* control code (!NODENAME+SPECS!, ESTTYP as string)
		/// ESTTYP = "E" selected when AllEffects
		/// ESTTYP = "F" selected when Forward
		/// ESTTYP = "B" selected when Backward
		/// ESTTYP = "S" selected when Stepwise
		/// ESTTYP = "A" selected when BestSubsets
		/// </summary>
		private void NotifyModelBuilding()
		{
			OnPropertyChanged("AllEffects");
			OnPropertyChanged("Forward");
			OnPropertyChanged("Backward");
			OnPropertyChanged("Stepwise");
			OnPropertyChanged("BestSubsets");
			OnPropertyChanged("PToEnterVisibility");
			OnPropertyChanged("PToRemoveVisibility");
			OnPropertyChanged("EffectsToForceVisibility");
			// The visibilities and the summary follow the building option, so they are raised
			// together with it.
			OnPropertyChanged("ShowModelBuildingSummary");
		}

		private bool m_bAllEffects = true;
		public bool AllEffects
		{
			get
			{
				return m_bAllEffects;
			}
			set
			{
				// One of five model-building options. Only a true value clears the rest, so
				// clearing one by hand can leave none selected.
				m_bAllEffects = value;
				if (value)
				{
					Forward = false;
					Backward = false;
					Stepwise = false;
					BestSubsets = false;
				}
				NotifyModelBuilding();
			}
		}
		private bool m_bForward;
		public bool Forward
		{
			get
			{
				return m_bForward;
			}
			set
			{
				m_bForward = value;
				if (value)
				{
					AllEffects = false;
					Backward = false;
					Stepwise = false;
					BestSubsets = false;
				}
				NotifyModelBuilding();
			}
		}
		private bool m_bBackward;
		public bool Backward
		{
			get
			{
				return m_bBackward;
			}
			set
			{
				m_bBackward = value;
				if (value)
				{
					AllEffects = false;
					Forward = false;
					Stepwise = false;
					BestSubsets = false;
				}
				NotifyModelBuilding();
			}
		}
		private bool m_bStepwise;
		public bool Stepwise
		{
			get
			{
				return m_bStepwise;
			}
			set
			{
				m_bStepwise = value;
				if (value)
				{
					AllEffects = false;
					Forward = false;
					Backward = false;
					BestSubsets = false;
				}
				NotifyModelBuilding();
			}
		}
		private bool m_bBestSubsets;
		public bool BestSubsets
		{
			get
			{
				return m_bBestSubsets;
			}
			set
			{
				m_bBestSubsets = value;
				if (value)
				{
					AllEffects = false;
					Forward = false;
					Backward = false;
					Stepwise = false;
				}
				NotifyModelBuilding();
			}
		}

		/// <summary>
		/// Display appropriate ModelBuildingSummary1 userControl.
		/// </summary>
		[XmlIgnore]
		public bool ShowModelBuildingSummary
		{
			get
			{
				return AllEffects;
			}
		}

        public void NotifySpecs()
        {
            OnPropertyChanged("SetFactorsCodesButtonEnabled");
            OnPropertyChanged("StrataCodesButtonEnabled");
            OnPropertyChanged("SixthVariableCodeDisplay");
            OnPropertyChanged("CustomizeDesignButtonEnabled");
            OnPropertyChanged("EnableSpecifyCovariates");
            OnPropertyChanged("EnabledBestSubsets");
            OnPropertyChanged("EnableSpecifyCovariates");
            OnPropertyChanged("SetReferenceCategoryButtonEnabled");
        }

		#region Output for Covariates...

		[XmlIgnore]
		public bool EnabledBestSubsets
		{
			get
			{
				//Output for Covariates
				//EnableBestSubsets ( user interface)
				//= Input type : Survival time
				//AND
				//Model building : Enable 
				//AND
				//Selected dependent variable is not ‘Count’
				return (InputTypeSurvivalTime && ModelBuildingEnabled && !IsCountVarSelected);
			}
		}

		[XmlIgnore]
		public bool ModelBuildingEnabled
		{
			get
			{
				// Model building is available for survival time and counting process input, not
				// for time-dependent covariates.
				if(InputTypeSurvivalTime || InputTypeCountingProcess)
					return true;
				else
					return false;
			}
		}
		#endregion
		#region PToEnter
		/// <summary>
		/// 14.1
		/// *R* code (!NODENAME+SPECS!, PTOENTER as number)
		/// (shown only for Model Building Forward and Stepwise)
		/// </summary>
		private double m_dPToEnterNumUpDown = .05;
		public double PToEnterNumUpDown
		{
			get
			{
				return m_dPToEnterNumUpDown;
			}
			set
			{
				m_dPToEnterNumUpDown = value;
				OnPropertyChanged("PToEnterNumUpDown");
			}
		}
		#endregion
		#region PToRemove
		/// <summary>
		/// 14.1
		/// *R* code (!NODENAME+SPECS!, PTOREMOVE as number)
		/// (shown only for Model Building Backward and Stepwise)
		/// </summary>
		private double m_dPToRemoveNumUpDown  = 0.15;
		public double PToRemoveNumUpDown
		{
			get
			{
				return m_dPToRemoveNumUpDown;
			}
			set
			{
				m_dPToRemoveNumUpDown = value;
				OnPropertyChanged("PToRemoveNumUpDown");
			}
		}

		#endregion
		#region EffectsToForce
		/// <summary>
		/// 14.1
		/// *R* code (!NODENAME+SPECS!, EFFECTSTOFORCE as number)
		/// (shown only for Model Building Forward, Backward and Stepwise)
		/// </summary>
		private int m_iEffectsToForceNumUpDown = 0;
		public int  EffectsToForceNumUpDown
		{
			get
			{
				return m_iEffectsToForceNumUpDown;
			}
			set
			{
				m_iEffectsToForceNumUpDown = value;
				OnPropertyChanged("EffectsToForceNumUpDown");
			}
		}
		#endregion
		#region PToEnterVisibility

		[XmlIgnore]
		public Visibility PToEnterVisibility
		{
			get
			{
				Visibility val = Visibility.Hidden;
				// P to enter applies only to forward and stepwise building.
				if (Forward || Stepwise)
					val = Visibility.Visible;

				return val;
			}
		}

		#endregion
		#region PToRemoveVisibility
        [XmlIgnore]
		public Visibility PToRemoveVisibility
		{
			get
			{
				Visibility val = Visibility.Hidden;
				// P to remove applies only to backward and stepwise building.
				if (Backward || Stepwise)
					val = Visibility.Visible;

				return val;
			}
		}
		#endregion
		#region EffectsToForceVisibility

        [XmlIgnore]
		public Visibility EffectsToForceVisibility
		{
			get
			{
				Visibility val = Visibility.Hidden;
				// Effects to force are shown for every building option except entering all
				// effects.
				if (!AllEffects)
					val = Visibility.Visible;

				return val;
			}
		}
		#endregion
		#endregion

		#region Model Building Node *Robust Variance Estimator*
        [XmlIgnore]
        public bool SubjectDisplayButtonEnabled
        {
            get { return (RobustVarianceEstimator); }
        }

        public void NotifyEnableRobustVarianaceEstimator()
        {
            OnPropertyChanged("EnableRobustVarianaceEstimator");
        }

        [XmlIgnore]
        public bool EnableRobustVarianaceEstimator
        {
            get
            {
                bool enable = true;

                // The robust estimator is enabled for every input type except survival time with
                // time-dependent covariates.
                if (InputTypeSurvivalTimeWithTimeCov)
                {
                    enable = false;
                    // Reading this property has side effects. When time-dependent covariates are
                    // in use, it turns off the robust estimator and clears the subject list.
                    // NotifyInputTypeGroup raises this property, so the screen's read applies the
                    // reset whenever the input type changes.
                    RobustVarianceEstimator = false;
                    SubjectVariableList = null;
                }

                return enable;
            }
        }

        /// <summary>
        /// 14.1
        /// *R* control code (!NODENAME+SPECS!, ROBUSTVARIANCE as string)
        /// LOGICAL WHEN TRUE = "1"  
        /// </summary>
        private bool m_bRobustVarianceEstimator;
        public bool RobustVarianceEstimator
        {
            get
            {
                return m_bRobustVarianceEstimator;
            }
            set
            {
                m_bRobustVarianceEstimator = value;
                OnPropertyChanged("RobustVarianceEstimator");
                OnPropertyChanged("SubjectDisplayButtonEnabled");
            }
        }
        /// <summary>
        /// The list is not written when a macro is recorded, because the macro takes
        /// SubjectVariable instead.
        /// </summary>
        public bool ShouldSerializeSubjectVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
		private string[] m_list_SubjectVariable = null;
		public string[] SubjectVariableList
		{
			get
			{
				if(m_list_SubjectVariable == null && m_sSubjectVariable != null && InputDescriptor != null)
				{
					// The subject string is turned into a list only on first read and only when
					// InputDescriptor exists. The string is then dropped, so the list becomes the
					// only copy.
					m_list_SubjectVariable = InputDescriptor.VariablesStringToArray(m_sSubjectVariable);
                    //No need to hold variable string...
                    m_sSubjectVariable = null;
				}
				return m_list_SubjectVariable;
			}
			set
			{
				// Clearing the display makes its getter rebuild it from the new list.
				m_SubjectVariabeDisplay = null;
                m_sSubjectVariable = null; //No longer needed...
				m_list_SubjectVariable = value;
				OnPropertyChanged("SubjectVariabeDisplay");
			}
		}
        private string m_sSubjectVariable;

        /// <summary>
        /// 14.1:
        /// Must present as a Variable; a string is needed for serialization.
        /// Example: "program1 | weight".
        /// </summary>
        public string SubjectVariable
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // In a macro the subject is always written from its display, quoted. Unlike
                    // other macro values, an empty subject is not skipped.
                    return String.Format("\"{0}\"", MacroValue(SubjectVariabeDisplay));
                }

                return m_sSubjectVariable;
            }
            set
            {
                m_sSubjectVariable = value;

                //Must be reset no matter what...
                m_list_SubjectVariable = null;
            }
        }

		private TextDisplay m_SubjectVariabeDisplay = new TextDisplay();
        /// <summary>
        /// 14.1
        /// TextDisplay supplier of columns for the subject variable...
        /// </summary>
        [XmlIgnore]
        public TextDisplay SubjectVariabeDisplay
        {
            get
            {
                // Rebuilt only after the setter has nulled it. The initial empty TextDisplay is
                // returned until then.
                if (m_SubjectVariabeDisplay == null && SubjectVariableList != null)
                {
                    m_SubjectVariabeDisplay = InputDescriptor.TextDisplayForVariables(SubjectVariableList);                   
                }
                return m_SubjectVariabeDisplay;
            }
        }        

		#endregion

		#region Model Building --> Customize Design --> Design -> Effects to Force into the Model (UBound4Effects2Force)
        /// <summary>
        /// The effect bound is written only in a full save. Otherwise it is derived again from the
        /// design.
        /// </summary>
        public bool ShouldSerializeUBound4Effects2Force()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, UBOUND4EFFECTS2FORCE as number)
		/// 
		/// This value determined based upon Customize Design settings.
		/// In 10.x UBound4Effects2Force = (DsgnInfo->num_free_effs + 1);
		/// </summary>
		private int m_iUBound4Effects2Force = 0;
		public int UBound4Effects2Force
		{
			get
			{
				// The count is derived only once, while it is still 0, a design exists and the
				// parent is a CoxProportionalHazard. After that the cached value is returned until
				// the setter changes it.
				if(DesignEffects != null && m_iUBound4Effects2Force == 0 && ParametersObject != null
					&& ParametersObject is CoxProportionalHazard && ModelInterface != null)
				{
					ICoxProportionalHazardModel model = ModelInterface as ICoxProportionalHazardModel;
					if(model != null)
					{
						string designEffect = String.Format("{0}",DesignEffects);
						// A design that yields 0 effects is worked out again on every read.
						m_iUBound4Effects2Force = model.GetNumOfDesignEffects(designEffect);
					}
				}
				return m_iUBound4Effects2Force;
			}
			set
			{
				m_iUBound4Effects2Force = value;
				OnPropertyChanged("UBound4Effects2Force");
			}
		}
		#endregion

		#region Model Building Node *Convergence Criteria*
		/// <summary>
		/// Convergence criteria; only one of the four options is selected at a time.
		/// </summary>
		public bool AbsoluteLikelihood
		{
			get
			{
				return m_bAbsoluteLikelihood;
			}
			set
			{
				// The other three criteria are cleared before this flag is stored. All four are
				// then announced, because any of them may have changed.
				if (value)
				{
					RelativeLikelihood = false;
					RelativeParameter = false;
					RelativeGradient = false;
				}
				m_bAbsoluteLikelihood = value;
				OnPropertyChanged("AbsoluteLikelihood");
				OnPropertyChanged("RelativeLikelihood");
				OnPropertyChanged("RelativeParameter");
				OnPropertyChanged("RelativeGradient");
			}
		}

		private bool m_bAbsoluteLikelihood = false;
		private bool m_bRelativeLikelihood = false;
		public bool RelativeLikelihood
		{
			get
			{
				return m_bRelativeLikelihood;
			}
			set
			{
				// Same ordering: clear the others first, then store, then notify all four.
				if (value)
				{
					AbsoluteLikelihood = false;
					RelativeParameter = false;
					RelativeGradient = false;
				}
				m_bRelativeLikelihood = value;
				OnPropertyChanged("AbsoluteLikelihood");
				OnPropertyChanged("RelativeLikelihood");
				OnPropertyChanged("RelativeParameter");
				OnPropertyChanged("RelativeGradient");
			}
		}

		private bool m_bRelativeParameter = false;
		public bool RelativeParameter
		{
			get
			{
				return m_bRelativeParameter;
			}
			set
			{
				// Same ordering as the other convergence options.
				if (value)
				{
					RelativeLikelihood = false;
					AbsoluteLikelihood = false;
					RelativeGradient = false;
				}
				m_bRelativeParameter = value;
				OnPropertyChanged("AbsoluteLikelihood");
				OnPropertyChanged("RelativeLikelihood");
				OnPropertyChanged("RelativeParameter");
				OnPropertyChanged("RelativeGradient");
			}
		}

		private bool m_bRelativeGradient  = true;
		public bool RelativeGradient
		{
			get
			{
				return m_bRelativeGradient;
			}
			set
			{
				// This is the default criterion. Its siblings are cleared before it is stored.
				if (value)
				{
					AbsoluteLikelihood = false;
					RelativeLikelihood = false;
					RelativeParameter = false;
				}
				m_bRelativeGradient = value;
				OnPropertyChanged("AbsoluteLikelihood");
				OnPropertyChanged("RelativeLikelihood");
				OnPropertyChanged("RelativeParameter");
				OnPropertyChanged("RelativeGradient");
			}
		}


		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, MAXITERATIONS as number)
		/// </summary>
		private int m_iMaxNumIterationsNumUpDown = 50;
		public int MaxNumIterationsNumUpDown
		{
			get
			{
				return m_iMaxNumIterationsNumUpDown;
			}
			set
			{
				m_iMaxNumIterationsNumUpDown = value;
				OnPropertyChanged("MaxNumIterationsNumUpDown");
			}
		}

		/// <summary>
		/// 14.1
		/// Hidden control
		/// *R* control code (!NODENAME+SPECS!, CONVERGENCECRITERION as number)
		/// </summary>
		private int m_iConvergenceCriterionNumUpDown = 8;
		public int ConvergenceCriterionNumUpDown
		{
			get
			{
				return m_iConvergenceCriterionNumUpDown;
			}
			set
			{
				m_iConvergenceCriterionNumUpDown = value;
				OnPropertyChanged("ConvergenceCriterionNumUpDown");

				OnPropertyChanged("CustomizeDesignButtonEnabled");
				OnPropertyChanged("EnableExpressionButton");
				OnPropertyChanged("StrataCodesButtonEnabled");
				OnPropertyChanged("EditStartValuesButtonEnabled");
				OnPropertyChanged("EnableSpecifyConvariateValuesButton");
				OnPropertyChanged("EnableEstimateButton");
			}
		}
		#endregion

		#region Model Building *Advanced Options* Node *Startvalues*  
		/// <summary>
		/// 14.1
		/// Whether start values for the parameters are specified.
		/// </summary>
		private bool m_bSpecifyStartValues;
		public bool SpecifyStartValues
		{
			get
			{
				return m_bSpecifyStartValues;
			}
			set
			{
				m_bSpecifyStartValues = value;
				OnPropertyChanged("SpecifyStartValues");
				OnPropertyChanged("OpenDataFileButtonEnabled");
				OnPropertyChanged("EditStartValuesButtonEnabled");
			}
		}
        [XmlIgnore]
        public bool OpenDataFileButtonEnabled
        {
            get
            {
                if (SpecifyStartValues)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("OpenDataFileButtonEnabled");
            }
        }
		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, STARTVALUESFILENAME as string)
		/// </summary>
		private object m_DataFileThatContainsStartvaluesForParameter;
		public object DataFileThatContainsStartvaluesForParameter
		{
			get
			{
                // A null file formats to "", so in a macro an unset file is written as "\"\"".
                string dataFileThatContains = String.Format("{0}", m_DataFileThatContainsStartvaluesForParameter);

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    dataFileThatContains = String.Format("\"{0}\"", dataFileThatContains);
                }
                 return dataFileThatContains ;
			}
			set
			{
				m_DataFileThatContainsStartvaluesForParameter = value;
				OnPropertyChanged("DataFileThatContainsStartvaluesForParameter");
				OnPropertyChanged("EditStartValuesButtonEnabled");
				OnPropertyChanged("DataFileThatContainsStartvaluesForParameterDisplay");
			}
		}

		[XmlIgnore]
		public TextDisplay DataFileThatContainsStartvaluesForParameterDisplay
		{
			get
			{
                // In a macro the getter returns the quoted form, so this test is made on the
                // possibly quoted text.
                if (!String.IsNullOrEmpty(DataFileThatContainsStartvaluesForParameter as string))
				{
					string valString = Resource.RESOURCE_DISPLAY_SELECTED;
					return new TextDisplay(valString, valString, valString);
				}
				else
				{
					string valString = Resource.RESOURCE_DISPLAY_NONE;
					return new TextDisplay(valString, valString, valString);
				}
			}
		}

		[XmlIgnore]
		public bool EditStartValuesButtonEnabled
		{
			get
			{
				string dataFileThatContains = String.Format("{0}", m_DataFileThatContainsStartvaluesForParameter);
				
                // Needs both the start-values option and a non-empty file name. The raw field is
                // used, so macro quoting never affects this test.
                return SpecifyStartValues && !String.IsNullOrEmpty(dataFileThatContains);
			}
		}

		/// <summary>
		/// 14.1
		/// *R* control code (!NODENAME+SPECS!, DATA as "START,LOWER, UPPER" seprated by semicolons)
		/// </summary>
		private object m_EditParameterStatusValues;
		public object EditParameterStatusValues
		{
			get
			{
				object dataMemberValue = m_EditParameterStatusValues;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					// The value is quoted in a macro even when it is null, which gives "\"\"".
					dataMemberValue = String.Format("\"{0}\"", dataMemberValue);
				}
				return dataMemberValue;
			}
			set
			{
				m_EditParameterStatusValues = value;
			}
		}
		#endregion		
     
		#region Start Stop

        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            // The previous-selection flag is never written out.
            return false;
        }

		#endregion

		#region Output for *Covariates*

		#region Covariates
		/// <summary>
		/// This value is used by the R-side to determine if the Selct Variables button should be displayed.
		/// If the variables specs are set in the Specs-Variables tab, this is enabled.
		/// </summary>
        [XmlIgnore]
        public bool EnableSpecifyCovariates
		{
			get
			{

				bool enable = false;

				// Covariates can be specified once any continuous or factor predictor is chosen.
				if (ThirdVariablesCount > 0 || FourthVariablesCount > 0)
				{
					enable = true;
				}

				return enable;
			}
		}

        /// <summary>
        /// Maximum number of covariate patterns; unlimited for survival time with time-dependent covariates.
        /// </summary>
        [XmlIgnore]
        public int NumberOfCovariatePatternsMax
        {
			get
			{
				int num = 25;

                if (InputTypeSurvivalTimeWithTimeCov)
				{
                    // Time-dependent covariates put no limit on covariate patterns. Every other
                    // input type is capped at 25.
                    num = Int32.MaxValue;
                }

				return num;
			}
		}
		#endregion
		#region Categorize By Strata
		/// <summary>
        /// Must be updated on Cox Regression *Categorize By Strata* dialog.
        /// This value is used by the R-side to determine if the Strata Codes button should be enabled of disabled.
        /// If the Strata Codes value has been set in the Specs_Variables tab, this is enabled.
		/// </summary>
        [XmlIgnore]
        public bool DisplayCategorizeByStrata
		{
			get
			{
				return (SixthVariablesCount > 0);
			}
		}
		#endregion

		/// <summary>
		/// 14.1
		/// Enabled when both the complete and the censored response codes are set.
		/// </summary>
        [XmlIgnore]
        public bool EnableSpecifyConvariateValuesButton
        {
            // In a macro these getters return quoted text. Any non-empty stored code still counts
            // as set.
            get { return (!String.IsNullOrEmpty(CodeForCompleteResponses) && !String.IsNullOrEmpty(CodeForCensoredResponses)); }
		}
		#endregion

		#region Output for Cox *Estimate* Button
		/// <summary>
		/// This value is used by the R-side to determine if the Estimate button should be displayed.
		/// If the variables specs are set in the Specs-Variables tab, this is enabled.
        /// </summary>
        [XmlIgnore]
        public bool EnableEstimateButton
		{
			get
			{

				bool enable = false;

                // A third or fourth variable is enough. For counting process input the third slot
                // is filled from the start/stop selection.
                if (ThirdVariablesCount > 0 /*Special case where Start Stop Begin will be populated*/ || FourthVariablesCount > 0)
				{
					enable = true;
				}

				return enable;
			}
		}
		#endregion
	}
}
