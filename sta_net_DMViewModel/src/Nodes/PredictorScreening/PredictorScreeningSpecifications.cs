/*
 * Specification for the predictor screening node. It adds response and factor codes and good and
 * bad codes on top of the five variable slots. It also adds paired sort options for categorical,
 * binary and continuous responses. Commands and variable-selection changes are forwarded to the
 * model when the model implements IPredictorScreeningModel. Changing any variable slot or the
 * whole variable string clears the codes that depended on it. Validate checks variable strings and
 * codes against the input descriptor before the base checks run. Enable* properties and the paired
 * sort setters raise extra change notifications so that bound controls refresh together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening
{
	/// <summary>
	/// Specifications class for the predictor screening node.
	/// </summary>
	public class PredictorScreeningSpecifications : Specifications
	{
		/// <summary>
		/// Initialized to true and exposed read-only. FourthVariableString drops its value under
		/// previous selection only when this is false.
		/// </summary>
		private Boolean m_bUseCountsVariableAsBinaryDependent = true;

		[XmlIgnore]
		public Boolean UseCountsVariableAsBinaryDependent
		{
			get { return m_bUseCountsVariableAsBinaryDependent; }
		}

		private string m_sBadCode;

		public string BadCode
		{
			// Trims spaces and quote characters. When a macro is recorded, the value is wrapped in
			// exactly one pair of quotes. Example: stored ` "Bad" ` returns Bad, or "Bad" while
			// recording. Null or empty values come back unchanged.
			get
			{
				string val = m_sBadCode;
				if (!string.IsNullOrEmpty(val)) val = val.Trim(new char[] { ' ', '"' });
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(val))
					val = string.Format("\"{0}\"", val);
				return val;
			}
			set { m_sBadCode = value; OnPropertyChanged("BadCode"); }
		}

		private string m_sGoodCode;

		public string GoodCode
		{
			get
			{
				string val = m_sGoodCode;
				if (!string.IsNullOrEmpty(val)) val = val.Trim(new char[] { ' ', '"' });
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(val))
					val = string.Format("\"{0}\"", val);
				return val;
			}

			set { m_sGoodCode = value; OnPropertyChanged("GoodCode"); }
		}

		/// <summary>
		/// Keeps the base code properties out of the XML. The same values are written under the
		/// names ResponseCodes and FactorCodes instead.
		/// </summary>
		public override bool ShouldSerializeFirstVariableCode()
		{
			return false;
		}
		public override bool ShouldSerializeSecondVariableCode()
		{
			return false;
		}

		/// <summary>
		/// Alias that stores response codes in the first-slot code property.
		/// </summary>
		public string ResponseCodes
		{
			get { return FirstVariableCode; }
			set { FirstVariableCode = value; }
		}
		/// <summary>
		/// Alias that stores factor codes in the second-slot code property. Validate expects one
		/// '|'-separated segment per fifth-slot variable.
		/// </summary>
		public string FactorCodes
		{
			get { return SecondVariableCode; }
			set { SecondVariableCode = value; }
		}

		#region INotifyPropertyChanged Interface

		/// <summary>
		/// Enabled only when previous selection is off and at least one second-slot variable is
		/// chosen. The setter ignores its value and only makes bound views read the getter again.
		/// </summary>
		[XmlIgnore]
		public bool EnableResponseCodesSelection
		{
			get
			{
				return (!UsePreviousVariableSelection && (SecondVariablesCount > 0)) ;
			}
			set
			{
				OnPropertyChanged("EnableResponseCodesSelection");
			}
		}
		[XmlIgnore]
		public bool EnableFactorCodesSelection
		{
			get
			{
				return (!UsePreviousVariableSelection && (FifthVariablesCount > 0)) ;
			}
			set
			{
				OnPropertyChanged("EnableFactorCodesSelection");
			}
		}
		/// <summary>
		/// XmlSerializer calls these ShouldSerialize methods, so each sort option is written only
		/// while it is the selected one of its pair.
		/// </summary>
		public bool ShouldSerializeSortByChiSqPValue()
		{
			return SortByChiSqPValue;
		}
		public bool ShouldSerializeSortByChiSqValue()
		{
			return SortByChiSqValue;
		}
		public bool ShouldSerializeSortByGiniCoeff()
		{
			return SortByGiniCoeff;
		}
		public bool ShouldSerializeSortByInfovalue()
		{
			return SortByInfovalue;
		}
		public bool ShouldSerializeSortByRSqValue()
		{
			return SortByRSqValue;
		}
		public bool ShouldSerializeSortByFStat()
		{
			return SortByFStat;
		}
		/// <summary>
		/// Depends only on whether a fourth-slot variable exists. The setter just raises the
		/// notification.
		/// </summary>
		[XmlIgnore]
		public bool EnableGoodBadCodesSelection 
		{		
			get
			{
				return (FourthVariablesCount > 0);
			}
			set 
			{
				OnPropertyChanged("EnableGoodBadCodesSelection");
			}
		}

		/// <summary>
		/// 1 selects the chi-square p-value and 2 the chi-square value. The binary and continuous
		/// sort fields below use the same 1/2 scheme.
		/// </summary>
		private int m_iSortCategoricalResponse=1;
		public bool SortByChiSqPValue
		{
			get
			{
				return m_iSortCategoricalResponse == 1;
			}
			// Only true changes the stored choice, so setting false leaves one option of the pair
			// selected. Both names are raised so that paired radio-style controls update together.
			set
			{
				if(value) m_iSortCategoricalResponse = 1;
				OnPropertyChanged("SortByChiSqPValue");
				OnPropertyChanged("SortByChiSqValue");
			}
		}
		public bool SortByChiSqValue
		{
			get
			{
				return m_iSortCategoricalResponse == 2;
			}
			set
			{
				if(value) m_iSortCategoricalResponse = 2;
				OnPropertyChanged("SortByChiSqValue");
				OnPropertyChanged("SortByChiSqPValue");
			}
		}
		private int m_iSortBinaryResponse=1;
		public bool SortByGiniCoeff 
		{
			get
			{
				return m_iSortBinaryResponse == 1;
			}
			
			set
			{
				if(value) m_iSortBinaryResponse = 1;
				OnPropertyChanged("SortByGiniCoeff");
				OnPropertyChanged("SortByInfovalue");

			}
		}
		public bool SortByInfovalue
		{
			get
			{
				return m_iSortBinaryResponse == 2;
			}
			set
			{
				if(value) m_iSortBinaryResponse = 2;
				OnPropertyChanged("SortByInfovalue");
				OnPropertyChanged("SortByGiniCoeff");
			}
		}

		private int m_iSortContinuousResponse=1;
		public bool SortByRSqValue
		{
			get
			{
				return m_iSortContinuousResponse == 1;
			}
			set
			{
				if(value) m_iSortContinuousResponse = 1;
				OnPropertyChanged("SortByRSqValue");
				OnPropertyChanged("SortByFStat");
			}
		}
		public bool SortByFStat
		{
			get
			{
				return m_iSortContinuousResponse == 2;
			}
			set
			{
				if(value) m_iSortContinuousResponse = 2;
				OnPropertyChanged("SortByFStat");
				OnPropertyChanged("SortByRSqValue");
			}
		}

		#endregion
	
		[XmlIgnore]
		public IPredictorScreeningModel PSModelInterface
		{
			get
			{
				// Null when no model is set or the model does not implement the predictor
				// screening interface. In that case every command method below does nothing.
				if ((ModelInterface != null) && ModelInterface is IPredictorScreeningModel)
				{
					return ModelInterface as IPredictorScreeningModel;
				}
				return null;
			}
		}

		/// <summary>
		/// The base must be wired first. The six commands are then bound to methods that forward to
		/// the model.
		/// </summary>
		public override void WireCommands(object pMainParametersObject)
		{
			base.WireCommands(pMainParametersObject);
			UsePreviousVariableSelectionCommand = new RelayCommand(new System.Action<object>(UsePreviousVariableSelectionCommandMethod));
			SelectVariablesCommand = new RelayCommand(new System.Action<object>(SelectVariablesCommandMethod));
			SelectResponseCodesCommand = new RelayCommand(new System.Action<object>(SelectResponseCommandMethod));
			SelectFactorCodesCommand = new RelayCommand(new System.Action<object>(SelectFactorCodesCommandMethod));
			SelectBadCodeCommand = new RelayCommand(new System.Action<object>(SelectBadCodeCommandMethod));
			SelectGoodCodeCommand = new RelayCommand(new System.Action<object>(SelectGoodCodeCommandMethod));
		}

		[XmlIgnore]
		public RelayCommand SelectVariablesCommand { get; set; }
		[XmlIgnore]
		public RelayCommand SelectResponseCodesCommand { get; set; }
		[XmlIgnore]
		public RelayCommand SelectFactorCodesCommand { get; set; }
		[XmlIgnore]
		public RelayCommand SelectBadCodeCommand { get; set; }
		[XmlIgnore]
		public RelayCommand SelectGoodCodeCommand { get; set; }
		[XmlIgnore]
		public RelayCommand UsePreviousVariableSelectionCommand { get; set; }

		/// <summary>
		/// Each forwarder wraps this spec's ParametersObject in ViewModelEventArgs so the model
		/// knows which node the command is for.
		/// </summary>
		public void UsePreviousVariableSelectionCommandMethod(object val)
		{
			var model = PSModelInterface;
			if (model != null)
				model.UsePreviousVariableSelectionCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}

		public void SelectVariablesCommandMethod(object val)
		{
			var model = PSModelInterface;
			if (model != null)
				model.SelectVariablesCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}
		
		public void SelectFactorCodesCommandMethod(object val)
		{
			var model = PSModelInterface;
			if(model != null)
				model.SelectFactorCodesCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}
		public void SelectResponseCommandMethod(object val)
		{
			var model = PSModelInterface;
			if(model != null)
				model.SelectResponseCodesCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}

		public void SelectGoodCodeCommandMethod(object val)
		{
			var model = PSModelInterface;
			if (model != null)
				model.SelectGoodCodeCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}

		public void SelectBadCodeCommandMethod(object val)
		{
			var model = PSModelInterface;
			if(model != null)
				model.SelectBadCodeCommandMethod(val, new ViewModelEventArgs(ParametersObject));
		}
		public override Boolean UsePreviousVariableSelection
		{
			get
			{
				// Same auto-enable rule as the feature selection spec, using array Length. Here
				// the model is also told about the selection change, but only when the switch is
				// actually turned on.
				if (!m_UsePreviousVariableSelection.HasValue && InputDescriptor!=null)
				{
					string[] ivar;
					Boolean b = true;
					ivar = InputDescriptor.ArrayContinuousDependentVariablesString();
					int counttDV = (ivar == null) ? 0 : ivar.Length;
					ivar = InputDescriptor.ArrayCategoricalDependentVariablesString();
					b = ((((ivar == null) ? 0 : ivar.Length) + counttDV) > 0);
					if (b)
					{
						ivar = InputDescriptor.ArrayContinuousPredictorVariables();
						int counttPV = (ivar == null) ? 0 : ivar.Length;
						ivar = InputDescriptor.ArrayCategoricalPredictorVariables();
						b = ((((ivar == null) ? 0 : ivar.Length) + counttPV) > 0);
					}
					if (b)
					{
						UsePreviousVariableSelection = true;
						if (PSModelInterface != null && ParametersObject != null)
							PSModelInterface.VariableSelectionChanged((PredictorScreening)ParametersObject);
					}
				}
				return base.UsePreviousVariableSelection;
			}
			set
			{
				base.UsePreviousVariableSelection = value;
				OnPropertyChanged("FirstVariableDisplay");
				OnPropertyChanged("SecondVariableDisplay");
				OnPropertyChanged("FifthVariableDisplay");
				OnPropertyChanged("FourthVariableDisplay");
				OnPropertyChanged("ThirdVariableDisplay");
				// for updating Variables and Codes fields
				OnPropertyChanged("UsePreviousVariableSelection");

				// Code selection and good/bad selection depend on the previous-selection flag, so
				// their enabled states are raised too.
				OnPropertyChanged("EnableResponseCodesSelection");
				OnPropertyChanged("EnableFactorCodesSelection");
				OnPropertyChanged("EnableGoodBadCodesSelection");
			}
		}

		protected override string VariablesInternalUse
		{
			get
			{
				return base.VariablesInternalUse;
			}
			// A new variable string makes all previously chosen codes meaningless, so they are
			// cleared before the model is told. Clearing them goes through the setters, so each
			// raises its own notification.
			set
			{
				base.VariablesInternalUse = value;
				// reset the variable selection window fields
				ResponseCodes = null;
				FactorCodes = null;
				GoodCode = null;
				BadCode = null;
				// qickly update choice code between Run's
				if (PSModelInterface != null)
					PSModelInterface.VariableSelectionChanged(ParametersObject as PredictorScreening);
			}
		}
		public override String FirstVariableString
		{

			get
			{
				return VariableString(
					ref m_string_FirstVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.ContinuousDependent,
					m_list_DependentVariable,
					0);
			}
			set
			{
				base.FirstVariableString = value;
			}
		}
		public override String SecondVariableString
		{
			get
			{
				return VariableString(
					ref m_string_SecondVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.CategoricalDependent,
					m_list_CategoricalPredictor,
					1);
			}
			set
			{
				// Response codes belong to the second-slot variable, so changing that variable
				// clears them.
				base.SecondVariableString = value;
				// need this if VSelection will be used in the future (Filters, ChoiceDataDescriptor)
				ResponseCodes = null;
			}
		}
		public override String ThirdVariableString
		{
			get
			{
				return VariableString(
					ref m_string_ThirdVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.ContinuousPredictor,
					m_list_ContinuousPredictor,
					2);
			}
			set
			{
				base.ThirdVariableString = value;
			}
		}
		public override String FifthVariableString
		{
			get
			{
				// Under previous selection, the first categorical predictor from the input
				// descriptor is shown live. During copying or saving, the stored string is used
				// instead, so derived text is not written into the saved XML.
				if ((InputDescriptor != null) && UsePreviousVariableSelection && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
				{
					TextDisplay td = InputDescriptor.CategoricalPredictorVariables(0);
					return (td != null) ? td.DefaultText : null;
				}
				return base.FifthVariableString;
			}
			set
			{
				base.FifthVariableString = value;
				// need this if VSelection will be used in the future (Filters, ChoiceDataDescriptor)
				FactorCodes = null;
			}
		}
		public override String FourthVariableString
		{
			get
			{
				// Returns null under previous selection only when
				// UseCountsVariableAsBinaryDependent is false.
				if (UsePreviousVariableSelection && !UseCountsVariableAsBinaryDependent) return null;
				return base.FourthVariableString;
			}
			set
			{
				// The good and bad codes belong to the fourth-slot variable, so a new variable
				// clears both.
				base.FourthVariableString = value;
				
				// need this if VSelection will be used in the future (Filters, ChoiceDataDescriptor)
				GoodCode = null;
				BadCode = null;
			}
		}

		/// <summary>
		/// Null or empty strings pass. Any exception from converting the names to indexes becomes a
		/// validation error that shows the dialog again.
		/// </summary>
		private void ValidateVariableString(String vars)
		{
			if (!String.IsNullOrEmpty(vars))
			{
				int[] indexes;
				try
				{
					indexes = InputDescriptor.VariablesStringToIntegerArray(vars);
				}
				catch
				{
					throw new ValidateOnOKException(Resource.ERROR_PREDICTORSCREENING_INVALID_VARIABLES) { Action = DialogAction.ShowDialogAgain };
				}
			}
		}
		public override Boolean Validate()
		{
			// Each slot is checked first, so the index lookups further down work on strings that
			// converted successfully.
			ValidateVariableString(FirstVariableString);
			ValidateVariableString(SecondVariableString);
			ValidateVariableString(ThirdVariableString);
			ValidateVariableString(FourthVariableString);
			ValidateVariableString(FifthVariableString);
			
			// With a fourth-slot variable, both GoodCode and BadCode must match one of that
			// variable's codes. The match ignores case and surrounding spaces. Only the first
			// variable in the slot is checked.
			if (FourthVariableString != null)
			{
				int[] indexes = InputDescriptor.VariablesStringToIntegerArray(FourthVariableString);
				var codes = new List<string>(InputDescriptor.GetCodesForVariable(indexes[0]));
				
				Boolean goodCodeFound = ((GoodCode != null) && codes.Exists(x => (String.Compare(GoodCode.Trim(), x.Trim(), true) == 0)));
				Boolean badCodeFound = ((BadCode != null) && codes.Exists(x => (String.Compare(BadCode.Trim(), x.Trim(), true) == 0)));
				if (goodCodeFound == false)
				{
					throw new ValidateOnOKException(Resource.ERROR_PREDICTORSCREENING_INVALID_GOODCODE) { Action = DialogAction.ShowDialogAgain };
				}
				if (badCodeFound == false)
				{
					throw new ValidateOnOKException(Resource.ERROR_PREDICTORSCREENING_INVALID_BADCODE) { Action = DialogAction.ShowDialogAgain };
				}
			}
			// A single response code is rejected. Zero codes, several codes, or "*" (counted as
			// -1) pass. The message carries the index of the first second-slot variable.
			if ((SecondVariablesCount > 0) && (FirstVariableCode != null) && (CodeCount(FirstVariableCode) == 1))
			{
				int[] indexes = InputDescriptor.GetVariableIndexesFromVariableNames(InputDescriptor.VariablesStringToArray(SecondVariableString));
				throw new ValidateOnOKException(string.Format(Resource.ERROR_PREDICTORSCREENING_TOOFEW_RESPONSECODES, indexes[0])) { Action = DialogAction.ShowDialogAgain };
			}
			if ((FifthVariablesCount > 0) && (SecondVariableCode != null))
			{
				// Example: with two fifth-slot variables, "1 2|A,B" splits into two segments and
				// passes. "1 2" alone fails the count check.
				var codes = SecondVariableCode.Split('|');
				if (codes.Length != FifthVariablesCount)
				{
					throw new ValidateOnOKException(Resource.ERROR_PREDICTORSCREENING_CODESMISSINGFORSOMEVARIABLES_FACTORCODES) { Action = DialogAction.ShowDialogAgain };
				}
				for (int i = 0; i < codes.Length; i++)
				{
					// A segment with exactly one code fails, and the message reports the index of
					// the first fifth-slot variable.
					if (CodeCount(codes[i]) == 1)
					{
						int[] indexes = InputDescriptor.GetVariableIndexesFromVariableNames(InputDescriptor.VariablesStringToArray(FifthVariableString));
						throw new ValidateOnOKException(string.Format(Resource.ERROR_PREDICTORSCREENING_TOOFEW_FACTORCODES, indexes[0]))
						{
							Action = DialogAction.ShowDialogAgain
						};
					}
				}
			}
			
			return base.Validate();
		}
		/// <summary>
		/// Counts codes separated by spaces or commas and skips empty pieces. "*" means all codes
		/// and returns -1 at once. Example: "1, 2 3" splits into "1", "", "2", "3", giving 3. null
		/// gives 0.
		/// </summary>
		private int CodeCount(string sCodeString)
		{
			int count = 0;
			if (sCodeString == null) return 0;
			string[] codes = sCodeString.Split(new char[] { ' ', ',' });
			for (int i = 0; i < codes.Length; i++)
			{
				codes[i] = codes[i].Trim();
				if (codes[i].CompareTo("*") == 0)
				{
					count = -1;
					break;
				}
				else if (codes[i].Length > 0)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Returns null for null or blank input. Otherwise inner quotes are doubled and the whole
		/// value is wrapped in quotes, for example a"b becomes "a""b".
		/// </summary>
		private static string CodeXMLMacro(string val)
		{
			string result = val;
			if (result == null || result.Trim() == "")
				return null;

			if (result.IndexOf('"') >= 0)
				result = result.Replace("\"", "\"\"");
			return string.Format("\"{0}\"", result);
		}
	}
}
