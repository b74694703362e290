/*
 * Runs and reruns the WoE grouping computation, then re-applies interaction terms afterwards.
 * Recalc and UpdateResults are reached through the Recalc and DeployGroups event handlers. They
 * check the input, ask the user to confirm, and call ExecuteWoEAnalysis, which runs
 * RunWoEAnalysisAndGenerateResults either directly or under a modal progress dialog. After a
 * successful run, the surviving interaction terms are filtered by GetPossibleInteractions and
 * redeployed, and the selected predictor and mode are restored; on failure, error flags 8 and 9
 * get special handling and the analysis is released. The Parameters object carries the shared
 * state: IsRecalcGroupsComplete, Status, Interactions and the reconcile structures.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Interop;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.Solution.WoE.View;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;

#endregion

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    #region Class definition

    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        #region Private Members / properties

        /// <summary>
        /// Executes a WoE analysis upon the user specifications that have been selected.
        /// </summary>
        /// <param name="Parameters">The user parameters determining what the WoE analysis will be based upon.</param>
        /// <param name="b_CreateSpecificationsDialog">Determines if the WoE anaysis specification dialog will be created inside this function.</param>
        /// <param name="b_UpdateResults">Determines if the results of this analysis will update the WoE results.</param>
        /// <returns>Returns an integer value containing an error flag if the error flag does not equal 0 then there was an error.</returns>
        private int ExecuteWoEAnalysis(WoEViewSpecifications Parameters, bool b_CreateSpecificationsDialog = true, bool b_UpdateResults = false)
        {
            // ErrFlag starts at 0 and stays 0 when no specifications dialog is requested; any
            // nonzero value from the dialog step skips the run entirely and is returned as is.
            int ErrFlag = 0;
            ProgressBar dlgPB = null;
            // The progress view model is created even for a deployment-node run, because the
            // finally block closes it in every case.
            Progressbar vmPB = new Progressbar();
            if (b_CreateSpecificationsDialog)
            {
                ErrFlag = CreateWoEAnalysisSpeficationsDialog(Parameters, true);
            }

            if (ErrFlag == 0)
            {
                // Saves the container's AutoMinimize setting; it is switched off for the run and
                // restored in finally, but only if ContainerAnalysis is still non-null at that
                // point.
                bool b_AnalysisOptionAC = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;

                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;

                bool b_ProgressBarRunning = false;

                string strErrorCausingVarsFound = null;

                // Disabling the view blocks input during an interactive run; deployment-node runs
                // leave the view alone, and finally tests the same condition before re-enabling
                // it.
                if (!Parameters.IsWoEDeploymentNodeExecute)
                {
                    m_theView.IsEnabled = false;
                }

                try
                {
                    // Deployment-node execution runs synchronously on the calling thread, with a
                    // null progress view model and no dialog.
                    if (Parameters.IsWoEDeploymentNodeExecute)
                        RunWoEAnalysisAndGenerateResults(Parameters, null,ref strErrorCausingVarsFound, ref b_ProgressBarRunning,
                            b_CreateSpecificationsDialog, b_UpdateResults, out ErrFlag);
                    else
                    {
                        dlgPB = new ProgressBar();
                        // The title depends on whether groups are being updated (deployment) or
                        // computed.
                        vmPB.Title = Parameters.IsWoEDeployment ? Resources.WoE.Messages.ID_WoE_ProgressBar_Title_UpdateGroup : Resources.WoE.Messages.ID_WoE_ProgressBar_Title_ComputeGroup;
                        vmPB.MaximumlableProgress = 100d;
                        // Makes the container's native window the owner of the progress window, so
                        // the modal dialog stays attached to it.
                        WindowInteropHelper hdl = new WindowInteropHelper(dlgPB);
                        hdl.Owner = WoEAnalysisContainer.ContainerWindowHandle;

                        // The worker thread does not compute anything itself. Invoke marshals the
                        // run back onto the dispatcher of the thread that created dlgPB, waits for
                        // it to finish, and only then closes the dialog. ErrFlag and the two ref
                        // locals are captured by the lambda, so the values the run sets are in
                        // place before the dialog closes.
                        System.Threading.Thread thread = new System.Threading.Thread(() =>
                        {
                            dlgPB.Dispatcher.Invoke(new Action(() =>
                             {
                                 RunWoEAnalysisAndGenerateResults(Parameters, vmPB,ref strErrorCausingVarsFound, ref b_ProgressBarRunning, b_CreateSpecificationsDialog,
                                     b_UpdateResults, out ErrFlag);
                             }));
                            dlgPB.CloseDialog(null, null);
                            b_ProgressBarRunning = false;
                        });

                        // Progress is started and the view model is bound before the thread
                        // starts, so the run finds a ready progress bar.
                        vmPB.StartProgress(WoEAnalysisContainer);
                        dlgPB.DataContext = vmPB;

                        thread.Start();
                        // ShowDialog blocks here while still pumping the dispatcher, which is what
                        // lets the queued Invoke execute; it returns once the thread closes the
                        // dialog.
                        dlgPB.ShowDialog();
                    }
                    // Flag 9 comes with the names of the variables that caused the error; the
                    // message is shown only when the run supplied those names.
                    if (ErrFlag == 9 && (strErrorCausingVarsFound != null))
                    {
                        ShowErrorMessage(strErrorCausingVarsFound, MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                }
                catch (Exception er)
                {
                    // On an exception, any open progress dialog is closed, errors from closing it
                    // are ignored, and the references are cleared.
                    if (dlgPB != null)
                    {
                        try { dlgPB.Close(); }
                        catch { } finally { b_ProgressBarRunning = false; dlgPB = null; }
                    }
                    // Exceptions map to flag 2; the invalid-codes message is replaced by the
                    // predictor-codes failure text before it is passed to ThrowEFAIL.
                    ErrFlag = 2;
                    ThrowEFAIL(Resources.WoE.Messages.ID_WOE_ANALYSISFAILURE + '\n' + (er.Message == Resources.WoE.Messages.ID_WOE_INVALIDCODESMESSAGE ? Resources.WoE.Messages.ID_WOE_PREDICTORCODESFAILED : er.Message));
                }
                finally
                {
                    if (!Parameters.IsWoEDeploymentNodeExecute)
                    {
                        m_theView.IsEnabled = true;
                    }
                    // Any nonzero flag releases the container's analysis here; the callers in this
                    // class also call ReleaseAnalysis on failure.
                    if (ErrFlag != 0) WoEAnalysisContainer.ReleaseAnalysis();

                    Trace.WriteLine("Before vmPB Close.", "WoE");

                    // Runs on every path, including deployment-node runs where progress was never
                    // started.
                    vmPB.Close();

                    Trace.WriteLine("After vmPB Close.", "WoE");

                    dlgPB = null;
                    if (WoEAnalysisContainer.ContainerAnalysis != null)
                    {
                        WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = b_AnalysisOptionAC;
                    }
                }
            }

            Trace.WriteLine("Execute WoE Analysis completed.", "WoE");

            return ErrFlag;
        }

        /// <summary>
        /// Counts distinct interaction term names that contain any deleted predictor name as a
        /// substring. Example: deleted ["Age"] with terms "Age*Income", "Age*Sex" and "Income*Sex"
        /// gives 2. A term matching two deleted names is counted once, thanks to the HashSet. Null
        /// parameters or null Interactions give 0.
        /// </summary>
        int GetDeletedInteractionsCountUsingGivenList(WoEViewSpecifications parameters, List<String> DeletedPreds_NameList)
        {
            HashSet<String> resultHashset = new HashSet<String>();
            if (parameters != null)
            {
                if (parameters.Interactions != null)
                {
                    foreach (ViewModel.InteractionTerm item in parameters.Interactions.ItemCollection)
                    {
                        foreach (var strDeletedPredName in DeletedPreds_NameList)
                        {
                            if (item.InteractionTermName.Contains(strDeletedPredName))
                            {
                                resultHashset.Add(item.InteractionTermName);
                            }
                        }
                    }
                }
            }

            return resultHashset.Count;
        }
        // return Interactions coming out of original Container.
        ViewModel.Interactions GetPossibleInteractions(ViewModel.Interactions interactions, WoEViewSpecifications parameters)
        {
            // Stays null unless at least one term qualifies, so callers must treat null as no
            // interactions.
            ViewModel.Interactions InteractionsToPresent = null;
            if (interactions != null && parameters != null)
            {
                foreach (ViewModel.InteractionTerm item in interactions.ItemCollection)
                {
                    // Placeholder add rows are never carried over.
                    if (item.IsAddRow == false)
                    {
                        // count is how many names in Preds_NameList equal the term's row or column
                        // variable; each name adds at most one, even if it matches both.
                        int count = 0;
                        foreach (var strPredName in parameters.Preds_NameList)
                        {
                            if (item.RowVariable == strPredName || item.ColumnVariable == strPredName)
                            {
                                count++;
                                var predinfo = parameters.GetPredictorVarInfo(strPredName);
                                if (predinfo != null)
                                {
                                    // The matching predictor's results status is copied onto the
                                    // term in place; this also happens for terms that are later
                                    // dropped.
                                    if (item.RowVariable == strPredName)
                                    {
                                        item.RowVarResultsStatus = predinfo.ResultsStatus;
                                    }
                                    else
                                    {
                                        item.ColumnVarResultsStatus = predinfo.ResultsStatus;
                                    }
                                }
                            }
                        }
                        // A term is kept only when both of its variables are still predictors.
                        // Example: term Age×Income with predictors [Age, Income, Sex] gives count
                        // 2 and is kept; with [Age, Sex] the count is 1 and the term is dropped.
                        // The same term objects are added, not copies.
                        if (count == 2)
                        {
                            if (InteractionsToPresent == null)
                            {
                                InteractionsToPresent = new ViewModel.Interactions();
                            }
                            InteractionsToPresent.ItemCollection.Add(item);
                        }
                    }
                }
            }

            return InteractionsToPresent;
        }

        #endregion

        #region IAnalysisDialog members

        /// <summary>
        /// Returns true only when ErrFlag ends at 0. A null Parameters, a failed input check, a
        /// compute precondition failure or a No answer all return false.
        /// </summary>
        public bool Recalc(WoEViewSpecifications Parameters)
        {
            int ErrFlag = 0;
            if (Parameters == null)
                return false;
            // Input data checks run only when a workspace node is attached; they may set ErrFlag,
            // which skips all further work.
            if (Parameters.ParametersWoEViewModel.m_WorkspaceNode != null)
            {
                CheckInputDataErrors(Parameters, ref ErrFlag);
            }
                        

            if (ErrFlag == 0)
            {
                // When predictors are present but nothing can be computed, the warning shown
                // depends on whether an analysis exists at all.
                if (Parameters.Preds_List != null && Parameters.Preds_List.Count > 0
                    && !Parameters.CanCompute())
                {
                    if (WoEAnalysis == null)
                    {
                        ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NOACTIVEANALYSIS, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }
                    else
                    {
                        ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NOREBINORAPPLYBINVARIABLESELECTED, MessageBoxImage.Warning, MessageBoxButton.OK);
                    }
                    return false;
                }
                // The mode is saved so it can be restored after the run, or after a flag 9 error.
                var m_oldMode = Parameters.Status; ;
                ViewModel.Interactions oldInteractions = null;

                MessageBoxResult res = MessageBoxResult.None;
                // Both lists are taken before any reset, because the reset below clears the
                // interactions.
                List<string> DeletedPreds = Parameters.InteractionsToDrop();
                List<string> UpdatedPreds_NameList = Parameters.InteractionsToUpdate();

                // When groups were already computed, the user must confirm the recompute. The
                // message depends on which of the rebin and apply-bins selections exist, and it
                // includes the drop and update counts when interactions exist and either list is
                // non-empty.
                if (Parameters.IsRecalcGroupsComplete == true)
                {
                    if (Parameters.AnyRebinVariablesSelected() == true && Parameters.AnyApplybinsVariablesSelected() == false )
                    {
                        
                        if ((Parameters.Interactions != null) && (UpdatedPreds_NameList.Count > 0 || DeletedPreds.Count > 0))
                        {
                            res = ShowErrorMessage(string.Format(Resources.WoE.Messages.ID_WOE_INTERACTIONSMESSAGE_REBIN, Parameters.InteractionsToDrop().Count, Parameters.InteractionsToUpdate().Count), MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                        else
                        {
                            res = ShowErrorMessage(Resources.WoE.Messages.ID_WOE_COMPUTEGROUPSWARNING_REBIN, MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                    }
                    else if (Parameters.AnyRebinVariablesSelected() == false && Parameters.AnyApplybinsVariablesSelected() == true)
                    {
                        if ((Parameters.Interactions != null) && (UpdatedPreds_NameList.Count > 0 || DeletedPreds.Count > 0))
                        {
                            res = ShowErrorMessage(string.Format(Resources.WoE.Messages.ID_WOE_INTERACTIONSMESSAGE_APPLYBINS, Parameters.InteractionsToDrop().Count, Parameters.InteractionsToUpdate().Count), MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                        else
                        {
                            res = ShowErrorMessage(Resources.WoE.Messages.ID_WOE_COMPUTEGROUPSWARNING_APPLYBINS, MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                    }
                    else if (Parameters.AnyRebinVariablesSelected() == true && Parameters.AnyApplybinsVariablesSelected() == true)
                    {
                        if ((Parameters.Interactions != null) && (UpdatedPreds_NameList.Count > 0 || DeletedPreds.Count > 0))
                        {
                            res = ShowErrorMessage(string.Format(Resources.WoE.Messages.ID_WOE_INTERACTIONSMESSAGE_REBIN_AND_APPLYBINS, Parameters.InteractionsToDrop().Count, Parameters.InteractionsToUpdate().Count), MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                        else
                        {
                            res = ShowErrorMessage(Resources.WoE.Messages.ID_WOE_COMPUTEGROUPSWARNING_REBIN_APPLYBINS, MessageBoxImage.Warning, MessageBoxButton.YesNo);
                        }
                    }
                    else
                    {
                        res = ShowErrorMessage(Resources.WoE.Messages.ID_WOE_COMPUTEGROUPSWARNING, MessageBoxImage.Warning, MessageBoxButton.YesNo);
                    }

                    if (res == MessageBoxResult.Yes)
                    {
                        // Without reconcile structures, interactions are reset and the old set is
                        // kept for later filtering. With them, only the completion flag is
                        // cleared, and interactions are taken from the reconcile structures after
                        // the run.
                        if (Parameters.WoEInfo.m_WoEStructsToReconcile == null)
                            oldInteractions = ResetInteractionsAndFlagsBeforeRecompute(Parameters, false);
                        else
                            Parameters.IsRecalcGroupsComplete = false;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Reached directly, with no confirmation, when groups were never computed.
                if (Parameters.IsRecalcGroupsComplete == false)
                {
                    // The selected predictor name is kept so it can be reselected after the list
                    // is rebuilt.
                    String strlast_used_cont_var_name = Parameters.GetSelectedPredictorName();
                    ErrFlag = ExecuteWoEAnalysis(Parameters);
                    if (ErrFlag == 0)
                    {
                        Parameters.IsRecalcGroupsComplete = true;

                        // Interactions are rebuilt from the old set when one was saved; otherwise
                        // they come from the reconcile structures, if those hold interactions.
                        if (oldInteractions != null || (Parameters.WoEInfo.m_WoEStructsToReconcile != null && Parameters.WoEInfo.m_WoEStructsToReconcile.IsInteractionsAvailable()))
                        {
                            if (DeletedPreds != null)
                            {
                                Parameters.DeleteInteractions(oldInteractions, DeletedPreds);
                            }

                            // Terms whose two variables are both still predictors are kept. If
                            // none qualify, Parameters.Interactions keeps its current value and no
                            // deploy update runs.
                            var InteractionsToPresent = GetPossibleInteractions((oldInteractions != null ? oldInteractions : Parameters.WoEInfo.m_WoEStructsToReconcile.GetInteractions()), Parameters);
                            if (InteractionsToPresent != null)
                            {
                                Parameters.Interactions = InteractionsToPresent;

                                Interactions m_Interactions = new Interactions(this, Parameters.ParametersWoEViewModel);
                                Dictionary<string, global::STATISTICA.StaDocCollection> interactionsRunDocColl = null;
                                m_Interactions.UpdateInteractionsDeploy(ref interactionsRunDocColl, m_oldMode);
                            }
                        }
                        Parameters.SelectPredsListItem(strlast_used_cont_var_name);
                        // Restores the mode saved before the run; EditStage1 then advances to
                        // EditStage2.
                        Parameters.Status = m_oldMode;
                        if (Parameters.Status == WoEMode.EditStage1) Parameters.Status = WoEMode.EditStage2;
                        // The predictor list is re-sorted by IV, highest first.
                        Parameters.SortAndUpdatePredsList(Resources.WoE.Messages.ID_WOE_IV, System.ComponentModel.ListSortDirection.Descending);
                    }
                    else
                    {
                        if (ErrFlag == 8)
                        {
                            ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NOVALIDCASESERROR,
                            MessageBoxImage.Warning, MessageBoxButton.OK);
                        }

                        // For flag 9 the parameters are put back to their pre-run state, so the
                        // earlier results stay marked as complete.
                        if (ErrFlag == 9)
                        {
                            ResetFlagsAndInteractionsOnError(Parameters, oldInteractions, m_oldMode, strlast_used_cont_var_name);
                        }

                        WoEAnalysisContainer.ReleaseAnalysis();
                    }
                }
            }
            if (ErrFlag == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Event entry point. e must be a ViewModelEventArgs carrying a WoEViewSpecifications, or
        /// the cast throws. The bool result of Recalc is discarded.
        /// </summary>
        public void Recalc(object sender, EventArgs e)
        {
            WoEViewSpecifications Parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            // Needs parameters, an application and an input spreadsheet; otherwise the user is
            // told there is no input spreadsheet.
            if ((Parameters != null) && (WoEAnalysisApplication != null) && (WoEAnalysisInputSS != null))
            {
                Recalc(Parameters);
                return;
            }
            
            ShowErrorMessage(Resources.WoE.Messages.ID_NOINPUTSPREADSHEET,MessageBoxImage.None,MessageBoxButton.OK);
        }

        #endregion

        #region IWoEEvents
        /// <summary>
        /// Takes the view model from the event's specifications and defers to UpdateResults.
        /// </summary>
        public bool DeployGroups(object sender, EventArgs e)
        {
            var vm = ((WoEViewSpecifications)((ViewModelEventArgs)e).Parameters).ParametersWoEViewModel;
            return UpdateResults(vm);
        }
        #endregion

        #region IWoeWorkSpaceEvents
        public bool DeployGroups(Specifications vmspecs)
        {
            // A null specifications object passes null on, and UpdateResults returns false for it.
            var vm = (vmspecs != null) ? vmspecs.ParametersObject : null;
            return UpdateResults(vm);
        }
        #endregion
        #region Other methods

        // deletes interactions and sets flags before the recompute is performed. /  also returns old interactions
        public ViewModel.Interactions ResetInteractionsAndFlagsBeforeRecompute(WoEViewSpecifications Parameters, bool resetStatus)
        {
            // Returns null when Parameters is null or no new predictor list is pending.
            ViewModel.Interactions oldInteractions = null;
            if (Parameters != null)
            {
                
                // A pending new predictor list means the current interactions are stale. They are
                // saved and reset, and the pending list is cleared so this happens only once.
                if (Parameters.WoEInfo.m_Preds_OListNew != null)
                {
                    oldInteractions = Parameters.Interactions;
                    Parameters.ResetInteractions();
                    Parameters.WoEInfo.m_Preds_OListNew = null;
                }
                // Cleared in every non-null case, so the next Recalc pass runs the analysis.
                Parameters.IsRecalcGroupsComplete = false;
                if (Parameters.AllRebinPredictors())
                {
                    // Stored results are dropped only when every predictor is set to rebin.
                    Parameters.ResetResults();
                }
                if (resetStatus) Parameters.Status = WoEMode.None;
            }
            return oldInteractions;
        }

        /// <summary>
        /// Undoes the pre-run reset after a flag 9 failure. Groups count as computed again, the old
        /// interactions come back if they were saved, the predictor is reselected, predictor
        /// statuses revert to FromProject and the mode is restored.
        /// </summary>
        internal void ResetFlagsAndInteractionsOnError(WoEViewSpecifications Parameters, ViewModel.Interactions pOldInteractions, WoEMode pOldMode, string strselectedpred)
        {
            Parameters.IsRecalcGroupsComplete = true;
            if (pOldInteractions != null)
            {
                Parameters.Interactions = pOldInteractions;
            }
            Parameters.SelectPredsListItem(strselectedpred);
            SetPredictorResultsStatus(Parameters, WoEPredictorResultsStatus.FromProject);
            Parameters.Status = pOldMode;
        }

        /// <summary>
        /// Non-deployment specifications are passed straight to Recalc. For a deployment, the user
        /// is asked to confirm unless this is a deployment-node run or no variables are selected.
        /// The method then validates input, creates the analysis if needed and runs it with results
        /// updating on and no specifications dialog.
        /// </summary>
        internal bool UpdateResults(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel vm)
        {
            if ((vm != null) && (WoEAnalysisApplication != null) && (WoEAnalysisInputSS != null))
            {
                MessageBoxResult res = MessageBoxResult.None;
                if (vm.Specifications.IsWoEDeployment)
                {
                    if (vm.Specifications.IsWoEDeploymentNodeExecute || !vm.Specifications.VarsSelected)
                    {
                        res = MessageBoxResult.Yes;
                    }
                    else
                    {
                        string strMessage;
                        // The rules-unbounded warning is added only when continuous predictors
                        // exist and unbounded rules are not set.
                        if (vm.Specifications.NContPredictors > 0 && !vm.Specifications.RulesUnboundedForContPreds)
                        {
                            strMessage = string.Format("{0}\n\n{1}\n\n{2}\n\n{3}", Resources.WoE.Messages.ID_WOE_DEPLOYGROUPSQUESTION, Resources.WoE.Messages.ID_WOE_DEPLOYGROUPSWARNING, Resources.WoE.Messages.ID_WOE_DEPLOYGROUPSRULESUNBOUNDEDNOTCHECKEDWARNING, Resources.WoE.Messages.ID_WOE_DEPLOYGROUPS_WISHTOCONTINUE);
                        }
                        else
                        {
                            strMessage = string.Format("{0}\n\n{1} {2}", Resources.WoE.Messages.ID_WOE_DEPLOYGROUPSQUESTION, Resources.WoE.Messages.ID_WOE_DEPLOYGROUPSWARNING, Resources.WoE.Messages.ID_WOE_DEPLOYGROUPS_WISHTOCONTINUE);
                        }
                        res = ShowErrorMessage(strMessage, MessageBoxImage.Question, MessageBoxButton.YesNo);
                    }
                }
                else
                {
                    return Recalc(vm.Specifications);
                }
                if (res == MessageBoxResult.Yes)
                {
                    int ErrFlag = 0;
                    if (vm.Specifications.ParametersWoEViewModel.m_WorkspaceNode != null)
                    {
                        CheckInputDataErrors(vm.Specifications, ref ErrFlag);
                    }
                    if (ErrFlag != 0)
                    {
                        return false;
                    }

                    var m_oldMode = vm.Specifications.Status;
                    ViewModel.Interactions oldInteractions = null;

                    if (!vm.Specifications.IsWoEDeployment)
                    {
                        oldInteractions = ResetInteractionsAndFlagsBeforeRecompute(vm.Specifications, true);
                    }
                    String strlast_used_cont_var_name = vm.Specifications.GetSelectedPredictorName();

                    // A deployment with no analysis yet creates one first; if that fails, the
                    // container is released and false is returned.
                    if (WoEAnalysis == null && vm.Specifications.IsWoEDeployment)
                    {
                        if (this.CreateWoEAnalysisAndDialogs(vm.Specifications) != 0)
                        {
                            this.WoEAnalysisContainer.ReleaseAnalysis();
                            return false;
                        }
                    }
                    if (ErrFlag == 0)
                    {
                        // Deployment runs skip the specifications dialog and pass b_UpdateResults
                        // as true.
                        ErrFlag = ExecuteWoEAnalysis(vm.Specifications, !vm.Specifications.IsWoEDeployment, vm.Specifications.IsWoEDeployment);

                        if (ErrFlag == 0)
                        {
                            if (!vm.Specifications.IsWoEDeployment)
                            {
                                vm.Specifications.IsRecalcGroupsComplete = true;

                                if (oldInteractions != null)
                                {
                                    vm.Specifications.DeleteInteractions(oldInteractions, vm.Specifications.InteractionsToDrop());
                                    vm.Specifications.Interactions = oldInteractions;
                                }
                            }
                            // Interactions are re-filtered and redeployed when defined terms exist
                            // or the reconcile structures hold interactions; here, a null result
                            // from GetPossibleInteractions is assigned directly.
                            if ((vm.Specifications.Interactions != null && vm.Specifications.Interactions.DefinedTerms != null) || (vm.Specifications.WoEInfo.m_WoEStructsToReconcile != null && vm.Specifications.WoEInfo.m_WoEStructsToReconcile.IsInteractionsAvailable()))
                            {
                                var InteractionsToPresent = GetPossibleInteractions((vm.Specifications.Interactions != null ? vm.Specifications.Interactions : vm.Specifications.WoEInfo.m_WoEStructsToReconcile.GetInteractions()), vm.Specifications);
                                vm.Specifications.Interactions = InteractionsToPresent;

                                Interactions m_Interactions = new Interactions(this,vm.Specifications.ParametersWoEViewModel);
                                Dictionary<string, global::STATISTICA.StaDocCollection> interactionsRunDocColl = null;
                                m_Interactions.UpdateInteractionsDeploy(ref interactionsRunDocColl, m_oldMode);
                            }
                            vm.Specifications.SelectPredsListItem(strlast_used_cont_var_name);
                            if (!vm.Specifications.IsWoEDeployment)
                            {
                                vm.Specifications.Status = m_oldMode;
                            }
                            #region set status.
                            // Stage 1 modes advance to stage 2 after a successful run.
                            if (vm.Specifications.Status == WoEMode.DeployStage1) vm.Specifications.Status = WoEMode.DeployStage2;
                            if (vm.Specifications.Status == WoEMode.EditStage1) vm.Specifications.Status = WoEMode.EditStage2;
                            #endregion
                        }
                    }

                    // Failure handling matches Recalc: flag 8 warns of no valid cases, flag 9
                    // restores the prior state, and the analysis is released.
                    if (ErrFlag != 0)
                    {
                        if (ErrFlag == 8)
                        {
                            ShowErrorMessage(Resources.WoE.Messages.ID_WOE_NOVALIDCASESERROR,
                            MessageBoxImage.Warning, MessageBoxButton.OK);
                        }
                        if (ErrFlag == 9)
                        {
                            ResetFlagsAndInteractionsOnError(vm.Specifications, oldInteractions, m_oldMode, strlast_used_cont_var_name);
                        }
                        WoEAnalysisContainer.ReleaseAnalysis();
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
    }
    #endregion
}
