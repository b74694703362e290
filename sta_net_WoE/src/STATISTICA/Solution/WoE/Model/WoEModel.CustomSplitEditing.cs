/*
 * Handles the custom-split editing actions of the WoE model and builds the predictor list from the
 * variable selections. CustomizeGroups opens the editor: a modal WPF CustomSplit window for
 * continuous predictors, with its events wired to the handlers here, or CategoricalSplit
 * otherwise. Most handlers check the same chain of non-null objects and then delegate to
 * CustomSplitSpecifications. CollapseIntervals, PairMD and UnpairMD also edit shared state on
 * those specifications: the interval grid, the estimates list and CustomSplitMDPairedInterval.
 * That index is 0-based, -1 when missing data is unpaired, and is passed 1-based to crosstab and
 * results-dialog calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Xml.Serialization;
using STAITrees;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using ST = AlreRen.STATISTICA.Solution.Resources;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        #region Custom Split event handlers

        /// <summary>
        /// Merges one contiguous block of selected grid rows into a single interval. It then
        /// rebuilds the grid, the group-bounds spreadsheet, the crosstabs, the summary, the graphs
        /// and the history. Exactly one selected block is accepted, and a lone selected row also
        /// counts as one block, in which case the grid is rebuilt without a merge. No selection, or
        /// two or more separate blocks, shows an information box. A rebuilt list of fewer than two
        /// rows shows a warning instead.
        /// </summary>
        public void CollapseIntervals(Object sender, EventArgs e)
        {
            // The as-cast leaves parameters null for any other payload type, so the handler then
            // does nothing. The other handlers use a direct cast.
            CustomSplitSpecifications parameters = ((ViewModelEventArgs)e).Parameters as CustomSplitSpecifications;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {

                            // The owning WPF window is looked up from the sender so the
                            // information box below opens over the dialog. The sender must be a
                            // FrameworkElement or the cast throws.
                            System.Windows.Window CustomSplitParentWindow = AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<System.Windows.Window>((FrameworkElement)sender);

                            // New row list built from the current grid: unselected rows and lone
                            // selected rows are copied as they are, and a selected run is replaced
                            // by one merged row.
                            ObservableCollection<AlreRen.STATISTICA.Solution.WoE.ViewModel.CInterval> TempIntervalsCollection =
                                new ObservableCollection<AlreRen.STATISTICA.Solution.WoE.ViewModel.CInterval>();

                            if (parameters.CustomSplitGroupsCollection != null)
                            {
                                if (parameters.SelectedGroupIntervalEstimates != null)
                                {

                                    // Counts the selected blocks seen, whether merged runs or
                                    // single selected rows. The scan stops once this passes 1, and
                                    // only a final count of exactly 1 leads to an update.
                                    int NumCollapsedIntervals = 0;
                                    // When missing data is unpaired, the grid's last row is the
                                    // separate missing-data row and is left out of the scan; when
                                    // it is paired, every row is scanned. Example: 4 intervals
                                    // plus the MD row, unpaired, gives Count 5 and LastInterval 4.
                                    int LastInterval = parameters.CustomSplitMDPairedInterval > -1 ?
                                                               parameters.CustomSplitGroupsCollection.Count :
                                                               parameters.CustomSplitGroupsCollection.Count - 1;
                                    // Start index of the selected run; it becomes the selected row
                                    // of the rebuilt grid, which PairMD may read.
                                    int FirstSelectedInterval = -1;

                                    // i1 is advanced inside the body: by the run length after a
                                    // merge, by one otherwise.
                                    for (int i1 = 0; i1 < LastInterval; )
                                    {
                                        int j1 = i1;

                                        // isNextSelected is reset to true on each pass, so a
                                        // selected row at i1 always enters the run scan below.
                                        bool isSelected = true;
                                        bool isNextSelected = true;

                                        // Selection is tested by membership of the row object in
                                        // SelectedItems of the current view.
                                        isSelected = parameters.CustomSplitGroupsCollection.SelectedItems.Contains(
                                                    (CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1));

                                        // Checked before anything is added for i1, so a second
                                        // selected block stops the scan and the partial list never
                                        // reaches the update branch.
                                        if (NumCollapsedIntervals > 1)
                                            break;

                                        // Because isNextSelected is true here, this only tests
                                        // whether row i1 is selected.
                                        if (isSelected && isNextSelected)
                                        {
                                            FirstSelectedInterval = j1;
                                            // Walks j1 forward until the first unselected row or
                                            // LastInterval, so j1 ends one past the run. Example:
                                            // rows 1 and 2 selected, row 3 not, and i1 = 1 gives
                                            // j1 = 3.
                                            while (isSelected && isNextSelected)
                                            {
                                                j1++;
                                                if (j1 < LastInterval)
                                                {
                                                    isNextSelected = parameters.CustomSplitGroupsCollection.SelectedItems.Contains(
                                                              (CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1));
                                                }
                                                else
                                                {
                                                    isNextSelected = false;
                                                }
                                            }
                                        }

                                        // A run of two or more rows is merged. A single selected
                                        // row (j1 - i1 = 1) or an unselected row (j1 = i1) goes to
                                        // the copy branch.
                                        if (j1 - i1 > 1)
                                        {
                                            int k1 = j1 - i1;
                                            CInterval collapsedInterval = new CInterval();
                                            string new_int = "";
                                            // Whether the run starts at the grid's first interval
                                            // decides if its label gets an open lower bound. The
                                            // flag is carried over to the merged row.
                                            bool first_interval = ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).IsFirstInterval;
                                            if (first_interval)
                                            {
                                                // With unbounded rules the lower bound is shown as
                                                // negative infinity. Bounds in labels are rounded to
                                                // 4 decimals, while Min and Max set below keep full
                                                // precision.
                                                if (parameters.WoEViewSpecifications.RulesUnboundedForContPreds)
                                                {
                                                    new_int = Resources.WoE.Messages.ID_WOE_NEGINF
                                                            + " < " + parameters.SelectedPredictorName + " <= "
                                                            + Math.Round(
                                                              ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1 - 1)).Max, 4);
                                                }
                                                else
                                                {
                                                    // Bounded first run: both ends are inclusive, from
                                                    // the first row's Min to the last merged row's Max.
                                                    new_int = Math.Round(((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).Min, 4) +
                                                           " <= " + parameters.SelectedPredictorName + " <= " +
                                                           Math.Round(
                                                              ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1 - 1)).Max, 4);
                                                }
                                            }
                                            else
                                            {
                                                // Both sides subtract the same amount, so this holds
                                                // exactly when j1 equals LastInterval, that is, when
                                                // the run reaches the last scanned row and may take
                                                // an open upper bound.
                                                if (j1 - (parameters.CustomSplitMDPairedInterval > -1 ? 1 : 2) == LastInterval - (parameters.CustomSplitMDPairedInterval > -1 ? 1 : 2))
                                                {
                                                    if (parameters.WoEViewSpecifications.RulesUnboundedForContPreds)
                                                    {
                                                        // Unbounded last run: the upper bound is shown as
                                                        // positive infinity and the lower bound is
                                                        // exclusive.
                                                        new_int = Math.Round(((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).Min, 4) +
                                                                  " < " + parameters.SelectedPredictorName + " < " + Resources.WoE.Messages.ID_WOE_POSINF;
                                                    }
                                                    else
                                                    {
                                                        // Bounded last run: exclusive lower bound, and the
                                                        // last merged row's Max as an inclusive upper bound.
                                                        new_int = Math.Round(((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).Min, 4) +
                                                              " < " + parameters.SelectedPredictorName + " <= " +
                                                              Math.Round(
                                                                 ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1 - 1)).Max, 4);
                                                    }
                                                }
                                                else
                                                {
                                                    // Inner run: exclusive lower bound from the first
                                                    // row and inclusive upper bound from the last row.
                                                    // Example: merged rows with Min 10 and Max 30 give
                                                    // "10 < name <= 30".
                                                    new_int = Math.Round(((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).Min, 4) +
                                                              " < " + parameters.SelectedPredictorName + " <= " +
                                                              Math.Round(
                                                                 ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1 - 1)).Max, 4);
                                                }
                                            }
                                            // If the missing-data pairing lies inside the merged
                                            // run, the merged row takes the plus-MD prefix and the
                                            // pairing moves to i1. Rows before i1 were copied one
                                            // for one, so while no earlier run was merged, i1 is
                                            // also the merged row's position in the new list.
                                            if (parameters.CustomSplitMDPairedInterval > -1)
                                            {
                                                for (int k2 = i1; k2 < j1; k2++)
                                                {
                                                    if (parameters.CustomSplitMDPairedInterval == k2)
                                                    {
                                                        new_int = "(" + Resources.WoE.Messages.ID_WOE_PLUSMD + ") " + new_int;
                                                        parameters.CustomSplitMDPairedInterval = i1;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Label and flag come from the code above; the label
                                            // is the only place the rounded bounds appear.
                                            collapsedInterval.Interval = new_int;
                                            collapsedInterval.IsFirstInterval = first_interval;
                                            // Merged bounds span from the first row's Min to the
                                            // last merged row's Max.
                                            collapsedInterval.Min =
                                                ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1)).Min;
                                            collapsedInterval.Max =
                                                ((CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(j1 - 1)).Max;
                                            TempIntervalsCollection.Add(collapsedInterval);
                                            // k1 equals j1 - i1, so this moves i1 to j1, the first
                                            // row after the run.
                                            i1 = i1 + k1;
                                            NumCollapsedIntervals++;
                                        }
                                        else
                                        {
                                            // Unmerged rows are added unchanged. A row whose label
                                            // carries the plus-MD tag moves the pairing index to
                                            // that row's position in the new list.
                                            CInterval interval = (CInterval)parameters.CustomSplitGroupsCollection.GetItemAt(i1);
                                            TempIntervalsCollection.Add(interval);
                                            if (interval.Interval.Contains(Resources.WoE.Messages.ID_WOE_PLUSMD))
                                            {
                                                parameters.CustomSplitMDPairedInterval = TempIntervalsCollection.Count - 1;
                                            }
                                            // A lone selected row counts as a block, so a single
                                            // selected row plus a separate selected run makes two
                                            // and ends the scan.
                                            if (isSelected)
                                                NumCollapsedIntervals++;
                                            i1++;
                                        }
                                    }

                                    // A rebuilt list of fewer than two rows is refused with a
                                    // warning.
                                    if (TempIntervalsCollection.Count > 1)
                                    {
                                        // Unpaired missing data gets a fresh missing-data row
                                        // appended, which keeps the last-row layout that the scan
                                        // above relies on.
                                        if (parameters.CustomSplitMDPairedInterval == -1)
                                            TempIntervalsCollection.Add(parameters.MissingRow());

                                        // Exactly one block: either one merged run or one lone
                                        // selected row.
                                        if (NumCollapsedIntervals == 1)
                                        {
                                            bool IsMDIntervalSelected = false;
                                            // Checks the last row of the old grid, which is the
                                            // missing-data row when unpaired, to see if the user
                                            // selected it along with the run. This must happen
                                            // before the grid is replaced below.
                                            if (parameters.CustomSplitGroupsCollection.SelectedItems.Contains(
                                                    (AlreRen.STATISTICA.Solution.WoE.ViewModel.CInterval)parameters.CustomSplitGroupsCollection.GetItemAt
                                                           (parameters.CustomSplitGroupsCollection.Count - 1)))
                                            {
                                                IsMDIntervalSelected = true;
                                            }

                                            // The grid is replaced by a new multi-select view over
                                            // the rebuilt list.
                                            parameters.CustomSplitGroupsCollection =
                                                new MultiSelectCollectionView<CInterval>(TempIntervalsCollection);

                                            // The start of the selected run becomes the selected
                                            // row, falling back to 0. PairMD below pairs missing
                                            // data with this row.
                                            parameters.CustomSplitSelectedIntervalIndex = FirstSelectedInterval > -1 ?
                                                                                       FirstSelectedInterval : 0;
                                            // A new COM spreadsheet holds the group bounds that
                                            // are handed to the results dialog and to the history.
                                            // It is released at the end of this branch.
                                            Spreadsheet CustomSplitAnalysisSpreadsheet =
                                                (Spreadsheet)new SpreadsheetClass();
                                            CustomSplitAnalysisSpreadsheet.LoggingReason =
                                                Resources.WoE.Messages.ID_WOE_CREATINGOUTPUT;

                                            // Row count for the bounds sheet leaves out the
                                            // appended missing-data row when unpaired. In the
                                            // example A, B..C, D plus MD, this is 3.
                                            int NumIntervals = parameters.CustomSplitMDPairedInterval > -1 ?
                                                                   TempIntervalsCollection.Count :
                                                                   TempIntervalsCollection.Count - 1;

                                            // Variables 8 to 10 are removed. The case count is
                                            // then matched to NumIntervals by adding cases at the
                                            // end or by deleting the surplus from row NumIntervals
                                            // + 1 onward.
                                            CustomSplitAnalysisSpreadsheet.DeleteVariables(8, 10);
                                            if (NumIntervals >
                                                CustomSplitAnalysisSpreadsheet.NumberOfCases)
                                            {
                                                CustomSplitAnalysisSpreadsheet.AddCases(
                                                    CustomSplitAnalysisSpreadsheet.NumberOfCases,
                                                    NumIntervals - CustomSplitAnalysisSpreadsheet.NumberOfCases);
                                            }
                                            else if (NumIntervals <
                                                     CustomSplitAnalysisSpreadsheet.NumberOfCases)
                                            {
                                                CustomSplitAnalysisSpreadsheet.DeleteCases(
                                                    NumIntervals + 1,
                                                    CustomSplitAnalysisSpreadsheet.NumberOfCases);
                                            }

                                            // Spreadsheet rows are 1-based: column 5 gets each
                                            // interval's Min and column 6 its Max.
                                            for (int i = 0; i < NumIntervals; i++)
                                            {
                                                CustomSplitAnalysisSpreadsheet.set_Value(i + 1, 5, TempIntervalsCollection[i].Min);
                                                CustomSplitAnalysisSpreadsheet.set_Value(i + 1, 6, TempIntervalsCollection[i].Max);
                                            }
                                            // A serialized copy is kept on the specifications, and
                                            // UnpairMD rebuilds a spreadsheet from it for the
                                            // history.
                                            parameters.CustomSplitGroupIntervalsSpreadsheet =
                                                    STATISTICAObjectToSerializedObjects.GetSpreadsheet(CustomSplitAnalysisSpreadsheet, false);

                                            // When the missing-data row was selected together with
                                            // the run, the appended missing-data row is dropped
                                            // and PairMD pairs missing data with the selected row;
                                            // PairMD also recomputes the crosstabs. Both operands
                                            // are plain bools, so the & operator evaluates both of
                                            // them.
                                            if (parameters.CustomSplitMDPairedInterval == -1 & IsMDIntervalSelected)
                                            {
                                                parameters.CustomSplitGroupsCollection.RemoveAt(parameters.CustomSplitGroupsCollection.Count - 1);
                                                PairMD(sender, e);
                                            }
                                            else
                                            {
                                                // Otherwise the crosstabs are recomputed with the
                                                // pairing passed 1-based, or -1 when unpaired.
                                                parameters.UpdateCrosstabsAndCrosstabsSummary(
                                                    parameters.CustomSplitMDPairedInterval == -1 ? parameters.CustomSplitMDPairedInterval : 
                                                        parameters.CustomSplitMDPairedInterval + 1);
                                            }

                                            // Pushes the new bounds to the results dialog and
                                            // reads its WOE table back into the summary. Any
                                            // exception here is ignored, so the graph and history
                                            // steps still run.
                                            try
                                            {
                                                parameters.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = parameters.SelectedPredictorName;
                                                object oVar = CustomSplitAnalysisSpreadsheet;
                                                // The MD argument is the 1-based paired row, or -1
                                                // when unpaired. Example: a pairing at index 1
                                                // passes 2.
                                                parameters.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEUpdateCustomGroup(ref oVar, parameters.CustomSplitMDPairedInterval > -1 ? parameters.CustomSplitMDPairedInterval + 1 : parameters.CustomSplitMDPairedInterval);

                                                // update the custom summary
                                                SerializedSpreadsheet spreadsheetString = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.WOETable as Spreadsheet, true);
                                                // The summary is rebuilt from the serialized WOE
                                                // table rather than from the local bounds sheet.
                                                parameters.InitCustomSplitSummarySpreadsheet(false, true, spreadsheetString.SpreadsheetString);
                                            }
                                            catch
                                            {
                                            }

                                            // Unpaired missing data needs its estimate row
                                            // appended so the estimates match the missing-data row
                                            // in the grid.
                                            if (parameters.CustomSplitMDPairedInterval == -1)
                                                parameters.SelectedGroupIntervalEstimates.Add(parameters.GetMissingRowEstimates(false));

                                            // prepare the graphs and data structures for display
                                            parameters.CreateOverAllGraph(false);
                                            // The custom WoE graph is rebuilt after the estimates
                                            // are complete, and the custom-split graph is then
                                            // reloaded from it.
                                            parameters.CreateWoEGraph(GroupType.Custom, false);
                                            parameters.ReloadCustomSplitWoEGraph();

                                            // add this state to the history
                                            parameters.UpdateHistory(CustomSplitAnalysisSpreadsheet, false);

                                            // The COM reference is released only after
                                            // UpdateHistory has used the spreadsheet.
                                            Marshal.ReleaseComObject(CustomSplitAnalysisSpreadsheet);
                                            CustomSplitAnalysisSpreadsheet = null;
                                        }
                                        else
                                        {
                                            // Reached when no rows were selected, or when a second
                                            // selected block stopped the scan.
                                            MessageBox.Show(CustomSplitParentWindow,
                                                ST.WoE.Messages.ID_WoE_CustomSplitCollapseError,
                                                ST.WoE.Messages.ID_WoE_CustomSplit_Title,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Information);
                                        }
                                    }
                                    else
                                    {
                                        // This warning is shown without an owner window, unlike
                                        // the box above.
                                        MessageBox.Show(
                                            ST.WoE.Messages.ID_WoE_CustomSplitCollapseError2,
                                            ST.WoE.Messages.ID_WoE_CustomSplit_Title,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Exclamation);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs RecalcSplit after the same chain of non-null checks used by the other handlers:
        /// payload, view specifications, analysis and input spreadsheet. If any check fails, the
        /// handler does nothing.
        /// </summary>
        public void CustomSplitRecalc(Object sender, EventArgs e)
        {
            // Direct cast: a payload of another type throws InvalidCastException rather than
            // yielding null.
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.RecalcSplit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits an interval through CreateCustomSplitGroupsSpreadsheet with the flags shown, then
        /// reloads the custom-split WoE graph so it matches the new groups.
        /// </summary>
        public void QSplitAnInterval(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.CreateCustomSplitGroupsSpreadsheet(true, false, false);
                            parameters.ReloadCustomSplitWoEGraph();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steps back one state in the history that edits such as CollapseIntervals and UnpairMD
        /// record through UpdateHistory.
        /// </summary>
        public void UndoGroups(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.PerformUndo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redo counterpart of UndoGroups, stepping forward one history state.
        /// </summary>
        public void RedoGroups(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.PerformRedo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the missing-data group with the interval currently selected in the grid. Nothing
        /// happens when no row is selected (index -1).
        /// </summary>
        public void PairMD(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            int Error = 0;
                            if (parameters.CustomSplitSelectedIntervalIndex > -1)
                            {
                                // The pairing index is stored before the crosstab call and stays
                                // set even when that call throws.
                                parameters.CustomSplitMDPairedInterval = parameters.CustomSplitSelectedIntervalIndex;

                                // Crosstab routines take the row 1-based, so selected row 0 is
                                // passed as 1.
                                try
                                {
                                    // compute crosstables and summary crosstables
                                    parameters.UpdateCrosstabsAndCrosstabsSummary(parameters.CustomSplitMDPairedInterval + 1);
                                }
                                catch
                                {
                                    // On failure the pair option stays enabled and the MD tag is
                                    // not updated.
                                    Error = 1;

                                }

                                if (Error == 0)
                                {
                                    // On success further pairing is disabled and DealWithMDPlusTag
                                    // updates the tag for the paired row.
                                    parameters.CustomSplitEnablePairMD = false;
                                    parameters.DealWithMDPlusTag();
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the missing-data pairing. The crosstabs are recomputed with -1 first, and only
        /// if that succeeds are the pairing cleared, the missing-data estimates re-added, pairing
        /// re-enabled, the summary, graph and tag refreshed and a history state recorded. Does
        /// nothing when missing data is already unpaired.
        /// </summary>
        public void UnpairMD(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            int Error = 0;
                            if (parameters.CustomSplitMDPairedInterval > -1)
                            {
                                try
                                {
                                    // compute crosstables and summary crosstables
                                    parameters.UpdateCrosstabsAndCrosstabsSummary(-1);
                                }
                                catch
                                {
                                    Error = 1;

                                }

                                if (Error == 0)
                                {
                                    {
                                        // Cleared only after the crosstab call succeeds, so a
                                        // failure leaves the existing pairing intact.
                                        parameters.CustomSplitMDPairedInterval = -1;
                                        // Restores the separate missing-data estimate row, as
                                        // CollapseIntervals does in the unpaired case.
                                        parameters.SelectedGroupIntervalEstimates.Add(parameters.GetMissingRowEstimates(false));

                                        // Re-enables the pair option that PairMD disabled.
                                        parameters.CustomSplitEnablePairMD = true;

                                            // refresh summary crosstable
                                            try
                                            {
                                                // Summary refresh failures are ignored, so the
                                                // graph, tag and history steps still run.
                                                WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = parameters.SelectedPredictorName;
                                                SerializedSpreadsheet spreadsheetString = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisContainer.ITreesResultsDialog.WOETable as Spreadsheet, true);
                                                parameters.InitCustomSplitSummarySpreadsheet(false, true, spreadsheetString.SpreadsheetString);
                                            }
                                            catch
                                            {
                                            }

                                            parameters.CreateWoEGraph(GroupType.Custom, false);

                                            // The tag is updated after the pairing index has been
                                            // reset to -1.
                                            parameters.DealWithMDPlusTag();

                                            // The history needs a live spreadsheet, so one is
                                            // rebuilt from the serialized group bounds kept on the
                                            // specifications. It is released right after
                                            // UpdateHistory.
                                            Spreadsheet CustomSplitInterval = (Spreadsheet)new SpreadsheetClass();
                                            CustomSplitInterval.ImportData(FileFormat.Psp,
                                                parameters.CustomSplitGroupIntervalsSpreadsheet.SpreadsheetString);

                                            // add this state to the history
                                            parameters.UpdateHistory(CustomSplitInterval, true);
                                            Marshal.ReleaseComObject(CustomSplitInterval);
                                            CustomSplitInterval = null;
                                        }
                                    }

                                }
                        }
                    }
                }
            }
        }

        // new options
        public void GroupsWithEqualCases(Object sender, EventArgs e)
        {
            // Rebuilds the groups with CreateKGroups in equal-cases mode. The next two handlers
            // differ only in the mode they pass.
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.CreateKGroups(CustomSplitKGroupsType.EqualCases);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same guards as above, using the equal-intervals mode of CreateKGroups.
        /// </summary>
        public void GroupsWithEqualIntervals(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.CreateKGroups(CustomSplitKGroupsType.EqualIntervals);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same guards as above, using the equal-bads mode of CreateKGroups.
        /// </summary>
        public void GroupsWithEqualBads(Object sender, EventArgs e)
        {
            CustomSplitSpecifications parameters = (CustomSplitSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                if (parameters.WoEViewSpecifications != null)
                {
                    if (WoEAnalysis != null)
                    {
                        if (WoEAnalysisInputSS != null)
                        {
                            parameters.CreateKGroups(CustomSplitKGroupsType.EqualBads);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the group editor for the selected predictor. Before that it makes sure results
        /// exist and recomputes predictors whose results come from the project. It also picks
        /// Custom grouping when none is set and a custom graph is available.
        /// </summary>
        public void CustomizeGroups(Object sender, EventArgs e)
        {
            // The payload must be WoEViewSpecifications; its view model supplies the
            // specifications used throughout.
            WoEViewModel parameters = ((WoEViewSpecifications)((ViewModelEventArgs)e).Parameters).ParametersWoEViewModel;

            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // A skipped predictor whose results come from the project cannot be customized, so
                // the user is told and nothing else happens.
                if (parameters.Specifications.AreSelectedPredictorResultsFromProject())
                {
                    if (parameters.Specifications.IsSkippedPredictor(parameters.Specifications.WoEInfo.SelectedPredictorName))
                    {
                        Model.ShowErrorMessage(String.Format(ST.WoE.Messages.ID_WOE_CANNOTCUSTOMIZEPREDICTORRESULTSAREFROMPROJECT, parameters.Specifications.WoEInfo.SelectedPredictorName), MessageBoxImage.Exclamation, MessageBoxButton.OK);
                        return;
                    }
                }

                if (WoEAnalysis == null)
                {
                    // With no analysis yet, results are computed first. On failure the analysis is
                    // released and the method returns.
                    if (!UpdateResults(parameters))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return;
                    }
                }

                if (parameters.Specifications.AreSelectedPredictorResultsFromProject())
                {
                    // Project results are recomputed before editing. A failed recalculation
                    // returns without a message here.
                    if (!Recalc(parameters.Specifications))
                    {
                        return;
                    }
                }

                // If no grouping is chosen but a custom graph is available, the grouping switches
                // to Custom so the editor can open.
                if (parameters.Specifications.SelectedGroupType == GroupType.None &&
                    parameters.Specifications.IsCustomGraphAvailable())
                {
                    parameters.Specifications.SelectedGroupType = GroupType.Custom;
                }

                if (parameters.Specifications.SelectedGroupType != GroupType.None)
                {
                    if (parameters.Specifications.Preds_List != null &&
                        parameters.Specifications.Preds_SelectedIndex >= 0)
                    {
                        // The unbounded-intervals flag of the selected predictor is sent to the
                        // results dialog only when the list and index are valid.
                        this.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableUnbounded =
                            parameters.Specifications.UnboundedIntervalsFlag(
                                parameters.Specifications.Preds_List[parameters.Specifications.Preds_SelectedIndex].Name);
                    }

                    if (parameters.Specifications.IsContPredictorSelected)
                    {
                        // The dialog's specifications are wired to handlers of this model, so the
                        // window's actions come back to the methods of this class.
                        CustomSplit cs = new CustomSplit(parameters);

                        // hook up events
                        cs.CustomSplitSpecs.event_SplitAnInterval += new EventHandler(SplitAnInterval);
                        cs.CustomSplitSpecs.event_CollapseIntervals += new EventHandler(CollapseIntervals);
                        cs.CustomSplitSpecs.event_CustomSplitRecalc += new EventHandler(CustomSplitRecalc);
                        cs.CustomSplitSpecs.event_CustomSplitCommit += new EventHandler(CustomSplitCommit);
                        cs.CustomSplitSpecs.event_CustomSplitRestore += new EventHandler(CustomSplitRestore);
                        cs.CustomSplitSpecs.event_CustomSplitCancel += new EventHandler(CustomSplitCancel);
                        cs.CustomSplitSpecs.event_QSplitAnInterval += new EventHandler(QSplitAnInterval);
                        cs.CustomSplitSpecs.event_UndoGroups += new EventHandler(UndoGroups);
                        cs.CustomSplitSpecs.event_RedoGroups += new EventHandler(RedoGroups);
                        cs.CustomSplitSpecs.event_PairMD += new EventHandler(PairMD);
                        cs.CustomSplitSpecs.event_UnpairMD += new EventHandler(UnpairMD);
                        cs.CustomSplitSpecs.event_GroupsWithEqualCases += new EventHandler(GroupsWithEqualCases);
                        cs.CustomSplitSpecs.event_GroupsWithEqualIntervals += new EventHandler(GroupsWithEqualIntervals);
                        cs.CustomSplitSpecs.event_GroupsWithEqualBads += new EventHandler(GroupsWithEqualBads);

                        // The view and its view model are created separately and joined through
                        // DataContext below.
                        AlreRen.STATISTICA.Solution.WoE.View.CustomSplit csWindow =
                            new AlreRen.STATISTICA.Solution.WoE.View.CustomSplit();

                        // Set Owner for the window. This is important to make the window 
                        // appear as model dialog against STA.
                        WindowInteropHelper windowInterop = new WindowInteropHelper(csWindow);
                        windowInterop.Owner = parameters.Specifications.WoEAnalysisContainer.ContainerWindowHandle;

                        // DataContext is set before InitCustomSplitDialog and
                        // LoadGroupIntervals(-1) fill the specifications.
                        csWindow.DataContext = cs.CustomSplitSpecs;
                        cs.CustomSplitSpecs.InitCustomSplitDialog();

                        // init constraints based on graph intervals
                        // prepare default custom groups
                        cs.CustomSplitSpecs.LoadGroupIntervals(-1);

                        // pair MD paired interval if any
                        if (parameters.Specifications.SelectedGroupType == GroupType.Custom &&
                            parameters.Specifications.WoEInfo.CustomSplitIntervalWithMD > -1)
                        {
                            // An existing custom split with paired missing data (index > -1) opens
                            // with pairing disabled and the MD tag shown, matching the state
                            // PairMD leaves.
                            cs.CustomSplitSpecs.CustomSplitEnablePairMD = false;
                            cs.CustomSplitSpecs.DealWithMDPlusTag();
                        }

                        // ShowDialog blocks until the window closes. Only a true result stores the
                        // edited specifications; false or null discards them.
                        bool? results = csWindow.ShowDialog();
                        csWindow.ShowInTaskbar = false;
                        if (results.HasValue && results.Value)
                        {
                            parameters.Specifications.CustomSplitSpecs = cs.CustomSplitSpecs;
                        }
                    }
                    else
                    {
                        // Categorical predictors use CategoricalSplit, which receives this model.
                        CategoricalSplit cs = new CategoricalSplit(this);

                        // if comments from currently stored custom split, set current
                        if (parameters.Specifications.WoEInfo.CustomSplitComments != null && 
                            parameters.Specifications.WoEInfo.CustomSplitComments != "")
                        {
                            // Stored non-empty comments are copied onto the selected predictor
                            // before the dialog opens.
                            parameters.Specifications.Preds_List[
                                    parameters.Specifications.Preds_SelectedIndex].
                                CustomCategoricalSplitComments =
                                parameters.Specifications.WoEInfo.CustomSplitComments;
                        }

                        // The dialog gets the container window handle as owner, the current
                        // grouping, the selected predictor and the deployment-node flag.
                        if (cs.Show(sender, 
                                    parameters.Specifications.WoEAnalysisContainer.
                                            ContainerWindowHandle,
                                    parameters.Specifications.SelectedGroupType,
                                    parameters.Specifications.
                                        Preds_List[
                                            parameters.Specifications.
                                                Preds_SelectedIndex],
                                    parameters.Specifications.
                                        IsWoEDeploymentNode))
                        {
                            // Accepted categorical edits are applied through UpdateCustomGroup. A
                            // cancelled dialog resets the custom missing-data settings in the
                            // results dialog.
                            UpdateCustomGroup(parameters.Specifications, null);
                        }
                        else
                        {
                            this.WoEAnalysisContainer.ITreesResultsDialog.WOEResetCustomMissingData();
                        }
                    }
                }
                else
                {
                    // Reached when no grouping is selected and no custom graph could supply one.
                    Model.ShowErrorMessage(ST.WoE.Messages.ID_WOE_CUSTOMSPLITNOGROUPERROR, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                }
            }
            else
            {
                // Reached when the payload's view model, the analysis application or the input
                // spreadsheet is missing.
                Model.ShowErrorMessage(ST.WoE.Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }
        }
        #endregion Custom Split workspace event handlers

        /// <summary>
        /// Fills Preds_List and Preds_SequenceIDList from the continuous and then the categorical
        /// selections. A predictor whose results exist in m_WoEStructsToReconcile reuses that
        /// stored info. Every other predictor gets a new entry with zero statistics, marked
        /// NotComputed and for rebinning. A null index list is skipped, and a null argument leaves
        /// both lists untouched.
        /// </summary>
        public void CreatePredsListFromVarSelections(WoEViewSpecifications parameters)
        {
            if (parameters != null)
            {
                // Order matters: continuous predictors come first so that categorical IDs can
                // follow on from NContPredictors.
                List<PredictorVarInfo> preds_list = new List<PredictorVarInfo>();
                List<int> preds_sequenceid_list = new List<int>();

                if (parameters.ContPreds_IndexList != null)
                {
                    // Name and index lists are read in step, so they must have the same length.
                    for (int i = 0; i < parameters.ContPreds_IndexList.Length; i++)
                    {
                        if (parameters.WoEInfo.m_WoEStructsToReconcile != null &&
                            parameters.WoEInfo.m_WoEStructsToReconcile.ContainsResults(parameters.ContPreds_NameList[i]))
                        {
                            // Reused info keeps whatever ID and statistics it was stored with.
                            preds_list.Add(parameters.WoEInfo.m_WoEStructsToReconcile.GetVariableInfo(parameters.ContPreds_NameList[i]));
                        }
                        else
                        {
                            PredictorVarInfo pv = new PredictorVarInfo();
                            // Continuous IDs are 1-based positions in the selection.
                            pv.ID = i + 1;
                            pv.VarID = parameters.ContPreds_IndexList[i].ToString();
                            pv.VarType = PredictorVarInfo.WoEVariableTypes.Continuous;
                            pv.Name = parameters.ContPreds_NameList[i];
                            // Statistics are held as strings, so the placeholders are "0" text;
                            // WoEMissing and MDCount are numeric.
                            pv.Importance = "0";
                            pv.Gini = "0";
                            pv.SomersD = "0";
                            pv.WoEMissing = 0.0;
                            pv.MDCount = 0;
                            pv.CramersV = "0";
                            pv.ChiSq = "0";
                            pv.ChiSqpValue = "0";
                            pv.FStat = "0";
                            pv.FStatpValue = "0";
                            pv.KS = "0";
                            pv.KSpValue = "0";
                            // New entries are marked for rebinning with no computed results.
                            pv.Rebin = true;
                            pv.ResultsStatus = WoEPredictorResultsStatus.NotComputed;
                            preds_list.Add(pv);
                        }
                    }

                    // Sequence IDs run from 1 to n for the continuous predictors, whether or not
                    // their info was reused.
                    for (int i = 0; i < parameters.ContPreds_IndexList.Length; i++)
                    {
                        preds_sequenceid_list.Add(i + 1);
                    }
                }

                if (parameters.CatPreds_IndexList != null)
                {
                    for (int i = 0; i < parameters.CatPreds_IndexList.Length; i++)
                    {
                        if (parameters.WoEInfo.m_WoEStructsToReconcile != null &&
                            parameters.WoEInfo.m_WoEStructsToReconcile.ContainsResults(parameters.CatPreds_NameList[i]))
                        {
                            preds_list.Add(parameters.WoEInfo.m_WoEStructsToReconcile.GetVariableInfo(parameters.CatPreds_NameList[i]));
                        }
                        else
                        {
                            PredictorVarInfo pv = new PredictorVarInfo();
                            // Categorical IDs continue after NContPredictors. With 3 continuous
                            // and 2 categorical predictors they are 4 and 5.
                            pv.ID = parameters.NContPredictors + i + 1;
                            pv.VarID = parameters.CatPreds_IndexList[i].ToString();
                            pv.VarType = PredictorVarInfo.WoEVariableTypes.Categorical;
                            pv.Name = parameters.CatPreds_NameList[i];
                            pv.Importance = "0";
                            pv.Gini = "0";
                            pv.SomersD = "0";
                            pv.WoEMissing = 0.0;
                            pv.MDCount = 0;
                            pv.CramersV = "0";
                            pv.ChiSq = "0";
                            pv.ChiSqpValue = "0";
                            pv.FStat = "0";
                            pv.FStatpValue = "0";
                            pv.KS = "0";
                            pv.KSpValue = "0";
                            pv.Rebin = true;
                            pv.ResultsStatus = WoEPredictorResultsStatus.NotComputed;
                            preds_list.Add(pv);
                        }
                    }

                    for (int i = 0; i < parameters.CatPreds_IndexList.Length; i++)
                    {
                        // Same numbering as the IDs of newly built categorical entries, so
                        // sequence IDs and new IDs line up.
                        preds_sequenceid_list.Add(parameters.NContPredictors + i + 1);
                    }
                }

                // Both lists are replaced as a whole, not merged with their earlier contents.
                parameters.Preds_List = new ObservableCollection<PredictorVarInfo>(preds_list.ToList<PredictorVarInfo>());
                parameters.Preds_SequenceIDList = preds_sequenceid_list;
            }
        }
    }
}
