/*
 * Runs a nonparametric Kruskal-Wallis comparison of independent groups as a COM-visible data miner
 * node, and lets the user set it up through WPF dialogs. Edit works on a copy of the parameter
 * view model and routes its button events to the variable-selection and box-whisker handlers here;
 * the copy replaces the stored parameters only when the main dialog returns true.
 * CheckAndDeleteNodeSpecifications checks that the stored plot variable lists still fit the input
 * data. ExecuteModelBase reads one input descriptor, runs the STATISTICA nonparametrics analysis
 * and adds the chosen result documents, and never produces an output dataset.
 */
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;


using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.MultipleIndependent {
	/// <summary>
	/// The Guid matches the string returned by CLSID, so COM and the data miner host see the same
	/// class identity.
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a28e-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MultipleIndependent : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
	{
		/// <summary>
		/// Typed view of the base class's _Parameters; the getter casts, so setting a different
		/// view model type would make later reads throw InvalidCastException.
		/// </summary>
		AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent Parameters
		{
			get{ return (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent)_Parameters; }
			set { _Parameters = value; }
		}
		
		public string CLSID  { get { return "{c9e2a28e-3d45-11d4-9ff4-00c04fa0d540}"; } }
		/// <summary>
		/// Returns a fresh default parameter set on every read, not the one currently stored.
		/// </summary>
		public override ViewModelMainBase NewParameters{  get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent(); } }

		/// <summary>
		/// Returns false when there is no input data source. With bDeleteSpecsBasedOnData false, it
		/// also returns false at the first plot list that fails the check. With it true, failing
		/// lists are set to null and the method returns true. Property-change events are turned off
		/// only in delete mode, and the false returns happen only outside it, so events are never
		/// left disabled on return.
		/// </summary>
		public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
		{
			base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);

			bool bIsVirtual = false;
			global::STATISTICA.InputSpreadsheet inputData = null;
			if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
			{
				// Reads the structure of input source 1 only; any other inputs are not checked.
				inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsVirtual);
			}
			else
			{
				return false;
			}

			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications specs =
				(AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)(((AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase)parameter).QuickSpecifications);

			bool bOnPropertyEventsEnabled = true;

			if (bDeleteSpecsBasedOnData)
			{
				// Keeps the previous event state so the restore further down puts back what was
				// there, not simply true.
				bOnPropertyEventsEnabled = specs.EnableOnProperyChangeEvents(false);
			}


			// The third argument is the inverse of delete mode, so the same check runs with
			// different behaviour when it only validates and when it clears lists.
			if (!CheckVariables(ref inputData, specs.BoxWhiskerPlotVariableList, !bDeleteSpecsBasedOnData))
			{
				if (bDeleteSpecsBasedOnData)
				{
					specs.BoxWhiskerPlotVariableList = null;
				}
				else
					return false;
			}

			if (!CheckVariables(ref inputData, specs.CategorizedHistogramVariableList, !bDeleteSpecsBasedOnData))
			{
				if (bDeleteSpecsBasedOnData)
				{
					specs.CategorizedHistogramVariableList = null;
				}
				else
					return false;
			}

			// Restores events only in delete mode, matching the one place they were turned off.
			if (bDeleteSpecsBasedOnData)
			{
				specs.EnableOnProperyChangeEvents(bOnPropertyEventsEnabled);
			}

			return true;
		}

		/// <summary>
		/// Handles the main dialog's variable button. It does nothing when the node has no input
		/// source, and shows an error when the spreadsheet structure can't be read, including when
		/// reading it throws.
		/// </summary>
		void SelectVariablesCommandMethod(object sender, EventArgs e)
		{
			bool bIsVirtual = false;
			global::STATISTICA.InputSpreadsheet inputData;
			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent Params = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;

			if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
			{
				try
				{
					inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsVirtual);
				}
				catch (Exception)
				{
					inputData = null;
				}
				if (inputData == null)
				{
					ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}
				int num = inputData.NumberOfVariables;
				// The current selections are passed by ref as the dialog's starting values and are
				// overwritten only if the dialog returns true.
				object firstVariableString = Params.Specifications.FirstVariableString;
				object secondVariableString = Params.Specifications.SecondVariableString;

				// The dialog is parented to the native handle of the WPF window holding the
				// clicked control.
				IntPtr HWND = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
				if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)HWND, FLAGFOR_VARIABLE_DIALOG, false, null,
					Resource.ID_COMPAREMULTIPLEINDEPENDENT_VARIABLESELECTION_TITLE,
					Resource.ID_COMPAREMULTIPLEINDEPENDENT_DEPENDENTVARIABLES, 2, 1, num, ref firstVariableString,
					Resource.ID_COMPAREMULTIPLEINDEPENDENT_GROUPINGVARIABLE, 1, 1, 1, ref secondVariableString))
				{
					// The display is reset before the new variable strings are stored. A returned
					// value that is not a string is stored as null because of the as casts.
					Params.Specifications.ResetDisplayOnVariableSelection();
					Params.Specifications.FirstVariableString = firstVariableString as String;
					Params.Specifications.SecondVariableString = secondVariableString as String;
				}
			}
		}

		/// <summary>
		/// Unlike SelectVariablesCommandMethod, this reads the input structure without first
		/// checking the source count or catching exceptions; a null result still shows the error
		/// message.
		/// </summary>
		void SelectBoxPlotVariablesCommandMethod(object sender, EventArgs e)
		{
			bool bIsVirtual = false;

			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications parameter =
				(AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)(((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters);

			global::STATISTICA.InputSpreadsheet inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsVirtual);
			if (inputData == null)
			{
				ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			int nVariables = inputData.NumberOfVariables;
			// The stored list goes into the dialog by ref as its initial selection and comes back
			// as the user's choice.
			object oVarArray = parameter.BoxWhiskerPlotVariableList;

			IntPtr HWND = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
			
			if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWND, 1, null,
				Resource.ID_COMPAREMULTIPLEINDEPENDENT_BOXWHISKERPLOT, Resource.ID_SELECTEDPLOTVARIABLES, 0, 1, nVariables, ref oVarArray))
			{
				// The dialog hands back variable indexes; they are turned into names against the
				// current input structure before storing, and a null conversion leaves the old
				// list in place.
				int[] piVarArray = SupportFunctions.ConvertToArray<int>(oVarArray);
				if (piVarArray != null)
				{
					parameter.BoxWhiskerPlotVariableList = VariableIndexesToVariableNames(piVarArray, inputData, 0);
				}
			}
		}

		/// <summary>
		/// Mirrors SelectBoxPlotVariablesCommandMethod, but reads and writes the categorized
		/// histogram list and uses the histogram dialog title.
		/// </summary>
		void SelectCategorizedHistogramVariablesCommandMethod(object sender, EventArgs e)
		{
			bool bIsVirtual = false;

			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications parameter =
				(AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)(((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters);

			global::STATISTICA.InputSpreadsheet inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsVirtual);
			
			if (inputData == null)
			{
				ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			int nVariables = inputData.NumberOfVariables;
			object oVarArray = parameter.CategorizedHistogramVariableList;

			IntPtr HWND = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
			if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWND, 1, null,
				Resource.ID_COMPAREMULTIPLEINDEPENDENT_CATEGORIZEDHISTOGRAMPLOT, Resource.ID_SELECTEDPLOTVARIABLES, 0, 1, nVariables, ref oVarArray))
			{
				int[] piVarArray = SupportFunctions.ConvertToArray<int>(oVarArray);
				if (piVarArray != null)
				{
					parameter.CategorizedHistogramVariableList = VariableIndexesToVariableNames(piVarArray, inputData, 0);
				}
			}
		}

		/// <summary>
		/// Opens the box-whisker type dialog bound to the same specifications object the main
		/// dialog edits. Its changes therefore go into the parameter copy and are kept or dropped
		/// together with the main dialog's result; this method ignores the dialog's own result.
		/// </summary>
		void BoxWhiskerPlotCommandMethod(object sender, EventArgs e)
		{
			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications parameter =
				(AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)(((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters);
			
			Window thisWindow = FindParent<Window>((FrameworkElement)sender);
			BoxWhiskerType dialog = new BoxWhiskerType()
			{
				DataContext = parameter,
				Owner = thisWindow
			};
			dialog.ShowDialog(HWNDParent, this);
		}

		/// <summary>
		/// Bound to the box-whisker dialog's OK button. It sets DialogResult to true on the window
		/// that holds the button, and does nothing if no window is found.
		/// </summary>
		void BoxWhiskerPlotDialogOKCommandMethod(object sender, EventArgs e)
		{
			Window win = ModelBase.FindParent<Window>((FrameworkElement)sender);
			if (win != null)
			{
				win.DialogResult = true;
				win.Close();
			}
		}

		/// <summary>
		/// Both out flags stay false unless the dialog returns true. A cancelled or closed dialog
		/// leaves Parameters untouched, because all edits went into ParamCopy.
		/// </summary>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			//Create buffer copy of parameter set
			AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent ParamCopy = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent)Parameters.CreateCopy();

			// Commands are wired before the event handlers are added and before the window is
			// shown, so every button on the copy reaches this model.
			ParamCopy.WireCommands(this);

			((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)ParamCopy.Specifications).event_SelectVariablesClicked += new EventHandler(SelectVariablesCommandMethod);
			((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)ParamCopy.Specifications).event_SelectBoxPlotVariablesClicked += new EventHandler(SelectBoxPlotVariablesCommandMethod);
			((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)ParamCopy.Specifications).event_SelectCategorizedHistogramVariablesClicked += new EventHandler(SelectCategorizedHistogramVariablesCommandMethod);
			((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)ParamCopy.Specifications).event_BoxWhiskerPlotClicked += new EventHandler(BoxWhiskerPlotCommandMethod);
			((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)ParamCopy.Specifications).event_BoxWhiskerPlotDialogOKClicked += new EventHandler(BoxWhiskerPlotDialogOKCommandMethod);

			AlreRen.DataMinerNodes.View.MultipleIndependent viewWindow = new AlreRen.DataMinerNodes.View.MultipleIndependent();
			viewWindow.DataContext = ParamCopy;

			bool? res = viewWindow.ShowDialog(this.HWNDParent, this);
			// A null result, from a dialog closed without a result, counts as a cancel.
			if (res != null && res.Value)
			{
				// Stores the window's DataContext, which is ParamCopy unless the view replaced it.
				this.Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependent)viewWindow.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
			else
			{
				bOutputDatasetChanged = false;
			}
		}

		/// <summary>
		/// Needs exactly one input descriptor; in every path ppOutputData ends as null, so the node
		/// adds result documents but passes no dataset downstream.
		/// </summary>
		public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
		{
			// Rejects a null input and any value whose base type is not System.Array, such as a
			// non-array COM variant.
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
			{
				ppOutputData = null;
				return;
			}

			global::STATISTICA.InputDescriptor inputDescriptor = null;
			// Exactly one input descriptor is used; with zero or several, inputDescriptor stays
			// null and the run ends with no results and no output data.
			if (((System.Array)inputDescriptorArray).Length == 1)
			{
				// Reads the element at GetLowerBound(0), not at index 0, so an array from COM with
				// a non-zero lower bound is still read correctly.
				inputDescriptor = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
			}
			if (inputDescriptor == null)
			{
				ppOutputData = null;
				return;
			}

			global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.STAANALYSIS_NONPARAMETRICS, inputDescriptor);
			// The startup dialog selects the Kruskal-Wallis test; after Run, analysis.Dialog is
			// the Kruskal-Wallis dialog, which is why the second cast comes after Run.
			STANonparametrics.NonStartup startup = (STANonparametrics.NonStartup)analysis.Dialog;
			startup.NonparametricStatistics = STANonparametrics.NonStatistics.STANONKRUSKALWALLIS;
			analysis.Run();

			STANonparametrics.NonKruskalWallis analysisBasic = (STANonparametrics.NonKruskalWallis)analysis.Dialog;

			string variableString = null;
			// Builds the dependent and grouping list. For example, first "2 3" and second "1" give
			// "2 3 | 1"; a null second string gives "2 3 | ".
			variableString = String.Format("{0} | {1}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);

			// Case weights and selection conditions are applied to the analysis before the
			// variables and codes are set.
			base.CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
			base.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

			if (variableString != null)
			{
				// Variables are set, and results produced, only when the input descriptor has
				// categorical predictors or a grouping variable was chosen; otherwise no result
				// documents are added.
				if (inputDescriptor.CategoricalPredictorsString.Length > 0 || Parameters.Specifications.SecondVariableString != null)
				{
					analysisBasic.set_Variables(variableString);

					// An empty or missing grouping code defaults to "*". It is written back into
					// Parameters, so it stays after this run.
					if (Parameters.Specifications.SecondVariableCode == null || Parameters.Specifications.SecondVariableCode.Length == 0)
					{
						Parameters.Specifications.SecondVariableCode = "*";
					}

					if (Parameters.Specifications.SecondVariableCode != null && Parameters.Specifications.SecondVariableCode.Length > 0)
					{
						analysisBasic.set_Codes(Parameters.Specifications.SecondVariableCode);
					}

					// The p-level threshold is copied from the specifications before any result
					// document is requested.
					analysisBasic.PLevelForHighlighting = ((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).PValueForHighLighting;

					if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).SummaryKruskalWallis)
					{
						pResultsDocs.Add(analysisBasic.Summary);
					}

					if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).MultipleComparisonsOfMeans)
					{
						pResultsDocs.Add(analysisBasic.MultipleComparisons);
					}

					if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BoxWhiskerPlotByGroup)
					{
						if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BoxWhiskerPlotVariableList != null &&
							((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BoxWhiskerPlotVariableList.Length > 0)
						{
							analysisBasic.ResultsVariables =
								VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BoxWhiskerPlotVariableList, DataMiner, pThisNode);

							// The four plot-type flags are tested in order and each one overwrites
							// ResultsOption. If more than one is set, the last true flag wins:
							// MeanSESD and MeanSESE together give 4.
							if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BWPlotTypeMedianQR)
							{
								analysisBasic.ResultsOption = 1; 
							}

							if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BWPlotTypeMeanSESD)
							{
								analysisBasic.ResultsOption = 2;
							}

							if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BWPlotTypeMeanSDSD)
							{
								analysisBasic.ResultsOption = 3;
							}

							if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).BWPlotTypeMeanSESE)
							{
								analysisBasic.ResultsOption = 4;
							}
						}

						// The box-whisker plot is added even when no plot variables were chosen;
						// ResultsVariables and ResultsOption then keep whatever values the dialog
						// already holds.
						pResultsDocs.Add(analysisBasic.BoxWhiskerPlot);
					}

					if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).CategorizedHistogramByGroup)
					{
						if (((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).CategorizedHistogramVariableList != null &&
							((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).CategorizedHistogramVariableList.Length > 0)
						{
							// ResultsVariables is shared with the box-whisker plot. Setting it
							// here after the box plot was added overrides the plot variables for
							// the histogram only. ResultsOption is not reset, so a value set for
							// the box plot is still in place here.
							analysisBasic.ResultsVariables =
								VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpecifications)Parameters.Specifications).CategorizedHistogramVariableList, DataMiner, pThisNode);
						}

						pResultsDocs.Add(analysisBasic.CategorizedHistogram);
					}
				}
			}

			ppOutputData = null;
			
			// Keeps the analysis object reachable until every result document has been taken from
			// its dialog.
			GC.KeepAlive(analysis);
		}

		/// <summary>
		/// Reports the node to the data miner host as an analysis node.
		/// </summary>
		public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
	}
}
