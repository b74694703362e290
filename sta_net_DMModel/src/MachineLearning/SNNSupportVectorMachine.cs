/*
 * Lets a data-mining node configure and run a support vector machine analysis on its one upstream
 * input. The node holds its settings in a parameters object with Specs and Results parts. The
 * handlers here, wired to commands during Edit, fill those parts through variable, code, penalty
 * and case dialogs. Edit works on a copy of the settings and keeps it only when the user confirms.
 * ExecuteModelBase passes the stored settings to the host's SVM analysis, stepping it from startup
 * to specs to results, and collects the requested documents, predictions and generated PMML.
 */
using Window = System.Windows.Window;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STAMachineLearning;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning;
using Analysis = STATISTICA.Analysis;
using Report = STATISTICA.Report;
using View = AlreRen.DataMinerNodes.View;
using _Analysis = STATISTICA._Analysis;
using _Report = STATISTICA._Report;
using _StaDocCollection = STATISTICA._StaDocCollection;

namespace AlreRen.DataMinerNodes.Model.MachineLearning
{
	/// <summary>
	/// IModelUnitTesting defines the COM boundary for the unit testing that is used by our test framework.
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a17d-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SNNSupportVectorMachine : DataMinerModelBase, IModelUnitTesting, IDMNode,
	                                       ViewModel.Nodes.MachineLearning.ISNNSupportVectorMachineModel
	{
		/// <summary>
		/// Typed view of the base class's _Parameters; the 'as' cast yields null when the stored
		/// object is of another type, which is why callers check it for null.
		/// </summary>
		private AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine Parameters
		{
			get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine; }
			set { _Parameters = value; }
		}
		#region IDataMinerNodeExecution Members

		/// <summary>
		/// Returns the same GUID as the class's Guid attribute, wrapped in braces, so the
		/// registered COM identity and the node's reported CLSID stay the same.
		/// </summary>
		public string CLSID
		{
			get { return @"{c9e2a17d-3d45-11d4-9ff4-00c04fa0d540}"; }
		}

		public DMNodePlacement Placement
		{
			get { return DMNodePlacement.scDMPlacementAnalysis; }
		}

		#endregion IDataMinerNodeExecution Members

		/// <summary>
		/// Builds a new default parameters object on every read; callers get a fresh instance and
		/// never a shared one.
		/// </summary>
		public override ViewModelMainBase NewParameters
		{
			get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine(); }
		}

		/// <summary>
		/// Called after a new variable selection and before the new strings are stored. Clearing
		/// PenaltyList drops any class penalties, because they were stored per class of the
		/// previous dependent variable and would no longer line up with the new classes.
		/// </summary>
		public void ResetDataSpecificOnVars(ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs,
		                                    ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results)
		{
			// split more complex task into data specific entries
			specs.PenaltyList = null;
		}

		/// <summary>
		/// Applies defaults that depend on the chosen variables. The categorical-dependent block
		/// runs after the continuous one, so if both flags were set the classification settings
		/// would be the ones kept.
		/// </summary>
		public void GenerateDataSpecificOnVars(ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs,
		                                       ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results)
		{
			if (specs.IsContDeptVarSelected)
			{
				specs.ScaleOutputs = true;
				specs.RegressionType1 = true;
				specs.ClassType1 = false;
				specs.ClassType2 = false;
			}
			if (specs.IsCatDeptVarSelected)
			{
				specs.ClassType1 = true;
				specs.RegressionType1 = false;
				specs.RegressionType2 = false;
			}
			if (specs.IsContIndeptVarSelected)
			{
				specs.ScaleInputs = true;
			}
			// The default kernel gamma is one over the number of predictors: 2 categorical plus 3
			// continuous gives 1.0 / 5 = 0.2. With no predictors Gam keeps its current value,
			// which also avoids dividing by zero.
			int catidp = specs.SecondVariablesCount;
			int contidp = specs.ThirdVariablesCount;
			// Summed into a double so the division below is done in floating point rather than as
			// integer division.
			double sumPredictors = catidp + contidp;
			if (sumPredictors > 0)
			{
				specs.Gam = 1.0 / sumPredictors;
			}
			// Refreshes the prediction and graph state for the new dependent: the first target, X
			// on the first code list entry, Y on the second and Z on none (-1).
			if (specs.IsDeptVarSelected)
			{
				results.NotifyPredictions();
				// results for graphs
				results.DeptVarTargetList = results.GetDeptVarTargetList();
				results.DeptVarIndex = 0;
				results.DeptCodes4Graph = results.GetDeptCodes4Graph();
				results.GetGraphListBoxSource(results.DeptCodes4Graph);
				results.SelectedIndexX = 0;
				results.SelectedIndexY = 1;
				results.SelectedIndexZ = -1;
				results.NotifyEnableCodeGenerator();
			}
		}

		/// <summary>
		/// Shows the same resource text that event_SelectVariables shows as a warning when both a
		/// continuous and a categorical dependent are picked, here as an error.
		/// </summary>
		public void ShowUsePreviousVariableSelectionValidationMessage()
		{
			ShowErrorMessage(Resource.ID_SNN_VARIABLESELECTION_WARNING);
		}

		#region Event Handlers

		/// <summary>
		/// Runs the four-box variable selection dialog for continuous/categorical dependents and
		/// predictors. It repeats until the selection is valid or the user cancels; a cancelled
		/// dialog leaves isValidSelection true, so the loop ends without changing specs.
		/// </summary>
		public override void event_SelectVariables(object sender, ViewModelEventArgs e)
		{
			var parameters = e.Parameters as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;
			bool freeDataset = false;

			if (parameters == null || parameters.Specs == null || parameters.Results == null)
			{
				return;
			}
			InputSpreadsheet inputSpreadsheetStructure;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = parameters.Specs;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = parameters.Results;
			// Without a connected input there is no spreadsheet to pick from, so the code falls
			// through to the error after the block.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
			{
				//we use  spreadsheet info
				try
				{
					//get information about the input spreadsheet
					inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out freeDataset);
				}
				catch (Exception)
				{
					inputSpreadsheetStructure = null;
				}
				if (inputSpreadsheetStructure == null)
				{
					ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}
				// The variable count of the input limits how many predictors each predictor box
				// may take.
				int numOfMaxVariables = inputSpreadsheetStructure.NumberOfVariables;

				// The current selections are passed by reference so the dialog opens with them
				// preselected and returns the user's edits in the same objects.
				object dependentVariableCont = specs.FifthVariableString;
				object dependentVariable = specs.FirstVariableString;
				object independentVariable = specs.SecondVariableString;
				object independentVariableCont = specs.ThirdVariableString;
				// The WPF window that hosts the sender is turned into a Win32 handle so the native
				// dialog can be owned by it.
				IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
				bool isValidSelection = true;
				do
				{
					isValidSelection = true;
					if (
						DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int) hWnd,
						                              FLAGFOR_VARIABLE_DIALOG, false, null,
						                              Resource.ID_VARIABLESELECTION_TITLE,
						                              //Variable Selection Dialog title
						                              Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT,
						                              //first box is continuous dependents
						                              2, //2 if mandatory variable
						                              0, //0 if at least
						                              1, //maximal number of variables
						                              ref dependentVariableCont,
						                              Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT,
						                              //second box is categorical dependents
						                              1, //2 if mandatory variable
						                              0, //0 if at least
						                              1, //maximal number of variables
						                              ref dependentVariable,
						                              Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
						                              //third box is continuous predictors
						                              2, //2 if mandatory variable
						                              0, //0 if at least
						                              numOfMaxVariables, //maximal number of variables
						                              ref independentVariableCont,
						                              Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
						                              //fourth box is categorical predictors
						                              1, //2 if mandatory variable
						                              0, //0 if at least
						                              numOfMaxVariables, //maximal number of variables
						                              ref independentVariable))
					{
						int qtndeptCont = NumberOfVariablesSpecifiedBy(dependentVariableCont);
						int qtndept = NumberOfVariablesSpecifiedBy(dependentVariable);

						// Exactly one dependent is allowed: picking one in each dependent box
						// shows the warning and reopens the dialog.
						if (qtndeptCont == 1 && qtndept == 1)
						{
							ShowWarningMessage(Resource.ID_SNN_VARIABLESELECTION_WARNING);
							isValidSelection = false;
						}
						if ((dependentVariableCont == null && dependentVariable == null) || qtndept + qtndeptCont < 1)
						{
							isValidSelection = false;
							ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
						}
						// Any combined dependent count above one also reopens the dialog, with no
						// separate message.
						if (qtndept + qtndeptCont > 1)
							isValidSelection = false;

						if (isValidSelection)
						{
							// At least one predictor, continuous or categorical, is needed before
							// anything is stored.
							if (NumberOfVariablesSpecifiedBy(independentVariable) +
							    NumberOfVariablesSpecifiedBy(independentVariableCont) <= 0)
							{
								ShowErrorMessage(ErrorMessages.ERROR_ONEINDEPENDENTVARIABLE);
								isValidSelection = false;
							}

							if (isValidSelection)
							{
								// All four strings are cleared before the display and
								// data-specific resets, so those resets see an empty selection.
								// Only one dependent string is then written back: continuous in
								// Fifth when one was chosen, otherwise categorical in First.
								specs.ThirdVariableString = null;
								specs.FirstVariableString = null;
								specs.SecondVariableString = null;
								specs.FifthVariableString = null;

								specs.ResetDisplayOnVariableSelection();
								ResetDataSpecificOnVars(specs, results);
								if (qtndeptCont == 1)
								{
									specs.FifthVariableString = dependentVariableCont as string;
								}
								else if (qtndept == 1)
								{
									specs.FirstVariableString = dependentVariable as string;
								}
								specs.SecondVariableString = independentVariable as string;
								specs.ThirdVariableString = independentVariableCont as string;
								// Runs last so its defaults are computed from the newly stored
								// selection.
								GenerateDataSpecificOnVars(specs, results);
							}
						}
					}
				} while (!isValidSelection);
				return;
			}
			ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
		}

		/// <summary>
		/// Lets the user choose response codes for the categorical dependent. With
		/// UsePreviousVariableSelection the variable comes from the upstream input descriptor;
		/// otherwise it comes from the node's own FirstVariableString. Both paths store the chosen
		/// codes in FirstVariableCode and fill DeptCodes4Graph.
		/// </summary>
		public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
		{
			InputDescriptor inputDescriptor = null;
			var parameters = e.Parameters as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;
			if (parameters == null || parameters.Specs == null || parameters.Results == null)
			{
				return;
			}
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = parameters.Specs;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = parameters.Results;

			bool freeDataset = false;
			// get descriptor of the input data set
			inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out freeDataset);
			// A missing descriptor stops the handler only when the upstream selection is meant to
			// be used; otherwise the code continues to the local-selection branch.
			if (inputDescriptor == null && specs.UsePreviousVariableSelection)
			{
				ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
			int[] dependentSelected;
			int[] order, topcodes;
			int numSelected;
			// The current code display text preselects the dialog's codes and receives the user's
			// choice by reference.
			string selectedCodes = specs.FirstVariableCodeDisplay.DefaultText;

			Window ownerWindow = FindParent<Window>(sender as FrameworkElement);
			IntPtr hWnd = new WindowInteropHelper(ownerWindow).Handle;

			//verify if exists categorical dependents, if yes then codes selection
			if (specs.UsePreviousVariableSelection && inputDescriptor.NumberOfCategoricalDependentVariables > 0)
			{
				//Get the selection
				int[] eve = new int[inputDescriptor.NumberOfCategoricalDependentVariables];
				// Copies the descriptor's categorical dependent indexes into a local int array
				// sized by the reported count.
				Array.Copy(inputDescriptor.get_CategoricalDependentVariables(), eve,
				           inputDescriptor.NumberOfCategoricalDependentVariables);

				if (eve == null || eve.Length == 0)
					throw new Exception(ErrorMessages.DependetVariableNotSelected);

				//Number of variables to be displayed
				order = new int[eve.Length];
				// One ordering entry and one top-codes entry per dependent variable, filled with
				// default values before they reach the dialog.
				topcodes = new int[eve.Length];

				//Take default values for the ordering
				SupportFunctions.Populate(order, 2);
				SupportFunctions.Populate(topcodes, 500);

				if (
					DataMinerHelper.CodesSelectionDialog(
						ThisNodePtr, 1, (int) hWnd, Resource.ID_DEPENDENTCODESSLECTION_TITLE, 0, eve, order,
						topcodes, int.MinValue, int.MaxValue, ref selectedCodes))
				{
					//Set the result with the name of variables and codes based on semi column
					specs.FirstVariableCode = selectedCodes;
					// A code string other than "*" is split on '-', so "A-B-C" gives the three
					// graph codes "A", "B" and "C".
					if (selectedCodes != "*")
					{
						string[] deptCodes = selectedCodes.Split('-');
						results.DeptCodes4Graph = deptCodes;
					}
					else
					{
						// "*" means all codes, so the unique values of the first dependent
						// variable are read from the input spreadsheet and converted to strings.
						Array allCodes;
						object allCodesObj;
						//the dialog gives * value so we have to compute the allCodes value
						DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out freeDataset)
							.GetUniqueValues(eve[0], true, out allCodes, out allCodesObj);

						results.DeptCodes4Graph = SupportFunctions.ConvertToArray<string>(allCodesObj);
					}
				}
			}
			else
			{
				// In debug builds an invalid display breaks here first; release builds rely on the
				// check below.
				Debug.Assert(specs.FirstVariableCodeDisplay.Valid);
				if (!specs.FirstVariableCodeDisplay.Valid) //no display, no more job
				{
					ShowErrorMessage(ownerWindow, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
					return;
				}
				// Converting the selection string can throw; the exception and an empty result are
				// both reported with the same message before returning.
				try
				{
					//just verify we have a valid selection
					dependentSelected = VariablesStringToIntegerArray(specs.FirstVariableString);
					if (dependentSelected == null || dependentSelected.Length == 0)
						throw new Exception(ErrorMessages.DependetVariableNotSelected);
				}
				catch (Exception ex)
				{
					string msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES,
					                           ex.Message);
					ShowErrorMessage(ownerWindow, msg);
					return;
				}

				//Number of variables to be displayed
				numSelected = dependentSelected.Length;

				//Take default values for the ordering
				order = new int[numSelected];
				// Same defaults as in the upstream branch: one entry per selected dependent
				// variable.
				SupportFunctions.Populate(order, 2);
				topcodes = new int[numSelected];
				SupportFunctions.Populate(topcodes, 500);

				if (
					DataMinerHelper.CodesSelectionDialog(
						ThisNodePtr, 1, (int) hWnd, Resource.ID_DEPENDENTCODESSLECTION_TITLE, 0, dependentSelected, order,
						topcodes, int.MinValue, int.MaxValue, ref selectedCodes))
				{
					//Set the result with the name of variables and codes based on semi column
					specs.FirstVariableCode = selectedCodes;
					if (selectedCodes != "*")
					{
						// Same '-' splitting as in the upstream branch.
						string[] deptCodes = selectedCodes.Split('-');
						results.DeptCodes4Graph = deptCodes;
					}
					else
					{
						// As above, "*" is expanded to every unique value of the first selected
						// dependent.
						Array allCodes;
						object allCodesObj;
						//the dialog gives * value so we have to compute the allCodes value
						DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out freeDataset)
							.GetUniqueValues(dependentSelected[0], true, out allCodes, out allCodesObj);

						results.DeptCodes4Graph = SupportFunctions.ConvertToArray<string>(allCodesObj);
					}
				}
			}
		}

		/// <summary>
		/// Opens the class penalty dialog with one row per code of the first dependent variable
		/// ("*" asks for all codes). Penalties are stored in PenaltyList as one space-separated
		/// string in class order, which ExecuteModelBase passes to the analysis when UsePenalty is
		/// set.
		/// </summary>
		public void _Parameters_SetClassPenalty(object sender, EventArgs e)
		{
			var parameters = (e as ViewModelEventArgs).Parameters as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;
			if (parameters == null || parameters.Specs == null || parameters.Results == null)
			{
				return;
			}
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = parameters.Specs;
			bool freeDataset = false;
			// get descriptor of the input data set
			InputDescriptor inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out freeDataset);
			if (inputDescriptor == null)
				return;

			Window ownerWindow = FindParent<Window>(sender as FrameworkElement);
			IntPtr hWnd = new WindowInteropHelper(ownerWindow).Handle;

			var cpDlg = new View.MachineLearning.SpecsClassPenaltyDialog();
			ViewModel.Nodes.MachineLearning.IClassPenaltyDialog cpDlgVM =
				new ViewModel.Nodes.MachineLearning.ClassPenaltyDialog();

			//Open the dialog
			if (cpDlg != null && cpDlgVM != null)
			{
				cpDlg.DataContext = cpDlgVM;
				string selectedCodes = "*";
				// Indexing [0] assumes at least one dependent variable is in the selection string.
				int[] depentSelected =
					VariablesStringToIntegerArray(parameters.Specs.FirstVariableString);
				//Results from dialog
				string[] deptVarCodeCollection =
					SupportFunctions.ConvertToArray<string>(
						ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, depentSelected[0], selectedCodes));
				string[] currPenaltyList = null;
				// An existing list is reused only when its length equals the number of classes;
				// otherwise every row starts at 1.0.
				if (!string.IsNullOrEmpty(specs.PenaltyList))
				{
					currPenaltyList = specs.PenaltyList.Split(' ');
				}
				//Create and populate a collection of ClassPenaltyItem structures
				for (int i = 0; i < deptVarCodeCollection.Count(); i++)
				{
					var item = new ViewModel.Nodes.MachineLearning.ClassPenaltyItem();
					item.ClassName = deptVarCodeCollection[i];
					if (currPenaltyList != null && currPenaltyList.Count() == deptVarCodeCollection.Count())
					{
						double itemValue = 1.0;
						// If a stored entry does not parse, that row's Penalty is not assigned
						// here and keeps the value the item starts with.
						if (double.TryParse(currPenaltyList[i], out itemValue))
						{
							item.Penalty = itemValue;
						}
					}
					else
					{
						item.Penalty = 1.0; // without penalty
					}
					cpDlgVM.ClassPenaltyItems.Add((item));
				}
				//New result
				cpDlg.Closed += (obj, arg) =>
					{
						if (cpDlg.DialogResult == true)
						{
							string curPenaltyList = string.Empty;
							// Penalties are joined with single spaces and the trailing space
							// trimmed, so 1, 2.5 and 1 give "1 2.5 1". ToString follows the
							// current culture.
							for (int i = 0; i < cpDlgVM.ClassPenaltyItems.Count(); i++)
							{
								curPenaltyList += string.Format("{0} ", cpDlgVM.ClassPenaltyItems[i].Penalty.ToString());
							}
							specs.PenaltyList = curPenaltyList.Trim();
						}
					};
				cpDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Lets the user pick which input variables are saved along with predictions and residuals.
		/// The choice is stored in Results.SavedVariables as a macro string, which ExecuteModelBase
		/// passes as ResultsVariables.
		/// </summary>
		public void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e)
		{
			var parameters = (e as ViewModelEventArgs).Parameters as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;
			bool freeDataset = false;

			if (parameters == null || parameters.Specs == null || parameters.Results == null)
			{
				return;
			}
			InputSpreadsheet inputSpreadsheetStructure;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = parameters.Results;
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
			{
				//we use spreadsheet info
				try
				{
					//get information about the input spreadsheet
					inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out freeDataset);
				}
				catch (Exception)
				{
					inputSpreadsheetStructure = null;
				}
				if (inputSpreadsheetStructure == null)
				{
					ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}
				// The previous selection is passed by reference so the dialog opens with it and
				// returns the new choice.
				object savedVariables = results.SavedVariables;
				int numOfMaxVariables = inputSpreadsheetStructure.NumberOfVariables;
				IntPtr hWnd = new WindowInteropHelper(
					FindParent<Window>((FrameworkElement) sender)).Handle;
				if (
					DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int) hWnd, 1, null,
					                              Resource.ID_SNN_SAVEDVARSELECTIONDLG_TITLE,
						// "Variables to be saved"
					                              Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
					                              0, //None
					                              1, numOfMaxVariables, ref savedVariables) && savedVariables != null)
				{
					// The dialog returns variable indexes; they become names from the spreadsheet
					// structure and then the macro string form.
					int[] selectedVariables = SupportFunctions.ConvertToArray<int>(savedVariables);
					string[] variableNames = VariableIndexesToVariableNames(selectedVariables, inputSpreadsheetStructure);
					results.SavedVariables = VariableNamesToMacroString(variableNames, DataMinerHelper, ThisNodePtr);
				}
			}
		}

		/// <summary>
		/// Opens the user-defined case dialog with one row per predictor and stores the entered
		/// values in Results.UserDefinedCase as a space-separated string in row order.
		/// </summary>
		protected void _Parameters_UserDefineCasePenalty(object sender, EventArgs e)
		{
			var parameters = (e as ViewModelEventArgs).Parameters as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;

			if (parameters == null || parameters.Specs == null || parameters.Results == null)
			{
				return;
			}
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = parameters.Specs;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = parameters.Results;

			if (parameters == null)
				return;
			string[] independetVarCodeCollection;
			// Continuous predictors (Third) come first, then categorical ones (Second), the same
			// order the predictor lists take in the analysis variable string.
			independetVarCodeCollection = VariablesStringToArray(specs.ThirdVariableString).Concat(
				VariablesStringToArray(specs.SecondVariableString)).ToArray();

			bool freeDataset = false;
			InputDescriptor inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out freeDataset);
			if (inputDescriptor == null)
				return;

			Window ownerWindow = FindParent<Window>(sender as FrameworkElement);
			IntPtr hWnd = new WindowInteropHelper(ownerWindow).Handle;

			var udcDlg = new View.MachineLearning.ResultsUserDefinedCaseDialog();
			ViewModel.Nodes.MachineLearning.IUserDefinedCaseDialog udcDlgVM =
				new ViewModel.Nodes.MachineLearning.UserDefinedCaseDialog();

			//Open the dialog
			if (udcDlg != null && udcDlgVM != null)
			{
				udcDlg.DataContext = udcDlgVM;
				string[] userDefinedCaseResults = null;
				// Saved values are reused only when their count matches the predictor count;
				// otherwise every row starts empty.
				if (!string.IsNullOrEmpty(results.UserDefinedCase))
				{
					userDefinedCaseResults = results.UserDefinedCase.Split(' ');
				}
				//Create and populate a collection of UserDefinedCaseItem structures
				for (int i = 0; i < independetVarCodeCollection.Count(); i++)
				{
					var item = new ViewModel.Nodes.MachineLearning.UserDefinedCaseItem();
					item.IndeptVarName = independetVarCodeCollection[i];
					if (userDefinedCaseResults != null &&
					    userDefinedCaseResults.Count() == independetVarCodeCollection.Count())
					{
						item.Value = userDefinedCaseResults[i];
					}
					else
					{
						item.Value = string.Empty;
					}
					udcDlgVM.UserDefinedCaseItems.Add((item));
				}
				//New result
				udcDlg.Closed += (obj, arg) =>
					{
						if (udcDlg.DialogResult == true)
						{
							string curUserDefinedCaseResults = string.Empty;
							for (int i = 0; i < udcDlgVM.UserDefinedCaseItems.Count(); i++)
							{
								curUserDefinedCaseResults += string.Format("{0} ", udcDlgVM.UserDefinedCaseItems[i].Value);
							}
							results.UserDefinedCase = curUserDefinedCaseResults.Trim();
						}
					};
				udcDlg.ShowDialog();
			}
		}

		#endregion Event Handlers

		/// <summary>
		/// Shows the node's settings dialog on a copy of the parameters, so cancelling leaves the
		/// stored settings untouched. On OK the dialog's DataContext replaces Parameters, and both
		/// out flags report a change so the output is treated as stale.
		/// </summary>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;
			var cloneParameters =
				Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;

			if (cloneParameters == null || cloneParameters.Specs == null || cloneParameters.Results == null)
			{
				return;
			}

			//Associate the actions from the SNNSupportVectorSpecs container with the commands
			cloneParameters.WireCommands(this);
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = cloneParameters.Specs;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = cloneParameters.Results;
			var dlg = new View.MachineLearning.SNNSupportVectorMachine();
			dlg.DataContext = cloneParameters;

			var dialogResult = dlg.ShowDialog(HWNDParent, this);
			if (dialogResult.HasValue && dialogResult.Value)
			{
				// Reads back the DataContext rather than cloneParameters, so whatever object the
				// dialog ends with is the one kept.
				Parameters = dlg.DataContext as ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
			else
			{
				bOutputDatasetChanged = false;
			}
		}

		//Execute
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
		                                      global::STATISTICA.StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;

			// The input must be a non-null single-dimensional array with exactly one element;
			// otherwise the node returns quietly with no output.
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof (Array))
			{
				ppOutputData = null;
				return;
			}

			//Test if node is connected
			InputDescriptor inputDescriptor = null;
			// The element is read at the array's lower bound, so arrays from COM that do not start
			// at zero are also handled.
			if (((Array) inputDescriptorArray).Length == 1)
				inputDescriptor = ((Array) inputDescriptorArray).GetValue(((Array) inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;

			if (inputDescriptor == null || Parameters == null || Parameters.Specs == null || Parameters.Results == null)
			{
				return;
			}

			// Sets the startup choice to regression before the first Run.
			Analysis run = pThisNode.Application.Analysis(AnalysisIdentifier.STA_SVM, inputDescriptor);
			(run.Dialog as MachineLearningStartup).TypeOfAnalysis = MLTypeOfAnalysis.Regression;

			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs = Parameters.Specs;
			ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results = Parameters.Results;
			int sumDepVariables = 0;
			try
			{
				run.Run();
				// The descriptor is already known to be non-null, so this flag just follows
				// UsePreviousVariableSelection. When set, counts and variable lists come from the
				// upstream descriptor; otherwise they come from this node's own selection.
				bool usedefinedsel = inputDescriptor != null && specs.UsePreviousVariableSelection;


				if (usedefinedsel)
				{
					//sets continuous and categorical for dependent
					sumDepVariables = inputDescriptor.NumberOfCategoricalDependentVariables +
					                  inputDescriptor.NumberOfContinuousDependentVariables;
					//sets continuous and categorical for independent
					int sumIndepVariables = inputDescriptor.NumberOfCategoricalPredictors +
					                        inputDescriptor.NumberOfContinuousPredictors;

					// Fails with E_FAIL when no variables are set at all, and also when there are
					// dependents but no predictors.
					if ((sumDepVariables + sumIndepVariables) == 0)
					{
						throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
					}
					//0 independent variables
					if (sumIndepVariables == 0)
					{
						throw new COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
					}
				}
				else
				{
					//compute which values are set in the DM and asign it to the anylisis dependend variables
					if (specs.IsCategoricalDependentVariableSelected)
					{
						sumDepVariables = specs.FirstVariablesCount;
					}
					else
					{
						if (specs.FifthVariableString != null)
						{
							sumDepVariables = specs.FifthVariablesCount;
						}
					}

					if (specs.FirstVariablesCount == 0 && specs.SecondVariablesCount == 0 &&
					    specs.ThirdVariablesCount == 0 && specs.FifthVariablesCount == 0)
					{
						throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
					}
					if (specs.SecondVariablesCount == 0 && specs.ThirdVariablesCount == 0)
					{
						throw new COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
					}
				}

				// Both paths need at least one dependent; the same count later decides whether
				// code generation runs.
				if (sumDepVariables == 0)
				{
					throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
				}

				// Builds the four-part variable string: continuous dependents | categorical
				// dependents | continuous predictors | categorical predictors. A continuous
				// dependent "A" with predictors "B" and "C" gives "A | | B | C", a categorical one
				// gives " | A | B | C".
				string mlVar = null;
				if (specs.IsCategoricalDependentVariableSelected)
				{
					mlVar = string.Format(" | {0} | {1} | {2}",
					                      usedefinedsel
					                      	? inputDescriptor.CategoricalDependentVariablesString
					                      	: specs.FirstVariableString,
					                      usedefinedsel ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString,
					                      usedefinedsel
					                      	? inputDescriptor.CategoricalPredictorsString
					                      	: specs.SecondVariableString);
				}
				else
				{
					mlVar = string.Format("{0} | | {1} | {2}",
					                      usedefinedsel
					                      	? inputDescriptor.ContinuousDependentVariablesString
					                      	: specs.FifthVariableString,
					                      usedefinedsel ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString,
					                      usedefinedsel
					                      	? inputDescriptor.CategoricalPredictorsString
					                      	: specs.SecondVariableString);
				}

				//Specs page

				MachineLearningSVM svmDialog = run.Dialog as MachineLearningSVM;


				// Case weights and selection conditions are applied to the same run before the
				// variables are set, using the upstream or local selection as chosen.
				CaseWeight(run, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable,
				           specs.UsePreviousVariableSelection);
				SelectionConditions(run, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions,
				                    specs.UsePreviousVariableSelection);
				// Casewise deletion takes priority; mean substitution is set only when casewise
				// deletion is off.
				if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).CasewiseDeletionOfMD)
				{
					svmDialog.CasewiseDeletionOfMD = 1;
				}
				else if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).MeanSubstitutionOfMD)
				{
					svmDialog.MeanSubstitutionOfMD = 1;
				}

				svmDialog.set_Variables(mlVar);
				// Response and predictor codes are sent only when non-empty, so an empty code
				// string leaves the analysis default.
				if (specs.FirstVariableCode != null && specs.FirstVariableCode.Length > 0)
					svmDialog.set_ResponseCodes(specs.FirstVariableCode);
				if (specs.SecondVariableCode != null && specs.SecondVariableCode.Length > 0)
					svmDialog.set_PredictorCodes(specs.SecondVariableCode);


				// Only one sampling method is applied, in the order random, subset variable, first
				// N cases.
				if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).DivideData)
				{
					svmDialog.ApplySampling = 1;
					if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).UseRandomSampling)
					{
						svmDialog.UseRandomSampling = 1;
						svmDialog.SizeOfTrainingSample = (specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).SizeOfTrainingSample;
						svmDialog.SeedForRandomSampling = (specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).SeedForRandomSampling;
					}
					else if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).UseSubsetVariable)
					{
						if (specs.TestSample != null)
						{
							// A subset variable needs the test sample switched on; if it is off
							// the run fails with E_FAIL. A null TestSample only leaves
							// ApplySampling set.
							if (specs.TestSample.StatusOn)
							{
								specs.TestSample.SetParametersObject(this);
								svmDialog.UseSubsetvariable = 1;
								if (specs.TestSample.VariablesForAnalysis != null &&
								    specs.TestSample.VariablesForAnalysis.Length > 0)
								{
									// Only the first variable of the test sample selection is used
									// as the sampling variable.
									svmDialog.SamplingVariable = specs.TestSample.VariablesForAnalysis[0].ToString();
									svmDialog.CodeForTrainingSample = specs.TestSample.CodeSelected;
								}
							}
							else
							{
								throw new COMException(ErrorMessages.ERROR_TESTSAMPLEOFF, ComExceptionCodes.E_FAIL);
							}
						}
					}
					else if ((specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).UseFirstNCases)
					{
						svmDialog.UseFirstNCases = 1;
						svmDialog.NValue = (specs as ViewModel.Nodes.MachineLearning.SNNSpecifications).NValue;
					}
				}
				else
				{
					svmDialog.ApplySampling = 0;
				}
				// Classification types apply only to a categorical dependent and regression types
				// only to a continuous one; the first true flag of each pair wins.
				if (specs.IsCategoricalDependentVariableSelected)
				{
					if (specs.ClassType1)
					{
						svmDialog.ClassType1 = 1;
						svmDialog.CParameter = specs.CParameter;
					}
					else if (specs.ClassType2)
					{
						svmDialog.ClassType2 = 1;
						svmDialog.NuParameter = specs.NuParameter;
					}
				}
				if (!specs.IsCategoricalDependentVariableSelected)
				{
					if (specs.RegressionType1)
					{
						svmDialog.RegressionType1 = 1;
						// With cross-validation on, the fixed regression parameters are skipped
						// and their search ranges are set further down. The classification branch
						// above sets its fixed C or nu either way.
						if (!specs.ApplyCrossV)
						{
							svmDialog.EpsilonParameter = specs.EpsilonParameter;
							svmDialog.CParameter = specs.CParameter;
						}
					}
					else if (specs.RegressionType2)
					{
						svmDialog.RegressionType2 = 1;
						if (!specs.ApplyCrossV)
						{
							svmDialog.NuParameter = specs.NuParameter;
							svmDialog.CParameter = specs.CParameter;
						}
					}
				}
				// The first selected kernel wins; each one sends only the parameters it uses, e.g.
				// the RBF kernel sends only Gam.
				if (specs.LinearKernel)
				{
					svmDialog.LinearKernel = 1;
				}
				else if (specs.PolyKernel)
				{
					svmDialog.PolyKernel = 1;
					svmDialog.Degree = specs.Degree;
					svmDialog.Gam = specs.Gam;
					svmDialog.Coefficient = specs.Coefficient;
				}
				else if (specs.RBFKernel)
				{
					svmDialog.RBFKernel = 1;
					svmDialog.Gam = specs.Gam;
				}
				else if (specs.SigmoidKernel)
				{
					svmDialog.SigmoidKernel = 1;
					svmDialog.Gam = specs.Gam;
					svmDialog.Coefficient = specs.Coefficient;
				}
				// Cross-validation sends fold count and seed, then min, max and step ranges for
				// the parameters of the chosen model type.
				if (specs.ApplyCrossV)
				{
					svmDialog.ApplyCrossV = 1;
					svmDialog.VValue = specs.VValue;
					svmDialog.CrossVSeed = specs.CrossVSeed;
					if (specs.IsCategoricalDependentVariableSelected)
					{
						if (specs.ClassType1)
						{
							svmDialog.DeltaC = specs.DeltaC;
							svmDialog.MaximumC = specs.MaximumC;
							svmDialog.MinimumC = specs.MinimumC;
						}
						else if (specs.ClassType2)
						{
							svmDialog.DeltaNu = specs.DeltaNu;
							svmDialog.MaximumNu = specs.MaximumNu;
							svmDialog.MinimumNu = specs.MinimumNu;
						}
					}
					if (!specs.IsCategoricalDependentVariableSelected)
					{
						if (specs.RegressionType1)
						{
							svmDialog.DeltaC = specs.DeltaC;
							svmDialog.MaximumC = specs.MaximumC;
							svmDialog.MinimumC = specs.MinimumC;
							svmDialog.DeltaEpsilon = specs.DeltaEpsilon;
							svmDialog.MaximumEpsilon = specs.MaximumEpsilon;
							svmDialog.MinimumEpsilon = specs.MinimumEpsilon;
						}
						else if (specs.RegressionType2)
						{
							svmDialog.DeltaC = specs.DeltaC;
							svmDialog.MaximumC = specs.MaximumC;
							svmDialog.MinimumC = specs.MinimumC;
							svmDialog.DeltaNu = specs.DeltaNu;
							svmDialog.MaximumNu = specs.MaximumNu;
							svmDialog.MinimumNu = specs.MinimumNu;
						}
					}
				}
				svmDialog.MaxNoOfIterations = specs.MaxNoOfIterations;
				svmDialog.StoppingAccuracy = specs.StoppingAccuracy;
				svmDialog.CacheSize = specs.CacheSize;
				// Scaling is turned on only when there is something to scale: continuous
				// predictors for inputs, a continuous dependent (Fifth) for outputs.
				if (specs.ThirdVariablesCount > 0 && specs.ScaleInputs)
				{
					svmDialog.ScaleInputs = 1;
				}
				if (specs.FifthVariablesCount > 0 && specs.ScaleOutputs)
				{
					svmDialog.ScaleOutputs = 1;
				}
				if (specs.ShrinkData)
				{
					svmDialog.ShrinkData = 1;
				}
				if (specs.UsePenalty)
				{
					svmDialog.UsePenalty = 1;
					// The penalty string from the class penalty dialog is passed only when
					// non-empty; otherwise just UsePenalty is set.
					if (!string.IsNullOrEmpty(specs.PenaltyList))
					{
						svmDialog.PenaltyList = specs.PenaltyList;
					}
				}

				////////////Results
				run.Run();
				// After the second Run the analysis's Dialog is the results dialog.
				MachineLearningResultsSVM svmResultsDialog = run.Dialog as MachineLearningResultsSVM;
				// Training subset takes priority; test and overall subsets apply only when the
				// data was divided.
				if (results.TrainSubset)
				{
					svmResultsDialog.TrainSubset = 1;
				}
				else if (specs.DivideData && results.TestSubset)
				{
					svmResultsDialog.TestSubset = 1;
				}
				else if (specs.DivideData && results.Overall)
				{
					svmResultsDialog.Overall = 1;
				}
				// Documents are appended to pResultsDocs in this order, each only when its option
				// is set.
				if (results.Summary)
				{
					pResultsDocs.Add(svmResultsDialog.Summary);
				}
				if (results.DescriptiveStatistics)
				{
					pResultsDocs.Add(svmResultsDialog.DescriptiveStat);
				}
				if (results.Model)
				{
					pResultsDocs.Add(svmResultsDialog.Model);
				}
				// These flags change what the prediction spreadsheet holds, so they are set before
				// PrintPredictions is read below.
				if (results.IncludeInputs)
				{
					svmResultsDialog.IncludeInputs = 1;
				}
				if (results.IncludeOutputs)
				{
					svmResultsDialog.IncludeOutputs = 1;
				}
				if (results.IncludePredictions)
				{
					svmResultsDialog.IncludePredictions = 1;
				}
				if (results.IncludeResiduals)
				{
					svmResultsDialog.IncludeResiduals = 1;
				}
				if (results.IncludeConfidence)
				{
					svmResultsDialog.IncludeConfidence = 1;
				}
				if (results.Histograms)
				{
					pResultsDocs.Add(svmResultsDialog.Histograms);
				}
				// The predictions document is built once and serves both uses: the downstream
				// output when predicted values are the chosen output type, and the results
				// collection when requested.
				if (results.PredictionsSpreadsheet || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
				{
					object doc = svmResultsDialog.PrintPredictions;
					if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
					{
						ppOutputData = GenerateDownstreamDoc(doc);
					}
					if (results.PredictionsSpreadsheet)
					{
						pResultsDocs.Add(doc);
					}
					doc = null;
				}
				// Saving needs both the option and a non-empty variable list from the save dialog.
				if (results.SavePredictionsAndResiduals && !string.IsNullOrEmpty(results.SavedVariables))
				{
					svmResultsDialog.ResultsVariables = results.SavedVariables;
					pResultsDocs.Add(svmResultsDialog.SavePredictionsAndResiduals);
				}

				// Each graph needs its axis selection set before the plot is read; the plot is
				// added only when its option is set.
				if (!string.IsNullOrEmpty(results.SelectedItemX))
				{
					svmResultsDialog.set_SelectedItemX(results.SelectedItemX);
					if (results.HistogramsOfX)
					{
						pResultsDocs.Add(svmResultsDialog.PlotHistogramsOfX);
					}
				}
				if (!string.IsNullOrEmpty(results.SelectedItemsY))
				{
					svmResultsDialog.set_SelectedItemsY(results.SelectedItemsY);
					if (results.GraphsOfXY)
					{
						pResultsDocs.Add(svmResultsDialog.Plot2DGraphOfXAndY);
					}
				}
				if (!string.IsNullOrEmpty(results.SelectedItemZ))
				{
					svmResultsDialog.set_SelectedItemZ(results.SelectedItemZ);
					if (results.GraphsOfXYZ)
					{
						pResultsDocs.Add(svmResultsDialog.Plot3DGraphOfXYZ);
					}
				}
				if (results.IncludeCaseNames)
				{
					svmResultsDialog.IncludeCaseNames = 1;
				}
				///Code generator
				if (sumDepVariables == 1)
				{
					if (results.PMML)
					{
						pResultsDocs.Add(svmResultsDialog.CodeGeneratorPMML);
					}
					if (results.CPP)
					{
						pResultsDocs.Add(svmResultsDialog.CodeGeneratorCLang);
					}
					if (results.SVB)
					{
						pResultsDocs.Add(svmResultsDialog.CodeGeneratorSVB);
					}
					if (results.PMML4_2)
					{
						pResultsDocs.Add(svmResultsDialog.CodeGeneratorPMML4_2);
					}
					// The PMML node is always refreshed, whether or not PMML output was requested:
					// all text of the document at index 1 of the PMML output is taken and passed
					// to CreatePMMLNode.
					Report pmmlreport = (svmResultsDialog.CodeGeneratorPMML as StaDocuments)[1] as Report;
					pmmlreport.SelectAll();
					object codepmml = pmmlreport.SelectionText;


					CreatePMMLNode(DataMiner, pThisNode, ref codepmml, null, true, null, null, null);


					// PMML 4.2 is loaded into the node only when GenerateLatestPMMLOnThePMMLNode
					// returns true for it.
					if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
					{
						LoadPMML4_2(pThisNode, (svmResultsDialog.CodeGeneratorPMML4_2 as StaDocuments));
					}
				}
				//Keep Dialog in results from losing scope
				GC.KeepAlive(run);
			}

			catch (Exception ex)
			{
				// Callers get a plain Exception holding only the message; the original exception
				// type, such as COMException with its error code, is not passed on.
				throw new Exception(ex.Message);
			}
			finally
			{
				// Forces a collection and waits for finalizers so unreferenced COM wrappers from
				// the run are finalized before the method returns, whether or not it failed.
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}
	}
}
