/*
 * Produces the weight-of-evidence model's summary output and rule output from its context-menu and
 * button handlers. The summary handlers first make sure an analysis exists through UpdateResults.
 * They then output the variable importance table through OutputVariableImportanceSpreadsheet,
 * build the interaction outputs once, and show reports predictor by predictor, counting windows
 * against a cap of 10 when output goes to a workbook. CreateGroupTypePredsLists asks the results
 * dialog for the importance table once per group type and copies its rows into the group-type
 * lists of WoEInfo. The rules handlers build rule text and either show it as a report or pass it
 * to LoadRulesNode, which runs it against the input spreadsheet.
 */
using STAITrees;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.View;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    #region WoEModel
    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {

        #region Helper Methods

        /// <summary>
        /// Fills the per-restriction predictor lists in parameters.WoEInfo from the importance
        /// table computed by the results dialog. When onlyCustomList is true only the custom list
        /// is created and filled.
        /// </summary>
        private void CreateGroupTypePredsLists(WoEViewSpecifications parameters, bool onlyCustomList = false)
        {
            // The table itself is read through WoEAnalysisContainer.ITreesResultsDialog. When any
            // guard fails nothing happens: the WoEInfo lists are left as they were and
            // ResetFlagsAndUpdateGroupTypePredsList is not called.
            if (parameters != null && this.WoEAnalysisContainer != null && this.WoEAnalysisResultsDialog != null && this.WoEAnalysisResultsDialog != null)
            {
                // With onlyCustomList true the four restriction lists are neither created nor
                // touched, so only the custom list is sure to be non-null afterwards.
                if (!onlyCustomList)
                {

                    // Each list is created only when null, so existing entries stay and rows are
                    // added through UpdateGroupTypePredictorVarInfo rather than by replacing the
                    // list.
                    if (parameters.WoEInfo.m_Preds_NoRestrictionsList == null)
                    {
                        parameters.WoEInfo.m_Preds_NoRestrictionsList = new List<PredictorVarInfo>();
                    }

                    if (parameters.WoEInfo.m_Preds_MonotoneList == null)
                    {
                        parameters.WoEInfo.m_Preds_MonotoneList = new List<PredictorVarInfo>();
                    }

                    if (parameters.WoEInfo.m_Preds_OneMinOrMaxList == null)
                    {
                        parameters.WoEInfo.m_Preds_OneMinOrMaxList = new List<PredictorVarInfo>();
                    }

                    if (parameters.WoEInfo.m_Preds_OneMinAndMaxList == null)
                    {
                        parameters.WoEInfo.m_Preds_OneMinAndMaxList = new List<PredictorVarInfo>();
                    }
                    
                }

                if (parameters.WoEInfo.m_Preds_CustomList == null)
                {
                    parameters.WoEInfo.m_Preds_CustomList = new List<PredictorVarInfo>();
                }
                
                // Names and skipped flags are collected once, in Preds_List order with interaction
                // terms left out, and the same two lists serve all five passes.
                List<string> m_totalVariablesList = new List<string>();

                List<bool> m_skippedPredictorList = new List<bool>();

                foreach (PredictorVarInfo list in parameters.Preds_List)
                {
                    if (list.VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                    {
                        m_totalVariablesList.Add(list.Name);
                        m_skippedPredictorList.Add(list.SkippedPredictor);
                    }
                }

                // Five passes, one per group type. Pass m asks the results dialog for importance
                // with group index m - 1 for every predictor and files the rows under the group
                // type chosen in the switch below. For example, pass 2 sends index 1 for each
                // predictor and stores rows as monotone, while pass 0 sends -1 and stores rows as
                // no restrictions.
                for (int m = 0; m < 5; m++)
                {
                    // An exception anywhere in a pass ends only that pass, with no message, and
                    // the remaining passes still run.
                    try
                    {

                        List<int> m_groupTypeIndex = new List<int>();

                        foreach (PredictorVarInfo list in parameters.Preds_List)
                        {
                            if (list.VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                            {
                                // Every predictor gets the same index within one pass, so the
                                // table scores all predictors under a single group type.
                                m_groupTypeIndex.Add(m - 1);
                            }
                        }

                        // The group and name arrays are set before WOEVariableImportance is read.
                        // They line up element by element because both skip interaction terms.
                        this.WoEAnalysisContainer.ITreesResultsDialog.WOEPredictorImportanceGroups = Funcs.ArrayToObjectArray<Int32>(m_groupTypeIndex.ToArray());

                        this.WoEAnalysisContainer.ITreesResultsDialog.WOEPredictorImportanceIndices = Funcs.ArrayToObjectArray<string>(m_totalVariablesList.ToArray());

                        Spreadsheet m_spreadsheet = this.WoEAnalysisContainer.ITreesResultsDialog.WOEVariableImportance as Spreadsheet;

                        int m_numVariables = m_spreadsheet.NumberOfVariables;

                        int m_numRowsAllocated = m_spreadsheet.NumberOfCases;

                        // With onlyCustomList set, the other four passes still request a table but
                        // read no rows from it. Only pass 1, the custom pass, fills a list.
                        bool m_okToExecute = !onlyCustomList || (onlyCustomList && m == 1);

                        // Rows of skipped predictors are passed over and later rows are still
                        // read; the skipped flags are
                        // indexed by row, which assumes spreadsheet rows follow the
                        // non-interaction order of Preds_List.
                        for (int m_rowNum = 0; (m_rowNum < m_numRowsAllocated) && m_okToExecute; m_rowNum++)
                        {
                            if (m_skippedPredictorList[m_rowNum])
                            {
                                continue;
                            }

                            // A new object is made for each row, so every group-type list receives
                            // its own instances.
                            PredictorVarInfo m_resultsInfo = new PredictorVarInfo();

                            // Spreadsheet cells are 1-based, hence row m_rowNum + 1 and column j +
                            // 1. Column 1 gives VarID and column 2 the name. Columns 3 to 7 give
                            // importance, Somers' D, KS, its p-value and Cramer's V. Columns 10 to
                            // 13 give chi-square, F and their p-values. Columns 8 and 9, and any
                            // beyond 13, are not read.
                            for (int j = 0; j < m_numVariables; j++)
                            {
                                switch (j)
                                {
                                    case 0: m_resultsInfo.VarID = Convert.ToString(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    // The ID comes from the column 2 name, so it depends on that
                                    // text matching a predictor known to parameters.
                                    case 1: m_resultsInfo.Name = m_spreadsheet.get_Text(m_rowNum + 1, j + 1); m_resultsInfo.ID = parameters.GetSequenceID(m_resultsInfo.Name); break;
                                    case 2: m_resultsInfo.Importance = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 3: m_resultsInfo.SomersD = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 4: m_resultsInfo.KS = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 5: m_resultsInfo.KSpValue = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 6: m_resultsInfo.CramersV = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 9: m_resultsInfo.ChiSq = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 10: m_resultsInfo.ChiSqpValue = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 11: m_resultsInfo.FStat = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    case 12: m_resultsInfo.FStatpValue = parameters.ValidateEstimate(m_spreadsheet.get_Value(m_rowNum + 1, j + 1)); break;
                                    default: break;
                                }
                            }

                            // The variable type is looked up by name only after all columns are
                            // read, since it needs the Name taken from column 2.
                            m_resultsInfo.VarType = parameters.FindVarType(m_resultsInfo.Name);

                            // Missing-data information is attached before the row is filed, so the
                            // stored copy carries it.
                            parameters.UpdateWoEMissingDataInfoForPredictor(m_resultsInfo);

                            // The label in SelectedGrpType and the GroupType passed to WoEInfo are
                            // chosen together, so a row's label always matches the list it is
                            // filed in.
                            switch (m)
                            {
                                case 0:
                                    m_resultsInfo.SelectedGrpType = Resources.WoE.Messages.ID_WOE_NORESTRICTIONS;
                                    parameters.WoEInfo.UpdateGroupTypePredictorVarInfo(GroupType.NoRestrictions, m_resultsInfo);
                                    break;

                                case 1:
                                    m_resultsInfo.SelectedGrpType = Resources.WoE.Messages.ID_WOE_CUSTOM;
                                    parameters.WoEInfo.UpdateGroupTypePredictorVarInfo(GroupType.Custom, m_resultsInfo);
                                    break;

                                case 2:
                                    m_resultsInfo.SelectedGrpType = Resources.WoE.Messages.ID_WOE_MONOTONE;
                                    parameters.WoEInfo.UpdateGroupTypePredictorVarInfo(GroupType.Monotone, m_resultsInfo);
                                    break;

                                case 3:
                                    m_resultsInfo.SelectedGrpType = Resources.WoE.Messages.ID_WOE_ONEMINORMAX;
                                    parameters.WoEInfo.UpdateGroupTypePredictorVarInfo(GroupType.OneMaxorMin, m_resultsInfo);
                                    break;

                                case 4:
                                    m_resultsInfo.SelectedGrpType = Resources.WoE.Messages.ID_WOE_ONEMINANDONEMAX;
                                    parameters.WoEInfo.UpdateGroupTypePredictorVarInfo(GroupType.OneMinandOneMax, m_resultsInfo);
                                    break;

                                default:
                                    break;
                            }

                        }

                        // The table's COM reference is released before the next pass requests a
                        // new table.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_spreadsheet);

                        m_spreadsheet = null;
                    }
                    catch
                    {

                    }
                }

                // Runs once after all five passes, whether or not any of them threw.
                parameters.ResetFlagsAndUpdateGroupTypePredsList();

                return;
            }
        }

        /// <summary>
        /// Builds the variable-importance table with each predictor's own group type, adds a
        /// selected-coding column, and either appends it to ouputDoc or routes it to output.
        /// Returns 1 when the table was produced, 0 on failure.
        /// </summary>
        private int OutputVariableImportanceSpreadsheet(WoEViewSpecifications parameters, StaDocCollection ouputDoc = null)
        {
            // Stays 0 unless the whole block completes, including routing. Any exception is
            // swallowed, and the caller then counts no window.
            int docAdded = 0;

            if ((parameters != null) && (this.WoEAnalysisResultsDialog != null) && (this.WoEAnalysisResultsDialog != null))
            {
                try
                {
                    // The cursor object is disposed when the block exits, whether normally or by
                    // exception.
                    using (Funcs.TempMouseCursor clearVar = new Funcs.TempMouseCursor())
                    {

                        List<String> m_includeVariableList = new List<string>();

                        List<int> m_groupTypeIndex = new List<int>();

                        foreach (PredictorVarInfo list in parameters.Preds_List)
                        {
                            if (list.VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                            {

                                m_includeVariableList.Add(list.Name);

                                // Unlike CreateGroupTypePredsLists, each predictor here uses the
                                // group type of its own stored result. m_PredictorResultsList is
                                // indexed by ID - 1, so IDs are taken as 1-based: a predictor with
                                // ID 3 reads element 2.
                                m_groupTypeIndex.Add(parameters.GetGroupTypeIndexForITrees(parameters.WoEInfo.m_PredictorResultsList[list.ID - 1].GroupType));
                            }
                        }

                        // Both arrays leave out interaction terms and align element by element, so
                        // each row of the table matches one non-interaction predictor.
                        WoEAnalysisResultsDialog.WOEPredictorImportanceGroups = Funcs.ArrayToObjectArray<Int32>(m_groupTypeIndex.ToArray()); ;

                        WoEAnalysisResultsDialog.WOEPredictorImportanceIndices = Funcs.ArrayToObjectArray<string>(m_includeVariableList.ToArray());

                        Spreadsheet m_spreadsheet = WoEAnalysisResultsDialog.WOEVariableImportance as Spreadsheet;
                        
                        if (m_spreadsheet != null)
                        {
                            // The new column goes after the current last one, so inside the loop
                            // NumberOfVariables already points at it. For a 13-column table, for
                            // example, the coding goes into column 14.
                            m_spreadsheet.AddVariables(Resources.WoE.Messages.ID_WOE_SELECTEDCODING, m_spreadsheet.NumberOfVariables);
                            // Each row's coding is looked up by the text in column 2, the
                            // predictor name, using 1-based row n + 1.
                            for (int n = 0; n<m_spreadsheet.NumberOfCases; n++)
                                m_spreadsheet.set_Value(n+1, m_spreadsheet.NumberOfVariables, (parameters.GetSelectedCodingForPredictor(m_spreadsheet.get_Text(n + 1, 2))));
                        }

                        // With an output collection the table joins the caller's set; otherwise it
                        // is routed on its own and made visible.
                        if (ouputDoc != null)
                        {
                            ((_StaDocCollection)(ouputDoc)).Add(m_spreadsheet);
                        }
                        else
                        {
                            WoEAnalysisApplication.RouteOutput(m_spreadsheet, Resources.WoE.Messages.ID_WoE_ANALYSISTITLE).Visible = true;
                        }

                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_spreadsheet);

                        m_spreadsheet = null;

                        docAdded++;

                    }
                }
                catch
                {

                }

            }

            // Returns 1 or 0, which callers add to their running window count.
            return docAdded;
        }


        #endregion

        #region Button Events

        #region VariableContextMenu

        /// <summary>
        /// Shows the importance table, reports for every predictor under GroupType.None, and every
        /// interaction output, counting windows against a cap.
        /// </summary>
        public void ShowAllSummary(object sender, EventArgs e)
        {
            // Window cap applied only when output goes to a workbook; other placements have no
            // cap.
            const int maxVariablesBeforePrompt = 10;

            // Prompt threshold: a list of 101 or more predictors asks for confirmation, while 100
            // does not.
            const int maxDetailedResults = 101;

            // The event args must be ViewModelEventArgs carrying WoEViewSpecifications; any other
            // type makes the cast throw.
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // Results are computed on demand. If UpdateResults fails, the container's analysis
                // is released and nothing is shown.
                if (this.WoEAnalysis == null)
                {
                    if (!UpdateResults(parameters.ParametersWoEViewModel))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return;
                    }
                }
                
                // Workspace objects do not need to run the analysis.  

                if (parameters.ParametersWoEViewModel.m_WorkspaceNode != null)
                {
                    return;
                }

                // Defaults to Yes so that shorter lists go straight to output without a prompt.
                MessageBoxResult dlgResult = MessageBoxResult.Yes;

                if (parameters.Preds_List.Count >= maxDetailedResults)
                {
                    dlgResult = ShowErrorMessage(String.Format(Resources.WoE.Messages.ID_WOE_SHOWALLSUMMARYWARNING, parameters.Preds_List.Count), MessageBoxImage.Warning, MessageBoxButton.YesNo);
                }

                if (dlgResult == MessageBoxResult.Yes)
                {
                    // This is only a warning; output still continues for all predictors.
                    if (parameters.AnyPredictorResultsFromProject())
                    {
                        ShowErrorMessage(Resources.WoE.Messages.IDM_WOE_SUMMARYFORVARIABLESTHATAREUPDATED, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }

                    int numDetailedWindows = 0;

                    int maxCurrentResults = int.MaxValue;

                    if (((Analysis)WoEAnalysis).OutputOption.Placement == AnalysisOutputPlacement._WORKBOOK)
                    {
                        maxCurrentResults = maxVariablesBeforePrompt;
                    }

                    // The importance table counts as one window toward the cap.
                    numDetailedWindows += OutputVariableImportanceSpreadsheet(parameters);

                    Dictionary<string, StaDocCollection> mInteractions = null;

                    // Interaction outputs are built in one call up front and keyed by interaction
                    // name. The dictionary may stay null or empty, and then interaction terms add
                    // nothing.
                    CreateInteractionsResults(parameters, ref mInteractions);

                    for (int i = 0; i < parameters.Preds_List.Count; i++)
                    {
                        PredictorVarInfo.WoEVariableTypes m_rtype = parameters.Preds_List[i].VarType;

                        if (m_rtype == PredictorVarInfo.WoEVariableTypes.Continuous || m_rtype == PredictorVarInfo.WoEVariableTypes.Categorical)
                        {
                            // Only predictors whose results come from data, fully or mixed, get
                            // reports. Other statuses add no windows.
                            if (parameters.Preds_List[i].ResultsStatus == WoEPredictorResultsStatus.FromData || parameters.Preds_List[i].ResultsStatus == WoEPredictorResultsStatus.Mixed)
                            {
                                int numReports = 0;

                                // The running count and cap are passed in so the call can see how
                                // many windows already exist.
                                numReports = ShowResultsForPredictor(parameters, i, maxCurrentResults, numDetailedWindows, GroupType.None);

                                numDetailedWindows += numReports;
                            }

                        }
                        else if (m_rtype == PredictorVarInfo.WoEVariableTypes.Interaction)
                        {
                            if (mInteractions != null && mInteractions.Count > 0)
                            {
                                // Once the dictionary is non-empty, every interaction name in
                                // Preds_List must be a key, or the indexer throws
                                // KeyNotFoundException.
                                StaDocCollection mInteractionOutputs = mInteractions[parameters.Preds_List[i].Name];

                                // Each document in the interaction collection counts as one
                                // window; three outputs add 3.
                                numDetailedWindows += mInteractionOutputs.Count;
                                WoEAnalysisApplication.RouteOutput2(mInteractionOutputs, Resources.WoE.Messages.ID_WoE_ANALYSISTITLE, false, String.Format("{0}", Resources.WoE.Messages.ID_WOE_SUMMARY + parameters.Preds_List[i].Name), false, false).Visible = true;
                            }
                        }

                        // Checked after each predictor, so a predictor that crosses the cap still
                        // has its windows shown before the warning and the stop. With a cap of 10,
                        // the loop ends once the count reaches 11 or more.
                        if (numDetailedWindows > maxCurrentResults)
                        {
                            ShowErrorMessage(Resources.WoE.Messages.ID_WOE_INDIVIDUALWINDOWSEXCEEDED, MessageBoxImage.Warning, MessageBoxButton.OK);
                            break;
                        }

                    }

                    // Zero means the importance table was not produced and no predictor produced a
                    // report.
                    if (numDetailedWindows == 0)
                    {
                        ShowErrorMessage(Resources.WoE.Messages.ID_WOE_SHOWALLSUMMARY_NORESULTS, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }

                }
            }
        }

        /// <summary>
        /// Shows reports for the single predictor at Preds_SelectedIndex under the group type
        /// selected in the view.
        /// </summary>
        public void ShowSelectedGroupSummary(object sender, EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                if (this.WoEAnalysis == null)
                {
                    if (!UpdateResults(parameters.ParametersWoEViewModel))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return;
                    }
                }

                // Workspace objects do not need to run the analysis.  

                if (parameters.ParametersWoEViewModel.m_WorkspaceNode != null)
                {
                    return;
                }

                int numReports = 0;

                int maxCurrentResults = int.MaxValue;

                if (((Analysis)WoEAnalysis).OutputOption.Placement == AnalysisOutputPlacement._WORKBOOK)
                {
                    // Same workbook cap of 10 as the all-predictor handlers, written inline here.
                    maxCurrentResults = 10;
                }
                
                // The count starts at 0 because no importance table is output here.
                numReports += ShowResultsForPredictor(parameters, parameters.Preds_SelectedIndex, maxCurrentResults, 0, parameters.SelectedGroupType);

                // The warning comes after the reports are already shown, with the cap filled into
                // both placeholders of the message.
                if (numReports > maxCurrentResults)
                {
                    ShowErrorMessage(String.Format(Resources.WoE.Messages.ID_WOE_INDIVIDUALWINDOWSEXCEEDED, maxCurrentResults, maxCurrentResults), MessageBoxImage.Warning, MessageBoxButton.OK);
                }

                if (numReports == 0)
                {
                    ShowErrorMessage(Resources.WoE.Messages.ID_WOE_SHOWSUMMARY_NORESULTS, MessageBoxImage.Warning, MessageBoxButton.OK);
                }
            }

        }

        /// <summary>
        /// Same flow as ShowAllSummary, except each predictor's reports use that predictor's own
        /// selected group type.
        /// </summary>
        public void ShowAllSelectedGroupSummary(object sender, EventArgs e)
        {
            const int maxVariablesBeforePrompt = 10;

            const int maxDetailedResults = 101;

            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                if (this.WoEAnalysis == null)
                {
                    if (!UpdateResults(parameters.ParametersWoEViewModel))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return;
                    }
                }

                // Workspace objects do not need to run the analysis.  

                if (parameters.ParametersWoEViewModel.m_WorkspaceNode != null)
                {
                    return;
                }

                MessageBoxResult dlgResult = MessageBoxResult.Yes;

                if (parameters.Preds_List.Count >= maxDetailedResults)
                {
                    dlgResult = ShowErrorMessage(String.Format(Resources.WoE.Messages.ID_WOE_SHOWALLSUMMARYWARNING, parameters.Preds_List.Count), MessageBoxImage.Warning, MessageBoxButton.YesNo);
                }

                if (dlgResult == MessageBoxResult.Yes)
                {
                    if (parameters.AnyPredictorResultsFromProject())
                    {
                        ShowErrorMessage(Resources.WoE.Messages.IDM_WOE_SUMMARYFORVARIABLESTHATAREUPDATED, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }

                    int numDetailedWindows = 0;

                    int maxCurrentResults = int.MaxValue;

                    if (((Analysis)WoEAnalysis).OutputOption.Placement == AnalysisOutputPlacement._WORKBOOK)
                    {
                        maxCurrentResults = maxVariablesBeforePrompt;
                    }


                    numDetailedWindows += OutputVariableImportanceSpreadsheet(parameters);

                    Dictionary<string, StaDocCollection> mInteractions = null;

                    CreateInteractionsResults(parameters, ref mInteractions);

                    for (int i = 0; i < parameters.Preds_List.Count; i++)
                    {
                        PredictorVarInfo.WoEVariableTypes m_rtype = parameters.Preds_List[i].VarType;

                        if (m_rtype == PredictorVarInfo.WoEVariableTypes.Continuous || m_rtype == PredictorVarInfo.WoEVariableTypes.Categorical)
                        {
                            if (parameters.Preds_List[i].ResultsStatus == WoEPredictorResultsStatus.FromData || parameters.Preds_List[i].ResultsStatus == WoEPredictorResultsStatus.Mixed)
                            {
                                int numReports = 0;

                                // The group type is looked up per predictor by name instead of
                                // using the fixed GroupType.None.
                                numReports = ShowResultsForPredictor(parameters, i, maxCurrentResults, numDetailedWindows, parameters.GetSelectedGroupTypeForPredictor(parameters.Preds_List[i].Name));

                                numDetailedWindows += numReports;
                            }

                        }
                        else if (m_rtype == PredictorVarInfo.WoEVariableTypes.Interaction)
                        {
                            if (mInteractions != null && mInteractions.Count > 0)
                            {
                                StaDocCollection mInteractionOutputs = mInteractions[parameters.Preds_List[i].Name];

                                numDetailedWindows += mInteractionOutputs.Count;

                                WoEAnalysisApplication.RouteOutput2(mInteractionOutputs, Resources.WoE.Messages.ID_WoE_ANALYSISTITLE, false, String.Format("{0}", Resources.WoE.Messages.ID_WOE_SUMMARY + parameters.Preds_List[i].Name), false, false).Visible = true;
                            }
                        }

                        if (numDetailedWindows > maxCurrentResults)
                        {
                            ShowErrorMessage(Resources.WoE.Messages.ID_WOE_INDIVIDUALWINDOWSEXCEEDED, MessageBoxImage.Warning, MessageBoxButton.OK);
                            break;
                        }

                    }

                    if (numDetailedWindows == 0)
                    {
                        ShowErrorMessage(Resources.WoE.Messages.ID_WOE_SHOWALLSUMMARY_NORESULTS, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }

                    return;

                }
            }
        }

        /// <summary>
        /// Opens the predictor-selection dialog for rules. On OK it builds rule text and shows or
        /// runs it depending on the mode; on cancel it restores the selection held before the
        /// dialog.
        /// </summary>
        public void SubRules(object sender, EventArgs e)
        {
            WoEViewModel parameters = ((WoEViewSpecifications)((ViewModelEventArgs)e).Parameters).ParametersWoEViewModel;

            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // A copy of the current subset selection is taken before the dialog can change it,
                // so cancel can restore it. It is null when there is no subset collection.
                ObservableCollection<PredictorVarInfo> _cacheSubsetPredictorsCollection = parameters.Specifications.SubsetPredictorsCollection != null ? new ObservableCollection<PredictorVarInfo>(parameters.Specifications.SubsetPredictorsCollection.SelectedItems.ToList()) : null;

                AlreRen.STATISTICA.Solution.WoE.View.SelectPredictors dlgSelectPredictors = new AlreRen.STATISTICA.Solution.WoE.View.SelectPredictors();

                // Button labels are set before the dialog is initialized and shown.
                parameters.Specifications.NameAllRulesButton = Resources.WoE.Messages.ID_WoE_NameAllRulesButton2;

                parameters.Specifications.NameSubsetRulesButton = Resources.WoE.Messages.ID_WoE_NameSubsetRulesButton2;

                parameters.Specifications.InitSubsetPredictorsDialog();

                // Also cached for the cancel path.
                System.Collections.IList _cacheSelectedItems = parameters.Specifications.PredictorVarInfoList(false);

                // The validation rule holds short names in a shared set. It is seeded here, read
                // back on cancel, and cleared after the dialog on both paths.
                ShortNameValidationRule.SetExistingShortNames(parameters.Specifications.GetPredsListShorNames());

                dlgSelectPredictors.DataContext = parameters;

                bool? dlgResult = dlgSelectPredictors.ShowDialog();

                if (dlgResult.HasValue && dlgResult.Value)
                {
                    // The dialog's m_SubsetRules flag picks between rules for the chosen subset
                    // and rules built from the whole view-model object.
                    SerializedString rules = ((dlgSelectPredictors.m_SubsetRules) ? CreateSubsetRules(sender, e) : CreateSubsetRulesFromViewModelObject(parameters.Specifications, true));
                    // In these three modes the rule text is shown as a report instead of being run
                    // against the input spreadsheet.
                    if (parameters.Specifications.Status == WoEMode.EditStage1
                          || parameters.Specifications.Status == WoEMode.DeployStage1
                          || parameters.Specifications.Status == WoEMode.Undefined)
                    {
                        // No rules (an interaction failed) only shows the warning, as LoadRulesNode does.
                        if (rules == null)
                        {
                            ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NORULES_ERROR, MessageBoxImage.Warning, MessageBoxButton.OK);
                        }
                        else
                        {
                            // A new report is named with the rules title, given the rule string as
                            // its text, and routed to the analysis output.
                            _Report myreports = (WoEAnalysisApplication as _Application).Reports.New() as _Report;

                            myreports.Name = Resources.WoE.Messages.ID_WOE_RULES;

                            myreports.SelectionText = rules.StringValue;

                            WoEAnalysisApplication.RouteOutput2(myreports, Resources.WoE.Messages.ID_WoE_ANALYSISTITLE).Visible = true;
                        }
                    }
                    else
                    {
                        // In any other mode the rules are run through LoadRulesNode, which warns
                        // on null or empty text itself.
                        LoadRulesNode(rules, e);
                    }
                }
                else
                {
                    // On cancel, the selection cached before the dialog is put back and the
                    // validation rule's short names are written back to the predictor list.
                    parameters.Specifications.RefreshSubsetPredictorsCollection(_cacheSelectedItems, _cacheSubsetPredictorsCollection);

                    parameters.Specifications.PutPredsListShorNames(ShortNameValidationRule.GetExistingShortNames());
                }

                // Cleared on both the OK and cancel paths, so the next dialog starts from a fresh
                // seed.
                ShortNameValidationRule.ClearExistingShortNames();

                return;
            }

            // Reached only when the view model, application or input spreadsheet is missing.
            ShowErrorMessage(Resources.WoE.Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
        }

        #endregion

        /// <summary>
        /// Runs rule text against the input spreadsheet through a Rules object and shows the
        /// resulting spreadsheet, optionally with chosen input columns beside it.
        /// </summary>
        public void LoadRulesNode(SerializedString rules, EventArgs e)
        {
            // Null or empty text only shows the warning; no Rules object is created.
            if (rules == null || rules.StringValue == "")
            {
                Model.ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NORULES_ERROR, MessageBoxImage.Warning, MessageBoxButton.OK);

                return;
            }

            // The data source and rule text are set before Edit, which must return true for the
            // rules to run.
            global::STATISTICA.Rules newrulenode = new global::STATISTICA.RulesClass();

            ((IRules)(newrulenode)).DataSource = WoEAnalysisInputSS;

            ((IRules)newrulenode).Rules = rules.StringValue;

            // When Edit returns false nothing runs and no message is shown.
            if (((IRules)newrulenode).Edit(0, "", 0))
            {
                object ndw = null;

                try
                {
                    // A COMException from Run is shown to the user and leaves ndw null, so nothing
                    // further happens. Other exception types propagate.
                    ndw = ((IRules)newrulenode).Run();
                }
                catch (COMException ce)
                {
                    ndw = null;

                    Model.ShowErrorMessage(ce.Message, MessageBoxImage.Error, MessageBoxButton.OK);
                }

                // Only a spreadsheet result is shown; any other result is left alone.
                if (ndw != null && ndw is Spreadsheet)
                {
                    STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
                    
                    // Input columns are added only when the option is on and at least one name is
                    // listed.
                    if (parameters.IsRulesIncludeVariablesInOutput
                        && parameters.RulesIncludedVariableList != null
                        && parameters.RulesIncludedVariableList.Length > 0)
                    {
                        // The returned indexes are compared below with column numbers running from
                        // 1 to NumberOfVariables.
                        int[] colMap = Funcs.VariableNamesToVariableIndexes(parameters.RulesIncludedVariableList, this.WoEAnalysisInputSS);

                        // Columns are deleted from this clone, not from WoEAnalysisInputSS.
                        _Spreadsheet outputSS = (this.WoEAnalysisInputSS as _Spreadsheet).CloneVirtual();
                        
                        outputSS.LoggingReason = Resources.WoE.Messages.ID_WOE_CREATINGOUTPUT;

                        if (colMap != null && colMap.Length > 0)
                        {
                            // Deletes from the last column down, so a removal never shifts a
                            // column still to be checked. With 5 columns and colMap {2, 4}, it
                            // removes 5, 3 and 1, keeping the original columns 2 and 4. An empty
                            // or null colMap keeps every column.
                            for (int n = outputSS.NumberOfVariables; n >= 1; n--)
                            {
                                if (!colMap.Contains(n))
                                    outputSS.DeleteVariables(n, n);
                            }
                        }

                        (outputSS as Spreadsheet).MergeVariables(ndw);

                        // After the merge, the rules output is released and the clone takes its
                        // place as the spreadsheet to show.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(ndw);

                        ndw = null;

                        ndw = outputSS;
                    }

                    (ndw as Spreadsheet).Visible = true;

                    ndw = null;

                }
            }

            newrulenode = null;

        }

        /// <summary>
        /// Rules {Button Event handler} method to compute and show Rules.
        /// </summary>
        /// <param name="sender">[IN] Argument that provides information about the sender of the event.</param>
        /// <param name="e">[IN] Contains information about the event specific to the UI Model classes.</param>
        public void Rules(object sender, EventArgs e)
        {
            if (WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // The rule text from CreateRules goes straight to LoadRulesNode, which shows the
                // warning for null or empty text.
                LoadRulesNode(CreateRules(sender, e), e);

                return;
            }
        }

        /// <summary>
        /// Applies the user-entered WoE value for missing data to the selected predictor and
        /// recomputes its rules.
        /// </summary>
        public void ApplyManualWoEForMissing(object sender, EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            
            if ( parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // For an interaction term only its row is updated; there is no reload and no rule
                // recompute.
                if (parameters.IsInteractionSelected)
                {
                    parameters.UpdateInteractionTermRow();

                    return;
                }

                // Because of the && order, the value is loaded into the trees only when it differs
                // from the predictor's current WoEMissing. Rules are recomputed only if that load
                // returns true, so entering the same value again does nothing.
                if ((parameters.Preds_List[parameters.Preds_SelectedIndex].WoEMissing != parameters.ManualWoEforMissingData) && parameters.LoadMissingDataWoEIntoITrees(false))
                {
                    // Uses the selected predictor index together with the current results sequence
                    // index from WoEInfo.
                    parameters.ComputeRulesForPedictor(parameters.Preds_SelectedIndex, parameters.WoEInfo.m_Results_SequenceIndex);
                }

            }
        }

        #endregion
    }
    #endregion
}
