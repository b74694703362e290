using AlreRen.STATISTICA.NET.Include;
using Support = AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using STABTrees;
using STARandomForest;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : ObservableCollection<CMarginalAnalysis>
    {       
        // Marginal Statistics BoostedTree Analysis
        private void DoBoostedTreeMarginalAnalysis(List<CVariable> lVars, List<CMarginalAnalysis> lMarVars, MainViewModel Parameters)
        {
            Boolean bFault = false;
            String sExp = "";
            ProgressBar PBdailog = new ProgressBar();
            PBdailog.DataContext = Parameters;
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            // Progress runs from 1 up to the total of new candidates plus previously fitted
            // marginal variables; each analysis that runs adds one.
            Parameters.MaximumlableProgress = lVars.Count + lMarVars.Count;
            var wih = new WindowInteropHelper(PBdailog) { Owner = Parameters.ContainerHWnD };
            // The predictor lists are rebuilt from scratch on every run; stale names left here
            // would be included in every candidate model.
            ClearLists();
            if (Parameters.StepwiseAnalysisVariables.Count > 0)
            {
                ParseExistingStepwiseVars(Parameters);
            }

            global::STATISTICA.Analysis pAna = null;
            global::STATISTICA.InputSpreadsheet pSpr = null;
            pSpr = Parameters.SS;
            Parameters.Sample = SMBResource.ID_KEYWORDFULL;
            // With MarginalRun equal to 1 the sample size is checked first; a cleared Check aborts
            // the run before any analysis starts, and a subset spreadsheet may replace the full
            // one.
            if (Parameters.MarginalRun == 1)
            {
                var Check = true;
                if (Parameters.CheckSampleSize(ref Check, true))
                {
                    if (!Check) return;
                    GetSubset(ref pSpr, Parameters);
                }
                if (!Check) return;
            }
            var boostedTreeThread = new Thread(() =>
            {
                // The whole loop runs through Dispatcher.Invoke, so the COM analyses execute on
                // the UI thread of the progress dialog; the worker thread only hands the work over
                // and then closes the dialog once the work returns.
                PBdailog.Dispatcher.Invoke(
                 new Action(
                     delegate ()
                     {
                         foreach (CVariable lVar in lVars)
                         {
                             if (Parameters.StopProcess)
                             {
                                 break;
                             }
                             else
                             {
                                 Parameters.lableProgress += 1; 
                                 // The analysis starts at the startup dialog; the tree type must
                                 // be set there before the first Run moves it to the specification
                                 // dialog cast on the next line.
                                 pAna = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.SCSSpSTATtrees, pSpr);
                                 var MarginalDialog = (BTreesStartup)pAna.Dialog;
                                 MarginalDialog.TreeAnalysis = Parameters.BoostedTreeRegression ? STABTrees.TypeOfTreeAnalysis.treaRegression : STABTrees.TypeOfTreeAnalysis.treaClassification;
                                 pAna.Run();
                                 var lDialog = (BTreesSpecification)pAna.Dialog;
                                 try
                                 {                                
                                     if (!lVar.m_bIsCategorical)
                                     {
                                            sCont.Insert(sCont.Count, lVar.m_sVarName);
                                            VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                            sCont.RemoveAt(sCont.Count - 1);
                                        }
                                     else
                                     {
                                            sCat.Insert(sCat.Count, lVar.m_sVarName);
                                            VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                            sCat.RemoveAt(sCat.Count - 1);                                         
                                     }
                                     VarFunc.SetBoostedTreeAnalysisOptions(ref lDialog, VariablesString, pSpr.NumberOfCases, Parameters);
                                     // A Run result of 1 is taken as success; any other value adds
                                     // no row and records no fault for this candidate.
                                     if (pAna.Run() == 1)
                                     {
                                         var lResults = (BTreesResults)pAna.Dialog;
                                         var MarVar = new CMarginalAnalysis();
                                         MarVar.m_iVarNo = lVar.VariableNo;
                                         MarVar.m_sVarName = lVar.m_sVarName;
                                         MarVar.m_sEffect = lVar.VariableType;
                                         CreateTreeResults(lResults, MarVar, Parameters);
                                         Add(MarVar);
                                     }
                                 }
                                 catch (Exception ex)
                                 {
                                     // Failures are collected per variable and reported together
                                     // after the loop instead of stopping the remaining
                                     // candidates.
                                     bFault = true;
                                     sExp = sExp + lVar.m_sVarName + ": " + ex.Message + " ";
                                 }
                                 finally
                                 {
                                     // The analysis is stepped back from its results dialog before
                                     // it is released, and it is released whether or not the
                                     // candidate failed, so one failing variable does not leave an
                                     // open analysis behind.
                                     if (pAna != null)
                                     {
                                        if (pAna.Dialog is BTreesResults)
                                        {
                                            pAna.GoBack();
                                        }
                                        CleanUpAnalysis(ref pAna);
                                     }
                                 }
                             }
                         }
                         if (bFault) MessageBox.Show(sExp);
                         // Marginal variables already in the list are parsed into maCont and maCat
                         // so the extended analysis refits them against the same stepwise model;
                         // lLev is cleared first because it is indexed in step with maCat.
                         if (lMarVars.Count > 0)
                         {
                             lLev.Clear();
                             ParseExisitingMarginalVars(lMarVars);
                         }
                         DoExtendedBoostedTreeMarginalAnalysis(pSpr, Parameters);                         
                         // Warnings about changed data are turned off once the analyses that may
                         // have altered the input spreadsheet are finished.
                         Parameters.ContainerAnalysis.WarnOnDataChange = false;
                     }));
                PBdailog.Dispatcher.Invoke(new Action(delegate () { PBdailog.Close(); }));
            });
            boostedTreeThread.Start();
            // The progress dialog is shown modally here; the worker queues the loop onto its
            // dispatcher, so ShowDialog returns only after the close call the worker posts when
            // all candidates are done.
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.ShowDialog();         
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.Topmost = true;
        }

        /// <summary>
        /// Refits every previously accepted marginal variable, continuous ones first and then
        /// categorical ones; each is added to the model lists for one analysis and removed again in
        /// finally, so the lists return to the stepwise predictors even when a fit throws.
        /// </summary>
        private void DoExtendedRandomForestMarginalAnalysis(global::STATISTICA.InputSpreadsheet pSpr,MainViewModel Parameters)
        {
            global::STATISTICA.Analysis pAna = null;
            Boolean bFault = false;
            String sExp = "";
            for (int jCat = 0; jCat < maCont.Count; jCat++)
            {
                if (Parameters.StopProcess)
                {
                    break;
                }
                else
                {                  
                    Parameters.lableProgress += 1;                    
                    pAna = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.SCSSpSTATmarginalForestTree, pSpr);
                    var MarginalDialog = (RandomForestStartup)pAna.Dialog;
                    MarginalDialog.TreeAnalysis = Parameters.RandomForestRegression ? STARandomForest.TypeOfTreeAnalysis.treaRegression : STARandomForest.TypeOfTreeAnalysis.treaClassification;
                    pAna.Run();
                    var lDialog = (RandomForestSpecification)pAna.Dialog;
                    sCont.Insert(sCont.Count, maCont[jCat]);
                    VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                    try
                    {
                        VarFunc.SetRandomForestAnalysisOptions(ref lDialog, VariablesString, pSpr.NumberOfCases, Parameters);
                        if (pAna.Run() == 1)
                        {
                            var lResults = (RandomForestResults)pAna.Dialog;
                            // The variable number is looked up by name in the current spreadsheet,
                            // since only the name was kept in maCont; the first matching index is
                            // used.
                            var iVariable = VarFunc.VariableNamesToVariableIndexes(maCont[jCat], pSpr);
                            var MarVar = new CMarginalAnalysis();
                            MarVar.m_iVarNo = iVariable[0];
                            MarVar.m_sVarName = maCont[jCat];
                            MarVar.m_sEffect = SMBResource.ID_CONTINUOUS_PREDICTOR;
                            CreateTreeResults(lResults, MarVar, Parameters);
                            Add(MarVar);
                        }
                    }               
                    catch (Exception ex)
                    {
                        bFault = true;
                        sExp = sExp + maCont[jCat] + ": " + ex.Message + " ";
                    }
                    finally
                    {
                        if (pAna != null)
                        {
                            if (pAna.Dialog is RandomForestResults)
                            {
                                pAna.GoBack();
                            }
                            CleanUpAnalysis(ref pAna);
                        }
                        // Removal sits in finally because the insert happened before the try;
                        // skipping it on an exception would leak this variable into every later
                        // model.
                        sCont.RemoveAt(sCont.Count-1);                        
                    }
                }
            }
            for (int j = 0; j < maCat.Count; j++)
            {
                if (Parameters.StopProcess)
                {
                    break;
                }
                else
                {
                    Parameters.lableProgress += 1;
                    pAna = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.SCSSpSTATmarginalForestTree, pSpr);
                    var MarginalDialog = (RandomForestStartup)pAna.Dialog;
                    MarginalDialog.TreeAnalysis = Parameters.RandomForestRegression ? STARandomForest.TypeOfTreeAnalysis.treaRegression : STARandomForest.TypeOfTreeAnalysis.treaClassification; 
                    pAna.Run();
                    var lDialog = (RandomForestSpecification)pAna.Dialog;
                    sCat.Insert(sCat.Count, maCat[j]);
                    VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                    try
                    { 
                        VarFunc.SetRandomForestAnalysisOptions(ref lDialog, VariablesString, pSpr.NumberOfCases, Parameters);
                        if (pAna.Run() == 1)
                        {
                            var lResults = (RandomForestResults)pAna.Dialog;
                            var iVariable = VarFunc.VariableNamesToVariableIndexes(maCat[j], pSpr);
                            var MarVar = new CMarginalAnalysis();
                            MarVar.m_iVarNo = iVariable[0];
                            MarVar.m_sVarName = maCat[j];
                            MarVar.m_sEffect = SMBResource.ID_CATEGORICAL_PREDICTOR;
                            CreateTreeResults(lResults, MarVar, Parameters);                            
                            Add(MarVar);
                        }
                    }                    
                    catch (Exception ex)
                    {
                        bFault = true;
                        sExp = sExp + maCat[j] + ": " + ex.Message + " ";
                    }
                    finally
                    {
                        if (pAna != null)
                        {
                            if (pAna.Dialog is RandomForestResults)
                            {
                                pAna.GoBack();
                            }
                            CleanUpAnalysis(ref pAna);
                        }
                        sCat.RemoveAt(sCat.Count - 1);
                    }
                }
            }
            if (bFault) MessageBox.Show(sExp);            
            Parameters.ContainerAnalysis.WarnOnDataChange = false;
        }

        // Marginal Statistics Random Forest Analysis
        private void DoRandomForestMarginalAnalysis(List<CVariable> lVars, List<CMarginalAnalysis> lMarVars, MainViewModel Parameters)
        {
            Boolean bFault = false;
            String sExp = "";
            ProgressBar PBdailog = new ProgressBar();
            PBdailog.DataContext = Parameters;
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            Parameters.MaximumlableProgress = lVars.Count + lMarVars.Count;
            var wih = new WindowInteropHelper(PBdailog) { Owner = Parameters.ContainerHWnD };
            ClearLists();
            if (Parameters.StepwiseAnalysisVariables.Count > 0)
            {
                ParseExistingStepwiseVars(Parameters);
            }

            global::STATISTICA.Analysis pAna = null;
            global::STATISTICA.InputSpreadsheet pSpr = null;
            pSpr = Parameters.SS;
            Parameters.Sample = SMBResource.ID_KEYWORDFULL;
            if (Parameters.MarginalRun == 1)
            {
                var Check = true;
                if (Parameters.CheckSampleSize(ref Check, true))
                {
                    if (!Check) return;
                    GetSubset(ref pSpr, Parameters);
                }
                if (!Check) return;
            }
            // Same flow as the boosted-tree version, only with the random-forest analysis and
            // options.
            var randomForestThread = new Thread(() =>
            {
                PBdailog.Dispatcher.Invoke(
                 new Action(
                     delegate ()
                     {
                         foreach (CVariable lVar in lVars)
                         {
                             if (Parameters.StopProcess)
                             {
                                 break;
                             }
                             else
                             {
                                 Parameters.lableProgress += 1;
                                 pAna = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.SCSSpSTATmarginalForestTree, pSpr);
                                 var MarginalDialog = (RandomForestStartup)pAna.Dialog;
                                 MarginalDialog.TreeAnalysis = Parameters.RandomForestRegression ? STARandomForest.TypeOfTreeAnalysis.treaRegression : STARandomForest.TypeOfTreeAnalysis.treaClassification;
                                 pAna.Run();
                                 var lDialog = (RandomForestSpecification)pAna.Dialog;
                                 try
                                 {
                                    if (!lVar.m_bIsCategorical)
                                    {
                                            sCont.Insert(sCont.Count, lVar.m_sVarName);
                                            VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                            sCont.RemoveAt(sCont.Count - 1);
                                    }
                                    else
                                    {
                                            sCat.Insert(sCat.Count, lVar.m_sVarName);
                                            VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                            sCat.RemoveAt(sCat.Count - 1);
                                    }                                     
                                    VarFunc.SetRandomForestAnalysisOptions(ref lDialog, VariablesString, pSpr.NumberOfCases, Parameters);
                                    if (pAna.Run() == 1)
                                    {

                                         var lResults = (RandomForestResults)pAna.Dialog;
                                         var MarVar = new CMarginalAnalysis();
                                         MarVar.m_iVarNo = lVar.VariableNo; 
                                            MarVar.m_sVarName = lVar.m_sVarName;
                                         MarVar.m_sEffect = lVar.VariableType;
                                         CreateTreeResults(lResults, MarVar, Parameters);
                                         Add(MarVar);
                                    }
                                 }
                                 catch (Exception ex)
                                 {
                                     bFault = true;
                                     sExp = sExp + lVar.m_sVarName + ": " + ex.Message + " ";
                                 }
                                 finally
                                 {
                                     if (pAna != null)
                                     {
                                            if (pAna.Dialog is RandomForestResults)
                                            {
                                                pAna.GoBack();
                                            }
                                        CleanUpAnalysis(ref pAna);
                                     }
                                 }
                             }
                         }
                         if (bFault) MessageBox.Show(sExp);
                         if (lMarVars.Count > 0)
                         {
                             lLev.Clear();
                             ParseExisitingMarginalVars(lMarVars);
                         }
                         DoExtendedRandomForestMarginalAnalysis(pSpr, Parameters);                         
                         Parameters.ContainerAnalysis.WarnOnDataChange = false;
                     }));
                PBdailog.Dispatcher.Invoke(new Action(delegate () { PBdailog.Close(); }));
            });
            randomForestThread.Start();
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.ShowDialog();
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.Topmost = true;
        }

        /// <summary>
        /// The stepwise list stores one row per level of a categorical predictor; this walks it and
        /// adds each predictor name once. Unless the model is logistic or linear regression, the
        /// first row is skipped. A categorical row with m_iLev of 3 makes the next 2 rows be
        /// skipped as its remaining levels, except for tree models, where each row stands alone.
        /// </summary>
        private void ParseExistingStepwiseVars(MainViewModel Parameters)
        {
            Int32 iStart = Parameters.LogisticRegression || Parameters.LinearRegression ? 0 : 1, iLev = 0;
            foreach (CStepwiseAnalysis lVar in Parameters.StepwiseAnalysisVariables)
            {
                if (iLev == 0)
                {    
                    if (iStart > 0)
                    {
                        if (lVar.m_iLev > 0)
                        {
                            sCat.Add(lVar.m_sVarName);
                            // Example: m_iLev 4 gives iLev 3, so the following three rows are
                            // treated as levels of this predictor.
                            iLev = Parameters.IsTreeModel ? 0 : lVar.m_iLev - 1;
                        }
                        else
                        {
                            sCont.Add(lVar.m_sVarName);
                            iLev = 0;
                        }
                    }
                    else
                    {
                        iStart++;
                    }
                }
                else
                {
                        iLev--;
                }
            }
        }

        // Parse marginal variables
        private void ParseExisitingMarginalVars(List<CMarginalAnalysis> lMarVars)
        {
            Int32 iLev = 0;
            String CheckCatVar = "";
            foreach (CMarginalAnalysis lMarVar in lMarVars)
            {
                if (iLev == 0)
                {
                    if (lMarVar.m_iLev > 0)
                    {   // Need to reorder categorical predictor if repeated so new type of graph can be created
                        // A categorical variable that appears again is moved to the end of maCat
                        // and its level count in lLev is removed at the same index, keeping the
                        // two lists aligned one-to-one.
                        var iCnt = maCat.IndexOf(lMarVar.m_sVarName);
                        if (iCnt != -1)
                        {
                            maCat.RemoveAt(iCnt); 
                            if (lLev.Count > 0) 
                                if (lLev.Count > iCnt) 
                                    lLev.RemoveAt(iCnt);
                        }
                        maCat.Add(lMarVar.m_sVarName);
                        iLev = lMarVar.m_iLev - 1;
                        lLev.Add(lMarVar.m_iLev);
                        CheckCatVar = lMarVar.m_sVarName;
                    }
                    else
                    {
                        maCont.Add(lMarVar.m_sVarName);
                        iLev = 0;
                    }
                }
                else
                {
                    if (String.Compare(lMarVar.m_sVarName, CheckCatVar) == 0)
                    {
                        iLev--;
                    }
                    else
                    {
                        if (lMarVar.m_iLev > 0)
                        {   // Need to reorder categorical predictor if repeated so new type of graph can be created
                            var iCnt = maCat.IndexOf(lMarVar.m_sVarName);
                            if (iCnt != -1)
                            {
                                maCat.RemoveAt(iCnt); 
                                if (lLev.Count > 0) 
                                    if (lLev.Count > iCnt) 
                                        lLev.RemoveAt(iCnt);
                            }
                            maCat.Add(lMarVar.m_sVarName);
                            iLev = lMarVar.m_iLev - 1;
                            lLev.Add(lMarVar.m_iLev);
                            CheckCatVar = lMarVar.m_sVarName;
                        }
                        else
                        {
                            maCont.Add(lMarVar.m_sVarName);
                            iLev = 0;
                        }
                    }
                }
            }
        }
        
        public void AddVariablesToAnalysis(object param, EventArgs e)
        {
            var Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
            var MVParam = (System.Collections.IList)param;
            var paramOut = new Object[MVParam.Count];
            for (int i = 0; i < MVParam.Count; i++)
            {
                paramOut[i] = MVParam[i];
            }            
            Parameters.Parent = paramOut[0];
            var param1 = ((System.Collections.IList)paramOut[1]).Cast<CVariable>();
            var sVar = new List<CVariable>();
            var param2 = ((System.Collections.IList)paramOut[2]).Cast<CMarginalAnalysis>();
            var mVar = new List<CMarginalAnalysis>();
            foreach (var item in param1)
            {
                sVar.Add(item);
            }
            foreach (var item in param2)
            {
                mVar.Add(item);
            }
            // Items leaving the marginal list are taken out of SelectedMarginalVariables; for
            // non-tree models a categorical variable occupies m_iLev consecutive rows starting at
            // its first row with a matching variable number, and they are removed from the last
            // back to the first so the indexes stay valid.
            foreach(var item in mVar)
            {
                var lLev = item.m_iLev;
                if (lLev > 0 && !Parameters.IsTreeModel)
                {
                    var ind = 0;
                    foreach (var indVars in Parameters.SelectedMarginalVariables)
                    {
                        if (item.m_iVarNo == indVars.m_iVarNo)
                        {
                            break;
                        }
                        else
                        {
                            ind = ind + 1;
                        }
                    }
                    // If no row matches, ind equals Count and nothing is removed.
                    if (ind < Parameters.SelectedMarginalVariables.Count)
                    {
                        for (int min = ind + lLev - 1; min >= ind; min--)
                        {
                            Parameters.SelectedMarginalVariables.RemoveAt(min);
                        }
                    }
                }
                else
                {
                    Parameters.SelectedMarginalVariables.Remove(item);
                }
            }            
            // Nothing is run when both lists are empty; an unknown analysis type returns before
            // Parent is cleared and before any variables are dropped.
            if (sVar.Count > 0 || mVar.Count > 0)
            {
                switch (Parameters.SMBAnalysisIdentifier)
                {
                    case StepwiseAnalysisIdentifier.scLogisticRegression:
                        CreateModelSummarySpreadsheet(Parameters);
                        DoLogisticMarginalAnalysis(sVar, mVar, Parameters);
                        break;
                    case StepwiseAnalysisIdentifier.scCoxRegression:
                        CreateModelSummarySpreadsheet(Parameters);
                        DoCoxMarginalAnalysis(sVar, mVar, Parameters); 
                        break;
                    case StepwiseAnalysisIdentifier.scLinearRegression:
                        CreateModelSummarySpreadsheet(Parameters);
                        DoLinearMarginalAnalysis(sVar, mVar, Parameters);
                        break;
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                        DoBoostedTreeMarginalAnalysis(sVar, mVar, Parameters);
                        break;
                    case StepwiseAnalysisIdentifier.scRandomForestRegression:
                    case StepwiseAnalysisIdentifier.scRandomForestClassification:
                        DoRandomForestMarginalAnalysis(sVar, mVar, Parameters);
                        break;
                    default:
                        return;
                }
                Parameters.Parent = null;
                // Candidates that now appear in the selected marginal list are removed from the
                // pool of available variables.
                foreach (CVariable lVar in sVar)
                {
                    foreach (CMarginalAnalysis mVariable in Parameters.SelectedMarginalVariables)
                    {
                        if (lVar.VariableNo == mVariable.m_iVarNo)
                        {
                            Parameters.Variables.Remove(lVar);
                            break;
                        }
                    }
                }
            }
        }

        // Populate dataset from header data after having stepwise rebuilt
        public void RepopulateVariablesToAnalysis(Int32 i, String sVarName, String Level, Double SommerD, Double Delta, Double Estimate, Double Prob, int Lev, String sam)
        {
            var MarVar = new CMarginalAnalysis(i, sVarName, Level, SommerD, Delta, Estimate, Prob, Lev, sam);
            Add(MarVar);            
        }
        
        // Re-estimate Stepwise model and auto fit marginal variables
        public void ReEstimateModel(Object param, EventArgs e)
        {
            var Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
            ClearLists();
            ParseExistingStepwiseVars(Parameters);
            // Existing rows are parsed into maCont and maCat before Clear empties the collection,
            // because the extended analyses refit exactly those variables.
            if(Count > 0)
            {   // Parse out existing Marginal Variables
                ParseExisitingMarginalVars(new List<CMarginalAnalysis>(this));
            }
            Clear();
            global::STATISTICA.InputSpreadsheet pSpr = null;
            // Unlike the add path, a failed or skipped sample check here falls back to the full
            // spreadsheet, so pSpr is always set when the switch is reached.
            if (Parameters.MarginalRun == 1)
            {
                Boolean Check = true;
                if (Parameters.CheckSampleSize(ref Check, true))
                {
                    if (!Check) return;
                    GetSubset(ref pSpr, Parameters);
                }
                else
                {
                    if (!Check) return;
                    pSpr = Parameters.SS;
                    Parameters.Sample = SMBResource.ID_KEYWORDFULL;
                }
            }
            else
            {
                pSpr = Parameters.SS;
                Parameters.Sample = SMBResource.ID_KEYWORDFULL;
            }
            switch (Parameters.SMBAnalysisIdentifier)
            {
                case StepwiseAnalysisIdentifier.scLogisticRegression:
                    CreateModelSummarySpreadsheet(Parameters);
                    DoExtendedLogisticMarginalAnalysis(pSpr, Parameters);
                    break;
                case StepwiseAnalysisIdentifier.scCoxRegression:
                    CreateModelSummarySpreadsheet(Parameters);
                    DoExtendedCoxMarginalAnalysis(pSpr, Parameters); 
                    break;
                case StepwiseAnalysisIdentifier.scLinearRegression:
                    CreateModelSummarySpreadsheet(Parameters);
                    DoExtendedLinearMarginalAnalysis(pSpr, Parameters);
                    break;
                case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                    DoExtendedBoostedTreeMarginalAnalysis(pSpr, Parameters);
                    break;
                case StepwiseAnalysisIdentifier.scRandomForestRegression:
                case StepwiseAnalysisIdentifier.scRandomForestClassification:
                    DoExtendedRandomForestMarginalAnalysis(pSpr,Parameters);
                    break;
                default:
                    return;
            }
            // Lists are cleared and a collection plus finalizer pass is forced after the run, so
            // released COM wrappers from the many analyses are finalized here.
            ClearLists();
            GC.Collect();                                            
            GC.WaitForPendingFinalizers();
        }

        // Adding removed variable to list
        public void AddRemovedStepwiseVariables(List<CStepwiseAnalysis> lVars)
        {            
            foreach (CStepwiseAnalysis lVar in lVars)
            {
                if (lVar.m_iLev > 0)
                {
                    Boolean bNotInList = true;
                    foreach (CMarginalAnalysis mVar in this)
                    {
                        if (lVar.m_iVarNo ==mVar.m_iVarNo)
                        {
                            bNotInList = false;
                            break;
                        }
                    }
                    if(bNotInList)
                    { 
                        for (Int32 jLev = 0; jLev < lVar.m_iLev; jLev++)
                        {
                            this.Add(new CMarginalAnalysis(lVar.m_iVarNo, lVar.m_sVarName, lVar.m_sEffect, 
                                0.0, 0.0, 0.0, 0.0, lVar.m_iLev, null));
                        }
                    }
                }
                else
                {
                    this.Add(new CMarginalAnalysis(lVar.m_iVarNo, lVar.m_sVarName, lVar.m_sEffect,
                                0.0, 0.0, 0.0, 0.0, lVar.m_iLev, null));
                }
            }
        }

        private void AddSampletoHeader(MainViewModel Parameters, global::STATISTICA.Spreadsheet pSheet,Int16 iFlag)
        {
            // Logging on the sheet is suspended while the header is rewritten and resumed
            // afterwards.
            var suspendLog = new Support.SuspendLogging(pSheet, "Creating result spreadsheet");
            var oHeader = pSheet.Header;
            // The sample name is appended in parentheses to the existing header text, so calling
            // this twice appends it twice.
            oHeader.Value = String.Concat(oHeader.Value, String.Format("({0} {1})", Parameters.Sample, SMBResource.ID_SAMPLE));
            suspendLog.ResumeLogging();
        }
    }
}
