/*
 * Implements a COM-visible DataMiner node that screens predictors against continuous, categorical
 * and binary responses. Edit shows a WPF dialog bound to a copy of the node parameters, and the
 * command handlers wired to that copy open variable and code selection dialogs through
 * DataMinerHelper and write the choices into its Specifications and Results.
 * CheckAndDeleteNodeSpecifications checks the stored selections against the current input data and
 * either repairs them or reports failure. ExecuteModelBase drives a predictor screening Analysis:
 * it configures the startup dialog, runs it, adds the chosen result documents, and can build an
 * output descriptor limited to the top-ranked predictors. The analysis is stepped back and closed
 * in a finally block on every exit path.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using STATISTICADataMiner;
using ViewModel = AlreRen.DataMinerNodes.ViewModel;
using Forms = System.Windows.Forms;

using STAFeatureSelection;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// This class implements the Predictor screening node
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a316-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PredictorScreening : DataMinerModelBase, IModelUnitTesting, IDMNode, ViewModel.IPredictorScreeningModel
	{
		#region Properties


		/// <summary>
		/// Typed view over the base class parameter slot; the cast throws if the slot holds any
		/// other view model type, and Edit replaces the slot with the accepted dialog copy.
		/// </summary>
		private ViewModel.Nodes.PredictorScreening.PredictorScreening Parameters
		{
			get { return (ViewModel.Nodes.PredictorScreening.PredictorScreening)base._Parameters; }
			set { base._Parameters = value; }
		}

		/// <summary>
		/// Returns the same GUID as the Guid attribute on the class, in braces.
		/// </summary>
		public string CLSID
		{
			get { return "{c9e2a316-3d45-11d4-9ff4-00c04fa0d540}"; }
		}

		/// <summary>
		/// Builds a new default parameter object on each read, so callers never share an instance.
		/// </summary>
		public override ViewModel.ViewModelMainBase NewParameters
		{
			get
			{
				return new ViewModel.Nodes.PredictorScreening.PredictorScreening();
			}
		}

		/// <summary>
		/// The variable name concatenation option should not be applied to downstream doc for Predictor Screening node
		/// </summary>
		protected override bool ApplyVariableNameConcatenationToDownstreamDocument
		{
			get { return false; }
		}

		#endregion

		#region implementation of the IModelUnitTest interface

		/// <summary>
		/// Verify if the indicated variable codes are valid for the specified variables
		/// </summary>
		/// <param name="sTestCodes">Codes to test</param>
		/// <param name="sVarList">List of variables for which to test the codes</param>
		public bool VariableCodesAreValid(string sTestCodes, string[] sVarList)
		{
			// Any exception thrown while reading the input or parsing codes is turned into a false
			// result, so callers only see valid or not valid.
			try
			{
				// A null code string is rejected before trimming, and a string that is empty after
				// trimming is rejected next.
				if (sTestCodes == null)
					return false;
				else
					sTestCodes = sTestCodes.Trim();

				if (sTestCodes.Length == 0)
					return false;

				if (sVarList == null)
					return false;

				if (sVarList.Length == 0)
					return false;

				// Codes for different variables are separated by '|', and entry i belongs to
				// sVarList[i]; for example two variables need exactly two entries, so one entry or
				// three returns false.
				string[] codesArray = sTestCodes.Split('|');
				if (codesArray == null || codesArray.Length != sVarList.Length)
					return false;

				bool doDropOfProgs;

				// The structure of input source 1 supplies the variable names that the name list
				// is resolved against.
				InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out doDropOfProgs);
				if (pSpr == null)
					return false;

				// Names are turned into column indexes in the same order as sVarList, so
				// varindices[i] lines up with codesArray[i].
				int[] varindices = VariableNamesToVariableIndexes(sVarList, pSpr, false);
				for (int i = 0; i < sVarList.Length; i++)
				{
					// A null array means the code text could not be read for that variable; the
					// first such variable ends the check with false.
					if (VariableCodesToArray(DataMinerHelper, ThisNodePtr, 0, varindices[i], codesArray[i]) == null)
						return false;
				}
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Runs in two modes: with bDeleteSpecsBasedOnData true, invalid settings are cleared or
		/// clamped and true is returned; with it false, the first invalid setting returns false and
		/// nothing is changed.
		/// </summary>
		public override bool CheckAndDeleteNodeSpecifications(ViewModel.ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
		{
			// The base class checks run first; if they fail, none of the node-specific checks
			// below run.
			if (!base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData))
				return false;

			bool needsDispose = false;
			InputSpreadsheet pSpreadsheet = null;
			// Without any input source there is no data to check against, so the specifications
			// are reported as invalid.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
				pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needsDispose);
			else
				return false;

			var specs = (ViewModel.Nodes.PredictorScreening.PredictorScreeningSpecifications)((ViewModel.Nodes.PredictorScreening.PredictorScreening)parameter).QuickSpecifications;
			var results = ((ViewModel.Nodes.PredictorScreening.PredictorScreening)parameter).Results;

			bool enablingState = true;
			// Property-change events are turned off while values are repaired and their previous
			// state is restored at the end. The early returns below happen only when
			// bDeleteSpecsBasedOnData is false, when events were never turned off, so no restore
			// is skipped.
			if (bDeleteSpecsBasedOnData)
				enablingState = specs.EnableOnProperyChangeEvents(false);

			#region Evaluating visibility

			// The numbered variable lists map to roles: First is the continuous response, Second
			// the categorical response, Fourth the binary response, and Third and Fifth are the
			// two predictor lists.
			int continuousVarCount = specs.FirstVariablesCount;
			int categoricalVarCount = specs.SecondVariablesCount;
			int binaryVarCount = specs.FourthVariablesCount;
			int factorVarCount = specs.ThirdVariablesCount;
			int predictorVarCount = specs.FifthVariablesCount;

			// A results tab is shown only when its response list has at least one variable.
			results.ContinuousResponseTabIsVisible = continuousVarCount > 0;
			results.CategoricalResponseTabIsVisible = categoricalVarCount > 0;
			results.BinaryResponseTabIsVisible = binaryVarCount > 0;
			// Any previously computed predictor selection is dropped because it may not match the
			// current data.
			results.SelectedPredictors = null;
			results.SelectedPredictorList = null;

			// The comparison ignores case. The all-predictors choice needs no lookup, and any
			// other stored predictor name must still exist in the input spreadsheet.
			if (string.Compare(results.SelectedPredictorForBinaryResponse, Resource.ID_PredictorScreening_AllPredictors, true) != 0)
			{
				if (!CheckVariables(ref pSpreadsheet, new string[] { results.SelectedPredictorForBinaryResponse }, false))
				{
					if (bDeleteSpecsBasedOnData)
						results.SelectedPredictorForBinaryResponse = null;
					else
						return false;
				}
			}

			if (string.Compare(results.SelectedPredictorForCategoricalResponse, Resource.ID_PredictorScreening_AllPredictors, true) != 0)
			{
				if (!CheckVariables(ref pSpreadsheet, new string[] { results.SelectedPredictorForCategoricalResponse }, false))
				{
					if (bDeleteSpecsBasedOnData)
						results.SelectedPredictorForCategoricalResponse = null;
					else
						return false;
				}
			}

			if (string.Compare(results.SelectedPredictorForContinuousResponse, Resource.ID_PredictorScreening_AllPredictors, true) != 0)
			{
				if (!CheckVariables(ref pSpreadsheet, new string[] { results.SelectedPredictorForContinuousResponse }, false))
				{
					if (bDeleteSpecsBasedOnData)
						results.SelectedPredictorForContinuousResponse = null;
					else
						return false;
				}
			}

			// The number of predictors to save cannot exceed the predictors selected. For example,
			// 3 in one predictor list and 2 in the other give 5, so a stored value of 8 is clamped
			// to 5 in repair mode or makes the check fail otherwise.
			int numPreds = factorVarCount + predictorVarCount;
			if (results.NumberOfPredictorsToSave > numPreds)
			{
				if (bDeleteSpecsBasedOnData)
					results.NumberOfPredictorsToSave = numPreds;
				else
					return false;
			}

			#endregion

			if (bDeleteSpecsBasedOnData)
				specs.EnableOnProperyChangeEvents(enablingState);

			return true;
		}

		#endregion

		#region Command handlers

		/// <summary>
		/// The event arguments must be ViewModelEventArgs carrying the node view model; otherwise
		/// the cast throws. Only the tab visibility and save limits are recomputed.
		/// </summary>
		public void UsePreviousVariableSelectionCommandMethod(object sender, EventArgs e)
		{
			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;

			VariableSelectionChanged(objViewModel);
		}

		public void SelectVariablesCommandMethod(object sender, EventArgs e)
		{
			bool nDrop = false;
			InputSpreadsheet pSpr;
			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;
			#region validation of input dataset
			// Without an input source the command does nothing. A failure to read the structure is
			// reported once as an error message, and nothing is changed.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
			{
				try
				{
					pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out nDrop);
				}
				catch (Exception)
				{
					pSpr = null;
				}
				if (pSpr == null)
				{
					ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}
			}
			else
			{
				return;
			}
			#endregion

			int NumVar = pSpr.NumberOfVariables;
			// The current selections are passed by reference as objects, so the dialog opens with
			// them preselected and writes the user's new choices back into the same variables.
			object strSelVarsArray = objViewModel.Specifications.FirstVariableString;
			object strrectVarsArray = objViewModel.Specifications.SecondVariableString;
			object strFactorVarsArray = objViewModel.Specifications.ThirdVariableString;
			object strSelVars3 = objViewModel.Specifications.FifthVariableString;
			object strrectVars4 = objViewModel.Specifications.FourthVariableString;
			// The sender must be a FrameworkElement inside a WPF Window; that window's native
			// handle is passed as the owner of the selection dialog.
			var window = FindParent<Window>((System.Windows.FrameworkElement)sender);
			IntPtr handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;
			// The dialog lists are, in order: continuous response, categorical response, binary
			// response, categorical predictors and continuous predictors, each bound to its ref
			// variable. The loop ends when the dialog returns false or when a selection passes the
			// checks below.
			while (DataMinerHelper.VarSelDialog5(ThisNodePtr, 1, handle.ToInt32(), FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT, 2, 0, 1, ref strSelVarsArray, Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT, 1, 0, 1, ref strrectVarsArray
				  , Resource.ID_VARIABLESELECTION_FIRST_BINARYDEPENDENT, 1, 0, 1, ref strrectVars4, Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, NumVar, ref strSelVars3, Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR
				  , 2, 0, NumVar, ref strFactorVarsArray))
			{

				// Each returned list string is converted to its count of variables; a null or
				// non-string result is passed on as null.
				int NumCatRect = NumberOfVariablesSpecifiedBy(strrectVarsArray as string);
				int NumContSel = NumberOfVariablesSpecifiedBy(strSelVarsArray as string);
				int NumContFactor = NumberOfVariablesSpecifiedBy(strFactorVarsArray as string);
				int NumCatSel = NumberOfVariablesSpecifiedBy(strSelVars3 as string);
				int NumCatRect2 = NumberOfVariablesSpecifiedBy(strrectVars4 as string);
				// At most one variable is allowed in each response list, at least one response
				// overall, and at least one predictor. Two continuous responses, for example, show
				// the error and reopen the dialog, which still holds the rejected choices through
				// the ref variables.
				if (NumContSel > 1 || NumCatRect > 1 || NumCatRect2 > 1 || (NumContSel + NumCatRect + NumCatRect2) < 1 || (NumCatSel + NumContFactor < 1))
				{
					ShowErrorMessage(ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
					continue;
				}

				#region variable count setting
				// Each results tab is shown only when the matching response list received a
				// variable in this selection.
				if (NumCatRect > 0)
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).CategoricalResponseTabIsVisible = true;
				}
				else
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).CategoricalResponseTabIsVisible = false;
				}
				if (NumContSel > 0)
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).ContinuousResponseTabIsVisible = true;
				}
				else
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).ContinuousResponseTabIsVisible = false;
				}
				if (NumCatRect2 > 0)
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).BinaryResponseTabIsVisible = true;
				}
				else
				{
					((ViewModel.Nodes.PredictorScreening.PredictorScreeningResultsSpecifications)objViewModel.Results).BinaryResponseTabIsVisible = false;
				}
				#endregion


				// The display is reset before the new variable strings are stored.
				objViewModel.Specifications.ResetDisplayOnVariableSelection();
				#region var names setting
				objViewModel.Specifications.FirstVariableString = strSelVarsArray as string;
				objViewModel.Specifications.SecondVariableString = strrectVarsArray as string;
				objViewModel.Specifications.FourthVariableString = strrectVars4 as string;
				objViewModel.Specifications.FifthVariableString = strSelVars3 as string;
				objViewModel.Specifications.ThirdVariableString = strFactorVarsArray as string;
				#endregion

				#region clear code
				// Codes were chosen for the previous variables, so all four are cleared when the
				// variables change.
				objViewModel.Specifications.FactorCodes = null;
				objViewModel.Specifications.ResponseCodes = null;
				objViewModel.Specifications.GoodCode = null;
				objViewModel.Specifications.BadCode = null;
				#endregion

				// Recomputes the tab visibility and save limits from the stored strings; the code
				// pickers are then turned off until they are enabled elsewhere.
				VariableSelectionChanged(objViewModel);
				// Disable code selection display
				objViewModel.Specifications.EnableResponseCodesSelection = false;
				objViewModel.Specifications.EnableFactorCodesSelection = false;
				objViewModel.Specifications.EnableGoodBadCodesSelection = false;

				// A valid selection has been stored, so the dialog is not shown again.
				break;
			}
		}

		/// <summary>
		/// A null view model is ignored. Otherwise the visibility of each tab follows the counts of
		/// its list, and the save tab is shown when either predictor list is non-empty.
		/// </summary>
		public void VariableSelectionChanged(ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel)
		{
			if (objViewModel == null)
				return;

			objViewModel.Results.ContinuousResponseTabIsVisible = objViewModel.Specifications.FirstVariablesCount > 0;
			objViewModel.Results.CategoricalResponseTabIsVisible = objViewModel.Specifications.SecondVariablesCount > 0;
			objViewModel.Results.BinaryResponseTabIsVisible = objViewModel.Specifications.FourthVariablesCount > 0;
			objViewModel.Results.SaveTabIsVisible = objViewModel.Specifications.ThirdVariablesCount > 0 || objViewModel.Specifications.FifthVariablesCount > 0;

			// Both limits are set to -1, so the range test below keeps only -1. A stored count of
			// 5, for example, is above the maximum of -1 and becomes -1.
			objViewModel.Results.MaxPredictorsToSave = -1;
			objViewModel.Results.MinPredictorsToSave = -1;

			if (objViewModel.Results.NumberOfPredictorsToSave < objViewModel.Results.MinPredictorsToSave
				|| objViewModel.Results.NumberOfPredictorsToSave > objViewModel.Results.MaxPredictorsToSave)
				objViewModel.Results.NumberOfPredictorsToSave = -1;

			// The ranked predictor selection is cleared so it is rebuilt for the new variables.
			objViewModel.Results.SelectedPredictors = null;
		}

		/// <summary>
		/// Opens the code picker for the categorical response stored in the Second list, using the
		/// owner window found from the sender control.
		/// </summary>
		public void SelectResponseCodesCommandMethod(object sender, EventArgs e)
		{
			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;

			bool bDrop;
			InputSpreadsheet pSpr = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bDrop);

			var window = FindParent<Window>((FrameworkElement)sender);
			IntPtr handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;

			int[] selv;
			try
			{ //exception handling wrapped in try 
				//get selected dependent variables
				selv = VariablesStringToIntegerArray(objViewModel.Specifications.SecondVariableString);

				if (selv == null || selv.Length == 0)
					throw new Exception(ErrorMessages.DependentVariableNotSelected);
			}
			catch (Exception ex)
			{
				string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
				ShowErrorMessage(window, message);
				return;
			}

			//keep only one variable
			selv = new int[] { selv[0] };

			int[] c1 = new int[selv.Length];
			// The two arrays are parallel to selv, with one entry per variable, filled with
			// constant values.
			SupportFunctions.Populate(c1, 2);

			int[] tName = new int[selv.Length];//variable name length
			SupportFunctions.Populate(tName, 500);

			string strCodes = objViewModel.Specifications.ResponseCodes; //returned codes
			// The stored codes are passed in by reference to preselect them. They are replaced
			// only when the dialog returns true, so cancelling leaves the old codes.
			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle.ToInt32(), Resource.ID_RESPONSECODESELECTION_TITLE, 0, selv, c1, tName, System.Int32.MinValue, System.Int32.MaxValue, ref strCodes))
			{
				objViewModel.Specifications.ResponseCodes = strCodes;
			}
		}

		/// <summary>
		/// Opens the code picker for every variable in the Fifth predictor list, rather than only
		/// the first as in the response picker.
		/// </summary>
		public void SelectFactorCodesCommandMethod(object sender, EventArgs e)
		{
			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;

			bool bDrop;
			InputSpreadsheet pSpr = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bDrop);

			var window = FindParent<Window>((FrameworkElement)sender);
			IntPtr handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;

			//get predictor codes
			int[] selv;
			try
			{ //exception handling wrapped in try 
				//get selected predictor variables
				selv = VariablesStringToIntegerArray(objViewModel.Specifications.FifthVariableString);
				// A missing predictor selection is reported the same way as a failure to convert
				// the list string.
				if (selv == null || selv.Length == 0)
					throw new Exception(ErrorMessages.PredictorVariableNotSelected);
			}
			catch (Exception ex)
			{
				string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
				ShowErrorMessage(window, message);
				return;
			}

			//factor codes
			int[] c1 = new int[selv.Length];
			SupportFunctions.Populate(c1, 2);

			int[] tName = new int[selv.Length];//variable name length
			SupportFunctions.Populate(tName, 500);

			string strCodes = objViewModel.Specifications.FactorCodes; //returned codes
			// The stored factor codes are overwritten only when the dialog is confirmed.
			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle.ToInt32(), Resource.ID_FACTORCODESELECTION_TITLE, 0, selv, c1, tName, System.Int32.MinValue, System.Int32.MaxValue, ref strCodes))
			{
				objViewModel.Specifications.FactorCodes = strCodes;
			}
		}

		/// <summary>
		/// Finds the named variable in the spreadsheet and opens a code picker for it alone. It
		/// returns the chosen code text, or null when the variable is missing or the dialog is
		/// cancelled.
		/// </summary>
		private string Selectcode(string var, string code, InputSpreadsheet pSpr, System.Windows.Window parent, string Title = null)
		{
			int[] selv = new int[1];
			int[] c1 = new int[selv.Length];//categorical variables
			int[] tName = new int[selv.Length];//variable name length

			// Variables are numbered from 1. The name comparison is case-sensitive and uses the
			// name with formatting stripped, and the first match wins.
			for (int i = 1; i <= pSpr.NumberOfVariables; i++)
				{
					if (string.Compare(pSpr.StripFormatting(pSpr[i]), var) == 0)
					{
						selv[0] = i;
						break;
					}
				}
			// An index of 0 is never a valid 1-based variable number, so it means no name matched.
			if (selv[0] == 0)
			{
				string message = string.Format("{0}\nVariable {1} not found", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, var);
				ShowErrorMessage(parent, message);
				return null;
			}

			// The arrays are rebuilt with a single entry each before the dialog call.
			c1 = new int[selv.Length];//categorical variables
			tName = new int[selv.Length];//variable name length
			c1[0] = 1;
			tName[0] = 1;

			string codes = null;
			IntPtr handle = new System.Windows.Interop.WindowInteropHelper(parent).Handle;
			// code is passed by reference, so on confirmation it holds the new selection, which is
			// then returned.
			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle.ToInt32(), Title, 0, selv, c1, tName, Int32.MinValue, Int32.MaxValue, ref code))
			{
				codes = code;
			}
			return codes;
		}

		/// <summary>
		/// Does nothing when there is no view model, no specifications or no binary response
		/// variable.
		/// </summary>
		public void SelectGoodCodeCommandMethod(object sender, EventArgs e)
		{
			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;
			if ((objViewModel == null) || (objViewModel.Specifications == null) || (objViewModel.Specifications.FourthVariableString == null))
				return;
			bool bDrop = false;  
			InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bDrop); 

			var window = FindParent<Window>((FrameworkElement)sender);
			// The error is shown without an owner window, unlike the message Selectcode shows.
			if (pSpr == null)
			{
				ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			//get auto recode variable codes
			var codes = Selectcode(VariablesStringToArray(objViewModel.Specifications.FourthVariableString)[0], objViewModel.Specifications.GoodCode, pSpr, window, Resource.ID_GOODCODESELECTION_TITLE);
			if (!String.IsNullOrEmpty(codes))
				objViewModel.Specifications.GoodCode = codes.Trim('\"', ' ');
		}

		/// <summary>
		/// Mirrors SelectGoodCodeCommandMethod but reads and writes BadCode and uses the bad-code
		/// dialog title.
		/// </summary>
		public void SelectBadCodeCommandMethod(object sender, EventArgs e)
		{

			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)((ViewModel.ViewModelEventArgs)e).Parameters;
			if ((objViewModel == null) || (objViewModel.Specifications == null) || (objViewModel.Specifications.FourthVariableString == null))
				return;
			bool bDrop = false;
			InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bDrop);

			var window = FindParent<Window>((FrameworkElement)sender);
			if (pSpr == null)
			{
				ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			//get auto recode variable codes
			var codes = Selectcode(VariablesStringToArray(objViewModel.Specifications.FourthVariableString)[0], objViewModel.Specifications.BadCode, pSpr, window, Resource.ID_BADCODESELECTION_TITLE);
			if (!String.IsNullOrEmpty(codes))
				objViewModel.Specifications.BadCode = codes.Trim('\"', ' ');
		}

		/// <summary>
		/// Asks for an .ini file path. Cancelling turns the save option off, so ExecuteModelBase
		/// does not try to write without a file name.
		/// </summary>
		public void _Parameters_SaveAsDataRecodeConditions(object sender, ViewModel.ViewModelEventArgs e)
		{
			var parameter = (e.Parameters as ViewModel.Nodes.PredictorScreening.PredictorScreening).Results;
			Forms.SaveFileDialog saveFileDialog1 = new Forms.SaveFileDialog();
			saveFileDialog1.Filter = "Ini Files (*.ini)|*.ini";
			saveFileDialog1.RestoreDirectory = true;
			if (saveFileDialog1.ShowDialog() == Forms.DialogResult.OK)
				parameter.SaveAsDataRecodeConditionsFile = saveFileDialog1.FileName.ToString();
			else
				parameter.SaveAsDataRecodeConditions = false;
		}

		/// <summary>
		/// Edits a copy of the parameters, so cancelling the dialog leaves the stored parameters
		/// untouched.
		/// </summary>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			ViewModel.Nodes.PredictorScreening.PredictorScreening objViewModel = (ViewModel.Nodes.PredictorScreening.PredictorScreening)Parameters.CreateCopy();
			// Connects the copy's commands to this node's command handlers before the view is
			// shown.
			objViewModel.WireCommands(this);

			// Recomputes tab visibility and save limits on the copy, so the dialog opens
			// consistent with the stored variable lists.
			VariableSelectionChanged(objViewModel);

			PredictorScreeningView view = new PredictorScreeningView();
			view.DataContext = objViewModel;

			// Only an explicit true result is treated as acceptance; false and null both discard
			// the copy.
			bool? dlgResult = view.ShowDialog(HWNDParent, this);
			if (dlgResult == true)
			{
				// The view's DataContext, the copy edited in the dialog, becomes the node
				// parameters, and both change flags are raised.
				Parameters = (ViewModel.Nodes.PredictorScreening.PredictorScreening)view.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
			else
			{
				bOutputDatasetChanged = false;
			}
		}

		#endregion
		#region implementation of the IDMNode interface

		/// <summary>
		/// Output stays null unless the screened-predictors output type is chosen and the run
		/// succeeds. The analysis opened here is always stepped back and closed in the finally
		/// block.
		/// </summary>
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;

			// Input that is missing or is not a single-dimension array returns at once with no
			// output.
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
			{
				return;
			}

			InputDescriptor inputDesc = null;
			// The element is read at the array's lower bound, so arrays that do not start at zero,
			// as COM arrays may not, are read correctly.
			if (((Array)inputDescriptorArray).Length == 1)
			{
				inputDesc = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
			}

			Analysis pAnalysis = null;
			try
			{
				// The input descriptor is cloned, so the variable roles set on the output below do
				// not change the input descriptor.
				InputDescriptor outputDesc = inputDesc.Clone(inputDesc.DataSource, InputDescriptorCloneType.icAll);
				pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.atPredictorScreening, outputDesc); //keep it open until the end
				PredictorScreeningStartup pPpredictorScreeningview = pAnalysis.Dialog as STAFeatureSelection.PredictorScreeningStartup;

				var specs = Parameters.Specifications;
				String strSelColumns = null;

				// Lists are joined in the order of the selection dialog: continuous response,
				// categorical response, binary response, categorical predictors, continuous
				// predictors. A null list becomes an empty field, for example "Y|||X1|X2".
				strSelColumns = string.Format("{0}|{1}|{2}|{3}|{4}",
						specs.FirstVariableString, specs.SecondVariableString, specs.FourthVariableString, specs.FifthVariableString, specs.ThirdVariableString);
				// A role counts as selected when its string is not null, regardless of how many
				// variables it holds.
				bool bContinuousDependent = specs.FirstVariableString != null;
				bool bCategoricalDependant = specs.SecondVariableString != null;
				bool bBinaryDependent = specs.FourthVariableString != null;
				bool bCategoricalPredictor = specs.FifthVariableString != null;
				bool bContinuousPredictor = specs.ThirdVariableString != null;
				// Without a response or without a predictor, an error is shown and the method
				// returns with no output; the finally block still closes the analysis.
				if (!(bContinuousDependent || bCategoricalDependant || bBinaryDependent))
				{
					ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
					ppOutputData = null;
					return;
				}
				if (!(bCategoricalPredictor || bContinuousPredictor))
				{
					ShowErrorMessage(ErrorMessages.ERROR_NOPREDVAR_SELECTED);
					ppOutputData = null;
					return;
				}

				// Case weight should be set, if any Case weight step is executed prior to this node
				CaseWeight(pAnalysis, DataMiner, pThisNode, inputDesc, Parameters.WeightVariable, specs.UsePreviousVariableSelection);

				// Selection conditions should be set, if any selection condition step is executed prior to this node
				SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDesc, Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

				// Set variable names
				pPpredictorScreeningview.set_Variables(strSelColumns);

				// Set codes
				if (bCategoricalDependant && specs.FirstVariableCode != null && specs.FirstVariableCode.Length > 0)
					pPpredictorScreeningview.set_ResponseCodes(Parameters.Specifications.FirstVariableCode);
				// Codes are passed only when their variable list is present and the code string is
				// non-empty.
				if (bCategoricalPredictor && specs.SecondVariableCode != null && specs.SecondVariableCode.Length > 0)
					pPpredictorScreeningview.set_FactorCodes(specs.SecondVariableCode);
				// Good and bad codes are passed whenever a binary response exists, even if they
				// are null.
				if (bBinaryDependent)
				{
					pPpredictorScreeningview.set_BadCode(specs.BadCode);
					pPpredictorScreeningview.set_GoodCode(specs.GoodCode);
				}

				// Set sorting order
				if (specs.SortByChiSqPValue)
					pPpredictorScreeningview.SortByChiSqrPValue = 1;
				else
					pPpredictorScreeningview.SortByChiSqrValue = 1;
				// Each pair of sort options is set by writing 1 to exactly one of its two members.
				if (Parameters.Specifications.SortByGiniCoeff)
					pPpredictorScreeningview.SortByGiniCoefficient = 1;
				else
					pPpredictorScreeningview.SortByInfoValue = 1;
				if (specs.SortByRSqValue)
					pPpredictorScreeningview.SortByRSqrdPValue = 1;
				else
					pPpredictorScreeningview.SortByFStatistic = 1;

				// run analysis
				pAnalysis.Run();

				// Extract required results
				var resSpecs = Parameters.Results;
				// If the dialog is not the results view after Run, the analysis did not complete,
				// so an error is shown and no output is produced.
				if (!(pAnalysis.Dialog is PredictorScreeningResults))
				{
					ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
					ppOutputData = null;
					return;
				}
				PredictorScreeningResults pResultsView = pAnalysis.Dialog as PredictorScreeningResults;

				// Select predictors in charts that are self-generated 
				if (bBinaryDependent)
				{
					// Selecting a stored predictor by name throws when that predictor is not in
					// this run's results; the warning names it and the chart falls back to index
					// 0.
					try{
						pResultsView.SelectBinaryResponsePredictorString = resSpecs.SelectedPredictorForBinaryResponse;
					}
					catch (Exception){
						ShowWarningMessage(String.Format(ErrorMessages.WARNING_PREDICTORSCREENING_MissingPredictor, resSpecs.SelectedPredictorForBinaryResponse, Resource.ID_PREDICTORSCREENING_BINARYRESPONSE));
						pResultsView.SelectBinaryResponsePredictor = 0;
					}
				}
				if (bContinuousDependent)
				{
					try
					{
						pResultsView.SelectContinuousResponsePredictorString = resSpecs.SelectedPredictorForContinuousResponse;
					}
					catch (Exception)
					{
						ShowWarningMessage(String.Format(ErrorMessages.WARNING_PREDICTORSCREENING_MissingPredictor, resSpecs.SelectedPredictorForContinuousResponse, Resource.ID_PREDICTORSCREENING_CONTINUOUSRESPONSE));
						pResultsView.SelectContinuousResponsePredictor = 0;
					}
				}
				if (bCategoricalDependant)
				{
					try
					{
						pResultsView.SelectCategoricalResponsePredictorString = resSpecs.SelectedPredictorForCategoricalResponse;
					}
					catch (Exception)
					{
						ShowWarningMessage(String.Format(ErrorMessages.WARNING_PREDICTORSCREENING_MissingPredictor, resSpecs.SelectedPredictorForCategoricalResponse, Resource.ID_PREDICTORSCREENING_CATEGORICALRESPONSE));
						pResultsView.SelectCategoricalResponsePredictor = 0;
					}
				}


				// A results document is added only when its option is set. The binary distribution
				// and default rate graphs also need a continuous variable selected on their tab.
				if (bBinaryDependent)
				{
					if (resSpecs.SummaryBinaryResponse)
						pResultsDocs.Add(pResultsView.BinaryResponseVariableImportance);

					if (resSpecs.CrossTabulationBinaryResponse)
						pResultsDocs.Add(pResultsView.BinaryResponseCrosstabulation);

					if (resSpecs.BinaryResponseTabContinuousVariableSelected && resSpecs.DistributionBinaryResponse)
						pResultsDocs.Add(pResultsView.BinaryResponseDistributionGraph);

					if (resSpecs.BinaryResponseTabContinuousVariableSelected && resSpecs.DefaultRatesBinaryResponse)
						pResultsDocs.Add(pResultsView.BinaryResponseDefaultRateGraph);
				}

				if (bContinuousDependent)
				{
					if (resSpecs.SummaryContinuousResponse)
						pResultsDocs.Add(pResultsView.ContinuousResponseVariableImportance);

					if (resSpecs.BreakDownContinuousResponse)
						pResultsDocs.Add(pResultsView.ContinuousResponseBreakdownTable);

					if (resSpecs.BoxPlotContinuousResponse)
						pResultsDocs.Add(pResultsView.ContinuousResponseBoxPlot);

					if (resSpecs.ContinuousResponseTabContinuousVariableSelected && resSpecs.OverlaidScatterPlotContinuousResponse)
						pResultsDocs.Add(pResultsView.ContinuousResponseOverlaidScatterWithMeans);
				}
				if (bCategoricalDependant)
				{
					if (resSpecs.SummaryCategoricalResponse)
						pResultsDocs.Add(pResultsView.CategoricalResponseVariableImportance);

					if (resSpecs.CrossTabulationCategoricalResponse)
						pResultsDocs.Add(pResultsView.CategoricalResponseCrosstabulation);

					if (resSpecs.InteractionPlotCategoricalResponse)
						pResultsDocs.Add(pResultsView.CategoricalResponseInteractionPlot);

					if (resSpecs.CategorizedHistogramsCategoricalResponse)
						pResultsDocs.Add(pResultsView.CategoricalResponseCategorizedHistogram);

					if (resSpecs.ThreeDHistogramsCategoricalResponse)
						pResultsDocs.Add(pResultsView.CategoricalResponse3dHistogram);
				}

				// The count is set on the results view before the save actions below use it.
				pResultsView.NumberOfPredictorsToSave = resSpecs.NumberOfPredictorsToSave;

				// Save predictors to bundle
				if (resSpecs.SavePredictorsToVariableBundle)
					pResultsView.SavePredictorsToVariableBundle();

				// Save to variable bundle
				pResultsView.SaveToVariableBundle = resSpecs.SaveToVariableBundle ? -1 : 0;

				// Coded variables
				if (resSpecs.AddCodedVarsToSprSheet)
					pResultsView.AddCodedVarsToSprSheet();

				// Data recode condition file
				if ((resSpecs.SaveAsDataRecodeConditions) && (!String.IsNullOrEmpty(resSpecs.SaveAsDataRecodeConditionsFile)))
					pResultsView.SaveAsDataRecodeConditions(resSpecs.SaveAsDataRecodeConditionsFile);

				// Decision Tree Rules Report
				if (resSpecs.RulesReport)
					pResultsDocs.Add(pResultsView.RulesReport);

				// Process chart outputs to the workflow
				if (Parameters.OutputDocumentType == PredictorScreeningOutputDocumentTypes.scScreenedPredictors)
				{
					List<String> lstPredictors = new List<string>();
					List<String> lstCPredictors = new List<string>();
					List<String> lstNPredictors = new List<string>();
					List<String> lstBPredictors = new List<string>();
					// Up to numPreds predictor names are taken, in table order, from each
					// response's importance table.
					int numPreds = Parameters.Results.NumberOfPredictorsToSave;

					if (bContinuousDependent)
					{
						lstNPredictors.AddRange(VariablesStringToArray(specs.FirstVariableString));
						// The first document of the importance collection is read as a spreadsheet
						// whose case names are predictor names.
						var table = (pResultsView.ContinuousResponseVariableImportance as StaDocuments)[1] as InputSpreadsheet;
						// Cases are numbered from 1. With numPreds 5 and a table of 3 cases, 3
						// names are added, and a value of 0 or -1 adds none.
						for (int i = 1; i <= Math.Min(numPreds, table.NumberOfCases); i++)
						{
							lstPredictors.Add(table.get_CaseName(i));
						}
					}

					if (bCategoricalDependant)
					{
						lstCPredictors.AddRange(VariablesStringToArray(specs.SecondVariableString));
						var table = (pResultsView.CategoricalResponseVariableImportance as StaDocuments)[1] as InputSpreadsheet;
						for (int i = 1; i <= Math.Min(numPreds, table.NumberOfCases); i++)
						{
							lstPredictors.Add(table.get_CaseName(i));
						}
					}

					if (bBinaryDependent)
					{
						lstBPredictors.AddRange(VariablesStringToArray(specs.FourthVariableString));
						var table = (pResultsView.BinaryResponseVariableImportance as StaDocuments)[1] as InputSpreadsheet;
						for (int i = 1; i <= Math.Min(numPreds, table.NumberOfCases); i++)
						{
							lstPredictors.Add(table.get_CaseName(i));
						}
					}

					// Construct output inputdescriptor
					if (lstNPredictors.Count > 0)
					{
						// The continuous response becomes a continuous dependent of the output
						// descriptor.
						var indices = VariableNamesToVariableIndexes(lstNPredictors.ToArray(), inputDesc.DataSource, false);
						outputDesc.set_ContinuousDependentVariables(indices);
					}
					// Categorical and binary responses are combined into the categorical
					// dependents, with categorical indexes first and binary indexes after them.
					if (lstCPredictors.Count > 0 || lstBPredictors.Count > 0)
					{
						int[] catDepIndices = null;
						if (lstCPredictors.Count > 0)
						{
							catDepIndices = VariableNamesToVariableIndexes(lstCPredictors.ToArray(), inputDesc.DataSource, false);
						}
						if (lstBPredictors.Count > 0)
						{
							if (catDepIndices != null)
								catDepIndices = catDepIndices.Concat(VariableNamesToVariableIndexes(lstBPredictors.ToArray(), inputDesc.DataSource, false)).ToArray();
							else
								catDepIndices = VariableNamesToVariableIndexes(lstBPredictors.ToArray(), inputDesc.DataSource, false);
						}
						outputDesc.set_CategoricalDependentVariables(catDepIndices);
					}
					// Predictor lists are changed only when at least one ranked name was gathered;
					// otherwise the clone keeps its existing predictor lists.
					if (lstPredictors.Count > 0)
					{
						var aCatPreds = VariablesStringToIntegerArray(specs.FifthVariableString);
						var aContPreds= VariablesStringToIntegerArray(specs.ThirdVariableString);

						// Distinct removes names ranked for more than one response, keeping the
						// order of first appearance.
						var allIndices = VariableNamesToVariableIndexes(lstPredictors.Distinct().ToArray(), inputDesc.DataSource, false);

						List<int> resPredictors = allIndices != null ? new List<int>(allIndices) : new List<int>();
						// Each ranked index is assigned to the continuous or categorical predictor
						// role by membership in the original Third or Fifth list; an index found
						// in neither list is dropped.
						List<int> resContPredictors = aContPreds != null ? new List<int>(resPredictors.FindAll(x => Array.IndexOf(aContPreds, x) != -1)) : new List<int>();
						List<int> resCatPredictors = aCatPreds != null ? new List<int>(resPredictors.FindAll(x => Array.IndexOf(aCatPreds, x) != -1)) : new List<int>();
						
						// An empty array is set when no predictor of a role survives, replacing
						// any predictors the clone carried for that role.
						if (resContPredictors.Count > 0)
							outputDesc.set_ContinuousPredictors(resContPredictors.ToArray());
						else
							outputDesc.set_ContinuousPredictors(new int[0]);
						if (resCatPredictors.Count > 0)
							outputDesc.set_CategoricalPredictors(resCatPredictors.ToArray());
						else
							outputDesc.set_CategoricalPredictors(new int[0]);
					}
					ppOutputData = outputDesc;
				}
			}

			catch (Exception ex)
			{
				// Rethrows with only the message, so the original exception type and stack trace
				// are not kept.
				throw new Exception(ex.Message);
			}
			finally
			{
				// The Dialog property is read again after the first GoBack, so from the results
				// view the analysis can step back twice before Close.
				if (pAnalysis != null)
				{
					if (pAnalysis.Dialog != null)
					{
						if (pAnalysis.Dialog is PredictorScreeningResults)
							pAnalysis.GoBack();
						if (pAnalysis.Dialog is PredictorScreeningStartup)
							pAnalysis.GoBack();
					}
					if (pAnalysis != null)
					{
						pAnalysis.Close();
						pAnalysis = null;
					}
				}
				// Forces a collection and waits for finalizers so COM wrappers released above are
				// finalized before the method returns.
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		/// <summary>
		/// Placement of the node inside the DataMiner GUI
		/// </summary>
		public DMNodePlacement Placement
		{
			get { return DMNodePlacement.scDMPlacementAnalysis; }
		}

		#endregion
	}
}
