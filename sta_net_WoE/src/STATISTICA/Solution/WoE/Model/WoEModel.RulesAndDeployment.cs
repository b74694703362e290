/*
 * Handles the commands the WoE view raises: building deployment rules, deploying them, building
 * result documents, and editing the predictor list. CreateRulesFromViewModelObject walks the
 * predictor list in order. For each ordinary predictor it writes the bounded or unbounded rule
 * text, and for each interaction term it writes generated deployment code, into a temporary file.
 * It reads the file back as one SerializedString and posts a single warning naming predictors
 * flagged as lacking WoE values. Deploy and DeploySubset pass that text and the container window
 * handle to DeployRulesToEnterprise. The add and delete handlers run selection dialogs over
 * WoEAnalysisInputSS, merge the choice with the current continuous and categorical lists, and hand
 * the resulting index arrays to DealWithNewVariableSelection. Most handlers do nothing unless both
 * WoEAnalysisApplication and WoEAnalysisInputSS are set.
 */
namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;
    using STATISTICA.Solution.WoE.View;
    using STATISTICA.Solution.WoE.ViewModel;
    using STATISTICA.Solution.WoE.ViewModel.Support;
    using STATISTICA.Solution.Resources.WoE;
    using STATISTICA.NET.Include.Support;
    using STATISTICA.NET.Include.View;
    using STATISTICA.NET.Include.ViewModel;

    /// <summary>
    /// Model object accessed from COM
    /// </summary>
    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        #region IAnalysisDialog

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private SerializedString CreateRulesFromViewModelObject(WoEViewSpecifications parameters)
        {
            // Rules can only be built with an application and an input spreadsheet attached;
            // otherwise the result is null, which Deploy rejects like an empty rule set and
            // CreateRulesString passes on as null.
            if (this.WoEAnalysisApplication == null || this.WoEAnalysisInputSS == null)
            {
                return null;
            }

            // A null specification or predictor list also gives null rather than an empty rule
            // string.
            if (parameters != null && parameters.Preds_List != null)
            {
                // Rule text is collected in a uniquely named file in the singleton's temporary
                // directory; the AutoFileDeleter holds the path, and DeleteFile removes the file
                // after its text has been read back.
                AutoFileDeleter tempRulesFilename = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + "\\" + Guid.NewGuid().ToString() + ".tmp");
                
                // Removes any file already at the generated path before opening it for writing.
                if (File.Exists(tempRulesFilename.FilePath))
                {
                    File.Delete(tempRulesFilename.FilePath);
                }
                
                TextWriter tw = new StreamWriter(File.Open(tempRulesFilename.FilePath, FileMode.Create));
                // A set, so a predictor flagged more than once still appears only once in the
                // warning message.
                HashSet<string> predictorsWithoutWoEData = new HashSet<string>();

                // Rules are written in Preds_List order, each block followed by a "\n", so the
                // deployed text keeps the order of the predictor list.
                for (int i = 0; i < parameters.Preds_List.Count; i++)
                {
                    // Ordinary predictors take precomputed rule text from PredictorResults_List;
                    // interaction terms get code generated by an Interactions helper in the else
                    // branch.
                    if (parameters.Preds_List[i].VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                    {
                        // Predictor IDs are one-based, so ID - 1 is passed as the expected
                        // position. Only an index inside PredictorResults_List is used; any other
                        // value, such as -1, skips the predictor with no rule and no warning.
                        int indx = parameters.m_WoEInfo.ValidatePredictorResultsSequenceID(parameters.Preds_List[i].Name, parameters.Preds_List[i].ID - 1);
                        if (0 <= indx && indx < parameters.PredictorResults_List.Count)
                        {
                            // Because && binds tighter than ?:, the global
                            // RulesUnboundedForContPreds applies only when Status is not None and
                            // Version equals BeginningVersion; in every other case, for example
                            // Status None, the predictor's own UnboundedIntervalsFlag is converted
                            // to bool and decides.
                            bool rulesUnbounded = parameters.Status != WoEMode.None && parameters.Version == STATISTICA.Solution.WoE.ViewModel.ViewModelBase.BeginningVersion ? parameters.RulesUnboundedForContPreds : Convert.ToBoolean(parameters.UnboundedIntervalsFlag(parameters.PredictorResults_List[indx].m_VarName));
                            if (rulesUnbounded)
                            {
                                // Missing rule objects or null text are skipped. The error flag is
                                // checked only after text was written, so a predictor with text
                                // and a nonzero flag is both deployed and listed in the warning.
                                if (parameters.PredictorResults_List[indx].DeploymentRules != null && parameters.PredictorResults_List[indx].DeploymentRules.StringValue != null)
                                {
                                    tw.Write(parameters.PredictorResults_List[indx].DeploymentRules.StringValue + "\n");
                                    if (parameters.PredictorResults_List[indx].get_DeploymentRules_ErrFlag() != 0)
                                    {
                                        predictorsWithoutWoEData.Add(parameters.PredictorResults_List[indx].VarName);
                                    }
                                }
                            }
                            else
                            {
                                // The bounded branch mirrors the unbounded one, using the bounded
                                // rule text and its own error flag.
                                if (parameters.PredictorResults_List[indx].DeploymentBoundedRules != null && parameters.PredictorResults_List[indx].DeploymentBoundedRules.StringValue != null)
                                {
                                    tw.Write(parameters.PredictorResults_List[indx].DeploymentBoundedRules.StringValue + "\n");
                                    if (parameters.PredictorResults_List[indx].get_BoundedDeploymentRules_ErrFlag() != 0)
                                    {
                                        predictorsWithoutWoEData.Add(parameters.PredictorResults_List[indx].VarName);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A fresh Interactions helper is built for each interaction term, from
                        // this model and the specifications' view model.
                        Interactions interactions = new Interactions(this, parameters.ParametersWoEViewModel);
                        SerializedString deploymentForInteraction = new SerializedString();
                        try
                        {
                            // Interaction IDs continue after the original predictors, so the item
                            // index is ID minus the m_Preds_OList count minus one; with 5 original
                            // predictors, ID 7 maps to index 1, the second interaction.
                            int interactionIndex = parameters.Preds_List[i].ID - parameters.WoEInfo.m_Preds_OList.Count - 1;
                            if (interactionIndex >= 0 && interactionIndex < parameters.WoEInfo.m_Interactions.ItemCollection.Count)
                            {
                                bool noWoEPredictorInInteraction = false;
                                // The generator reports through the ref flag whether a member
                                // predictor lacks WoE data. The global unbounded setting is always
                                // used here, never a per-predictor flag.
                                deploymentForInteraction.StringValue = interactions.DeploymentCodeForInteraction(parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex], ref noWoEPredictorInInteraction, parameters.RulesUnboundedForContPreds, null);
                                if (noWoEPredictorInInteraction)
                                {
                                    predictorsWithoutWoEData.Add(parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex].InteractionTermName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while generating interaction code abandons the whole
                            // rule build: the message goes to the trace output and null is
                            // returned instead of partial text.
                            Trace.WriteLine(ex.Message);
                            return null;
                        }
                        // StringValue stays null when the interaction index was out of range, so
                        // nothing is written for that term.
                        if (deploymentForInteraction.StringValue != null)
                        {
                            tw.Write(deploymentForInteraction.StringValue + "\n");
                        }
                    }
                }

                // Closing the writer flushes its buffer to the file before the file is reopened
                // for reading.
                tw.Close();
                tw = null;
                SerializedString result = new SerializedString();
                // When no predictor wrote anything, the file still exists but is empty, so
                // ReadToEnd yields "" and Deploy refuses it with the no-rules message.
                if (File.Exists(tempRulesFilename.FilePath))
                {
                    using (FileStream fs = new FileStream(tempRulesFilename.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        using (TextReader tr = new StreamReader(fs))
                        {
                            result.setSerializedString(tr.ReadToEnd());
                        }
                    }
                }

                // One warning lists every flagged predictor or interaction term, comma separated,
                // and is added to the analysis instead of blocking the result.
                if (predictorsWithoutWoEData.Count > 0)
                {
                    this.WoEAnalysisApplication.AddAnalysisWarning(String.Format(Messages.ID_WOE_VARIABLESWITHNOWOEVALUESINRULES, Funcs.ListofCommaSeparatedVariablesFromList(predictorsWithoutWoEData)), Messages.ID_WoE_Title, null, null);
                }
                // The temporary file is removed once its contents are held in the result.
                tempRulesFilename.DeleteFile();
                return result;
            }
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private SerializedString CreateRules(object sender, EventArgs e)
        {
            // Event-handler form: e must be a ViewModelEventArgs whose Parameters is a
            // WoEViewSpecifications, otherwise the casts throw InvalidCastException.
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            return this.CreateRulesFromViewModelObject(parameters);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private SerializedString CreateSubsetRules(object sender, EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            // Uses the specifications from the event arguments with false; DeploySubset passes
            // true when it builds subset rules from the view model's own Specifications.
            return this.CreateSubsetRulesFromViewModelObject(parameters, false);
        }

        /// <summary>
        /// For COM interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public string CreateRulesString(object sender, EventArgs e)
        {
            // COM entry point: here the specifications object arrives as sender itself, not inside
            // e.
            WoEViewSpecifications parameters = (WoEViewSpecifications)sender;
            SerializedString rules = this.CreateRulesFromViewModelObject(parameters);
            // A null rule result is returned to the COM caller as null; an empty rule string is
            // returned unchanged.
            if (rules == null)
            {
                return null;
            }
            return rules.StringValue;
        }

        /// <summary>
        /// For COM interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="interactionResults"></param>
        public void CreateInteractionsResults(object sender, ref Dictionary<string, global::STATISTICA.StaDocCollection> interactionResults)
        {
            // When the specifications or their interactions are missing, the ref dictionary is
            // left as the caller passed it.
            WoEViewSpecifications parameters = (WoEViewSpecifications)sender;
            if (parameters != null && parameters.Interactions != null)
            {
                // A new dictionary replaces whatever the caller passed. CreateResultsForPredictor
                // later looks entries up by the predictor's name.
                interactionResults = new Dictionary<string, global::STATISTICA.StaDocCollection>();
                Interactions interactions = new Interactions(this, parameters.ParametersWoEViewModel);
                interactions.UpdateInteractionsDeploy(ref interactionResults, parameters.Status);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="SelectionID"></param>
        /// <param name="PredictorImportance"></param>
        /// <param name="SelectedGrpResults"></param>
        /// <returns></returns>
        public object CreateResultsForPredictor(object sender, EventArgs e, int SelectionID, bool PredictorImportance, bool SelectedGrpResults)
        {
            // The specifications arrive as sender; e is not used in this method.
            WoEViewSpecifications parameters = (WoEViewSpecifications)sender;
            if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                // Results are computed lazily. If no analysis exists yet, UpdateResults runs
                // first, and on failure the analysis container is released and null returned.
                if (this.WoEAnalysis == null)
                {
                    if (!this.UpdateResults(parameters.ParametersWoEViewModel))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return null;
                    }
                }
                // An importance request ignores SelectionID and returns a new document collection
                // filled with the variable-importance spreadsheet.
                if (PredictorImportance)
                {
                    global::STATISTICA.StaDocCollection staDocCollection = new global::STATISTICA.StaDocCollectionClass();
                    this.OutputVariableImportanceSpreadsheet(parameters, staDocCollection);
                    return staDocCollection;
                }
                else
                {
                    // A negative SelectionID, such as -1, stands for the predictor currently
                    // selected in the list.
                    if (SelectionID < 0)
                    {
                        SelectionID = parameters.Preds_SelectedIndex;
                    }

                    if (parameters.Preds_List[SelectionID].VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                    {
                        // Predictors whose results were loaded from a project get no regenerated
                        // documents; the caller receives null.
                        if (parameters.Preds_List[SelectionID].ResultsStatus != STATISTICA.Solution.WoE.ViewModel.WoEPredictorResultsStatus.FromProject)
                        {
                            // SelectedGrpResults chooses the grouping picked for that predictor;
                            // otherwise results are built with GroupType.None.
                            if (SelectedGrpResults)
                            {
                                return this.CreateResultDocsForPredictor(parameters, SelectionID, parameters.GetSelectedGroupTypeForPredictor(parameters.Preds_List[SelectionID].Name));
                            }
                            else
                            {
                                return this.CreateResultDocsForPredictor(parameters, SelectionID, STATISTICA.Solution.WoE.ViewModel.GroupType.None);
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        Dictionary<string, global::STATISTICA.StaDocCollection> interactionResults = null;
                        // Results are rebuilt for all interaction terms through the
                        // specifications, then the entry keyed by this term's name is returned.
                        parameters.CreateInteractionsResults(ref interactionResults);
                        if (interactionResults != null && interactionResults.Count > 0)
                        {
                            return interactionResults[parameters.Preds_List[SelectionID].Name];
                        }
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public bool CreateCompleteResults(object sender, EventArgs e)
        {
            // Only decides whether a complete summary may proceed; the returned bool is the
            // decision and no documents are built here.
            WoEViewSpecifications parameters = (WoEViewSpecifications)sender;
            if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                // Max number of predictors to generate results
                int maxPredictorsCompleteResults = 101;
                // As in CreateResultsForPredictor, a missing analysis is computed first, and on
                // failure it is released and false is returned.
                if (this.WoEAnalysis == null)
                {
                    if (!this.UpdateResults(parameters.ParametersWoEViewModel))
                    {
                        this.WoEAnalysisContainer.ReleaseAnalysis();
                        return false;
                    }
                }

                MessageBoxResult sumOutputWarning = MessageBoxResult.Yes;
                if (parameters.Preds_List.Count >= maxPredictorsCompleteResults)
                {
                    // Without the prompt sumOutputWarning stays Yes; answering No here makes the
                    // method return false.
                    sumOutputWarning = ShowErrorMessage(String.Format(Messages.ID_WOE_SHOWALLSUMMARYWARNING, parameters.Preds_List.Count), MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
                }
                if (sumOutputWarning == MessageBoxResult.Yes)
                {
                    // The notice about predictors loaded from a project is informational; the
                    // method still returns true afterwards.
                    if (parameters.AnyPredictorResultsFromProject())
                    {
                        ShowErrorMessage(Messages.IDM_WOE_SUMMARYFORVARIABLESTHATAREUPDATED, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Deploy(object sender, EventArgs e)
        {
            // Rules come from the specifications inside e, so e must be a ViewModelEventArgs.
            SerializedString rules = this.CreateRules(sender, e);
            // An empty string means no predictor produced rules, so deployment is refused.
            // A null result from CreateRules is refused the same way.
            if (rules == null || rules.StringValue == "")
            {
                WoEModel.ShowErrorMessage(Messages.ID_WOE_NORULES_NODEPLOYMENT_ERROR, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                return;
            }
            // The window handle is found by climbing from sender to its enclosing WoEView and
            // reading the container of that view's WoEViewModel, so sender must be a
            // FrameworkElement inside a WoEView.
            object hWnd = ((WoEViewModel)STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<View.WoEView>((FrameworkElement)sender).DataContext).Specifications.WoEAnalysisContainer.ContainerWindowHandle;
            // Both arguments are passed by ref as objects; err goes in holding the rule text.
            object err = rules.StringValue;
            DeployRulesToEnterprise(ref hWnd, ref err);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">Instance of the ViewModel</param>
        /// <param name="e">ViewModelEventArgs</param>
        public void DeploySubset(object sender, System.EventArgs e)
        {
            // The view model is reached through the specifications in e, while the window handle
            // later comes from sender's visual tree.
            var viewModelBase = ((WoEViewSpecifications)((ViewModelEventArgs)e).Parameters).ParametersWoEViewModel;
            if (viewModelBase != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                // Copies the currently selected subset predictors into a new collection so a
                // cancelled dialog can restore them; it is null when no subset collection exists.
                ObservableCollection<PredictorVarInfo> previouslySelectedInCollection = viewModelBase.Specifications.SubsetPredictorsCollection != null ? new ObservableCollection<PredictorVarInfo>(viewModelBase.Specifications.SubsetPredictorsCollection.SelectedItems.ToList()) : null;      
                SelectPredictors subsetListForm = new SelectPredictors();
                // Button captions and the subset dialog state are set before the current list is
                // captured, so that capture reflects the initialized dialog.
                viewModelBase.Specifications.NameAllRulesButton = STATISTICA.Solution.Resources.WoE.Messages.ID_WoE_NameAllRulesButton1;
                viewModelBase.Specifications.NameSubsetRulesButton = STATISTICA.Solution.Resources.WoE.Messages.ID_WoE_NameSubsetRulesButton1;
                viewModelBase.Specifications.InitSubsetPredictorsDialog();
                IList currentlySelectedInCollection = viewModelBase.Specifications.PredictorVarInfoList(false);

                // Need to add existing shortnames because the short name could match one of the original short names
                ShortNameValidationRule.SetExistingShortNames(viewModelBase.Specifications.GetPredsListShorNames());

                subsetListForm.DataContext = viewModelBase;
                // ShowDialog is modal and returns true only when the user confirms; false or null
                // takes the restore path.
                var dialogResult = subsetListForm.ShowDialog();
                if (dialogResult.HasValue && dialogResult.Value)
                {
                    // m_SubsetRules decides the source: the event's specifications with false, or
                    // the view model's Specifications with true.
                    SerializedString rules = subsetListForm.m_SubsetRules ? this.CreateSubsetRules(sender, e) : this.CreateSubsetRulesFromViewModelObject(viewModelBase.Specifications, true);
                    // Only an empty rule string is refused here, with the same message Deploy
                    // uses.
                    if (rules.StringValue == "")
                    {
                        WoEModel.ShowErrorMessage(Messages.ID_WOE_NORULES_NODEPLOYMENT_ERROR, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                        return;
                    }
                    object hWnd = ((WoEViewModel)STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<View.WoEView>((FrameworkElement)sender).DataContext).Specifications.WoEAnalysisContainer.ContainerWindowHandle;

                    object err = rules.StringValue;
                    DeployRulesToEnterprise(ref hWnd, ref err);
                }
                else
                {
                    // On cancel the subset selection is rolled back and the short names edited in
                    // the dialog are written back to the predictor list.
                    viewModelBase.Specifications.RefreshSubsetPredictorsCollection(currentlySelectedInCollection, previouslySelectedInCollection);
                    viewModelBase.Specifications.PutPredsListShorNames(ShortNameValidationRule.GetExistingShortNames());
                }
                // The shared short-name list is cleared after either outcome, so later validation
                // starts without these names.
                ShortNameValidationRule.ClearExistingShortNames();
            }
            else
            {
                // Reached when the view model is missing or no application or input spreadsheet is
                // attached.
                ShowErrorMessage(STATISTICA.Solution.Resources.WoE.Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }
        }

        #endregion IAnalysisDialog

        #region IWoEEvents Members

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandleTitle(object sender, EventArgs e)
        {
            // The title is set only when an input spreadsheet is attached; sender must be the
            // WoEViewModel.
            if (this.WoEAnalysisApplication == null || this.WoEAnalysisInputSS == null)
            {
                return;
            }
            // The spreadsheet's Name becomes the title through SetTitleSpreadsheet.
            WoEViewModel viewModel = (WoEViewModel)sender;
            viewModel.SetTitleSpreadsheet(this.WoEAnalysisInputSS.Name);
        }
        #endregion // IWoEEvents

        #region IWoEWorkspaceEvents Members

        /// <summary>
        /// 
        /// </summary>
        /// <param name="names"></param>
        /// <param name="spr"></param>
        /// <returns></returns>
        internal int[] ListOfSelectedVariables(string[] names, global::STATISTICA.InputSpreadsheet spr)
        {
            // Maps each name to its column index in spr through
            // Funcs.VariableNamesToVariableIndexes.
            return (Funcs.VariableNamesToVariableIndexes(names, spr));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"> Remove one predictor from dependent and independent set.</param>
        /// <param name="e"></param>
        public void DeleteAPredictor(object sender, System.EventArgs e)
        {
            // Any exception during deletion is shown in a message box instead of propagating to
            // the view.
            try
            {
                WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
                if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
                {
                    string m_DeletedVariable;
                    // The predictor to delete is the DataContext of the ListViewItem containing
                    // the clicked element; if there is no such ancestor, nothing happens.
                    ListViewItem listViewItem = STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<ListViewItem>((FrameworkElement)sender);
                    if (listViewItem != null)
                    {
                        m_DeletedVariable = ((PredictorVarInfo)listViewItem.DataContext).Name;

                        // Find the second selection
                        int nextSelection = parameters.Preds_SelectedIndex;
                        // Interaction terms are only removed from the interaction table and do not
                        // trigger a new variable selection.
                        if (parameters.FindVarType(m_DeletedVariable) == PredictorVarInfo.WoEVariableTypes.Interaction)
                        {
                            // Deleting the selected interaction resets the selection to the first
                            // entry; otherwise the earlier selected index is reassigned.
                            if (listViewItem.IsSelected)
                            {
                                nextSelection = 0;
                            }
                            parameters.Interactions.DeleteInteractionRow(parameters.Interactions.FindInteractionterm((PredictorVarInfo)listViewItem.DataContext));
                            parameters.Preds_SelectedIndex = nextSelection;
                        }
                        else
                        {
                            // In some circumstances (e.g., WoE rebin), there may be variables that are
                            // being deleted that don't exist in either the ContPred_List or the CatPred_List.
                            string[] contPredsWithoutDeleted = parameters.ContPreds_NameList != null ? parameters.ContPreds_NameList.Where(ele => ele != m_DeletedVariable).ToArray() : null;
                            // Filtering by name removes every occurrence of the deleted variable;
                            // a null list stays null.
                            string[] catPredsWithoutDeleted = parameters.CatPreds_NameList != null ? parameters.CatPreds_NameList.Where(ele => ele != m_DeletedVariable).ToArray() : null;
                            // Dependents are passed unchanged, and both predictor lists are
                            // converted back to spreadsheet indexes before reselection.
                            this.DealWithNewVariableSelection(
                                sender,
                                e,
                                Funcs.VariableNamesToVariableIndexes(parameters.Dependents_NameList, this.WoEAnalysisInputSS),
                                Funcs.VariableNamesToVariableIndexes(contPredsWithoutDeleted, this.WoEAnalysisInputSS),
                                Funcs.VariableNamesToVariableIndexes(catPredsWithoutDeleted, this.WoEAnalysisInputSS),
                                false);
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                ShowErrorMessage(exc.Message, MessageBoxImage.Exclamation, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MaximizePredictorVariablesList(object sender, System.EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                // Each call flips the expanded state, so two calls restore the original layout.
                parameters.ExpandPredictorsList = !parameters.ExpandPredictorsList;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RebinItemClicked(object sender, System.EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                // Apply Bins is enabled whenever AllRebinPredictors returns false.
                parameters.EnableApplyBins = !parameters.AllRebinPredictors();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UnboundedIntervalsItemClicked(object sender, System.EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            // Only when sender is the predictor currently selected, compared by name, is the
            // global unbounded setting updated to that predictor's UnboundedIntervals value.
            if (parameters != null && sender is PredictorVarInfo && parameters.Preds_List != null && parameters.Preds_SelectedIndex >= 0 && parameters.Preds_List[parameters.Preds_SelectedIndex].Name == ((PredictorVarInfo)sender).Name)
            {
                parameters.RulesUnboundedForContPreds = parameters.Preds_List[parameters.Preds_SelectedIndex].UnboundedIntervals;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AddVariables(object sender, System.EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                int[] m_DeletedVariable = new int[1];
                // Only the first dependent is looked up; the code treats index 0 as a dependent
                // missing from the spreadsheet and stops with a message.
                m_DeletedVariable[0] = Funcs.VariableNamesToVariableIndexes(parameters.Dependents_NameList, this.WoEAnalysisInputSS)[0];
                if (m_DeletedVariable[0] == 0)
                {
                    ShowErrorMessage(STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_DEPENDENTNOTAVAILABLE, MessageBoxImage.None, MessageBoxButton.OK);
                    return;
                }
                List<string> availableForAdd = new List<string>();
                // Spreadsheet variables are numbered from 1, so the loop covers 1 through
                // NumberOfVariables inclusive.
                for (int i = 1; i <= this.WoEAnalysisInputSS.NumberOfVariables; i++)
                {
                    // Names are stripped of formatting before they are compared with the stored
                    // predictor and dependent names.
                    string varName = this.WoEAnalysisInputSS.StripFormatting(this.WoEAnalysisInputSS[i]);
                    // A variable is offered only if it is in none of the continuous, categorical
                    // or dependent lists; the count checks avoid searching a list that holds no
                    // predictors.
                    if (!(parameters.NContPredictors > 0 && parameters.ContPreds_NameList.Contains(varName)))
                    {
                        if (!(parameters.NCatPredictors > 0 && parameters.CatPreds_NameList.Contains(varName)))
                        {
                            if (!(parameters.Dependents_NameList != null && parameters.Dependents_NameList.Contains(varName)))
                            {
                                availableForAdd.Add(varName);
                            }
                        }
                    }
                }

                // When every spreadsheet variable is already in use, an information message is
                // shown and no dialog opens.
                if (availableForAdd.Count == 0)
                {
                    ShowErrorMessage(STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_ALLVARIABLESINDATAINCLUDED, MessageBoxImage.Asterisk, MessageBoxButton.OK);
                    return;
                }

                // which variables to pre-check?
                int[] prevVars = this.ListOfSelectedVariables(availableForAdd.ToArray(), this.WoEAnalysisInputSS);
                // goodTry starts true and is only ever set to true, so the loop body runs once;
                // the catch leaves through break.
                bool goodTry = true;

                do
                {
                    try
                    {
                        object sheet = this.WoEAnalysisInputSS;
                        // Each array reserves availableForAdd.Count slots for the dialog plus room
                        // for the existing indexes copied in afterwards; with 3 available and 2
                        // continuous predictors, the length is 5 and the existing indexes go to
                        // positions 3 and 4.
                        int[] selectedBoth = new int[availableForAdd.Count + parameters.NContPredictors];
                        int[] selectedCat = new int[availableForAdd.Count + parameters.NCatPredictors];
                        int[] setonly1462 = { 0 }, setonly1351 = { 0 };

                        int[] catOutStruct = { 2, 1 };
                        int result = Funcs.InternalSelectVariables2Ex(
                            ref sheet,   	            // InputSpreadSheet
                            Messages.ID_WOE_ADDVNEWARIABLESSELECTIONDIALOGTITLE,	                // dialog title
                            0,	                        // number of required dependent vars, 
                            availableForAdd.Count,	    // max number of required dependent vars
                            selectedBoth,	            // used for each target dependent-independent equation
                            setonly1462,	            // count number of slots for variablea selected by user for each target dependent-independent equation
                            Messages.ID_WOE_CONTINUOUS_PRED,             // Continuous predictor title
                            0,	                        // Number of required continuous variables
                            availableForAdd.Count,	    // Max number of required continuous variables
                            selectedCat,	            // used for each target dependent-categorical equation
                            setonly1351,	            // count number of slots for variablea selected by user for each target dependent-categorical equation
                            Messages.ID_WOE_CATEGORICAL_PRED,            // Name of field 2
                            availableForAdd.Count,	    // number of input boxes
                            catOutStruct,               // output structure containing continuous, categorical counts
                            0,                          // event to process for ActiveX
                            false,                      // don't allow missing data
                            prevVars,                   // was selected
                            0                           // Sets the vatiable atype:  zero (0) for original Input file
                         );

                        // Only a dialog result of 1 applies the selection; any other result leaves
                        // the predictors unchanged.
                        if (result == 1)
                        {
                            // update the selected counts
                            if (parameters.NContPredictors > 0)
                            {
                                parameters.ContPreds_IndexList.CopyTo(selectedBoth, availableForAdd.Count);
                            }
                            if (parameters.NCatPredictors > 0)
                            {
                                parameters.CatPreds_IndexList.CopyTo(selectedCat, availableForAdd.Count);
                            }
                            // Unused dialog slots stay 0, so dropping zeros leaves the new picks
                            // plus the existing predictors; {7,0,0,2,4} becomes {7,2,4}.
                            selectedBoth = selectedBoth.Where(val => val != 0).ToArray();
                            selectedCat = selectedCat.Where(val => val != 0).ToArray();
                            // Reselection runs only if at least one continuous or categorical
                            // index remains, with the current dependent indexes passed unchanged.
                            if (selectedBoth.Length + selectedCat.Length > 0)
                            {
                                this.DealWithNewVariableSelection(sender, e, parameters.Dependents_IndexList, selectedBoth, selectedCat, false);
                            }
                        }
                        else
                        {
                            goodTry = true;
                        }
                    }
                    catch
                    {
                        // Any exception from the dialog or the merge shows a generic failure
                        // message and leaves the loop.
                        ShowErrorMessage(Messages.ID_VARIABLESELECTIONFAILED, MessageBoxImage.None, MessageBoxButton.OK);
                        break;
                    }
                } while (!goodTry);

            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DeleteVariables(object sender, System.EventArgs e)
        {
            WoEViewSpecifications parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (parameters != null && this.WoEAnalysisApplication != null && this.WoEAnalysisInputSS != null)
            {
                int[] m_DeletedVariable = new int[1];
                // As in AddVariables, index 0 for the first dependent is treated as a missing
                // dependent.
                m_DeletedVariable[0] = Funcs.VariableNamesToVariableIndexes(parameters.Dependents_NameList, this.WoEAnalysisInputSS)[0];
                if (m_DeletedVariable[0] == 0)
                {
                    ShowErrorMessage(STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_DEPENDENTNOTAVAILABLE, MessageBoxImage.None, MessageBoxButton.OK);
                    return;
                }
                 
                // generate selected elements
                int pLength = 0, catLength = 0, arrLength = 0;
                // Continuous names come first, then categorical ones: continuous {A,B} and
                // categorical {C} give {A,B,C} and arrLength 3.
                if (parameters.ContPreds_NameList != null)
                    pLength += parameters.ContPreds_NameList.Length;
                if (parameters.CatPreds_NameList != null)
                    catLength += parameters.CatPreds_NameList.Length;
                arrLength = pLength + catLength;
                string[] allActualEntries = new string[arrLength];
                if (pLength > 0)
                    parameters.ContPreds_NameList.CopyTo(allActualEntries, 0);
                if (catLength > 0)
                    parameters.CatPreds_NameList.CopyTo(allActualEntries, pLength);
                int[] selectedToRemoveFromContAndCat = new int[arrLength];
                int[] setOnly = { 0 };
                // Every current predictor, continuous or categorical, is turned into a spreadsheet
                // index for the dialog.
                int[] prevSelected = this.ListOfSelectedVariables(allActualEntries.ToArray(), this.WoEAnalysisInputSS);

                // ugly 'workaround' -- but this routine does modify WoEAnalysis_InputSS 
                object spreadSheet = this.WoEAnalysisInputSS;
                try
                {
                    // The output array has the fixed size arrLength, so its length check fails
                    // only when there are no predictors; otherwise a nonzero dialog result goes
                    // ahead.
                    if (Funcs.InternalSelectVariables1PROCEED(
                         ref spreadSheet,   	    // InputSpreadSheet
                         STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_DELETEVARIABLESSELECTIONDIALOGTITLE,	        // dialog title
                         0,	                    // number of required dependent vars, 0 => no filtering on catgeoty of selection
                         arrLength,	            // number  of input boxes
                         selectedToRemoveFromContAndCat,// output array
                         setOnly,	            // ious return argument -- count number of slots to use in selectedToRemoveFromContAndCat for each target dependent independent equation
                         STATISTICA.Solution.Resources.WoE.Messages.ID_WOE_PREDICTORVARIABLES,             // title for selection dialog
                         prevSelected           // pre-check these selections
                         ) != 0 && selectedToRemoveFromContAndCat.Length != 0
                        )
                    {
                        // Chosen indexes are mapped back to names. Except removes them from each
                        // list and also drops duplicate names among those kept.
                        string[] availableForRemove = Funcs.VariableIndexesToVariableNames(selectedToRemoveFromContAndCat, this.WoEAnalysisInputSS, 0);
                        // A list that had no entries stays null instead of becoming an empty
                        // array.
                        string[] contPredictors = pLength > 0 ? parameters.ContPreds_NameList.Except(availableForRemove).ToArray() : null;
                        string[] catPredictors = catLength > 0 ? parameters.CatPreds_NameList.Except(availableForRemove).ToArray() : null;
                        // The reduced lists are converted back to spreadsheet indexes and
                        // reselected with the dependents unchanged.
                        this.DealWithNewVariableSelection(sender, e, parameters.Dependents_IndexList, 
                            Funcs.VariableNamesToVariableIndexes(contPredictors, this.WoEAnalysisInputSS),
                            Funcs.VariableNamesToVariableIndexes(catPredictors, this.WoEAnalysisInputSS),false);
                    }
                }
                catch
                {
                    // Any exception from the dialog or the reselection shows a generic failure
                    // message.
                    ShowErrorMessage(Messages.ID_VARIABLESELECTIONFAILED, MessageBoxImage.None, MessageBoxButton.OK);
                }
            }
        }
        #endregion
    }
}
