/*
 * Implements a Data Miner analysis node that runs single-sample t-tests. An edit dialog works on a
 * copy of the node's parameters, and two event handlers fill in the variable list and per-variable
 * reference constants through host dialogs. Execution configures and runs the host Basic
 * Statistics analysis from those parameters, adds the chosen result documents, and for the summary
 * output type also builds the downstream dataset from the t-test table. Parameters must be
 * non-null when ExecuteModelBase runs, because it reads Parameters.Specifications without a check.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using STATISTICA;
using STABasicStatistics;
using AlreRen.DataMinerNodes.ViewModel.T_Test;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using Module = AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single.Module;
using BasSingleTTests = AlreRen.DataMinerNodes.ViewModel.BasSingleTTests;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// Exposed to COM under a fixed GUID that matches the string returned by CLSID; with
	/// ClassInterfaceType.None, clients reach it only through the interfaces it implements.
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a1a1-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class T_TestSingleSamples : BasicStatsModelBase, IModelUnitTesting, ITTestSingleSamples, STATISTICADataMiner.IDMNode
	{
		#region Model specific fields
		/// <summary>
		/// Typed view of the base field _Parameters; the getter casts, so it returns null when the
		/// field is null and throws InvalidCastException if the field holds another type.
		/// </summary>
		private BasSingleTTests Parameters
		{
			get { return (BasSingleTTests)_Parameters; }
			set { _Parameters = value; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Must match the Guid attribute on the class, with braces added.
		/// </summary>
		public string CLSID { get { return "{c9e2a1a1-3d45-11d4-9ff4-00c04fa0d540}"; } }

		public override ViewModelMainBase NewParameters { get { return new BasSingleTTests(); } }

		public override void event_SelectVariables(object sender, ViewModelEventArgs e)
		{
			// Runs only when the helper, the node pointer and at least one input source exist; if
			// any is missing, or the input structure can't be read, it shows the
			// spreadsheet-structure error instead.
			if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
			{
				var specs = (SingleSampleTTestSpecs)e.Parameters;
				bool paired;
				var inputDescriptor = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out paired);
				if (inputDescriptor != null)
				{
					var numVariables = inputDescriptor.NumberOfVariables;

					// Seeds the dialog with the current selection; the same object receives the
					// new selection by ref.
					object previousSelection = specs.FirstVariableString;
					var hwnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
					// The loop repeats only while the dialog returns true with a null selection; a
					// false return leaves the specs unchanged and the method returns.
					while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE2, Resource.ID_SELECTVARIABLES, 2, 
                        1, numVariables, ref previousSelection))
					{
						if (previousSelection != null)
						{
							specs.ResetDisplayOnVariableSelection();
							specs.FirstVariableString = previousSelection as string;
							// The number of selected variables sizes the constants array: three
							// variables give a new double[3] of zeros, unless the existing array
							// already has length 3, in which case its values are kept.
							int numberofGroups = NumberOfVariablesSpecifiedBy(specs.FirstVariableString);
							if (specs.UserDefinedConstantsArray == null)
                                // create array with size equal to selected variables and default value(0)
								specs.UserDefinedConstantsArray = new double[numberofGroups];
							else if (specs.UserDefinedConstantsArray.Length != numberofGroups)
								// create array with size equal to selected variables and default value(0)
								specs.UserDefinedConstantsArray = new double[numberofGroups];
							// Turns the multiple-constants button back on when that reference mode
							// is already chosen.
							if (specs.ReferenceValues == ReferenceValues.MultipleConstants && specs.EnableSpecifyMultipleConstantsButton == false)
							{
								specs.EnableSpecifyMultipleConstantsButton = true;
							}
							// One variable clears MultipleDependents and two or more set it.
							if (numberofGroups > 1)
							{
								specs.MultipleDependents = true;
							}
							else
							{
								specs.MultipleDependents = false;
							}
							// Stops after the first non-null selection.
							break;
						}
					}
					return;
				}
			}
			ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
		}

		public void Parameters_event_SpecifyReferenceValues(object sender, EventArgs e)
		{
			// Same guard and error path as event_SelectVariables.
			if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
			{
				var specs = (SingleSampleTTestSpecs)((ViewModelEventArgs)e).Parameters;
				bool paired;
				var inputDescriptor = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out paired);
				if (inputDescriptor != null)
				{
					// calculating 'col' for valuesStr formatting
					var col = 0;
					short wndPosX = 0;
					// Bounds handed to the host dialog for entered values.
					var dLowLim = -9.99e+08;
					var dHightLim = 9.99e+08;
					short decimalDigits = 3;
					short id = 1539;
					short isDicechosen = 0;
					var valuesStrlen = 8;
					var bool_defaultValue = 0.0;

					var vars = VariablesStringToArray(specs.FirstVariableString);
					// If VariablesStringToArray returns null, the count is zero and both loops
					// below do nothing.
					var numberOfVariables = vars?.Length ?? 0;

					string valuesStr = "";

					// The current constants go in by ref, and the dialog may replace them.
					object refValues = specs.UserDefinedConstantsArray;

					// col ends as the longest name length; for example, names "Age" and "Weight"
					// give 6.
					for (var i = 0; i < numberOfVariables; i++)
					{
						if (col < vars[i].Length)
						{
							col = vars[i].Length;
						}
					}
					valuesStrlen = col;
					// Each name goes through Funcs.string_Load with a space-filled buffer of width
					// col, and the results are concatenated; valuesStrlen passes that width to the
					// dialog.
					for (var i = 0; i < numberOfVariables; i++)
					{
						var oneVal = new string(' ', col);
						oneVal = Funcs.string_Load(vars[i].ToArray(), oneVal.ToArray());
						valuesStr += oneVal;
					}

					var hwnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

					DataMinerHelper.ReferenceValuesDialog(ThisNodePtr, (int)hwnd, wndPosX, numberOfVariables, (short)1, valuesStr, valuesStrlen, ref refValues, dLowLim, 
                        dHightLim, decimalDigits, bool_defaultValue, isDicechosen, Resource.ID_RVD_TITLE, id, Resource.ID_RVD_HELPTEXT);

					// A null result keeps the stored constants; otherwise the returned COM array
					// is converted to double[].
					if (refValues != null)
					{
						var refValuesArray = SupportFunctions.ConvertToArray<double>(refValues);
						specs.UserDefinedConstantsArray = refValuesArray;
					}
					return;
				}
			}
			ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
		}

		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			// Both flags stay false unless the dialog returns true.
			bChangesMade = false;
			bOutputDatasetChanged = false;

			// The dialog edits a copy, so a cancelled dialog leaves Parameters untouched.
			BasSingleTTests clonedParameters = new BasSingleTTests();
			if (Parameters != null) { clonedParameters = (BasSingleTTests)Parameters.CreateCopy(); }
			// Connects the copy to this node before it becomes the dialog's data context.
			clonedParameters.WireCommands(this);

            // Weights count as selected when the input has case weights enabled or the stored
            // weight variable is enabled.
            var inputDescriptor = Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr);
            if (inputDescriptor.CaseWeight.Enabled)
            {
                clonedParameters.Specifications.WtsSelected = true;
            }
			else if (clonedParameters.WeightVariable != null && clonedParameters.WeightVariable.Enabled)
			{
				clonedParameters.Specifications.WtsSelected = true;
			}
			else { clonedParameters.Specifications.WtsSelected = false; }
			
			Module dlg = new Module();
			dlg.DataContext = clonedParameters;
			var dialogResult = dlg.ShowDialog(HWNDParent, this);
			if (dialogResult.HasValue && dialogResult.Value != false)
			{
				// Only a true result replaces Parameters with the edited copy and reports both
				// changes.
				Parameters = (BasSingleTTests)dlg.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
		}
		#endregion

		#region IDMNode members
		public STATISTICADataMiner.DMNodeType NodeType { get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; } }

		/// <summary>
		/// Accepts one input, and ExecuteModelBase reads a descriptor only from a one-element
		/// array.
		/// </summary>
		public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode) { return 1; }

		public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }

		public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, Object inputDescriptorArray,
			StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;
			// A null input or a non-array input ends execution with no output.
			if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
			{
				ppOutputData = null;
				return;
			}

			InputDescriptor inputDescriptor = null;
			// Other lengths leave the descriptor null. GetLowerBound is used because COM arrays
			// need not start at zero.
			if (((Array)inputDescriptorArray).Length == 1)
				inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
			var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_BasicStatistics, inputDescriptor);
			var basStartup = (BasStartup)analysis.Dialog;
			// Selects the single-sample t-test option before Run, after which analysis.Dialog is
			// cast to the t-test dialog below.
			basStartup.Statistics = BasicStatisticsConstants.StaBasicStatisticsConstants_TTestSingleSamples;
			analysis.Run();

			// An error is recorded here and thrown only after the cleanup at the end.
			string exceptionResult = "";

			string tmpStr = Parameters.Specifications.FirstVariableString;
			if (String.IsNullOrEmpty(tmpStr))
			{
				exceptionResult = ErrorMessages.VARIABLES_NOT_SELECTED;
			}
			else
			{
				STABasicStatistics.BasSingleTTests singleTTests = (STABasicStatistics.BasSingleTTests)analysis.Dialog;
				singleTTests.set_Variables(tmpStr);

				// Case weights and selection conditions are applied first, so
				// analysis.CaseWeight.Enabled then decides WtsSelected.
				CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, ((ViewModelMainBase)Parameters).WeightVariable,
					Parameters.Specifications.UsePreviousVariableSelection);

				SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

				Parameters.Specifications.WtsSelected = analysis.CaseWeight.Enabled;
				if (Parameters.Specifications.WtsSelected)
				{
					// The degrees-of-freedom flags form an exclusive pair; with weighted moments
					// off, neither is set.
					singleTTests.WeightedMoments = (Parameters.Specifications.WghtdMomnts) ? 1 : 0;
					if (Parameters.Specifications.WghtdMomnts)
					{
						if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
						{
							singleTTests.DfEqualsWMinus1 = 1;
							singleTTests.DfEqualsNMinus1 = 0;
						}
						else
						{
							singleTTests.DfEqualsNMinus1 = 1;
							singleTTests.DfEqualsWMinus1 = 0;
						}
					}
				}
				else
				{
					analysis.CaseWeight.Enabled = false;
				}

				// Pairwise deletion is used when chosen, casewise otherwise, with exactly one flag
				// of the pair set to 1.
				if (Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
				{
					singleTTests.PairwiseDeletionOfMD = 1;
					singleTTests.CasewiseDeletionOfMD = 0;
				}
				else
				{
					singleTTests.CasewiseDeletionOfMD = 1;
					singleTTests.PairwiseDeletionOfMD = 0;
				}

				singleTTests.ConfLimitsForMeans = Parameters.Specifications.ConfidenceIntervalForEstimates ? 1 : 0;
				singleTTests.DisplayLongVariableNames = Parameters.Specifications.DisplayLongVariableNames ? 1 : 0;
				if (Parameters.Specifications.ConfidenceIntervalForEstimates)
				{
					// Levels outside 0 to 100 fall back to 95; for example, 120 becomes 95.0 while
					// 90 passes through.
					if (Parameters.Specifications.ConfidenceLimitForEstimates >= 0.0 && Parameters.Specifications.ConfidenceLimitForEstimates <= 100.0)
					{
						singleTTests.ConfidenceLevel = Parameters.Specifications.ConfidenceLimitForEstimates;
					}
					else
					{
						singleTTests.ConfidenceLevel = 95.0;
					}
				}
				// Either the single constant or the user-defined constants are tested, never both.
				if (Parameters.Specifications.TestMeansAgainstConstant)
				{
					singleTTests.TestMeansAgainstConstant = 1;
					singleTTests.TestMeansAgainstUserDefinedConstants = 0;
					singleTTests.Constant = Parameters.Specifications.Constant;
				}
				else
				{
					singleTTests.TestMeansAgainstUserDefinedConstants = 1;
					singleTTests.TestMeansAgainstConstant = 0;
					singleTTests.UserDefinedConstants = Parameters.Specifications.UserDefinedConstants;
				}
				singleTTests.PLevelForHighlighting = Parameters.Specifications.PLevelForHighlighting;
				// The multivariate flag is written only when the Hotelling option is enabled;
				// otherwise the dialog keeps its own value.
				if (Parameters.Specifications.EnableMultivariateHotellingsTSquare)
				{
					singleTTests.MultivariateTest = (Parameters.Specifications.HotellingsTSquare) ? 1 : 0;
				}

				// The t-test table is fetched once when either use needs it: it feeds the
				// downstream dataset only for the summary output type and is added to the results
				// only when SummaryTTests is set.
				if ((Parameters.Specifications.SummaryTTests) || (Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests))
				{
					object oTTests = singleTTests.TTests;
					if (Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
					{
						ppOutputData = GenerateDownstreamDoc(oTTests);
					}

					if (Parameters.Specifications.SummaryTTests)
					{
						pResultsDocs.Add(oTTests);
					}
					oTTests = null;
				}
				if (Parameters.Specifications.Histograms)
				{
					pResultsDocs.Add(singleTTests.Histograms);
				}
				// The plots below are produced only when NotUsingWghtdMomnts is set.
				if (Parameters.Specifications.NotUsingWghtdMomnts)
				{
					if (Parameters.Specifications.BoxWhiskerPlot)
					{
						// Style codes: 1 by default, 2 for Mean/SE/SD, 3 for Mean/SD, 4 for
						// Mean/SE; the code is set as ResultsOption before the plot is requested.
						int boxWhisker_id = 1;
						if (Parameters.Specifications.BoxWhisker == AlreRen.DataMinerNodes.ViewModel.BoxWhisker.Mean_SE_SD)
						{
							boxWhisker_id = 2;
						}
						else if (Parameters.Specifications.BoxWhisker == AlreRen.DataMinerNodes.ViewModel.BoxWhisker.Mean_SD)
						{
							boxWhisker_id = 3;
						}
						else if (Parameters.Specifications.BoxWhisker == AlreRen.DataMinerNodes.ViewModel.BoxWhisker.Mean_SE)
						{
							boxWhisker_id = 4;
						}
						singleTTests.ResultsOption = boxWhisker_id;
						pResultsDocs.Add(singleTTests.BoxWhiskerPlot);
					}
					if (Parameters.Specifications.NormalPlots)
					{
						pResultsDocs.Add(singleTTests.NormalProbabilityPlots);
					}
					if (Parameters.Specifications.HalfNormalPlots)
					{
						pResultsDocs.Add(singleTTests.HalfNormalProbabilityPlots);
					}
					if (Parameters.Specifications.DetrendedNormalPlots)
					{
						pResultsDocs.Add(singleTTests.DetrendedNormalProbabilityPlots);
					}
				}
			}
			// Keeps the analysis object reachable up to this point, then forces a collection and
			// waits for finalizers, so pending wrappers are finalized before the method leaves.
			GC.KeepAlive(analysis);
			GC.Collect();
			GC.WaitForPendingFinalizers();

			// Raised with E_FAIL only after cleanup, so a missing variable list still releases the
			// analysis first.
			if (exceptionResult != "") { throw new System.Runtime.InteropServices.COMException(exceptionResult, ComExceptionCodes.E_FAIL); }
		}
		#endregion
	}
}
