/*
 * Fits a linear (GLM) or boosted-tree model through STATISTICA and loads the results into this
 * collection of CStepwiseAnalysis entries. Each Do method creates the analysis without macro
 * recording and runs the startup dialog to reach the specifications dialog. It then applies
 * options built from a "dependent | categorical | continuous" variable string and runs again. On a
 * successful run it reads the result spreadsheets into entries, writes fit statistics into
 * Parameters and fills the model summary spreadsheet. On a failed run or an exception it shows a
 * message, resets SomersD and KSStat to Support.Funcs.GetDefaultMD() and clears ModelRun. The
 * shared fields pA, sCat, sCont, lLev and Step carry state between these methods and later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include;
using Support = AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Runs one GLM fit over the selected dependent, categorical (sCat) and continuous (sCont)
        /// predictors. It turns the first coefficient spreadsheet into an ordered list with the
        /// intercept first, then groups of continuous rows and categorical level rows, and passes
        /// that list to AddDrillDownResultsLinear.
        /// </summary>
        private void DoLinearStepwiseAnalysis(ViewModels.MainViewModel Parameters)
        {
            // The first Dialog of a new analysis is the startup dialog; each pA.Run() advances
            // Dialog to the next stage, which is why the casts below change type after every run.
            Analysis pA = Support.Funcs.CreateAnalysisNoRecording(Parameters.App,
                                                                  AnalysisIdentifier.STA_GLM, Parameters.SS);
            STAVGLM.GLMStartup GLMSt = ((STAVGLM.GLMStartup)pA.Dialog);
            // Both weighting options are set only when the spreadsheet has case weights enabled;
            // otherwise the startup defaults stand.
            if (Parameters.SS.CaseWeight.Enabled)
            {
                GLMSt.WeightedMoments = 1;
                GLMSt.DfEqualsNMinus1 = 1;
            }

            /* Building the model itself. */

            pA.Run();
            STAVGLM.GLMSpecifications GLMDi = (STAVGLM.GLMSpecifications)pA.Dialog;

            // Each predictor list becomes a macro string; the dependent, categorical and
            // continuous groups are joined with " | " in that fixed order.
            VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                                                               VarFunc.VariableNamesToMacroString(sCat, Parameters.SS),
                                                               VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));
            // Column offset into the coefficient spreadsheet: 2 when any categorical predictor
            // exists, else 0, because categorical models carry two extra leading columns before
            // the estimate.
            int addIndex = sCat.Count > 0 ? 2 : 0;
            try
            {
                VarFunc.SetLinearAnalysisOptions(ref GLMDi, VariablesString, Parameters);
                // Only SCRSaveOK counts as a fitted model; any other close status takes the
                // wrong-model branch.
                if (pA.Run() == (int)CloseStatus.SCRSaveOK)
                {
                    this.pA = pA;
                    STAVGLM.GLMResults GLMRe = (STAVGLM.GLMResults)pA.Dialog;

                    StaDocuments GLMParams = (StaDocuments)GLMRe.Coefficients;

                    // Previous entries are dropped only after a successful run, so a failed fit
                    // leaves the old collection in place.
                    this.Clear();

                    /* 
                      Retrieving parameter estimates.
                     */

                    foreach (Spreadsheet currentResult in GLMParams)
                    {
                        // Becomes 1 when column 3 of the coefficients is the model comment column,
                        // shifting the estimate, t and p columns one to the right in the
                        // non-overparameterized reads.
                        int addAdditionalIndex = 0;
                        string checkVariableName = currentResult.get_VariableName(3);
                        var lAnParamets = new List<CStepwiseAnalysis>();
                        if (checkVariableName.CompareTo(Resources.StepwiseModelBuilder.SMBResource.ID_MODELCOMMENT) == 0)
                        {
                            addAdditionalIndex++;
                        }

                        /* Getting Multiple R, Multiple R-squared, and Adjusted R-squared. */

                        foreach (Spreadsheet spMode in (StaDocuments)GLMRe.WholeModelR)
                        {
                            // Reads only row 1 of the first whole-model spreadsheet: column 2 goes
                            // to ModelRsqr, ModelR2 and SomersD, column 3 to the adjusted value
                            // and ModelAR2, column 10 to ModelFval and KSStat, column 11 to
                            // ModelFp.
                            Parameters.SomersD = ModelRsqr = Parameters.ModelR2 = spMode.get_Value(1, 2);
                            Parameters.ModelAR2 = ModelAdjRsqr = spMode.get_Value(1, 3);
                            Parameters.KSStat = ModelFval = spMode.get_Value(1, 10);
                            ModelFp = spMode.get_Value(1, 11);
                            // Passes 1 when there is no intercept and 0 when there is one, which
                            // decides where the summary starts reading effect rows.
                            UpdateModelSummarySpreadsheetLinear((Parameters.Nointercept) ? 1 : 0, Parameters);
                            break;
                        }

                        // Row cursor into the coefficient spreadsheet; it is shared by the
                        // intercept, continuous and categorical reads and is not reset between
                        // effect spreadsheets.
                        int k = 1;

                        /* 
                           F-Values and P-Values.
                         */

                        foreach (Spreadsheet ssTE in (StaDocuments)GLMRe.TestOfAllEffects)
                        {
                            // Row cursor into the tests-of-effects spreadsheet; it advances once
                            // per effect, whereas k advances once per coefficient row.
                            int j = 1;

                            /* Getting the intercept value. */

                            if (!Parameters.Nointercept)
                            {
                                CStepwiseAnalysis lParam = new CStepwiseAnalysis();
                                lParam.m_iVarNo = 0;
                                lParam.m_sVarName = Resources.StepwiseModelBuilder.SMBResource.ID_INTERCEPT;
                                lParam.m_iLev = 0;
                                lParam.m_iDF = 1;
                                // Column choice, e.g. with categorical predictors and no comment
                                // column: overparameterized reads estimate, t and p from columns
                                // 4, 6 and 7; otherwise from 3, 5 and 6. Without categorical
                                // predictors they are 1, 3 and 4. The overparameterized branch
                                // ignores addAdditionalIndex.
                                if (Parameters.Overparameterized && addIndex > 0 && !Parameters.Nointercept)
                                {
                                    lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 2);
                                    lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 5);
                                    lParam.m_dTVal = currentResult.get_Value(k, addIndex + 4);
                                }
                                else
                                {
                                    lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 1 + addAdditionalIndex);
                                    lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 4 + addAdditionalIndex);
                                    lParam.m_dTVal = currentResult.get_Value(k, addIndex + 3 + addAdditionalIndex);
                                }
                                lAnParamets.Add(lParam);
                                k++;
                                j++;
                            }

                            // Position in lLev of the current categorical predictor, counted
                            // across all passes of the loop below.
                            int nl = 0;

                            // Repeats passes of continuous-then-categorical predictors until every
                            // coefficient row has been consumed.
                            while (k <= currentResult.NumberOfCases)
                            {
                                // Remembers where this pass started so a pass that consumes no row
                                // can end the loop.
                                int kStart = k;
                                foreach (string continuousPredictor in sCont)
                                {
                                    // Stops the continuous reads as soon as the coefficient rows
                                    // run out, even in the middle of sCont.
                                    if (k > currentResult.NumberOfCases)
                                    {
                                        break;
                                    }

                                    int[] no = VarFunc.VariableNamesToVariableIndexes(continuousPredictor, Parameters.SS);
                                    CStepwiseAnalysis lParam = new CStepwiseAnalysis();
                                    lParam.m_iVarNo = no[0];
                                    lParam.m_sVarName = currentResult.StripFormatting(currentResult.get_CaseName(k));
                                    // Each continuous predictor takes its F value and p from
                                    // columns 4 and 5 of its own effect row j.
                                    lParam.m_dFval = ssTE.get_Value(j, 4);
                                    lParam.m_dFProb = ssTE.get_Value(j, 5);
                                    lParam.m_iLev = 0;
                                    lParam.m_iDF = 1;
                                    if (Parameters.Overparameterized && addIndex > 0 && !Parameters.Nointercept)
                                    {
                                        lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 2);
                                        lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 5);
                                        lParam.m_dTVal = currentResult.get_Value(k, addIndex + 4);
                                    }
                                    else
                                    {
                                        lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 1 + addAdditionalIndex);
                                        lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 4 + addAdditionalIndex);
                                        lParam.m_dTVal = currentResult.get_Value(k, addIndex + 3 + addAdditionalIndex);
                                    }
                                    lAnParamets.Add(lParam);
                                    k++;
                                    j++;
                                }

                                // A categorical predictor spans consecutive coefficient rows whose
                                // case name equals the predictor name, one row per level.
                                foreach (string categoricalPredictor in sCat)
                                {
                                    int[] no = VarFunc.VariableNamesToVariableIndexes(categoricalPredictor, Parameters.SS);
                                    // F and p are read once per categorical effect and copied to
                                    // every level entry of that predictor.
                                    double dFvalue = ssTE.get_Value(j, 4);
                                    double dFprob = ssTE.get_Value(j, 5);
                                    int nLevs = 0;
                                    while (k <= currentResult.NumberOfCases && string.Compare(categoricalPredictor,
                                           currentResult.StripFormatting(currentResult.get_CaseName(k))) == 0)
                                    {
                                        CStepwiseAnalysis lParam = new CStepwiseAnalysis();
                                        lParam.m_iVarNo = no[0];
                                        lParam.m_sVarName = currentResult.StripFormatting(currentResult.get_CaseName(k));
                                        // Column 1 text of a level row holds the level label and
                                        // is kept as the effect description.
                                        lParam.m_sEffect = currentResult.StripFormatting(currentResult.get_Text(k, 1));
                                        lParam.m_dFval = dFvalue;
                                        lParam.m_dFProb = dFprob;
                                        if (Parameters.Overparameterized && addIndex > 0 && !Parameters.Nointercept)
                                        {
                                            lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 2);
                                            lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 5);
                                            lParam.m_dTVal = currentResult.get_Value(k, addIndex + 4);
                                        }
                                        else
                                        {
                                            lParam.m_dEstimate = currentResult.get_Value(k, addIndex + 1 + addAdditionalIndex);
                                            lParam.m_dTProb = lParam.m_dChi2Prob = currentResult.get_Value(k, addIndex + 4 + addAdditionalIndex);
                                            lParam.m_dTVal = currentResult.get_Value(k, addIndex + 3 + addAdditionalIndex);
                                        }
                                        lAnParamets.Add(lParam);
                                        k++;
                                        nLevs++;
                                    }

                                    // Stores the observed level count in lLev only when at least
                                    // one level row matched and the count differs; a predictor
                                    // with no matching rows keeps its stored count.
                                    if (nLevs > 0 && nLevs != lLev[nl])
                                    {
                                        lLev[nl] = nLevs;
                                    }
                                    nl++;
                                    j++;
                                }
                                // If a whole pass consumed no coefficient row (for example a case
                                // name matching no predictor), the loop ends here instead of
                                // spinning forever.
                                if (k == kStart)
                                {
                                    break;
                                }
                            }
                        }

                        // Only the first coefficient spreadsheet is processed; the break below
                        // leaves the loop after it.
                        AddDrillDownResultsLinear(Parameters, lAnParamets);
                        break;
                    }
                }
                else
                {
                    // A non-OK close status is reported to the user and marks this model as not
                    // run.
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_WRONGMODEL);
                    Parameters.KSStat = Parameters.SomersD = Support.Funcs.GetDefaultMD();
                    ModelRun = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Parameters.KSStat = Parameters.SomersD = Support.Funcs.GetDefaultMD();
                ModelRun = false;
            }
            finally
            {
                // pA is stored even after a failure or exception, so later code sees the latest
                // analysis object.
                this.pA = pA;
                GarbageCollect();
            }
        }

        /// <summary>
        /// Writes one block of rows to the model summary for the current Step. The first row holds
        /// the step number and the fit statistics, and each later row holds one effect. iIntercept
        /// is 1 for a model without an intercept and 0 with one. Step advances only when the whole
        /// write succeeds.
        /// </summary>
        private void UpdateModelSummarySpreadsheetLinear(int iIntercept, ViewModels.MainViewModel Parameters)
        {
            int Row = 1;
            STAVGLM.GLMResults glmRe = pA.Dialog as STAVGLM.GLMResults;
            // At step 1 the summary is rebuilt: every column after the second is deleted and ten
            // named columns are appended to ssModelSummary in a fixed order.
            if (Step == 1)
            {
                if (ModelSummarySpreadsheet.NumberOfVariables > 2)
                {
                    ModelSummarySpreadsheet.DeleteVariables(3, ModelSummarySpreadsheet.NumberOfVariables);
                }
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_FPVALUE, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_AIC, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_AICC, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_BIC, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_SBC, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_STDERREST, ssModelSummary.NumberOfVariables,
                                            1);
                ssModelSummary.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_MODELCOMMENT, ssModelSummary.NumberOfVariables,
                                            1);
            }

            try
            {
                object objVal = null;
                StaDocuments stAln = (StaDocuments)glmRe.TestOfAllEffects;

                // Starting row in the effects spreadsheet: 2 when an intercept is present
                // (skipping row 1), 1 without one.
                int iCase = 2 - iIntercept;
                int col = 5;

                foreach (Spreadsheet ssTE in stAln)
                {
                    // The window dictionary is queried further down for the SSEST entry.
                    var stD = (DICTIONARYLib._Dictionary)ssTE.Window.Dictionary;
                    double dT = 0.0;
                    // Sums column 2 over every row except the last, including row 1 even when that
                    // row is the intercept.
                    for (int i = 1; i < ssTE.NumberOfCases; i++)
                    {
                        dT += ssTE.get_Value(i, 2);
                    }

                    double dL, dLs, dSSE;
                    // The last row gives dLs (its column 2) and dSSE (its column 1); dL is dLs
                    // plus the sum above. E.g. column 2 values 1, 3, 2 and a last row of 20 give
                    // dT = 6, dLs = 20, dL = 26.
                    dLs = dL = ssTE.get_Value(ssTE.NumberOfCases, 2);
                    dL = dL + dT;
                    dSSE = ssTE.get_Value(ssTE.NumberOfCases, 1);

                    // k counts effect rows, excluding the last row and, with an intercept, the
                    // first row too.
                    int k = ssTE.NumberOfCases - 1;
                    if (iIntercept < 1)
                    {
                        k -= 1;
                    }

                    if (Step == 1)
                    {
                        // Resizes the summary at step 1: fewer than k cases appends k cases,
                        // exactly k appends one, and more than k + 1 deletes everything from case
                        // k + 2 on.
                        if (ModelSummarySpreadsheet.NumberOfCases < k)
                        {
                            ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, k);
                        }
                        else if (ModelSummarySpreadsheet.NumberOfCases == k)
                        {
                            ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, 1);
                        }
                        else if (ModelSummarySpreadsheet.NumberOfCases > k + 1)
                        {
                            ModelSummarySpreadsheet.DeleteCases(k + 2, ModelSummarySpreadsheet.NumberOfCases);
                        }
                    }
                    else
                    {
                        // Later steps append k + 1 cases after the existing ones and start writing
                        // at the first new case.
                        Row = ModelSummarySpreadsheet.NumberOfCases + 1;
                        ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, k + 1);
                    }
                    // Only the last case gets the row height set.
                    ModelSummarySpreadsheet.set_CaseHeight(ModelSummarySpreadsheet.NumberOfCases, 0.02);
                    // The first row of each block is labelled with the step number; effect rows
                    // below it get a blank name.
                    ModelSummarySpreadsheet.set_CaseName(Row, string.Format("{0}", Step));
                    ModelSSE = dSSE;

                    // Fit statistics start at column 5, after the four effect columns, and col
                    // advances after every write.
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelRsqr);
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelAdjRsqr);

                    // Shared log term, e.g. dL = 26 gives 26 * ln(dSSE / 26). A dSSE of 0 yields
                    // negative infinity, and the double arithmetic carries it through every
                    // criterion below.
                    double tMp = dL * Math.Log(dSSE / dL);

                    // With dT = 6 and dL = 26 this is tMp + 12 + 26 + 2 = tMp + 40.
                    ModelAic = tMp + 2 * dT + dL + 2;
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelAic);

                    // The correction divides by dL - dT - 2, i.e. dLs - 2: 2 * 7 * 8 / 18 ≈ 6.22
                    // in the example. dLs = 2 gives an infinite value rather than an exception.
                    ModelAicc = ModelAic + 2.0 * (dT + 1) * (dT + 2) / (dL - dT - 2);
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelAicc);


                    // Ratio of dL to the last row's column 2, e.g. 26 / 20 = 1.3; this yields
                    // infinity when that value is 0.
                    double dR1 = dL / dLs;

                    ModelBic = tMp + 2 * (dT + 2) * dR1 - 2 * dR1 * dR1;
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelBic);

                    // Penalty uses the natural log of dL: 6 * ln 26 ≈ 19.55 in the example.
                    ModelSbc = tMp + dT * Math.Log(dL);
                    ModelSummarySpreadsheet.set_Value(Row, col++, ModelSbc);

                    try
                    {
                        // Reads SSEST from the dictionary; if the lookup or conversion fails, the
                        // column stays unwritten, ModelSee keeps its old value and the block
                        // continues.
                        object key = "SSEST";
                        object reserved = null;
                        objVal = stD.Get(ref key, ref reserved);
                        ModelSummarySpreadsheet.set_Value(Row, col++, objVal);
                        ModelSee = Convert.ToDouble(objVal);
                    }
                    catch
                    {
                        // Supress errors.
                    }

                    // The model comment always goes to the last column, whatever col has reached.
                    ModelSummarySpreadsheet.set_Value(Row, ModelSummarySpreadsheet.NumberOfVariables, Parameters.ModelComment);

                    // Writes name, column 2, column 4 and column 5 of each effect row, stopping
                    // before the last row; the first effect shares the row already holding the
                    // step statistics.
                    iCase = 2 - iIntercept;
                    while (iCase < ssTE.NumberOfCases)
                    {
                        col = 1;
                        ModelSummarySpreadsheet.set_Value(Row, col++, ssTE.StripFormatting(ssTE.get_CaseName(iCase)));
                        ModelSummarySpreadsheet.set_Value(Row, col++, ssTE.get_Value(iCase, 2));
                        ModelSummarySpreadsheet.set_Value(Row, col++, ssTE.get_Value(iCase, 4));
                        ModelSummarySpreadsheet.set_Value(Row, col++, ssTE.get_Value(iCase, 5));
                        // Advances to the next summary row and blanks its case name so only the
                        // block's first row shows the step number.
                        ModelSummarySpreadsheet.set_CaseName(++Row, " ");
                        iCase++;
                    }
                }

                // Step is incremented only here; an exception skips it, so the next call repeats
                // the same step number.
                Step++;
            }
            catch (Exception)
            {
                // Any failure in the write is swallowed after a garbage collection, leaving the
                // summary partly filled.
                GarbageCollect();
            }
        }

        /// <summary>
        /// Runs a boosted-trees fit and loads one entry per predictor from the importance
        /// spreadsheet. It then sets SomersD and KSStat by mode: the final training error for
        /// classification, or goodness-of-fit results on the analysis and test sets for regression.
        /// </summary>
        private void DoBoostedStepwiseAnalysis(ViewModels.MainViewModel Parameters)
        {
            // Filled by RunGoFResidualAnalysis; on the classification path it is still all zeros
            // when passed to the summary update.
            double[] pValues = new double[3];
            Analysis pA = Support.Funcs.CreateAnalysisNoRecording(Parameters.App,
                                                                  AnalysisIdentifier.BOOSTEDTREES, Parameters.SS);
            STABTrees.BTreesStartup btreesSt = ((STABTrees.BTreesStartup)pA.Dialog);
            // BoostedTreeClassification selects CHAID, otherwise CART.
            btreesSt.TreeAnalysis = Parameters.BoostedTreeClassification ?
                                    STABTrees.TypeOfTreeAnalysis.CHAID : STABTrees.TypeOfTreeAnalysis.CART;
            pA.Run();
            STABTrees.BTreesSpecification btreesDi = (STABTrees.BTreesSpecification)pA.Dialog;
            VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                                                               VarFunc.VariableNamesToMacroString(sCat, Parameters.SS),
                                                               VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));
            try
            {
                // Unlike the linear path, the option setter also receives the spreadsheet's case
                // count.
                VarFunc.SetBoostedTreeAnalysisOptions(ref btreesDi, VariablesString, Parameters.SS.NumberOfCases, Parameters);
                if (pA.Run() == (int)CloseStatus.SCRSaveOK)
                {
                    this.pA = pA;

                    this.Clear();
                    STABTrees.BTreesResults btreesRe = (STABTrees.BTreesResults)pA.Dialog;
                    // Only the first importance spreadsheet is read, because of the break after
                    // its rows.
                    foreach (Spreadsheet ssTE in (StaDocuments)btreesRe.SpreadsheetOfImportanceOfPredictors)
                    {
                        Support.Funcs.GetDefaultMD();
                        for (int i = 1; i <= ssTE.NumberOfCases; i++)
                        {
                            string sCase = ssTE.StripFormatting(ssTE.get_CaseName(i));
                            // Any name not found in sCont is treated as categorical, getting level
                            // code 2 and the categorical effect label.
                            int catVar = sCont.Contains(sCase) ? 0 : 2;
                            string sEffect = catVar == 2 ? Resources.StepwiseModelBuilder.SMBResource.ID_CATEGORICAL_PREDICTOR :
                                   Resources.StepwiseModelBuilder.SMBResource.ID_CONTINUOUS_PREDICTOR;
                            int[] varindex = VarFunc.VariableNamesToVariableIndexes(sCase, Parameters.SS);
                            CStepwiseAnalysis objAnalysis = new CStepwiseAnalysis();
                            objAnalysis.m_iVarNo = varindex[0];
                            objAnalysis.m_sVarName = sCase;
                            objAnalysis.m_sEffect = sEffect;
                            // Column 1 goes to the rank and column 2 to the importance value.
                            objAnalysis.m_dVarRank = ssTE.get_Value(i, 1);
                            objAnalysis.m_dVarImportance = ssTE.get_Value(i, 2);
                            objAnalysis.m_iDF = 1;
                            objAnalysis.m_iLev = catVar;
                            this.Add(objAnalysis);
                        }
                        break;
                    }
                    if (Parameters.IsClassification)
                    {
                        try
                        {
                            /* 
                               For classification, the average squared error of the training data
                               is used instead of the Somers' D statistic.
                             */

                            object avSqErr = btreesRe.AverageSquaredErrorTrainData();
                            if (avSqErr != null)
                            {
                                // Takes the element at zero-based index NumberOfTreesForModel - 1
                                // of the returned sequence; if the call or conversion fails,
                                // SomersD keeps its previous value.
                                Parameters.SomersD = Convert.ToDouble(((System.Collections.IEnumerable)avSqErr).Cast<object>().ToArray()[btreesRe.NumberOfTreesForModel - 1]);
                            }
                        }
                        catch
                        {
                            // Supress errors.
                        }
                    }
                    else
                    {
                        /*
                           Perform goodness-of-fit analysis for regression only.
                         */

                        btreesRe.AnalysisDataSet = 1;
                        // The first predicted-values spreadsheet for the analysis set is checked,
                        // and its first result becomes SomersD.
                        InputSpreadsheet GOFinSpread = ((btreesRe.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                        VarFunc.RunGoFResidualAnalysis(ref pValues, GOFinSpread, Parameters);
                        Parameters.SomersD = pValues[0];
                        // Switching to the test set and rerunning the same check gives KSStat;
                        // pValues is overwritten by this second run.
                        btreesRe.TestDataSet = 1;
                        GOFinSpread = ((btreesRe.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                        VarFunc.RunGoFResidualAnalysis(ref pValues, GOFinSpread, Parameters);
                        Parameters.KSStat = pValues[0];
                        UpdateModelSummarySpreadsheetTree(Parameters, pValues);
                        // Returning here prevents the summary update below from running twice; the
                        // finally block still runs.
                        return;
                    }

                    UpdateModelSummarySpreadsheetTree(Parameters, pValues);
                }
                else
                {
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_WRONGMODEL);
                    Parameters.SomersD = Parameters.KSStat = Support.Funcs.GetDefaultMD();
                    ModelRun = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Parameters.SomersD = Parameters.KSStat = Support.Funcs.GetDefaultMD();
                ModelRun = false;
            }
            finally
            {
                // As in the linear path, pA is kept and garbage is collected on every exit,
                // including the early return.
                this.pA = pA;
                GarbageCollect();
            }
        }
    }
}
