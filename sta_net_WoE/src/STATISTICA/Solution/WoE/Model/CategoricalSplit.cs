/*
 * Lets a user regroup the categories of one categorical predictor in a modal dialog and recomputes
 * weight-of-evidence statistics through the analysis object held by the model. Show prepares a
 * view-model either from the saved custom split or from the analysis crosstab. On OK it stores the
 * split, Gini and information value on the predictor; on cancel it pushes a stored grouping back
 * to the analysis. CategoricalSplitTable is the shared path: it builds cells from a crosstab when
 * needed, writes the grouping into a new text spreadsheet, sends it to the analysis and reads
 * per-group and overall statistics back. A second class switches the application's progress bar
 * off and later restores it.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using System.Windows.Interop;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Collections.ObjectModel;
using System.Globalization;
using SolteNor;
using STAITrees;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
	/// <summary>
	/// The Categorical Split class.
	/// </summary>
	class CategoricalSplit
	{
		private AlreRen.STATISTICA.Solution.WoE.Model.Model m_Model;

		/// <summary>
		/// The direct cast throws InvalidCastException when the model passed to the constructor is
		/// not a WoEModel.
		/// </summary>
		private WoE.Model.WoEModel WoEModel { get { return (WoEModel)m_Model; } }

		internal CategoricalSplit(Model model)
		{
			m_Model = model;
		}

		/// <summary>
		/// Show Categorical Split dialog for with predictor variable in it.
		/// </summary>
		/// <param name="parentwindowhandle">Parent Window Handle.</param>
		/// <param name="grouptype">Group Type.</param>
		/// <param name="pvi">Predictor Var Info.</param>
		/// <param name="isWoEDeploymentNode">Is WoE Deployment node or not.</param>
		internal bool Show(object parent, IntPtr parentwindowhandle, GroupType grouptype, PredictorVarInfo pvi, bool isWoEDeploymentNode)
		{
			// parameters is what the dialog edits; parameters1 keeps the grouping that the cancel
			// branch pushes back to the analysis.
			WoE.ViewModel.CategoricalSplit parameters = null;
			WoE.ViewModel.CategoricalSplit parameters1 = null;
			// The dialog edits the object returned by Copy rather than pvi.CategoricalSplit, so
			// the saved split changes only on OK.
			if (grouptype == GroupType.Custom && pvi.CategoricalSplit != null)
			{
				parameters = pvi.CategoricalSplit.Copy();
			}
			else
			{
				parameters = new WoE.ViewModel.CategoricalSplit { VariableName = pvi.Name };
				if (grouptype != GroupType.Custom)
				{
					// For a non-custom group type, the custom grouping is read first and kept in
					// parameters1 for cancel, then rebuilt for the requested type; passing nrows 0
					// makes CategoricalSplitTable always rebuild from the crosstab.
					CategoricalSplitTable(parent, GroupType.Custom, 0, 0, ref parameters, true);
					parameters1 = parameters.Copy();
				}
				CategoricalSplitTable(parent, grouptype, 0, 0, ref parameters, true);
				if (parameters1 == null)
					parameters1 = parameters.Copy();
			}
			//Bug 99516
			parameters.CustomCategoricalSplitComments = pvi.CustomCategoricalSplitComments;
			// The comments live only on the view-model while the dialog is open; both branches
			// below write them back to pvi.
			pvi.CustomCategoricalSplitComments = null;
			parameters.WireCommands(null, pvi.Name, isWoEDeploymentNode);
			// Compute, OnOK and OnCancel commands from the dialog reach this class through this
			// event.
			parameters.HandleCommand += parameters_HandleCommand;

			View.CategoricalSplit categoricalSplit = new View.CategoricalSplit();
			// Setting the native owner keeps the modal WPF window tied to the hosting parent
			// window.
			var wih = new WindowInteropHelper(categoricalSplit) { Owner = parentwindowhandle };//Bug 94222
			categoricalSplit.DataContext = parameters;
			// ShowDialog returns true only when the handler sets DialogResult for OnOK.
			bool? bSave = categoricalSplit.ShowDialog();
			categoricalSplit.ShowInTaskbar = false;
			if (bSave.HasValue && bSave.Value)
			{
				if (parameters.IsDefined)
				{
					pvi.CategoricalSplit = parameters;
				}
				else
				{
					// An undefined grouping clears the custom split instead of storing an empty
					// one.
					pvi.CategoricalSplit = null;
				}
				// Invariant culture keeps '.' as the decimal separator; a NaN statistic is stored
				// as "NaN".
				pvi.SomersD = parameters.OverallGini.ToString(CultureInfo.InvariantCulture);
				pvi.Importance = parameters.OverallInformationValue.ToString(CultureInfo.InvariantCulture);
				//Bug 99516
				pvi.CustomCategoricalSplitComments = parameters.CustomCategoricalSplitComments;

				return true;
			}
			else
			{
				// parameters1 is null only when an existing custom split was copied, so the
				// fallback pvi.CategoricalSplit is non-null here.
				if (parameters1 != null)
					parameters = parameters1;
				else
					parameters = pvi.CategoricalSplit;
				parameters.VariableName = pvi.Name;
				int iNumOfCategories = 0;
				int iNumOfBadCategories = 0;
				// The returned group and category counts become nrows and ncols, so the restored
				// grouping is sent to the analysis instead of being re-read from a crosstab.
				parameters.ArrangeGroupsForWoEAlgorithm(out iNumOfCategories, out iNumOfBadCategories);
				CategoricalSplitTable(null, GroupType.Custom, iNumOfCategories, iNumOfBadCategories, ref parameters, false);
				//Bug 99516
				pvi.CustomCategoricalSplitComments = parameters.CustomCategoricalSplitComments;

				return false;
			}
		}

		/// <summary>
		/// Handle commands of the Categorical Split dialog.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void parameters_HandleCommand(object sender, EventArgs e)
		{
			CategoricalSplitEventArgs args = e as CategoricalSplitEventArgs;
			// Events carrying any other argument type are ignored.
			if (args == null)
				return;

			switch (args.Action)
			{
				case CategoricalSplitActions.Compute:
					WoE.ViewModel.CategoricalSplit parameters = args.Parameters;
					// args.Object is expected to be an int[] holding the group count and the
					// largest category count per group.
					int[] size = (int[])args.Object;
					args.ReturnStatus = CategoricalSplitTable(sender, GroupType.Custom, size[0], size[1], ref parameters, false);
					break;
				case CategoricalSplitActions.OnOK:
				case CategoricalSplitActions.OnCancel:
					// Setting DialogResult on the hosting window closes the modal dialog and
					// decides the value ShowDialog returns.
					Window window = NET.Include.ViewModel.ViewModelBase.FindParent<Window>((FrameworkElement)sender);
					window.DialogResult = args.Action == CategoricalSplitActions.OnOK;
					break;
			}
		}

		/// <summary>
		/// Create CWOE Graph.
		/// </summary>
		/// <param name="cs">Categorical Split.</param>
		/// <returns>error message or null.</returns>
		internal string CreateCustomWoEGraphOnCategoricalSplitDialog(ref WoE.ViewModel.CategoricalSplit cs)
		{
			if (WoEModel.WoEAnalysisResultsDialog == null)
				return Messages.ID_WoE_Interaction_Error_NoAnalysis;

			var statTrees = WoEModel.WoEAnalysisResultsDialog;
			// The variable must be selected before CustomWOEGraph is read, because the graph is
			// taken for the selected variable.
			statTrees.WOEVariableSelection = cs.VariableName;
			try
			{
				SolteNor.Graph graphWoE = statTrees.CustomWOEGraph as SolteNor.Graph;
				cs.CategoricalSplitWoEGraphBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(graphWoE, 350, 240, false);
				// The COM reference is released explicitly rather than left to garbage collection.
				Marshal.ReleaseComObject(graphWoE);
				graphWoE = null;
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Build grouping of categories for a nominal or ordinal variable (categorical predictor).
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="grptyp">Group type.</param>
		/// <param name="nrows">Number of groups.</param>
		/// <param name="ncols">Maximum number of categories in a group.</param>
		/// <param name="cs">Categorical Split.</param>
		/// <param name="bInitCatSplitDlg">Whether the dialog is being initialized.</param>
		/// <returns>error message or null.</returns>
		internal string CategoricalSplitTable(object sender, GroupType grptyp, int nrows, int ncols, 
			ref WoE.ViewModel.CategoricalSplit cs, bool bInitCatSplitDlg)
		{
			if (WoEModel.WoEAnalysisResultsDialog == null)
				return Messages.ID_WoE_Interaction_Error_NoAnalysis;

			var statTrees = WoEModel.WoEAnalysisResultsDialog;
			statTrees.WOEVariableSelection = cs.VariableName;
			// A rebuild happens when no group count is supplied or there are no cells;
			// NoRestrictions reads the unconstrained crosstab, and every other group type reads
			// the custom one.
			if (nrows <= 0 || cs.Collection == null || cs.Collection.Count <= 0)
			{
				global::STATISTICA.Spreadsheet crosstab = grptyp == GroupType.NoRestrictions
					? statTrees.UnconstrainedWOECrosstabulation as global::STATISTICA.Spreadsheet
					: statTrees.CustomWOECrosstabulation as global::STATISTICA.Spreadsheet;

				CategoricalSplitCreate(crosstab, ref cs);
				// NumberOfVariables counts the five statistic columns as well as the category
				// columns, so ncols is an upper bound on the categories per group.
				nrows = crosstab.NumberOfCases;
				ncols = crosstab.NumberOfVariables;
				Marshal.ReleaseComObject(crosstab);
				crosstab = null;
			}

			if (nrows > 0 && cs != null && cs.Collection != null && cs.Collection.Count > 0)
			{
				global::STATISTICA.Spreadsheet spreadsheet = null;
				if (SpreadsheetForWoEUpdate(nrows, ncols, ref cs, out spreadsheet))
				{
					object updateSpreadsheet = spreadsheet;
					statTrees.WOEUpdateCustomGroup(ref updateSpreadsheet,
						cs.MissingDataGroupId > -1 ? cs.MissingDataGroupId + 1 : cs.MissingDataGroupId);
					var crosstab = statTrees.CustomWOECrosstabulation as global::STATISTICA.Spreadsheet;
					// After the update, the custom crosstab holds the recomputed per-group
					// statistics, one row per group.
					string strErr = UpdateCategoricalGrouping(crosstab, ref cs);
					Marshal.ReleaseComObject(crosstab);
					crosstab = null;
					if (strErr == null)
					{
						var newload = statTrees.CustomWOECrosstabulationSummary as global::STATISTICA.Spreadsheet;
						// In the summary sheet, row 4 column 1 holds Gini and row 3 column 1 holds
						// information value; missing cells become NaN.
						cs.OverallGini = newload.get_MissingData(4, 1) ? double.NaN : newload.get_Value(4, 1);
						cs.OverallInformationValue = newload.get_MissingData(3, 1) ? double.NaN : newload.get_Value(3, 1);
						Marshal.ReleaseComObject(newload);
						newload = null;
					}
				}
				Marshal.ReleaseComObject(spreadsheet);
				spreadsheet = null;
			}

			// When no group contains missing data, the missing-data cell is filled from a separate
			// summary: while initialising, the custom or general summary is chosen by group type,
			// and later recomputes use the custom summary with argument 0.
			if (cs.MissingDataGroupId < 0)
			{
				global::STATISTICA.Spreadsheet statistica_missing = null;
				try
				{
					if (bInitCatSplitDlg)
					{
						if (grptyp == GroupType.Custom)
							statistica_missing = statTrees.get_WOECustomMissingDataSummary(1) as global::STATISTICA.Spreadsheet;
						else statistica_missing = statTrees.get_WOEMissingDataSummary(1) as global::STATISTICA.Spreadsheet;
					}
					else statistica_missing = statTrees.get_WOECustomMissingDataSummary(0) as global::STATISTICA.Spreadsheet;
				}
				catch
				{
					// A failed lookup leaves the missing-data cells with their current values.
					statistica_missing = null;
				}
				
				if (statistica_missing != null)
				{
					foreach (CategoricalSplitGridCell gc in cs.Collection)
					{
						if (gc.IsMissingData)
							GetMissingDataValues(statistica_missing, 1, gc);
					}
				}
			}
			return CreateCustomWoEGraphOnCategoricalSplitDialog(ref cs);
		}

		/// <summary>
		/// Get Missing Data values.
		/// </summary>
		/// <param name="mdstat">Spreadsheet.</param>
		/// <param name="irow">Row number.</param>
		/// <param name="gc">Grid cell.</param>
		private void GetMissingDataValues(global::STATISTICA.Spreadsheet mdstat, int irow, CategoricalSplitGridCell gc)
		{
			// The missing-data summary uses columns 1, 2, 4, 5 and 6, skipping column 3, unlike
			// the five consecutive crosstab columns read by GetValues.
			gc.NGoodCase = GetValue(mdstat, irow, 1);
			gc.NBadCase = GetValue(mdstat, irow, 2);
			gc.Gini = GetValue(mdstat, irow, 4);
			gc.InformationValue = GetValue(mdstat, irow, 5);
			gc.WoE = GetValue(mdstat, irow, 6);
		}

		/// <summary>
		/// Build spreadsheet for WoEUpdate.
		/// </summary>
		/// <param name="nrows">Number of groups.</param>
		/// <param name="ncols">Maximum number of categories in a group.</param>
		/// <param name="cs">Categorical Split.</param>
		/// <param name="spreadsheet">Spreadsheet for WoEUpdate.</param>
		/// <returns>Success status.</returns>
		private bool SpreadsheetForWoEUpdate(int nrows, int ncols,
			ref WoE.ViewModel.CategoricalSplit cs, out global::STATISTICA.Spreadsheet spreadsheet)
		{
			spreadsheet = null;
			if (nrows <= 0 || ncols <= 0)
				return false;

			// A fresh spreadsheet is created on every call, with one row per group and every
			// column typed as text.
			spreadsheet = WoEModel.WoEAnalysisApplication.Spreadsheets.New() as global::STATISTICA.Spreadsheet;
			spreadsheet.SetSize(nrows, ncols);
			for (int i = 1; i <= ncols; i++)
				spreadsheet.set_VariableType(i, global::STATISTICA.VariableType.textColumn);
			// colOfGroup counts the names already placed in each group, so cells A, B in group 0
			// and C in group 1 give row 1 = A, B and row 2 = C; GroupNumber must lie in
			// 0..nrows-1.
			int[] colOfGroup = new int[nrows];
			foreach (CategoricalSplitGridCell gc in cs.Collection)
			{
				if (gc.IsMissingData)
				{
					// The missing-data cell contributes no name; only its group number is
					// recorded.
					cs.MissingDataGroupId = gc.GroupNumber;
				}
				else
				{
					colOfGroup[gc.GroupNumber]++;
					spreadsheet.set_Value(gc.GroupNumber + 1, colOfGroup[gc.GroupNumber],
						gc.OriginalGroupName);
				}
			}
			return true;
		}

		/// <summary>
		/// Update categorical grouping.
		/// </summary>
		/// <param name="crosstab">Crosstab Spreadsheet.</param>
		/// <param name="cs">Categorical Split.</param>
		/// <returns>Error message or null.</returns>
		internal string UpdateCategoricalGrouping(global::STATISTICA.Spreadsheet
			crosstab, ref WoE.ViewModel.CategoricalSplit cs)
		{
			if (crosstab == null)
				return Messages.ID_WoE_Interaction_InvalidCrossTabSpreadsheet;
			int iRows = crosstab.NumberOfCases;
			if (iRows < 1)
				return Messages.ID_WoE_Interaction_NoRowFound;

			foreach (CategoricalSplitGridCell gc in cs.Collection)
			{
				// Cells whose group has no crosstab row, such as a missing-data cell with group
				// -1, keep their previous values.
				if (gc.GroupNumber >= 0 && gc.GroupNumber < iRows)
					GetValues(crosstab, gc.GroupNumber + 1, gc);
			}
			return null;
		}

		/// <summary>
		/// Builds the cell collection from a crosstab: row i becomes group i-1 and each non-missing
		/// text in column 6 onward becomes one category cell carrying that row's statistics; the
		/// row whose case name matches the missing-data marker sets MissingDataGroupId. One
		/// missing-data label cell is then appended, and the old collection is replaced.
		/// </summary>
		internal string CategoricalSplitCreate(global::STATISTICA.Spreadsheet crosstab, ref WoE.ViewModel.CategoricalSplit cs)
		{
			if (crosstab == null)
				return Messages.ID_WoE_Interaction_InvalidCrossTabSpreadsheet;
			int iRows = crosstab.NumberOfCases;
			if (iRows < 1)
				return Messages.ID_WoE_Interaction_NoRowFound;
			List<GridCell> grid = new List<GridCell>();
			int iOccupiedgroups = 0;
			int irowsInNotMissingDataGroup = 0;
			for (int i = 1; i <= iRows; i++)
			{
				iOccupiedgroups = 0;
				for (int j = 6; j <= crosstab.NumberOfVariables; j++)
				{
					if (!crosstab.get_MissingData(i, j))
					{
						CategoricalSplitGridCell gc = new CategoricalSplitGridCell(double.NaN, i - 1,
							crosstab.StripFormatting(crosstab.get_Text(i, j)));
						GetValues(crosstab, i, gc);
						if (Messages.ID_WOE_PLUSMD.Equals(crosstab.get_CaseName(i)))
							cs.MissingDataGroupId = gc.GroupNumber;
						gc.WireCommand(cs);
						grid.Add(gc);
						iOccupiedgroups++;
					}
				}
				// Only groups holding more than one category get a shared colour, chosen once per
				// row on the first matching cell; single-category groups keep their default
				// background.
				if (iOccupiedgroups > 1)
				{
					int iRandColor = 0;
					//Bug 94510
					foreach (CategoricalSplitGridCell gc in grid)
					{
						if (gc.GroupNumber == i - 1)
						{
							if (iRandColor == 0)
							{
								iRandColor = cs.NextRandomColor(grid);
							}
							gc.Background = iRandColor;
							if (cs.MissingDataGroupId >= 0 && gc.GroupNumber == cs.MissingDataGroupId)
							{
								// The colour of a multi-category missing-data group is remembered
								// so the appended missing-data label can match it.
								irowsInNotMissingDataGroup = gc.Background;
							}
						}
					}
				}
			}
			//Bug 94512
			CategoricalSplitGridCell heramd = new CategoricalSplitGridCell(double.NaN, cs.MissingDataGroupId,
							Messages.ID_WOE_CategoricalCustomSplit_MissingLabel)
			{ IsMissingData = true };
			if (cs.MissingDataGroupId >= 0 && irowsInNotMissingDataGroup != 0)
			{
				heramd.Background = irowsInNotMissingDataGroup;
			}
			heramd.WireCommand(cs);
			grid.Add(heramd);
			cs.Collection = grid;
			return null;
		}

		/// <summary>
		/// Get values from CrossTab Spreadsheet.
		/// </summary>
		/// <param name="crosstab">Crosstab spreadsheet.</param>
		/// <param name="irow">Row number.</param>
		/// <param name="gc">Grid cell.</param>
		private void GetValues(global::STATISTICA.Spreadsheet crosstab, int irow, CategoricalSplitGridCell gc)
		{
			// Crosstab columns 1 to 5 hold good count, bad count, Gini, information value and WoE.
			gc.NGoodCase = GetValue(crosstab, irow, 1);
			gc.NBadCase = GetValue(crosstab, irow, 2);
			gc.Gini = GetValue(crosstab, irow, 3);
			gc.InformationValue = GetValue(crosstab, irow, 4);
			gc.WoE = GetValue(crosstab, irow, 5);
		}

		private double GetValue(global::STATISTICA.Spreadsheet crosstab, int irow, int icol)
		{
			// Missing spreadsheet cells map to NaN so they are not read as zero.
			return crosstab.get_MissingData(irow, icol) ? double.NaN : crosstab.get_Value(irow, icol);
		}

		/// <summary>
		/// Generate Deployment code.
		/// </summary>
		/// <param name="varname">Variable name.</param>
		/// <param name="viewmodel">Categorical Split.</param>
		/// <param name="prefix">Prefix.</param>
		/// <returns>Deployment code or null.</returns>
		internal string DeploymentCode(string varname, WoE.ViewModel.CategoricalSplit viewmodel, string prefix)
		{
			if (!viewmodel.IsDefined)
				return null;

			string strResult = "";

				string strTemp = "";
				foreach (CategoricalSplitGridCell gc in viewmodel.Collection)
				{
					if (gc.IsCell)
					{
						if (strTemp != "") strTemp += "\n";
						// Each category cell yields one block; for example, varname Age, category
						// A, prefix P and WoE 0.5 give an EvalExpr test on Age equal to A that
						// assigns 0.5 to P_ followed by the ReplaceSpecialCharacters form of Age.
						strTemp += String.Format(CultureInfo.InvariantCulture, "if(EvalExpr('\"{0}\" = \"{1}\"'))\n\t\"{2}_{4}\" = {3}\nEndIf",
							varname, gc.OriginalGroupName, prefix, gc.WoE,Interactions.ReplaceSpecialCharacters(varname, false));

					}
				}
				if (strTemp != "")
				{
					if (strResult != "") strResult += "\n";

					strResult += strTemp;
				}
			// Null is returned when no cell produced code.
			if (strResult.Trim() == "")
				return null;

			return strResult;
		}
	}

	/// <summary>
	/// The constructor turns the application's progress bar off only if it is on, and remembers
	/// that; Reset turns it back on only in that case.
	/// </summary>
	internal class CDisableSTATISTICAProgressBar
	{
		private WoEAnalysisContainer m_Parameter;
		private bool? m_bEnableProgressBar = null;

		internal CDisableSTATISTICAProgressBar(WoEAnalysisContainer param)
		{
			m_Parameter = param;
			Set();
		}

		internal void Set()
		{
			//Save and Disable STATISTICA Progress Bar
			if (m_Parameter != null && m_Parameter.ContainerAnalysis != null && m_Parameter.m_App != null)
			{
				bool bEnableSTATISTICAProgressBar = m_Parameter.m_App.Option.Analysis.DisplayProgressBar;
				if (bEnableSTATISTICAProgressBar)
				{
					m_bEnableProgressBar = bEnableSTATISTICAProgressBar;
					m_Parameter.m_App.Option.Analysis.DisplayProgressBar = false;
				}
			}


		}
		internal void Reset()
		{
			//Reset STATISTICA Progress Bar if needed
			if (m_bEnableProgressBar.HasValue && m_bEnableProgressBar.HasValue && m_Parameter != null && m_Parameter.ContainerAnalysis != null && m_Parameter.m_App != null)
			{
				m_Parameter.m_App.Option.Analysis.DisplayProgressBar = m_bEnableProgressBar.Value;
			}
			m_bEnableProgressBar = null;
			m_Parameter = null;
		}

		/// <summary>
		/// The finalizer restores the setting when Reset was never called explicitly.
		/// </summary>
		~CDisableSTATISTICAProgressBar()
		{
			Reset();
		}
	}
}
