/*
 * Runs repeated refits of a logistic or a Cox proportional-hazards model and collects one row of
 * results per fold in the caller's ssKfold spreadsheet. Each method first reshapes ssKfold: it
 * sets one column per model parameter, then adds statistic columns, and sets one case per trial.
 * Then each fold draws a sample from Parameters.SS, drives the analysis dialogs through two Run
 * calls, copies the first estimates sheet into the fold's row and releases the analysis. Both
 * methods share the sCat, sCont, lLev and sLev fields for the column layout, VariablesString for
 * the analysis setup, and BootSampleError to report a parameter count that does not fit.
 */
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models {
    using System;
    using System.Windows;

    using global::STATISTICA;

    using ViewModels;

    using AlreRen.STATISTICA.NET.Include;
    using Support = AlreRen.STATISTICA.NET.Include.Support;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using STAVGLZ;
    using STACoxPH;
    using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;

    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis> {
        /// <summary>
        /// Parameters.Kfoldp is the percent of cases marked for the cross-validation variable, and
        /// CutoffP is the probability cutoff that the predicted rate uses.
        /// </summary>
        void RunLogisticKfold(MainViewModel Parameters, ref Spreadsheet ssKfold) {
            int iTrials = Convert.ToInt32(Parameters.Kfold);
            double dPercent = Convert.ToDouble(Parameters.Kfoldp);
            double dCutOff = Parameters.CutoffP;
            // Space-separated variable list for the sampling call, in the order dependent,
            // categorical, continuous.
            string sDep = VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS) + " " + VarFunc.VariableNamesToMacroString(this.sCat, Parameters.SS) + " " + VarFunc.VariableNamesToMacroString(this.sCont, Parameters.SS);
            ssKfold.Header.Value = string.Format("{0} {1}, {2}% {3}, {4}={5}, {6} {7}", iTrials, SMBResource.ID_BOOTSTRAPHEADER1, dPercent,
                                                 SMBResource.ID_BOOTSTRAPHEADER2, SMBResource.ID_BOOTSTRAPHEADER3, dCutOff, SMBResource.ID_BOOTSTRAPHEADER4, Parameters.SS.Name);
            ssKfold.InfoBox.Value = SMBResource.ID_RUN;
            // iSommers first holds the original column count, so that those columns can be deleted
            // after the new ones are appended behind them.
            int iSommers = ssKfold.NumberOfVariables;
            ssKfold.AddVariables(SMBResource.ID_INTERCEPT, iSommers, 1);
            int j = 0;
            foreach (string strVar in this.sCont) {
                ssKfold.AddVariables(this.sCont[j++], ssKfold.NumberOfVariables, 1);
            }
            // After this deletion the intercept sits in column 1, followed by one column per
            // continuous predictor.
            ssKfold.DeleteVariables(1, iSommers);
            j = iSommers = 0;
            // lLev gives the level count of each categorical variable in sCat order, and sLev is
            // one flat list of all levels, so j walks sLev across all categories. For example,
            // with lLev {2,3}, sLev entries 0-1 belong to the first category and 2-4 to the
            // second.
            foreach (string strVar in this.sCat) {
                for (int k = 0; k < this.lLev[iSommers]; k++) {
                    ssKfold.AddVariables(string.Format("{0}\n{1}", sCat[iSommers], this.sLev[j++]), ssKfold.NumberOfVariables, 1);
                }
                iSommers++;
            }
            // iObsIndex is the number of parameter columns. The Somers' D, rate and delta columns
            // start at iObsIndex+1, and a row copy from the estimates must end exactly there.
            int iObsIndex = ssKfold.NumberOfVariables;
            ssKfold.AddVariables(string.Format("{0} - {1}", SMBResource.ID_SOMMERD, SMBResource.ID_TRAINING), ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(string.Format("{0} - {1}", SMBResource.ID_SOMMERD, SMBResource.ID_TESTING), ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(string.Format("{0}\n({1})", SMBResource.ID_OBSERVEDRATE, Parameters.SelectedBad), ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(string.Format("{0}\n(p({1})>{2}-->{3})", SMBResource.ID_PREDICTEDRATE, SMBResource.ID_PRED, dCutOff, Parameters.SelectedBad), ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(string.Format("{0}\n({1})", SMBResource.ID_DELTA, SMBResource.ID_OBSPREDRATE), ssKfold.NumberOfVariables, 1);
            // The branches treat 10 as the starting case count. For example, with 10 cases, 25
            // trials adds 15 cases and 4 trials deletes cases 5 to 10, which leaves one row per
            // fold.
            if (iTrials > 10) {
                ssKfold.AddCases(0, Math.Abs(iTrials - ssKfold.NumberOfCases));
            } else if (iTrials < 10) {
                ssKfold.DeleteCases(iTrials + 1, ssKfold.NumberOfCases);
            }
            string strRunBSLog = "";
            // The threshold is formatted in the current culture, so under a comma decimal
            // separator 0.7 prints as "0,7". The formula's arguments are then separated with
            // semicolons to stay unambiguous. With Kfoldp 30, Rnd(1)<=0.7 labels about 70% of
            // cases 'a' and the rest 'v'.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",") {
                strRunBSLog = string.Format("=iif(Rnd(1)<={0};'a';'v')", (1.0d - (dPercent / 100.0d)));
            } else {
                strRunBSLog = string.Format("=iif(Rnd(1)<={0},'a','v')", (1.0d - (dPercent / 100.0d)));
            }

            try {
                // The loop checks StopProcess before each fold, so a stop request ends the run
                // after the current fold and leaves the later rows empty.
                for (int iFold = 1; (iFold <= iTrials) && (!Parameters.StopProcess); iFold++) {
                    Parameters.lableProgress = iFold;
                    Spreadsheet ssTarget = ((Spreadsheet) Parameters.SS.get_SubsetRandomSamplingEx2(sDep, "", "", Parameters.ValidationCondition, "", RandomSamplingType.RSCOUNTEXACTSAMPLE, 100.0d,
                        true, true, false, false, false)).CloneVirtual() as Spreadsheet;

                    // Logging stays suspended while RndVar is added and recalculated. It resumes
                    // before the first Run.
                    var suspendLogging = new Support.SuspendLogging(ssTarget, "Creating result spreadsheet");
                    if (dPercent > 0.0d) {
                        // RndVar is appended as the last variable, so NumberOfVariables addresses
                        // it later in the CrossValidation setting.
                        ssTarget.AddVariables("RndVar", ssTarget.NumberOfVariables, 1, VariableType.VTNUMERIC, 8, -999999998, "General", strRunBSLog);
                        ssTarget.Recalculate(ssTarget.NumberOfVariables);
                    }
                    Analysis anaLogistik = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.IDA_GENERALLOGISTIC, ssTarget);
                    GLZStartup dlgLogSetup = anaLogistik.Dialog as GLZStartup;

                    dlgLogSetup.Distribution = GlzDistributions.GLZDIST_BINOMIAL10ONEWAY;
                    dlgLogSetup.LinkFunction = GlzLinkFunctions.MULTINOM_LOGIT;
                    if (ssTarget.CaseWeight.Enabled) {
                        dlgLogSetup.WeightedMoments = Convert.ToUInt16(true);
                        dlgLogSetup.DfEqualsNMinus1 = Convert.ToUInt16(true);
                    }
                    suspendLogging.ResumeLogging();
                    // The first Run advances from the startup dialog to the specifications dialog,
                    // and that is why Dialog is cast to GLZSpecifications afterwards.
                    anaLogistik.Run();
                    GLZSpecifications dlgSpec = anaLogistik.Dialog as GLZSpecifications;
                    VariablesString = (VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, ssTarget) + " | " + VarFunc.VariableNamesToMacroString(this.sCat, ssTarget)
                                       + " | " + VarFunc.VariableNamesToMacroString(this.sCont, ssTarget));
                    VarFunc.SetLogisticAnalysisOptions(ref dlgSpec, VariablesString, Parameters, true);

                    if (dPercent > 0.0d) {
                        // The cross-validation spec is the RndVar column number followed by the
                        // integer code of its text label "a".
                        dlgSpec.CrossValidation = string.Format("{0} {1}", ssTarget.NumberOfVariables, Convert.ToInt32((object) ssTarget.get_TextLabelValue(ssTarget.NumberOfVariables,
                            "a", true)));
                    }

                    // A return value of 1 from the second Run is taken as success. Any other value
                    // leaves this fold's row unfilled.
                    if (anaLogistik.Run() == 1) {
                        GLZResults dlgResult = anaLogistik.Dialog as GLZResults;
                        dlgResult.CutoffParameter = dCutOff;
                        // A failure to set CrossValidationSample is swallowed, so the fold still
                        // records its other results.
                        try {
                            if (dPercent > 0.0d) {
                                dlgResult.CrossValidationSample = Convert.ToUInt16(true);
                            }
                        } catch {
                        }

                        // Only the first estimates spreadsheet is read, because the loop ends with
                        // break.
                        foreach (Spreadsheet spResults in (StaDocuments) dlgResult.ParameterEstimates) {
                            int k = 1;
                            // Rows 1 to NumberOfCases-1 of column 3 go into parameter columns 1
                            // onward. When the row count does not allow that, the fold sets
                            // BootSampleError and jumps k to the first statistic column.
                            if (iObsIndex <= (spResults.NumberOfCases - 1)) {
                                while (k < spResults.NumberOfCases) {
                                    ssKfold.set_Value(iFold, k, spResults.get_Value(k, 3));
                                    k++;
                                }
                            } else {
                                this.BootSampleError = true;
                                k = iObsIndex + 1;
                            }

                            DICTIONARYLib._Dictionary aDict = spResults.Window.Dictionary as DICTIONARYLib._Dictionary;
                            double dObsrv = 0;
                            try {
                                object oKey = "SomersD";
                                object oOption = null;
                                // Training Somers' D comes from the results window dictionary, and
                                // the hold-out value from the results dialog, in the next column.
                                ssKfold.set_Value(iFold, k++, aDict.Get(ref oKey, ref oOption));
                                ssKfold.set_Value(iFold, k, dlgResult.GetHoldOutSomersD());
                            } catch {
                            }

                            k++;
                            try {
                                object oKey = "ObservedRate";
                                object oOption = null;
                                object dResult = aDict.Get(ref oKey, ref oOption);
                                ssKfold.set_Value(iFold, k, dResult);
                                // dObsrv accumulates observed minus predicted rate. If one lookup
                                // throws, its cell stays unset and that term counts as 0 in the
                                // delta.
                                dObsrv = Convert.ToDouble(dResult);
                            } catch {
                            }

                            k++;
                            try {
                                object oKey = "PredictedRate";
                                object oOption = null;
                                object dResult = aDict.Get(ref oKey, ref oOption);
                                ssKfold.set_Value(iFold, k, dResult);
                                dObsrv = dObsrv - Convert.ToDouble(dResult);
                            } catch {
                            }
                            ssKfold.set_Value(iFold, ++k, dObsrv);
                            break;
                        }
                    }
                    // KeepAlive keeps the COM wrapper reachable until the explicit cleanup that
                    // follows.
                    GC.KeepAlive(anaLogistik);
                    CleanupAnalysisObject(ref anaLogistik);
                }
            } catch(Exception ex) {
                // An exception shows its message, releases ssKfold and skips the folds that
                // remain. The finally block still runs afterwards.
                MessageBox.Show(ex.Message);
                CleanupSpreadsheetObject(ref ssKfold);
                return;
            } finally {
                // BootSampleError is an instance field that this method sets but never clears.
                // When it is true, all parameter columns are removed and only the statistic
                // columns remain.
                if(BootSampleError && ssKfold != null) {
                    ssKfold.DeleteVariables(1, iObsIndex);
                }
            }
        }

        void RunCoxKfold(MainViewModel Parameters, ref Spreadsheet ssKfold) {
            int iTrials = Convert.ToInt32(Parameters.Kfold);
            // Sampling list order: survival times, continuous, categorical, dependent, then strata
            // variables.
            string sDep = VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), Parameters.SS) + " " +
                VarFunc.VariableNamesToMacroString(this.sCont, Parameters.SS) + " " + VarFunc.VariableNamesToMacroString(this.sCat, Parameters.SS)
                + " " + VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS) + " " + VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, Parameters.SS);
            ssKfold.Header.Value = string.Format("{0} {1}, {2} {3}", iTrials, SMBResource.ID_BOOTSTRAPHEADER1, SMBResource.ID_BOOTSTRAPHEADER4, Parameters.SS.Name);
            ssKfold.InfoBox.Value = SMBResource.ID_RUN;
            int iSommers = ssKfold.NumberOfVariables;
            int i = 0, j = 0;
            foreach (string strVar in this.sCont) {
                ssKfold.AddVariables(this.sCont[i++], ssKfold.NumberOfVariables, 1);
            }
            i = j = 0;
            foreach (string strVar in this.sCat) {
                for (int k = 0; k < this.lLev[j]; k++) {
                    ssKfold.AddVariables(string.Format("{0}", sCat[j]), ssKfold.NumberOfVariables, 1);
                    // Each level column takes the category name as its short name and the level
                    // from sLev as its long name, with i walking sLev across all categories.
                    ssKfold.set_VariableLongName(ssKfold.NumberOfVariables, this.sLev[i++]);
                }
                j++;
            }
            ssKfold.AddVariables(SMBResource.ID_RSQUARED, ssKfold.NumberOfVariables, 1);
            ssKfold.DeleteVariables(1, iSommers);
            // R-squared is appended last before the original columns are deleted. iRSquared is
            // therefore the count of parameter columns, and the R-squared column is iRSquared+1.
            int iRSquared = ssKfold.NumberOfVariables - 1;
            ssKfold.AddVariables(SMBResource.ID_AIC, ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(SMBResource.ID_TWOLOGL, ssKfold.NumberOfVariables, 1);
            ssKfold.AddVariables(SMBResource.ID_SBC, ssKfold.NumberOfVariables, 1);
            if (iTrials > 10) {
                ssKfold.AddCases(0, Math.Abs(iTrials - ssKfold.NumberOfCases));
            } else if (iTrials < 10) {
                ssKfold.DeleteCases(iTrials + 1, ssKfold.NumberOfCases);
            }

            try {
                for (int iFold = 1; (iFold <= iTrials) && (!Parameters.StopProcess); iFold++) {
                    Parameters.lableProgress = iFold;
                    // Unlike the logistic run, no validation condition is passed, no virtual clone
                    // is made and no random marker variable is added.
                    Spreadsheet ssTarget = (Spreadsheet) Parameters.SS.get_SubsetRandomSamplingEx2(sDep, "", "", "",
                                                                                       "", RandomSamplingType.RSCOUNTEXACTSAMPLE, 100.0d,
                                                                                       true, true, false, false, false);
                    Analysis anaCoxPH = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.IDA_COXPROPHAZARD, ssTarget);
                    CoxPHStartup dlgCoxSetup = anaCoxPH.Dialog as CoxPHStartup;
                    // With any categorical predictor the parameter values are read from column 2
                    // of the estimates, and otherwise from column 1.
                    int iCI = this.sCat.Count > 0 ? 1 : 0;

                    VariablesString = (VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), ssTarget) + " | " + VarFunc.VariableNamesToMacroString(this.sCont, ssTarget)
                                       + " | " + VarFunc.VariableNamesToMacroString(this.sCat, ssTarget) + " | " + VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, ssTarget) + " | " + VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, ssTarget));
                    // The covariate string joins all continuous and then all categorical names,
                    // each followed by " + ".
                    string sCovar = "";
                    foreach (string strVar in this.sCont) {
                        sCovar = sCovar + strVar + " + ";
                    }
                    foreach (string strVar in this.sCat) {
                        sCovar = sCovar + strVar + " + ";
                    }
                    VarFunc.SetCoxAnalysisOptions(ref dlgCoxSetup, VariablesString, sCovar, Parameters);

                    if (anaCoxPH.Run() == 1) {
                        CoxPHResults dlgResult = anaCoxPH.Dialog as CoxPHResults;
                        foreach (Spreadsheet spResults in (StaDocuments) dlgResult.ParameterEstimates) {
                            int k = 1;
                            // Estimate rows 1 to NumberOfCases fill parameter columns 1 onward, so
                            // k ends at NumberOfCases+1. That lands on the R-squared column only
                            // when the row count equals iRSquared.
                            if (iRSquared <= spResults.NumberOfCases) {
                                while (k <= spResults.NumberOfCases) {
                                    ssKfold.set_Value(iFold, k, spResults.get_Value(k, 1 + iCI));
                                    k++;
                                }
                            } else {
                                this.BootSampleError = true;
                                k = iRSquared + 1;
                            }
                            foreach (Spreadsheet spGOF in (StaDocuments) dlgResult.GoodnessOfFit) {
                                // Goodness-of-fit rows 4, 2, 1 and 3 of column 1 fill the
                                // R-squared, AIC, -2 log-likelihood and SBC columns in that order.
                                // Only the first goodness-of-fit sheet is used.
                                ssKfold.set_Value(iFold, k++, spGOF.get_Value(4, 1));
                                ssKfold.set_Value(iFold, k++, spGOF.get_Value(2, 1));
                                ssKfold.set_Value(iFold, k++, spGOF.get_Value(1, 1));
                                ssKfold.set_Value(iFold, k++, spGOF.get_Value(3, 1));
                                break;
                            }
                            break;
                        }
                    }
                    GC.KeepAlive(anaCoxPH);
                    CleanupAnalysisObject(ref anaCoxPH);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                CleanupSpreadsheetObject(ref ssKfold);
                return;
            } finally {
                // The finally block skips its work once ssKfold has become null. Otherwise it
                // trims the parameter columns on a size mismatch and then passes the sheet to
                // GetBootstrapCI, even after a stop request or an exception.
                if(ssKfold != null) {
                    if(BootSampleError) {
                        ssKfold.DeleteVariables(1, iRSquared);
                    }
                    this.GetBootstrapCI(Parameters, ref ssKfold);
                }
            }
        }
    }
}
