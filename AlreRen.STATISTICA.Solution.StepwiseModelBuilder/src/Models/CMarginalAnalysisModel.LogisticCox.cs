using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;
using STATISTICA;
using SolteNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : ObservableCollection<CMarginalAnalysis>
    {
        /// <summary>
        /// Fits one logistic model per candidate: the stepwise terms already in the model (sCont,
        /// sCat) plus that one candidate. Continuous candidates in lVars run first, then marginal
        /// candidates in lMarVars. The fitting runs on a worker thread while the progress dialog
        /// stays modal on the UI thread.
        /// </summary>
        private void DoLogisticMarginalAnalysis(List<CVariable> lVars, List<CMarginalAnalysis> lMarVars, MainViewModel Parameters)
        {
            bool bFault = false;
            string sExp = "";
            InputSpreadsheet pSpr;

            // The progress window binds to Parameters, so the progress counters set below drive
            // its display.
            ProgressBar PBdailog = new ProgressBar
            {
                DataContext = Parameters
            };
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            // Each fitted candidate advances lableProgress by one, so the maximum is the total of
            // both candidate lists.
            Parameters.MaximumlableProgress = lVars.Count + lMarVars.Count;
            // Setting the owner handle parents the WPF dialog to the host window, so it stays on
            // top of that window and modal to it.
            var helper = new WindowInteropHelper(PBdailog)
            {
                Owner = Parameters.ContainerHWnD
            };
            // ClearLists runs before ParseExistingStepwiseVars so that the model's terms are
            // rebuilt only from the current stepwise variables.
            ClearLists();
            if (Parameters.StepwiseAnalysisVariables.Count > 0)
            {
                ParseExistingStepwiseVars(Parameters);
            }
            pSpr = null;
            // Only MarginalRun 1 checks the sample size and may fit on a subset. Every other mode
            // fits on the full spreadsheet Parameters.SS.
            if (Parameters.MarginalRun == 1)
            {
                bool bCancel = true;
                // Whichever branch is taken, a false bCancel ends the run before the worker thread
                // starts and before the dialog is shown.
                if (Parameters.CheckSampleSize(ref bCancel, true))
                {
                    if (!bCancel)
                        return;
                    // Here pSpr becomes a separate subset spreadsheet. It is released and deleted
                    // in the final dispatcher block, which recognises it by pSpr != Parameters.SS.
                    GetSubset(ref pSpr, Parameters);
                }
                else
                {
                    if (!bCancel)
                        return;
                    pSpr = Parameters.SS;
                    Parameters.Sample = SMBResource.ID_KEYWORDFULL;
                }
            }
            else
            {
                pSpr = Parameters.SS;
                Parameters.Sample = SMBResource.ID_KEYWORDFULL;
            }

            // This local function is the body of the worker thread. Every access to the UI or the
            // view model is marshalled back through Parameters.Dispatcher.Invoke.
            void Do_Marginal()
            {
                int iPred = 0;
                if (lVars != null && lVars.Count > 0)
                {
                    // A failed fit sets bFault, which stops this loop and also skips the whole
                    // marginal loop below.
                    for (int j = 0; j < lVars.Count && !bFault; j++)
                    {
                        // sExp starts as "Fail" and is cleared only after a successful fit. If the
                        // loop exits while sExp is still set, the failure message is shown.
                        sExp = "Fail";
                        if (!Parameters.StopProcess)
                        {
                            Analysis pModel = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.LOGISTICREGRESSION, pSpr);
                            LogisticRegression.LogisticRegressionStartup pDlgRes = (LogisticRegression.LogisticRegressionStartup)pModel.Dialog;
                            // After the first successful fit, sCont's last entry is the previous
                            // candidate. It is removed so that exactly one candidate is in the
                            // model at a time. For example, with base [a] and candidates x, y, the
                            // models are a + x, then a + y.
                            if (iPred > 0)
                                sCont.RemoveAt(sCont.Count - 1);
                            sCont.Insert(sCont.Count, lVars[j].m_sLabel);
                            DesignString = "";
                            // The macro variable string has the form "dependent | continuous
                            // predictors". The design string lists every term with " + " after
                            // each one.
                            VariablesString = string.Format("{0} | {1}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                            foreach (string s in sCont)
                            {
                                DesignString += s + " + ";
                            }
                            foreach (string s in sCat)
                            {
                                DesignString += s + " + ";
                            }
                            try
                            {
                                VarFunc.SetLogisticAnalysisOptions(ref pDlgRes, VariablesString, DesignString, Parameters.SelectedDepInd, Parameters);
                                int iResultModel = pModel.Run();
                                // A run result of 1 is the only outcome treated as a successful
                                // fit. Any other value records this candidate as failed and stops
                                // all further fitting.
                                if (iResultModel == 1)
                                {
                                    LogisticRegression.LogisticRegressionResults pmRes = (LogisticRegression.LogisticRegressionResults)pModel.Dialog;
                                    StaDocuments ssModelParams = pmRes.ParameterEstimatesForFactorsInModel;
                                    foreach (Spreadsheet item in ssModelParams)
                                    {
                                        double dLR, dWC, dM, dP;
                                        GetEntriesDataModelParams(item, lVars[j].m_sLabel, out dLR, out dWC, out dM, out dP);
                                        // Fit statistics, estimates and charts are added for each
                                        // parameter-estimates spreadsheet. The level and df values
                                        // of 0 mark a continuous predictor.
                                        CreateDisplays(pmRes, item, dLR, dWC, dM, dP, 0, 0, j, false, "", out double m_drsquare);
                                    }
                                    // iPred is incremented only on success, so the candidate just
                                    // added stays in sCont until the next iteration removes it.
                                    iPred++;
                                    sExp = "";
                                }
                                else
                                {
                                    sExp = lVars[j].m_sLabel;
                                    bFault = true;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message + " " + lVars[j].m_sLabel);
                                // After an exception, the added candidate is removed here only
                                // when iPred == 0. With iPred > 0 it is removed at the top of the
                                // next iteration. Processing continues, because bFault is not
                                // set here.
                                if (iPred == 0)
                                {
                                    sCont.RemoveAt(sCont.Count - 1);
                                }
                            }
                            Parameters.lableProgress++;
                            // The model's COM object is released, and finalizers run, after every
                            // candidate. This keeps one live analysis per iteration rather than
                            // letting them pile up in the host application.
                            GC.KeepAlive(pModel);
                            Marshal.ReleaseComObject(pModel);
                            pModel = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (lMarVars != null && lMarVars.Count > 0 && !bFault)
                {
                    for (int j = 0; j < lMarVars.Count && !bFault; j++)
                    {
                        sExp = "Fail";
                        if (!Parameters.StopProcess)
                        {
                            Analysis pModel = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.LOGISTICREGRESSION, pSpr);
                            LogisticRegression.LogisticRegressionStartup pDlgRes = (LogisticRegression.LogisticRegressionStartup)pModel.Dialog;
                            if (iPred > 0)
                                sCont.RemoveAt(sCont.Count - 1);
                            // A marginal candidate label is converted to its variable form before
                            // insertion. For a label containing "&&", the raw label is put back
                            // into sCont after a successful fit.
                            sCont.Insert(sCont.Count, VarFunc.PolyDescToVarsSingleString(lMarVars[j].m_sLabel, pSpr));
                            DesignString = "";
                            VariablesString = string.Format("{0} | {1}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                            foreach (string s in sCont)
                            {
                                DesignString += s + " + ";
                            }
                            foreach (string s in sCat)
                            {
                                DesignString += s + " + ";
                            }
                            try
                            {
                                VarFunc.SetLogisticAnalysisOptions(ref pDlgRes, VariablesString, DesignString, Parameters.SelectedDepInd, Parameters);
                                int iResultModel = pModel.Run();
                                if (iResultModel == 1)
                                {
                                    LogisticRegression.LogisticRegressionResults pmRes = (LogisticRegression.LogisticRegressionResults)pModel.Dialog;
                                    if (lMarVars[j].m_sLabel.Contains("&&"))
                                    {
                                        sCont[sCont.Count - 1] = lMarVars[j].m_sLabel;
                                    }

                                    StaDocuments ssModelParams = pmRes.ParameterEstimatesForFactorsInModel;
                                    // Matching categorical parameter rows by label happens only
                                    // for the full sample. On a subset sample, every marginal
                                    // candidate counts as a failure and stops the loop.
                                    if (Parameters.Sample == SMBResource.ID_KEYWORDFULL)
                                    {
                                        bool bFound = false;
                                        foreach (Spreadsheet item in ssModelParams)
                                        {
                                            double dLR, dWC, dM, dP;
                                            if (GetEntriesDataModelParamsForCategorical(item, lMarVars[j].m_sLabel, out dLR, out dWC, out dM, out dP, false))
                                            {
                                                bFound = true;
                                                CreateDisplays(pmRes, item, dLR, dWC, dM, dP, lMarVars[j].m_iLev, lMarVars[j].m_iDf,
                                                                                              j, true, lMarVars[j].m_sLabel, out double m_drsquare);

                                            }
                                        }
                                        // iPred is incremented even when no parameter row matched.
                                        // This keeps the removal at the top of the next iteration
                                        // in step with sCont.
                                        iPred++;
                                        if (bFound)
                                            sExp = "";
                                        else
                                        {
                                            sExp = lMarVars[j].m_sLabel;
                                            bFault = true;
                                        }

                                    }
                                    else
                                    {
                                        sExp = lMarVars[j].m_sLabel;
                                        bFault = true;
                                    }
                                }
                                else
                                {
                                    sExp = lMarVars[j].m_sLabel;
                                    bFault = true;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message + " " + lMarVars[j].m_sLabel);
                                if (iPred == 0)
                                {
                                    sCont.RemoveAt(sCont.Count - 1);
                                }
                            }
                            Parameters.lableProgress++;
                            GC.KeepAlive(pModel);
                            Marshal.ReleaseComObject(pModel);
                            pModel = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // All report and collection updates run on the UI thread, because they feed bound
                // collections and views.
                Parameters.Dispatcher.Invoke(
                    DispatcherPriority.Normal,
                    (ThreadStart)delegate
                    {
                        Parameters.StepwiseAnalysisVariables.ModelSummarySpreadsheet = ssModelSummary;
                        if (Parameters.MarginalRun == 1)
                        {
                            // For MarginalRun 1, the first sample model entry is rewritten so that
                            // its left side lists the variables with complete cases. The text
                            // after its first ':' is kept. The backward branch removes the old
                            // entry at index 1 and the other branch removes it at index 0. With a
                            // single entry, the backward branch removes the new entry and keeps
                            // the old one.
                            if (Parameters.SelectedBackWardotForward == SMBResource.ID_SELECTEDLOGISTICBATCHBACKWAD)
                            {
                                Parameters.StepwiseSampleModels.Insert(0, VarFunc.VariableNamesToMacroString(Parameters.SS.VariablesInAllCases, Parameters.SS)
                                    + " : " + Parameters.StepwiseSampleModels[0].Split(new char[] { ':' })[1]);
                                Parameters.StepwiseSampleModels.RemoveAt(1);
                            }
                            else
                            {
                                Parameters.StepwiseSampleModels.Insert(0, VarFunc.VariableNamesToMacroString(Parameters.SS.VariablesInAllCases, Parameters.SS)
                                    + " : " + Parameters.StepwiseSampleModels[0].Split(new char[] { ':' })[1]);
                                Parameters.StepwiseSampleModels.RemoveAt(0);
                            }
                            // Once the user stops the run, the marginal results are not processed
                            // or written, but the view source is still rebuilt.
                            if (!Parameters.StopProcess)
                                Parameters.StepwiseAnalysisVariables.ProcessMarginalAnalysis(this, false, string.Format("{0}, {1}", Parameters.Sample, SMBResource.ID_LOGISTIC), "");

                            Parameters.CollectionViewSource = new CollectionViewSource { Source = Parameters.StepwiseAnalysisVariables };

                            var dataViewReport = Parameters.CollectionViewSource.View;
                            Parameters.StepwiseAnalysisVariables.CollectionViewSouceBuildReport = Parameters.CollectionViewSource;
                            Parameters.StepwiseAnalysisVariables.dataViewBuildReport = dataViewReport;

                            Parameters.StepwiseAnalysisVariables.ReadWriteXML(2);
                            if (!Parameters.StopProcess)
                                Parameters.StepwiseAnalysisVariables.WriteMarginalAnalysis(this, Parameters.Sample,
                                    Parameters.SelectedBackWardotForward == SMBResource.ID_SELECTEDLOGISTICBATCHBACKWAD ? SMBResource.ID_DIRECT : SMBResource.ID_STEPWISE);
                            // A forward run leaves the first sample model as "vars : <>", which is
                            // an empty model over the complete-case variables.
                            if (Parameters.SelectedBackWardotForward == SMBResource.ID_SELECTEDLOGISTICBATCHFORWARD)
                            {
                                Parameters.StepwiseSampleModels.RemoveAt(0);
                                Parameters.StepwiseSampleModels.Insert(0, VarFunc.VariableNamesToMacroString(Parameters.SS.VariablesInAllCases, Parameters.SS) + " : <>");
                            }
                        }
                        else if (Parameters.MarginalRun == 2)
                        {
                            // In backward mode (2), a copy of entry 0 tagged with the backward
                            // label is pushed to the front. An empty entry 0 is instead replaced
                            // in place by a null-model label. The entry at index 0 is removed
                            // again after writing.
                            if (Parameters.StepwiseSampleModels[0].Length != 0)
                                Parameters.StepwiseSampleModels.Insert(0, Parameters.StepwiseSampleModels[0] + " ("
                                    + SMBResource.ID_BACKWARD + ")");
                            else
                                Parameters.StepwiseSampleModels[0] = "Null Model ("
                                    + SMBResource.ID_BACKWARD + ")";
                            if (!Parameters.StopProcess)
                                Parameters.StepwiseAnalysisVariables.ProcessMarginalAnalysis(this, true, SMBResource.ID_BACKWARDELIMINATIONESTIMATES,
                                    Parameters.StepwiseSampleModels[0].Split(new char[] { ':' })[0], true);

                            Parameters.CollectionViewSource = new CollectionViewSource { Source = Parameters.StepwiseAnalysisVariables };

                            var dataViewReport = Parameters.CollectionViewSource.View;
                            Parameters.StepwiseAnalysisVariables.CollectionViewSouceBuildReport = Parameters.CollectionViewSource;
                            Parameters.StepwiseAnalysisVariables.dataViewBuildReport = dataViewReport;

                            Parameters.StepwiseAnalysisVariables.ReadWriteXML(2);
                            if (!Parameters.StopProcess)
                                Parameters.StepwiseAnalysisVariables.WriteMarginalAnalysis(this, SMBResource.ID_BACKWARDELIMINATIONESTIMATES, SMBResource.ID_BACKWARD, true);

                            Parameters.StepwiseSampleModels.RemoveAt(0);
                        }
                        else
                        {
                            Parameters.StepwiseAnalysisVariables.ProcessMarginalAnalysis(this, true, string.Format("{0}, {1}", Parameters.Sample, SMBResource.ID_LOGISTIC));
                            Parameters.stepwiseAnalysisVariablesTemp.CollectionViewSouceBuildReport = Parameters.CollectionViewSource;
                            Parameters.stepwiseAnalysisVariablesTemp.filterVariable = Parameters.filterVariable;

                            Parameters.stepwiseAnalysisVariablesTemp.ReadWriteXML(3);
                            Parameters.stepwiseAnalysisVariablesTemp.WriteMarginalAnalysis(this, Parameters.Sample, SMBResource.ID_LOGISTIC,
                                false, (int)Parameters.stepwiseAnalysisVariablesTemp.NumberOfVariablesInModel);
                        }

                        // A deep copy is taken, so later edits to the live variables do not change
                        // this snapshot.
                        Parameters.StepwiseAnalysisVariablesTemp = Parameters.StepwiseAnalysisVariables.DeepCopy();
                    });
                // A non-empty sExp holds the label of the candidate that failed, or "Fail" when
                // the loop was stopped partway.
                if (sExp != "")
                {
                    Parameters.Dispatcher.Invoke(
                        DispatcherPriority.Normal,
                        (ThreadStart)delegate
                        {
                            MessageBox.Show(string.Format("{0} {1}", sExp, VarFunc.VariableNamesToMacroString(Parameters.SS.GetDepInd(), Parameters.SS)), "Analysis failed for", MessageBoxButton.OK);
                        });
                }

                // PBdailog is closed on the window's own thread.
                KillDialog(PBdailog);
                Parameters.Dispatcher.Invoke(
                     DispatcherPriority.Normal,
                     (ThreadStart)delegate
                     {
                         // Only a subset spreadsheet created by GetSubset is released and deleted
                         // here. The full spreadsheet belongs to Parameters.
                         if (pSpr != Parameters.SS)
                         {
                             Marshal.ReleaseComObject(pSpr.Window);
                             VarFunc.DeleteSPRSubset("SMBSubset.sta");
                         }
                         pSpr = null;
                         Parameters.StopProcess = false;
                         Parameters.StepwiseAnalysisVariables.IsBackward = false;
                         Parameters.GridCursor = Cursors.Arrow;
                         Parameters.IsImageBuildReport = true;
                         Parameters.IsBuildReport = Visibility.Visible;
                     });

            }

            // The worker is started before the modal dialogs below open. ShowDialog blocks this
            // thread, and Do_Marginal closes the progress window when it finishes.
            Thread t = new Thread(Do_Marginal);
            t.Start();

            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.ShowDialog();
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.Topmost = true;
        }

        /// <summary>
        /// Reads the complete and censored case counts from the spreadsheet's document dictionary.
        /// If either lookup or conversion throws, both counts are set to the missing-data value.
        /// </summary>
        void GetCensorSplit(Spreadsheet ss, ref int iComplete, ref int iCensored)
        {
            DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)ss.Window.Dictionary;
            object Complete = "Complete";
            object Censored = "Censored";
            try
            {
                object vValue = dict.Get(ref Complete);
                iComplete = Convert.ToInt32(vValue);
                vValue = dict.Get(ref Censored);
                iCensored = Convert.ToInt32(vValue);
            }
            catch
            {
                iComplete = iCensored = Convert.ToInt32(Funcs.GetDefaultMD());
            }
        }
        /// <summary>
        /// Gathers the goodness-of-fit statistics, Type 3 chi-square, diagnostic charts and basic
        /// statistics of one Cox fit. It copies them onto every entry in lMar, adds those entries
        /// to this collection, and writes one row of the model summary. An iMLev of 0 means a
        /// continuous predictor; a value above 0 is the level count of a categorical one.
        /// </summary>
        private void CreateCoxResults(int iMLev, int iVar, STACoxPH.CoxPHResults pResults, List<CMarginalAnalysis> lMar
                                                       , MainViewModel Parameters)
        {
            double dAIC = 0, dSBC = 0;
            double d2LL = 0;
            double dR2 = 0;
            double dChi2 = 0;
            double dChiP = 0;
            object pResidualsAndPredictedValues = null;
            object pDialog = null;
            SerializedGraph ResidualsAndPredictedValuesGraph = null;
            SerializedGraph ResidualsAndPredictedValuesGraphCen = null;
            StaDocuments DocumentsolutionOptions = (StaDocuments)pResults.GoodnessOfFit;
            // Only the first goodness-of-fit sheet is read. Rows 1 to 4 of column 1 hold -2 log L,
            // AIC, SBC and R-square.
            foreach (Spreadsheet ssRes in DocumentsolutionOptions)
            {
                d2LL = ssRes.get_Value(1, 1);
                dAIC = ssRes.get_Value(2, 1);
                dSBC = ssRes.get_Value(3, 1);
                dR2 = ssRes.get_Value(4, 1);
                // The censoring split is read once per run, the first time CensoredN is not yet
                // positive, and is then reused for every later candidate.
                if (Parameters.CensoredN <= 0)
                {
                    int iComplete = 0, iCensored = 0;
                    GetCensorSplit(ssRes, ref iComplete, ref iCensored);
                    Parameters.CompleteN = iComplete;
                    Parameters.CensoredN = iCensored;
                }
                break;
            }

            // The result-variable string is the predictor's column index followed by the dependent
            // variable names.
            string sPredictedValues = string.Format("{0} {1}", iVar, VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS));
            try
            {
                // A failure while saving residuals is ignored. The drill-down charts below depend
                // on the saved result not being null.
                pResults.ComputeDeviance = 0;
                pResults.ResultsVariables = sPredictedValues;
                pResidualsAndPredictedValues = pResults.SaveResidualsAndPredictedValues;
            }
            catch
            {
            }
            Analysis pModel = Parameters.StepwiseAnalysisVariables.ModelAnalysis;
            if (Parameters.IsDrillDownAvailable && pModel != null && pResidualsAndPredictedValues != null)
            {
                // Continuous predictors get scatter plots and categorical predictors get mean
                // plots. The second call of each pair passes true and an extra argument, and its
                // graph is stored in the *Cen fields.
                if (iMLev == 0)
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pDialog, false, 2, 1);
                else
                    VarFunc.CreateMeanPlot(Parameters, pResidualsAndPredictedValues, out pDialog, false, 2, 1);
                if (pDialog != null)
                {
                    foreach (Graph item in (StaDocuments)pDialog)
                    {
                        ResidualsAndPredictedValuesGraph = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                if (iMLev == 0)
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pDialog, true, 2, 1, 3);
                else
                    VarFunc.CreateMeanPlot(Parameters, pResidualsAndPredictedValues, out pDialog, true, 2, 1, 3);
                if (pDialog != null)
                {
                    foreach (Graph item in (StaDocuments)pDialog)
                    {
                        ResidualsAndPredictedValuesGraphCen = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
            }
            // Drill-down results come from the stepwise model's analysis when that is a Cox
            // results dialog. Otherwise the current fit is used.
            STACoxPH.CoxPHResults pDrillResults;
            if (pModel != null && pModel.Dialog is STACoxPH.CoxPHResults)
                pDrillResults = pModel.Dialog as STACoxPH.CoxPHResults;
            else
                pDrillResults = pResults;
            if (Parameters.IsDrillDownAvailable)
            {
                try
                {
                    pDrillResults.ComputeDeviance = 0;
                    pDrillResults.ComputeTime = 1;
                    pDrillResults.ResultsVariables = sPredictedValues;
                    pResidualsAndPredictedValues = pDrillResults.SaveResidualsAndPredictedValues;
                }
                catch 
                {
                    MessageBox.Show(string.Concat("V", iVar.ToString() + ": ") + SMBResource.ID_DRILLDOWNUNAVAILABLE);
                }
            }
            SerializedGraph pRVO = null;
            SerializedGraph pRVOCen = null;
            SerializedGraph pHG = null;
            SerializedGraph pBP = null;
            SerializedGraph pHGCen = null;
            SerializedGraph pBPCen = null;
            SerializedGraph pKM = null;
            SerializedGraph pKmCen = null;
            object pRVO1 = null;
            object pHG0 = null;
            object pHG1 = null;
            object pBP0 = null;
            object pBP1 = null;
            object pKM0 = null;
            object pKM1 = null;
            // Each chart object is reduced to its first graph only, serialized at the zoom size.
            if (Parameters.IsDrillDownAvailable && pResidualsAndPredictedValues != null)
            {
                if (iMLev == 0)
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pDialog, false, 3, 2);
                else
                    VarFunc.CreateMeanPlot(Parameters, pResidualsAndPredictedValues, out pDialog, false, 3, 2);
                if (pDialog != null)
                {
                    foreach (Graph item in (StaDocuments)pDialog)
                    {
                        pRVO = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                if (iMLev == 0)
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pRVO1, true, 3, 2, 4);
                else
                    VarFunc.CreateMeanPlot(Parameters, pResidualsAndPredictedValues, out pRVO1, true, 3, 2, 4);
                if (pRVO1 != null)
                {
                    foreach (Graph item in (StaDocuments)pRVO1)
                    {
                        pRVOCen = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }

                VarFunc.CreateHistogram(Parameters, pResidualsAndPredictedValues, out pHG0, false, iMLev != 0, 3);
                if (pHG0 != null)
                {
                    foreach (Graph item in (StaDocuments)pHG0)
                    {
                        pHG = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                VarFunc.CreateHistogram(Parameters, pResidualsAndPredictedValues, out pHG1, true, iMLev != 0, 3, 4);
                if (pHG1 != null)
                {
                    foreach (Graph item in (StaDocuments)pHG1)
                    {
                        pHGCen = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                VarFunc.CreateBoxPlotCox(Parameters, pResidualsAndPredictedValues, out pBP0, iMLev != 0, false);
                if (pBP0 != null)
                {
                    foreach (Graph item in (StaDocuments)pBP0)
                    {
                        pBP = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                VarFunc.CreateBoxPlotCox(Parameters, pResidualsAndPredictedValues, out pBP1, iMLev != 0, true);
                if (pBP1 != null)
                {
                    foreach (Graph item in (StaDocuments)pBP1)
                    {
                        pBPCen = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                        break;
                    }
                }
                
                if(iMLev == 0)
                {
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pKM0, false, 3, 1);
                    if (pKM0 != null)
                    {
                        foreach (Graph item in (StaDocuments)pKM0)
                        {
                            pKM = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }
                    VarFunc.CreateScatterPlot(Parameters, pResidualsAndPredictedValues, out pKM1, true, 3, 1, 4);
                    if (pKM1 != null)
                    {
                        foreach (Graph item in (StaDocuments)pKM1)
                        {
                            pKmCen = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }
                }
                else
                {
                    // Kaplan-Meier curves for a categorical predictor are drawn only when there
                    // are fewer than 11 entries and fewer than 32768 cases in total. The same
                    // graph is used for the censored view.
                    if (lMar.Count < 11 && Parameters.CensoredN + Parameters.CompleteN < 32768)
                    {
                        VarFunc.CreateKMCurves(iVar, Parameters, out pKM0);
                        if (pKM0 != null)
                        {
                            foreach (Graph item in (StaDocuments)pKM0)
                            {
                                pKM = STATISTICAObjectToSerializedObjects.GetGraph(item, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                pKmCen = pKM;
                                break;
                            }
                        }
                    }
                }                
            }
            Spreadsheet ssCorrelationMatrix = null;
            StaDocuments DocumentsolutionOptions1 = (StaDocuments)pResults.CorrelationMatrix;
            try
            {
                foreach (Spreadsheet ssRes in DocumentsolutionOptions1)
                {
                    AddSampletoHeader(Parameters, ssRes, 1);
                    ssCorrelationMatrix = ssRes;
                }
            }
            catch
            {
            }

            Spreadsheet ssSummaryOfEffects = null;
            try
            {
                foreach (Spreadsheet ssRes in pResults.Type3Test as StaDocuments)
                {
                    AddSampletoHeader(Parameters, ssRes, 0);
                    ssSummaryOfEffects = ssRes;
                    for (int r = 1; r <= ssRes.NumberOfCases; r++)
                    {
                        // The Type 3 row is found by mapping the row name to a column index and
                        // comparing it with iVar. If several rows match, the last one wins.
                        if (Funcs.VariableNamesToVariableIndexes(new string[] { ssRes.StripFormatting(ssRes.get_CaseName(r)) }, Parameters.SS)[0] == iVar)
                        {
                            dChi2 = ssRes.get_Value(r, 1);
                            dChiP = ssRes.get_Value(r, 3);
                        }
                    }
                }
            }
            catch
            {
            }
            string sBasicStatsVars = "";
            string sBasicStats = "";
            string sBasicStatsCenVars = "";
            string sBasicStatsCen = "";
            if (Parameters.IsDrillDownAvailable && pResidualsAndPredictedValues != null)
                VarFunc.GetBasicStatisticsCox(Parameters, pResidualsAndPredictedValues, ref sBasicStatsVars, ref sBasicStats,
                    ref sBasicStatsCenVars, ref sBasicStatsCen, iMLev != 0);
            foreach (var item in lMar)
            {
                // Categorical entries take their level count as both levels and df. For continuous
                // entries, the Type 3 chi-square is replaced by the entry's own parameter values.
                if (iMLev > 0)
                {
                    item.m_iLev = item.m_iDf = iMLev;
                }
                else
                {
                    dChi2 = item.m_dR2;
                    dChiP = item.m_dChi2Prob;
                }
                item.m_dAic = dAIC;
                item.m_dSbc = dSBC;
                item.m_d2LL = d2LL;
                item.m_dR2 = dR2;
                item.m_ssCorrelation = ssCorrelationMatrix;
                item.m_ssType3 = ssSummaryOfEffects;
                item.m_sdResidualorMeanPlot = pDialog;
                item.m_sdHistogram = pHG0;
                item.m_sdBoxPlot = pBP0;
                item.m_sdKMCruve = pKM0;
                item.m_sgResidualorMeanPlot = pRVO;
                item.m_sgMartingalePlot = ResidualsAndPredictedValuesGraph;
                item.m_sgHistogram = pHG;
                item.m_sgBoxPlot = pBP;
                item.m_sgKMCurve = pKM;
                item.m_sgResidualorMeanPlotCen = pRVOCen;
                item.m_sgMartingalePlotCen = ResidualsAndPredictedValuesGraphCen;
                item.m_sgHistogramCen = pHGCen;
                item.m_sgBoxPlotCen = pBPCen;
                item.m_sgKMCurveCen = pKmCen;
                item.m_sBasicStatsVars = sBasicStatsVars;
                item.m_sBasicStats = sBasicStats;
                item.m_sBasicStatsCenVars = sBasicStatsCenVars;
                item.m_sBasicStatsCen = sBasicStatsCen;
                // The fit-statistic labels and values are appended, not assigned. An entry
                // processed twice would show each statistic twice.
                item.m_sFitStatsVars += SMBResource.ID_RSQUARED + ": \n";
                item.m_sFitStatsVars += SMBResource.ID_AIC + ": \n";
                item.m_sFitStatsVars += SMBResource.ID_SBC + ": \n";
                item.m_sFitStatsVars += SMBResource.ID_TWOLOGL + ": \n";
                item.m_sFitStatsVars += SMBResource.ID_CHISQUARED + ": \n";
                item.m_sFitStatsVars += SMBResource.ID_WALDPVALUE + ": ";
                item.m_sFitStatistics += dR2.ToString("F4") + "\n";
                item.m_sFitStatistics += dAIC.ToString("F4") + "\n";
                item.m_sFitStatistics += dSBC.ToString("F4") + "\n";
                item.m_sFitStatistics += d2LL.ToString("F4") + "\n";
                item.m_sFitStatistics += dChi2.ToString("F4") + "\n";
                item.m_sFitStatistics += dChiP.ToString("F4");
                // A statistic equal to the missing-data value, formatted to 4 decimals, is shown
                // as "not available".
                item.m_sFitStatistics = item.m_sFitStatistics.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                item.m_sToolTip += SMBResource.ID_RSQUARED + ": " + dR2.ToString("F4") + "\n";
                item.m_sToolTip += SMBResource.ID_AIC + ": " + dAIC.ToString("F4") + "\n";
                item.m_sToolTip += SMBResource.ID_SBC + ": " + dSBC.ToString("F4") + "\n";
                item.m_sToolTip += SMBResource.ID_TWOLOGL + ": " + d2LL.ToString("F4") + "\n";
                item.m_sToolTip += SMBResource.ID_CHISQUARED + ": " + dChi2.ToString("F4") + "\n";
                item.m_sToolTip += SMBResource.ID_WALDPVALUE + ": " + dChiP.ToString("F4");
                item.m_sToolTip = item.m_sToolTip.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);

                this.Add(item);
            }
            ssModelSummary.set_CaseName(iCaseSum, Parameters.SS.StripFormatting(Parameters.SS.get_VariableName(iVar)));
            ssModelSummary.set_Value(iCaseSum, 1, dAIC);
            ssModelSummary.set_Value(iCaseSum, 2, dSBC);
            ssModelSummary.set_Value(iCaseSum, 3, d2LL);
            // iCaseSum moves on to the next row after each write. When it passes the last case,
            // one case is appended, so the sheet always has room for the next row.
            ssModelSummary.set_Value(iCaseSum++, 4, dR2);
            if (iCaseSum > ssModelSummary.NumberOfCases)
                ssModelSummary.AddCases(ssModelSummary.NumberOfCases, 1);
            // Only the saved residuals result is released explicitly. The chart objects are only
            // unreferenced, because the entries still hold references to them.
            if (pResidualsAndPredictedValues != null)
            {
                Marshal.ReleaseComObject(pResidualsAndPredictedValues);
            }
            pResidualsAndPredictedValues = null;
            pDialog = null;
            pRVO = null;
            pRVO1 = null;
            pRVOCen = null;
            pHG = null;
            pHG0 = null;
            pHG1 = null;
            pHGCen = null;
            pBP = null;
            pBP0 = null;
            pBP1 = null;
            pBPCen = null;
            pKM = null;
            pKM0 = null;
            pKM1 = null;
            pKmCen = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Fits one Cox model per candidate in maCont and then per candidate in maCat. Each model
        /// uses the current sCont and sCat plus that single candidate, and the candidate is removed
        /// again before the next fit. If StopProcess is set, the method returns at once.
        /// </summary>
        private void DoExtendedCoxMarginalAnalysis(InputSpreadsheet pSpr, MainViewModel Parameters)
        {
            // A categorical term in the model adds one leading column to the parameter-estimates
            // sheet. The continuous column reads are shifted by iOffset to allow for it.
            int iOffset = sCat.Count > 0 ? 1 : 0;
            for (int j = 0; j < maCont.Count; j++)
            {
                bool bContinue = true;
                if (!Parameters.StopProcess)
                {
                    Analysis pModel = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.COXPROPORTIONALHAZARDSREGRESSION, pSpr);
                    STACoxPH.CoxPHStartup pDlgRes = (STACoxPH.CoxPHStartup)pModel.Dialog;
                    sCont.Insert(sCont.Count, maCont[j]);
                    // The macro variable order is survival times | continuous | categorical |
                    // dependent | strata. The order of the fields must be kept.
                    VariablesString = string.Format("{0} | {1} | {2} | {3} | {4}", VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), pSpr),
                                VarFunc.VariableNamesToMacroString(sCont, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr),
                                 VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr)
                                 , VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, pSpr));
                    DesignString = "";
                    foreach (string s in sCont)
                    {
                        DesignString += s + " + ";
                    }
                    foreach (string s in sCat)
                    {
                        DesignString += s + " + ";
                    }
                    try
                    {
                        VarFunc.SetCoxAnalysisOptions(ref pDlgRes, VariablesString, DesignString, Parameters);
                        int iResultModel = pModel.Run();
                        if (iResultModel == 1)
                        {
                            STACoxPH.CoxPHResults pmRes = (STACoxPH.CoxPHResults)pModel.Dialog;
                            StaDocuments ssModelParams = (StaDocuments)pmRes.ParameterEstimates;
                            List<CMarginalAnalysis> lVarsList = new List<CMarginalAnalysis>();
                            foreach (Spreadsheet item in ssModelParams)
                            {
                                int[] iColms = VarFunc.VariableNamesToVariableIndexes(maCont[j], pSpr);
                                // Only the first row whose name exactly matches the candidate is
                                // taken. Continuous candidates have one parameter, so df is 1 and
                                // levels is 0.
                                for (int k = 1; k <= item.NumberOfCases; k++)
                                {
                                    if (string.Compare(item.StripFormatting(item.get_CaseName(k)),
                                        maCont[j]) == 0)
                                    {
                                        CMarginalAnalysis mVar = new CMarginalAnalysis();
                                        {
                                            mVar.m_iVarNo = iColms[0];
                                            mVar.m_sVarName = item.StripFormatting(item.get_CaseName(k));
                                            mVar.m_dR2 = item.get_Value(k, 3 + iOffset);
                                            mVar.m_dEstimate = item.get_Value(k, 1 + iOffset);
                                            mVar.m_dHazardRatio = item.get_Value(k, 7 + iOffset);
                                            mVar.m_dChi2Prob = item.get_Value(k, 4 + iOffset);
                                            mVar.m_iDf = 1;
                                            mVar.m_iLev = 0;
                                            mVar.m_sSample = Parameters.Sample;
                                            mVar.m_ssParameters = item;
                                        };
                                        lVarsList.Add(mVar);
                                        break;
                                    }
                                }
                                AddSampletoHeader(Parameters, item, 0);
                                CreateCoxResults(0, iColms[0], pmRes, lVarsList, Parameters);
                                lVarsList.Clear();
                                // Only the first parameter-estimates sheet is processed.
                                break;
                            }
                        }
                        Parameters.lableProgress++;
                        // On a successful run the candidate is removed here and bContinue is
                        // cleared. The removal at the bottom only happens when neither this path
                        // nor the catch path ran.
                        sCont.RemoveAt(sCont.Count - 1);
                        bContinue = false;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message + " " + maCont[j]);
                        sCont.RemoveAt(sCont.Count - 1);
                        bContinue = false;
                    }
                    if (bContinue)
                    {
                        sCont.RemoveAt(sCont.Count - 1);
                    }
                    GC.KeepAlive(pModel);
                    Marshal.ReleaseComObject(pModel);
                    pModel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    return;
                }
            }
            for (int j = 0; j < maCat.Count; j++)
            {
                bool bContinue = true;
                if (!Parameters.StopProcess)
                {
                    Analysis pModel = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.COXPROPORTIONALHAZARDSREGRESSION, pSpr);
                    STACoxPH.CoxPHStartup pDlgRes = (STACoxPH.CoxPHStartup)pModel.Dialog;
                    sCat.Insert(sCat.Count, maCat[j]);
                    VariablesString = string.Format("{0} | {1} | {2} | {3} | {4}", VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), pSpr),
                                VarFunc.VariableNamesToMacroString(sCont, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr),
                                 VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr)
                                 , VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, pSpr));
                    DesignString = "";
                    foreach (string s in sCont)
                    {
                        DesignString += s + " + ";
                    }
                    foreach (string s in sCat)
                    {
                        DesignString += s + " + ";
                    }
                    try
                    {
                        VarFunc.SetCoxAnalysisOptions(ref pDlgRes, VariablesString, DesignString, Parameters);
                        int iResultModel = pModel.Run();
                        if (iResultModel == 1)
                        {
                            STACoxPH.CoxPHResults pmRes = (STACoxPH.CoxPHResults)pModel.Dialog;
                            StaDocuments ssModelParams = (StaDocuments)pmRes.ParameterEstimates;
                            List<CMarginalAnalysis> lVarsList = new List<CMarginalAnalysis>();
                            foreach (Spreadsheet item in ssModelParams)
                            {
                                StaDocuments DocumentsolutionOptions = (StaDocuments)pmRes.GoodnessOfFit;
                                int[] iColms = VarFunc.VariableNamesToVariableIndexes(maCat[j], pSpr);
                                int r = 0;
                                int k = 1;
                                // The rows for a categorical candidate are consecutive rows that
                                // share its name. r counts that run and the scan skips past it.
                                // For example, with rows a, b, b, c and candidate b, r becomes 2.
                                while (k <= item.NumberOfCases)
                                {
                                    while (k + r <= item.NumberOfCases && string.Compare(maCat[j],
                                        item.StripFormatting(item.get_CaseName(k + r))) == 0)
                                    {
                                        CMarginalAnalysis mVar = new CMarginalAnalysis();
                                        {
                                            mVar.m_iVarNo = iColms[0];
                                            mVar.m_sVarName = item.StripFormatting(item.get_CaseName(k + r));
                                            mVar.m_sEffect = item.StripFormatting(item.get_Text(k + r, 1));
                                            mVar.m_dR2 = item.get_Value(k + r, 4);
                                            mVar.m_dEstimate = item.get_Value(k + r, 2);
                                            mVar.m_dHazardRatio = item.get_Value(k + r, 8);
                                            mVar.m_dChi2Prob = item.get_Value(k + r, 5);
                                            mVar.m_iDf = lLev[j];
                                            mVar.m_iLev = lLev[j];
                                            mVar.m_sSample = Parameters.Sample;
                                            mVar.m_ssParameters = item;
                                        };
                                        lVarsList.Add(mVar);
                                        r++;
                                    }
                                    k += r;
                                    k++;
                                }
                                // If the count of matched rows differs from the stored level
                                // count, the matched count replaces it. That updated count is what
                                // CreateCoxResults receives.
                                if (r > 0 && r != lLev[j])
                                {
                                    lLev[j] = r;
                                }
                                AddSampletoHeader(Parameters, item, 0);
                                CreateCoxResults(lLev[j], iColms[0], pmRes, lVarsList, Parameters);
                                lVarsList.Clear();
                                break;
                            }
                        }
                        Parameters.lableProgress++;
                        sCat.RemoveAt(sCat.Count - 1);
                        bContinue = false;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message + " " + maCat[j]);
                        sCat.RemoveAt(sCat.Count - 1);
                        bContinue = false;
                    }
                    if (bContinue)
                    {
                        sCat.RemoveAt(sCat.Count - 1);
                    }
                    GC.KeepAlive(pModel);
                    Marshal.ReleaseComObject(pModel);
                    pModel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    return;
                }
            }
        }
    }
}
