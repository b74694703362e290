/*
 * Fits one marginal model per candidate variable in STATISTICA and turns the matching rows of each
 * model's first parameter spreadsheet into CMarginalAnalysis records. Three fitting variants
 * exist: a general linear model, a binomial logit generalized linear model, and a Cox proportional
 * hazards model. Each candidate is added to the shared sCat or sCont list for just long enough to
 * build the variable macro string, so it is fitted alongside whatever those lists already hold.
 * The collected rows go to the matching Create...Results method. After the loop, existing marginal
 * variables are re-parsed and the extended analysis runs. CStepwiseAnalysis is a separate
 * per-effect record holding numbers, text blocks and graphs.
 */
using AlreRen.STATISTICA.NET.Include.Support;
using GLM = STAVGLM;
using GLZ = STAVGLZ;
using CoxPH = STACoxPH;
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using System.Windows.Documents;
using System.Threading;
using CNTR = AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : ObservableCollection<CMarginalAnalysis>
	{
        /// <summary>
        /// Fits a general linear model for each variable in lVars and reads the candidate's
        /// estimate and p-value from the coefficients spreadsheet. The new thread does no analysis
        /// itself. It Invokes the whole loop on PBdailog's dispatcher and blocks until that
        /// returns, then Invokes Close on the same dispatcher. Every STATISTICA call therefore runs
        /// on the progress dialog's thread, and the caller returns as soon as the thread has
        /// started.
        /// </summary>
        void RunMarginalAnalysisBack(List<CVariable> lVars, MainViewModel Parameters, InputSpreadsheet pSpr, ProgressBar PBdailog, List<CMarginalAnalysis> lMarVars)
        {
            // Column offset added to the estimate and p-value column indices for continuous
            // candidates; it starts at 0.
            int iCat = 0;
            // Holds the rows for the current candidate only; it is cleared after each handoff to
            // CreateLinearResults so records never carry over to the next variable.
            List<CMarginalAnalysis> lMar = new List<CMarginalAnalysis>();
            // Counts the level rows matched for a categorical candidate; passed as the count to
            // CreateLinearResults, then reset to 0.
            int iMLev = 0;
            // Failures are collected rather than thrown, so one bad variable does not end the
            // loop; all messages are shown in a single box after the loop.
            bool bFault = false;
            string sExp = "";
            // The lambda captures bFault, sExp, lMar and iMLev, so they are shared by every
            // iteration of the loop.
            Thread newWindowThread = new Thread(new ThreadStart(
                () =>
                {
                    PBdailog.Dispatcher.Invoke(new Action(() =>
                    {
                        // Results are handed on in the order of lVars.
                        foreach (CVariable cv in lVars)
                        {
                            // StopProcess is checked once per variable. After it is set, the
                            // remaining variables are skipped, but the post-loop steps (error box,
                            // re-parse, extended analysis, dialog close) still run.
                            if (!Parameters.StopProcess)
                            {
                                // A fresh analysis is created for each candidate and released at
                                // the end of the iteration.
                                global::STATISTICA.Analysis ar = Funcs.CreateAnalysisNoRecording(Parameters.App, (AnalysisIdentifier)STAIDENT.aiGenDesignContinuousCurrSpr, pSpr);

                                STAVGLM.GLMStartup Startup = (STAVGLM.GLMStartup)ar.Dialog;
                                // With case weights enabled, the weighted-moments and
                                // df-equals-N-1 flags are set on the startup dialog before the
                                // first Run.
                                if (pSpr.CaseWeight.Enabled)
                                {
                                    Startup.WeightedMoments = 1;
                                    Startup.DfEqualsNMinus1 = (1);
                                }
                                // This first Run leaves the startup dialog; ar.Dialog is then
                                // recast to the specifications dialog, so the order Run-then-cast
                                // matters.
                                ar.Run();
                                STAVGLM.GLMSpecifications Specs = (STAVGLM.GLMSpecifications)ar.Dialog;
                                // Macro string for the dependent variables; it forms the first
                                // part of VariablesString.
                                string s = VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr);
                                // Insert at Count appends the candidate. For example, if sCont
                                // holds age and the candidate is bmi, the third part is built from
                                // [age, bmi]. RemoveAt then restores [age]. Without the removal,
                                // candidates would pile up across iterations.
                                if (!cv.m_bIsCategorical)
                                {
                                    sCont.Insert(sCont.Count, cv.m_sVarName);
                                    VariablesString = string.Format("{0} | {1} | {2}", s, VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                    sCont.RemoveAt(sCont.Count - 1);
                                }
                                else
                                {
                                    // Categorical candidates go into the second part of the "dep |
                                    // cat | cont" string, with the same append-then-restore
                                    // pattern.
                                    sCat.Insert(sCat.Count, cv.m_sVarName);
                                    VariablesString = string.Format("{0} | {1} | {2}", s, VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                    sCat.RemoveAt(sCat.Count - 1);
                                }
                                // Option setting, the model run and result reading share one try,
                                // so an exception in any of them is recorded against this variable
                                // only.
                                try
                                {
                                    VarFunc.SetLinearAnalysisOptions(ref Specs, VariablesString, Parameters);
                                    // A return value of 1 is treated as success. Any other value
                                    // skips result reading, but progress still advances.
                                    int ret = ar.Run();
                                    if (ret == 1)
                                    {
                                        ((STAVGLM.GLMResults)ar.Dialog).MoreOrLessResultsOptions();

                                        STAVGLM.GLMResults Results2 = (STAVGLM.GLMResults)ar.Dialog;

                                        // Only the first spreadsheet in Coefficients is read,
                                        // because the loop body ends with break.
                                        foreach (global::STATISTICA.Spreadsheet h in (StaDocuments)Results2.Coefficients)
                                        {
                                            int start = 0;
                                            // When Nointercept is set, step is 1 and the row scan
                                            // starts at row 1; otherwise it starts at row 2.
                                            int step = Parameters.Nointercept ? 1 : 0;
                                            // If column 3 is named by the ID_MODELCOMMENT
                                            // resource, start becomes 1. That shifts the
                                            // continuous estimate and p-value columns one to the
                                            // right.
                                            if (h.get_VariableName(3).CompareTo(CNTR.ID_MODELCOMMENT) == 0)
                                            {
                                                start++;
                                            }
                                            // The sample header is added before any rows are read.
                                            AddSampletoHeader(Parameters, h, 0);
                                            if (!cv.m_bIsCategorical)
                                            {
                                                // The summary case at iCaseSum is labelled with the
                                                // candidate name even when no row matches.
                                                ssModelSummary.set_CaseName(iCaseSum, cv.m_sVarName);
                                                // Case names are compared after StripFormatting
                                                // using a case-sensitive string.Compare. Only the
                                                // first match is kept for a continuous candidate.
                                                for (int j = 2 - step; j <= h.NumberOfCases; j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis rmn = new CMarginalAnalysis();
                                                        rmn.m_iVarNo = cv.VariableNo;
                                                        rmn.m_sVarName = cv.m_sVarName;
                                                        // A continuous candidate is recorded as one degree
                                                        // of freedom at level 0.
                                                        rmn.m_iDf = 1;
                                                        rmn.m_iLev = 0;
                                                        rmn.m_sSample = Parameters.Sample;
                                                        // Worked example: with Overparameterized set, no
                                                        // Nointercept and iCat 2, the estimate comes from
                                                        // column 4 and the p-value from column 7.
                                                        if (Parameters.Overparameterized && iCat > 0 && !Parameters.Nointercept)
                                                        {
                                                            rmn.m_dEstimate = h.get_Value(j, iCat + 2);
                                                            rmn.m_dChi2Prob = (rmn.m_dTProb = h.get_Value(j, iCat + 5));
                                                        }
                                                        else
                                                        {
                                                            // Worked example: with iCat 0 and start 1, the
                                                            // estimate comes from column 2 and the p-value from
                                                            // column 5; with start 0, from columns 1 and 4.
                                                            rmn.m_dEstimate = h.get_Value(j, iCat + 1 + start);
                                                            // The same p-value is stored both as the chi-square
                                                            // probability and as the t probability.
                                                            rmn.m_dChi2Prob = (rmn.m_dTProb = h.get_Value(j, iCat + 4 + start));
                                                        }
                                                        // The record keeps a reference to the spreadsheet it
                                                        // was read from.
                                                        rmn.m_ssParameters = h;
                                                        lMar.Add(rmn);
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                ssModelSummary.set_CaseName(iCaseSum, cv.m_sVarName);
                                                // There is no break here: every row whose case name
                                                // equals the variable name is collected, one per
                                                // level.
                                                for (int j = 2 - step; j <= h.NumberOfCases; j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis hab = new CMarginalAnalysis();
                                                        hab.m_iVarNo = cv.VariableNo;
                                                        hab.m_sVarName = cv.m_sVarName;
                                                        // The level label is taken from the text in column 1
                                                        // of the matched row.
                                                        hab.m_sEffect = h.StripFormatting(h.get_Text(j, 1));
                                                        // Categorical rows get -1 for both Df and Lev,
                                                        // unlike the 1 and 0 used for continuous rows.
                                                        hab.m_iDf = -1;
                                                        hab.m_iLev = -1;
                                                        hab.m_sSample = Parameters.Sample;
                                                        // Overparameterized without Nointercept reads
                                                        // estimate and p-value from columns 4 and 7;
                                                        // otherwise from columns 3 and 6.
                                                        if (Parameters.Overparameterized && !Parameters.Nointercept)
                                                        {
                                                            hab.m_dEstimate = h.get_Value(j, 4);
                                                            hab.m_dChi2Prob = (hab.m_dTProb = h.get_Value(j, 7));
                                                        }
                                                        else
                                                        {
                                                            hab.m_dEstimate = h.get_Value(j, 3);
                                                            hab.m_dChi2Prob = (hab.m_dTProb = h.get_Value(j, 6));
                                                        }
                                                        hab.m_ssParameters = h;
                                                        lMar.Add(hab);
                                                        // iMLev ends up as the number of matched level rows,
                                                        // for example 3 for a variable with three matching
                                                        // rows.
                                                        iMLev++;
                                                    }
                                                }
                                            }
                                            // Hands the collected rows and their count to
                                            // CreateLinearResults, then resets both so the next
                                            // candidate starts empty.
                                            CreateLinearResults(iMLev, cv.VariableNo, Results2, lMar, Parameters);
                                            lMar.Clear();
                                            iMLev = 0;
                                            break;
                                        }
                                    }
                                    // Advances once per variable that finished without an
                                    // exception, whether or not the run returned 1.
                                    Parameters.lableProgress++;

                                }
                                catch (Exception E) { bFault = true; sExp += cv.m_sVarName + ": " + E.Message + " "; }
                                // KeepAlive keeps ar reachable up to this point. ReleaseComObject
                                // then drops the wrapper's COM reference, so each analysis is
                                // released per variable instead of waiting for garbage collection.
                                GC.KeepAlive(ar);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(ar);
                                ar = null;
                            }

                        }
                        // After the loop, a full collection followed by waiting for finalizers
                        // releases any COM wrappers that are no longer referenced.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // sExp holds one "name: message " entry per failed variable.
                        if (bFault)
                            MessageBox.Show(sExp);

                        // lLev is cleared and previously computed marginal variables are re-parsed
                        // only when lMarVars has entries.
                        if (lMarVars.Count > 0)
                        {
                            lLev.Clear();
                            ParseExisitingMarginalVars(lMarVars);
                        }

                        // The extended linear analysis runs after the loop regardless of stops or
                        // failures.
                        DoExtendedLinearMarginalAnalysis(pSpr, Parameters);
                        Parameters.ContainerAnalysis.WarnOnDataChange = false;
                    }), null);
                    // This second Invoke is queued only after the first one has returned, so the
                    // dialog closes after all work is done.
                    PBdailog.Dispatcher.Invoke(new Action(() => PBdailog.Close()), null);
                }
            ));
            // Start returns at once; the caller continues while the work waits on the dialog's
            // dispatcher.
            newWindowThread.Start();
        }

        /// <summary>
        /// Same flow as RunMarginalAnalysisBack, but for a generalized linear model with binomial
        /// distribution and logit link. It reads Somers' D, the column-5 value, the estimate and
        /// the p-value from ParameterEstimates.
        /// </summary>
        void RunLogisticMarginalAnalysisBack(List<CVariable> lVars, MainViewModel Parameters, InputSpreadsheet pSpr, ProgressBar PBdailog, List<CMarginalAnalysis> lMarVars)
        {
            // Failures are accumulated per variable and shown once after the loop, as in the
            // linear variant.
            bool bFault = false;
            string sExp = "";
            // The thread only marshals the loop and the dialog close onto PBdailog's dispatcher,
            // in that order.
            Thread newWindowThread = new Thread(new ThreadStart(
                () =>
                {
                    PBdailog.Dispatcher.Invoke(new Action(() =>
                    {
                        foreach (CVariable cv in lVars)
                        {
                            if (!Parameters.StopProcess)
                            {
                                // A fresh analysis is created for each candidate and released at
                                // the end of the iteration.
                                global::STATISTICA.Analysis ar = Funcs.CreateAnalysisNoRecording(Parameters.App, (AnalysisIdentifier)STAIDENT.aiGenLogistfailCurrSpr, pSpr);

                                GLZ.GLZStartup sp = (GLZ.GLZStartup)ar.Dialog;
                                // Distribution and link are fixed on the startup dialog before the
                                // first Run moves on to the specifications dialog.
                                sp.Distribution = GLZ.GlzDistributions.gzBinomialC;
                                sp.LinkFunction = GLZ.GlzLinkFunctions.gzlogit;
                                // Case-weight flags are applied exactly as in the linear variant.
                                if (pSpr.CaseWeight.Enabled)
                                {
                                    sp.WeightedMoments = 1;
                                    sp.DfEqualsNMinus1 = (1);
                                }
                                ar.Run();
                                GLZ.GLZSpecifications Specs = (GLZ.GLZSpecifications)ar.Dialog;
                                // The candidate is temporarily appended to sCont or sCat and
                                // removed again after the string is built, so the shared lists
                                // keep their prior contents.
                                if (!cv.m_bIsCategorical)
                                {
                                    sCont.Insert(sCont.Count, cv.m_sVarName);
                                    VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                    sCont.RemoveAt(sCont.Count - 1);
                                }
                                else
                                {
                                    sCat.Insert(sCat.Count, cv.m_sVarName);
                                    VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                                    sCat.RemoveAt(sCat.Count - 1);
                                }
                                try
                                {
                                    // The false argument is passed through unchanged to
                                    // SetLogisticAnalysisOptions.
                                    VarFunc.SetLogisticAnalysisOptions(ref Specs, VariablesString, Parameters, false);
                                    // Only a return value of 1 leads to result reading.
                                    int ret = ar.Run();
                                    if (ret == 1)
                                    {
                                        GLZ.GLZResults Results = (GLZ.GLZResults)ar.Dialog;
                                        // lm collects this candidate's rows and k counts its
                                        // categorical levels; both are reset after the handoff.
                                        List<CMarginalAnalysis> lm = new List<CMarginalAnalysis>();
                                        int k = 0;
                                        // Only the first ParameterEstimates spreadsheet is used,
                                        // because of the break at the end of the body.
                                        foreach (global::STATISTICA.Spreadsheet h in (StaDocuments)Results.ParameterEstimates)
                                        {
                                            if (!cv.m_bIsCategorical)
                                            {
                                                // The condition NumberOfCases > j scans rows 2
                                                // through NumberOfCases-1; with 6 rows, j runs 2, 3,
                                                // 4, 5.
                                                for (int j = 2; ((h.NumberOfCases > j)); j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis rmn = new CMarginalAnalysis();
                                                        rmn.m_iVarNo = cv.VariableNo;
                                                        rmn.m_sVarName = cv.m_sVarName;
                                                        // GetSomersD takes the whole spreadsheet, so every
                                                        // row read from h gets the same Somers' D value.
                                                        rmn.m_dSomersD = GetSomersD(h);
                                                        // Reads the value in column 5, the estimate in
                                                        // column 3 and the p-value in column 8.
                                                        rmn.m_dDeltaPower = h.get_Value(j, 5);
                                                        rmn.m_dEstimate = h.get_Value(j, 3);
                                                        rmn.m_dChi2Prob = h.get_Value(j, 8);
                                                        // A continuous candidate gets level 0 and one degree
                                                        // of freedom.
                                                        rmn.m_iLev = 0;
                                                        rmn.m_iDf = 1;
                                                        rmn.m_sSample = Parameters.Sample;
                                                        rmn.m_ssParameters = h;
                                                        lm.Add(rmn);
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // All matching rows are collected, one per level,
                                                // and k counts them. Df and Lev are not set here, so
                                                // they keep CMarginalAnalysis's initial values.
                                                for (int j = 2; ((h.NumberOfCases > j)); j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis hab = new CMarginalAnalysis();
                                                        hab.m_iVarNo = cv.VariableNo;
                                                        hab.m_sVarName = cv.m_sVarName;
                                                        // The level label is taken from the text in column 1
                                                        // of the matched row.
                                                        hab.m_sEffect = h.StripFormatting(h.get_Text(j, 1));
                                                        hab.m_dSomersD = GetSomersD(h);
                                                        hab.m_dDeltaPower = h.get_Value(j, 5);
                                                        hab.m_dEstimate = h.get_Value(j, 3);
                                                        hab.m_dChi2Prob = h.get_Value(j, 8);
                                                        hab.m_sSample = Parameters.Sample;
                                                        hab.m_ssParameters = h;
                                                        lm.Add(hab);
                                                        k++;
                                                    }
                                                }
                                            }
                                            // Unlike the linear variant, the sample header is
                                            // added after the rows have been read.
                                            AddSampletoHeader(Parameters, h, 0);
                                            // k is 0 for a continuous candidate and the level
                                            // count for a categorical one.
                                            CreateLogisticResults(k, cv.VariableNo, Results, lm, Parameters);
                                            lm.Clear();
                                            k = 0;
                                            break;
                                        }
                                    }
                                    // Counts every variable that finished without an exception.
                                    Parameters.lableProgress++;

                                }
                                catch (Exception E) { bFault = true; sExp += cv.m_sVarName + ": " + E.Message + " "; }
                                // Releases the analysis's COM reference before the next candidate.
                                GC.KeepAlive(ar);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(ar);
                                ar = null;
                            }
                        }
                        // Forces collection of unreferenced COM wrappers once the loop ends.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        if (bFault)
                            MessageBox.Show(sExp);

                        // Re-parsing of existing marginal variables happens only when there are
                        // some.
                        if (lMarVars.Count > 0)
                        {
                            lLev.Clear();
                            ParseExisitingMarginalVars(lMarVars);
                        }

                        // The extended logistic analysis always runs after the loop.
                        DoExtendedLogisticMarginalAnalysis(pSpr, Parameters);
                        Parameters.ContainerAnalysis.WarnOnDataChange = false;
                    }), null);
                    PBdailog.Dispatcher.Invoke(new Action(() => PBdailog.Close()), null);
                }
            ));
            newWindowThread.Start();
        }

        /// <summary>
        /// Same flow for a Cox proportional hazards model. Options go straight onto the startup
        /// dialog without an intermediate Run, and VariablesString and DesignString are both passed
        /// to SetCoxAnalysisOptions.
        /// </summary>
        void RunCoxMarginalAnalysisBack(List<CVariable> lVars, MainViewModel Parameters, InputSpreadsheet pSpr, ProgressBar PBdailog, List<CMarginalAnalysis> lMarVars)
        {
            bool bFault = false;
            string sExp = "";
            // The thread only marshals the loop and then the dialog close onto PBdailog's
            // dispatcher.
            Thread newWindowThread = new Thread(new ThreadStart(
                () =>
                {
                    PBdailog.Dispatcher.Invoke(new Action(() =>
                    {
                        foreach (CVariable cv in lVars)
                        {
                            if (!Parameters.StopProcess)
                            {
                                // A fresh Cox analysis is created for each candidate and released
                                // at the end of the iteration.
                                global::STATISTICA.Analysis ar = Funcs.CreateAnalysisNoRecording(Parameters.App, (AnalysisIdentifier)STAIDENT.aiGenCoxPropHazCurrSpr, pSpr);

                                // Specifications are set on this startup dialog; no case-weight
                                // flags are set in this variant.
                                CoxPH.CoxPHStartup sp = (CoxPH.CoxPHStartup)ar.Dialog;

                                if (!cv.m_bIsCategorical)
                                {
                                    sCont.Insert(sCont.Count, cv.m_sVarName);
                                    // Five parts in this order: survival times, continuous,
                                    // categorical, dependent, strata. Continuous comes before
                                    // categorical here, unlike the other two variants.
                                    VariablesString = string.Format("{0} | {1} | {2} | {3} | {4}", VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, pSpr));
                                    // DesignString lists every continuous and then every
                                    // categorical name, each followed by " + ". For example, sCont
                                    // [x, y] gives "x + y + ", with the candidate included because
                                    // it has not been removed yet.
                                    DesignString = "";
                                    foreach (string s in sCont)
                                    {
                                        DesignString = DesignString + s + " + ";
                                    }
                                    foreach (string sb in sCat)
                                    {
                                        DesignString = DesignString + sb + " + ";
                                    }
                                    // Removal comes after DesignString is built, so the candidate
                                    // appears in both strings.
                                    sCont.RemoveAt(sCont.Count - 1);
                                }
                                else
                                {
                                    // A categorical candidate is appended to sCat before both
                                    // strings are built, then removed afterwards.
                                    sCat.Insert(sCat.Count, cv.m_sVarName);
                                    VariablesString = string.Format("{0} | {1} | {2} | {3} | {4}", VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, pSpr));
                                    // With sCont [x], sCat [c] and candidate z, DesignString
                                    // becomes "x + c + z + ".
                                    DesignString = "";
                                    foreach (string s in sCont)
                                    {
                                        DesignString = DesignString + s + " + ";
                                    }
                                    foreach (string sb in sCat)
                                    {
                                        DesignString = DesignString + sb + " + ";
                                    }
                                    sCat.RemoveAt(sCat.Count - 1);
                                }
                                try
                                {
                                    // Both strings are passed to SetCoxAnalysisOptions before the
                                    // single Run.
                                    VarFunc.SetCoxAnalysisOptions(ref sp, VariablesString, DesignString, Parameters);
                                    int ret = ar.Run();
                                    // Only a return value of 1 leads to result reading.
                                    if (ret == 1)
                                    {
                                        CoxPH.CoxPHResults Results = (CoxPH.CoxPHResults)ar.Dialog;
                                        // Only the first spreadsheet in this collection is used;
                                        // each branch ends with break.
                                        StaDocuments pa = (StaDocuments)Results.ParameterEstimates;
                                        List<CMarginalAnalysis> lm = new List<CMarginalAnalysis>();
                                        int k = 0;
                                        foreach (global::STATISTICA.Spreadsheet h in pa)
                                        {
                                            if (!cv.m_bIsCategorical)
                                            {
                                                // Every row from 1 to NumberOfCases is scanned, and
                                                // the first match ends the scan.
                                                for (int j = 1; j <= h.NumberOfCases; j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis rmn = new CMarginalAnalysis();
                                                        rmn.m_iVarNo = cv.VariableNo;
                                                        rmn.m_sVarName = cv.m_sVarName;
                                                        // Continuous reads: column 3 into m_dR2, column 1 as
                                                        // the estimate, column 7 as the hazard ratio and
                                                        // column 4 as the p-value.
                                                        rmn.m_dR2 = h.get_Value(j, 3);
                                                        rmn.m_dEstimate = h.get_Value(j, 1);
                                                        rmn.m_dHazardRatio = h.get_Value(j, 7);
                                                        rmn.m_dChi2Prob = h.get_Value(j, 4);
                                                        rmn.m_iDf = 1;
                                                        rmn.m_iLev = 0;
                                                        rmn.m_sSample = Parameters.Sample;
                                                        rmn.m_ssParameters = h;
                                                        lm.Add(rmn);
                                                        break;
                                                    }
                                                }
                                                AddSampletoHeader(Parameters, h, 0);
                                                // For a continuous candidate, k is still 0 when
                                                // passed.
                                                CreateCoxResults(k, cv.VariableNo, Results, lm, Parameters);
                                                lm.Clear();
                                                break;
                                            }
                                            else
                                            {
                                                // All rows matching the variable name are collected,
                                                // one per level, and k counts them.
                                                for (int j = 1; j <= h.NumberOfCases; j++)
                                                {
                                                    if (string.Compare(h.StripFormatting(h.get_CaseName(j)), cv.m_sVarName) == 0)
                                                    {
                                                        CMarginalAnalysis hab = new CMarginalAnalysis();
                                                        hab.m_iVarNo = cv.VariableNo;
                                                        hab.m_sVarName = cv.m_sVarName;
                                                        // Categorical reads sit one column to the right of
                                                        // the continuous ones: R2 from column 4, estimate
                                                        // from 2, hazard ratio from 8 and p-value from 5,
                                                        // with the level text taken from column 1.
                                                        hab.m_sEffect = h.StripFormatting(h.get_Text(j, 1));
                                                        hab.m_dR2 = h.get_Value(j, 4);
                                                        hab.m_dEstimate = h.get_Value(j, 2);
                                                        hab.m_dHazardRatio = h.get_Value(j, 8);
                                                        hab.m_dChi2Prob = h.get_Value(j, 5);
                                                        // Df is -1 for level rows; Lev is left at its
                                                        // initial value.
                                                        hab.m_iDf = -1;
                                                        hab.m_sSample = Parameters.Sample;
                                                        hab.m_ssParameters = h;
                                                        lm.Add(hab);
                                                        k++;
                                                    }
                                                }
                                                AddSampletoHeader(Parameters, h, 0);
                                                // Hands the level rows and their count to
                                                // CreateCoxResults, then clears the list.
                                                CreateCoxResults(k, cv.VariableNo, Results, lm, Parameters);
                                                lm.Clear();
                                                break;
                                            }
                                        }
                                    }
                                    // Counts every variable that finished without an exception.
                                    Parameters.lableProgress++;

                                }
                                catch (Exception E) { bFault = true; sExp += cv.m_sVarName + ": " + E.Message + " "; }
                                // Releases the COM reference for this candidate's analysis.
                                GC.KeepAlive(ar);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(ar);
                                ar = null;
                            }

                        }
                        // A forced collection after the loop releases any unreferenced COM
                        // wrappers.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        if (bFault)
                            MessageBox.Show(sExp);

                        // Existing marginal variables are re-parsed only when lMarVars has
                        // entries.
                        if (lMarVars.Count > 0)
                        {
                            lLev.Clear();
                            ParseExisitingMarginalVars(lMarVars);
                        }

                        // The extended Cox analysis runs after the loop, even if the loop stopped
                        // early or some variables failed.
                        DoExtendedCoxMarginalAnalysis(pSpr, Parameters);
                        Parameters.ContainerAnalysis.WarnOnDataChange = false;
                    }), null);
                    PBdailog.Dispatcher.Invoke(new Action(() => PBdailog.Close()), null);
                }
            ));
            newWindowThread.Start();
        }
    }

    /// <summary>
    /// Holds one effect row for the stepwise table: identity (variable number, name, level), test
    /// statistics and probabilities, XML-ignored graphs, and text blocks for statistics pop-ups.
    /// </summary>
    public class CStepwiseAnalysis
    {
        /// <summary>
        /// Variable number, name and level text identify the row; m_sEffect holds the level label
        /// for categorical effects.
        /// </summary>
        public int m_iVarNo { get; set; }
        public string m_sVarName { get; set; }
        public string m_sEffect { get; set; }
        public double m_dEstimate { get; set; }
        public double m_dStdErr { get; set; }
        /// <summary>
        /// Set from the constructor's Prob argument.
        /// </summary>
        public double m_dChi2Prob { get; set; }
        /// <summary>
        /// Degrees of freedom, set from the constructor's Df argument.
        /// </summary>
        public int m_iDF { get; set; }
        public int m_iLev { get; set; }
        public double m_dWald { get; set; }
        public double m_dHazardRatio { get; set; }
        public double m_dChi2 { get; set; }
        public double m_dFval { get; set; }
        public double m_dFProb { get; set; }
        public double m_dTProb { get; set; }
        public double m_dTVal { get; set; }
        public double m_dVarRank { get; set; }
        public double m_dVarImportance { get; set; }
        /// <summary>
        /// ROC Curve For Logistic Variables (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgRocCurve { get; set; }
        /// <summary>
        /// Residual Plot For General Linear Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgResidualorMeanPlot { get; set; }
        /// <summary>
        /// Residual Plot with centered variables (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgResidualorMeanPlotCen { get; set; }
        /// <summary>
        /// Histogram For Residuals in General Linear Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgHistogram { get; set; }
        /// <summary>
        /// Histogram with centered variables (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgHistogramCen { get; set; }
        /// <summary>
        /// Partial Regression Plot For General Linear Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgPartialRegression { get; set; }
        /// <summary>
        /// Observed vs Predicted Plot For Cox Proportional Hazard Models with center variables(serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgObsPredPlot { get; set; }
        /// <summary>
        /// Observed vs Predicted Plot For Cox Proportional Hazard Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgObsPredPlotCen { get; set; }
        /// <summary>
        /// Schonenfeld Residuals Plot For Cox Proportional Hazard Models  (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgSchonenfeldResidual { get; set; }
        /// <summary>
        /// Box Plot For Marginal Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgBoxPlot { get; set; }
        /// <summary>
        /// Box Plot with centered variables (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgBoxPlotCen { get; set; }
        /// <summary>
        /// Kaplan Meier Plot For Cox Proportional Hazard Models (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgKMCurve { get; set; }
        /// <summary>
        /// Kaplan Meier Plot with centered variables (serialized as SerializedGraph class)
        /// </summary>
        [XmlIgnore]
        public SerializedGraph m_sgKMCurveCen { get; set; }
        /// <summary>
        /// Context Menu Tool Tip Names (used to properly enable or disable relevant structured plots in stepwise table)
        /// </summary>
        public string m_sToolTip { get; set; }
        /// <summary>
        /// Fit Statistics for Click on Fit Stat
        /// </summary>
        public string m_sFitStatsVars { get; set; }
        /// <summary>
        /// Paired with m_sFitStatsVars above; both are plain strings and are included in XML
        /// serialization.
        /// </summary>
        public string m_sFitStatistics { get; set; }
        /// <summary>
        /// Basic Statistics for Click on B in Var Name
        /// </summary>
        public string m_sBasicStatsVars { get; set; }
        /// <summary>
        /// Basic statistics text, with separate variable and text strings for the centered version
        /// below.
        /// </summary>
        public string m_sBasicStats { get; set; }
        public string m_sBasicStatsCenVars { get; set; }
        public string m_sBasicStatsCen { get; set; }
        /// <summary>
        /// Confounding and Collinearity Statistics on Click of + and - in Var Name
        /// </summary>
        public string m_sColinStatsVars { get; set; }
        /// <summary>
        /// Paired with m_sColinStatsVars; both are plain strings.
        /// </summary>
        public string m_sColinStats { get; set; }

        /// <summary>
        /// XmlSerializer, whose XmlIgnore attribute marks the graph properties, requires a public
        /// parameterless constructor.
        /// </summary>
        public CStepwiseAnalysis() { }
        /// <summary>
        /// Level is stored as m_sEffect and Prob as m_dChi2Prob. All fields not listed keep their
        /// default values (0 or null).
        /// </summary>
        public CStepwiseAnalysis(int i, string Name, string Level, double Estimate, double Prob, double Stderr, double Wald, int Df, int Lev)
        {
            m_iVarNo = i;
            m_sVarName = Name;
            m_sEffect = Level;
            m_dEstimate = Estimate;
            m_dChi2Prob = Prob;
            m_dStdErr = Stderr;
            m_dWald = Wald;
            m_iDF = Df;
            m_iLev = Lev;
        }

        #region Cleanup
        /// <summary>
        /// Sets all thirteen graph properties to null so the graphs can be released. Numeric values
        /// and text blocks are kept.
        /// </summary>
        internal void Cleanup()
        {
            m_sgRocCurve = null;
            m_sgResidualorMeanPlot = null;
            m_sgResidualorMeanPlotCen = null;
            m_sgHistogram = null;
            m_sgHistogramCen = null;
            m_sgPartialRegression = null;
            m_sgObsPredPlot = null;
            m_sgObsPredPlotCen = null;
            m_sgSchonenfeldResidual = null;
            m_sgBoxPlot = null;
            m_sgBoxPlotCen = null;
            m_sgKMCurve = null;
            m_sgKMCurveCen = null;
        }
        #endregion
    }
}
