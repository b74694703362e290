/*
 * Runs a one-variable-at-a-time marginal regression step for the stepwise model builder and turns
 * each fit into summary rows, statistics text and drill-down graphs. DoCoxMarginalAnalysis shows a
 * progress dialog and optionally swaps in a sampled subset. A worker thread then builds the
 * ssModelSummary spreadsheet once and fits a STATISTICA linear regression on a copy of the data.
 * On a successful fit, CreateLinearResults reads the fit tables, derives information criteria and
 * fills the CMarginalAnalysis items it adds to this collection. RunPartialRegression and GetPRESS
 * supply the partial-regression plot and the PRESS value. The fields iCaseSum, ssModelSummary,
 * sCat, sCont and VariablesString are shared across these methods and keep their values from call
 * to call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Threading;
using DICTIONARYLib;
using SolteNor;
using System.Windows.Interop;
using System.Windows;
using Microsoft.Win32;


namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : ObservableCollection<CMarginalAnalysis>
    {
        /// <summary>
        /// Callers pass lVars as the candidate effects, lMarVars as the items that receive the fit
        /// results, and Parameters as the shared view model. The method returns as soon as the
        /// worker thread has started and the dialogs are shown. The fitting itself, and the
        /// completion callback, run on that worker thread.
        /// </summary>
        private void DoCoxMarginalAnalysis(List<CVariable> lVars, List<CMarginalAnalysis> lMarVars, MainViewModel Parameters)
        {
            // The thread delegate captures this alias so it can empty the collection before new
            // results are added.
            CMarginalAnalysisModel cp = this;
            // Stays false unless a regression fails to execute. It is passed to
            // MarginalAnalysis_HandleRunCompletion on every exit path of the worker.
            bool bFault = false;
            string sExp = "";

            // The progress dialog binds to Parameters, so the lableProgress and
            // MaximumlableProgress values set below drive what it displays. Setting its interop
            // owner to the host window handle ties the WPF dialog to the native container window.
            ProgressBar PBdailog = new ProgressBar();
            PBdailog.DataContext = Parameters;
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            // The maximum counts both lists. With 4 candidate variables and 2 result items the bar
            // runs to 6, even though only a single fit is done before the loop exits.
            Parameters.MaximumlableProgress = lVars.Count + lMarVars.Count;
            WindowInteropHelper wndwHelper = new WindowInteropHelper(PBdailog);
            wndwHelper.Owner = Parameters.ContainerHWnD;
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            // Clears the per-run lists before any existing stepwise variables are parsed back into
            // them.
            ClearLists();
            // The existing stepwise variables are parsed only when some are present. These feed
            // sCat and sCont, which are used later for the extended analysis formula and the
            // partial regression.
            if (Parameters.StepwiseAnalysisVariables.Count > 0)
            {
                ParseExistingStepwiseVars(Parameters);
            }

            // The full input spreadsheet is the default data source. GetSubset may replace it
            // below with a sampled copy.
            global::STATISTICA.InputSpreadsheet ssModelData = null;
            ssModelData = Parameters.SS;

            // Starts the run marked as a full-sample run. The worker compares Sample against this
            // same keyword to choose between the full-sample log line and the sample-name log
            // line.
            Parameters.Sample = STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_KEYWORDFULL;
            // Only a first marginal run checks the sample size. If CheckSampleSize clears bRun,
            // the method returns before any dialog or thread starts. If it returns true with bRun
            // still set, GetSubset replaces ssModelData. If it returns false with bRun set, the
            // full data is kept.
            if (Parameters.MarginalRun == 1)
            {
                bool bRun = true;
                if (Parameters.CheckSampleSize(ref bRun, true))
                {
                    if (!bRun)
                    {
                        return;
                    }
                    GetSubset(ref ssModelData, Parameters);
                }
                if (!bRun)
                {
                    return;
                }
            }

            // All STATISTICA calls below run on this separate thread, while the calling thread
            // blocks in the modal dialogs shown at the end of the method.
            Thread thrFit = new Thread(new ThreadStart(delegate
            {
                int iIndex;
                int iRobust;

                // Disables the main view for the whole fit. The catch path re-enables it
                // explicitly before reporting the error.
                Parameters.Disable();
                try
                {
                    string OpenSpreadsheetName3 = string.Empty;
                    InputSpreadsheet ssLocal;
                    // Items are removed from the end backwards, so the indices still to be visited
                    // are not shifted by each removal.
                    for (int i = cp.Count - 1; i >= 0; i--)
                    {
                        cp.RemoveAt(i);
                    }
                    // With no data to fit, the dialog is closed and completion is reported with
                    // the current fault flag, and no regression is attempted.
                    if (ssModelData == null)
                    {
                        KillDialog(PBdailog);
                        MarginalAnalysis_HandleRunCompletion(Parameters, lMarVars, bFault);
                        return;
                    }
                    // Background runs log the spreadsheet's file name, while interactive runs log
                    // its document name.
                    OpenSpreadsheetName3 = (Parameters.ProcessMode == RunMode.Background) ? ssModelData.FileName : ssModelData.Name;
                    if (Parameters.ShowComments)
                    {
                        Parameters.OutputText.Add(new OutputLog(string.Format(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ANALYSIS, OpenSpreadsheetName3)));
                        if (Parameters.Sample == STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_KEYWORDFULL)
                            Parameters.OutputText.Add(new OutputLog(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_USINGFULLSAMPLE));
                        else
                            Parameters.OutputText.Add(new OutputLog(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_USINGSAMPLE + Parameters.Sample));
                    }
                    Parameters.lableProgress = 1;
                    Parameters.MaximumlableProgress = lVars.Count + lMarVars.Count;

                    // These counters accumulate across CheckForMissings calls for the variables
                    // fitted in this run.
                    int iLevel = 0;
                    bool bAnyMissingFound = false;
                    int iMissingVarCount = 0;
                    int iFoundVarCount = 0;
                    int iFirstMissingVar = -1;
                    // iCaseSum is the shared row cursor into ssModelSummary that
                    // CreateLinearResults writes to and advances. It restarts at 0 for each run.
                    iCaseSum = 0;
                    int iRows = 0;
                    int iCols = 1;

                    // The summary spreadsheet is created only while the field is null. Later runs
                    // reuse it and overwrite rows from iCaseSum on.
                    if (ssModelSummary == null)
                    {
                        int iCaseCount, iVarCount;

                        // There is one row per fitted level and variable, doubled under
                        // sensitivity analysis. For example, 3 levels and 5 variables give 15
                        // rows, or 30 with sensitivity. Sensitivity also adds three descriptive
                        // columns (10 instead of 7).
                        if (Parameters.SensAnalysis)
                        {
                            iCaseCount = Parameters.LevelFitted.Count * 2 * lVars.Count;
                            iVarCount = 10;
                        }
                        else
                        {
                            iCaseCount = Parameters.LevelFitted.Count * lVars.Count;
                            iVarCount = 7;
                        }
                        // iCols leading criterion columns come before the descriptive columns.
                        // That is 8 for the Combined and NoCriterion criteria and 5 otherwise, but
                        // any search type whose acronym is not "B" forces 5. For example, Combined
                        // with "B" gives 7 + 8 = 15 variables, or 18 with sensitivity.
                        iCols = (Parameters.Criterion == CriterionType.Combined || Parameters.Criterion == CriterionType.NoCriterion) ? 8 : 5; //R2,AIC,AICC,BIC,SBC,PRESS,F, and PValue
                        if (sMethodAcronym[Parameters.SearchType] != "B")
                        {
                            iCols = 5;
                        }
                        iVarCount += iCols;

                        ssModelSummary = new Spreadsheet();
                        ssModelSummary.Name = STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELSUMMARY;
                        ssModelSummary.AddVariables("", 1, iVarCount);
                        ssModelSummary.AddCases(1, iCaseCount);
                        // Descriptive headers start just after the criterion block. With iCols =
                        // 5, the variable name sits in column 6 and the model adjusted R² in
                        // column 12.
                        ssModelSummary.set_VariableName(iCols + 1, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_VARIABLE);
                        ssModelSummary.set_VariableName(iCols + 2, STATISTICA.Solution.Resources.ColumnNames.ID_MALEVEL);
                        ssModelSummary.set_VariableName(iCols + 3, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DF);
                        ssModelSummary.set_VariableName(iCols + 4, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PARTIALR2);
                        ssModelSummary.set_VariableName(iCols + 5, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PARTIALADJ_R2);
                        ssModelSummary.set_VariableName(iCols + 6, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELR2);
                        ssModelSummary.set_VariableName(iCols + 7, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELADJ_R2);
                        if (Parameters.SensAnalysis)
                        {
                            ssModelSummary.set_VariableName(iCols + 8, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELR2WITHOUTTERM);
                            ssModelSummary.set_VariableName(iCols + 9, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELADJ_R2WITHOUTTERM);
                        }
                        // Names the leading criterion columns. The Combined and NoCriterion
                        // criteria get all seven labels, plus the SD R² label in column 8 under
                        // sensitivity.
                        if (Parameters.Criterion == CriterionType.Combined || Parameters.Criterion == CriterionType.NoCriterion)
                        {
                            ssModelSummary.set_VariableName(1, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC);
                            ssModelSummary.set_VariableName(2, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC);
                            ssModelSummary.set_VariableName(3, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC);
                            ssModelSummary.set_VariableName(4, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC);
                            ssModelSummary.set_VariableName(5, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC);
                            ssModelSummary.set_VariableName(6, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC);
                            ssModelSummary.set_VariableName(7, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PVALUE);
                            if (Parameters.SensAnalysis)
                            {
                                ssModelSummary.set_VariableName(8, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SDR2); ;
                            }
                        }
                        else
                        {
                            // Information-criterion choices label five columns, and F- and
                            // significance-based choices label two. Any other criterion leaves the
                            // leading columns with their default names.
                            switch (Parameters.Criterion)
                            {
                                case CriterionType.AkaikeInformationCrit:
                                case CriterionType.AkaikeInformationCritCorrected:
                                case CriterionType.BayesianInformationCrit:
                                case CriterionType.SchwarzBayesianCrit:
                                    {
                                        ssModelSummary.set_VariableName(1, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC);
                                        ssModelSummary.set_VariableName(2, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC);
                                        ssModelSummary.set_VariableName(3, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC); ;
                                        ssModelSummary.set_VariableName(4, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC);
                                        ssModelSummary.set_VariableName(5, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC);
                                        if (Parameters.SensAnalysis)
                                        {
                                            ssModelSummary.set_VariableName(6, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SDR2); ;
                                        }
                                        break;
                                    }
                                case CriterionType.ObservedSignificanceLevel:
                                case CriterionType.FixedFValue:
                                case CriterionType.PartialCorrelationSquared:
                                    {
                                        ssModelSummary.set_VariableName(1, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC);
                                        ssModelSummary.set_VariableName(2, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PVALUE);
                                        if (Parameters.SensAnalysis)
                                        {
                                            ssModelSummary.set_VariableName(3, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SDR2); ;
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }
                    // Variables with DfZeroFlag set are skipped. The first variable without that
                    // flag is fitted, and the loop ends after it whether the fit succeeded or
                    // failed.
                    for (int j = 0; j < lVars.Count; j++)
                    {
                        // A stop request from the dialog logs the abort and empties the collection
                        // before leaving the loop. Completion is still reported after the loop.
                        if (Parameters.StopProcess)
                        {
                            Parameters.OutputText.Add(new OutputLog(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_USERABORTED));
                            this.Clear();
                            break;
                        }
                        
                        // The level is taken from the previous entry except at the start. For
                        // levels 0, 0, 1, the entry at j = 2 still reports level 0, and the switch
                        // is seen one step later.
                        if (j == 0)
                            iIndex = lVars[j].Level;//Stepwise
                        else
                            iIndex = lVars[j - 1].Level;
                        Parameters.lableProgress = j;
                        // A level change restarts the summary row cursor. Each level's rows
                        // therefore begin at row 0 of ssModelSummary.
                        if (iIndex != iLevel)
                        {
                            iLevel = iIndex;
                            iCaseSum = 0;
                        }
                        // Only variables with a non-zero degree of freedom are fitted.
                        if (!lVars[j].DfZeroFlag)
                        {
                            // The candidate's name is looked up in ssModelData by index, before
                            // any columns are deleted. The regression dialog then refers to the
                            // variable by that name.
                            string[] arrVarIndices = AlreRen.STATISTICA.NET.Include.Support.Funcs.VariableIndexesToVariableNames(new int[1] { lVars[j].Index }, ssModelData);
                            
                            // The "Constant" column is removed first, and then the selected
                            // dependent, leaving a predictor-only copy of the data that the
                            // regression runs on. The second lookup uses ssLocal, so its index
                            // is taken from the column layout left by the first delete.
                            ssLocal = (InputSpreadsheet)ssModelData.VariablesDelete((object)8, (object)AlreRen.STATISTICA.NET.Include.Support.Funcs.GetIndexofVariableName("Constant", ssModelData));
                            // When no dependent is selected, only the Constant column is removed.
                            if (Parameters.SelectedDep != string.Empty)
                            {
                                ssLocal = (InputSpreadsheet)ssLocal.VariablesDelete((object)8, (object)AlreRen.STATISTICA.NET.Include.Support.Funcs.GetIndexofVariableName(Parameters.SelectedDep, ssLocal));
                            }
                            // The linear regression is created without macro recording on the
                            // reduced copy, so the original spreadsheet's columns are not altered.
                            Analysis coxsReg = AlreRen.STATISTICA.NET.Include.Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.STA_LIN_REG, ssLocal);
                            ((dynamic)coxsReg.Dialog).Vars = arrVarIndices[0];
                            // A dependent is assigned only when one is selected. Otherwise the
                            // dialog keeps its own default.
                            if (Parameters.GetSelectedDependent() != string.Empty)
                            {
                                ((dynamic)coxsReg.Dialog).DepVars = Parameters.GetSelectedDependent();
                            }
                            ((dynamic)coxsReg.Dialog).ConstantIsFixedAndEquals = (float)(!Parameters.Nointercept ? 1 : 0);
                            ((dynamic)coxsReg.Dialog).ConstantIsFixedAndEqualsValue = (float)(!Parameters.Nointercept ? 0 : 0); 
                            // -1 marks that the robust method was not read. With robust estimation
                            // on, the dialog's current method is saved and the dialog is set to 0
                            // for this run. The saved value is written back to the results object
                            // after the robust arrays are taken.
                            iRobust = -1;
                            if (Parameters.RobustEstimation)
                            {
                                iRobust = ((dynamic)coxsReg.Dialog).RobustOptions_Method;
                                ((dynamic)coxsReg.Dialog).RobustOptions_Method = 0;
                            }
                            
                            // Under sensitivity analysis the scale option is passed to the
                            // analysis, with 1 meaning enabled and 0 disabled.
                            if (Parameters.SensAnalysis)
                            {
                                AlreRen.STATISTICA.NET.Include.Support.Funcs.SetScaleToAnalysis(coxsReg, Parameters.IsScaleEnabled ? 1 : 0, Parameters.Scale);
                            }
                            // A return value of 1 is treated as success. Any other value falls
                            // through to mark the run as faulty.
                            if (coxsReg.ExecuteNoRecording() == 1)
                            {
                                // Records whether the fitted variable has missing data, using the
                                // shared counters declared above. Index 8 is checked as columns 1
                                // and 9 rather than as itself.
                                if (lVars[j].Index != 8)
                                    Parameters.CheckForMissings(lVars[j].Index, ref bAnyMissingFound, ref iMissingVarCount, ref iFoundVarCount, ref iFirstMissingVar);
                                else
                                {
                                    Parameters.CheckForMissings(1, ref bAnyMissingFound, ref iMissingVarCount, ref iFoundVarCount, ref iFirstMissingVar);
                                    Parameters.CheckForMissings(9, ref bAnyMissingFound, ref iMissingVarCount, ref iFoundVarCount, ref iFirstMissingVar);
                                }
                                // After execution the analysis dialog is the results dialog.
                                // CreateLinearResults fills every item of lMarVars from it and
                                // adds them to this collection.
                                STAVGLM.GLMResults Results = coxsReg.Dialog as STAVGLM.GLMResults;
                                CreateLinearResults(lVars[j].Level, lVars[j].Index, Results, lMarVars,Parameters);
                                // Sensitivity results are built for the first result item only. An
                                // empty lMarVars throws at this point, and the outer catch handles
                                // it.
                                if (Parameters.SensAnalysis)
                                {
                                    CMarginalAnalysis[] arLV = new CMarginalAnalysis[1];
                                    arLV[0] = lMarVars[0];                                    
                                    CreateSensLinearResults(lVars[j].Level, lVars[j].Index, Results, arLV, Parameters);
                                }
                                if (Parameters.RobustEstimation)
                                {
                                    // Robust arrays are built only when the results report a
                                    // method greater than 0.
                                    int iRobust2 = Results.RobustOptions_Method;
                                    if (iRobust2 > 0)
                                    {
                                        CreateRobustArray(lMarVars, Results.RobustOptions_beta, Results.RobustOptions_R2R2adj, Results.RobustOptions_Presiduals, Results.RobustOptions_CooksStatistics, Results.RobustOptions_DFIT, Results.RobustOptions_Covparams, iRobust2);
                                    }
                                    Results.RobustOptions_Method = iRobust;
                                }
                                // The log line is the with/without label, then entry or removal
                                // chosen by whether the level is 0, then a tab and the effect
                                // text. For example: "With; Entry\tX1".
                                Parameters.OutputText.Add(new OutputLog(string.Format("{1}; {2}\t{0}", lVars[j].DisplayEffectString, Parameters.without ? STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_WITHOUT : STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_WITH,
                                       iLevel == 0 ? STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ENTRY : STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_REMOVAL)));
                                MarginalAnalysis_HandleIndividualTasks(Parameters.Action, lMarVars);
                                // Search type 3 also runs the extended analysis. Its effect list
                                // is the continuous variables, with the categorical ones appended
                                // only when existing stepwise variables were parsed. The list is
                                // built into a formula with argument 1 and the current
                                // no-intercept setting.
                                if (Parameters.SearchType == 3)
                                {
                                    sExp = Parameters.StepwiseAnalysisVariables.Count == 0 ? VarFunc.VariableNamesToMacroString(sCont, ssModelData) : VarFunc.VariableNamesToMacroString(sCont, ssModelData) + VarFunc.VariableNamesToMacroString(sCat, ssModelData);
                                    Parameters.CoxRegFormula = Parameters.CreateRegressionFormula(1, Parameters.Nointercept, sExp);
                                    DoExtendedCoxMarginalAnalysis(ssModelData, Parameters);
                                }
                                // A successful fit ends the loop here, so at most one variable is
                                // fitted per call.
                                break;
                            }
                            bFault = true;
                            break;
                        }
                    }
                    // The normal path closes the progress dialog and hands the fault flag to the
                    // completion handler.
                    KillDialog(PBdailog);
                    MarginalAnalysis_HandleRunCompletion(Parameters, lMarVars, bFault);
                }
                catch (Exception ex)
                {
                    // The error path repeats the close and completion steps, re-enables the view
                    // and reports the exception against the host window. Any failure while doing
                    // this is swallowed.
                    try
                    {
                        KillDialog(PBdailog);
                        MarginalAnalysis_HandleRunCompletion(Parameters, lMarVars, bFault);
                        Parameters.Enable();
                        Parameters.HandleApplicationException("DoMarginalAnalysis", ex, Parameters.ContainerHWnD);
                    }
                    catch { }
                    finally
                    {
                        // The finally block closes the dialog once more through its Dispatcher.
                        // This runs the close on the thread that owns the window rather than on
                        // the worker.
                        PBdailog.Dispatcher.Invoke((Action)(() => 
                        {
                            KillDialog(PBdailog);
                        }));
                    }
                }
                // The profiler is stopped after both the normal path and the error path.
                if (Parameters.IsThereAnyProfiler())
                    Parameters.AdvProfiler.Stop((int)eProfilerFunctions.MarginalAnalysis);
            }));
            // The worker starts before the dialogs are shown, so it may already be running when
            // the modal calls below begin to block.
            thrFit.Start();
            Parameters.ShowDialog(Parameters.Parent);
            // ShowDialog is modal and returns only after the dialog is closed, by KillDialog or by
            // the user. The lines after it therefore run once the progress window is gone.
            PBdailog.ShowDialog();
            Parameters.ShowDialog(Parameters.Parent);
            PBdailog.Topmost = true;
        }
        /// <summary>
        /// Reads the PRESS statistic that STATISTICA stores in the dictionary of a residuals
        /// spreadsheet's window. It returns 0.0 when the lookup or the conversion throws, and a
        /// null result converts to 0 as well.
        /// </summary>
        private double GetPRESS(Spreadsheet ss)
        {
            Dictionary dd = (Dictionary)ss.Window.Dictionary;
            object oPress = "PRESS";
            try
            {
                object oDefault = null;
                return Convert.ToDouble(dd.Get(ref oPress, ref oDefault));
            }
            catch { }
            return 0.0;
        }

        /// <summary>
        /// Builds the partial-regression graph for variable iVar. It needs residual output for the
        /// dependent (oPar) and residual output for iVar regressed on the current categorical and
        /// continuous effects. When oPar is null, the dependent's output is fitted here first. oG
        /// stays null if either fit fails or throws.
        /// </summary>
        private void RunPartialRegression(MainViewModel Parameters, int iVar, object oPar, out object oG)
        {
            oG = null;
            object oPartialResults=null;
           
            InputSpreadsheet ss = Parameters.SS;
          
            if (oPar == null)
            {
                // The first Run moves the analysis from its startup dialog to the specifications
                // dialog. The second Run executes the model.
                Analysis coxs1 = AlreRen.STATISTICA.NET.Include.Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.STA_GEN_LIN_MODEL, ss);
                STAVGLM.GLMStartup coxsReg1 = (STAVGLM.GLMStartup)coxs1.Dialog;
                // With case weights enabled, weighted moments and N−1 degrees of freedom are
                // switched on before the startup dialog is run.
                if (ss.CaseWeight.Enabled)
                {
                    coxsReg1.WeightedMoments = 1;
                    coxsReg1.DfEqualsNMinus1 = 1;
                }
                coxs1.Run();
                STAVGLM.GLMSpecifications coxsReg = (STAVGLM.GLMSpecifications)coxs1.Dialog;
                // An intercept-only specification for the dependent is written to the shared
                // VariablesString field: the dependent index, then empty categorical and
                // continuous parts.
                VariablesString = string.Format("{0} | | ", AlreRen.STATISTICA.NET.Include.Support.Funcs.GetIndexofVariableName(Parameters.SelectedDep, ss));
                try
                {
                    VarFunc.SetLinearAnalysisOptions(ref coxsReg, VariablesString,Parameters);
                    if (coxs1.Run() == 1)
                    {
                        STAVGLM.GLMResults Results = coxs1.Dialog as STAVGLM.GLMResults;
                        oPar = Results.DisplayPredictedAndResidualValues;
                    }
                    // KeepAlive keeps the wrapper reachable until the COM reference is released
                    // explicitly here.
                    GC.KeepAlive(coxs1);
                    Marshal.ReleaseComObject(coxs1);
                    coxs1 = null;
                }
                catch { return; }
            }
            Analysis coxs = AlreRen.STATISTICA.NET.Include.Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.STA_GEN_LIN_MODEL, ss);
            STAVGLM.GLMStartup coxsReg2 = (STAVGLM.GLMStartup)coxs.Dialog;
            if (ss.CaseWeight.Enabled)
            {
                coxsReg2.WeightedMoments = 1;
                coxsReg2.DfEqualsNMinus1 = 1;
            }
            coxs.Run();

            STAVGLM.GLMSpecifications coxsReg2a = (STAVGLM.GLMSpecifications)coxs.Dialog;
            // iVar becomes the dependent of the second fit, with the current categorical names and
            // then the continuous names as its effects.
            VariablesString = string.Format("{0} | {1} | {2}", iVar, VarFunc.VariableNamesToMacroString(sCat, ss), VarFunc.VariableNamesToMacroString(sCont, ss));
            try
            {
                coxsReg2a.Variables = VariablesString;
               
                    // Sigma-restricted or overparameterized coding is applied when chosen. If
                    // neither is set, the dialog's own coding is kept.
                    if (Parameters.SigmaRestrictedEffect)
                    {
                        coxsReg2a.SigmaRestricted = 1;
                    }
                    else if (Parameters.Overparameterized)
                    {
                        coxsReg2a.SigmaRestricted = 0;
                    }
                    try
                    {
                        // The intercept option is set only when at least one effect is listed.
                        // Errors while setting it are ignored.
                        if (sCat.Count + sCont.Count >= 1)
                        {
                            coxsReg2a.NoIntercept = Parameters.Nointercept ? 1 : 0;
                        }
                    }
                    catch { }
                    // The tolerances come from the shared parameters, which keeps both fits on the
                    // same numerical settings.
                    coxsReg2a.SweepDelta = Parameters.SweepDelta;
                    coxsReg2a.InverseDelta = Parameters.InverseDelta;
                
                if (coxs.Run() == 1)
                {
                    STAVGLM.GLMResults Results = coxs.Dialog as STAVGLM.GLMResults;
                    oPartialResults = Results.DisplayPredictedAndResidualValues;
                }
                GC.KeepAlive(coxs);
                Marshal.ReleaseComObject(coxs);
                coxs = null;

            }
            catch { return; }

            // A plot is made only when both residual outputs exist. Each pair of spreadsheets is
            // merged column-wise into a new input spreadsheet, and variables 2 and 1 of the merge
            // are plotted with a straight-line fit. oG holds the graphs of the last pair.
            if (oPar != null && oPartialResults != null)
            {
                try
                {
                    foreach (Spreadsheet ssPar in oPar as StaDocuments)
                    {
                        foreach (Spreadsheet ssResid in oPartialResults as StaDocuments)
                        {
                            InputSpreadsheet ssGraphInput = (InputSpreadsheet)ssPar.MergeVariablesConcatenate(ssResid, SpreadsheetType2.InputSpreadsheet, ssPar.NumberOfVariables, ssResid.NumberOfVariables,"", "", "", "", "", "", "", "", false, false, true);
                            Scatterplots2D scat2D = AlreRen.STATISTICA.NET.Include.Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.STA_2D_SCATTERPLOTS, ssGraphInput).Dialog as Scatterplots2D;
                            scat2D.Variables = "2 | 1";
                            scat2D.FitType = TypeOfFit.RegressionStraightLine;
                            scat2D.Options.DisplayDefaultTitle = false;
                            scat2D.Options.Title = STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PARTIALREGRESSIONPLOTTITLE;
                            oG = scat2D.Graphs;
                        }
                    }
                }
                catch { }
            }
            // Forces collection and finalizer runs so that released COM wrappers are cleaned up
            // before control returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }



        /// <summary>
        /// Turns one regression result into a summary-spreadsheet row, fit statistics text, a
        /// tooltip and serialized graphs for every item in lMar. It adds each item to the
        /// collection. iMLev selects residual plots for level 0 and mean plots otherwise. iVar is
        /// the fitted variable's index in Parameters.SS.
        /// </summary>
        private void CreateLinearResults(int iMLev, int iVar, STAVGLM.GLMResults pResults, List<CMarginalAnalysis> lMar, MainViewModel Parameters)
        {
            double R2 = 0, Aic = 0, Aicc = 0, Bic = 0, Sbc = 0, Press = 0, ModelF = 0, ModelProb = 0, ModelAdjR2 = 0, deltaR2 = 0, deltaADJR2 = 0;
            int iCol = 1, Df = 0;
            bool bComputeR2 = true;
            string BasicStatsVars = "", BasicStats = "";
            // When a stepwise model analysis already exists, it supplies the baseline for the R²
            // deltas and the residual output used for the drill-down graphs.
            Analysis ModelAnalysis = Parameters.StepwiseAnalysisVariables.ModelAnalysis;
            object oPartialCor; object oPartialResults; object oModHist;

            object oModAdjR2, oModObsPred, oModR2, oPartialRegressionPlot, oModObsPredCen;

            SerializedGraph sgResidualorMeanPlot, sgResidualorMeanPlotCen, sgModHist, sgMOrBPRegressionPlot, sgObsPredPlotCen, sgAdjObsPredPlot;
            string ColinStatsVars, ColinStats;

            // Only the first whole-model spreadsheet is read. Row 1 holds R² in column 2 and
            // adjusted R² in column 3, and columns 1 to 4 of the summary row are written in the
            // order adjusted R², its delta, R², its delta.
            foreach (Spreadsheet ss in pResults.WholeModelR as StaDocuments)
            {
                R2 = ss.get_Value(1, 2);
                ssModelSummary.set_Value(iCaseSum, iCol++, ModelAdjR2 = ss.get_Value(1, 3));
                // With a model analysis present, each delta is the change from the stored model
                // value. For example, R² 0.62 against ModelR2 0.55 gives 0.07. Without one, each
                // delta equals the value itself and the stored baseline is reset to 0.
                if (Parameters.StepwiseAnalysisVariables.ModelAnalysis != null)
                {
                    ssModelSummary.set_Value(iCaseSum, iCol++, deltaADJR2 = ss.get_Value(1, 3) - Parameters.ModelAR2);
                }
                else
                {
                    ssModelSummary.set_Value(iCaseSum, iCol++, deltaADJR2 = ss.get_Value(1, 3));
                    Parameters.ModelAR2 = 0;
                }
                ssModelSummary.set_Value(iCaseSum, iCol++, R2);
                if (Parameters.StepwiseAnalysisVariables.ModelAnalysis != null)
                {
                    ssModelSummary.set_Value(iCaseSum, iCol++, deltaR2 = R2 - Parameters.ModelR2);
                    break;
                }
                ssModelSummary.set_Value(iCaseSum, iCol++, deltaR2 = R2);
                Parameters.ModelR2 = 0;
                break;
            }
            // The effect row is found by the variable's name in the effects table. Its df, F and p
            // are read from columns 2, 4 and 5, and the name also labels the summary row.
            foreach (Spreadsheet ss in pResults.TestOfAllEffects as StaDocuments)
            {
                string[] strPartialCorString = AlreRen.STATISTICA.NET.Include.Support.Funcs.VariableIndexesToVariableNames(new int[1] { iVar }, Parameters.SS);
                int iVarPos = ss.get_CaseNameIndex(strPartialCorString[0]);
                ssModelSummary.set_CaseName(iCaseSum, strPartialCorString[0]);
                Df = (int)ss.get_Value(iVarPos, 2);
                ModelF = ss.get_Value(iVarPos, 4);
                ModelProb = ss.get_Value(iVarPos, 5);
              
                break;
            }
            oModAdjR2 = null;
            oModObsPredCen = null;
            oModHist = null;
            oModR2 = null;
            oModObsPred = null;
            oPartialResults = null;
            oPartialRegressionPlot = null;
            sgResidualorMeanPlot = null;
            sgResidualorMeanPlotCen = null;
            sgModHist = null;
            sgMOrBPRegressionPlot = null;
            sgAdjObsPredPlot = null;
            sgObsPredPlotCen = null;
            ColinStatsVars = "";
            ColinStats = "";

            // The partial correlations feed the collinearity statistics text for this variable and
            // level.
            oPartialCor = pResults.PartialCorrelations;
            VarFunc.GetCollinearityStats(Parameters, oPartialCor, ref ColinStatsVars, ref ColinStats, iVar, iMLev);

            try
            {
                // Selecting iVar as the results variable before requesting residuals and predicted
                // values fixes which variable the saved spreadsheet describes. A failure leaves
                // the output null, and every graph step that needs it is skipped.
                pResults.ResultsVariables = iVar;
                oPartialResults = pResults.SaveResidualsAndPredictedValues;
            }
            catch { }

            if (oPartialResults != null)
            {
                STAVGLM.GLMResults ModelResults;
                foreach (Spreadsheet ss in oPartialResults as StaDocuments)
                {
                    // PRESS is taken from the first saved spreadsheet only.
                    Press = GetPRESS(ss);
                    break;
                }
                // The observed-versus-predicted plot uses columns 2 and 3. The second plot is a
                // scatter of columns 1 and 4 at level 0 and a mean plot at other levels. Each
                // graph is serialized at the zoom size, keeping the first graph only.
                if (Parameters.IsDrillDownAvailable && oPartialResults != null)
                {

                    try
                    {
                        VarFunc.CreateScatterPlot(Parameters, oPartialResults, out oModObsPred, false, 2, 3, 0);

                        if (oModObsPred != null)
                        {
                            foreach (Graph g in oModObsPred as StaDocuments)
                            {
                                sgObsPredPlotCen = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                break;
                            }
                        }
                    }
                    catch { }
                    if (iMLev == 0)
                    {
                        try
                        {
                            VarFunc.CreateScatterPlot(Parameters, oPartialResults, out oModObsPredCen, false, 1, 4, 0);
                            if (oModObsPredCen != null)
                            {
                                foreach (Graph g in oModObsPredCen as StaDocuments)
                                {
                                    sgResidualorMeanPlotCen = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            VarFunc.CreateMeanPlot(Parameters, oPartialResults, out oModObsPredCen, false, 0, 0, 0);
                            if (oModObsPredCen != null)
                            {
                                foreach (Graph g in oModObsPredCen as StaDocuments)
                                {
                                    sgResidualorMeanPlotCen = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                }

                // When the stepwise model has GLM results, its residual output for iVar replaces
                // this fit's output for the graphs that follow. If that request fails, a message
                // box names the variable, and the earlier output is kept.
                if (ModelAnalysis != null && ModelAnalysis.Dialog is STAVGLM.GLMResults)
                {
                    (ModelAnalysis.Dialog as STAVGLM.GLMResults).MoreOrLessResultsOptions();
                    ModelResults = ModelAnalysis.Dialog as STAVGLM.GLMResults;
                    try
                    {
                        ModelResults.ResultsVariables = iVar;
                        oPartialResults = ModelResults.SaveResidualsAndPredictedValues;
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show("V" + iVar.ToString() + ": " + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DRILLDOWNUNAVAILABLE);
                    }
                }
                else
                    ModelResults = pResults;


                // Only without a stepwise model, the last column of the first residual spreadsheet
                // is redefined. With no intercept it becomes a copy of V2, and the R² plot is
                // skipped. Otherwise it becomes V2 minus V2's mean, with the mean itself in the
                // column before. For a mean of 4.5 these are "=V2-4.5" and "=4.5".
                if (Parameters.IsDrillDownAvailable && ModelAnalysis == null && oPartialResults != null)
                {
                    foreach (Spreadsheet ss in oPartialResults as StaDocuments)
                    {
                        // Logging is suspended on the spreadsheet while the formulas are
                        // rewritten, and resumed after.
                        AlreRen.STATISTICA.NET.Include.Support.SuspendLogging SupLog = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(ss, "Creating result spreadsheet");
                        if (Parameters.Nointercept)
                        {
                            String formula = "=V2";
                            ss.set_VariableLongName(ss.NumberOfVariables, formula);
                            ss.Recalculate(ss.NumberOfVariables);
                            bComputeR2 = false;
                        }
                        else
                        {
                            Array arrMeansRes; Array arrSSDRes; Array arrNsRes;
                            Array minRes, maxRes;
                            ss.Statistics("2", out arrMeansRes, out arrSSDRes, out arrNsRes, out minRes, out maxRes);
                            String sFormula = String.Format("=V2-{0}", arrMeansRes.GetValue(1));
                            ss.set_VariableLongName(ss.NumberOfVariables, sFormula);
                            sFormula = String.Format("={0}", arrMeansRes.GetValue(1));
                            ss.set_VariableLongName(ss.NumberOfVariables - 1, sFormula);
                            try
                            {
                                ss.Recalculate(ss.NumberOfVariables - 1);
                                ss.Recalculate(ss.NumberOfVariables);
                            }
                            catch { }
                        }
                        SupLog.ResumeLogging();
                        break;
                    }
                }

                // These graphs come from whichever residual output was chosen above. The residual
                // or mean plot object is kept for the items as well as serialized.
                if (Parameters.IsDrillDownAvailable && oPartialResults != null)
                {
                    if (bComputeR2)
                    {
                        try
                        {
                            VarFunc.CreateScatterPlot(Parameters, oPartialResults, out oModR2, false, 2, 3, 0);

                            if (oModR2 != null)
                            {
                                foreach (Graph g in oModR2 as StaDocuments)
                                {
                                    sgAdjObsPredPlot = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                    if (iMLev == 0)
                    {
                        try//0 residual plot or a mean plot
                        {
                            VarFunc.CreateScatterPlot(Parameters, oPartialResults, out oModAdjR2, false, 1, 4, 0);
                            if (oModAdjR2 != null)
                            {
                                foreach (Graph g in oModAdjR2 as StaDocuments)
                                {
                                    sgResidualorMeanPlot = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        try//0 residual plot or a mean plot
                        {
                            VarFunc.CreateMeanPlot(Parameters, oPartialResults, out oModAdjR2, false, 0, 0, 0);
                            if (oModAdjR2 != null)
                            {
                                foreach (Graph g in oModAdjR2 as StaDocuments)
                                {
                                    sgResidualorMeanPlot = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        catch { }
                    }
                    // The histogram is told whether this is a non-zero level, matching the
                    // residual-or-mean choice above.
                    VarFunc.CreateHistogram(Parameters, oPartialResults, out oModHist, false,(iMLev!=0), 0, 0);
                    if (oModHist != null)
                    {
                        foreach (Graph g in oModHist as StaDocuments)
                        {
                            sgModHist = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                            break;
                        }
                    }
                    // The partial-regression plot is built only at level 0. With a stepwise model,
                    // its residual output is passed as the dependent's output, so
                    // RunPartialRegression skips its first fit. With an intercept and no model,
                    // RunPartialRegression fits the dependent itself. With no intercept, a plain
                    // scatter of columns 1 and 2 is used.
                    if (iMLev == 0)
                    {
                        if (ModelAnalysis != null)
                        {
                            RunPartialRegression(Parameters, iVar, oPartialResults, out oPartialRegressionPlot);
                        }
                        else if (!Parameters.Nointercept)
                        {
                            RunPartialRegression(Parameters, iVar, null, out oPartialRegressionPlot);
                        }
                        else
                        {
                            VarFunc.CreateScatterPlot(Parameters, oPartialResults, out oPartialRegressionPlot, false, 1, 2, 0);
                        }
                        if (oPartialRegressionPlot != null)
                        {
                            foreach (Graph g in oPartialRegressionPlot as StaDocuments)
                            {
                                sgMOrBPRegressionPlot = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                break;
                            }
                        }
                    }
                    VarFunc.GetBasicStatistics(Parameters, oPartialResults, ref BasicStatsVars,ref BasicStats, iMLev!=0);
                }
            }
            global::STATISTICA.Spreadsheet LastSpreadsheet = null;

            try
            {
                // Each correlation spreadsheet gets the sample name in its header. The last one is
                // kept for the items.
                foreach (global::STATISTICA.Spreadsheet ss in pResults.Correlations as global::STATISTICA.StaDocuments)
                {
                    AddSampletoHeader(Parameters,ss, 1);
                    LastSpreadsheet = ss;                        
                }
            }
            catch { }
            // Criteria are derived from the effects table. Effect df is the sum of column 2 over
            // all rows but the last, and the last row holds the error df and error SS. n = error
            // df + effect df. For example, effect df 3, error df 96 and SSE 192 give n = 99,
            // n·ln(SSE/n) ≈ 65.58, and AIC ≈ 65.58 + 6 + 99 + 2 = 172.58.
            foreach (Spreadsheet ss in pResults.TestOfAllEffects as StaDocuments)
            {
                double dEffectDf = 0;
                for (int k = 1; k < ss.NumberOfCases; k++)
                {
                    dEffectDf += ss.get_Value(k, 2);
                }
                double dTotalDf = ss.get_Value(ss.NumberOfCases, 2);
                double dErrorDf = dTotalDf;
                dTotalDf += dEffectDf;
                double dErrorSS = ss.get_Value(ss.NumberOfCases, 1);
                Dictionary dictResults = (Dictionary)ss.Window.Dictionary;
                ssModelSummary.set_Value(iCaseSum, iCol++, Aic = dTotalDf * Math.Log(dErrorSS / dTotalDf) + 2 * dEffectDf + dTotalDf + 2);
                // Continuing the example, AICc adds 2·4·5/(99−3−2) ≈ 0.43 to give 173.00. BIC uses
                // the ratio 99/96 = 1.03125: 65.58 + 10.31 − 2.13 ≈ 73.76. SBC is 65.58 + 3·ln 99
                // ≈ 79.36.
                ssModelSummary.set_Value(iCaseSum, iCol++, Aicc = Aic + 2 * (dEffectDf + 1) * (dEffectDf + 2) / (dTotalDf - dEffectDf - 2));
                double dRatio = dTotalDf / dErrorDf;
                ssModelSummary.set_Value(iCaseSum, iCol++, Bic = dTotalDf * Math.Log(dErrorSS / dTotalDf) + 2 * (dEffectDf + 2) * dRatio - 2 * dRatio * dRatio);
                ssModelSummary.set_Value(iCaseSum, iCol++, Sbc = dTotalDf * Math.Log(dErrorSS / dTotalDf) + dEffectDf * Math.Log(dTotalDf));
                // iCol++ is evaluated before the dictionary lookup, so a failed lookup still
                // advances the column and the F and p values keep their positions.
                try
                {
                    object oKey = "SSEST";
                    object oDefault = null;
                    ssModelSummary.set_Value(iCaseSum, iCol++, dictResults.Get(ref oKey, ref oDefault));
                }
                catch { }
                // F and p are read from the second-to-last row of the effects table. The row
                // cursor advances on the last write, and one row is appended when the cursor
                // passes the row count.
                ssModelSummary.set_Value(iCaseSum, iCol++, ss.get_Value(ss.NumberOfCases - 1, 4));
                ssModelSummary.set_Value(iCaseSum++, iCol++, ss.get_Value(ss.NumberOfCases - 1, 5));
                if (iCaseSum > ssModelSummary.NumberOfCases)
                {
                    ssModelSummary.AddCases(ssModelSummary.NumberOfCases, 1);
                }
                break;
            }

            // Every item receives the same statistics and graph references. The label, value and
            // tooltip strings are appended with +=, so any text an item already holds is kept in
            // front.
            foreach (CMarginalAnalysis m in lMar)
            {
                m.m_iLev = iMLev;
                m.m_iDf = Df;
                m.m_dR2 = R2;
                m.m_dAic = Aic;
                m.m_dAicc = Aicc;
                m.m_dAdjR2 = ModelAdjR2;
                m.m_dBic = Bic;
                m.m_dSbc = Sbc;
              
                m.m_dFProb = ModelProb;
                m.m_ssCorrelation = LastSpreadsheet;

                m.m_sdResidualorMeanPlot = oModAdjR2;
                m.m_sdHistogram = oModHist;
                m.m_sdPartialRegression = oPartialRegressionPlot;

                m.m_sgResidualorMeanPlot = sgResidualorMeanPlot;
                m.m_sgResidualorMeanPlotCen = sgResidualorMeanPlotCen;
                m.m_sgHistogram = sgModHist;
                m.m_sgPartialRegression = sgMOrBPRegressionPlot;
                m.m_sgObsPredPlot = sgAdjObsPredPlot;
                m.m_sgObsPredPlotCen = sgObsPredPlotCen;


                m.m_sBasicStatsVars = BasicStatsVars;
                m.m_sBasicStats = BasicStats;
                m.m_sColinStatsVars = ColinStatsVars;
                m.m_sColinStats = ColinStats;
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": \n";

                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": \n";
            
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC + ": \n";
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC + ": \n";             
                m.m_sFitStatsVars += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FPVALUE + ": ";
               
                m.m_sFitStatistics += R2.ToString("F4") + "\n";

                m.m_sFitStatistics += deltaR2.ToString("F4") + "\n";
                m.m_sFitStatistics += ModelAdjR2.ToString("F4") + "\n";

                m.m_sFitStatistics += deltaADJR2.ToString("F4") + "\n";
           
                m.m_sFitStatistics += Aic.ToString("F4") + "\n";
                m.m_sFitStatistics += Aicc.ToString("F4") + "\n";
                m.m_sFitStatistics += Bic.ToString("F4") + "\n";
                m.m_sFitStatistics += Sbc.ToString("F4") + "\n";
                m.m_sFitStatistics += Press.ToString("F4") + "\n";
                m.m_sFitStatistics += ModelF.ToString("F4") + "\n";
           
                m.m_sFitStatistics += ModelProb.ToString("F4");
           

                // Any value equal to the missing-data code, formatted the same way, is shown as
                // "not available" in the value text and in the tooltip.
                m.m_sFitStatistics = m.m_sFitStatistics.Replace(Funcs.GetDefaultMD().ToString("F4"), STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": " + R2.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": " + deltaR2.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + ": " + ModelAdjR2.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": " + deltaADJR2.ToString("F4") + "\n";
             
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": " + Aic.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": " + Aicc.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": " + Bic.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": " + Sbc.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC + ": " + Press.ToString("F4") + "\n";
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC + ": " + ModelF.ToString("F4") + "\n";            
                m.m_sToolTip += STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FPVALUE + ": " + ModelProb.ToString("F4");
              
                m.m_sToolTip = m.m_sToolTip.Replace(Funcs.GetDefaultMD().ToString("F4"), STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);
                this.Add(m);
            }
            // The residual output's COM reference is released and the graph locals are cleared.
            // The collection below then lets released wrappers be finalized before returning.
            if (oPartialResults != null)
                Marshal.ReleaseComObject(oPartialResults);
            oPartialResults = null;
            oPartialCor = null;

            oModAdjR2 = null;
            oModObsPredCen = null;
            oModHist = null;
            oModR2 = null;
            oModObsPred = null;
            oPartialRegressionPlot = null;
            sgResidualorMeanPlot = null;
            sgResidualorMeanPlotCen = null;
            sgModHist = null;
            sgMOrBPRegressionPlot = null;
            sgAdjObsPredPlot = null;
            sgObsPredPlotCen = null;
           
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

}
