/*
 * Drives one weight-of-evidence run end to end and caches every result the views need on the
 * shared Parameters object. It either launches the specification dialog, or reapplies existing
 * bins (the deployment case), and then checks that WoEAnalysis holds a results dialog. It then
 * visits each predictor in turn: it selects the predictor in WoEAnalysisResultsDialog and copies
 * out that predictor's group table, crosstabulations, summaries, graphs, log-odds plots and
 * bounded and unbounded rules into Parameters.WoEInfo. After the loop it reads the
 * variable-importance and missing-data tables, and it builds the analysis container only when
 * ErrFlag is still 0. ErrFlag is the one status channel: 0 means carry on, and each later stage is
 * gated on it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using SRL = AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    public partial class WoEModel : Model, AlreRen.STATISTICA.NET.Include.View.IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        //Run WoE Analysis, generate tables and graphs and
        //populate the WoE analysis container with the results
        internal void RunWoEAnalysisAndGenerateResults(WoEViewSpecifications Parameters, STATISTICA.Solution.WoE.ViewModel.Progressbar vmPB, ref string strErrorCausingVarsFound, ref Boolean b_ProgressBarRunning, Boolean b_CreateSpecificationsDialog, Boolean b_UpdateResults, out int ErrFlag)
        {
            // ErrFlag must start at 0 because every later stage tests for 0 before doing work. Any
            // other value set below is kept, not overwritten, so the caller sees the first failure
            // code.
            ErrFlag = 0;
            // The bar cycles on its own while the analysis runs. lableProgress is set directly
            // only at a few points: maximum after the specification dialog, 0 before the predictor
            // loop, and maximum again on success.
            if (vmPB != null)
                vmPB.AutoCyclicProgress = true;

            // This branch only opens the specification dialog; it does no bin reuse and no error
            // report. Whether it produced a results dialog is decided by the shared cancellation
            // check below.
            if (b_CreateSpecificationsDialog)//WoE analysis request
            {
                // Only the Run call is guarded. If it fails, ErrFlag is set to 7 and the progress
                // bar is not moved to its maximum.
                try
                {
                    // Launch specifications dialog in STATISTICA
                    WoEAnalysis.Run();

                    // Reached only when Run returns normally, so the bar shows complete before the
                    // results check runs.
                    if (vmPB != null)
                        vmPB.lableProgress = vmPB.MaximumlableProgress;
                }
                catch (System.Exception exc)
                {
                    // ErrFlag is assigned before ThrowEFAIL is called, so the code is recorded
                    // whatever that call does with the message.
                    ErrFlag = 7;
                    // Passes only the exception message on; the original exception object is not
                    // forwarded.
                    Model.ThrowEFAIL(exc.Message);
                }
                // The trace line is written after the try/catch, once the block has been left.
                System.Diagnostics.Trace.WriteLine("Analysis completed.", "WoE");
            }
            else
            {
                //inherit the fitted WoE Specification values if we are deploying WoE
                if (Parameters.IsWoEDeployment)
                {
                    // In deployment the bins are reapplied here, before the results-dialog check,
                    // and inside a try. In the non-deployment path the same call happens later,
                    // after the dialog defaults are set, and without a try.
                    try
                    {
                        //use the existing WoE settings and groups in results generation routines
                        UpdateAnalysisWithExistingBins(Parameters, ref ErrFlag);
                    }
                    catch (System.Exception exc)
                    {
                        // A failure is shown to the user as a warning dialog instead of being
                        // rethrown. ErrFlag 1 then suppresses every later stage, but the error
                        // report below still runs.
                        Model.ShowErrorMessage(exc.Message, System.Windows.MessageBoxImage.Warning, System.Windows.MessageBoxButton.OK);
                        // Because this is not 0, the results branch further down is skipped. The
                        // predictor flags are also not reset.
                        ErrFlag = 1;
                    }

                    //generate Mahalanobis Distance Error Report. if Variables are found that
                    //can not be populated in the error report, then add them to the
                    //strErrorCausingVarsFound.
                    strErrorCausingVarsFound = WoEMDErrorReport(Parameters, ref ErrFlag);
                    //reset predictor list computation flags.
                    if (ErrFlag == 0)//this means that the variables fit.
                    {
                        // The predictor flags are reset only when bin reuse and the error report
                        // both left ErrFlag at 0. If the report flagged variables, those flags
                        // survive for the caller to inspect.
                        Parameters.ResetFlaggedPredictorResults();
                    }
                }
            }

            //check for cancellation or a missing results dialog
            if ((vmPB != null && vmPB.IsCancelled) ||
                (WoEAnalysis == null ||
                WoEAnalysis.Dialog == null ||
                !(WoEAnalysis.Dialog is STAITrees.ITreesResults)))
            {
                // A cancel code is assigned only if no earlier stage set a code. A deployment
                // failure with 1, or a launch failure with 7, therefore stays visible.
                if (ErrFlag == 0)
                {
                    // The two cancel codes differ by the dialog's state. If the dialog is still
                    // the specification dialog, the result is 8. If the dialog is missing, or is
                    // of any other type, the result is 2.
                    if (WoEAnalysis != null && WoEAnalysis.Dialog != null && WoEAnalysis.Dialog is STAITrees.ITreesSpecification)
                        ErrFlag = 8; // user has cancelled
                    else
                        ErrFlag = 2; // cancel flag
                }
            }
            else
            {
                if (ErrFlag == 0)
                {
                    //set results dialog defaults
                    WoEAnalysisResultsDialog.SeedForVFoldCrossValidation = 1;
                    WoEAnalysisResultsDialog.VValueForVFoldCrossValidation = 10;
                    WoEAnalysisResultsDialog.AverageProfitForGain = 1;
                    WoEAnalysisResultsDialog.ProfitForComputingAverageProfit = 1;
                    WoEAnalysisResultsDialog.NodeId = 1;
                    //apply the existing bins to the analysis if not doing deployment
                    if (!Parameters.IsWoEDeployment)
                    {
                        // This call is not wrapped in a try. An exception here leaves the method
                        // before ReleaseObjects and the final trace line.
                        UpdateAnalysisWithExistingBins(Parameters, ref ErrFlag);
                    }

                    // Re-checked because UpdateAnalysisWithExistingBins can set ErrFlag through
                    // its ref parameter.
                    if (ErrFlag == 0)
                    {
                        // Deployment already produced the error report and reset the flags before
                        // the dialog check, so only the non-deployment path does it here.
                        if (!Parameters.IsWoEDeployment)
                        {
                            //generate Mahalanobis Distance Error Report. if Variables are found that
                            //can not be populated in the error report, then add them to the
                            //strErrorCausingVarsFound.
                            strErrorCausingVarsFound = WoEMDErrorReport(Parameters, ref ErrFlag);
                            // A nonzero code from the report ends the method at once. It mirrors
                            // the normal ending: trace line, then ReleaseObjects. No predictor
                            // results, tables or container are produced.
                            if (ErrFlag != 0)
                            {
                                System.Diagnostics.Trace.WriteLine("Results generation completed.", "WoE");
                                ReleaseObjects();
                                return;
                            }
                            // Reached only when the report returned with ErrFlag 0.
                            Parameters.ResetFlaggedPredictorResults();
                        }

                        //use CART intervals when custom log odds bin settings are chosen
                        if (Parameters.WoESettings.LogoddsBinsSettings == LogoddsPlotBinsSettings.UseCustomSettings)
                            WoEAnalysisResultsDialog.WOECARTIntervals();

                        // Stays 0.0 when Preds_IndexList is null or empty, so the predictor loop
                        // below runs zero times. The tables after the loop are still read.
                        double predictorLength = 0.0;

                        //custom comments when importing WoE objects
                        Dictionary<string, string> htPredComments = Parameters.WoEInfo.PredictorComments();
                        // Taken before the list may be created below. When false, every eligible
                        // predictor is recomputed. When true, a predictor is recomputed only if
                        // RetainResultsFromProject returns false for it.
                        Boolean bPredictorResultsExist = ((Parameters.PredictorResults_List != null && Parameters.PredictorResults_List.Count > 0));

                        //count how many predictors need to be processed
                        if (Parameters.Preds_IndexList != null && Parameters.Preds_IndexList.Length > 0)
                        {
                            // For example, with three indices predictorLength is 3.0, and the loop
                            // visits i = 0, 1 and 2.
                            predictorLength = Parameters.Preds_IndexList.Length;

                            //initialize list- predictor results table
                            if (!b_UpdateResults && !bPredictorResultsExist)
                            {
                                // Built only for a fresh run with no existing results. It gets one
                                // entry per index in Preds_IndexList, in the same order, so entry
                                // p corresponds to Preds_NameList[p].
                                Parameters.PredictorResults_List = new System.Collections.Generic.List<ViewModel.PredictorResults>();
                                for (int p = 0; p < Parameters.Preds_IndexList.Length; p++)
                                {
                                    ViewModel.PredictorResults result = null;
                                    // A predictor whose name has reconciled results reuses that
                                    // PredictorResults object; any other predictor gets a new,
                                    // empty one.
                                    if (Parameters.m_WoEInfo.m_WoEStructsToReconcile != null && Parameters.m_WoEInfo.m_WoEStructsToReconcile.ContainsResults(Parameters.Preds_NameList[p]))
                                        result = Parameters.m_WoEInfo.m_WoEStructsToReconcile.GetPredictorResults(Parameters.Preds_NameList[p]);
                                    else
                                        result = new ViewModel.PredictorResults();
                                    // Both reused and new entries are bound to the current
                                    // parameters view model before being added.
                                    result.InitViewModel(Parameters.ParametersWoEViewModel);

                                    Parameters.PredictorResults_List.Add(result);
                                }
                            }
                        }

                        if (vmPB != null)//update progress bar for group processing
                        {
                            // Only the wording differs between deployment (update results) and a
                            // fresh run (generate results). The group processing below is the same
                            // either way.
                            vmPB.Title = (Parameters.IsWoEDeployment) ? SRL.Messages.ID_WoE_ProgressBar_Title_ComputeGroup_UpdateResults : SRL.Messages.ID_WoE_ProgressBar_Title_ComputeGroup_GenerateResults;
                        }

                        if (vmPB != null)//show progress bar for group processing
                        {
                            // The bar starts this phase from 0; the same bar object carries the
                            // new title.
                            vmPB.lableProgress = 0.0;
                        }

                        //when updating results, map the loop index to the predictor position
                        for (int i = 0; i < predictorLength; i++)
                        {
                            // On a fresh run the loop index is the predictor position. When
                            // updating, PredictorVariablePosition maps it instead; for instance, i
                            // = 2 might map to position 5, and -1 means no position.
                            int IndexPosition = ((b_UpdateResults) ? Parameters.PredictorVariablePosition(i) : i); //if we are not updating results, use i..
                            // Positions that are -1, or not below Preds_SequenceIDList.Count, are
                            // skipped silently. No cancellation check runs for them.
                            if (IndexPosition != -1 && IndexPosition < Parameters.Preds_SequenceIDList.Count)
                            {
                                //skip predictors whose results are reconciled from imported results
                                bool predictorResultFound = Parameters.WoEInfo.m_WoEStructsToReconcile != null && Parameters.WoEInfo.m_WoEStructsToReconcile.ContainsResults(Parameters.Preds_List[IndexPosition].Name);
                                // On a fresh run, predictors with reconciled results are skipped,
                                // since their results came from the reconcile set. When updating
                                // results, they are recomputed anyway.
                                if (b_UpdateResults || !predictorResultFound)
                                {
                                    // When results already exist, a predictor whose project
                                    // results are retained is left untouched. When none exist, the
                                    // first test is true and the retain check is never evaluated.
                                    if (!bPredictorResultsExist || !Parameters.RetainResultsFromProject(Parameters.Preds_List[IndexPosition].Name)) //DSESV-122
                                    {
                                        //select the predictor in the results dialog
                                        WoEAnalysisResultsDialog.WOEVariableSelection = Parameters.Preds_List[IndexPosition].Name;
                                        // Preds_SelectedIndex follows the predictor being
                                        // processed. After a successful loop it is reset to -1
                                        // further down.
                                        Parameters.Preds_SelectedIndex = (IndexPosition);

                                        //selected predictor info used when storing the results
                                        Parameters.WoEInfo.SelectedPredictorName = Parameters.Preds_List[IndexPosition].Name;
                                        // These WoEInfo fields are overwritten on every processed
                                        // predictor. Once the loop ends they hold the last
                                        // processed predictor's values.
                                        Parameters.WoEInfo.SelectedPredictorVarID = Parameters.Preds_List[IndexPosition].VarID;

                                        //for comment task when importing a whole WoEList
                                        if (htPredComments.ContainsKey(Parameters.WoEInfo.SelectedPredictorName))
                                        {
                                            // Assigned only when a comment exists. Otherwise
                                            // CustomSplitComments keeps whatever value it had
                                            // before, possibly from an earlier predictor.
                                            Parameters.WoEInfo.CustomSplitComments = (string)htPredComments[Parameters.WoEInfo.SelectedPredictorName];
                                        }

                                        // The type string is chosen from VarType. A variable that
                                        // is neither continuous nor categorical gets the None
                                        // message.
                                        if (Parameters.Preds_List[IndexPosition].VarType == ViewModel.PredictorVarInfo.WoEVariableTypes.Continuous)
                                        {
                                            Parameters.WoEInfo.SelectedPredictorType = SRL.Messages.ID_WoE_VariableType_Continuous;
                                        }
                                        else if (Parameters.Preds_List[IndexPosition].VarType == ViewModel.PredictorVarInfo.WoEVariableTypes.Categorical)
                                        {
                                            // For categorical predictors only, CategoricalSplit is
                                            // cleared before results are read, so no split from a
                                            // previous run carries over.
                                            Parameters.WoEInfo.SelectedPredictorType = SRL.Messages.ID_WoE_VariableType_Categorical;
                                            //reset categorical split for each predictor
                                            Parameters.Preds_List[IndexPosition].CategoricalSplit = null;
                                        }
                                        else
                                        {
                                            // Any other VarType value falls to ID_WoE_None.
                                            Parameters.WoEInfo.SelectedPredictorType = SRL.Messages.ID_WoE_None;
                                        }

                                        //set the group type of the selected predictor
                                        Parameters.WoEInfo.GroupType = Parameters.GetGroupTypeEnumFromGroupName(Parameters.Preds_List[IndexPosition].SelectedGrpType);
                                        // A group name that maps to 0 is replaced by
                                        // NoRestrictions. The unconstrained-graph step below can
                                        // still lower GroupType to None.
                                        if (Parameters.WoEInfo.GroupType == 0)
                                            Parameters.WoEInfo.GroupType = ViewModel.GroupType.NoRestrictions; //set to default group type always

                                        //******* HANDLE RESULTS from WoE Analysis ***********
                                        //get group details table
                                        int error; // error flag
                                        // Each fetch below has its own try, so a failure in one
                                        // table or graph does not stop the rest. Only an exception
                                        // of exactly type COMException clears the target field.
                                        // Any other exception is caught and ignored, and the field
                                        // keeps its previous value.
                                        try
                                        {
                                            // The as cast yields null when WOETable is not a
                                            // Spreadsheet. That null is then passed on to
                                            // RemoveCustomGroupDetails and GetSpreadsheet.
                                            global::STATISTICA.Spreadsheet g = WoEAnalysisResultsDialog.WOETable as global::STATISTICA.Spreadsheet;
                                            // Custom-group details are removed from the group
                                            // table only when default custom groups are not being
                                            // created, using the predictor's variable type.
                                            if (!Parameters.WoESettings.CreateDefaultCustomGroups)
                                                Parameters.WoEInfo.RemoveCustomGroupDetails(g, Parameters.Preds_List[IndexPosition].VarType);
                                            Parameters.WoEInfo.GroupDetailsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(g, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.GroupDetailsSpreadsheet = null;
                                        }

                                        //get crosstabulation
                                        try
                                        {
                                            // The five crosstabulations are read in a fixed
                                            // mapping. Custom maps to Custom, Linear to Monotone,
                                            // Unconstrained to NoRestrictions, Quadratic to
                                            // OneMaxorMin, and Cubic to OneMinandOneMax.
                                            Parameters.WoEInfo.CustomCrosstabsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.CustomWOECrosstabulation as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.CustomCrosstabsSpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.MonotoneCrosstabsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.LinearWOECrosstabulation as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.MonotoneCrosstabsSpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.NoRestrictionsCrosstabsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.UnconstrainedWOECrosstabulation as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.NoRestrictionsCrosstabsSpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMaxorMinCrosstabsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.QuadraticWOECrosstabulation as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMaxorMinCrosstabsSpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMinandOneMaxCrosstabsSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.CubicWOECrosstabulation as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMinandOneMaxCrosstabsSpreadsheet = null;
                                        }
                                        //get crosstab summary
                                        try
                                        {
                                            // The custom summary is read only when default custom
                                            // groups are created; otherwise it is set to null
                                            // without touching the dialog. The other four
                                            // summaries are always read.
                                            Parameters.WoEInfo.CustomCrosstabsSummarySpreadsheet = (Parameters.WoESettings.CreateDefaultCustomGroups) ? STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.CustomWOECrosstabulationSummary as global::STATISTICA.Spreadsheet, true) : null;
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.CustomCrosstabsSummarySpreadsheet = null;
                                        }
                                        try
                                        {
                                            // The summaries follow the same dialog-to-field
                                            // mapping as the crosstabulations above.
                                            Parameters.WoEInfo.MonotoneCrosstabsSummarySpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.LinearWOECrosstabulationSummary as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.MonotoneCrosstabsSummarySpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.NoRestrictionsCrosstabsSummarySpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.UnconstrainedWOECrosstabulationSummary as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.NoRestrictionsCrosstabsSummarySpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMaxorMinCrosstabsSummarySpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.QuadraticWOECrosstabulationSummary as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMaxorMinCrosstabsSummarySpreadsheet = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMinandOneMaxCrosstabsSummarySpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.CubicWOECrosstabulationSummary as global::STATISTICA.Spreadsheet, true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMinandOneMaxCrosstabsSummarySpreadsheet = null;
                                        }

                                        //**************** import WoE graphs **************
                                        try
                                        {
                                            // An explicit cast, so an object that is not a Graph
                                            // throws InvalidCastException. That is not a
                                            // COMException, so the bitmap, tooltip and GroupType
                                            // keep their previous values.
                                            SolteNor.Graph _UnconstrainedWOEGraph = (SolteNor.Graph)WoEAnalysisResultsDialog.UnconstrainedWOEGraph;
                                            if (_UnconstrainedWOEGraph != null)
                                            {
                                                // The tooltip is reset to empty before titles are
                                                // appended, so titles from the previous predictor
                                                // never accumulate. For example, titles "A" and "B"
                                                // give "A\nB\n", which TrimEnd turns into "A\nB".
                                                Parameters.WoEInfo.NoRestrictionsGraphToolTip = "";
                                                foreach (SolteNor.Title title in _UnconstrainedWOEGraph.Titles)
                                                    Parameters.WoEInfo.NoRestrictionsGraphToolTip += (title.Text + "\n");
                                                Parameters.WoEInfo.NoRestrictionsGraphToolTip = Parameters.WoEInfo.NoRestrictionsGraphToolTip.TrimEnd('\n');

                                                // The graph is rendered at the zoom width and
                                                // height, converted to int. The last argument is
                                                // false for these group graphs and true for the
                                                // log-odds plots further down.
                                                Parameters.WoEInfo.NoRestrictionsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(_UnconstrainedWOEGraph, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), false);
                                                // The COM graph is released right after rendering,
                                                // and the local is set to null. Only the bitmap and
                                                // tooltip strings are kept.
                                                Marshal.ReleaseComObject(_UnconstrainedWOEGraph);
                                                _UnconstrainedWOEGraph = null;
                                            }
                                            else
                                            {
                                                // No unconstrained graph means both outputs are
                                                // cleared.
                                                Parameters.WoEInfo.NoRestrictionsBitmapSource = null;
                                                Parameters.WoEInfo.NoRestrictionsGraphToolTip = null;
                                                //if we are here, a range graph was not ever created
                                                Parameters.WoEInfo.GroupType = ViewModel.GroupType.None;

                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                // A COM failure on this graph is treated the same as
                                                // a missing graph, including setting GroupType to
                                                // None.
                                                Parameters.WoEInfo.NoRestrictionsBitmapSource = null;
                                                Parameters.WoEInfo.NoRestrictionsGraphToolTip = null;
                                                //if we are here, a range graph was not ever created
                                                Parameters.WoEInfo.GroupType = ViewModel.GroupType.None;
                                            }
                                        }
                                        try
                                        {
                                            // The monotone, quadratic and cubic graphs repeat the
                                            // unconstrained pattern, except that a missing graph
                                            // clears only the bitmap and tooltip. GroupType is
                                            // left alone.
                                            SolteNor.Graph _MonotoneWOEGraph = (SolteNor.Graph)WoEAnalysisResultsDialog.LinearWOEGraph;
                                            if (_MonotoneWOEGraph != null)
                                            {
                                                Parameters.WoEInfo.MonotoneGraphToolTip = "";
                                                foreach (SolteNor.Title title in _MonotoneWOEGraph.Titles)
                                                    Parameters.WoEInfo.MonotoneGraphToolTip += (title.Text + "\n");
                                                Parameters.WoEInfo.MonotoneGraphToolTip = Parameters.WoEInfo.MonotoneGraphToolTip.TrimEnd('\n');

                                                Parameters.WoEInfo.MonotoneBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(_MonotoneWOEGraph, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), false);
                                                Marshal.ReleaseComObject(_MonotoneWOEGraph);
                                                _MonotoneWOEGraph = null;
                                            }
                                            else
                                            {
                                                Parameters.WoEInfo.MonotoneBitmapSource = null;
                                                Parameters.WoEInfo.MonotoneGraphToolTip = null;
                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.MonotoneBitmapSource = null;
                                                Parameters.WoEInfo.MonotoneGraphToolTip = null;
                                            }
                                        }
                                        try
                                        {
                                            // The quadratic graph feeds the OneMaxorMin fields,
                                            // the same mapping the crosstabulations use.
                                            SolteNor.Graph _QuadraticWOEGraph = (SolteNor.Graph)WoEAnalysisResultsDialog.QuadraticWOEGraph;
                                            if (_QuadraticWOEGraph != null)
                                            {
                                                Parameters.WoEInfo.OneMaxorMinGraphToolTip = "";
                                                foreach (SolteNor.Title title in _QuadraticWOEGraph.Titles)
                                                    Parameters.WoEInfo.OneMaxorMinGraphToolTip += (title.Text + "\n");
                                                Parameters.WoEInfo.OneMaxorMinGraphToolTip = Parameters.WoEInfo.OneMaxorMinGraphToolTip.TrimEnd('\n');

                                                Parameters.WoEInfo.OneMaxorMinBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(_QuadraticWOEGraph, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), false);
                                                Marshal.ReleaseComObject(_QuadraticWOEGraph);
                                                _QuadraticWOEGraph = null;
                                            }
                                            else
                                            {
                                                Parameters.WoEInfo.OneMaxorMinBitmapSource = null;
                                                Parameters.WoEInfo.OneMaxorMinGraphToolTip = null;
                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.OneMaxorMinBitmapSource = null;
                                                Parameters.WoEInfo.OneMaxorMinGraphToolTip = null;
                                            }
                                        }
                                        try
                                        {
                                            // The cubic graph feeds the OneMinandOneMax fields.
                                            SolteNor.Graph _CubicWOEGraph = (SolteNor.Graph)WoEAnalysisResultsDialog.CubicWOEGraph;
                                            if (_CubicWOEGraph != null)
                                            {
                                                Parameters.WoEInfo.OneMinandOneMaxGraphToolTip = "";
                                                foreach (SolteNor.Title title in _CubicWOEGraph.Titles)
                                                    Parameters.WoEInfo.OneMinandOneMaxGraphToolTip += (title.Text + "\n");
                                                Parameters.WoEInfo.OneMinandOneMaxGraphToolTip = Parameters.WoEInfo.OneMinandOneMaxGraphToolTip.TrimEnd('\n');

                                                Parameters.WoEInfo.OneMinandOneMaxBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(_CubicWOEGraph, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), false);
                                                Marshal.ReleaseComObject(_CubicWOEGraph);
                                                _CubicWOEGraph = null;
                                            }
                                            else
                                            {
                                                Parameters.WoEInfo.OneMinandOneMaxBitmapSource = null;
                                                Parameters.WoEInfo.OneMinandOneMaxGraphToolTip = null;
                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.OneMinandOneMaxBitmapSource = null;
                                                Parameters.WoEInfo.OneMinandOneMaxGraphToolTip = null;
                                            }
                                        }
                                        try
                                        {
                                            SolteNor.Graph _CustomWOEGraph = (SolteNor.Graph)WoEAnalysisResultsDialog.CustomWOEGraph;
                                            // The custom graph is kept only when default custom
                                            // groups are created. When that setting is off, the
                                            // else branch clears both fields even if the dialog
                                            // returned a graph, and that graph is not released
                                            // here.
                                            if (_CustomWOEGraph != null && Parameters.WoESettings.CreateDefaultCustomGroups)
                                            {
                                                Parameters.WoEInfo.CustomGraphToolTip = "";
                                                foreach (SolteNor.Title title in _CustomWOEGraph.Titles)
                                                    Parameters.WoEInfo.CustomGraphToolTip += (title.Text + "\n");
                                                Parameters.WoEInfo.CustomGraphToolTip = Parameters.WoEInfo.CustomGraphToolTip.TrimEnd('\n');

                                                Parameters.WoEInfo.CustomBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph(_CustomWOEGraph, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), false);
                                                Marshal.ReleaseComObject(_CustomWOEGraph);
                                                _CustomWOEGraph = null;
                                            }
                                            else
                                            {
                                                Parameters.WoEInfo.CustomBitmapSource = null;
                                                Parameters.WoEInfo.CustomGraphToolTip = null;
                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.CustomBitmapSource = null;
                                                Parameters.WoEInfo.CustomGraphToolTip = null;
                                            }
                                        }

                                        //******* import Logodds Plot Charts **********************
                                        try
                                        {
                                            // The log-odds plots pass true as the last GetGraph
                                            // argument, unlike the group graphs. Their COM objects
                                            // are cast inline and are not released by this method.
                                            Parameters.WoEInfo.NoRestrictionsLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.UnconstrainedLogOddsPlot, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.NoRestrictionsLogoddsBitmapSource = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.MonotoneLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.LinearLogOddsPlot, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.MonotoneLogoddsBitmapSource = null;
                                        }
                                        try
                                        {
                                            // The log-odds plots are read in a different order
                                            // from the group graphs, with custom third. Each one
                                            // still maps to its matching group-type field.
                                            Parameters.WoEInfo.CustomLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.CustomLogOddsPlot, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.CustomLogoddsBitmapSource = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMaxorMinLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.QuadraticLogOddsPlot, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMaxorMinLogoddsBitmapSource = null;
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.OneMinandOneMaxLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.CubicLogOddsPlot, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                Parameters.WoEInfo.OneMinandOneMaxLogoddsBitmapSource = null;
                                        }

                                        //get the new log odds plot and crosstabulation for continuous variables only
                                        if (Parameters.Preds_List[IndexPosition].VarType == ViewModel.PredictorVarInfo.WoEVariableTypes.Continuous)
                                        {
                                            try
                                            {
                                                // Same zoom size and final true argument as the
                                                // other log-odds plots.
                                                Parameters.WoEInfo.NewLogoddsBitmapSource = STATISTICAObjectToSerializedObjects.GetGraph((SolteNor.Graph)WoEAnalysisResultsDialog.LogOddsPlotNew, Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphWidth), Convert.ToInt32(Parameters.WoEInfo.m_ZoomGraphHeight), true);
                                            }
                                            catch (System.Exception exc)
                                            {
                                                if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                    Parameters.WoEInfo.NewLogoddsBitmapSource = null;
                                            }

                                            // WoE logodds crosstabulation
                                            try
                                            {
                                                // The new log-odds crosstabulation exists only on
                                                // this continuous path.
                                                Parameters.WoEInfo.NewLogOddsWOECrosstabulationSpreadsheet = STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.LogOddsWOECrosstabulationNew as global::STATISTICA.Spreadsheet, true);
                                            }
                                            catch (System.Exception exc)
                                            {
                                                if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                                    Parameters.WoEInfo.NewLogOddsWOECrosstabulationSpreadsheet = null;
                                            }
                                        }

                                        //*********** import WoE Rules for unbounded intervals **************
                                        WoEAnalysisResultsDialog.WOEVariableUnbounded = 1;
                                        // error is cleared only once, here. The four unbounded
                                        // getters after it each receive, by ref, whatever value
                                        // the previous getter wrote. Each stored flag is the value
                                        // the getter leaves behind.
                                        error = 0;
                                        try
                                        {
                                            Parameters.WoEInfo.Rules_Custom = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_CustomWOERules(ref error));
                                            // The rule text and its error flag are stored per
                                            // group type. On a COMException the rules become null
                                            // and the flag 0.
                                            Parameters.WoEInfo.set_Rules_ErrFlag(error, ViewModel.GroupType.Custom);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.Rules_Custom = null;
                                                Parameters.WoEInfo.set_Rules_ErrFlag(0, ViewModel.GroupType.Custom);
                                            }
                                        }
                                        try
                                        {
                                            // The Linear getter starts from the error value left
                                            // by the Custom getter above.
                                            Parameters.WoEInfo.Rules_Monotone = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_LinearWOERules(ref error));
                                            Parameters.WoEInfo.set_Rules_ErrFlag(error, ViewModel.GroupType.Monotone);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.Rules_Monotone = null;
                                                Parameters.WoEInfo.set_Rules_ErrFlag(0, ViewModel.GroupType.Monotone);
                                            }
                                        }
                                        try
                                        {
                                            Parameters.WoEInfo.Rules_NoRestrictions = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_UnconstrainedWOERules(ref error));
                                            Parameters.WoEInfo.set_Rules_ErrFlag(error, ViewModel.GroupType.NoRestrictions);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.Rules_NoRestrictions = null;
                                                Parameters.WoEInfo.set_Rules_ErrFlag(0, ViewModel.GroupType.NoRestrictions);
                                            }
                                        }
                                        try
                                        {
                                            // After this call, error holds the quadratic getter's
                                            // result. That value seeds ruleError for the cubic
                                            // call and for every bounded call.
                                            Parameters.WoEInfo.Rules_OneMaxorMin = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_QuadraticWOERules(ref error));
                                            Parameters.WoEInfo.set_Rules_ErrFlag(error, ViewModel.GroupType.OneMaxorMin);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.Rules_OneMaxorMin = null;
                                                Parameters.WoEInfo.set_Rules_ErrFlag(0, ViewModel.GroupType.OneMaxorMin);
                                            }
                                        }
                                        int ruleError;
                                        try
                                        {
                                            // ruleError takes a copy of error, so the cubic and
                                            // bounded rule calls below leave error itself
                                            // unchanged. Their flags are set from ruleError.
                                            ruleError = error;
                                            Parameters.WoEInfo.Rules_OneMinandOneMax = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_CubicWOERules(ref ruleError));
                                            Parameters.WoEInfo.set_Rules_ErrFlag(ruleError, ViewModel.GroupType.OneMinandOneMax);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.Rules_OneMinandOneMax = null;
                                                Parameters.WoEInfo.set_Rules_ErrFlag(0, ViewModel.GroupType.OneMinandOneMax);
                                            }
                                        }

                                        //*********** import WoE Rules for bounded intervals **************
                                        WoEAnalysisResultsDialog.WOEVariableUnbounded = 0;
                                        try
                                        {
                                            // Each bounded getter starts from the same copied
                                            // value, for example whatever the unbounded quadratic
                                            // call left. No bounded call sees another bounded
                                            // call's result.
                                            ruleError = error;
                                            Parameters.WoEInfo.BoundedRules_Custom = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_CustomWOERules(ref ruleError));
                                            // Bounded flags go to a separate setter, so unbounded
                                            // and bounded error states for one group type are
                                            // stored independently.
                                            Parameters.WoEInfo.set_BoundedRules_ErrFlag(ruleError, ViewModel.GroupType.Custom);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.BoundedRules_Custom = null;
                                                Parameters.WoEInfo.set_BoundedRules_ErrFlag(0, ViewModel.GroupType.Custom);
                                            }
                                        }
                                        try
                                        {
                                            ruleError = error;
                                            Parameters.WoEInfo.BoundedRules_Monotone = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_LinearWOERules(ref ruleError));
                                            Parameters.WoEInfo.set_BoundedRules_ErrFlag(ruleError, ViewModel.GroupType.Monotone);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.BoundedRules_Monotone = null;
                                                Parameters.WoEInfo.set_BoundedRules_ErrFlag(0, ViewModel.GroupType.Monotone);
                                            }
                                        }
                                        try
                                        {
                                            ruleError = error;
                                            Parameters.WoEInfo.BoundedRules_NoRestrictions = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_UnconstrainedWOERules(ref ruleError));
                                            Parameters.WoEInfo.set_BoundedRules_ErrFlag(ruleError, ViewModel.GroupType.NoRestrictions);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.BoundedRules_NoRestrictions = null;
                                                Parameters.WoEInfo.set_BoundedRules_ErrFlag(0, ViewModel.GroupType.NoRestrictions);
                                            }
                                        }
                                        try
                                        {
                                            ruleError = error;
                                            Parameters.WoEInfo.BoundedRules_OneMaxorMin = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_QuadraticWOERules(ref ruleError));
                                            Parameters.WoEInfo.set_BoundedRules_ErrFlag(ruleError, ViewModel.GroupType.OneMaxorMin);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.BoundedRules_OneMaxorMin = null;
                                                Parameters.WoEInfo.set_BoundedRules_ErrFlag(0, ViewModel.GroupType.OneMaxorMin);
                                            }
                                        }
                                        try
                                        {
                                            ruleError = error;
                                            Parameters.WoEInfo.BoundedRules_OneMinandOneMax = STATISTICAObjectToSerializedObjects.GetSerializedString(WoEAnalysisResultsDialog.get_CubicWOERules(ref ruleError));
                                            Parameters.WoEInfo.set_BoundedRules_ErrFlag(ruleError, ViewModel.GroupType.OneMinandOneMax);
                                        }
                                        catch (System.Exception exc)
                                        {
                                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                            {
                                                Parameters.WoEInfo.BoundedRules_OneMinandOneMax = null;
                                                Parameters.WoEInfo.set_BoundedRules_ErrFlag(0, ViewModel.GroupType.OneMinandOneMax);
                                            }
                                        }
                                        // Cancellation is checked only after a predictor has been
                                        // fully processed. A click during a predictor's reads
                                        // takes effect once that predictor is done.
                                        if (vmPB != null)//check for cancellation after each predictor
                                        {
                                            if (vmPB.IsCancelled)
                                            {
                                                // ErrFlag 2 on cancel stops the loop. The
                                                // variable-importance and missing-data reads below
                                                // still run, but the container is not built.
                                                ErrFlag = 2; // cancel flag
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }//end of for

                        //get variable importance table
                        try
                        {
                            // This runs after the loop even when it was cancelled or processed no
                            // predictors.
                            Parameters.VariableImportanceSpreadsheet =
                                STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.WOEVariableImportance as global::STATISTICA.Spreadsheet, true);
                            // When updating, the existing predictor list is refreshed with new
                            // predictor and interaction values. A fresh run instead builds the
                            // importance information from the spreadsheet just read.
                            if (b_UpdateResults)
                            {
                                Parameters.UpdatePredictorListPredictorValues();
                                Parameters.UpdatePredictorListInteractionValues();
                            }
                            else
                            {
                                // Runs only if the spreadsheet read above did not throw, because
                                // it shares the try block.
                                Parameters.GetVariableImportanceInfo();
                            }
                        }
                        catch (System.Exception exc)
                        {
                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                Parameters.VariableImportanceSpreadsheet = null;
                        }

                        try
                        {
                            // Argument 0 gives the table stored as WoEMissingDataTable, and
                            // argument 1 gives the custom-group table. Each follow-up Get call
                            // runs only if its own read did not throw.
                            Parameters.WoEMissingDataTable =
                                STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.get_WOEMissingDataTable(0, String.Empty) as global::STATISTICA.Spreadsheet, true);
                            Parameters.GetWoEMissingDataInfo();
                        }
                        catch (System.Exception exc)
                        {
                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                Parameters.WoEMissingDataTable = null;
                        }
                        try
                        {
                            Parameters.WoECustomGroupMissingDataTable =
                                STATISTICAObjectToSerializedObjects.GetSpreadsheet(WoEAnalysisResultsDialog.get_WOEMissingDataTable(1, String.Empty) as global::STATISTICA.Spreadsheet, true);
                            // Passes true; the argument's meaning is defined in that method.
                            Parameters.GetWoECustomGroupMissingDataInfo(true);
                        }
                        catch (System.Exception exc)
                        {
                            if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                                Parameters.WoECustomGroupMissingDataTable = null;
                        }

                        // The final steps run only for an uninterrupted, error-free run. A cancel
                        // (2) or a report failure leaves the container as it was.
                        if (ErrFlag == 0)
                        {
                            // The bar jumps to its maximum only on success. On cancel or error it
                            // keeps its last value.
                            if (vmPB != null)
                                vmPB.lableProgress = vmPB.MaximumlableProgress;

                            //if the index is greater than -1, reset it to -1 so that
                            //on reload it will pick the first one
                            if (Parameters.Preds_SelectedIndex > -1)
                                Parameters.Preds_SelectedIndex = -1;

                            // Passed by ref, so the call may replace m_WoEAnalysisContainer
                            // itself, not only fill it.
                            Parameters.InitWoEAnalysisContainer(ref m_WoEAnalysisContainer);
                            // The group-type predictor lists are rebuilt only on a fresh
                            // generation; an update keeps the existing lists.
                            if (!b_UpdateResults)
                                CreateGroupTypePredsLists(Parameters, false);
                        }
                    }
                }//end of if (ErrFlag == 0)

            }

            // Every path that reaches the end writes this trace line and then calls
            // ReleaseObjects, whatever ErrFlag holds. The early return after the error report does
            // the same two steps itself.
            System.Diagnostics.Trace.WriteLine("Results generation completed.", "WoE");
            //release objects
            ReleaseObjects();
        }
    }
}
