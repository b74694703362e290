/*
 * Lets the user edit one predictor's custom intervals and carries those intervals between the
 * split window's view-model and the analysis results dialog. SplitAnInterval cuts one interval in
 * two, builds min/max spreadsheets, sends them to the dialog and reads back summary statistics
 * into the CustomSplitSpecifications and its history. CustomSplitCommit passes the edited
 * intervals to UpdateCustomGroup, which sends them to the dialog and then reloads group details,
 * crosstabs, graphs and rules into WoEViewSpecifications and its WoEInfo. CustomSplitRestore
 * resets the split window from the original groups, and CustomSplitCancel sends the committed
 * group details back to the dialog before closing the window. Several spreadsheets and graphs
 * created or fetched here are released with Marshal.ReleaseComObject once their data is read.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.NET.Include.ViewModel;

using STATASpreadsheet = STATISTICA.Spreadsheet;
using STATASpreadsheetClass = STATISTICA.SpreadsheetClass;
using STATAFileFormat = STATISTICA.FileFormat;

using STAITrees;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    public partial class WoEModel : Model, NET.Include.View.IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        /// <summary>
        /// Sends an optional interval spreadsheet to the results dialog and then copies the
        /// dialog's custom results into the view-model: group details table, crosstabs, crosstabs
        /// summary, WoE graph and tooltip, log-odds graph, and unbounded and bounded rules. With a
        /// null spreadsheet nothing is sent, and only the stored results are reread. Each fetch has
        /// its own try block, so one failed fetch does not stop the ones after it.
        /// </summary>
        public void UpdateCustomGroup(WoEViewSpecifications ViewModelParams, STATASpreadsheet customSplitGroupIntervalsSpreadsheet = null)
        {
            // A null ViewModelParams makes the whole method do nothing.
            if (ViewModelParams != null)
            {
                // Anything thrown here and not caught by an inner block is swallowed by the empty
                // catch below. The steps after it are skipped, but the categorical-comments block
                // after the try still runs.
                try
                {
                    // Preds_SelectedIndex of -1 means no predictor is selected, so the first
                    // predictor in Preds_List is used instead.
                    string SelectedPredictorName = ViewModelParams.Preds_SelectedIndex > -1 ? ViewModelParams.Preds_List[ViewModelParams.Preds_SelectedIndex].Name : ViewModelParams.Preds_List[0].Name;
                    // The variable selection is set first, so the update and the reads that follow
                    // all refer to this predictor.
                    WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = SelectedPredictorName;

                    if (customSplitGroupIntervalsSpreadsheet != null)
                    {
                        object CustomGroupIntervals = customSplitGroupIntervalsSpreadsheet;
                        // The paired interval index is zero-based here, and -1 means no interval
                        // is paired with missing data. The dialog is given index + 1, so 2 is sent
                        // as 3, while -1 passes through unchanged.
                        WoEAnalysisContainer.ITreesResultsDialog.WOEUpdateCustomGroup(ref CustomGroupIntervals, ViewModelParams.WoEInfo.CustomSplitIntervalWithMD > -1 ? ViewModelParams.WoEInfo.CustomSplitIntervalWithMD + 1 : ViewModelParams.WoEInfo.CustomSplitIntervalWithMD);
                    }

                    CreateGroupTypePredsLists(ViewModelParams, true);

                    // Custom is marked as the selected group type and enabled here. The graph step
                    // below can disable it again if no custom graph comes back.
                    ViewModelParams.SelectedGroupType = GroupType.Custom;
                    if (!ViewModelParams.EnableCustomGroupType)
                    {
                        ViewModelParams.EnableCustomGroupType = true;
                    }

                    try
                    {
                        // Failures leave the previous value in place. Only an exception whose
                        // message equals ID_WOE_COMEXCEPTION clears the table to null. The same
                        // pattern is used by the other spreadsheet and graph fetches below.
                        ViewModelParams.WoEInfo.GroupDetailsSpreadsheet =
                            STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisContainer.ITreesResultsDialog.WOETable as STATASpreadsheet);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                        {
                            ViewModelParams.WoEInfo.GroupDetailsSpreadsheet = null;
                        }
                    }

                    // This runs after the fetch so the list view shows the table just read, or an
                    // empty result when it was cleared.
                    ViewModelParams.LoadGroupDetailsSpreadsheetIntoListView();

                    try
                    {
                        ViewModelParams.WoEInfo.CustomCrosstabsSpreadsheet =
                        STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisContainer.ITreesResultsDialog.CustomWOECrosstabulation as STATASpreadsheet);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                        {
                            ViewModelParams.WoEInfo.CustomCrosstabsSpreadsheet = null;
                        }
                    }

                    ViewModelParams.CrosstabsSpreadsheet = ViewModelParams.WoEInfo.CrosstabsSpreadsheet;
                    ViewModelParams.LoadCrosstabsSpreadsheetIntoListView();

                    try
                    {
                        ViewModelParams.WoEInfo.CustomCrosstabsSummarySpreadsheet =
                        STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisContainer.ITreesResultsDialog.CustomWOECrosstabulationSummary as STATASpreadsheet);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                        {
                            ViewModelParams.WoEInfo.CustomCrosstabsSummarySpreadsheet = null;
                        }
                    }

                    try
                    {
                        // A null result, either because the dialog returned none or because the
                        // cast failed, takes the else branch. That branch treats the custom group
                        // as unavailable.
                        SolteNor.Graph _Graph = WoEAnalysisContainer.ITreesResultsDialog.CustomWOEGraph as SolteNor.Graph;
                        if (_Graph != null)
                        {
                            // The tooltip joins all graph titles, one per line. The trailing
                            // newline is trimmed afterwards, so titles "A" and "B" give "A\nB".
                            ViewModelParams.WoEInfo.CustomGraphToolTip = "";
                            foreach (SolteNor.Title eachTitle in _Graph.Titles)
                            {
                                ViewModelParams.WoEInfo.CustomGraphToolTip += eachTitle.Text + "\n";
                            }
                            ViewModelParams.WoEInfo.CustomGraphToolTip = ViewModelParams.WoEInfo.CustomGraphToolTip.TrimEnd('\n');

                            // The bitmap is rendered at the stored zoom width and height, which
                            // are converted to whole pixels.
                            ViewModelParams.WoEInfo.CustomBitmapSource =
                                STATISTICAObjectToSerializedObjects.GetGraph(
                                    _Graph,
                                    Convert.ToInt32(ViewModelParams.WoEInfo.m_ZoomGraphWidth),
                                    Convert.ToInt32(ViewModelParams.WoEInfo.m_ZoomGraphHeight)
                                );

                            // The graph is released only after both the tooltip and the bitmap
                            // have been taken from it.
                            Marshal.ReleaseComObject(_Graph);
                            _Graph = null;
                        }
                        else
                        {
                            // With no custom graph, the custom results are cleared, the custom
                            // group type is disabled, and the view moves on to another group.
                            ViewModelParams.WoEInfo.CustomBitmapSource = null;
                            ViewModelParams.WoEInfo.CustomGraphToolTip = null;
                            ViewModelParams.EnableCustomGroupType = false;
                            ViewModelParams.SelectTheNextAvailableGroup();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A COM failure whose message matches is handled exactly like a missing
                        // graph. Other exceptions leave the earlier bitmap and tooltip untouched.
                        if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                        {
                            ViewModelParams.WoEInfo.CustomBitmapSource = null;
                            ViewModelParams.WoEInfo.CustomGraphToolTip = null;
                            ViewModelParams.EnableCustomGroupType = false;
                            ViewModelParams.SelectTheNextAvailableGroup();
                        }
                    }

                    // The view-model properties are copied from WoEInfo after either branch, so
                    // they match whatever the graph step left there.
                    ViewModelParams.CustomBitmapSource = ViewModelParams.WoEInfo.CustomBitmapSource;
                    ViewModelParams.CustomGraphToolTip = ViewModelParams.WoEInfo.CustomGraphToolTip;

                    try
                    {
                        ViewModelParams.WoEInfo.CustomLogoddsBitmapSource =
                                STATISTICAObjectToSerializedObjects.GetGraph(
                                    WoEAnalysisContainer.ITreesResultsDialog.CustomLogOddsPlot as SolteNor.Graph,
                                    Convert.ToInt32(ViewModelParams.WoEInfo.m_ZoomGraphWidth),
                                    Convert.ToInt32(ViewModelParams.WoEInfo.m_ZoomGraphHeight),
                                    true
                                );
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                        {
                            ViewModelParams.WoEInfo.CustomLogoddsBitmapSource = null;
                        }
                    }

                    ViewModelParams.LogoddsBitmapSource = ViewModelParams.WoEInfo.LogoddsBitmapSource;

                    // bounded is passed by reference to both rule queries. Its returned value is
                    // not read in this method.
                    int bounded = 0;
                    // The rules are read twice, first with WOEVariableUnbounded set to 1 and then
                    // with it set to 0. The property must be set before each get_CustomWOERules
                    // call, because the result is stored in Rules_Custom or BoundedRules_Custom
                    // according to this order.
                    WoEAnalysisContainer.ITreesResultsDialog.WOEVariableUnbounded = 1;

                    try
                    {
                        // The rules are stored on the predictor result at m_Results_SequenceIndex,
                        // not on the selected predictor entry.
                        ViewModelParams.PredictorResults_List[ViewModelParams.WoEInfo.m_Results_SequenceIndex].Rules_Custom =
                        STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisContainer.ITreesResultsDialog.get_CustomWOERules(ref bounded));
                    }
                    catch (Exception ex)
                    {
                        // Unlike the fetches above, this test uses the exception type rather than
                        // the message. Any COMException clears the rules, and other exceptions
                        // leave them unchanged.
                        if (ex.GetType() == typeof(COMException))
                        {
                            ViewModelParams.PredictorResults_List[ViewModelParams.WoEInfo.m_Results_SequenceIndex].Rules_Custom = null;
                        }
                    }

                    // This also leaves the dialog in the 0 state once both reads are done.
                    WoEAnalysisContainer.ITreesResultsDialog.WOEVariableUnbounded = 0;

                    try
                    {
                        ViewModelParams.PredictorResults_List[ViewModelParams.WoEInfo.m_Results_SequenceIndex].BoundedRules_Custom =
                        STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisContainer.ITreesResultsDialog.get_CustomWOERules(ref bounded));
                    }
                    catch (Exception ex)
                    {
                        if (ex.GetType() == typeof(COMException))
                        {
                            ViewModelParams.PredictorResults_List[ViewModelParams.WoEInfo.m_Results_SequenceIndex].BoundedRules_Custom = null;
                        }
                    }
                }
                catch
                {
                }

                // This runs even if the try block above stopped early. It applies only when a
                // predictor is selected, that predictor is categorical, and it has pending custom
                // split comments.
                if (ViewModelParams.Preds_SelectedIndex > -1 &&
                    ViewModelParams.Preds_List[ViewModelParams.Preds_SelectedIndex].VarType == PredictorVarInfo.WoEVariableTypes.Categorical &&
                    ViewModelParams.Preds_List[ViewModelParams.Preds_SelectedIndex].CustomCategoricalSplitComments != null)
                {
                    ViewModelParams.WoEInfo.CustomSplitComments = ViewModelParams.Preds_List[ViewModelParams.Preds_SelectedIndex].CustomCategoricalSplitComments;
                    // The comments are moved rather than copied, so each set is applied to WoEInfo
                    // only once.
                    ViewModelParams.Preds_List[ViewModelParams.Preds_SelectedIndex].CustomCategoricalSplitComments = null;
                }
            }
        }

        

        #region Very_Custom_Group

        /// <summary>
        /// Handler for confirming the split window. It commits the edited intervals through
        /// UpdateCustomGroup, refreshes the custom missing-data table and missing-data info, then
        /// closes the window. With one interval or fewer it only shows a warning and keeps the
        /// window open.
        /// </summary>
        public void CustomSplitCommit(object sender, EventArgs e)
        {
            // The event arguments must be ViewModelEventArgs whose Parameters hold a
            // CustomSplitSpecifications.
            CustomSplitSpecifications m_CustomSplitSpecifications = (CustomSplitSpecifications)(e as ViewModelEventArgs).Parameters;
            WoEViewSpecifications ViewModelParams = m_CustomSplitSpecifications.WoEViewSpecifications;

            // A custom group needs at least two intervals, so a count of 1 or 0 goes to the
            // warning branch.
            if (m_CustomSplitSpecifications.SelectedGroupIntervalEstimates.Count > 1)
            {
                if (m_CustomSplitSpecifications != null && ViewModelParams != null &&
                WoEAnalysis != null && WoEAnalysisInputSS != null)
                {
                    // The window is looked up from the sender control so it can be closed once the
                    // commit is done.
                    Window ParentWindow =
                        AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<Window>((FrameworkElement)sender);

                    // The dialog is updated only when the specifications report that an update is
                    // needed and a serialized interval spreadsheet exists. Otherwise the window
                    // just closes.
                    if (m_CustomSplitSpecifications.IsUpdateCustomGroupResultsRequired() &&
                        m_CustomSplitSpecifications.CustomSplitGroupIntervalsSpreadsheet != null)
                    {
                        // A new COM spreadsheet is filled from the serialized string, because
                        // UpdateCustomGroup hands a live spreadsheet object to the dialog.
                        STATASpreadsheet m_CustomSplitGroupIntervalsSpreadsheet = (STATASpreadsheet)new STATASpreadsheetClass();
                        m_CustomSplitGroupIntervalsSpreadsheet.ImportData(STATAFileFormat.SERIAL_STRING, m_CustomSplitSpecifications.CustomSplitGroupIntervalsSpreadsheet.SpreadsheetString);

                        // The commit goes ahead only if the spreadsheet has a row for the selected
                        // interval index, which SplitAnInterval sets. For example, index 3 needs
                        // at least 4 cases.
                        if (m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases > m_CustomSplitSpecifications.CustomSplitSelectedIntervalIndex)
                        {
                            // The paired interval is saved into WoEInfo before the update, because
                            // UpdateCustomGroup reads it from there to build the index it sends.
                            ViewModelParams.WoEInfo.CustomSplitIntervalWithMD = m_CustomSplitSpecifications.CustomSplitMDPairedInterval;
                            UpdateCustomGroup(ViewModelParams, m_CustomSplitGroupIntervalsSpreadsheet);
                        }

                        try
                        {
                            // The custom missing-data table is reread after the commit. A
                            // COMException clears it, and other exceptions leave its earlier
                            // value.
                            ViewModelParams.WoECustomGroupMissingDataTable =
                            STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.get_WOEMissingDataTable(1, "") as STATASpreadsheet);

                            // The predictor's missing-data info is refreshed only while its
                            // selected group type is custom. The custom list entry below is
                            // refreshed in either case.
                            if (ViewModelParams.GetGroupTypeEnumFromGroupName(ViewModelParams.WoEInfo.SelectedPredictorGroupType) == GroupType.Custom)
                            {
                                ViewModelParams.UpdateWoEMissingDataInfoForPredictor(
                                    ViewModelParams.GetPredictorVarInfo(
                                        ViewModelParams.WoEInfo.SelectedPredictorName));
                            }

                            ViewModelParams.Update_Preds_CustomList_WoEMissingDataInfoForPredictor(ViewModelParams.WoEInfo.SelectedPredictorName);
                        }
                        catch (Exception ex)
                        {
                            if (ex.GetType() == typeof(COMException))
                            {
                                ViewModelParams.WoECustomGroupMissingDataTable = null;
                            }
                        }

                        // The temporary spreadsheet is released whether or not the commit ran.
                        Marshal.ReleaseComObject(m_CustomSplitGroupIntervalsSpreadsheet);
                        m_CustomSplitGroupIntervalsSpreadsheet = null;
                    }

                    // The window closes even when no update was needed.
                    if (ParentWindow != null)
                    {
                        ParentWindow.Close();
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show(Messages.ID_CUSTOMSPLITGROUPCHECK, Messages.ID_WoE_CustomSplit_Title,
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Handler that throws away unsaved edits in the split window and rebuilds its intervals,
        /// estimates, summaries and graphs from the original groups, keeping the window open. It
        /// does nothing unless an update of the custom group results is flagged as needed.
        /// </summary>
        public void CustomSplitRestore(object sender, EventArgs e)
        {
            CustomSplitSpecifications m_CustomSplitSpecifications = (CustomSplitSpecifications)(e as ViewModelEventArgs).Parameters;

            if (m_CustomSplitSpecifications != null &&
                m_CustomSplitSpecifications.WoEViewSpecifications != null &&
                WoEAnalysis != null && WoEAnalysisInputSS != null &&
                m_CustomSplitSpecifications.IsUpdateCustomGroupResultsRequired())
            {
                // The missing-data pairing is reset to the value last committed in WoEInfo.
                m_CustomSplitSpecifications.CustomSplitMDPairedInterval = m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.CustomSplitIntervalWithMD;
                // Pairing is offered only when no interval is currently paired, that is when the
                // stored index is -1.
                m_CustomSplitSpecifications.CustomSplitEnablePairMD = m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.CustomSplitIntervalWithMD > -1 ? false : true;

                // Clearing the history means the restored state becomes the new starting point for
                // later edits.
                m_CustomSplitSpecifications.ClearHistory();

                m_CustomSplitSpecifications.InitCustomSplitSummarySpreadsheet(false, false);
                m_CustomSplitSpecifications.RestoreIntervalsSSUsingOriginalGroupsSS();
                m_CustomSplitSpecifications.InitCustomSPlitIntervalEstimates(false);
                m_CustomSplitSpecifications.InitCustomSplitCrosstabsSummary();
                // A new SplitInterval discards any split being prepared.
                m_CustomSplitSpecifications.m_SplitInterval = new SplitInterval();

                // The intervals are reloaded with -1, after the interval, estimate and summary
                // data have been reset.
                m_CustomSplitSpecifications.LoadGroupIntervals(-1);
                m_CustomSplitSpecifications.CreateOverAllGraph(false);

                m_CustomSplitSpecifications.CreateWoEGraph(GroupType.Custom, true);
                m_CustomSplitSpecifications.ReloadCustomSplitWoEGraph();
                m_CustomSplitSpecifications.DealWithMDPlusTag();
            }
        }

        /// <summary>
        /// Handler for dismissing the split window. Splitting sends intervals to the results dialog
        /// as the user works, so this rebuilds the committed custom rows from
        /// WoEInfo.GroupDetailsSpreadsheet, sends them back to the dialog, and resets its custom
        /// missing data before closing.
        /// </summary>
        public void CustomSplitCancel(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Window ParentWindow =
                AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<Window>((FrameworkElement)sender);

                CustomSplitSpecifications m_CustomSplitSpecifications = (CustomSplitSpecifications)(e as ViewModelEventArgs).Parameters;

                // The committed group details are rebuilt from their serialized string as a COM
                // spreadsheet.
                STATASpreadsheet m_OriginalGroupDetailsSS = (STATASpreadsheet)new STATASpreadsheetClass();
                m_OriginalGroupDetailsSS.ImportData(STATAFileFormat.SERIAL_STRING, m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.GroupDetailsSpreadsheet.SpreadsheetString);
                // The subset keeps all variables but only the rows whose v1 equals
                // str_GroupTypes[1].
                STATASpreadsheet m_OriginalCustomGroupDetailsSS = ((STATASpreadsheet)m_OriginalGroupDetailsSS.get_Subset("*", "v1='" + m_CustomSplitSpecifications.str_GroupTypes[1] + "'", "", "", ""));
                m_OriginalCustomGroupDetailsSS.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                // Variable 5 is deleted from the subset before it is passed to the dialog.
                m_OriginalCustomGroupDetailsSS.DeleteVariables(5, 5);

                try
                {
                    // The predictor is selected the same way as in UpdateCustomGroup, falling back
                    // to the first predictor when none is selected.
                    m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = m_CustomSplitSpecifications.WoEViewSpecifications.Preds_SelectedIndex > -1 ? m_CustomSplitSpecifications.WoEViewSpecifications.Preds_List[m_CustomSplitSpecifications.WoEViewSpecifications.Preds_SelectedIndex].Name : m_CustomSplitSpecifications.WoEViewSpecifications.Preds_List[0].Name;

                    object OriginalCustomGroupDetails = m_OriginalCustomGroupDetailsSS;
                    // The committed paired interval is converted the same way, from zero-based to
                    // one-based, with -1 kept as is.
                    m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEUpdateCustomGroup(ref OriginalCustomGroupDetails, m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.CustomSplitIntervalWithMD > -1 ? m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.CustomSplitIntervalWithMD + 1 : m_CustomSplitSpecifications.WoEViewSpecifications.WoEInfo.CustomSplitIntervalWithMD);
                    m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEResetCustomMissingData();
                }
                catch { }

                // Both spreadsheets are released after the dialog call, even if that call threw.
                Marshal.ReleaseComObject(m_OriginalGroupDetailsSS);
                m_OriginalGroupDetailsSS = null;

                Marshal.ReleaseComObject(m_OriginalCustomGroupDetailsSS);
                m_OriginalCustomGroupDetailsSS = null;

                ParentWindow.Close();
            }
        }

        /// <summary>
        /// Handler that splits one chosen interval at SplitIntervalSplitValue into two adjacent
        /// intervals. It rebuilds the interval collection, the estimates list and two min/max
        /// spreadsheets, sends the new intervals to the results dialog, and reads back Somers' D,
        /// chi-square p and IV. It then refreshes the window's summary, graphs and history.
        /// </summary>
        public void SplitAnInterval(object sender, EventArgs e)
        {
            CustomSplitSpecifications m_CustomSplitSpecifications = (CustomSplitSpecifications)(e as ViewModelEventArgs).Parameters;

            if (m_CustomSplitSpecifications != null &&
                m_CustomSplitSpecifications.WoEViewSpecifications != null &&
                WoEAnalysis != null && WoEAnalysisInputSS != null)
            {
                // When the split text the user typed no longer matches the current split value,
                // the split is recalculated first. Any nonzero result from RecalcSplit cancels the
                // whole operation.
                if (m_CustomSplitSpecifications.SplitIntervalSplitAtString != m_CustomSplitSpecifications.SplitIntervalSplitValue.ToString())
                {
                    if (m_CustomSplitSpecifications.RecalcSplit() != 0)
                    {
                        return;
                    }
                }

                // A "not applicable" WoE difference means the split cannot be applied, so a
                // warning is shown instead.
                if (m_CustomSplitSpecifications.DifferenceInWoEString != Messages.ID_NOTAPPLICABLE)
                {
                    // The split value must lie strictly inside the interval. With min 10 and max
                    // 20, a value of 15 is accepted, while 10 or 20 silently do nothing.
                    if (m_CustomSplitSpecifications.SplitIntervalSplitValue > m_CustomSplitSpecifications.SplitIntervalMinVal &&
                    m_CustomSplitSpecifications.SplitIntervalSplitValue < m_CustomSplitSpecifications.SplitIntervalMaxVal &&
                    m_CustomSplitSpecifications.CustomSplitGroupsCollection != null &&
                    m_CustomSplitSpecifications.SelectedGroupIntervalEstimates != null)
                    {
                        int TheRowToSplit = -1;

                        // The row to split is found by comparing each interval's text with
                        // CustomSplitIntervalToSplit. The first match wins, and if nothing matches
                        // the row stays -1 and no split happens.
                        for (int j = 0; j < m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count; j++)
                        {
                            if (((CInterval)m_CustomSplitSpecifications.CustomSplitGroupsCollection.GetItemAt(j)).Interval == m_CustomSplitSpecifications.CustomSplitIntervalToSplit)
                            {
                                TheRowToSplit = j;
                                break;
                            }
                        }

                        if (TheRowToSplit != -1)
                        {
                            ObservableCollection<CInterval> m_IntervalsCollection = new ObservableCollection<CInterval>();
                            List<IntervalEstimates> m_NewSelectedGroupIntervalEstimates = new List<IntervalEstimates>();

                            // This spreadsheet receives the new min/max pairs row by row during
                            // the loop. It is later serialized into
                            // CustomSplitGroupIntervalsSpreadsheet and recorded in the history.
                            STATASpreadsheet m_CustomSplitFinalGroupIntervalsSpreadsheet = (STATASpreadsheet)new STATASpreadsheetClass();
                            m_CustomSplitFinalGroupIntervalsSpreadsheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            m_CustomSplitFinalGroupIntervalsSpreadsheet.DeleteVariables(8, 10);

                            // adjust is the number of interval rows before the split. When no
                            // interval is paired with missing data, the last collection entry is
                            // the separate missing row, so it is left out. For example, Count 4
                            // unpaired gives 3.
                            int adjust = m_CustomSplitSpecifications.CustomSplitMDPairedInterval > -1 ? m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count : m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count - 1;

                            // Both branches leave exactly adjust + 1 cases, one more than before,
                            // to hold the extra interval the split creates. With 3 intervals that
                            // is 4 rows.
                            if (adjust >= m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases)
                            {
                                //add space
                                m_CustomSplitFinalGroupIntervalsSpreadsheet.AddCases(m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases, adjust - m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases + 1);
                            }
                            else if (adjust < m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases)
                            {
                                //remove some rows
                                m_CustomSplitFinalGroupIntervalsSpreadsheet.DeleteCases(adjust + 1, m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases);
                                // After trimming to adjust cases, one case is added back so the
                                // total is adjust + 1.
                                m_CustomSplitFinalGroupIntervalsSpreadsheet.AddCases(m_CustomSplitFinalGroupIntervalsSpreadsheet.NumberOfCases, 1);
                            }

                            // The spreadsheet row is tracked separately from i, because the split
                            // row writes two rows and shifts every later row down by one.
                            int AddMinMaxRow = 0;
                            int TotalCustomSplitIntervalRows = m_CustomSplitSpecifications.CustomSplitMDPairedInterval > -1 ? m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count : m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count - 1;
                            // Only interval rows are walked here. An unpaired missing row is added
                            // back after the dialog update.
                            for (int i = 0; i < TotalCustomSplitIntervalRows; i++)
                            {
                                if (i != TheRowToSplit)
                                {
                                    // Intervals that are not split are kept unchanged.
                                    m_IntervalsCollection.Add((CInterval)m_CustomSplitSpecifications.CustomSplitGroupsCollection.GetItemAt(i));

                                    // An interval tagged as paired with missing data may have
                                    // moved down one place because of the split. Its new
                                    // zero-based position becomes the paired index.
                                    if (m_IntervalsCollection[m_IntervalsCollection.Count - 1].Interval.Contains(Messages.ID_WOE_PLUSMD))
                                    {
                                        m_CustomSplitSpecifications.CustomSplitMDPairedInterval = m_IntervalsCollection.Count - 1;
                                    }

                                    // The new estimates list stays in the same order as the new
                                    // interval collection.
                                    m_NewSelectedGroupIntervalEstimates.Add(m_CustomSplitSpecifications.SelectedGroupIntervalEstimates[i]);

                                    // Column 5 holds each row's minimum and column 6 its maximum.
                                    // Spreadsheet rows are 1-based, hence + 1.
                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            5,
                                            ((CInterval)m_CustomSplitSpecifications.CustomSplitGroupsCollection.GetItemAt(i)).Min
                                        );
                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            6,
                                            ((CInterval)m_CustomSplitSpecifications.CustomSplitGroupsCollection.GetItemAt(i)).Max
                                        );

                                    AddMinMaxRow += 1;
                                }
                                else
                                {
                                    // The split row becomes two intervals. The lower one runs from
                                    // the old minimum to the split value, and the upper one from
                                    // the split value to the old maximum.
                                    String SplitIntervalString = "";
                                    bool FirstInterval = false;

                                    // Only the first interval includes its minimum, or reaches
                                    // minus infinity when rules are unbounded for continuous
                                    // predictors. Later intervals exclude their minimum, because
                                    // it equals the previous interval's maximum.
                                    if (i == 0)
                                    {
                                        if (m_CustomSplitSpecifications.WoEViewSpecifications.RulesUnboundedForContPreds)
                                        {
                                            SplitIntervalString = Messages.ID_WOE_NEGINF + " < " + m_CustomSplitSpecifications.SelectedPredictorName + " <= " + m_CustomSplitSpecifications.SplitIntervalSplitValue;
                                        }
                                        else
                                        {
                                            SplitIntervalString = m_CustomSplitSpecifications.SplitIntervalMinVal + " <= " + m_CustomSplitSpecifications.SelectedPredictorName + " <= " + m_CustomSplitSpecifications.SplitIntervalSplitValue;
                                        }
                                        FirstInterval = true;
                                    }
                                    else
                                    {
                                        // For example, with min 10, split 15 and predictor X, the
                                        // lower interval reads "10 < X <= 15".
                                        SplitIntervalString = m_CustomSplitSpecifications.SplitIntervalMinVal + " < " + m_CustomSplitSpecifications.SelectedPredictorName + " <= " + m_CustomSplitSpecifications.SplitIntervalSplitValue;
                                    }

                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            5,
                                            m_CustomSplitSpecifications.SplitIntervalMinVal
                                        );
                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            6,
                                            m_CustomSplitSpecifications.SplitIntervalSplitValue
                                        );

                                    AddMinMaxRow += 1;

                                    CInterval m_CInterval1 = new CInterval(SplitIntervalString);
                                    m_CInterval1.IsFirstInterval = FirstInterval;
                                    m_CInterval1.Min = m_CustomSplitSpecifications.SplitIntervalMinVal;
                                    m_CInterval1.Max = m_CustomSplitSpecifications.SplitIntervalSplitValue;
                                    m_IntervalsCollection.Add(m_CInterval1);

                                    // This is the index of the last numeric interval, using the
                                    // same paired or unpaired adjustment as adjust. Only that
                                    // interval's upper piece may extend to plus infinity.
                                    int TotalIntervalsForSplit = m_CustomSplitSpecifications.CustomSplitMDPairedInterval > -1 ? m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count - 1 : m_CustomSplitSpecifications.CustomSplitGroupsCollection.Count - 2;
                                    if (i == TotalIntervalsForSplit)
                                    {
                                        if (m_CustomSplitSpecifications.WoEViewSpecifications.RulesUnboundedForContPreds)
                                        {
                                            SplitIntervalString = m_CustomSplitSpecifications.SplitIntervalSplitValue + " < " + m_CustomSplitSpecifications.SelectedPredictorName + " < " + Messages.ID_WOE_POSINF;
                                        }
                                        else
                                        {
                                            // For example, with split 15 and max 20, the upper
                                            // interval reads "15 < X <= 20".
                                            SplitIntervalString = m_CustomSplitSpecifications.SplitIntervalSplitValue + " < " + m_CustomSplitSpecifications.SelectedPredictorName + " <= " + m_CustomSplitSpecifications.SplitIntervalMaxVal;
                                        }
                                    }
                                    else
                                    {
                                        SplitIntervalString = m_CustomSplitSpecifications.SplitIntervalSplitValue + " < " + m_CustomSplitSpecifications.SelectedPredictorName + " <= " + m_CustomSplitSpecifications.SplitIntervalMaxVal;
                                    }

                                    // The split value is written both as the lower row's maximum
                                    // and as the upper row's minimum, so the two pieces meet with
                                    // no gap.
                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            5,
                                            m_CustomSplitSpecifications.SplitIntervalSplitValue
                                        );
                                    m_CustomSplitFinalGroupIntervalsSpreadsheet.set_Value(
                                            AddMinMaxRow + 1,
                                            6,
                                            m_CustomSplitSpecifications.SplitIntervalMaxVal
                                        );

                                    AddMinMaxRow += 1;

                                    CInterval m_CInterval2 = new CInterval(SplitIntervalString);
                                    m_CInterval2.IsFirstInterval = false;
                                    m_CInterval2.Min = m_CustomSplitSpecifications.SplitIntervalSplitValue;
                                    m_CInterval2.Max = m_CustomSplitSpecifications.SplitIntervalMaxVal;
                                    m_IntervalsCollection.Add(m_CInterval2);

                                    // The two new intervals take the estimates already computed
                                    // for the two halves of the split.
                                    m_NewSelectedGroupIntervalEstimates.Add(m_CustomSplitSpecifications.m_Split_FirstIntervalEstimates);
                                    m_NewSelectedGroupIntervalEstimates.Add(m_CustomSplitSpecifications.m_Split_SecondIntervalEstimates);
                                }
                            }

                            STATASpreadsheet m_CrosstabsSummary = null;
                            // This second spreadsheet is filled from the new collection and sent
                            // to the dialog to recompute the statistics. It is released at the
                            // end.
                            STATASpreadsheet m_CustomSplitGroupIntervalsSpreadsheet = (STATASpreadsheet)new STATASpreadsheetClass();
                            m_CustomSplitGroupIntervalsSpreadsheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            // The count is taken before any missing row is appended, so only
                            // interval rows are sized and filled.
                            int TotalIntervals = m_IntervalsCollection.Count;
                            m_CustomSplitGroupIntervalsSpreadsheet.DeleteVariables(8, 10);

                            // The rows are resized to exactly TotalIntervals. When the count
                            // already matches, nothing changes.
                            if (TotalIntervals > m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases)
                            {
                                m_CustomSplitGroupIntervalsSpreadsheet.AddCases(m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases, TotalIntervals - m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases);
                            }
                            else if (TotalIntervals < m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases)
                            {
                                m_CustomSplitGroupIntervalsSpreadsheet.DeleteCases(TotalIntervals + 1, m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases);
                            }

                            // Rows 1 to n receive each interval's Min and Max in columns 5 and 6.
                            for (int i = 0; i < m_CustomSplitGroupIntervalsSpreadsheet.NumberOfCases; i++)
                            {
                                m_CustomSplitGroupIntervalsSpreadsheet.set_Value(i + 1, 5, m_IntervalsCollection[i].Min);
                                m_CustomSplitGroupIntervalsSpreadsheet.set_Value(i + 1, 6, m_IntervalsCollection[i].Max);
                            }

                            try
                            {
                                m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = m_CustomSplitSpecifications.WoEViewSpecifications.Preds_SelectedIndex > -1 ? m_CustomSplitSpecifications.WoEViewSpecifications.Preds_List[m_CustomSplitSpecifications.WoEViewSpecifications.Preds_SelectedIndex].Name : m_CustomSplitSpecifications.WoEViewSpecifications.Preds_List[0].Name;
                                object CustomGroupIntervals = m_CustomSplitGroupIntervalsSpreadsheet;
                                // The dialog receives the new intervals with the paired index
                                // converted to one-based, keeping -1 as none. The summary read
                                // next reflects this split.
                                m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEUpdateCustomGroup(ref CustomGroupIntervals, m_CustomSplitSpecifications.CustomSplitMDPairedInterval > -1 ? m_CustomSplitSpecifications.CustomSplitMDPairedInterval + 1 : m_CustomSplitSpecifications.CustomSplitMDPairedInterval);

                                try
                                {
                                    // The summary is read from WoEAnalysisResultsDialog after the
                                    // update above.
                                    m_CrosstabsSummary =
                                    (STATASpreadsheet)WoEAnalysisResultsDialog.CustomWOECrosstabulationSummary;
                                }
                                catch (Exception ex)
                                {
                                    if (ex.Message == Messages.ID_WOE_COMEXCEPTION)
                                    {
                                        m_CrosstabsSummary = null;
                                    }
                                }

                                if (m_CrosstabsSummary != null)
                                {
                                    m_CustomSplitSpecifications.m_CrosstabsSummary = new CrosstabsSummary();

                                    // Summary rows 1, 2 and 3, column 1, hold Somers' D,
                                    // chi-square p-value and IV. Any later rows are ignored.
                                    for (int i = 0; i < m_CrosstabsSummary.NumberOfCases; i++)
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                {
                                                    m_CustomSplitSpecifications.m_CrosstabsSummary.SomersD = m_CrosstabsSummary.get_Value(i + 1, 1);
                                                }
                                                break;

                                            case 1:
                                                {
                                                    m_CustomSplitSpecifications.m_CrosstabsSummary.Chi2PValue = m_CrosstabsSummary.get_Value(i + 1, 1);
                                                }
                                                break;

                                            case 2:
                                                {
                                                    m_CustomSplitSpecifications.m_CrosstabsSummary.IV = m_CrosstabsSummary.get_Value(i + 1, 1);
                                                }
                                                break;
                                        }
                                    }

                                    // The three statistics shown in the window are formatted to
                                    // four decimals by ValidateEstimate.
                                    m_CustomSplitSpecifications.SelectedPredictorChi2P = m_CustomSplitSpecifications.ValidateEstimate(
                                        m_CustomSplitSpecifications.m_CrosstabsSummary.Chi2PValue,
                                        "{0:0.0000}"
                                    );

                                    m_CustomSplitSpecifications.SelectedPredictorSomersD = m_CustomSplitSpecifications.ValidateEstimate(
                                        m_CustomSplitSpecifications.m_CrosstabsSummary.SomersD,
                                        "{0:0.0000}"
                                    );

                                    m_CustomSplitSpecifications.SelectedPredictorIV = m_CustomSplitSpecifications.ValidateEstimate(
                                        m_CustomSplitSpecifications.m_CrosstabsSummary.IV,
                                        "{0:0.0000}"
                                    );
                                }

                                // With no interval paired with missing data, the separate missing
                                // row is added back to the end of the collection.
                                if (m_CustomSplitSpecifications.CustomSplitMDPairedInterval == -1)
                                {
                                    m_IntervalsCollection.Add(m_CustomSplitSpecifications.MissingRow());
                                }
                            }
                            catch { }

                            try
                            {
                                // The selection is set to the split window's predictor before
                                // reading the results table used to rebuild the window's summary.
                                m_CustomSplitSpecifications.WoEViewSpecifications.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableSelection = m_CustomSplitSpecifications.SelectedPredictorName;
                                SerializedSpreadsheet m_SS = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.WOETable as STATASpreadsheet);
                                m_CustomSplitSpecifications.InitCustomSplitSummarySpreadsheet(false, true, m_SS.SpreadsheetString);
                            }
                            catch { }

                            // The stored interval spreadsheet is the one built during the loop,
                            // serialized. CustomSplitCommit later imports it and sends it to the
                            // dialog.
                            m_CustomSplitSpecifications.CustomSplitGroupIntervalsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(m_CustomSplitFinalGroupIntervalsSpreadsheet, false);
                            // A new view is built over the new collection, replacing the old one.
                            m_CustomSplitSpecifications.CustomSplitGroupsCollection = new MultiSelectCollectionView<CInterval>(m_IntervalsCollection);
                            m_CustomSplitSpecifications.SelectedGroupIntervalEstimates = new List<IntervalEstimates>(m_NewSelectedGroupIntervalEstimates);

                            // The missing-row estimates are appended so the estimates list lines
                            // up with the collection, which got its missing row above.
                            if (m_CustomSplitSpecifications.CustomSplitMDPairedInterval == -1)
                            {
                                m_CustomSplitSpecifications.SelectedGroupIntervalEstimates.Add(m_CustomSplitSpecifications.GetMissingRowEstimates());
                            }

                            m_CustomSplitSpecifications.CreateOverAllGraph(false);
                            m_CustomSplitSpecifications.CreateWoEGraph(GroupType.Custom, false);

                            // The selected index becomes the lower half of the split.
                            // CustomSplitCommit checks this index against the committed
                            // spreadsheet's row count.
                            m_CustomSplitSpecifications.CustomSplitSelectedIntervalIndex = TheRowToSplit;
                            // The history is updated while the spreadsheet is still alive, because
                            // it is released right after.
                            m_CustomSplitSpecifications.UpdateHistory(m_CustomSplitFinalGroupIntervalsSpreadsheet, false);

                            Marshal.ReleaseComObject(m_CustomSplitFinalGroupIntervalsSpreadsheet);
                            m_CustomSplitFinalGroupIntervalsSpreadsheet = null;

                            // The summary is released only when it was fetched, since the fetch
                            // may have failed and left it null.
                            if (m_CrosstabsSummary != null)
                            {
                                Marshal.ReleaseComObject(m_CrosstabsSummary);
                            }
                            m_CrosstabsSummary = null;

                            Marshal.ReleaseComObject(m_CustomSplitGroupIntervalsSpreadsheet);
                            m_CustomSplitGroupIntervalsSpreadsheet = null;
                        }
                    }
                }
                else
                {
                    // Shown when the WoE difference is not applicable, and no intervals are
                    // changed.
                    System.Windows.MessageBox.Show(Messages.ID_WOE_CUSTOMSPLIT_WARNING, Messages.ID_WoE_CustomSplit_Title,
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
        }

        #endregion Very_Custom_Group
    }
}
