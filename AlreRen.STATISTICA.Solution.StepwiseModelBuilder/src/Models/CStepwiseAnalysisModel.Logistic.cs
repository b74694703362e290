/*
 * Runs a binomial GLZ analysis with a logit link on the selected dependent, categorical and
 * continuous variables, and turns its results into this collection's entries and a growing summary
 * spreadsheet. DoLogisticStepwiseAnalysis runs the analysis and stores the results analysis in pA.
 * It builds one entry per parameter-estimate row, computes three model statistics, then calls
 * UpdateModelSummarySpreadsheetLogistic and AddDrillDownResultsLogistic in that order. The summary
 * update appends a block of rows and advances Step. The drill-down pass reads fit, effect and ROC
 * results from pA, saves residuals per variable, builds graphs and text, and adds each entry back
 * to the collection. Level counts in lLev are corrected by the main loop before the drill-down
 * pass reads them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using STATISTICA;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using SolteNor;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {

        #region Link for Logistic Analysis only   ------------------------- start -------------------------

        // ***** ----------------- Drilldown
        private void AddDrillDownResultsLogistic(MainViewModel Parameters, List<CStepwiseAnalysis> lStep)
        {
            // ObjTmp and OReturned hold document collections from graph creation and residual
            // saving. They are reused across variables, and only the last ones held are released
            // at the end of the method.
            object ObjTmp = null, OReturned = null;
            string SrcVarsBasic = "", SrcStatsBasic = "", SrcVarsBasicCen = "", SrcStatsBasicCen = "";
            // iVarNo holds the last variable number handled, so per-variable work runs once for
            // each run of consecutive entries. iEValueNo starts at 2, so the first effects-summary
            // row read is row 2. iFValueNo starts at -1, so the first variable with effect text
            // moves it to 0, the first index into lLev.
            int iVarNo = 0, iEValueNo = 2, iFValueNo = -1;
            SerializedGraph GraphRoC = null;
            // Each plain/Old pair comes from the same creation call with its boolean flag false
            // and then true. The Old graphs end up in the entry's Cen fields.
            SerializedGraph GraphResPlotMean = null, GraphResPlotMeanOld = null;
            SerializedGraph GraphHist = null, GraphHistOld = null;
            SerializedGraph GraphBox = null, GraphBoxOld = null;
            double Stat0_Aic = 0.0, Stat0_AicC = 0.0, Stat0_Bic = 0.0, Stat1_LR = 0.0, Stat2_WaldStat = 0.0, Stat3_WaldP = 0.0;
            // Only the first goodness-of-fit spreadsheet is read, at rows 5, 6, 7 and 9 of column
            // 2. If the results can't be read, the empty catch leaves these values at 0.0. The
            // values are shared by every entry.
            try
            {
                foreach (Spreadsheet i in (StaDocuments)((pA.Dialog as STAVGLZ.GLZResults).GoodnessOfFit))
                {
                    Stat0_Aic = i.get_Value(5, 2);
                    Stat0_AicC = i.get_Value(6, 2);
                    Stat0_Bic = i.get_Value(7, 2);
                    // The row 9 value is also stored in ModelRsqr and Parameters.ModelR2, and is
                    // shown below under the R-squared label.
                    Stat1_LR = ModelRsqr = Parameters.ModelR2 = i.get_Value(9, 2);
                    break;
                }
            }
            catch
            {
            }

            // Stays null if the effects summary can't be read. In that case the Wald values set in
            // the catch (the missing-data default) are kept for every variable.
            Spreadsheet SpreadSheet0 = null;
            try
            {
                foreach (Spreadsheet i in (StaDocuments)((pA.Dialog as STAVGLZ.GLZResults).SummaryOfAllEffects))
                {
                    SpreadSheet0 = i;
                    break;
                }
            }
            catch
            {
                Stat2_WaldStat = Stat3_WaldP = Funcs.GetDefaultMD();
            }

            // The first document of the ROC collection is skipped and the second is serialized.
            // With fewer than two documents GraphRoC stays null. The one ROC graph is attached to
            // every entry whose variable number is 1 or more.
            int iCount = 0;
            if (Parameters.IsDrillDownAvailable)
            {
                try
                {
                    foreach (object i in (StaDocuments)((pA.Dialog as STAVGLZ.GLZResults).ROCCurve))
                    {
                        if (iCount != 0)
                        {
                            GraphRoC = STATISTICAObjectToSerializedObjects.GetGraph(i as Graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                        iCount += 1;
                    }
                }
                catch
                {
                }
            }

            // All entries of one variable must be consecutive. A change of variable number
            // triggers one round of Wald reading, residual saving, graph building and basic
            // statistics, and the result is shared by every entry of that variable.
            foreach (CStepwiseAnalysis i in lStep)
            {
                // Entries with a variable number below 1 are added unchanged, with no graphs, fit
                // statistics or tooltip text.
                if (i.m_iVarNo < 1)
                {
                    Add(i);
                }
                else
                {
                    if (iVarNo != i.m_iVarNo)
                    {
                        // Graphs are cleared first, so a variable whose graph creation fails shows
                        // none rather than the previous variable's graphs.
                        GraphResPlotMean = null;
                        GraphHist = null;
                        GraphBox = null;
                        GraphResPlotMeanOld = null;
                        GraphHistOld = null;
                        GraphBoxOld = null;

                        if (!String.IsNullOrEmpty(i.m_sEffect))
                        {
                            // Advances once per variable whose entries carry effect text. It
                            // therefore indexes lLev in the order such variables appear in lStep.
                            iFValueNo += 1;
                        }

                        // Columns 2 and 3 of row iEValueNo become the Wald statistic and p-value.
                        // For example, the first variable reads row 2 and the second reads row 3.
                        // Once the rows run out, the values from the previous variable are kept.
                        if (SpreadSheet0 != null && iEValueNo <= SpreadSheet0.NumberOfCases)
                        {
                            Stat2_WaldStat = SpreadSheet0.get_Value(iEValueNo, 2);
                            Stat3_WaldP = SpreadSheet0.get_Value(iEValueNo, 3);
                            iEValueNo += 1;
                        }

                        // The results variables are set to the dependent variable followed by this
                        // variable's number, so the saved residuals and later graphs refer to this
                        // variable.
                        if (Parameters.IsDrillDownAvailable && pA != null && pA.Dialog is STAVGLZ.GLZResults)
                        {
                            (pA.Dialog as STAVGLZ.GLZResults).ResultsVariables = String.Format("{0} {1}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS), i.m_iVarNo);

                            try
                            {
                                // If saving throws, the exception is swallowed and OReturned is
                                // left as it was.
                                OReturned = (pA.Dialog as STAVGLZ.GLZResults).SaveResiduals;
                            }
                            catch
                            {
                            }

                            if (OReturned != null)
                            {
                                // Partial-residual scatter plots and box plots are built only for
                                // entries without effect text. Histograms are built for every
                                // variable.
                                if (String.IsNullOrEmpty(i.m_sEffect))
                                {
                                    try
                                    {
                                        string sResPartial;
                                        // The sign is split out so the formula never contains
                                        // "+-". An estimate of -0.5 takes this branch and yields
                                        // "-0.5*V2". An estimate of 0.25 takes the else branch and
                                        // yields "+0.25*V2". Both forms branch on the sign of V3
                                        // through iif.
                                        if (i.m_dEstimate < 0.0)
                                        {
                                            // String.Format uses the current culture, so with a
                                            // comma decimal separator the estimate prints as, say,
                                            // "0,5". The iif arguments are then separated by
                                            // semicolons so that comma isn't read as an argument
                                            // break.
                                            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                            {
                                                sResPartial = String.Format("=iif(V3<0;(V3/(Abs(V3)*(1.0-Abs(V3))))-{0}*V2;(V3/((1.0-V3)*(V3)))-{0}*V2)",
                                                    -1.0 * i.m_dEstimate);
                                            }
                                            else
                                            {
                                                sResPartial = String.Format("=iif(V3<0,(V3/(Abs(V3)*(1.0-Abs(V3))))-{0}*V2,(V3/((1.0-V3)*(V3)))-{0}*V2)",
                                                    -1.0 * i.m_dEstimate);
                                            }
                                        }
                                        else
                                        {
                                            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                            {
                                                sResPartial = String.Format("=iif(V3<0;(V3/(Abs(V3)*(1.0-Abs(V3))))+{0}*V2;(V3/((1.0-V3)*(V3)))+{0}*V2)",
                                                    i.m_dEstimate);
                                            }
                                            else
                                            {
                                                sResPartial = String.Format("=iif(V3<0,(V3/(Abs(V3)*(1.0-Abs(V3))))+{0}*V2,(V3/((1.0-V3)*(V3)))+{0}*V2)",
                                                    i.m_dEstimate);
                                            }
                                        }
                                        // In each residual spreadsheet, the last existing variable
                                        // is renamed and given the formula as its long name, and
                                        // that column is recalculated. Logging is suspended around
                                        // these edits and resumed afterwards.
                                        foreach (Spreadsheet ss in OReturned as StaDocuments)
                                        {
                                            SuspendLogging spLog = new SuspendLogging(ss, "Creating result spreadsheet");
                                            ss.set_VariableName(ss.NumberOfVariables, Resources.StepwiseModelBuilder.SMBResource.ID_PARTIALRESIDUAL);
                                            ss.set_VariableLongName(ss.NumberOfVariables, sResPartial);
                                            ss.Recalculate(ss.NumberOfVariables, Type.Missing, Type.Missing);
                                            spLog.ResumeLogging();
                                        }
                                        // Each scatter plot and box plot call is made with its
                                        // flag false and then true. Only the first graph of each
                                        // result is serialized.
                                        VarFunc.CreateScatterPlot(Parameters, OReturned, out ObjTmp, false, 0, 0, 0);
                                        foreach (Graph graph in ObjTmp as StaDocuments)
                                        {
                                            GraphResPlotMean = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                            break;
                                        }
                                        VarFunc.CreateScatterPlot(Parameters, OReturned, out ObjTmp, true, 0, 0, 0);
                                        foreach (Graph graph in ObjTmp as StaDocuments)
                                        {
                                            GraphResPlotMeanOld = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                            break;
                                        }
                                        ObjTmp = null;

                                        // The box plots use the entry's current m_iLev.
                                        VarFunc.CreateBoxPlot(i.m_iLev, Parameters, OReturned, out ObjTmp, false);
                                        foreach (Graph graph in ObjTmp as StaDocuments)
                                        {
                                            GraphBox = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                            break;
                                        }
                                        VarFunc.CreateBoxPlot(i.m_iLev, Parameters, OReturned, out ObjTmp, true);
                                        foreach (Graph graph in ObjTmp as StaDocuments)
                                        {
                                            GraphBoxOld = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                try
                                {
                                    ObjTmp = null;
                                    // The second boolean tells the histogram call whether this
                                    // entry has effect text.
                                    VarFunc.CreateHistogram(Parameters, OReturned, out ObjTmp, false, !String.IsNullOrEmpty(i.m_sEffect), 0, 0);
                                    foreach (Graph graph in ObjTmp as StaDocuments)
                                    {
                                        GraphHist = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                        break;
                                    }
                                    VarFunc.CreateHistogram(Parameters, OReturned, out ObjTmp, true, !String.IsNullOrEmpty(i.m_sEffect), 0, 0);
                                    foreach (Graph graph in ObjTmp as StaDocuments)
                                    {
                                        GraphHistOld = STATISTICAObjectToSerializedObjects.GetGraph(graph, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // These strings are reset so the ref call fills them from empty for
                            // this variable.
                            SrcVarsBasic = "";
                            SrcStatsBasic = "";
                            SrcVarsBasicCen = "";
                            SrcStatsBasicCen = "";
                            VarFunc.GetBasicStatisticsCategorized(Parameters, OReturned, ref SrcVarsBasic, ref SrcStatsBasic, ref SrcVarsBasicCen, ref SrcStatsBasicCen, !String.IsNullOrEmpty(i.m_sEffect));
                        }
                        iVarNo = i.m_iVarNo;
                    }
                    if (!String.IsNullOrEmpty(i.m_sEffect))
                    {
                        // Sets the level count and one less as DF. For example, an lLev value of 3
                        // gives m_iLev 3 and m_iDF 2.
                        i.m_iLev = lLev[iFValueNo];
                        i.m_iDF = lLev[iFValueNo] - 1;
                    }
                    i.m_sgRocCurve = GraphRoC;
                    i.m_sgResidualorMeanPlot = GraphResPlotMean;
                    i.m_sgHistogram = GraphHist;
                    i.m_sgBoxPlot = GraphBox;
                    i.m_sgResidualorMeanPlotCen = GraphResPlotMeanOld;
                    i.m_sgHistogramCen = GraphHistOld;
                    i.m_sgBoxPlotCen = GraphBoxOld;
                    i.m_sBasicStatsVars = SrcVarsBasic;
                    i.m_sBasicStats = SrcStatsBasic;
                    i.m_sBasicStatsCenVars = SrcVarsBasicCen;
                    i.m_sBasicStatsCen = SrcStatsBasicCen;
                    // The labels are appended one per line, the last without a newline, so they
                    // line up row for row with the values appended to m_sFitStatistics below. The
                    // text is added after whatever the entry already held.
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_SOMMERD + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_WALDSTATISTIC + ": \n";
                    i.m_sFitStatsVars = i.m_sFitStatsVars + Resources.StepwiseModelBuilder.SMBResource.ID_WALDPVALUE + ": ";
                    i.m_sFitStatistics = i.m_sFitStatistics + ModelSomersD.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat1_LR.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat0_Aic.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat0_AicC.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat0_Bic.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat2_WaldStat.ToString("F4") + "\n";
                    i.m_sFitStatistics = i.m_sFitStatistics + Stat3_WaldP.ToString("F4");
                    // Any value equal to the missing-data default, formatted with F4, is replaced
                    // by the not-available text across the whole string.
                    i.m_sFitStatistics = i.m_sFitStatistics.Replace(Funcs.GetDefaultMD().ToString("F4"), Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);

                    // The tooltip repeats the same label and value pairs, one per line, with the
                    // same missing-value replacement.
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_SOMMERD + ": " + ModelSomersD.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": " + Stat1_LR.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": " + Stat0_Aic.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": " + Stat0_AicC.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": " + Stat0_Bic.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_WALDSTATISTIC + ": " + Stat2_WaldStat.ToString("F4") + "\n";
                    i.m_sToolTip = i.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_WALDPVALUE + ": " + Stat3_WaldP.ToString("F4");
                    i.m_sToolTip = i.m_sToolTip.Replace(Funcs.GetDefaultMD().ToString("F4"), Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);
                    Add(i);
                }
            }
            // Only the collections still referenced here are released. Those from earlier
            // variables were overwritten in these variables.
            if (OReturned != null)
            {
                Marshal.ReleaseComObject(OReturned);
            }
            if (ObjTmp != null)
            {
                Marshal.ReleaseComObject(ObjTmp);
            }
            ObjTmp = null;
            OReturned = null;
            GraphRoC = null;
            GraphResPlotMean = null;
            GraphHist = null;
            GraphBox = null;
            GraphResPlotMeanOld = null;
            GraphHistOld = null;
            GraphBoxOld = null;
            GarbageCollect();
        }

        // ***** ----------------- Updating Spreadsheet with current Summary Results
        private void UpdateModelSummarySpreadsheetLogistic(double[] dStat, MainViewModel Parameters)
        {
            // iLast is the first row of the block written by this call, which is row 1 on the
            // first step.
            int iLast = 1;

            // Add new variables
            if (ModelSummarySpreadsheet.NumberOfVariables < 8)
            {
                // With fewer than eight columns, three columns are appended at the end in order:
                // KS statistic, KS p-value and model comment. The comment column is therefore the
                // last one, which the code below relies on.
                ModelSummarySpreadsheet.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_KSSTAT, ModelSummarySpreadsheet.NumberOfVariables, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ModelSummarySpreadsheet.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_KSPVALUE, ModelSummarySpreadsheet.NumberOfVariables, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ModelSummarySpreadsheet.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_MODELCOMMENT, ModelSummarySpreadsheet.NumberOfVariables, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }

            // Copy first case of summary spreadsheets (if this is first step) then copy other statistics...
            try
            {
                foreach (Spreadsheet i in (StaDocuments)((pA.Dialog as STAVGLZ.GLZResults).SummaryOfAllEffects))
                {
                    // On step 1 the row count is made equal to the source's case count. Missing
                    // rows are added, or the rows past the source's count are deleted. Writing
                    // then starts at row 1.
                    if (Step == 1)
                    {
                        if (ModelSummarySpreadsheet.NumberOfCases < i.NumberOfCases)
                        {
                            ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, i.NumberOfCases - ModelSummarySpreadsheet.NumberOfCases);
                        }
                        else if (ModelSummarySpreadsheet.NumberOfCases > i.NumberOfCases)
                        {
                            ModelSummarySpreadsheet.DeleteCases(i.NumberOfCases + 1, ModelSummarySpreadsheet.NumberOfCases);
                        }
                    }
                    else
                    {
                        // Later steps start the block after the existing rows. For example, with 4
                        // rows already present and a source of 4 cases, iLast is 5 and rows 5 to 8
                        // are added.
                        iLast = ModelSummarySpreadsheet.NumberOfCases + 1;
                        ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, i.NumberOfCases);
                    }
                    ModelSummarySpreadsheet.set_CaseHeight(ModelSummarySpreadsheet.NumberOfCases, 0.02);
                    // Rows 2 through N of the effects summary (GetData takes a start and a count)
                    // are copied into column 2 onward, starting at iLast.
                    ModelSummarySpreadsheet.SetData(iLast, 2, i.GetData(2, i.NumberOfCases - 1, 1, i.NumberOfVariables, true));
                    // The three model statistics go into columns 5 to 7 of the block's first row,
                    // overwriting anything SetData copied there. The comment goes into the last
                    // column.
                    ModelSummarySpreadsheet.set_Value(iLast, 5, dStat[0]);
                    ModelSummarySpreadsheet.set_Value(iLast, 6, dStat[1]);
                    ModelSummarySpreadsheet.set_Value(iLast, 7, dStat[2]);
                    ModelSummarySpreadsheet.set_Value(iLast, ModelSummarySpreadsheet.NumberOfVariables, Parameters.ModelComment);
                    ModelSummarySpreadsheet.set_CaseName(iLast, Step.ToString());
                    int iCase = 2, iNo = 0;
                    // Column 1 receives the effect names from source rows 2 to N, and each
                    // following row is given a blank name, so only the block's first row shows the
                    // step number. With 4 source cases, rows iLast to iLast+2 get the names of
                    // source rows 2, 3 and 4.
                    while (iCase <= i.NumberOfCases)
                    {
                        ModelSummarySpreadsheet.set_Value(iLast++, 1, i.StripFormatting(i.get_CaseName(iCase)));
                        ModelSummarySpreadsheet.set_CaseName(iLast, " ");
                        iCase++;
                        iNo++;
                    }
                }
                // Step advances only when the whole copy succeeds. If it throws, Step is unchanged
                // and only GarbageCollect runs.
                Step++;
            }
            catch (System.Exception)
            {
                GarbageCollect();
            }
        }

        // ***** ----------------- Logistic Main Loop
        private void DoLogisticStepwiseAnalysis(MainViewModel Parameters)
        {
            // Holds Somers D, KS statistic and KS p-value, in the order the summary update writes
            // them into columns 5, 6 and 7.
            double[] dStat = new double[3];
            // The startup dialog is set to a binomial distribution with a logit link. Running it
            // moves the analysis on to the specification dialog that is cast below.
            Analysis p = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.STA_GLZ, Parameters.SS);
            STAVGLZ.GLZStartup DlgClassic = (STAVGLZ.GLZStartup)(p.Dialog);
            DlgClassic.Distribution = STAVGLZ.GlzDistributions.glzBinomial;
            DlgClassic.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLogit;
            // When case weights are enabled, weighted moments and N-1 degrees of freedom are
            // switched on.
            if (Parameters.SS.CaseWeight.Enabled)
            {
                DlgClassic.WeightedMoments = 1;
                DlgClassic.DfEqualsNMinus1 = 1;
            }
            p.Run();

            STAVGLZ.GLZSpecifications Dlg = (STAVGLZ.GLZSpecifications)(p.Dialog);
            // The variables string is dependent, categorical and continuous lists, separated by "
            // | ", in that order.
            VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS), VarFunc.VariableNamesToMacroString(sCat, Parameters.SS), VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));
            try
            {
                VarFunc.SetLogisticAnalysisOptions(ref Dlg, VariablesString, Parameters, false);

                // Do analysis
                if (1 == p.Run())
                {
                    pA = p;

                    // First extract parameter estimates. For parameters not in the model results will be missing
                    StaDocuments ps = (StaDocuments)((p.Dialog as STAVGLZ.GLZResults).ParameterEstimates);
                    List<CStepwiseAnalysis> lStep = new List<CStepwiseAnalysis>();
                    // The collection is emptied here, and entries come back only through the
                    // drill-down pass at the end.
                    Clear(); // clear all old data
                    foreach (Spreadsheet ss in ps)
                    {
                        // Row 1 is taken as the intercept, with variable number 0, columns 3, 8, 4
                        // and 5, and trailing arguments 1 and 0.
                        CStepwiseAnalysis cAdd = new CStepwiseAnalysis(0, Resources.StepwiseModelBuilder.SMBResource.ID_INTERCEPT, null, ss.get_Value(1, 3), ss.get_Value(1, 8), ss.get_Value(1, 4), ss.get_Value(1, 5), 1, 0); lStep.Add(cAdd);
                        // We assume here that there is always only a single spreadsheet sheet in list, which is always true, but we can not use it as "if" logic would be unnecessarily complex in drilldown
                        int iCnt = 2, iVno = 0; // already done nIcept, move onto next, there are not allways corresponding variable number in analysis
                        // Walks the rows from row 2. Each continuous variable takes exactly one
                        // row. Each categorical variable takes the consecutive rows whose case
                        // name equals its name. The pass repeats while rows remain before the last
                        // one.
                        while (iCnt < ss.NumberOfCases)
                        {
                            foreach (string Str in sCont)
                            {
                                CStepwiseAnalysis cAdd6 = new CStepwiseAnalysis(VarFunc.VariableNamesToVariableIndexes(Str, Parameters.SS)[0], ss.StripFormatting(ss.get_CaseName(iCnt)), null, ss.get_Value(iCnt, 3), ss.get_Value(iCnt, 8), ss.get_Value(iCnt, 4), ss.get_Value(iCnt, 5), 1, 0); lStep.Add(cAdd6);
                                iCnt += 1;
                            }
                            foreach (string Str in sCat)
                            {
                                int[] iTmp = VarFunc.VariableNamesToVariableIndexes(Str, Parameters.SS);
                                int iKnt = 0;
                                while (iCnt <= ss.NumberOfCases && String.Compare(Str, ss.StripFormatting(ss.get_CaseName(iCnt))) == 0)
                                {
                                    // Categorical entries also carry the text of column 1 and the
                                    // variable's current lLev value in both trailing arguments.
                                    CStepwiseAnalysis cAdd7 = new CStepwiseAnalysis(iTmp[0], ss.StripFormatting(ss.get_CaseName(iCnt)), ss.StripFormatting(ss.get_Text(iCnt, 1)), ss.get_Value(iCnt, 3), ss.get_Value(iCnt, 8), ss.get_Value(iCnt, 4), ss.get_Value(iCnt, 5), lLev[iVno], lLev[iVno]); lStep.Add(cAdd7);
                                    iCnt += 1;
                                    iKnt += 1;
                                }
                                // When rows were found and their count differs, lLev is corrected
                                // so that the level and DF values set during drill-down use the
                                // real count. For example, an lLev of 3 with two matching rows
                                // becomes 2.
                                if (iKnt > 0)
                                {
                                    if (iKnt != lLev[iVno])
                                    {
                                        lLev[iVno] = iKnt;
                                    }
                                }
                                // iVno advances for every categorical name, even one with no rows,
                                // so it stays aligned with the order of sCat.
                                iVno += 1;
                            }
                        }

                        // Now extract partial statistics for each effect.  THIS may get complciated, as missing parameters enter here as well.
                        Parameters.SomersD = dStat[0] = GetSomersD(ss);
                        Parameters.KSStat = dStat[1] = GetKSStat(ss);
                        dStat[2] = GetKSPvalue(ss);

                        // Update Spreadsheet with current statistics
                        UpdateModelSummarySpreadsheetLogistic(dStat, Parameters);

                        // Create drldown results
                        AddDrillDownResultsLogistic(Parameters, lStep);
                        // Only the first spreadsheet of the estimates collection is used.
                        break;
                    }
                }
                else
                {
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_WRONGMODEL);
                    Parameters.SomersD = Parameters.KSStat = Funcs.GetDefaultMD();
                    ModelRun = false;
                }
            }
            catch (System.Exception e)
            {
                // Any exception is shown to the user. Somers D and KS are set to the missing-data
                // default and ModelRun is cleared.
                MessageBox.Show(e.Message);
                Parameters.SomersD = Parameters.KSStat = Funcs.GetDefaultMD();
                ModelRun = false;
            }
            finally
            {
                // pA is set to this analysis in every outcome, including failure, before garbage
                // collection runs.
                pA = p;
                GarbageCollect();
            }
        }

        #endregion
    }
}
