/*
 * Handles changes to the variable selection of a weight-of-evidence analysis, the interactions
 * command, picking of the good and bad codes of the dependent, and checks that saved settings
 * still fit the input spreadsheet. DealWithNewVariableSelection takes three index arrays
 * (dependent, continuous predictors, categorical predictors), rejects non-positive indexes, and
 * counts added and dropped predictors against the names held in the WoEViewSpecifications. After
 * the user confirms, it rebuilds the selection, and predictor results worth keeping travel through
 * a WoEStructsToReconcile stored on par.WoEInfo, which is cleared at the end. SelectCode, shared
 * by GoodCodeSelection and BadCodeSelection, opens a single-code picker on the dependent. The
 * compatibility helpers compare saved names, codes, case count, file name and timestamp with the
 * current spreadsheet, and one reads a WoEViewModel from XML.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using System.Linq;
using System.Collections.Generic;
using STATISTICA;
using System.Xml; //used for loading data to view model reading from XML file.
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        #region Public Methods 

        /// <summary>
        /// Deal with new variables selection
        /// </summary>

        public void DealWithNewVariableSelection(object sender, EventArgs e, int[] FirstarrayVariables, int[] SecondarrayVariables, int[] ThirdarrayVariables, bool bFromVariablesButton)
        {
            // The specification object travels inside the event args; when Parameters is null the
            // method does nothing.
            WoEViewSpecifications par = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (par != null)
            {
                // Starts at Yes, so the selection is applied whenever no confirmation is asked:
                // when grouping is not complete, or when nothing was added or dropped outside the
                // Variables button path.
                MessageBoxResult res = MessageBoxResult.Yes;

                // Both predictor lists empty or null means the last predictor is being removed;
                // the dependent array is not looked at in this case.
                if (SecondarrayVariables == null || (SecondarrayVariables != null && SecondarrayVariables.Length == 0))
                {
                    if (ThirdarrayVariables == null || (ThirdarrayVariables != null && ThirdarrayVariables.Length == 0))
                    {
                        res = ShowErrorMessage(String.Format(Messages.ID_WOE_DELETIONOFLASTPREDICTORWARNING,"\n\t\t"), MessageBoxImage.Exclamation,
                            MessageBoxButton.YesNo);

                        if (res != MessageBoxResult.Yes)
                            return;

                        // On Yes, results and selections are cleared and a fresh view model
                        // replaces the data context, so none of the rebuild below runs.
                        par.ResetResults();
                        par.ResetVariableSelections(true);
                        LoadDataContext(new WoEViewModel());
                        return;

                    }
                }

                int DependentsCount = WoEAnalysisInputSS.NumberOfVariables;
                // Each one-element array counts the positive indexes of its list. A list holding
                // any index of zero or below ends the method with a message, so a count that
                // survives equals the length of its list.
                int[] m_DependentsCount = new int[] { 0 };
                int[] m_cont_preds = new int[] { 0 };
                int[] m_cat_preds = new int[] { 0 };

                WoEMode OldMode = WoEMode.None;

                // Example: {4, 0} counts 4, then the 0 shows the not-available message and returns
                // before par is changed.
                if (FirstarrayVariables != null && FirstarrayVariables.Length != 0)
                {
                    foreach (var i in FirstarrayVariables)
                    {
                        if (i > 0)
                            m_DependentsCount[0]++;
                        else
                        {
                            ShowErrorMessage(Messages.ID_WOE_DEPENDENTNOTAVAILABLE,
                            MessageBoxImage.None, MessageBoxButton.OK);
                            return;
                        }

                    }

                }
                if (SecondarrayVariables != null && SecondarrayVariables.Length != 0)
                {
                    foreach (var i in SecondarrayVariables)
                    {
                        if (i > 0)
                            m_cont_preds[0]++;
                        else
                        {
                            ShowErrorMessage(Messages.ID_WOE_CONTINUOUS_PREDICTOR_NOTAVAILABLE,
                                MessageBoxImage.None, MessageBoxButton.OK);
                            return;
                        }

                    }

                }
                if (ThirdarrayVariables != null && ThirdarrayVariables.Length != 0)
                {
                    foreach (var i in ThirdarrayVariables)
                    {
                        if (i > 0)
                            m_cat_preds[0]++;
                        else
                        {
                            ShowErrorMessage(Messages.ID_WOE_CATEGORICAL_PREDICTOR_NOTAVAILABLE,
                                MessageBoxImage.None, MessageBoxButton.OK);
                            return;
                        }

                    }

                }

                // Three figures for the confirmation text. The added count is new names not in the
                // stored list of their type. PredictorSelectionCount is stored names no longer
                // selected, or every stored name of a type whose new list is empty. The delete
                // count is the number of interactions lost.
                int AddNewPredictorSelectionCount = 0;
                int PredictorSelectionCount = 0;
                int DeletePredictorSelectionCount = 0;

                // Collects the names of the dropped predictors, which are later used to count the
                // interactions that would disappear.
                List<string> PredictorVarNameList = new List<string>();

                // Counting and prompting only happen once grouping has been recalculated;
                // otherwise res stays Yes and the selection is applied silently.
                if (par.IsRecalcGroupsComplete)
                {
                    if (par.NContPredictors > 0)
                    {
                        if (m_cont_preds[0] > 0)
                        {
                            string[] Temp_ContPreds_NameList = new string[SecondarrayVariables.Length];

                            // Indexes are turned back into names so they can be compared with the
                            // stored name list.
                            Temp_ContPreds_NameList = Funcs.VariableIndexesToVariableNames(SecondarrayVariables, WoEAnalysisInputSS);

                            // Null or empty names are dropped before comparing, so they count
                            // neither as added nor as kept.
                            Temp_ContPreds_NameList = Temp_ContPreds_NameList.Where(item => item != null && item != string.Empty).ToArray();

                            // Example: stored {A, B} and new {B, C} give one addition (C) and one
                            // dropped predictor (A), and A goes into PredictorVarNameList.
                            foreach (var v in Temp_ContPreds_NameList)
                            {
                                if (!par.ContPreds_NameList.Contains(v))
                                    AddNewPredictorSelectionCount++;
                            }

                            foreach (var v in par.ContPreds_NameList)
                            {
                                if (!Temp_ContPreds_NameList.Contains(v))
                                {
                                    // A dropped predictor whose name no longer resolves in the
                                    // spreadsheet (index 0) stops the method with the
                                    // not-available message.
                                    int[] var_Idx = Funcs.VariableNamesToVariableIndexes(new string[] { v }, WoEAnalysisInputSS);

                                    if (var_Idx != null && var_Idx.Length >= 1 && var_Idx[0] == 0)
                                    {
                                        ShowErrorMessage(Messages.ID_WOE_CONTINUOUS_PREDICTOR_NOTAVAILABLE,
                                        MessageBoxImage.None, MessageBoxButton.OK);
                                        return;
                                    }

                                    PredictorSelectionCount++;
                                    PredictorVarNameList.Add(v);
                                }
                            }
                        }
                        else if (par.ContPreds_NameList != null)
                        {
                            PredictorSelectionCount += par.ContPreds_NameList.Length;
                            foreach (var v in par.ContPreds_NameList)
                            {
                                PredictorVarNameList.Add(v);
                            }
                        }
                    }
                    else if (m_cont_preds[0] > 0)
                    {
                        AddNewPredictorSelectionCount += m_cont_preds[0];

                    }
                    // Same counting for categorical predictors, against CatPreds_NameList.
                    if (par.NCatPredictors > 0)
                    {
                        if (m_cat_preds[0] > 0)
                        {
                            string[] Temp_CatPreds_NameList = new string[ThirdarrayVariables.Length];

                            Temp_CatPreds_NameList = Funcs.VariableIndexesToVariableNames(ThirdarrayVariables, WoEAnalysisInputSS);

                            Temp_CatPreds_NameList = Temp_CatPreds_NameList.Where(item => item != null && item != string.Empty).ToArray();

                            foreach (var v in Temp_CatPreds_NameList)
                            {
                                if (!par.CatPreds_NameList.Contains(v))
                                    AddNewPredictorSelectionCount++;
                            }

                            foreach (var v in par.CatPreds_NameList)
                            {
                                if (!Temp_CatPreds_NameList.Contains(v))
                                {
                                    int[] var_Idx = Funcs.VariableNamesToVariableIndexes(new string[] { v }, WoEAnalysisInputSS);

                                    if (var_Idx != null && var_Idx.Length >= 1 && var_Idx[0] == 0)
                                    {
                                        ShowErrorMessage(Messages.ID_WOE_CATEGORICAL_PREDICTOR_NOTAVAILABLE,
                                    MessageBoxImage.None, MessageBoxButton.OK);
                                        return;
                                    }

                                    PredictorSelectionCount++;
                                    PredictorVarNameList.Add(v);
                                }

                            }
                        }
                        else if (par.CatPreds_NameList != null)
                        {
                            PredictorSelectionCount += par.CatPreds_NameList.Length;
                            foreach (var v in par.CatPreds_NameList)
                            {
                                PredictorVarNameList.Add(v);
                            }
                        }
                    }
                    else if (m_cat_preds[0] > 0)
                    {
                        AddNewPredictorSelectionCount += m_cat_preds[0];

                    }

                    // Uses the dropped names to count the interactions that would be deleted.
                    DeletePredictorSelectionCount = GetDeletedInteractionsCountUsingGivenList(par, PredictorVarNameList);

                    // From the Variables button a warning is always shown. Deploy, DeployStage1
                    // and Interactions use one message text, and every other status uses the
                    // other. Both texts take the tab and newline pieces plus the three counts.
                    if (bFromVariablesButton)
                    {
                        switch (par.Status)
                        {
                            case WoEMode.Deploy:
                            case WoEMode.DeployStage1:
                            case WoEMode.Interactions:
                                res = ShowErrorMessage(String.Format(Messages.ID_WOE_VARIABLESELECTIONWARNING_DEOPLOYSTAGE1,"\t", "\n\n", "\n\n",
                                "\n\n", "\n    ",
                                AddNewPredictorSelectionCount, "\n    ", PredictorSelectionCount, DeletePredictorSelectionCount, "\n\n"), MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
                                break;
                            case WoEMode.DeployStage2:
                            default:
                                res = ShowErrorMessage(String.Format(Messages.ID_WOE_VARIABLESELECTIONWARNING2,"\t", "\n\n", "\n\n",
                                "\n\n", "\n    ",
                                AddNewPredictorSelectionCount, "\n    ", PredictorSelectionCount, DeletePredictorSelectionCount, "\n\n"), MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
                                break;
                        }

                    }
                    else
                    {
                        // Otherwise a warning appears only when something changes. Additions take
                        // precedence over drops, and with no change at all res stays Yes and no
                        // prompt appears.
                        if (AddNewPredictorSelectionCount > 0)
                        {
                            res = ShowErrorMessage(String.Format(Messages.ID_WOE_ADDVARIABLEWARNING,"\t", "\n\n", "\n\n", AddNewPredictorSelectionCount, "\n\n"), MessageBoxImage.Exclamation,
                                MessageBoxButton.YesNo);
                        }
                        else if (PredictorSelectionCount > 0 || DeletePredictorSelectionCount > 0)
                        {
                            res = ShowErrorMessage(String.Format(Messages.ID_WOE_DELETEVARIABLEWARNING, "\t", "\n\n", "\n\n", PredictorSelectionCount, DeletePredictorSelectionCount, "\n\n"), MessageBoxImage.Exclamation,
                                MessageBoxButton.YesNo);
                        }
                    }

                }



                // Any answer but Yes leaves par exactly as it was.
                if (res == MessageBoxResult.Yes)
                {
                    // Predictor flags are saved here and restored as the last step, after the
                    // selection and results have been rebuilt.
                    par.BackupPredictorFlagsForReconcile();

                    string m_DependentName = string.Empty;
                    int[] m_TempContVariableIDList = null;
                    int[] m_TempCatVariableIDList = null;

                    if (par.Dependents_NameList != null)
                    {
                        // The old dependent name is kept so a change of dependent can be detected
                        // after the new names are resolved.
                        m_DependentName = par.Dependents_NameList[0];
                    }

                    // Full copies of the three lists, since the counts equal the array lengths
                    // once the checks above have passed.
                    int[] m_TempDependentVariableIDs = new int[m_DependentsCount[0]];
                    int[] m_TempContVariableIDs = new int[m_cont_preds[0]];
                    int[] m_TempCarVariableIDs = new int[m_cat_preds[0]];

                    for (int i = 0; i < m_DependentsCount[0]; i++)
                    {
                        m_TempDependentVariableIDs[i] = FirstarrayVariables[i];
                    }
                    for (int i = 0; i < m_cont_preds[0]; i++)
                    {
                        m_TempContVariableIDs[i] = SecondarrayVariables[i];
                    }

                    for (int i = 0; i < m_cat_preds[0]; i++)
                    {
                        m_TempCarVariableIDs[i] = ThirdarrayVariables[i];
                    }

                    // The status before the rebuild, used at the end to choose the final status.
                    OldMode = par.Status;

                    par.VarsSelected = false;

                    // Any running analysis is released before its inputs are replaced.
                    if (WoEAnalysisContainer != null)
                        WoEAnalysisContainer.ReleaseAnalysis();

                   

                    // A fresh reconcile container collects the results and IDs that should survive
                    // the rebuild; it is cleared once the rebuild is done.
                    par.WoEInfo.m_WoEStructsToReconcile = new WoEStructsToReconcile();

                    // Runs only if a dependent existed, a predictor list exists and grouping is
                    // complete. A stored predictor keeps its results when its name is in its
                    // type's stored list and its ID was not just selected under the other type.
                    // Predictors with no results are skipped.
                    if (!string.IsNullOrEmpty(m_DependentName) && par.Preds_List != null && par.IsRecalcGroupsComplete)
                    {
                        foreach (PredictorVarInfo varInfo in par.Preds_List)
                        {
                            PredictorResults m_PredictorResults = par.GetPredictorResults(varInfo.Name);

                            if (par.ContPreds_NameList != null && varInfo.VarType == PredictorVarInfo.WoEVariableTypes.Continuous)
                            {
                                foreach (var var in par.ContPreds_NameList)
                                {
                                    // A continuous predictor now chosen as categorical fails this
                                    // test, so its continuous results are not carried over.
                                    if (var == varInfo.Name && !m_TempCarVariableIDs.Contains(varInfo.i_VarID))
                                    {
                                        if (m_PredictorResults == null)
                                        {
                                            break;
                                        }
                                        par.WoEInfo.m_WoEStructsToReconcile.RetainExistingPredictorVariableStructures(varInfo, m_PredictorResults);
                                        break;
                                    }
                                }
                            }
                            if (par.CatPreds_NameList != null && varInfo.VarType == PredictorVarInfo.WoEVariableTypes.Categorical)
                            {
                                foreach (var var in par.CatPreds_NameList)
                                {
                                    if (var == varInfo.Name && !m_TempContVariableIDs.Contains(varInfo.i_VarID))
                                    {
                                        if (m_PredictorResults == null)
                                        {
                                            break;
                                        }
                                        par.WoEInfo.m_WoEStructsToReconcile.RetainExistingPredictorVariableStructures(varInfo, m_PredictorResults);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Only the first dependent index is stored, both in the reconcile container
                    // (when grouping is complete) and in par.
                    if (m_DependentsCount[0] > 0)
                    {
                        if (par.IsRecalcGroupsComplete)
                        {
                            par.WoEInfo.m_WoEStructsToReconcile.DepVarID = new int[m_DependentsCount[0]];
                            par.WoEInfo.m_WoEStructsToReconcile.DepVarID[0] = FirstarrayVariables[0];
                        }
                        par.Dependents_IndexList = new int[m_DependentsCount[0]];
                        par.Dependents_IndexList[0] = FirstarrayVariables[0];
                        par.Dependents_NameList = new string[m_DependentsCount[0]];

                        // Names are re-resolved from the spreadsheet, replacing the array
                        // allocated just above.
                        par.Dependents_NameList = Funcs.VariableIndexesToVariableNames(par.Dependents_IndexList, WoEAnalysisInputSS);

                        // A different dependent clears the old name, which turns off the second
                        // retention pass further down.
                        if (m_DependentName != par.Dependents_NameList[0])
                        {
                            m_DependentName = string.Empty;
                        }
                        par.DependentsDisplay = par.Dependents_NameList[0];

                    }

                    // With grouping complete, the reconcile container keeps the full new ID lists,
                    // while ResetVariables receives only the IDs not in the old lists. Example:
                    // old continuous {2, 5} and new {5, 7} store {5, 7} and pass {7}.
                    if (par.IsRecalcGroupsComplete)
                    {
                        if (par.ContPreds_IndexList != null)
                        {
                            int[] m_OldContPreds = par.ContPreds_IndexList;
                            int[] m_IntersectionOfContVars = null;

                            m_TempContVariableIDList = m_TempContVariableIDs;
                            // Each shared ID is then filtered out of the copy one by one, leaving
                            // only the newly chosen IDs.
                            m_IntersectionOfContVars = m_TempContVariableIDs.Intersect(m_OldContPreds).ToArray();
                            par.WoEInfo.m_WoEStructsToReconcile.ContPredID = m_TempContVariableIDs;

                            for (int indx = 0; indx < m_IntersectionOfContVars.Length; indx++)
                                m_TempContVariableIDList = m_TempContVariableIDList.Where(val => val != m_IntersectionOfContVars[indx])
            .ToArray();
                        }
                        else
                        {
                            m_TempContVariableIDList = m_TempContVariableIDs;
                            par.WoEInfo.m_WoEStructsToReconcile.ContPredID = m_TempContVariableIDList;
                        }
                        // Same split for categorical IDs.
                        if (par.CatPreds_IndexList != null)
                        {
                            int[] m_OldCatPreds = par.CatPreds_IndexList;
                            int[] m_IntersectionOfCatVars = null;

                            m_TempCatVariableIDList = m_TempCarVariableIDs;
                            m_IntersectionOfCatVars = m_TempCarVariableIDs.Intersect(m_OldCatPreds).ToArray();
                            par.WoEInfo.m_WoEStructsToReconcile.CatPredID = m_TempCarVariableIDs;
                            for (int indx = 0; indx < m_IntersectionOfCatVars.Length; indx++)
                                m_TempCatVariableIDList = m_TempCatVariableIDList.Where(val => val != m_IntersectionOfCatVars[indx])
            .ToArray();

                        }
                        else
                        {
                            m_TempCatVariableIDList = m_TempCarVariableIDs;
                            par.WoEInfo.m_WoEStructsToReconcile.CatPredID = m_TempCatVariableIDList;
                        }

                        ResetVariables(par, m_TempContVariableIDList, m_TempCatVariableIDList);

                    }
                    else
                    {
                        // Without complete grouping, ResetVariables receives the full new lists
                        // and the reconcile container gets no predictor IDs.
                        ResetVariables(par, m_TempContVariableIDs, m_TempCarVariableIDs);
                    }

                    // Only when par.UpdatePredictors is set are the results recalculated and
                    // reconciled; the flag is cleared once the rebuild is done.
                    if (par.UpdatePredictors)
                    {
                        // Status is set to None before Recalc. Afterwards every current predictor
                        // name is merged into NewlyAddedPredictors, and the HashSet keeps each
                        // name once.
                        if (par.NCatPredictors + par.NContPredictors > 0)
                        {
                            par.Status = WoEMode.None;
                            Recalc(sender, e);
                            HashSet<string> newlyAddedPredictors = new HashSet<string>(par.NewlyAddedPredictors);
                            if(par.NCatPredictors > 0)
                            {
                                newlyAddedPredictors.UnionWith(par.CatPreds_NameList);
                            }
                            if (par.NContPredictors > 0)
                            {
                                newlyAddedPredictors.UnionWith(par.ContPreds_NameList);
                            }
                            par.NewlyAddedPredictors = newlyAddedPredictors.ToList();

                        }


                        // A second retention pass after Recalc. It is skipped when the dependent
                        // changed, and it takes results from par.GetPredictorResults without the
                        // null check of the first pass.
                        if (!string.IsNullOrEmpty(m_DependentName) && par.Preds_List != null && par.IsRecalcGroupsComplete)
                        {
                            foreach (PredictorVarInfo varInfo in par.Preds_List)
                            {
                                if (par.ContPreds_NameList != null && varInfo.VarType == PredictorVarInfo.WoEVariableTypes.Continuous)
                                {
                                    foreach (var var in par.ContPreds_NameList)
                                    {
                                        if (var == varInfo.Name)
                                        {
                                            par.WoEInfo.m_WoEStructsToReconcile.RetainExistingPredictorVariableStructures(varInfo, par.GetPredictorResults(varInfo.Name));
                                            break;
                                        }
                                    }
                                }
                                if (par.CatPreds_NameList != null && varInfo.VarType == PredictorVarInfo.WoEVariableTypes.Categorical)
                                {
                                    foreach (var var in par.CatPreds_NameList)
                                    {
                                        if (var == varInfo.Name)
                                        {
                                            par.WoEInfo.m_WoEStructsToReconcile.RetainExistingPredictorVariableStructures(varInfo, par.GetPredictorResults(varInfo.Name));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The reconcile container now holds the full continuous and categorical ID
                        // lists, which are applied to par.
                        ResetVariables(par, par.WoEInfo.m_WoEStructsToReconcile.ContPredID, par.WoEInfo.m_WoEStructsToReconcile.CatPredID);

                        if (WoEAnalysisContainer != null)
                            WoEAnalysisContainer.ReleaseAnalysis();

                        // The results list is rebuilt in DeployStage2.
                        par.Status = WoEMode.DeployStage2;

                        // One PredictorResults per entry of Preds_IndexList, in that order,
                        // matched by the name at the same position in Preds_NameList. Reconciled
                        // results are reused when present; otherwise an empty one is created.
                        par.PredictorResults_List = new List<PredictorResults>();
                        for (int c = 0; c < par.Preds_IndexList.Length; c++)
                        {
                            PredictorResults results = null;
                            if (par.m_WoEInfo.m_WoEStructsToReconcile != null)
                            {
                                if (par.m_WoEInfo.m_WoEStructsToReconcile.ContainsResults(par.Preds_NameList[c]))
                                {
                                    results = par.m_WoEInfo.m_WoEStructsToReconcile.GetPredictorResults(par.Preds_NameList[c]);
                                }
                                else
                                {
                                    results = new PredictorResults();
                                }
                            }
                            else
                            {
                                results = new PredictorResults();
                            }

                            // Each result is tied to the current view model before being added.
                            results.InitViewModel(par.ParametersWoEViewModel);

                            par.PredictorResults_List.Add(results);

                        }

                        // Grouping is marked complete before UpdateResults runs on the rebuilt
                        // list.
                        par.IsRecalcGroupsComplete = true;
                        UpdateResults(par.ParametersWoEViewModel);

                        Interactions interactions = null;
                        Dictionary<string, StaDocCollection> wbCollectionNames = null;
                        // Interactions kept in the reconcile container are narrowed by
                        // GetPossibleInteractions, stored on par, and then redeployed for
                        // DeployStage2. wbCollectionNames starts null and is passed by reference.
                        ViewModel.Interactions m_Interactions = GetPossibleInteractions(par.WoEInfo.m_WoEStructsToReconcile.GetInteractions(), par);
                        par.Interactions = m_Interactions;
                        interactions = new Interactions(this, par.ParametersWoEViewModel);
                        interactions.UpdateInteractionsDeploy(ref wbCollectionNames, WoEMode.DeployStage2);
                    }
                    // Clearing the reconcile container here means no later call sees stale results
                    // from this rebuild.
                    par.VarsSelected = true;

                    par.UpdatePredictors = false;

                    if (par.WoEInfo.m_WoEStructsToReconcile != null)
                    {
                        par.WoEInfo.m_WoEStructsToReconcile = null;
                    }

                    par.RefreshNewlyAddedPredictorsList();
                    // EditStage1 moves on to EditStage2 and DeployStage1 to DeployStage2. Any
                    // other earlier status is put back, which replaces the DeployStage2 set during
                    // the rebuild.
                    if(OldMode == WoEMode.EditStage1)
                        par.Status = WoEMode.EditStage2;
                    else if (OldMode == WoEMode.DeployStage1)
                        par.Status = WoEMode.DeployStage2;
                    else
                        par.Status = OldMode;

                    // Restores the predictor flags saved before the rebuild began.
                    par.RestorePredictorFlagsAfterReconcile();

                   

                }
            }
        }
        /// <summary>
        /// Interactions method
        /// </summary>

        public void Interactions(object sender, EventArgs e)
        {
            // The specification object is taken from the event args, as in the other handlers.
            WoEViewSpecifications par = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            // When par says interactions cannot be created, a warning naming the selected
            // predictor is shown and nothing else happens.
            if (!par.CanCreateInteractions())
            {
                Model.ShowErrorMessage(String.Format(Messages.ID_WOE_LESSTHANTWOGROUPEDPREDICTORS, par.WoEInfo.SelectedPredictorName),
                    MessageBoxImage.Exclamation, MessageBoxButton.OK);
                return;
            }

            // Casting to object makes this a plain reference test against null. With no analysis
            // yet, results are computed first, and on failure the container is released and the
            // dialog is not opened.
            if ((object)WoEAnalysis == null)
            {
                if (!UpdateResults(par.ParametersWoEViewModel))
                {
                    WoEAnalysisContainer.ReleaseAnalysis();
                    return;
                }
            }
            // The interactions dialog is built on the current view model and shown.
            Interactions interactions = new Interactions(this, par.ParametersWoEViewModel);
            interactions.ShowInteractions(sender, true);
        }
        /// <summary>
        /// Select code
        /// </summary>
        private void SelectCode(object sender, EventArgs e, int flag)
        {
            // flag 1 selects the bad code and flag 2 selects the good code; nothing happens while
            // the status is None.
            WoEViewSpecifications par = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (par.Status == WoEMode.None)
                return;

            if (par != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                object o = WoEAnalysisInputSS;

                // The picker works on the first dependent variable only.
                int dependentVarIndex = par.Dependents_IndexList[0];

                // AutoMinimize is switched off while the picker is open, and the saved value is
                // put back afterwards whether or not a code was chosen.
                bool bJade = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;

                // The code currently held for the side being edited, used to tell whether the pick
                // changed anything.
                string pDefaultCode = (flag == 1) ? par.BadCode : par.GoodCode;
                int[] pDefaultAbsolute = new int[1];

                // With no current code for this side, SelectDefaultCodes is asked to fill
                // defaults, with the good flag true for flag 2 and the bad flag true for flag 1.
                if (pDefaultCode == "")
                    SelectDefaultCodes(par, (flag == 2), (flag == 1));

                object str = "";
                // A return of 0 is treated as a completed pick, and the chosen code comes back in
                // str. The int.MinValue and int.MaxValue pair is passed as the allowed range.
                if (Funcs.SingleCodeSelection(ref o, 0, Messages.ID_WOE_SELECTCODES, 0, dependentVarIndex,
                    int.MinValue, int.MaxValue, pDefaultAbsolute, ref str) == 0)
                {
                    // Nothing is stored when the pick equals the current code, compared
                    // case-sensitively.
                    if (String.Compare(pDefaultCode, (string)str) != 0)
                    {
                        if (flag == 1)
                        {
                            par.BadCode = (string)str;
                            // Choosing one side while the other is empty fills the other from
                            // GetTheOnlyOtherCode.
                            if (string.IsNullOrEmpty(par.GoodCode))
                            {
                                par.GoodCode = GetTheOnlyOtherCode(par, (string)str);
                            }
                        }
                        else if (flag == 2)
                        {
                            par.GoodCode = (string)str;
                            if (string.IsNullOrEmpty(par.BadCode))
                            {
                                par.BadCode = GetTheOnlyOtherCode(par, (string)str);
                            }
                        }
                    }
                }

                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = bJade;
            }
            else
            {
                // Without an application or input spreadsheet, only the no-input message is shown.
                ShowErrorMessage(Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Good code selection
        /// </summary>
        public void GoodCodeSelection(object sender, EventArgs e)
        {
            // Good code uses flag 2.
            SelectCode(sender, e, 2);

        }
        /// <summary>
        /// Bad code selection
        /// </summary>
        public void BadCodeSelection(object sender, EventArgs e)
        {
            // Bad code uses flag 1.
            SelectCode(sender, e, 1);
        }


        #endregion

        #region 6.1 Compatibility Methods

        /// <summary>
        /// This returns whether the saved dependent and predictor names all resolve in the current
        /// spreadsheet. nCasesMatch stays null when the case count was not compared, which
        /// happens when the setup is inconsistent or the saved NCases is 0. Any exception makes the
        /// result false.
        /// </summary>
        private bool CheckWoEVariablesAndCaseCountWithInputSpreadsheet(WoEViewSpecifications parameters,
            out bool? nCasesMatch)
        {
            bool IsConsistent = false;
            nCasesMatch = null;

            try
            {
                if (parameters != null)
                {
                    IsConsistent = true;

                    int[] DepVarsIndx = null;

                    if (parameters.Dependents_NameList != null)
                    {

                        DepVarsIndx = Funcs.VariableNamesToVariableIndexes(parameters.Dependents_NameList, WoEAnalysisInputSS);

                        // Only the first dependent name is checked; an index of 0 means the name
                        // did not resolve.
                        if (DepVarsIndx[0] == 0)
                            IsConsistent = false;
                    }

                    if (IsConsistent && parameters.ContPreds_IndexList != null && parameters.ContPreds_NameList != null)
                    {
                        int[] contPreds = null;

                        contPreds = Funcs.VariableNamesToVariableIndexes(parameters.ContPreds_NameList, WoEAnalysisInputSS);
                        // The loop runs over the stored index count but reads the resolved array.
                        // Should the name list be shorter, the IndexOutOfRangeException lands in
                        // the catch and the result is false.
                        for (int i = 0; i < parameters.ContPreds_IndexList.Length; i++)
                        {
                            if (contPreds[i] == 0)
                                IsConsistent = false;
                        }
                    }

                    if (IsConsistent && parameters.CatPreds_IndexList != null && parameters.CatPreds_NameList != null)
                    {
                        int[] catPreds = Funcs.VariableNamesToVariableIndexes(parameters.CatPreds_NameList, WoEAnalysisInputSS);
                        for (int i = 0; i < parameters.CatPreds_IndexList.Length; i++)
                        {
                            // The categorical check stops at the first unresolved name.
                            if (catPreds[i] == 0)
                            {
                                IsConsistent = false;
                                break;
                            }
                        }
                    }

                    if (IsConsistent && parameters.NCases != 0)
                    {
                        if (parameters.NCases == WoEAnalysisInputSS.NumberOfCases)
                        {
                            nCasesMatch = true;
                        }
                        else
                        {
                            nCasesMatch = false;
                        }
                    }
                }
            }
            catch
            {
                IsConsistent = false;
            }
            return IsConsistent;
        }
        /// <summary>
        /// Returns 0 when both codes are found among the dependent's text labels, or when there is
        /// no dependent or no labels. It returns 1 when the good code is missing but the bad one is
        /// found, 2 when the good one is found but the bad one is missing, and 3 when both are
        /// missing or the dependent name does not resolve.
        /// </summary>
        private int CheckDependentVariableCodesWithInputSpreadsheet(WoEViewSpecifications parameters)
        {
            int ReturnValue = 0;

            if (parameters != null && parameters.Dependents_NameList != null)
            {
                int[] DepVarsIndx = Funcs.VariableNamesToVariableIndexes(parameters.Dependents_NameList, WoEAnalysisInputSS);

                if (DepVarsIndx[0] != 0)
                {
                    // Only the second returned label array is used for matching.
                    WoEAnalysisInputSS.VariableTextLabels(DepVarsIndx[0], out Array recvars, out Array freecvars, out Array fmcvars);

                    List<string> sstextvalues_0 = freecvars != null ? freecvars.Cast<string>().ToList() : null;
                    if (sstextvalues_0 != null)
                    {
                        for (int i = 0; i < sstextvalues_0.Count; i++)
                        {
                            // Formatting is stripped, then quotes and surrounding spaces are
                            // trimmed. For example, a label "Bad " in quotes becomes Bad.
                            string sCode = WoEAnalysisInputSS.StripFormatting(sstextvalues_0[i]);
                            sstextvalues_0[i] = sCode.Trim('"').Trim();
                        }

                        string TrimmedGoodCode = parameters.GoodCode.Trim('"').Trim();
                        string TrimmedBadCode = parameters.BadCode.Trim('"').Trim();

                        // The good code is matched ignoring case.
                        int index = sstextvalues_0.FindIndex(delegate (string x)
                        {
                            return x.Equals(TrimmedGoodCode, StringComparison.OrdinalIgnoreCase);
                        });
                        if (index != -1)
                        {
                            // Once the good code is found, the bad code is matched with IndexOf,
                            // which is case-sensitive. When the good code is missing, the bad code
                            // is matched ignoring case.
                            index = sstextvalues_0.IndexOf(TrimmedBadCode);
                        }
                        else
                        {
                            ReturnValue = 1;
                            index = sstextvalues_0.FindIndex(delegate (string x)
                            {
                                return x.Equals(TrimmedBadCode, StringComparison.OrdinalIgnoreCase);
                            });
                        }
                        if (index == -1)
                        {
                            if (ReturnValue == 1)
                            {
                                ReturnValue = 3;
                            }
                            else if(ReturnValue == 0)
                            {
                                ReturnValue = 2;
                            }
                        }

                    }
                }
                else
                {
                    ReturnValue = 3;
                }
            }

            return ReturnValue;
        }
        /// <summary>
        /// Returns false for null parameters. Otherwise it returns true unless both file names are
        /// set and either differ or the saved timestamp differs from the file's current
        /// LastWriteTime. When either name is empty, nothing is compared and the result is true.
        /// </summary>
        private bool CheckDataFileNameAndTimeStamp(WoEViewSpecifications parameters)
        {
            bool isConsistent = false;

            if (parameters != null)
            {
                isConsistent = true;

                if (!string.IsNullOrEmpty(((Spreadsheet)WoEAnalysisInputSS).FullName) && !string.IsNullOrEmpty(parameters.InputDataFullName))
                {
                    if (((Spreadsheet)WoEAnalysisInputSS).FullName == parameters.InputDataFullName)
                    {
                        FileInfo fileInfo = new FileInfo(parameters.InputDataFullName);
                        if (parameters.InputDataTimeStamp != fileInfo.LastWriteTime)
                        {
                            isConsistent = false;
                        }
                    }
                    else
                    {
                        isConsistent = false;
                    }
                }

            }
            return isConsistent;
        }


        /// <summary>
        /// Reads a WoEViewModel from the stream's current position with XmlSerializer. NewWoEParams
        /// becomes null if the root object is not a WoEViewModel, and malformed XML makes
        /// Deserialize throw InvalidOperationException. The stream is neither closed nor rewound
        /// here.
        /// </summary>
        private void CreateViewModelFromFileStream(FileStream fs, ref WoEViewModel NewWoEParams)
        {
            var reader = new XmlSerializer(typeof(WoEViewModel));
            NewWoEParams = reader.Deserialize(fs) as WoEViewModel;
        }

       
        #endregion 
    }

    
}
