/*
 * Configures a trees-based WoE analysis from view parameters and later turns its missing-bin
 * deployment output into a user message. CreateWoEAnalysisSpeficationsDialog creates and runs the
 * analysis, then fills the specification dialog with the variable macro, rebin and apply lists,
 * response codes and the advanced WoE settings. It returns an integer flag where 0 means success
 * and each nonzero value marks the step that failed. While it works, the container's AutoMinimize
 * option is switched off; every path through the End label puts it back. WoEMDErrorReport takes
 * that flag by ref and acts only when it is still 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;


namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    public partial class WoEModel : AlreRen.STATISTICA.Solution.WoE.Model.Model,
    STATISTICA.NET.Include.View.IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        /// <summary>
        /// Returns 0 on success, 6 if Run throws, 1 for variable-selection or rebin/apply errors, 4
        /// for response-code errors or identical codes, 5 for blank codes, and 3 when the
        /// application, input spreadsheet or Parameters is null. An error message is shown before
        /// any nonzero return.
        /// </summary>
        private int CreateWoEAnalysisSpeficationsDialog(WoEViewSpecifications Parameters, bool b_ReleaseItreesStartupDialog)
        {
            int e_ErrorFlag = 0;
            if ((this.WoEAnalysisApplication != null) && (this.WoEAnalysisInputSS != null) && (Parameters != null))
            {
                // The current AutoMinimize value is saved here and restored at End, so failures
                // after this point still leave the option as the user had it.
                bool b_AutomaticUpdate = this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                this.WoEAnalysis = this.WoEAnalysisApplication.Analysis(AnalysisIdentifier.TreesAnalysis, this.WoEAnalysisInputSS);
                this.WoEAnalysis.CaseWeightSource = CaseWeightSource.CaseWeightSourceDisable;
                this.WoEAnalysis.CaseWeight.Enabled = false;
                // These startup options are assigned after the analysis object is created and
                // before Run is called.
                WoEAnalysisStartupDialog.PredictionMethod = 1;
                WoEAnalysisStartupDialog.TreeAnalysis = 0;

                try
                {
                    // A failing Run is reported with flag 6 and jumps to End, which skips all
                    // dialog setup.
                    this.WoEAnalysis.Run();
                }
                catch (Exception exp)
                {
                    Model.ShowErrorMessage(exp.Message, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    e_ErrorFlag = 6;
                    goto End;
                }

                // The macro takes the form dependents | categorical predictors | continuous
                // predictors. Both separators are added even when a predictor group is empty, so
                // converted dependent names "Y" with only continuous "X" give "Y |  | X".
                string DependentMacro = "";
                try
                {
                    int[] i_OutageIndex = null;
                    int[] i_ContinousUsers = null;
                    int[] i_CategoricalUsers = null;
                    if ((Parameters.Dependents_NameList != null) && (Parameters.Dependents_NameList.Length > 0))
                    {
                        DependentMacro = Funcs.VariableNamesToMacroString(Parameters.Dependents_NameList, this.WoEAnalysisInputSS, ref i_OutageIndex);
                        DependentMacro += " | ";
                        if (Parameters.CatPreds_NameList != null && Parameters.CatPreds_NameList.Length > 0)
                        {
                            DependentMacro += Funcs.VariableNamesToMacroString(Parameters.CatPreds_NameList, this.WoEAnalysisInputSS, ref i_CategoricalUsers);
                        }
                        DependentMacro += " | ";
                        if (Parameters.ContPreds_NameList != null && Parameters.ContPreds_NameList.Length > 0)
                        {
                            DependentMacro += Funcs.VariableNamesToMacroString(Parameters.ContPreds_NameList, this.WoEAnalysisInputSS, ref i_ContinousUsers);
                        }
                    }
                    // Each index array is filled by ref only when its name list is non-empty, so
                    // the check may receive nulls. Any exception it or the converter raises is
                    // reported with flag 1.
                    Funcs.CheckForOverlappingVariables(i_OutageIndex, i_ContinousUsers, i_CategoricalUsers);
                }
                catch (Exception exp)
                {
                    Model.ShowErrorMessage(exp.Message, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    e_ErrorFlag = 1;
                    goto End;
                }

                // The macro stays empty only when no dependents were given. Once dependents exist,
                // the separators alone make it non-empty.
                if (DependentMacro == "")
                {
                    Model.ShowErrorMessage(Messages.ID_ERROR_WOE_VARIABLESELECTION, MessageBoxImage.None, MessageBoxButton.OK);
                    e_ErrorFlag = 1;
                    goto End;
                }

                this.WoEAnalysisSpecificationDialog.set_Variables(DependentMacro);
                try
                {
                    this.WoEAnalysisSpecificationDialog.set_RebinVariables(Parameters.RebinVars());
                    this.WoEAnalysisSpecificationDialog.set_ApplyVariables(Parameters.ApplybinsVars());
                }
                catch (Exception exp)
                {
                    Model.ShowErrorMessage(exp.Message, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    e_ErrorFlag = 1;
                    goto End;
                }
                
                // Both codes must be non-empty (else flag 5) and must differ (else flag 4) before
                // response codes are sent.
                if (Parameters.BadCode != "" && Parameters.GoodCode != "")
                {
                    if (Parameters.BadCode != Parameters.GoodCode)
                    {
                        object o_vi1 = null;
                        object o_vi2 = null;
                        try
                        {
                            // Both codes are looked up as text labels on the first dependent
                            // column. Any exception is swallowed, so a partial lookup can leave
                            // one value set and the other null.
                            if (Parameters.Dependents_IndexList != null && Parameters.Dependents_IndexList.Length > 0)
                            {
                                o_vi1 = this.WoEAnalysisInputSS.get_TextLabelValue(Parameters.Dependents_IndexList[0], Parameters.BadCode, true);
                                o_vi2 = this.WoEAnalysisInputSS.get_TextLabelValue(Parameters.Dependents_IndexList[0], Parameters.GoodCode, true);
                            }
                        }
                        catch (Exception exp)
                        {
                            if (exp.GetType() == typeof(System.Runtime.InteropServices.COMException))
                            {
                                o_vi1 = null;
                                o_vi2 = null;
                            }
                        }

                        string s_Code = "";

                        // Label values are used only when both lookups succeeded. Otherwise the
                        // raw codes are formatted below.
                        if (o_vi1 != null && o_vi2 != null)
                        {
                            s_Code = o_vi1.ToString() + " " + o_vi2.ToString();

                        }
                        else
                        {
                            // Numeric codes pass through unquoted. Other codes have surrounding
                            // double quotes trimmed and are then re-wrapped in them, so BadCode
                            // Bad and GoodCode 1 give "Bad" 1.
                            bool b_NumBad = Funcs.IsNumeric(Parameters.BadCode);
                            bool b_NumGood = Funcs.IsNumeric(Parameters.GoodCode);
                            s_Code = (string.Format("{0}", ((b_NumBad ? "" : "\"") + Parameters.BadCode.Trim(new char[] { '"' }) + (b_NumBad ? "" : "\"") 
                                + " " + (b_NumGood ? "" : "\"") + Parameters.GoodCode.Trim(new char[] { '"' }) + (b_NumGood ? "" : "\"") )));
                        }

                        try
                        {
                            this.WoEAnalysisSpecificationDialog.set_ResponseCodes(s_Code);
                        }
                        catch (Exception exp)
                        {
                            Model.ShowErrorMessage(exp.Message, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                            e_ErrorFlag = 4;
                            goto End;
                        }
                    }
                    else
                    {
                        Model.ShowErrorMessage(Resources.WoE.Messages.ID_WOE_SAME_DEPENDENT_CODES_ERROR
                            , MessageBoxImage.Exclamation, MessageBoxButton.OK);
                        e_ErrorFlag = 4;
                        goto End;
                    }
                }
                else
                {
                    Model.ShowErrorMessage(Resources.WoE.Messages.ID_WOE_GOODBADCODES_LEFTBLANK
                        , MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    e_ErrorFlag = 5;
                    goto End;
                }

                // Advanced options
                this.WoEAnalysisSpecificationDialog.EqualMisclassificationCost = 1;
                // These fixed values form the base configuration. Fields also taken from
                // WoESettings below are overwritten by the later assignment.
                this.WoEAnalysisSpecificationDialog.MinimumNToStop = 1;
                this.WoEAnalysisSpecificationDialog.MinimumChildNodeSizeToStop = 25;
                this.WoEAnalysisSpecificationDialog.MaximumNumberOfNodes = 1000;
                this.WoEAnalysisSpecificationDialog.UseVFoldCrossValidation = 0;
                this.WoEAnalysisSpecificationDialog.CrossValidation = "off";
                this.WoEAnalysisSpecificationDialog.ProbabilityForSplitting = 0.05;
                this.WoEAnalysisSpecificationDialog.ProbabilityForMerging = 0.05;
                this.WoEAnalysisSpecificationDialog.SplittingMergedCategories = 0;
                this.WoEAnalysisSpecificationDialog.BonferroniAdjustment = 1;
                this.WoEAnalysisSpecificationDialog.MaximumNumberOfLevelsInTree = 10;

                // All five WoE fitting methods are switched on unconditionally.
                this.WoEAnalysisSpecificationDialog.WOECustomMethod = 1;
                this.WoEAnalysisSpecificationDialog.WOEUnconstrainedMethod = 1;
                this.WoEAnalysisSpecificationDialog.WOELinearMethod = 1;
                this.WoEAnalysisSpecificationDialog.WOEQuadraticMethod = 1;
                this.WoEAnalysisSpecificationDialog.WOECubicMethod = 1;

                this.WoEAnalysisSpecificationDialog.MaximumWOEMergeValue = Parameters.WoESettings.MaxWoEMergeValue;
                this.WoEAnalysisSpecificationDialog.MinimumWOESplitValue = Parameters.WoESettings.MinWoESplitValue;
                this.WoEAnalysisSpecificationDialog.WOEMinimumBadN = Parameters.WoESettings.MinBadN;
                // This assignment replaces the MinimumNToStop default set above, so the dialog
                // keeps the user's value.
                this.WoEAnalysisSpecificationDialog.MinimumNToStop = Parameters.WoESettings.MinNToStop;
                this.WoEAnalysisSpecificationDialog.WOEExhaustiveFlag = Parameters.WoESettings.UseExhaustiveSearch ? 1 : 0;

                // CART preprocessing is enabled only in design mode with the setting on. In every
                // other case the flag is 0 and WOECARTNBins is left untouched.
                if (Parameters.IsDesignMode && Parameters.WoESettings.UseCARTPreprocessor)
                {
                    this.WoEAnalysisSpecificationDialog.WOECARTFlag = 1;
                    this.WoEAnalysisSpecificationDialog.WOECARTNBins = Parameters.WoESettings.MinNumberofCARTBins;
                }
                else
                {
                    this.WoEAnalysisSpecificationDialog.WOECARTFlag = 0;
                }
                this.WoEAnalysisSpecificationDialog.MinBadNLogOddsPerNode = Parameters.WoESettings.LogOddsMinBadN;
                this.WoEAnalysisSpecificationDialog.MinNLogOddsPerNode = Parameters.WoESettings.LogOddsMinN;

                // The log-odds CART bin range is written only for custom settings. Otherwise
                // whatever the dialog already holds is kept.
                if (Parameters.WoESettings.LogoddsBinsSettings == LogoddsPlotBinsSettings.UseCustomSettings)
                {
                    this.WoEAnalysisSpecificationDialog.MinNCartBinsLogOdds = Parameters.WoESettings.LogOddsCustomMinNCARTBins;
                    this.WoEAnalysisSpecificationDialog.MaxNCartBinsLogOdds = Parameters.WoESettings.LogOddsCustomMaxNCARTBins;
                }

                this.WoEAnalysisSpecificationDialog.WOEDeploymentFlag = Parameters.IsWoEDeployment ? 1 : 0;
            // Every goto lands here, so AutoMinimize is restored on both success and failure. The
            // null check on ContainerAnalysis guards the restore.
            End:
                if (this.WoEAnalysisContainer.ContainerAnalysis != null)
                {
                    this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = b_AutomaticUpdate;
                }
            }
            else
            {
                // Flag 3 is set without touching AutoMinimize, because it was never changed on
                // this path.
                Model.ShowErrorMessage(Resources.WoE.Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
                e_ErrorFlag = 3;
            }
            return e_ErrorFlag;
        }

        /// <summary>
        /// Does nothing and returns null unless ErrFlag is 0 and missing bins are set to interrupt
        /// in deployment. Then, if the WOEMDErrorReport spreadsheet has cases, it raises ErrFlag to
        /// 9 and builds a message listing problem predictors. All exceptions are swallowed, leaving
        /// the flag and message as far as they got.
        /// </summary>
        private string WoEMDErrorReport(WoEViewSpecifications Parameters, ref int ErrFlag)
        {
            string MessageToUser=null;
            if (ErrFlag == 0)
            {
                if (Parameters.WoESettings.HandleMissingBins_DeployMode == DeploymentParameters.Interrupt)
                {
                    try
                    {
                        // A non-null report with at least one case is what counts as a missing-bin
                        // problem that interrupts deployment.
                        global::STATISTICA.Spreadsheet oo = this.WoEAnalysisResultsDialog.WOEMDErrorReport as global::STATISTICA.Spreadsheet;
                        if (oo != null && oo.NumberOfCases > 0)
                        {
                            ErrFlag = 9;
                            MessageToUser = Messages.ID_WOE_PROBELMATICPREDICTORMESSAGE1;

                            try
                            {
                                global::STATISTICA.Spreadsheet PP = this.WoEAnalysisResultsDialog.WOEMDErrorMessage as global::STATISTICA.Spreadsheet;
                                if (PP != null && PP.NumberOfCases > 0)
                                {
                                    MessageToUser += string.Format("\n\n{0}\n\n",Messages.ID_WOE_PROBELMATICPREDICTORMESSAGE2);
                                    // Column 1 of each row is appended with formatting stripped.
                                    // At ii = 5 the sixth name is added, then a tab and "..."
                                    // follow and the loop stops, even when there are exactly six
                                    // rows.
                                    for (int ii = 0; ii < PP.NumberOfCases; ii++)
                                    {
                                        MessageToUser += string.Format("\t{0}\n", this.WoEAnalysisInputSS.StripFormatting(((global::STATISTICA._Spreadsheet)PP).get_Text(ii + 1, 1)));
                                        if (ii > 4)
                                        {
                                            MessageToUser += "\t...";
                                            break;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        // The report spreadsheet is routed to output and made visible whenever the
                        // cast succeeds, including when it has no cases. The COM reference is then
                        // released.
                        this.WoEAnalysisApplication.RouteOutput2(oo, Resources.WoE.Messages.ID_WoE_ANALYSISTITLE, false, string.Format("{0}", Resources.WoE.Messages.ID_WOE_ERRORSUMMARY), false, false, System.Type.Missing, System.Type.Missing).Visible = true;
                        Marshal.ReleaseComObject(oo);
                        oo = null;
                    }
                    catch { }
                }
            }
            // Null means there is nothing to tell the user. A non-null result pairs with ErrFlag
            // 9.
            return MessageToUser;
        }
    }
}
