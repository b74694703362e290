/*
 * Implements a crosstabulation analysis node: it edits the node's settings through dialogs and
 * runs the analysis on the node's single input. The view-model event handlers receive the shared
 * specs object. They let the user fill up to six variable lists, build a table list headed by an
 * "All Tables" entry, and keep a history of pipe-separated selection strings. Other handlers pick
 * which tables each result type shows, or delete tables, through one shared selections-dialog
 * helper. Edit works on a copy of the parameters and keeps it only when the dialog returns true;
 * ExecuteModelBase then copies the stored specs into the analysis, runs it, adds the requested
 * result documents and ends with a COM failure if a message was collected.
 */
using Window = System.Windows.Window;
using STATISTICA;
using AnalysisID = STATISTICA.AnalysisIdentifier;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CrosstabulationTables;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.TablesAndBanners;
using STABasicStatistics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exposed to COM with no generated class interface; the GUID here is the same value the CLSID
    /// property returns in braces, so the two must change together.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1ab-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CrosstabulationTables : BasicStatsModelBase, IModelUnitTesting, IDMNode, ITablesAndBanners
    {
        // First input data source of the node (input ids start at 1).
        private const int INPUT_DATA_SOURCE_1 = 1;

        #region Properties
        /// <summary>
        /// Parameters casted to correct type.
        /// </summary>
        private new BasCrosstabulationTables Parameters
        {
            // The base field holds the parameters as the base type; this cast throws
            // InvalidCastException if any other parameter type was stored there.
            get { return (BasCrosstabulationTables)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Class Type.
        /// </summary>
        public string CLSID { get { return "{c9e2a1ab-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Instantiates parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new BasCrosstabulationTables(); } }

        #endregion

        /// <summary>
        /// Sentinel entry placed first in SpecifiedTables when there is more than one table. Loops
        /// below skip it by plain string equality, so a table whose text equals it would also be
        /// skipped.
        /// </summary>
        protected string ID_GETSELECTIONSDIALOG_ALLFACTORS { get { return "All Tables"; } }

        #region ViewModel events

        /// <summary>
        /// Reopens the six-list variable dialog until at least two lists are non-empty or the
        /// dialog is left. It then writes the strings back, records the selection in the history,
        /// appends the new table combinations to the existing table list, and resets the per-result
        /// table picks. Every path that cannot read the input structure falls through to the error
        /// message at the end.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null)
            {
                // Nothing can be selected without a connected input; zero inputs skips straight to
                // the error message.
                int inputDataSourceCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
                if (inputDataSourceCount > 0)
                {
                    CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)e.Parameters;

                    bool inputHasLabels;
                    // Reads the variable layout of input 1; its variable count is the upper limit
                    // passed for every list in the dialog.
                    InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
                    if (inputSpreadsheet != null)
                    {
                        int flagForInputDataSource = FLAGFOR_VARIABLE_DIALOG;
                        int inputVarCount = inputSpreadsheet.NumberOfVariables;

                        // Held as object because the dialog takes each list by ref. Each pass of
                        // the loop opens the dialog with whatever the previous pass returned, and
                        // the specs strings change only after a valid selection.
                        object firstVariableString = specs.FirstVariableString;
                        object secondVariableString = specs.SecondVariableString;
                        object thirdVariableString = specs.ThirdVariableString;
                        object fourthVariableString = specs.FourthVariableString;
                        object fifthVariableString = specs.FifthVariableString;
                        object sixthVariableString = specs.SixthVariableString;

                        // The dialog's owner is the WPF window that contains the sender; its
                        // native handle is passed to the host dialog as an int.
                        System.Windows.Interop.WindowInteropHelper owner = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        while (true)
                        {
                            // The first list is passed different bounds from the other five. A
                            // false result leaves the handler at once, without writing the
                            // variable strings back to specs.
                            if (!DataMinerHelper.VarSelDialog6(ThisNodePtr, 1,
                                (int)owner.Handle,
                                flagForInputDataSource, false, null,
                                Resource.ID_CROSSTABULATION_VARSEL_TITLE,
                                Resource.ID_VARSEL_LIST1, 1, 1, inputVarCount, ref firstVariableString,
                                Resource.ID_VARSEL_LIST2, 1, 0, inputVarCount,
                                ref secondVariableString,
                                Resource.ID_VARSEL_LIST3, 1, 0, inputVarCount,
                                ref thirdVariableString,
                                Resource.ID_VARSEL_LIST4, 1, 0, inputVarCount,
                                ref fourthVariableString,
                                Resource.ID_VARSEL_LIST5, 1, 0, inputVarCount,
                                ref fifthVariableString,
                                Resource.ID_VARSEL_LIST6, 1, 0, inputVarCount,
                                ref sixthVariableString))
                            {
                                return;
                            }
							// Counts the non-empty lists. Example: lists holding 3 and 2 variables
							// with the rest empty give slot counts [3,2,0,0,0,0] and nlistlengths
							// 2, which ends the loop.
							int nlistlengths = 0;
							for (int k = 0; k < 6; k++) { specs.VarListsWithVarSelections[k] = 0; }
							if (NumberOfVariablesSpecifiedBy(firstVariableString) > 0)
							{
								nlistlengths++;
								// Every slot is reset to zero above, so an emptied list does not
								// keep the count it had from an earlier selection.
								specs.VarListsWithVarSelections[0] = NumberOfVariablesSpecifiedBy(firstVariableString);
							}
							if (NumberOfVariablesSpecifiedBy(secondVariableString) > 0)
							{
								nlistlengths++;
								specs.VarListsWithVarSelections[1] = NumberOfVariablesSpecifiedBy(secondVariableString);
							}
							if (NumberOfVariablesSpecifiedBy(thirdVariableString) > 0)
							{
								nlistlengths++;
								specs.VarListsWithVarSelections[2] = NumberOfVariablesSpecifiedBy(thirdVariableString);
							}
							if (NumberOfVariablesSpecifiedBy(fourthVariableString) > 0)
							{
								nlistlengths++;
								specs.VarListsWithVarSelections[3] = NumberOfVariablesSpecifiedBy(fourthVariableString);
							}
							if (NumberOfVariablesSpecifiedBy(fifthVariableString) > 0)
							{
								nlistlengths++;
								specs.VarListsWithVarSelections[4] = NumberOfVariablesSpecifiedBy(fifthVariableString);
							}
							if (NumberOfVariablesSpecifiedBy(sixthVariableString) > 0)
							{
								nlistlengths++;
								specs.VarListsWithVarSelections[5] = NumberOfVariablesSpecifiedBy(sixthVariableString);
							}
							// A crosstab needs at least two factor lists. With fewer, the error is
							// shown and the loop reopens the dialog with the current choices.
							if (nlistlengths >= 2)
							{
								break;
							}
							else
							{
								ShowErrorMessage(Resource.ID_CROSSTABULATIONS_VARSELECTION_ERROR);
							}
                        }
                        // The "as" casts give null if the dialog hands back a value that is not a
                        // string.
                        specs.FirstVariableString = firstVariableString as string;
                        specs.SecondVariableString = secondVariableString as string;
                        specs.ThirdVariableString = thirdVariableString as string;
                        specs.FourthVariableString = fourthVariableString as string;
                        specs.FifthVariableString = fifthVariableString as string;
                        specs.SixthVariableString = sixthVariableString as string;
                        // ExecuteModelBase checks this flag together with a table count of "none"
                        // to report that no tables exist.
                        specs.VarsSelected = true;

                        // One array of quoted names per list, in list order. Empty lists still
                        // take a slot so the positions line up with VarListsWithVarSelections.
                        List<string[]> listlists = new List<string[]>();
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.FirstVariableString))).ToArray());
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.SecondVariableString))).ToArray());
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.ThirdVariableString))).ToArray());
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.FourthVariableString))).ToArray());
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.FifthVariableString))).ToArray());
                        listlists.Add((Funcs.QuoteStringList(VariablesStringToArray(specs.SixthVariableString))).ToArray());
                        string tablecombinationstring = null;
                        // The history string is built only when the first list has variables;
                        // otherwise it stays null and nothing is recorded.
                        if (specs.FirstVariablesCount > 0)
                        {
                            tablecombinationstring = MakeVarSelectionsStringFromSixList(DataMinerHelper, ThisNodePtr, specs);
                        }
                        // The history list is created on first use, and empty strings are never
                        // added.
                        if (tablecombinationstring != null && tablecombinationstring != "")
                        {
                            if (specs.CrossTabVariableSelectionHistory == null)
                            {
                                specs.CrossTabVariableSelectionHistory = new List<string>();
                            }
                            specs.CrossTabVariableSelectionHistory.Add(tablecombinationstring);
                        }
                        // Distinct keeps the first occurrence of each string in order, so picking
                        // the same lists again does not add a second entry.
                        List<string> tempList = specs.CrossTabVariableSelectionHistory.Distinct().ToList();
                        specs.CrossTabVariableSelectionHistory = tempList;
                        // Builds the table combinations from the quoted lists, using the per-list
                        // counts to tell which slots are in use.
                        string[] tablecombinations = Funcs.CreateFactorTableCombinationsFromSixVariableNameLists(listlists, specs.VarListsWithVarSelections, true);
                        List<string> newTableList = new List<string>();
                        // The new list is rebuilt as the sentinel, then the earlier tables without
                        // their sentinel, then the new combinations. Tables from earlier
                        // selections are kept, not replaced.
                        newTableList.Add(ID_GETSELECTIONSDIALOG_ALLFACTORS);
                        int NumberOfTables = 0;
                        if (specs.SpecifiedTables != null && specs.SpecifiedTables.Length > 0)
                        {
                            foreach (string tablecomb in specs.SpecifiedTables)
                            {
                                if (tablecomb != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                                {
                                    newTableList.Add(tablecomb);
                                }
                            }
                            // Subtracts one for the sentinel when the old list has more than one
                            // entry. Example: ["All Tables", "A|B", "A|C"] gives 2. A one-entry
                            // list counts as 1.
                            NumberOfTables = specs.SpecifiedTables.Length > 1 ? specs.SpecifiedTables.Length - 1 : specs.SpecifiedTables.Length;
                        }
                        foreach (string tablecomb in tablecombinations)
                        {
                            if (tablecomb != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                            {
                                newTableList.Add(tablecomb);
                            }
                        }
                        // Adds the number of tables produced by the current six-list selection to
                        // the count carried over from earlier tables.
                        NumberOfTables += specs.ComputeNTablesFromVarSelections();
                        specs.SpecifiedTables = newTableList.ToArray();
                        // The same count text is used for all three TextDisplay values.
                        specs.NumberofTables = new TextDisplay(NumberOfTables.ToString(), NumberOfTables.ToString(), NumberOfTables.ToString());
                        // Earlier picks hold positions in the old table list, which no longer line
                        // up after the rebuild.
                        specs.NSelectedFactorTables = 0;
                        specs.SelectedFactorTables = null;
                        return;
                    }
                }
            }
            // Reached when the helper or node pointer is null, there is no input, or the input
            // structure could not be read.
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Turns the variables used by the specified tables into input column indexes, opens the
        /// host codes dialog for them, and stores the edited codes string only when the dialog
        /// reports true.
        /// </summary>
        public void Parameters_event_SelectCodes(object sender, EventArgs e)
        {
            bool inputHasLabels;
            System.Windows.Window owner = FindParent<System.Windows.Window>((FrameworkElement)sender);
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                // Unlike event_SelectVariables, this handler throws when the structure is missing
                // instead of showing a message.
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;
            string varCodes = specs.CodesforGroupingVars;

            int[] selectedVars = null;
            try
            {
                // Any failure while mapping names to indexes is shown to the user together with
                // the exception text, and the handler returns without opening the dialog.
                selectedVars = VariableNamesToVariableIndexes(specs.ChooseCodeVariablesFromSpecifiedTables(), inputSpreadsheet, false);
            }
            catch (Exception exc)
            {
                string errorMsg = string.Format("{0}\n{1}",
                    Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);
                ShowErrorMessage(owner, errorMsg);
                return;
            }
            int[] maxCodesPerVarDefaults = new int[selectedVars.Length];
            int[] maxCodesPerVar = new int[selectedVars.Length];
            // One slot per selected variable: every variable gets 2 in the defaults array and 500
            // in the limits array.
            SupportFunctions.Populate(maxCodesPerVarDefaults, 2);
            SupportFunctions.Populate(maxCodesPerVar, 500);

            if (selectedVars == null || selectedVars.Length == 0)
            {
                ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                return;
            }
            System.Windows.Interop.WindowInteropHelper windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(owner);
            // varCodes carries the current codes into the dialog by ref and comes back with the
            // edited text. The full int range is passed as the code bounds.
            var dialogResult = DataMinerHelper.CodesSelectionDialog(ThisNodePtr, INPUT_DATA_SOURCE_1,
                (int)windowInteropHelper.Handle,
                Resource.ID_SELECTCODESFORGROUPINGFACTORS, (short)INPUT_DATA_SOURCE_1,
                selectedVars, maxCodesPerVarDefaults, maxCodesPerVar,
                int.MinValue, int.MaxValue, ref varCodes);
            // Only an explicit true commits the codes; false or null leaves the stored codes
            // unchanged.
            if (dialogResult == true)
            {
                specs.CodesforGroupingVars = varCodes;
            }
        }

        /// <summary>
        /// Filters the selection history down to entries whose variable names all appear in the
        /// current tables. The names come from SpecifiedTables when UseAllTables is set, and from
        /// the review list view otherwise. Returns null when parameters or history are null or when
        /// no entry survives, so callers must handle null. Example: tables "A" "B" and "A" "C" keep
        /// history entry A|B and drop A|D.
        /// </summary>
        public List<string> AdjustHistoricalVariablesWithListOfTableCombinations(CrosstabulationTablesSpecs parameters, bool UseAllTables)
        {
            List<string> newHistoricalTableVariables = null;
            List<string> availableVariableNames;
            if (parameters != null && parameters.CrossTabVariableSelectionHistory != null)
            {
                availableVariableNames = new List<string>();
                if (UseAllTables)
                {
                    foreach (string tablecomb in parameters.SpecifiedTables)
                    {
                        if (tablecomb != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                        {
                            // Splits on the double-quote character. Quoted names come out as
                            // separate pieces, and the whitespace between them trims to empty and
                            // is dropped.
                            foreach (string str in tablecomb.Split(String.Format("{0}", "\"").ToArray()))
                            {
                                string tempStr = str.Trim().Trim('"');
                                if (!string.IsNullOrEmpty(tempStr))
                                {
                                    availableVariableNames.Add(tempStr);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The list view reflects rows removed in the review dialog, so history is
                    // checked against only the tables still shown there.
                    foreach (var tableitem in parameters.SpecifiedTablesListView)
                    {
                        foreach (string str in tableitem.TableName.Split(String.Format("{0}", "\"").ToArray()))
                        {
                            string tempStr = str.Trim().Trim('"');
                            if (!string.IsNullOrEmpty(tempStr))
                            {
                                availableVariableNames.Add(tempStr);
                            }
                        }
                    }
                }
                // The set removes repeated names, since the same variable usually appears in many
                // tables.
                HashSet<string> availableVariableNamesHashSet = new HashSet<string>(availableVariableNames);
                foreach (string tablecomb in parameters.CrossTabVariableSelectionHistory)
                {
                    // Each history entry holds six pipe-separated lists, in the layout built by
                    // MakeVarSelectionsStringFromSixList. An unused slot is "| ", which yields an
                    // empty piece here.
                    string[] variableNameLists = tablecomb.Split('|');

					bool nomatch = false;
					foreach (string varList in variableNameLists)
					{
						try
						{
							// A list that cannot be parsed counts as a mismatch, so that history
							// entry is dropped instead of stopping the whole filter.
							foreach (var vname in VariablesStringToArray(varList.Trim()))
							{
								// Empty names are ignored. One name missing from the current
								// tables rejects the whole entry.
								if (!string.IsNullOrEmpty(vname)
									&& availableVariableNamesHashSet.ToList().IndexOf(vname) == -1)
								{
									nomatch = true;
									break;
								}
							}
						}
						catch
						{
							nomatch = true;
						}
						if (nomatch)
						{
							break;
						}
					}
					// Surviving entries keep their original history order.
					if (!nomatch)
                    {
                        if (newHistoricalTableVariables == null)
                        {
                            newHistoricalTableVariables = new List<string>();
                        }
                        newHistoricalTableVariables.Add(tablecomb);
                    }
                }
            }
            return newHistoricalTableVariables;
        }



        /// <summary>
        /// Commits the review/delete dialog. It stores the remaining table count, prunes the
        /// history to the remaining tables, and clears the snapshot so that
        /// Parameters_GetSelectionsDialog does not restore the old rows after the dialog closes.
        /// </summary>
        public void Parameters_event_ReviewDeleteTablesOK(object sender, EventArgs e)
        {
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;
                if (specs != null)
                {
                    if (specs.SpecifiedTablesListView != null)
                    {
                        int NumberOfTables = specs.SpecifiedTablesListView.Count();
                        if (NumberOfTables > 0)
                        {
                            // The count is taken from the rows still listed, after any deletions.
                            specs.NumberofTables = new TextDisplay(NumberOfTables.ToString(), NumberOfTables.ToString(), NumberOfTables.ToString());
                            if (specs.CrossTabVariableSelectionHistory != null)
                            {
                                specs.CrossTabVariableSelectionHistory = AdjustHistoricalVariablesWithListOfTableCombinations(specs, false);
                            }
                        }
                        else
                        {
                            // With no rows left the count is reset to an empty display, and the
                            // history is left as it was.
                            specs.NumberofTables = new TextDisplay();
                        }
                    }
                    if (specs.SpecifiedTablesListViewOldCollection != null)
                    {
                        // A null snapshot is the signal, checked after ShowDialog returns, that
                        // the edit was accepted.
                        specs.SpecifiedTablesListViewOldCollection = null;
                    }
                }
                window.Close();
            }
        }

        /// <summary>
        /// Abandons the review/delete dialog: specs rebuilds the list view from its snapshot, the
        /// row selection is cleared with -1, and the window closes.
        /// </summary>
        public void Parameters_event_ReviewDeleteTablesCancel(object sender, EventArgs e)
        {
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;
                if (specs != null)
                {
                    specs.RestoreSpecifiedTablesListView();
                    specs.ReviewDeleteTableSelectedIndex = -1;
                }
                window.Close();
            }
        }

        /// <summary>
        /// Removes every checked row. It then decides whether only a subset of the generated tables
        /// is in use and rebuilds SpecifiedTables from the remaining rows. The snapshot is left
        /// alone, so OK or Cancel still decides the outcome.
        /// </summary>
        public void Parameters_event_ReviewDeleteTablesDelete(object sender, EventArgs e)
        {
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;
            if (specs != null)
            {
                ObservableCollection<CrosstabulationTablesSpecs.FactorTableItem> NewSpecifiedTableListView = new ObservableCollection<CrosstabulationTablesSpecs.FactorTableItem>();
                foreach (CrosstabulationTablesSpecs.FactorTableItem item in specs.SpecifiedTablesListView)
                {
                    if (!item.IsSelected)
                    {
                        NewSpecifiedTableListView.Add(item);
                    }
                }
                // A new collection replaces the old one, so the snapshot taken before the dialog
                // opened still holds the rows as they were before the delete.
                specs.SpecifiedTablesListView = NewSpecifiedTableListView;
                int Ntables = specs.ComputeNTablesFromVarSelections();
                // Example: the selections generate 4 tables and one is deleted; 3 differs from 4,
                // so specific tables are used. If no rows were checked, the count matches and the
                // flag is cleared.
                if (NewSpecifiedTableListView.Count() != Ntables)
                {
                    specs.UseSpecificTables = true;
                }
                else
                {
                    specs.UseSpecificTables = false;
                }
                List<string> TableList = new List<string>();
                // The sentinel is added only when more than one table remains, matching its
                // placement elsewhere.
                if (specs.SpecifiedTablesListView.Count() > 1)
                {
                    TableList.Add(ID_GETSELECTIONSDIALOG_ALLFACTORS);
                }
                foreach (var item in specs.SpecifiedTablesListView)
                {
                    TableList.Add(item.TableName);
                }
                specs.SpecifiedTables = TableList.ToArray();
                // Selects the first row whenever any table remains.
                if (specs.SpecifiedTables.Length != 0) 
                {
                    specs.ReviewDeleteTableSelectedIndex = 0;
                }
            }
        }




        /// <summary>
        /// Shared dialog helper with two modes. Normally it shows the host list dialog so the user
        /// can pick tables for a result type, and it returns that dialog's result. With
        /// b_DeleteTables it opens the review/delete window instead and returns false. A false
        /// return makes the option handlers turn their option off.
        /// </summary>
        public bool Parameters_GetSelectionsDialog(object sender, EventArgs e, bool b_DeleteTables = false)
        {
            bool retry = false;
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;
            if (sender != null && specs != null)
            {
                System.Windows.Window ownerWindow = null;
                // The sender may arrive as routed event args; the owner window is then found from
                // the element that raised the event.
                if (sender is RoutedEventArgs)
                {
                    ownerWindow = FindParent<System.Windows.Window>((FrameworkElement)((RoutedEventArgs)sender).OriginalSource);
                }
                else
                {
                    ownerWindow = FindParent<System.Windows.Window>((FrameworkElement)sender);
                }
                if (ownerWindow == null)
                {
                    return retry;
                }
                // Supplies the owner window's native handle to the host list dialog.
                System.Windows.Interop.WindowInteropHelper securityCheck = new System.Windows.Interop.WindowInteropHelper(ownerWindow);
                Int16[] selectionList = null;
                string names = "";
                // Each entry is a fixed-width field at least 12 characters wide, widened to the
                // longest table name. Example: "All Tables" (10) and "Age" "Sex" (11) keep width
                // 12, so names becomes 24 characters.
                int maxLength = 12;
                // With no table list yet, one is generated from the six stored lists. These names
                // are not quoted here, unlike in event_SelectVariables.
                if (specs.SpecifiedTables == null)
                {
                    List<string[]> listlists = new List<string[]>();
                    listlists.Add(VariablesStringToArray(specs.FirstVariableString));
                    listlists.Add(VariablesStringToArray(specs.SecondVariableString));
                    listlists.Add(VariablesStringToArray(specs.ThirdVariableString));
                    listlists.Add(VariablesStringToArray(specs.FourthVariableString));
                    listlists.Add(VariablesStringToArray(specs.FifthVariableString));
                    listlists.Add(VariablesStringToArray(specs.SixthVariableString));

					specs.SpecifiedTables = Funcs.CreateFactorTableCombinationsFromSixVariableNameLists(listlists, specs.VarListsWithVarSelections, true);
				}
                if (!b_DeleteTables && specs.SpecifiedTables != null)
                {
                    for (int i = 0; i < specs.SpecifiedTables.Length; i++)
                    {
                        if (maxLength < specs.SpecifiedTables[i].Length)
                        {
                            maxLength = specs.SpecifiedTables[i].Length;
                        }
                    }

                    for (int i = 0; i < specs.SpecifiedTables.Length; i++)
                    {
                        // Each field starts as maxLength spaces, and Funcs.string_Load fills it
                        // from the table name before it is appended.
                        string names_i = new String(' ', maxLength);
                        names_i = Funcs.string_Load(specs.SpecifiedTables[i].ToArray(), names_i.ToArray());
                        names += names_i;
                    }
                    // With more than one table the array has one slot per table plus one;
                    // otherwise it falls back to 500 slots.
                    int NoOfSpecifiedTables = Convert.ToInt32(specs.NumberofTables.DefaultText);
                    if (NoOfSpecifiedTables > 1)
                    {
                        selectionList = new Int16[NoOfSpecifiedTables + 1];
                    }
                    else
                    {
                        selectionList = new Int16[500];
                    }
                    // Restores earlier picks: each non-empty entry is parsed into the slot with
                    // the same index and counted, and copying stops right after an entry equal to
                    // 1.
                    if (specs.SelectedFactorTablesList != null)
                    {
                        specs.NSelectedFactorTables = 0;
                        for (int i = 0; i < specs.SelectedFactorTablesList.Length; i++)
                        {
                            if (specs.SelectedFactorTablesList[i] != "")
                            {
                                selectionList[i] = System.Convert.ToInt16(specs.SelectedFactorTablesList[i]);
                                specs.NSelectedFactorTables++;
                                if (selectionList[i] == 1)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no earlier picks, the first table (position 1) is preselected.
                        specs.NSelectedFactorTables = 1;
                        selectionList[0] = 1;
                    }
                }
                // Counts the non-empty factor lists. The header style is 3 in delete mode and 1
                // otherwise.
                int nfactors = 0;
                for (int i = 0; i < 6; i++)
				{
                    if (specs.VarListsWithVarSelections[i] > 0)
					{
                        nfactors++;
					}
				}
                
                string FactorsHeader = Funcs.MakeFactorsHeaderString(nfactors, b_DeleteTables ? 3 : 1);
                specs.FactorsHeader = FactorsHeader;
                int nminheight = 1332;
                short NsFT = specs.NSelectedFactorTables;
                // Boxed so the host dialog can hand back replacement values through the ref
                // parameters.
                object metaData = NsFT;
                object data = selectionList;
                // Delete mode fills the list view with one row per table except the sentinel,
                // snapshots it, and shows the review window modally. OK clears the snapshot. If it
                // is still set when the window closes, the rows are restored from it.
                if (b_DeleteTables)
				{
                    ReviewDeleteTables Review = new ReviewDeleteTables();
					Review.DataContext = specs;
                    if (specs.SpecifiedTables != null)
                    {
                        specs.SpecifiedTablesListView = new ObservableCollection<CrosstabulationTablesSpecs.FactorTableItem>();
                        foreach (string tablename in specs.SpecifiedTables)
                        {
                            if (tablename != ID_GETSELECTIONSDIALOG_ALLFACTORS) 
                            {
                                CrosstabulationTablesSpecs.FactorTableItem newitem = new CrosstabulationTablesSpecs.FactorTableItem();
                                newitem.TableName = tablename;
                                specs.SpecifiedTablesListView.Add(newitem);
                            }
                        }
                    }
                    // The snapshot is the same collection instance; it keeps the original rows
                    // only because the Delete handler swaps in a new collection.
                    specs.SpecifiedTablesListViewOldCollection = specs.SpecifiedTablesListView;
                    Review.ShowDialog(HWNDParent, this);
                    if (specs.SpecifiedTablesListViewOldCollection != null)
                    {
                        specs.RestoreSpecifiedTablesListView();
                    }
                    return retry;
				}

				// Passes the fixed-width names, the entry count and the field width. The last
				// bound passed is one less than the number of entries.
				retry = DataMinerHelper.GetSelectionFromList(ThisNodePtr, (int)securityCheck.Handle,
						(object)names, specs.SpecifiedTables.Length, maxLength, 1,
						Resource.ID_GETSELECTIONSDIALOG_TITLE, FactorsHeader, 0,
						Resource.ID_GETSELECTIONSDIALOG_WINDOWTITLE, nminheight,
						Resource.ID_GETSELECTIONSDIALOG_HELPTEXT, 1, specs.SpecifiedTables.Length - 1, ref metaData, ref data);
                // Results are taken only when data comes back as an array. The first element of
                // metaData is the new number of picked tables.
                if (data != null && data.GetType().BaseType == typeof(System.Array))
                {
                    selectionList = SupportFunctions.ConvertToArray<Int16>(data);
                    NsFT = SupportFunctions.ConvertToArray<Int16>(metaData)[0];
                }
                specs.NSelectedFactorTables = NsFT;
                if (selectionList != null)
                {
                    // Stored as strings with zero or negative values as empty, the same layout
                    // read back when the dialog is reopened.
                    specs.SelectedFactorTablesList = new string[selectionList.Length];
                    for (int i = 0; i < selectionList.Length; i++)
                    {
                        specs.SelectedFactorTablesList[i] = selectionList[i] > 0 ? selectionList[i].ToString() : "";
                    }
                }
            }
            return retry;
        }

        /// <summary>
        /// The summary-table option needs a table pick only when there is more than one table. If
        /// the dialog returns false, the option is switched off.
        /// </summary>
        public void Parameters_event_SelectReviewSummaryTables(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            // The count is parsed from the display's default text; a missing display counts as
            // zero tables, and then no dialog opens.
            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            if (NumberOfTables > 1)
            {
                if (!Parameters_GetSelectionsDialog(sender, e))
                {
                    specs.ReviewSummaryTables = false;
                }
            }
        }


        /// <summary>
        /// Unlike the option handlers, the review/delete window opens whatever the table count is.
        /// </summary>
        public void Parameters_event_SelectReviewDeleteTables(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            Parameters_GetSelectionsDialog(sender, e, true);
        }

        /// <summary>
        /// Same pattern as the summary handler, for the 3D histogram option.
        /// </summary>
        public void Parameters_event_Select3DHistograms(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            if (NumberOfTables > 1)
            {
                if (!Parameters_GetSelectionsDialog(sender, e))
                {
                    specs.ThreeDHistograms = false;
                }
            }
        }

        /// <summary>
        /// Same pattern, for the categorized histogram option.
        /// </summary>
        public void Parameters_event_SelectCategorizedHistograms(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            if (NumberOfTables > 1)
            {
                if (!Parameters_GetSelectionsDialog(sender, e))
                {
                    specs.CategorizedHistograms = false;
                }
            }
        }

        /// <summary>
        /// Same pattern, for the detailed two-way table option.
        /// </summary>
        public void Parameters_event_SelectDetailedTwowayTables(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            if (NumberOfTables > 1)
            {
                if (!Parameters_GetSelectionsDialog(sender, e))
                {
                    specs.DetailedTwoWayTables = false;
                }
            }
        }

        /// <summary>
        /// Same pattern, for the interaction plot of frequencies option.
        /// </summary>
        public void Parameters_event_SelectInteractionPlotFrequencies(object sender, EventArgs e)
        {
            bool inputHasLabels;
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputHasLabels);
            if (inputSpreadsheet == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            CrosstabulationTablesSpecs specs = (CrosstabulationTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int NumberOfTables = specs.NumberofTables != null ? Convert.ToInt32(specs.NumberofTables.DefaultText) : 0;
            if (NumberOfTables > 1)
            {
                if (!Parameters_GetSelectionsDialog(sender, e))
                {
                    specs.InteractionPlotFrequencies = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Edits a copy of the parameters, or fresh defaults when none exist. The copy is wired to
        /// this node's handlers, and the main dialog is shown modally on it. Only a true result
        /// replaces Parameters, and only then are both changes flags reported.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            BasCrosstabulationTables internalParameters = new BasCrosstabulationTables();
            if (Parameters != null)
            {
                internalParameters = (BasCrosstabulationTables)Parameters.CreateCopy();
            }
            internalParameters.WireCommands(this);

            // The review/delete window title is formatted with the name of the input's data
            // source.
            internalParameters.Specifications.ReviewDeleteTableDlgTitle = string.Format(Resource.ID_CROSSTABS_REVIEWDELETE_DLGTITLE,
                ((_InputDescriptor)Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr)).DataSource.Name);


            // Weights count as selected when the input has case weights enabled, or failing that
            // when the node's own weight variable is enabled.
            if (((_InputDescriptor)Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr)).CaseWeight.Enabled)
            {
                internalParameters.Specifications.WtsSelected = true;
            }
            else if (internalParameters.WeightVariable != null && internalParameters.WeightVariable.Enabled)
            {
                internalParameters.Specifications.WtsSelected = true;
            }
            else
            {
                internalParameters.Specifications.WtsSelected = false;
            }
            Module userInterface = new Module();
            userInterface.DataContext = internalParameters;
            bool? result = userInterface.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // The dialog's DataContext is the edited copy, so accepting swaps it in whole; a
                // cancel simply drops the copy.
                Parameters = (BasCrosstabulationTables)userInterface.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        public DMNodeType NodeType { get { return DMNodeType.scDMAnalysisNode; } }



        /// <summary>
        /// The node always takes exactly one input.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }


        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Joins the first list with the other five using "|". A used slot adds its string; an
        /// unused slot adds a space. Example: lists 1, 2 and 4 used give "A|B| |D| | ". Null
        /// parameters give "".
        /// </summary>
        public string MakeVarSelectionsStringFromSixList(IDMNodeHelper DataMiner, DataMinerNode pThisNode, CrosstabulationTablesSpecs parameters)
        {
            string rstr = "";
			if (parameters != null)
			{
				rstr = parameters.FirstVariableString;
				for (int i = 1; i < 6; i++)
				{
					if (parameters.VarListsWithVarSelections[i] > 0)
					{
						switch (i)
						{
							case 1:
								rstr += ("|" + parameters.SecondVariableString);
								break;
							case 2:
								rstr += ("|" + parameters.ThirdVariableString);
								break;
							case 3:
								rstr += ("|" + parameters.FourthVariableString);
								break;
							case 4:
								rstr += ("|" + parameters.FifthVariableString);
								break;
							case 5:
								rstr += ("|" + parameters.SixthVariableString);
								break;
							default:
								break;
						}
					}
					else
					{
						if (i < 6)
						{
							rstr += "| ";
						}
					}
				}
			}
            return rstr;
        }


        /// <summary>
        /// Runs the crosstabulation on the single input. It creates the analysis, copies the
        /// variable lists, table list, codes, weights and selection conditions into its
        /// specification stage, and runs it. It then sets the results options and adds each
        /// requested document, optionally passing one downstream. Messages collected on the way are
        /// thrown as a COM failure at the end.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray,
             global::STATISTICA.StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Input that is not an array produces no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor basInputDesc = null;

            int lengthInputDescArray = ((System.Array)(inputDescriptorArray)).Length;
            // Only a single descriptor is used, read at the array's lower bound because COM arrays
            // need not start at zero. Any other count leaves the input null.
            if (lengthInputDescArray == 1)
            {
                basInputDesc = (InputDescriptor)((System.Array)(inputDescriptorArray)).GetValue(((System.Array)(inputDescriptorArray)).GetLowerBound(0));
            }
            bool bifUsePreviousVariableSelection;
            if (basInputDesc != null)
            {
                bifUsePreviousVariableSelection = Parameters.Specifications.UsePreviousVariableSelection;
            }
            else
            {
                bifUsePreviousVariableSelection = false;
            }
            // The analysis starts in its startup stage with tables and banners chosen. Each Run
            // moves it to the next stage, which is why Dialog is later cast to the specifications
            // type and, after the second Run, to the results type.
            Analysis BasCrosstabulation = pThisNode.Application.Analysis((AnalysisIdentifier)AnalysisID.idBasCrosstabulation, basInputDesc);
            ((BasStartup)BasCrosstabulation.Dialog).Statistics = BasicStatisticsConstants.bsTablesAndBanners;
            BasCrosstabulation.Run();
            string outstr1 = "";
            string outstr2 = "";
            int summaryreporttable = 1;
            // With variables selected but a table count shown as "none", only the no-tables
            // message is produced.
            if (Parameters.Specifications.VarsSelected && Parameters.Specifications.NumberofTables.DisplayText == "none")
            {
                outstr1 = Resource.ID_CROSSTABS_NOTABLES;
            }
            else
            {
                if (Parameters.Specifications.FirstVariablesCount > 0)
                {
                    outstr2 = MakeVarSelectionsStringFromSixList(DataMiner, pThisNode, Parameters.Specifications);
                }
                // An empty selection string means no variables were chosen, and the analysis is
                // not configured further.
                if (outstr2 == "")
                {
                    outstr1 = ErrorMessages.VARIABLES_NOT_SELECTED;
                }
                else
                {
                    BasCrosstabulationSpecifications crosstabulationDialog = (BasCrosstabulationSpecifications)BasCrosstabulation.Dialog;
                    // With integer codes and a history, each history entry still valid for the
                    // current tables is passed to the analysis in turn. If none is valid, the
                    // current selection string is used.
                    if (Parameters.Specifications.UseIntegerCodes
						&& Parameters.Specifications.CrossTabVariableSelectionHistory != null
						&& Parameters.Specifications.CrossTabVariableSelectionHistory.Count > 0)
                    {
						List<string> newvarhist = AdjustHistoricalVariablesWithListOfTableCombinations(Parameters.Specifications, true);
						if (newvarhist != null)
						{
							foreach (var item in newvarhist)
							{
								crosstabulationDialog.set_CrossTabulationVariables(item);
							}
						}
						else
						{
							crosstabulationDialog.set_CrossTabulationVariables(outstr2);
						}
					}
                    else
                    {
                        crosstabulationDialog.set_CrossTabulationVariables(outstr2);
                    }
                    string speclist = Parameters.Specifications.GetSpecifiedTablesString();
                    crosstabulationDialog.set_SpecificTables(speclist);
                    // Either all integer codes are used, or only the selected codes. Codes are
                    // passed only when the stored string is not empty.
                    if (Parameters.Specifications.UseIntegerCodes)
                    {
                        crosstabulationDialog.UseAllIntegerCodesInTheSelectedVariables = 1;
                    }
                    else
                    {
                        crosstabulationDialog.UseSelectedCodesOnly = 1;
                        if (Parameters.Specifications.CodesforGroupingVars != "")
                        {
                            crosstabulationDialog.set_Codes(Parameters.Specifications.CodesforGroupingVars);
                        }
                    }
                    // Case weights and selection conditions are applied before the run; the
                    // weighted flag is then read back from the analysis itself.
                    CaseWeight(BasCrosstabulation, DataMiner, pThisNode, basInputDesc, Parameters.WeightVariable,
                         Parameters.Specifications.UsePreviousVariableSelection);
                    SelectionConditions(BasCrosstabulation, DataMiner, pThisNode, basInputDesc,
                         Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                    Parameters.Specifications.WtsSelected = BasCrosstabulation.CaseWeight.Enabled;
                    if (Parameters.Specifications.WtsSelected)
                    {
                        crosstabulationDialog.WeightedMoments = Parameters.Specifications.WghtdMomnts ? 1 : 0;
                    }
                    else
                    {
                        BasCrosstabulation.CaseWeight.Enabled = false;
                    }
                    // A run failure is captured as the message thrown at the end, after the
                    // collection steps, instead of propagating here.
                    bool runSucceeded = true;
                    try
                    {
                        BasCrosstabulation.Run();
                    }
                    catch (Exception err)
                    {
                        outstr1 = err.Message;
                        runSucceeded = false;
                    }
                    if (runSucceeded)
                    {
                        // After the second Run, Dialog is the results stage, and the options below
                        // choose what it shows.
                        BasCrosstabulationResults crosstabulationResults = (BasCrosstabulationResults)BasCrosstabulation.Dialog;
                        crosstabulationResults.DisplayLongValueLabels = Parameters.Specifications.DisplayLongTextLabels ? (short)1 : (short)0;
                        crosstabulationResults.IncludeMissingData = Parameters.Specifications.IncludeMD ? (short)1 : (short)0;

                        crosstabulationResults.PearsonMLChiSquare = Parameters.Specifications.PearsonAndMLChiSquare ? (short)1 : (short)0;
                        crosstabulationResults.FisherExactYates = Parameters.Specifications.FischerExactTable ? (short)1 : (short)0;
                        crosstabulationResults.PhiCramerVC = Parameters.Specifications.PhiCramersTable ? (short)1 : (short)0;
                        crosstabulationResults.KendallsTauBTauC = Parameters.Specifications.KendallsTauBandC ? (short)1 : (short)0;
                        crosstabulationResults.Gamma = Parameters.Specifications.Gamma ? (short)1 : (short)0;
                        crosstabulationResults.SpearmanRankOrderCorrelation = Parameters.Specifications.SpearmanRankOrderCorrelation ? (short)1 : (short)0;
                        crosstabulationResults.SommersD = Parameters.Specifications.SomersD ? (short)1 : (short)0;
                        crosstabulationResults.UncertaintyCoefficients = Parameters.Specifications.UncertaintyCoeffs ? (short)1 : (short)0;
                        crosstabulationResults.HighlightCounts = Parameters.Specifications.HightlightCounts ? (short)1 : (short)0;
                        crosstabulationResults.ValueHighlightCounts = Parameters.Specifications.HighlightCountsValue;
                        crosstabulationResults.ExpectedFrequencies = Parameters.Specifications.ExpectedFreqs ? (short)1 : (short)0;
                        crosstabulationResults.ResidualFrequencies = Parameters.Specifications.ResidualFreqs ? (short)1 : (short)0;
                        crosstabulationResults.PercentagesOfTotalCount = Parameters.Specifications.PercentTotalCounts ? (short)1 : (short)0;
                        crosstabulationResults.PercentagesOfRowCounts = Parameters.Specifications.PercentRowCounts ? (short)1 : (short)0;
                        crosstabulationResults.PercentagesOfColumnCounts = Parameters.Specifications.PercentColumnCounts ? (short)1 : (short)0;
                        crosstabulationResults.OddsRatio = Parameters.Specifications.OddsRatio ? (short)1 : (short)0;
                        // The confidence level is set only when odds ratios are requested.
                        if (Parameters.Specifications.OddsRatio)
                        {
                            crosstabulationResults.OddsRatioCILevel = Parameters.Specifications.OddsRatioCI;
                        }
                        if (Parameters.Specifications.PercentagesOptionSelected)
                        {
                            crosstabulationResults.DisplaySelectedPercentInSepTables = Parameters.Specifications.DisplayPercentsInSeparateTables ? (short)1 : (short)0;
                        }
                        // Table picks come from the saved list when the count and list agree.
                        // Example: count 2 with ["1","3",""] gives [1,3]. Otherwise, with more
                        // than one table, the first table is chosen and written back into the
                        // specs.
                        int[] tablestodisplay = null;
                        if (Parameters.Specifications.NSelectedFactorTables > 0
                            && Parameters.Specifications.SelectedFactorTablesList != null
                            && Parameters.Specifications.SelectedFactorTablesList.Length >= Parameters.Specifications.NSelectedFactorTables)
                        {
                            tablestodisplay = new Int32[Parameters.Specifications.NSelectedFactorTables];
                            for (int i = 0; i < Parameters.Specifications.NSelectedFactorTables; i++)
                            {
                                tablestodisplay[i] = Convert.ToInt32(Parameters.Specifications.SelectedFactorTablesList[i]);
                            }
                        }
                        else
                        {
                            int NumberOfTables = Convert.ToInt32(Parameters.Specifications.NumberofTables.DefaultText);
                            if (NumberOfTables > 1 && tablestodisplay == null)
                            {
                                Parameters.Specifications.NSelectedFactorTables = 1;
                                Parameters.Specifications.SelectedFactorTablesList = new string[NumberOfTables];
                                Parameters.Specifications.SelectedFactorTablesList[0] = "1";
                                tablestodisplay = new Int32[1];
                                tablestodisplay[0] = 1;
                            }
                        }
                        // Each requested document first narrows ResultsSelection to the picked
                        // tables; the results then reflect that selection.
                        if (Parameters.Specifications.ReviewSummaryTables)
                        {
                            if (tablestodisplay != null)
                            {
                                crosstabulationResults.ResultsSelection = Funcs.VariablesStringFromKeysLists(tablestodisplay);
                            }
                            pResultsDocs.Add(crosstabulationResults.Summary);
                        }
                        // Finds the 1-based position of the output table in SpecifiedTables.
                        // Example: ["All Tables", "A|B", "A|C"] with OutputVariable "A|C" gives 3.
                        // If the name is not found, the result is one past the last entry.
                        if (Parameters.OutputDocumentType != CrosstabulationTablesOutputDocumentTypes.scNone)
                        {
                            foreach (string tblName in Parameters.Specifications.SpecifiedTables)
                            {
                                if (Parameters.OutputVariable == tblName)
                                {
                                    break;
                                }
                                summaryreporttable++;
                            }
                        }
                        // The downstream output is the summary for that one table, selected by its
                        // position.
                        if (Parameters.OutputDocumentType == CrosstabulationTablesOutputDocumentTypes.scSummaryTables)
                        {
                            crosstabulationResults.ResultsSelection = (summaryreporttable).ToString();
                            ppOutputData = ModelBase.GenerateDownstreamDoc(crosstabulationResults.Summary);
                        }
                        // Both histogram documents are left out when weighted moments are on.
                        if (Parameters.Specifications.ThreeDHistograms && !Parameters.Specifications.WghtdMomnts)
                        {
                            if (tablestodisplay != null)
                            {
                                crosstabulationResults.ResultsSelection = Funcs.VariablesStringFromKeysLists(tablestodisplay);
                            }
                            pResultsDocs.Add(crosstabulationResults.BivariateDistributionHistogram);
                        }
                        if (Parameters.Specifications.CategorizedHistograms && !Parameters.Specifications.WghtdMomnts)
                        {
                            if (tablestodisplay != null)
                            {
                                crosstabulationResults.ResultsSelection = Funcs.VariablesStringFromKeysLists(tablestodisplay);
                            }
                            pResultsDocs.Add(crosstabulationResults.CategorizedHistograms);
                        }
                        if (Parameters.Specifications.DetailedTwoWayTables)
                        {
                            if (tablestodisplay != null)
                            {
                                crosstabulationResults.ResultsSelection = Funcs.VariablesStringFromKeysLists(tablestodisplay);
                            }
                            pResultsDocs.Add(crosstabulationResults.DetailedTwoWayTables);
                        }
                        // Same downstream step as for summaries, using the detailed two-way tables
                        // document.
                        if (Parameters.OutputDocumentType == CrosstabulationTablesOutputDocumentTypes.scDetailedTwoWayTables)
                        {
                            crosstabulationResults.ResultsSelection = (summaryreporttable).ToString();
                            ppOutputData = ModelBase.GenerateDownstreamDoc(crosstabulationResults.DetailedTwoWayTables);
                        }
                        if (Parameters.Specifications.InteractionPlotFrequencies)
                        {
                            if (tablestodisplay != null)
                            {
                                crosstabulationResults.ResultsSelection = Funcs.VariablesStringFromKeysLists(tablestodisplay);
                            }
                            pResultsDocs.Add(crosstabulationResults.InteractionPlotsOfFrequencies);
                        }
                    }
                }
            }

            System.GC.KeepAlive(BasCrosstabulation); // make sure there are no dangling references after this 
            System.GC.Collect();                     //  call even if the garbage collector would clean it up anyway
            System.GC.WaitForPendingFinalizers();
            // Any collected message, whether no tables, no variables or a failed run, is raised as
            // E_FAIL. Result documents added before this point stay in the collection.
            if (outstr1 != "")
            {
                throw new System.Runtime.InteropServices.COMException(outstr1, ComExceptionCodes.E_FAIL);
            }
        }
    }
}
