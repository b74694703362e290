/*
 * Manages two-variable interaction terms for a weight-of-evidence analysis. It asks the analysis
 * results dialog to cross-tabulate a row predictor against a column predictor, loads the resulting
 * STATISTICA spreadsheet into an editable grid of cells, and writes edited group numbers back so
 * the crosstab can be recomputed in place. Each term keeps its crosstab as CSV text, so
 * spreadsheets are recreated from that text, used, and released through Marshal.ReleaseComObject.
 * The crosstab spreadsheet holds stacked tables of nrow + 1 cases each, where nrow is found from a
 * separator case name. From the grid the class also emits SVB If/ElseIf rule code, and while
 * UpdateInteractionsDeploy has set a temporary result dictionary, it copies grids, graphs and
 * summaries into that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using STATISTICA;
using SolteNor;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    /// <summary>
    /// Driven by the interaction dialog's commands through parameters_HandleCommand and by the
    /// deploy-time entry points. Most string-returning methods report success as null and failure
    /// as a localized message, and callers test for null before continuing.
    /// </summary>
    class Interactions
    {
        /// <summary>
        /// Base model. DeploymentCode replaces it with the model it is given, so later spreadsheet
        /// creation goes through that model's application.
        /// </summary>
        private Model m_Model;
        /// <summary>
        /// View model whose Specifications supply predictor results, unbounded-interval flags,
        /// settings and the committed interaction list.
        /// </summary>
        private ViewModel.WoEViewModel m_ViewModel;
		/// <summary>
		/// Non-null only during UpdateInteractionsDeploy. While it is set,
		/// DisplayTableToSpreadsheet and InteractionCrosstabulation add result documents to it,
		/// keyed by interaction term name; while it is null they add nothing.
		/// </summary>
		Dictionary<string, StaDocCollection> m_tempResults;

        /// <summary>
        /// Casts the stored model. A null model yields null, which the guards below test; a model
        /// of another type makes the cast throw InvalidCastException.
        /// </summary>
        private WoEModel WoEModel
        {
            get
            {
                return (WoEModel)m_Model;
            }
        }

        /// <summary>
        /// Case name that ends the first table of a crosstab spreadsheet. Its 1-based position
        /// minus one gives nrow, and table t starts at case (nrow + 1) * (t - 1) + 1. With the
        /// separator at case 4, nrow is 3 and table 2 starts at case 5.
        /// </summary>
        private const string CrosstabRowSeperator = "******CROSSTABULATION_SEPARATOR******";

        /* Constructor */
        internal Interactions(Model model, ViewModel.WoEViewModel viewmodel)
        {
            m_Model = model;
            m_ViewModel = viewmodel;
        }

        /* This gets called when Variable selection is completed in Predictors Dialog. It updates the interaction collection list
         * in the viewmodel (ie m_ViewModel.Specifications.Interactions.ItemCollection ) based on the result of predictor analysis
         * for each interaction variables */

        internal void UpdateInteractionsBasedOnPredictorResultsStatus()
        {
            // Works on a copy with the dialog command handler wired to it, so the specifications
            // are replaced only after the loop has processed every term.
            ViewModel.Interactions interactions = m_ViewModel.Specifications.Interactions.Copy(m_ViewModel);
            interactions.WireCommands(m_ViewModel);
            interactions.HandleCommand += parameters_HandleCommand;

            foreach (InteractionTerm interactionterm in interactions.ItemCollection)
            {
                // The add-row placeholder carries no variables and is skipped.
                if (interactionterm != null && !interactionterm.IsAddRow)
                {
                    ViewModel.PredictorVarInfo predictorvariable1 = m_ViewModel.Specifications.GetPredictorVarInfo(interactionterm.RowVariable);
                    ViewModel.PredictorVarInfo predictorvariable2 = m_ViewModel.Specifications.GetPredictorVarInfo(interactionterm.ColumnVariable);

                    // A term is left untouched only in EditStage2 or DeployStage2 when both
                    // predictors exist and both results come from the project. Every other term is
                    // refreshed below.
                    if (m_ViewModel.Specifications.Status != WoEMode.EditStage2 && m_ViewModel.Specifications.Status != WoEMode.DeployStage2 ||
                        (predictorvariable1 == null || predictorvariable1.ResultsStatus != WoEPredictorResultsStatus.FromProject || predictorvariable2 == null || predictorvariable2.ResultsStatus != WoEPredictorResultsStatus.FromProject))
                    {
                        // If either predictor was recomputed from data, the stored crosstab no
                        // longer matches, so a new one is built with optimal grouping. Otherwise
                        // the stored CSV crosstab is reused.
                        if ((predictorvariable1 != null && predictorvariable1.ResultsStatus == WoEPredictorResultsStatus.FromData) ||
                            (predictorvariable2 != null && predictorvariable2.ResultsStatus == WoEPredictorResultsStatus.FromData))
                        {
                            /* OnDemand optimal grouping of Interactions to bin crosstabs */
							InteractionTerm interactionTerm = interactionterm;
							// The copy in interactionTerm exists because a foreach iteration
							// variable cannot be passed by ref. The error string returned by the
							// crosstab call is not inspected here.
							InteractionCrosstabulation(null, ViewModel.InteractionActions.OptimalGrouping, m_ViewModel, ref interactionTerm);
                            DisplayTableToSpreadsheet(ViewModel.InteractionActions.OptimalGrouping, null, m_ViewModel, interactionTerm);
                        }
                        else
                        {
							// Deploy stays true while the stored crosstab is reloaded and shown,
							// and is reset to false afterwards. InteractionCrosstabulation reads
							// it to choose saved-interaction mode when recomputing.
							interactionterm.Deploy = true;
                            // Rebuilds a temporary spreadsheet from the term's stored CSV text.
                            // The result is null when the text is blank or the model has no
                            // application.
                            var spreadsheet = CreateInteractionSpreadsheet(interactionterm.InteractionSpreadsheetString);
                            if (spreadsheet != null)
                            {
                                // Refreshes the good, bad and WoE values of the existing grid
                                // cells from the spreadsheet. With bInitialize false, grouped
                                // cells keep their current backgrounds.
                                UpdateValuesAfterGroupingUngrouping(false, spreadsheet as Spreadsheet, interactionterm);
                            }
                            if (interactionterm.IsInteractionDefined)
                                interactionterm.UpdateOnLoad();

                            DisplayTableToSpreadsheet(ViewModel.InteractionActions.OptimalGrouping, null, m_ViewModel, interactionterm);
							interactionterm.Deploy = false;

                            // The temporary spreadsheet belongs to this method, so it is released
                            // here once the grid has been refreshed.
                            if (spreadsheet != null)
							    Marshal.ReleaseComObject(spreadsheet);
                            spreadsheet = null;
                        }
                    }
                }
            }

            // Commits the processed copy, pushes the interaction values into the predictor list,
            // and then has the committed list delete its spreadsheets.
            m_ViewModel.Specifications.Interactions = interactions;
            m_ViewModel.Specifications.UpdatePredictorListInteractionValues();
            interactions.DeleteInteractionSpreadsheet();
        }

        /// <summary>
        /// tempResults is held in m_tempResults only for this call, and the finally block clears it
        /// even when an exception escapes. The dictionary object itself is shared, so documents
        /// added during the call stay in the caller's dictionary.
        /// </summary>
        internal void UpdateInteractionsDeploy(ref Dictionary<string, StaDocCollection> tempResults, WoEMode status)
        {
            m_tempResults = tempResults;
            try
            {
                // Stage 2 modes refresh terms according to each predictor's result status. Stage 1
                // modes reload every term silently through ShowInteractions without a dialog.
                // Other modes do nothing.
                switch (status)
                {
                    case WoEMode.EditStage2:
                    case WoEMode.DeployStage2:
                        UpdateInteractionsBasedOnPredictorResultsStatus();
                        break;
                    case WoEMode.DefineStage1:
                    case WoEMode.EditStage1:
                    case WoEMode.DeployStage1:
                        ShowInteractions(null, false);
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                m_tempResults = null;
            }
        }

        /// <summary>
        /// With bDisplayDialog false, the reloaded copy is committed at once; the stage 1 deploy
        /// path relies on this.
        /// </summary>
        internal void ShowInteractions(object parent, bool bDisplayDialog = true)
        {
            ViewModel.Interactions interactions = null;

            // With no committed list, an empty collection is started. Otherwise each stored term
            // is rebuilt from its CSV text so its grid shows current counts.
            if (m_ViewModel.Specifications.Interactions == null)
            {
                interactions = new ViewModel.Interactions();
            }
            else
            {
                interactions = m_ViewModel.Specifications.Interactions.Copy(m_ViewModel);
                foreach (var item in interactions.ItemCollection)
                {
                    // Points each copied term at the new list before it is used, because command
                    // handlers reach the WoE view model through InteractionViewModel.
                    item.InteractionViewModel = interactions;
                    var spreadsheet = CreateInteractionSpreadsheet(item.InteractionSpreadsheetString);
                    if (spreadsheet != null)
                    {
                        UpdateValuesAfterGroupingUngrouping(false, spreadsheet as Spreadsheet, item);
                    }
                    // Writes a result spreadsheet only while m_tempResults is set; on the
                    // interactive path it returns at once.
                    DisplayTableToSpreadsheet(ViewModel.InteractionActions.OptimalGrouping, null, m_ViewModel, item);
                }
            }

            interactions.WireCommands(m_ViewModel);
            interactions.HandleCommand += parameters_HandleCommand;
            interactions.UpdateOnLoad();

            bool OKPressed = false;
            if (bDisplayDialog)
            {
                View.Interactions dialog = new View.Interactions();
                // Parents the WPF dialog to the host container window through its native handle,
                // so the modal dialog stays over that window.
                WindowInteropHelper x = new WindowInteropHelper(dialog);
                x.Owner = m_ViewModel.Specifications.WoEAnalysisContainer.ContainerWindowHandle;
                dialog.DataContext = interactions;
                // The OK and Cancel commands set DialogResult in parameters_HandleCommand, which
                // ends this modal call with true or false.
                var result = dialog.ShowDialog();
                dialog.ShowInTaskbar = false;
                if (result.HasValue && result.Value)
                {
                    OKPressed = true;
                }
            }
            else
            {
                OKPressed = true;
            }

            // Cancel leaves the specifications untouched and drops the edited copy.
            if (OKPressed)
            {
                m_ViewModel.Specifications.Interactions = interactions;
                interactions.DeleteInteractionSpreadsheet();
            }
        }

        /// <summary>
        /// Routes dialog commands. Status travels back in the event args: m_ReturnStatus holds null
        /// on success or a message on failure, and m_Object carries any created spreadsheet.
        /// </summary>
        private void parameters_HandleCommand(object sender, EventArgs e)
        {
            if (e is InteractionEventArgs)
            {
                InteractionActions action = (e as InteractionEventArgs).m_Action;
                switch (action)
                {
                    case InteractionActions.SelectVariableTerms:
                    case InteractionActions.RecomputeWoE:
                    case InteractionActions.OptimalGrouping:
                    case InteractionActions.ClearGrouping:
                        // The term is copied into a local so it can be passed by ref to the
                        // helpers below.
                        InteractionTerm interactionterm = (e as InteractionEventArgs).m_InteractionTerm;
                        var eventArgs = e as InteractionEventArgs;
                        // Recompute writes the grid's group numbers back and recalculates in
                        // place. Afterwards the grouping is marked incomplete whatever the
                        // outcome.
                        if (eventArgs.m_Action == InteractionActions.RecomputeWoE)
                        {
                            eventArgs.m_ReturnStatus = Recompute(sender, (e as InteractionEventArgs).m_InteractionTerm.InteractionViewModel.WoEViewModel, ref interactionterm);
                            eventArgs.m_InteractionTerm.IsOptimalGroupingIncomplete = true;
                            break;
                        }
                        else if (eventArgs.m_Action == InteractionActions.SelectVariableTerms)
                        {
                            // Variable selection runs first. A cancel or failure leaves a message
                            // in m_ReturnStatus, which skips the crosstab below without showing
                            // any error.
                            eventArgs.m_ReturnStatus = SelectInteractionVariables(sender, eventArgs.m_InteractionTerm.InteractionViewModel.WoEViewModel, ref interactionterm);
                        }
                        // OptimalGrouping and ClearGrouping arrive here with whatever status the
                        // sender placed in the args, and the crosstab runs only when that status
                        // is null.
                        if (eventArgs.m_ReturnStatus == null)
                        {
                            eventArgs.m_ReturnStatus = InteractionCrosstabulation(sender, eventArgs.m_Action, eventArgs.m_InteractionTerm.InteractionViewModel.WoEViewModel, ref interactionterm);
                            if (eventArgs.m_ReturnStatus == null)
                            {
                                // Success marks the grouping complete for OptimalGrouping and
                                // SelectVariableTerms, and incomplete for ClearGrouping. A failed
                                // crosstab has its message shown when a model exists.
                                eventArgs.m_InteractionTerm.IsOptimalGroupingIncomplete = eventArgs.m_Action == InteractionActions.OptimalGrouping ||
                                    eventArgs.m_Action == InteractionActions.SelectVariableTerms ? false : true;
                            }

                            else if (m_Model != null)
                                WoEModel.ShowErrorMessage(eventArgs.m_ReturnStatus as string);
                        }
                        break;
                    case InteractionActions.OnOK:
                    case InteractionActions.OnCancel:
                        // Finds the window hosting the sender. Setting DialogResult closes it and
                        // returns the value to ShowDialog in ShowInteractions.
                        var dialog = AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<System.Windows.Window>((FrameworkElement)sender);
                        if ((e as InteractionEventArgs).m_Action == InteractionActions.OnOK)
                        {
                            dialog.DialogResult = true;
                        }
                        else
                        {
                            dialog.DialogResult = false;
                        }
                        break;
                    // Returns a fresh spreadsheet built from the term's CSV text in m_Object; the
                    // requester then owns that COM object.
                    case InteractionActions.CreateInteractionSpreadsheet:
                        (e as InteractionEventArgs).m_Object = CreateInteractionSpreadsheet((e as InteractionEventArgs).m_InteractionTerm.InteractionSpreadsheetString);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a summary spreadsheet into one InteractionCrossTab per case and gives each entry a
        /// tooltip listing the grid cells of its group. Columns 1 to 6 are goods, defaults, Gini,
        /// IV, WoE and group name. truncateTo only switches rounding on: any positive value rounds
        /// the three statistics to six decimals.
        /// </summary>
        private List<InteractionCrossTab> CreateInteractionTermCrossTabList(bool bOptimalflag, InteractionTerm it, Spreadsheet spreadsheet, int truncateTo = -1)
        {
            // Makes sure the term has its crosstab spreadsheet and grid, recreating them from the
            // CSV text when missing, because the tooltips are built from the grid.
            if (it.InteractionSpreadsheet == null || !(it.InteractionSpreadsheet is Spreadsheet))
                it.InteractionSpreadsheet = CreateInteractionSpreadsheet(it.InteractionSpreadsheetString);

            if (it.InteractionSpreadsheet != null && it.InteractionSpreadsheet is Spreadsheet && it.ItemCollection == null)
                InteractionCrosstabControlCreate(bOptimalflag, it.InteractionSpreadsheet as Spreadsheet, ref it);

            List<InteractionCrossTab> list = new List<InteractionCrossTab>();

            // j indexes cells within a grid row and k indexes grid rows. k is never reset, so k ==
            // 0 holds only for the header row during the first summary case.
            int j = 0, k = 0;
            String groupName = null;
            List<string> headerCellgroupNames = new List<string>();

            for (int i = 1; i <= spreadsheet.NumberOfCases; i++)
            {
                InteractionCrossTab crosstab = new InteractionCrossTab();
                for (int v = 1; v <= spreadsheet.NumberOfVariables; v++)
                {
                    switch (v)
                    {
                        case 1: crosstab.Goods = (int)spreadsheet.get_Value(i, v); break;
                        case 2: crosstab.Defaults = (int)spreadsheet.get_Value(i, v); break;
                        case 3: crosstab.Gini = (truncateTo > 0) ? Math.Round(spreadsheet.get_Value(i, v), 6) : spreadsheet.get_Value(i, v); break;
                        case 4: crosstab.IV = (truncateTo > 0) ? Math.Round(spreadsheet.get_Value(i, v), 6) : spreadsheet.get_Value(i, v); break;
                        case 5: crosstab.WoE = (truncateTo > 0) ? Math.Round(spreadsheet.get_Value(i, v), 6) : spreadsheet.get_Value(i, v); break;
                        case 6:
                            {
                                string s = spreadsheet.get_Text(i, v);
                                if (s != null)
                                {
                                    crosstab.GroupName = s;
                                    // Group names look like "G3"; removing every "G" leaves "3",
                                    // so Group becomes 3. Text that still fails to parse gets the
                                    // sentinel Int32.MinValue.
                                    s = s.Replace("G", "");

                                    int r;
                                    if (int.TryParse(s, out r))
                                    {
                                        crosstab.Group = r;
                                    }
                                    else
                                    {
                                        crosstab.Group = Int32.MinValue;
                                    }
                                }
                                break;
                            }
                    }
                }

                if (it.ItemCollection != null)
                {
                    // Scans the whole grid for each summary case. Example: the row header is
                    // "A<5", the second column header is "B>3", and the cell in that row's second
                    // data column has GroupNumber 3. Case "G3" then gains the tooltip line "[A<5]
                    // + [B>3]".
                    foreach (ObservableCollection<GridCell> o in it.ItemCollection)
                    {
                        j = 0;

                        foreach (InteractionGridCell cell in o)
                        {
                            if (j == 0)
                            {
                                // Row variable used as header
                                groupName = cell.GroupName;
                            }
                            else if (k == 0 && i == 1)
                            {
                                // Column variable used as header
                                // We actually need comparison "i == 1" only. Comparison "k == 0" is simply an optimization: 
                                // we can get the group names for column variable from the first row only
                                headerCellgroupNames.Add(cell.GroupName);
                            }
                            else if (cell.GroupNumber == crosstab.Group)
                            {
                                // This is a cell that corresponds to the current row also.
                                // Pick up group name from column header
                                crosstab.ToolTip += String.Format("[{0}] + [{1}]\n", groupName, headerCellgroupNames[j - 1]);
                            }
                            j++;
                        }
                        k++;
                    }
                }
                list.Add(crosstab);
            }
            return list;
        }

        /// <summary>
        /// Recreates a crosstab spreadsheet by importing CSV text produced by
        /// InteractionSpreadsheetString. Returns null for a missing model or application, or for
        /// null or blank text. Otherwise the caller owns the returned COM object.
        /// </summary>
        private object CreateInteractionSpreadsheet(string p)
        {
            if (this.WoEModel == null || this.WoEModel.WoEAnalysisApplication == null || p == null || p.Trim().Length <= 0)
            {
                return null;
            }
            Spreadsheet spreadsheet = this.WoEModel.WoEAnalysisApplication.Spreadsheets.New(Messages.ID_WOE_INTERACTIONSCROSSTAB) as Spreadsheet;
            spreadsheet.ImportData(FileFormat.CSVText, p);
            return spreadsheet;
        }

        /// <summary>
        /// Unwraps an expression from its EvalExpr wrapper, so "EvalExpr(x&gt;1)" becomes "x&gt;1".
        /// Every "EvalExpr" occurrence is removed and every leading and trailing parenthesis is
        /// trimmed. Text without the word comes back unchanged, and null stays null.
        /// </summary>
        private string StripEvalExpr(string expr)
        {
            if (expr == null) return expr;
            if (expr.IndexOf("EvalExpr") >= 0)
                return expr.Replace("EvalExpr", "").Trim(new char[] { '(', ')' });
            return expr;
        }

        /// <summary>
        /// Strips every double and single quote, so he said "hi" becomes he said hi. Null returns
        /// null.
        /// </summary>
        private string RemoveAllQuotesAndOtherCharsForTextLabel(string cond)
        {
            if (cond == null) return null;
            cond = cond.Replace("\"", "");
            cond = cond.Replace("'", "");
            return cond;
        }

        /// <summary>
        /// Maps characters that are not valid in rule variable names to '_'. Spaces are kept when
        /// ignoreWhiteSpace is true, so "a b-c" becomes "a_b_c" by default and "a b_c" otherwise.
        /// </summary>
        static internal string ReplaceSpecialCharacters(string varname, bool ignoreWhiteSpace = false)
        {
            char[] charactersToReplace = ignoreWhiteSpace ? (new char[] { '-', '%', '&' }) : (new char[] { ' ', '-', '%', '&' });
            string result = varname;
            foreach (char ch in charactersToReplace)
                result = result.Replace(ch, '_');

            return result;
        }

        /// <summary>
        /// Collects group names per WoE key, joined with ';'. Names are compared
        /// case-insensitively, so adding "g1" to "G1" changes nothing, while adding "G2" gives
        /// "G1;G2". Keys are matched through the dictionary's comparer, so WoE values that comparer
        /// treats as equal share one label.
        /// </summary>
        private void DuplicateLabels(ref SortedDictionary<double, string> textlabelvalue, double key, string value)
        {
            if (textlabelvalue.ContainsKey(key))
            {
                string v = textlabelvalue[key];
                string[] sarr = v.Split(';');
                bool duplicate = false;
                if (sarr != null)
                {
                    foreach (string s in sarr)
                    {
                        if (s != null && s.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            duplicate = true;
                            break;
                        }
                    }
                }
                if (!duplicate)
                {
                    v = string.Format("{0};{1}", v, value);
                    textlabelvalue[key] = v;
                }
            }
            else
            {
                textlabelvalue.Add(key, value);
            }
        }

        /// <summary>
        /// Emits one SVB If/ElseIf chain for a term. Each grid data cell becomes a branch whose
        /// condition joins the row and column interval expressions and whose body sets the rule
        /// variable to a TextLabel of the cell's WoE. bRulesErrFlag starts false and turns true
        /// when a cell has a NaN WoE. Returns "" when no spreadsheet can be made, and the no-row
        /// message text when the separator case is absent.
        /// </summary>
        internal string DeploymentCodeForInteraction(InteractionTerm it, ref bool bRulesErrFlag, bool bUnbounded, string prefix = null)
        {
            bRulesErrFlag = false;
            var spreadsheet = CreateInteractionSpreadsheet(it.InteractionSpreadsheetString) as Spreadsheet;

            if (spreadsheet == null)
            {
                return "";
            }

            // nrow ends up as the number of data cases before the separator case.
            int nrow = 0, i;
            for (i = 1; i <= spreadsheet.NumberOfCases; i++)
            {
                if (spreadsheet.get_CaseName(i).CompareTo(CrosstabRowSeperator) == 0)
                {
                    nrow = i - 1;
                    break;
                }
            }
            if (nrow < 1)
            {
                return Messages.ID_WoE_Interaction_NoRowFound;
            }

            int ncols = spreadsheet.NumberOfVariables;

            string output = "";

            string buffer;

            int[] numvalidvalues = new int[nrow * ncols];

            foreach (ObservableCollection<GridCell> row in it.ItemCollection)
            {
                foreach (InteractionGridCell cell in row)
                {
                    if (cell.IsCell)
                        numvalidvalues[cell.GroupNumber]++;
                }
            }

            // Used only for the bounds check below; the condition text itself is read through
            // _startrow and _startcol.
            int startRow = (nrow + 1) * (bUnbounded ? 4 : 5) + 1;

            int rowvarunboundedflag = m_ViewModel.Specifications.UnboundedIntervalsFlag(it.RowVariable);
            int colvarunboundedflag = m_ViewModel.Specifications.UnboundedIntervalsFlag(it.ColumnVariable);
            // Condition text sits in table 5 when a variable is unbounded and in table 6
            // otherwise, each chosen by that variable's own flag. Example: nrow 3 with an
            // unbounded row variable gives _startrow = 4 * 4 + 1 = 17, so grid data row 2 reads
            // case 18.
            int _startrow = (nrow + 1) * (rowvarunboundedflag == 1 ? 4 : 5) + 1;
            int _startcol = (nrow + 1) * (colvarunboundedflag == 1 ? 4 : 5) + 1;
            // A ShortName that differs from the default "Row & Col" name is used; otherwise the
            // row and column names are joined. Example: prefix "WoE", row "Age" and column
            // "Loan-Amt" give "WoE_Age_Loan_Amt". The name is then quoted if SVB requires it.
            string nameOfRuleVariable = it.ShortName != null && it.ShortName != it.RowVariable + " & " + it.ColumnVariable ? string.Format("{0}_{1}", prefix, ReplaceSpecialCharacters(it.ShortName)) : string.Format("{0}_{1}_{2}", prefix, ReplaceSpecialCharacters(it.RowVariable), ReplaceSpecialCharacters(it.ColumnVariable));
            object __nameOfRuleVariable = nameOfRuleVariable;
            Funcs.QuoteVarNameIfNeededSVB(ref __nameOfRuleVariable);
            nameOfRuleVariable = __nameOfRuleVariable as string;

            int i1 = -1;
            int j1 = 0;
            string sifstatement = "";

            // Build a dictionary of labels possible for interaction groups.
            // Use dictionary to avoid duplicates
            SortedDictionary<double, string> textlabelvalue = new SortedDictionary<double, string>(new Funcs.DoubleComparer());

            // This first pass gathers labels so that every cell with the same WoE prints the same
            // combined label, whichever cell comes first in the grid.
            foreach (ObservableCollection<GridCell> row in it.ItemCollection)
            {
                j1 = 0;

                foreach (InteractionGridCell cell in row)
                {
                    if (cell.IsCell)
                    {
                        DuplicateLabels(ref textlabelvalue, cell.WoE, cell.GroupName);
                    }
                    j1++;
                }
                i1++;
            }

            // Now add label for interaction group containing missing value
            DuplicateLabels(ref textlabelvalue, it.InteractionInformation.MissingData, Messages.ID_WoE_Interactions_MissingLabel);

            // Now we are ready to create the output code
            i1 = -1;
            // The second pass walks the grid in row order. i1 is -1 for the header row, so the
            // first data row maps to offset 0. j1 is 0 for the row header, so data columns start
            // at 1.
            foreach (ObservableCollection<GridCell> rowValues in it.ItemCollection)
            {
                j1 = 0;
                foreach (InteractionGridCell cell in rowValues)
                {
                    if (cell.IsCell)
                    {

                        // The first emitted branch opens with "if" and every later one with
                        // "ElseIf"; a single "EndIf" closes the chain after the loops.
                        if (sifstatement == "")
                        {
                            sifstatement = "if";
                        }
                        else
                        {
                            sifstatement = "ElseIf";
                        }
                        // Throws when the grid has more rows than the spreadsheet has cases to
                        // cover.
                        if (startRow + i1 > spreadsheet.NumberOfCases)
                        {
                            throw new Exception(Messages.ID_WoE_Interactions_RulesCannotBeGenerated);
                        }

                        // The row condition comes from a case name, and the column condition from
                        // the text in case _startcol at column j1. Both lose their EvalExpr
                        // wrappers, are combined as "(row) And (col)", and are quoted for SVB.
                        string str = StripEvalExpr(spreadsheet.get_CaseName(_startrow + i1));
                        string trc = StripEvalExpr(spreadsheet.get_Text(_startcol, j1));

                        object condition = string.Format("({0}) And ({1})", str, trc);
                        Funcs.QuoteStringSVB(ref condition);
                        buffer = condition.ToString();

                        // A NaN WoE marks the bin that holds missing values. Its branch assigns
                        // the default missing-data value instead of a WoE number.
                        if (double.IsNaN(cell.WoE)) // This bin contains missing values
                        {
                            // Missing values are coded with the default missing data value
                            string missingValue = Funcs.GetDefaultMD().ToString();

                            // Set the flag to indicate that the WoEInteractions has missing values rule
                            bRulesErrFlag = true;
                            output += string.Format("{3}(EvalExpr({0}))\n\t{1} = EvalExpr('TextLabel(\"{4}\",{2})')\n", buffer.ToString(), nameOfRuleVariable, missingValue, sifstatement, textlabelvalue[cell.WoE]);
                        }
                        else
                        {
                            // The WoE is formatted with en-US culture so the generated code always
                            // uses a period as the decimal separator, e.g. 0.25 rather than 0,25.
                            output += string.Format("{3}(EvalExpr({0}))\n\t{1} = EvalExpr('TextLabel(\"{4}\",{2})')\n", buffer.ToString(), nameOfRuleVariable, cell.WoE.ToString(CultureInfo.CreateSpecificCulture("en-US")), sifstatement, textlabelvalue[cell.WoE]);
                        }
                    }
                    // for header cell we just continue
                    j1++;
                }
                i1++;
            }
            // Only a non-empty chain gets the closing EndIf.
            output = output == "" ? "" : output + string.Format("\nEndIf");
            Marshal.ReleaseComObject(spreadsheet);
            spreadsheet = null;
            return output;
        }

        /// <summary>
        /// Concatenates the rule code of every defined term, separated by newlines, using the view
        /// model's prefix when none is given. Returns null when interactions are undefined, the
        /// model is null, or no code results.
        /// </summary>
        internal string DeploymentCode(ViewModel.Interactions viewmodel, WoEModel model, ViewModel.WoEViewModel woeviewmodel, ref bool bRulesErrFlag, bool bUnbounded = true, string prefix = null)
        {
            if (viewmodel == null || !viewmodel.IsInteractionsDefined || model == null)
                return null;

            if (prefix == null)
                prefix = viewmodel.PrefixForInteractionVariable;

            // Replaces the stored model so spreadsheets are created through this model's
            // application.
            m_Model = model;

            string output = "";
            InteractionTerm it = null;
            for (int i = 0; i < viewmodel.ItemCollection.Count; i++)
            {
                it = viewmodel.ItemCollection[i];

                if (it.IsInteractionDefined)
                {
                    string buffer = DeploymentCodeForInteraction(it, ref bRulesErrFlag, bUnbounded, prefix);
                    if (buffer != "")
                    {
                        if (output != "")
                            output += "\n";
                        output += buffer;
                    }
                }
            }
            if (output.Trim() == "")
                return null;
            return output;
        }

        /// <summary>
        /// Serializes a spreadsheet to CSV text, the form stored on each term and read back by
        /// CreateInteractionSpreadsheet. Returns null when the model, application or spreadsheet is
        /// missing.
        /// </summary>
        private string InteractionSpreadsheetString(Object spreadsheet)
        {
            return this.WoEModel == null || this.WoEModel.WoEAnalysisApplication == null || spreadsheet == null || !(spreadsheet is Spreadsheet) ?
                null :
                (spreadsheet as Spreadsheet).get_ContentData(FileFormat.CSVText) as string;
        }

        /// <summary>
        /// Forwards to the overload below, which takes the action first.
        /// </summary>
        internal string InteractionCrosstabulation(object sender, InteractionActions action, ViewModel.WoEViewModel viewmodel, ref InteractionTerm interactionterm)
        {
            return InteractionCrosstabulation(action, sender, viewmodel, ref interactionterm);
        }

        /// <summary>
        /// Adds a document to the collection stored under key, creating the collection on first
        /// use; removing and re-adding the key stores the collection back. Does nothing while
        /// m_tempResults is null.
        /// </summary>
        void AddToTempResults(String key, Object item)
        {
            if (m_tempResults != null)
            {
                StaDocCollection results = null;
                if (m_tempResults.ContainsKey(key))
                {
                    results = m_tempResults[key];
                    m_tempResults.Remove(key);
                }
                else
                {
                    results = new StaDocCollectionClass();
                }

                results.Add(item);

                m_tempResults.Add(key, results);
            }
        }

        /// <summary>
        /// Converts a .NET ARGB value to the blue-green-red integer used for spreadsheet cell
        /// colors, dropping alpha. Example: 0xFF102030 (R 0x10, G 0x20, B 0x30) gives 65536 * 0x30
        /// + 256 * 0x20 + 0x10 = 0x302010.
        /// </summary>
        private static int RemoveAlpha(int color)
        {
            Color c = Color.FromArgb(color);
            return 65536 * c.B + 256 * c.G + c.R;
        }

        /// <summary>
        /// Copies the term's grid into a new result spreadsheet, but only while m_tempResults is
        /// set. Header-row cells become variable names, header-column cells become case names, and
        /// data cells become values, with group colors applied.
        /// </summary>
        internal void DisplayTableToSpreadsheet(InteractionActions action, object sender, ViewModel.WoEViewModel viewmodel, InteractionTerm interactionterm)
        {
            if (m_tempResults == null || this.WoEModel == null || this.WoEModel.WoEAnalysisApplication == null)
                return;

            ObservableCollection<ObservableCollection<GridCell>> css = interactionterm.ItemCollection;
            if (css == null || css.Count == 0)
                return;

            // Counts the grid rows and the cells of the first row. The spreadsheet gets one fewer
            // of each because the headers become names; a 4 by 5 grid gives a 3 by 4 spreadsheet.
            int nrow = 0, ncol = 0;
            foreach (ObservableCollection<GridCell> row in css)
            {
                if (ncol <= 0)
                {
                    foreach (InteractionGridCell cell in row)
                    {
                        ncol++;
                    }
                }
                nrow++;
            }

            Spreadsheet spreadsheet = this.WoEModel.WoEAnalysisApplication.Spreadsheets.New(Type.Missing) as Spreadsheet;
            spreadsheet.Header.Value = string.Format(Messages.ID_WOE_INTERACTION_InteractionGrid, interactionterm.InteractionTermName);
            if (!string.IsNullOrEmpty(interactionterm.InteractionInformation.Comments))
                spreadsheet.Header.Value += "\r\n" + Messages.ID_WoE_Comments + interactionterm.InteractionInformation.Comments;
            (spreadsheet as Spreadsheet).SetSize(nrow - 1, ncol - 1);
            nrow = 0; ncol = 0;
            foreach (ObservableCollection<GridCell> row in css)
            {
                ncol = 0;
                foreach (InteractionGridCell cell in row)
                {
                    // Grid indices map directly to 1-based spreadsheet positions because index 0
                    // is the header in both directions.
                    if (nrow == 0)
                    {
                        if (ncol != 0)
                            spreadsheet[ncol] = cell.CellDisplay;
                    }
                    else if (ncol == 0)
                        spreadsheet.set_CaseName(nrow, cell.CellDisplay);
                    else
                    {
                        spreadsheet.set_Value(nrow, ncol, cell.DisplayEx(false, interactionterm));
                        // Only grouped cells carry a background. The range text addresses a single
                        // cell as C{column}R{row}.
                        if (cell.Background != 0)
                        {
                            spreadsheet.get_Range(string.Format("C{0}R{1}:C{0}R{1}", ncol, nrow)).Font.Background = RemoveAlpha(cell.FinalBackgroundColor);
                        }
                    }
                    ncol++;
                }
                nrow++;
            }
            // Fits the columns and rows, then leaves the selection on the first cell before the
            // spreadsheet is stored under the term name.
            spreadsheet.AutoFitVariables();
            spreadsheet.AutoFitCase();
            spreadsheet.SelectAll();
            spreadsheet.Selection.AutoFit();
            ((Range)spreadsheet.get_Range("C1R1:C1R1")).Select();
            AddToTempResults(interactionterm.InteractionTermName, spreadsheet);
        }

        /// <summary>
        /// Builds or refreshes a term's crosstab through the analysis results dialog and loads it
        /// into the term. RecomputeWoE and RecomputeInteractionRulesWithFlag recompute the existing
        /// spreadsheet in place; other actions request a new crosstab and rebuild the grid. Except
        /// for RecomputeInteractionRulesWithFlag, the spreadsheet is then saved as CSV and its
        /// graphs, summary and statistics are pulled into the term. Returns null on success or a
        /// message.
        /// </summary>
        internal string InteractionCrosstabulation(InteractionActions action, object sender, ViewModel.WoEViewModel viewmodel, ref InteractionTerm interactionterm)
        {
            if (this.WoEModel.WoEAnalysisResultsDialog == null)
            {
                return Messages.ID_WoE_Interaction_Error_NoAnalysis;
            }

            // Result statuses are recorded even for view-only terms, which return before any
            // computation.
            PredictorVarInfo vi1 = viewmodel.Specifications.GetPredictorVarInfo(interactionterm.RowVariable);
            PredictorVarInfo vi2 = viewmodel.Specifications.GetPredictorVarInfo(interactionterm.ColumnVariable);
            if (vi1 != null)
                interactionterm.RowVarResultsStatus = vi1.ResultsStatus;
            if (vi2 != null)
                interactionterm.ColumnVarResultsStatus = vi2.ResultsStatus;

            // Do not run results dialog if this is for view only
            if (interactionterm.IsForView)
                return null;

            var itrd = this.WoEModel.WoEAnalysisResultsDialog;

            itrd.InteractionRowVariable = interactionterm.RowVariable;
            // Both predictors need computed results with a grouping usable for interactions; a
            // GroupTypeForInteractionTerms of -1 stops with an error.
            var prRow = viewmodel.Specifications.getPredictionResult(interactionterm.RowVariable);
            if (prRow == null)
            {
                return string.Format(Messages.ID_WoE_PredictionResultsNotComputed, interactionterm.RowVariable);
            }
            if (prRow.GroupTypeForInteractionTerms == -1)
            {
                return Messages.ID_WOE_INTERACTIONNOGROUPERROR;
            }

            itrd.InteractionRowCodingMethod = viewmodel.Specifications.GetGroupTypeForBasedOnvariable(interactionterm.RowVariable);

            var prCol = viewmodel.Specifications.getPredictionResult(interactionterm.ColumnVariable);
            if (prCol == null)
            {
                return string.Format(Messages.ID_WoE_PredictionResultsNotComputed, interactionterm.ColumnVariable);
            }
            if (prCol.GroupTypeForInteractionTerms == -1)
            {
                return Messages.ID_WOE_INTERACTIONNOGROUPERROR;
            }
            itrd.InteractionColumnVariable = interactionterm.ColumnVariable;
            itrd.InteractionColumnCodingMethod = viewmodel.Specifications.GetGroupTypeForBasedOnvariable(interactionterm.ColumnVariable);

            itrd.WOEInteractionRowVariableUnbounded = viewmodel.Specifications.UnboundedIntervalsFlag(interactionterm.RowVariable);
            itrd.WOEInteractionColVariableUnbounded = viewmodel.Specifications.UnboundedIntervalsFlag(interactionterm.ColumnVariable);
            // Optimal grouping is requested for OptimalGrouping, and for SelectVariableTerms when
            // the list has its optimal flag set. ClearGrouping and the recompute actions pass 0.
            int optimalflag = ((action == InteractionActions.SelectVariableTerms && interactionterm.InteractionViewModel.IsOptimalInteractionFlagSet) ||
                                                action == InteractionActions.OptimalGrouping) ? 1 : 0;
            string ret = null;
            if (action == InteractionActions.RecomputeWoE || action == InteractionActions.RecomputeInteractionRulesWithFlag)
            {
                // This is the case when user modified some values and asked for in-place refresh
                if (interactionterm.InteractionSpreadsheet == null)
                {
                    ret = Messages.ID_WoE_Interaction_InteractionSpreadsheetNotAvailableForUpdate;
                }
                if (ret == null)
                {
                    // Saved-interaction mode is used for deployment or for a term flagged Deploy,
                    // and the unbounded flags are then taken from this class's own view model.
                    if ((m_ViewModel != null) && (m_ViewModel.Specifications.IsWoEDeployment || interactionterm.Deploy))
                    {
                        itrd.WOESavedInteractionFlag = 1;
                        itrd.WOEInteractionRowVariableUnbounded = m_ViewModel.Specifications.UnboundedIntervalsFlag(interactionterm.RowVariable);
                        itrd.WOEInteractionColVariableUnbounded = m_ViewModel.Specifications.UnboundedIntervalsFlag(interactionterm.ColumnVariable);
                    }
                    else
                        itrd.WOESavedInteractionFlag = 0;

                    object spreadsheetObject = interactionterm.InteractionSpreadsheet;
                    // The dialog recomputes the edited spreadsheet passed by ref. The term then
                    // takes the updated crosstab and refreshes its cell values, keeping their
                    // colors.
                    itrd.CustomInteractionCrosstabulation(ref spreadsheetObject, interactionterm.MissingDataGroupId);
                    interactionterm.InteractionSpreadsheet = itrd.NewUpdatedInteractionCrosstabulation;
                    ret = UpdateValuesAfterGroupingUngrouping(false, interactionterm.InteractionSpreadsheet as Spreadsheet, interactionterm);
                }
            }
            else
            {
                try
                {
                    itrd.WOEOptimalInteractionFlag = optimalflag;
                    // Remove old crosstab if any
                    if (interactionterm.InteractionSpreadsheet != null)
                    {
                        // Before the old crosstab is released, its trailing flag cases may
                        // override the unbounded flags set above, so a rebuilt crosstab keeps the
                        // old bounds.
                        SetInteractionTermRowColumnVarsUnboundedFlags(ref interactionterm);
                        Marshal.ReleaseComObject(interactionterm.InteractionSpreadsheet);
                        interactionterm.InteractionSpreadsheet = null;
                    }
                    interactionterm.InteractionSpreadsheet = itrd.NewInteractionCrosstabulation;
                }
                catch (Exception e)
                {
                    ret = e.Message;
                }
                if (ret == null)
                {
                    // A new grid replaces the old one. For an optimal list, the merge and split
                    // settings are passed to the dialog and each group is given a color
                    // (bInitialize true).
                    ret = InteractionCrosstabControlCreate(optimalflag == 1, interactionterm.InteractionSpreadsheet as Spreadsheet, ref interactionterm);
                    if (ret == null && interactionterm.InteractionViewModel.IsOptimalInteractionFlagSet)
                    {
                        itrd.WOEInteractionMergeValue = interactionterm.InteractionInformation.Mergevalue;
                        itrd.WOEInteractionSplitValue = interactionterm.InteractionInformation.Splitvalue;

                        ret = UpdateValuesAfterGroupingUngrouping(true, interactionterm.InteractionSpreadsheet as Spreadsheet, interactionterm);
                    }
                }
            }

            // Stores the crosstab as CSV, then runs the dialog on it once more so the graphs,
            // summary and statistics below reflect it.
            if (ret == null && action != InteractionActions.RecomputeInteractionRulesWithFlag)
            {
                interactionterm.InteractionSpreadsheetString = InteractionSpreadsheetString(interactionterm.InteractionSpreadsheet);
                var spdsht = interactionterm.InteractionSpreadsheet;
                itrd.CustomInteractionCrosstabulation(ref spdsht, interactionterm.MissingDataGroupId);
                if (interactionterm.PanelDisplay == null)
                {
                    interactionterm.PanelDisplay = new InteractiontermDisplay();
                }

                try
                {
                    // A keeper collection exists only while m_tempResults is set. It gathers this
                    // call's graph, its log-odds plot (unless the new log-odds plot setting is on)
                    // and its summary.
                    StaDocCollection interactionResultsKeeper = (m_tempResults != null) ? new StaDocCollectionClass() : null;

                    var graph = itrd.InteractionGraph;
                    if (graph != null)
                    {
                        interactionterm.PanelDisplay.WoEGraph = STATISTICAObjectToSerializedObjects.GetGraph(graph as SolteNor.Graph);
                        if (interactionResultsKeeper != null)
                            interactionResultsKeeper.Add(graph);
                    }
                    graph = null;

                    var logodds = itrd.InteractionLogOdds;
                    if (logodds != null)
                    {
                        interactionterm.PanelDisplay.LogOdds = STATISTICAObjectToSerializedObjects.GetGraph(logodds as SolteNor.Graph);

                        if (interactionResultsKeeper != null && !interactionterm.InteractionViewModel.WoEViewModel.Specifications.WoESettings.NewLogoddsPlot)
                            interactionResultsKeeper.Add(logodds);
                    }

                    var summarytable = itrd.InteractionCrosstabulationSummary;
                    if (summarytable != null)
                    {
                        if (!string.IsNullOrEmpty(interactionterm.InteractionInformation.Comments))
                            (summarytable as Spreadsheet).Header.Value += "\r\n" + Messages.ID_WoE_Comments + interactionterm.InteractionInformation.Comments;
                        // Passing 6 turns on six-decimal rounding in the crosstab list.
                        int noofrowstoshow = 6;
                        interactionterm.PanelDisplay.ListCrossTab = CreateInteractionTermCrossTabList(optimalflag == 1, interactionterm, (summarytable as Spreadsheet), noofrowstoshow);

                        if (interactionResultsKeeper != null)
                            interactionResultsKeeper.Add(summarytable);
                    }
                    summarytable = null;

                    // Documents already stored under the term name are appended after the new
                    // ones, and the merged collection replaces the entry.
                    if (interactionResultsKeeper != null && m_tempResults != null)
                    {
                        StaDocCollection results = null;
                        if (m_tempResults.ContainsKey(interactionterm.InteractionTermName))
                        {
                            results = m_tempResults[interactionterm.InteractionTermName];
                            m_tempResults.Remove(interactionterm.InteractionTermName);

                            if (results != null)
                            {
                                if (results.Count > 0)
                                {
                                    foreach (var item in results)
                                    {
                                        interactionResultsKeeper.Add(item);
                                    }
                                }
                            }
                        }
                        m_tempResults.Add(interactionterm.InteractionTermName, interactionResultsKeeper);
                    }
                   
                    Spreadsheet iscs = itrd.InteractionCrosstabulationSummaryStats as Spreadsheet;

                    // Statistics are read from column 1, cases 3 to 7, of the summary-statistics
                    // spreadsheet: importance, Gini, KS, KS p-value and Cramer's V, in that order.
                    interactionterm.InteractionInformation.Importance = iscs.get_Value(3, 1);
                    interactionterm.InteractionInformation.Gini = iscs.get_Value(4, 1);
                    interactionterm.InteractionInformation.KS = iscs.get_Value(5, 1);
                    interactionterm.InteractionInformation.KSpValue = iscs.get_Value(6, 1);
                    interactionterm.InteractionInformation.CramersV = iscs.get_Value(7, 1);

                    // Case 1 of the missing-data table gives the default missing value in column 1
                    // and its count in column 2. A NaN manual value is replaced by the default.
                    Spreadsheet mdspreadsheet = itrd.WOEInteractionMissingDataTable as Spreadsheet;
                    interactionterm.InteractionInformation.DefaultMissing = mdspreadsheet.get_Value(1, 1);
                    interactionterm.InteractionInformation.CountMissing = (int)mdspreadsheet.get_Value(1, 2);
                    if (double.IsNaN(interactionterm.InteractionInformation.ManualMissing))
                        interactionterm.InteractionInformation.ManualMissing = interactionterm.InteractionInformation.DefaultMissing;

                    Marshal.ReleaseComObject(iscs);
                    iscs = null;
                    Marshal.ReleaseComObject(mdspreadsheet);
                    mdspreadsheet = null;
                }
                catch (Exception e)
                {
                    // Any failure while collecting results becomes the returned message.
                    ret = e.Message;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the grid's edited group numbers into the spreadsheet, then recomputes it in place
        /// with RecomputeWoE. The first message returned stops the chain.
        /// </summary>
        internal string Recompute(object sender, ViewModel.WoEViewModel viewmodel, ref InteractionTerm interactionterm)
        {
            // This is the case when user modified some values and asked for in-place refresh
            string ret = null;
            if (interactionterm.InteractionSpreadsheet == null)
            {
                ret = Messages.ID_WoE_Interaction_InteractionSpreadsheetNotAvailableForUpdate;
            }
            else
            {
                ret = UpdateInteractions(interactionterm.InteractionSpreadsheet as Spreadsheet, ref interactionterm);
                if (ret == null)
                {
                    ret = InteractionCrosstabulation(InteractionActions.RecomputeWoE, sender, viewmodel, ref interactionterm);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies group numbers from the grid into the group-number table of the crosstab. Needs
        /// the separator case, at least two columns, and an existing grid. Example: with nrow 3,
        /// grid row 2 lands on case 4 * (t - 1) + 2, where t is the group-number table index.
        /// </summary>
        private string UpdateInteractions(Spreadsheet crosstab, ref InteractionTerm interactionterm)
        {
            if (crosstab == null)
            {
                return Messages.ID_WoE_Interaction_InvalidCrossTabSpreadsheet;
            }

            int nrow = 0;
            int i = 0;
            for (i = 1; i <= crosstab.NumberOfCases; i++)
            {
                if (crosstab.get_CaseName(i).CompareTo(CrosstabRowSeperator) == 0)
                {
                    nrow = i - 1;
                    break;
                }
            }
            if (nrow < 1)
            {
                return Messages.ID_WoE_Interaction_NoRowFound;
            }

            int ncols = crosstab.NumberOfVariables;
            if (ncols < 2)
            {
                return Messages.ID_WoE_Interaction_MinNOfCatGreaterThan1;
            }

            ObservableCollection<ObservableCollection<GridCell>> c = interactionterm.ItemCollection;
            if (c == null)
            {
                return Messages.ID_WoE_Interactions_InteractionCrossTabulationNotDefined;
            }

            // Logging on the spreadsheet is suspended around the bulk writes and resumed
            // afterwards.
            SuspendLogging log = new SuspendLogging(crosstab, "Creating result spreadsheet");

            int r = 0, col = 0;

            foreach (ObservableCollection<GridCell> row in c)
            {
                // Row 0 and column 0 of the grid are headers, so only cells with r > 0 and col > 0
                // are written.
                if (r > 0)
                {
                    col = 0;
                    foreach (InteractionGridCell cell in row)
                    {
                        if (col > 0)
                        {
                            crosstab.set_Value((nrow + 1) * (InteractionTerm.const_TableNumberForGroupNumberValuesInInteractionSpreadsheet - 1) + r, col, cell.GroupNumber);
                        }
                        col++;
                    }
                }
                r++;
            }
            log.ResumeLogging();

            return null;
        }

        /// <summary>
        /// Refreshes the counts, WoE and background of every grid data cell from the crosstab.
        /// Cells sharing a group number get the sum of the group's good and bad counts and the WoE
        /// of the last matching cell in grid order. A single-cell group reads its own values and
        /// clears its background.
        /// </summary>
        internal string UpdateValuesAfterGroupingUngrouping(bool bInitialize, Spreadsheet crosstab, InteractionTerm interactionterm)
        {
            if (crosstab == null)
            {
                return Messages.ID_WoE_Interaction_InvalidCrossTabSpreadsheet;
            }

            int nrow = 0;
            int i = 0;
            int r = 0;
            int j = 0;
            for (i = 1; i <= crosstab.NumberOfCases; i++)
            {
                if (crosstab.get_CaseName(i).CompareTo(CrosstabRowSeperator) == 0)
                {
                    nrow = i - 1;
                    break;
                }
            }
            if (nrow < 1)
            {
                return Messages.ID_WoE_Interaction_NoRowFound;
            }

            int ncols = crosstab.NumberOfVariables;
            if (ncols < 2)
            {
                return Messages.ID_WoE_Interaction_MinNOfCatGreaterThan1;
            }

            // Counts cells per group number. Group numbers must lie between 0 and nrow * ncols -
            // 1, or the indexing throws IndexOutOfRangeException.
            int[] numvalidvalues = new int[nrow * ncols];

            foreach (ObservableCollection<GridCell> row in interactionterm.ItemCollection)
            {
                foreach (InteractionGridCell cell in row)
                {
                    if (cell.IsCell)
                        numvalidvalues[cell.GroupNumber]++;
                }
            }

            r = 0;
            j = 0;

            double good = 0, bad = 0, woe = 0;
            int[] colors = new int[numvalidvalues.Length];
            int back = 0;
            foreach (ObservableCollection<GridCell> row in interactionterm.ItemCollection)
            {
                j = 0;
                foreach (InteractionGridCell cell in row)
                {
                    if (cell.IsCell)
                    {
                        if (numvalidvalues[cell.GroupNumber] > 1)
                        {
                            // Avg of multiple cells
                            int r1 = 0, col1;
                            double good1, bad1, woe1;

                            good = 0;
                            bad = 0;
                            woe = 0;

                            // With bInitialize, each multi-cell group draws one random color the
                            // first time it is seen, and all its cells share it. Without
                            // bInitialize, cells keep their current background.
                            if (colors[cell.GroupNumber] == 0 & bInitialize)
                                colors[cell.GroupNumber] = interactionterm.NextRandom;

                            // Example: if cells (1,2) and (2,2) form group 5 with goods 10 and 30
                            // and bads 2 and 3, both cells get 40 goods, 5 bads, and the WoE of
                            // cell (2,2).
                            foreach (ObservableCollection<GridCell> row1 in interactionterm.ItemCollection)
                            {
                                col1 = 0;

                                foreach (InteractionGridCell cell1 in row1)
                                {
                                    if (cell.GroupNumber == cell1.GroupNumber)
                                    {
                                        GetValues(crosstab, nrow, r1, col1, out good1, out bad1, out woe1);
                                        good = good + good1;
                                        bad = bad + bad1;
                                        woe = woe1;
                                    }
                                    col1++;
                                }
                                r1++;
                            }
                            if (bInitialize) back = colors[cell.GroupNumber];
                            else back = cell.Background;
                        }
                        else
                        {
                            back = 0;
                            GetValues(crosstab, nrow, r, j, out good, out bad, out woe);
                        }
                        cell.NBadCase = bad;
                        cell.NGoodCase = good;
                        cell.WoE = woe;
                        cell.Background = back;
                    }
                    j++;
                }
                r++;
            }
            return null;
        }

        /// <summary>
        /// A missing cell comes back as NaN, which DeploymentCodeForInteraction treats as the
        /// missing-value bin.
        /// </summary>
        private double GetValue(Spreadsheet crosstab, int irow, int icol)
        {
            if (crosstab.get_MissingData(irow, icol))
                return Double.NaN;
            else
                return crosstab.get_Value(irow, icol);
        }

        /// <summary>
        /// Reads good, bad and WoE for grid position (irow, icol) from their three tables, each
        /// offset by (nrows + 1) cases per table. irow counts from 1 within a table.
        /// </summary>
        private void GetValues(Spreadsheet crosstab, int nrows, int irow, int icol, out double dgood, out double dbad, out double dwoe)
        {

            dgood = GetValue(crosstab, (nrows + 1) * (InteractionTerm.const_TableGoodCasesValuesInInteractionSpreadsheet - 1) + irow, icol);
            dbad = GetValue(crosstab, (nrows + 1) * (InteractionTerm.const_TablebadCasesValuesInInteractionSpreadsheet - 1) + irow, icol);
            dwoe = GetValue(crosstab, (nrows + 1) * (InteractionTerm.const_TableNumberForWoEValuesInInteractionSpreadsheet - 1) + irow, icol);

        }

        /// <summary>
        /// Builds the grid from a crosstab as (nrow + 1) rows by (ncols + 1) cells, with an empty
        /// corner, column headers from variable names, and row headers from case names. Example:
        /// nrow 2 and ncols 3 give a 3 by 4 grid whose data cells are numbered 0 to 5 in row order.
        /// </summary>
        internal string InteractionCrosstabControlCreate(bool bOptimalflag, Spreadsheet crosstab, ref InteractionTerm interactionterm)
        {
            if (crosstab == null)
            {
                return Messages.ID_WoE_Interaction_InvalidCrossTabSpreadsheet;
            }

            int nrow = 0;
            for (int i = 1; i <= crosstab.NumberOfCases; i++)
            {
                if (crosstab.get_CaseName(i).CompareTo(CrosstabRowSeperator) == 0)
                {
                    nrow = i - 1;
                    break;
                }
            }
            if (nrow < 1)
            {
                return Messages.ID_WoE_Interaction_NoRowFound;
            }

            int ncols = crosstab.NumberOfVariables;
            if (ncols < 2)
            {
                return Messages.ID_WoE_Interaction_MinNOfCatGreaterThan1;
            }

            ObservableCollection<ObservableCollection<GridCell>> RowColl = new ObservableCollection<ObservableCollection<GridCell>>();
            double good = 0.0, bad = 0.0, woe = 0.0;
            int i2 = 0;
            for (int i = 0; i <= nrow; i++)
            {
                ObservableCollection<GridCell> ColColl = new ObservableCollection<GridCell>();
                RowColl.Add(ColColl);

                for (int v = 0; v <= ncols; v++)
                {
                    if (i > 0 && v > 0)
                    {
                        GetValues(crosstab, nrow, i, v, out good, out bad, out woe);
                        InteractionGridCell cell = new InteractionGridCell(woe, i2++, good, bad);
                        // Group numbers are read from the fourth table by the fixed offset (nrow +
                        // 1) * 3, while UpdateInteractions writes through
                        // const_TableNumberForGroupNumberValuesInInteractionSpreadsheet; both have
                        // to address the same table.
                        cell.GroupNumber = (int)crosstab.get_Value((nrow + 1) * 3 + i, v);
                        cell.WireCommand(interactionterm);
                        ColColl.Add(cell);
                    }
                    else if (v == 0 && i > 0)
                        ColColl.Add(new InteractionGridCell(GridCell.CellType.HeaderRowCell)
                        {
                            GroupName = crosstab.get_CaseName(i)
                        });
                    else if (i == 0 && v > 0)
                        ColColl.Add(new InteractionGridCell(GridCell.CellType.HeaderColumnCell)
                        {
                            GroupName = crosstab[v]
                        });
                    else if (i == 0 && v == 0)
                        ColColl.Add(new InteractionGridCell());
                }
            }
            // After optimal grouping, the term renames its groups from the new grid before the
            // grid is assigned.
            if (bOptimalflag)
            {
                interactionterm.UpdateGroupNamesAfterOptimalGrouping(RowColl);
            }
            interactionterm.ItemCollection = RowColl;
            return null;
        }

        /// <summary>
        /// Lets the user pick the row and column variables for a term in a two-list selection
        /// dialog limited to predictors eligible for interactions. The dialog reopens while the
        /// read-back counts are not one per list or the pair is already defined. Returns the cancel
        /// message when the dialog returns 0, a failure message when the dialog call throws, and
        /// otherwise null.
        /// </summary>
        internal string SelectInteractionVariables(object sender, ViewModel.WoEViewModel viewmodel, ref InteractionTerm interactionterm)
        {
            int numberofpredictorsok = 0, numberofpredictorsincomplete = 0;
            List<string> varsok = new List<string>();
            List<string> varsincomplete = new List<string>();
            viewmodel.Specifications.PredictorsForInteractions(ref numberofpredictorsok, ref numberofpredictorsincomplete, varsok, varsincomplete);

            // With no eligible predictor, this throws before the dialog opens, outside the catch
            // below.
            if (numberofpredictorsok + numberofpredictorsincomplete <= 0)
            {
                throw new Exception();
            }

            // Eligible names, complete ones first, are turned into 1-based column indices of the
            // input spreadsheet. The indices are recomputed on each call because that spreadsheet
            // may change.
            string[] eligibleVars = new string[numberofpredictorsok + numberofpredictorsincomplete];
            if (numberofpredictorsok > 0)
                varsok.CopyTo(eligibleVars, 0);
            if (numberofpredictorsincomplete > 0)
                varsincomplete.CopyTo(eligibleVars, numberofpredictorsok);

            /* This is needed in case m_WoEAnalysisInputSS has been changed (eg repeated
             * calls) */
            int[] variablelistindexlist = this.WoEModel.ListOfSelectedVariables(eligibleVars, this.WoEModel.WoEAnalysisInputSS);

            int[] selectedVariables = new int[(this.WoEModel.WoEAnalysisInputSS.NumberOfVariables)];

            foreach (int i in variablelistindexlist)
                selectedVariables[i - 1] = 1;

            bool bOk = true;
            int result = -1;

            do
            {
                result = -1; // < zero means error
                try
                {
                    object spreadsheetObject = this.WoEModel.WoEAnalysisInputSS;

                    int[] initselect1 = new int[1]; int[] initselect2 = new int[1];
                    int[] initsel1 = new int[1]; int[] initsel2 = new int[1];
                    // The term's current variables preselect the lists. Each count starts as the
                    // number of matches, and an empty match becomes a single 0 entry.
                    if (interactionterm != null)
                    {
                        if (interactionterm.RowVariable != null)
                        {
                            initselect1 = this.WoEModel.ListOfSelectedVariables(new string[] { interactionterm.RowVariable }, this.WoEModel.WoEAnalysisInputSS);
                            initsel1[0] = initselect1.Length;
                            if (initselect1 == null || initselect1.Length == 0) initselect1 = new int[1];
                        }
                        if (interactionterm.ColumnVariable != null)
                        {
                            initselect2 = this.WoEModel.ListOfSelectedVariables(new string[] { interactionterm.ColumnVariable }, this.WoEModel.WoEAnalysisInputSS);
                            initsel2[0] = initselect2.Length;
                            if (initselect2 == null || initselect2.Length == 0) initselect2 = new int[1];
                        }
                    }

                    // Each list accepts at most 7 entries.
                    int maximumvariablelistsize = 7;

                    int[] maxselectpervariablelist = new int[2] { maximumvariablelistsize, maximumvariablelistsize };

                    result = Funcs.InternalSelectVariables2Ex(ref spreadsheetObject,
                        Messages.ID_WoE_Interactions_VariableSelectionDialog_Title,    // Title
                        1,                      // Dialog Height
                        1,                       // Dialog Width
                        initselect1,            // Initial selection for vars (1)
                        initsel1,               // Length of lists
                        Messages.ID_WoE_Interactions_VariableSelectionDialog_VAR1TITLE,  // Variable List Title (1)
                        1,      // Variable list height
                        1,       // Variable list width
                        initselect2,            // Initial selection for vars (2)
                        initsel2,               // Length of lists
                        Messages.ID_WoE_Interactions_VariableSelectionDialog_VAR2TITLE,  // Variable List Title (2)
                        2,    // Variable list height = number of variables selected
                        maxselectpervariablelist,                // Maximum elements selectable in each list
                        0,                      // numheight (>0 means variablelists has numeric entries)
                        false,                  // true - for multiple selection
                        variablelistindexlist,  // indices of the eligible variables
                        0);
                    // If result == 1 after the function call, spreadsheetObject contains the variable
                    // "_SelectedVariables_" which lists all the variables selected
                    // _SelectedVariables_ is a 3-vector (list)
                    // _SelectedVariables_[1] is the total number of lists (2 in this case)
                    // _SelectedVariables_[2] is a vector containing the numbers of elements in each list.
                    // _SelectedVariables_[3...] is the actual list containing all the selected variable
                    // indices (from 1..N).
                    if (result == 1)
                    {
                        // After the dialog returns 1, the chosen column indices are read back from
                        // initselect1 and initselect2 and their counts from initsel1 and initsel2.
                        // Anything but one variable per list reopens the dialog.
                        if (initsel1[0] == 1 && initsel2[0] == 1)
                        {
                            if (result == 1)
                            {
                                // Column names are taken from the input spreadsheet with
                                // formatting stripped and then trimmed.
                                string var1 = this.WoEModel.WoEAnalysisInputSS.StripFormatting(this.WoEModel.WoEAnalysisInputSS[initselect1[0]]).Trim();
                                string var2 = this.WoEModel.WoEAnalysisInputSS.StripFormatting(this.WoEModel.WoEAnalysisInputSS[initselect2[0]]).Trim();

                                if (interactionterm.InteractionViewModel.IsInteractionDefined(var1, var2))
                                {
                                    WoEModel.ShowErrorMessage(String.Format(Messages.ID_WoE_Interaction_TermAlreadyDefined, var1, var2));
                                    bOk = false;
                                }
                                else
                                {
                                    // A null term gets a new InteractionTerm. An existing term has
                                    // its merge and split values reset to the current settings.
                                    if (interactionterm == null)
                                        interactionterm = new InteractionTerm(null);
                                    else
                                    {
                                        interactionterm.InteractionInformation.Mergevalue = viewmodel.Specifications.WoESettings.MaxWoEMergeValue;
                                        interactionterm.InteractionInformation.Splitvalue = viewmodel.Specifications.WoESettings.MinWoESplitValue;
                                    }
                                    interactionterm.RowVariable = var1;
                                    interactionterm.ColumnVariable = var2;
                                    bOk = true;
                                }
                            }
                        }
                        else
                            bOk = false;
                    }
                    else
                    {
                        // Any result other than 1 ends the loop without changing the term.
                        bOk = true;
                    }
                }
                catch
                {
                    return Messages.ID_VARIABLESELECTIONFAILED;
                }
            } while (!bOk);

            if (result == 0)
            {
                return Messages.ID_WOE_USERCANCELLED;
            }
            return null;
        }

        /// <summary>
        /// Copies the row and column unbounded flags into the results dialog when the last two
        /// cases of the term's spreadsheet carry the exact flag labels, reading the values from
        /// column 1. A spreadsheet with fewer than two cases or different names leaves the dialog
        /// unchanged.
        /// </summary>
        internal void SetInteractionTermRowColumnVarsUnboundedFlags(ref InteractionTerm interactionterm)
        {
            if (interactionterm.InteractionSpreadsheet == null)
                return;
            Spreadsheet ss = interactionterm.InteractionSpreadsheet as Spreadsheet;

            if (ss.NumberOfCases < 2)
                return;

            string s1 = ss.get_CaseName(ss.NumberOfCases - 1);
            string s2 = ss.get_CaseName(ss.NumberOfCases);
            if (String.Compare(s1, "Row unbounded flag (1 is unbounded/0 is bounded)") == 0
                    && String.Compare(s2, "Col unbounded flag (1 is unbounded/0 is bounded)") == 0)
            {
                this.WoEModel.WoEAnalysisResultsDialog.WOEInteractionRowVariableUnbounded = (int)ss.get_Value(ss.NumberOfCases - 1, 1);
                this.WoEModel.WoEAnalysisResultsDialog.WOEInteractionColVariableUnbounded = (int)ss.get_Value(ss.NumberOfCases, 1);
            }
        }
    }
}
