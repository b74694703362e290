/*
 * Runs one binomial logit generalized linear model for each candidate predictor and turns each fit
 * into CMarginalAnalysis entries that this collection holds for display.
 * DoExtendedLogisticMarginalAnalysis goes through maCont and then maCat. For each candidate it
 * adds the name to sCont or sCat for one pass, builds the variable string, runs the GLZ analysis
 * and reads the parameter-estimate rows whose case name matches the candidate.
 * CreateLogisticResults then gathers fit criteria and Wald statistics, and builds ROC, residual,
 * histogram, boxplot and scatter graphs when drill-down is available. It formats the summary and
 * tooltip text, appends each entry and writes one row of ssModelSummary at iCaseSum. GetSubset can
 * first replace the input spreadsheet with a random percentage sample, and FinalCleanUp calls
 * Cleanup on each held entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using STATISTICA;
using SERIALIZE = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using SUPPORT = AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using System.Runtime.InteropServices;
using System.Windows;
using System.Globalization;


namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    /// <summary>
    /// This is the entity class, representing the model with marginal analysis.
    /// </summary>
    public partial class CMarginalAnalysisModel :
        ObservableCollection<CMarginalAnalysis>
    {
        /// <summary>
        /// Height of the displayed histogram or boxplot.
        /// </summary>
        private int m_ZoomGraphHeight
        {
            // Fixed pixel height; together with the width below it sizes every graph that
            // CreateLogisticResults serializes through GetGraph.
            get { return 468; }
        }
        /// <summary>
        /// Width of the displayed histogram or boxplot.
        /// </summary>
        private int m_ZoomGraphWidth
        {
            // Fixed pixel width, giving a 4:3 frame with the 468 height (624 / 468 = 1.333).
            get { return 624; }
        }
        /// <summary>
        /// Model summary spreadsheet.
        /// </summary>
        private Spreadsheet ssModelSummary;
        /// <summary>
        /// List of continuous variables.
        /// </summary>
        private List<string> sCont = new List<string>();
        /// <summary>
        /// List of categorical variables.
        /// </summary>
        private List<string> sCat = new List<string>();
        /// <summary>
        /// List of columns with distinct continuous variables.
        /// </summary>
        private List<string> maCont = new List<string>();
        /// <summary>
        /// List of columns with distinct categorical variables.
        /// </summary>
        private List<string> maCat = new List<string>();
        /// <summary>
        /// List of levels in each column with distinct categorical variables.
        /// </summary>
        private List<Int32> lLev = new List<Int32>();
        /// <summary>
        /// Variables used as the analysis parameters the intersept and the slope.
        /// </summary>
        private List<Int32> lSubGraph = new List<Int32>();
        /// <summary>
        /// Concatenated list of continuous and categorical variables used in the analysis.
        /// </summary>
        private String VariablesString;
        /// <summary>
        /// Used as a model parameter to identify analysis type.
        /// </summary>
        private String DesignString;
        /// <summary>
        /// Model summary results variable used to identify the current model. Allows sorting.
        /// </summary>
        private int iCaseSum;
        /// <summary>
        /// Builds the model with marginal analysis input parameters.
        /// </summary>
        public CMarginalAnalysisModel()
        {
        }
        /// <summary>
        /// Clears the variable lists.
        /// </summary>
        private void ClearLists()
        {
            // Only the working lists, the candidate lists and the level counts are emptied;
            // lSubGraph, VariablesString and iCaseSum keep their values.
            sCont.Clear();
            sCat.Clear();
            maCont.Clear();
            maCat.Clear();
            lLev.Clear();
        }
        /// <summary>
        /// Disposes of the model summary spreadsheet.
        /// </summary>
        public void FinalCleanUp()
        {
            // Drops only this object's reference to the summary spreadsheet; the entries stay in
            // the collection after their Cleanup runs.
            ssModelSummary = null;
            foreach (CMarginalAnalysis r in this)
            {
                r.Cleanup();
            }
        }

        /// <summary>
        /// Creates a random sample from the API workbook, if sampling specified.
        /// </summary>
        /// <param name="pSpr">Random sampling outcome assignment.</param>
        /// <param name="Parameters">Control panel action.</param>
        private void GetSubset(ref InputSpreadsheet pSpr,
                                MainViewModel Parameters)
        {
            Spreadsheet ssA;

            // The as cast yields null when Parameters.SS is not a Spreadsheet, and the next line
            // would then throw before any sampling happens.
            ssA = Parameters.SS as Spreadsheet;
            // The logging reason is set only for the duration of the sampling call and is cleared
            // right after it.
            ssA.LoggingReason = "SMB";
            // Draws a percentage sample with SamplingSize read as the percentage, and the returned
            // subset replaces the caller's spreadsheet through the ref parameter.
            pSpr = (InputSpreadsheet)ssA.get_SubsetRandomSamplingEx2("*", "", "", "", "",
                                                                RandomSamplingType.STS_PERCENTAGE, Convert.ToDouble(Parameters.SamplingSize),
                                                                true, false, false, true, false);
            ssA.LoggingReason = "";
            // After this call SamplingSize holds the sample's case count rather than the
            // percentage, so the order matters: for example, 30 percent of 1,000 cases turns the
            // text 30 into 300.
            Parameters.Sample = SMBResource.ID_KEYWORDSUB;
            Parameters.SamplingSize = pSpr.NumberOfCases.ToString();
        }

        /// <summary>
        /// Obtains Somers' D value. Used to calculate Gini's coefficient.
        /// </summary>
        /// <param name="ss">Spreadsheet object.</param>
        /// <returns>Somers' D value.</returns>
        private double GetSomersD(Spreadsheet ss)
        {
            // The value is looked up under the key SomersD in the dictionary of the spreadsheet's
            // window, with null passed by reference as the default.
            DICTIONARYLib._Dictionary dct = (DICTIONARYLib._Dictionary)ss.Window.Dictionary;
            object oKey = "SomersD";

            // Any exception from the lookup or the conversion is swallowed, and the method then
            // returns 0.
            try
            {
                object oDefault = null;
                return Convert.ToDouble(dct.Get(ref oKey, ref oDefault));
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Creates the logistic analysis results.
        /// </summary>
        /// <param name="iMLev">number of levels in the categorical variable.</param>
        /// <param name="iVar">variable number.</param>
        /// <param name="pResults">Results object.</param>
        /// <param name="lMar">The CMarginalAnalysis object.</param>
        /// <param name="Parameters">Control panel settings.</param>
        private void CreateLogisticResults(int iMLev, int iVar, STAVGLZ.GLZResults pResults,
                                                List<CMarginalAnalysis> lMar,
                                                MainViewModel Parameters)
        {
            // All statistics start at zero, so if a results table yields nothing, the zeros are
            // what get stored and formatted.
            double dAic = 0;          // aic criterion
            double dAicc = 0;         // aicc criterion
            double dBic = 0;          // bic criterion
            double dR2 = 0;           // R2
            double dChi = 0;          // Chi-Square
            double dDeltaPower = 0;   // Delta Power
            int iDf = 0;              // Delta G square df
            String sChi2Std = "";     // basic stats table for residuals
            String sChi2Bins = "";    // Chi-Square cells table for residuals
            String sChi2StdCen = "";  // basic stats table for centered residuals
            String sChi2BinsCen = ""; // Chi-Square cells for centered residuals

            //
            // model goodness of fit information: aic, aicc, bic, r2
            //

            foreach (Spreadsheet ss in (StaDocuments)pResults.GoodnessOfFit)
            {
                // Only the first goodness-of-fit spreadsheet is read; AIC, AICc, BIC and R2 come
                // from rows 5, 6, 7 and 9 of its column 2.
                dAic = ss.get_Value(5, 2);
                dAicc = ss.get_Value(6, 2);
                dBic = ss.get_Value(7, 2);
                dR2 = ss.get_Value(9, 2);
                break;
            }

            //
            // Wald statistics, df and p-values.
            //

            try
            {
                // Finds the predictor's row in the first summary-of-all-effects table by its
                // variable name. Df, Wald chi-square and the value kept as dDeltaPower (shown
                // later as the Wald p-value) come from columns 1, 2 and 3 of that row.
                StaDocuments doc;
                int iIndex;
                doc = (StaDocuments)pResults.SummaryOfAllEffects;
                String[] sVarName = SUPPORT.Funcs.VariableIndexesToVariableNames(
                    new Int32[1] { iVar }, Parameters.SS);

                foreach (Spreadsheet ss in doc)
                {
                    iIndex = ss.get_CaseNameIndex(sVarName[0]);
                    iDf = Convert.ToInt32(ss.get_TextEx(iIndex, 1));
                    dChi = ss.get_Value(iIndex, 2);
                    dDeltaPower = ss.get_Value(iIndex, 3);
                    break;
                }
            }
            catch
            {
                // On any failure, such as the name not being found, both statistics become the
                // missing-data value, which the text built below shows as not available; iDf keeps
                // 0.
                dChi = dDeltaPower = SUPPORT.Funcs.GetDefaultMD();
            }

            //
            // loglikelihood diagram variables.
            //

            object oScatter = null;
            object oScatterCen = null;
            object residuals = null;
            object oHistogram = null;
            object oHistogramCen = null;
            object oBoxPlot = null;
            object oBoxPlotCen = null;
            SerializedGraph sgRocCurve = null;
            SerializedGraph sgResidualOrMeanPlot = null;
            SerializedGraph sgResidualOrMeanPlotCen = null;
            SerializedGraph sgHistogram = null;
            SerializedGraph sgHistogramCen = null;
            SerializedGraph sgBoxPlot = null;
            SerializedGraph sgBoxPlotCen = null;
            object sgCloned = null;
            object roc = null;
            // iPassaFora counts the enumerated documents so that the ROC loops below skip the
            // first document and take the second.
            int iPassaFora = 0;


            //
            // If drilldown is available perfom all calculations.
            //

            Analysis analysis = Parameters.StepwiseAnalysisVariables.ModelAnalysis;
            // Without drill-down no ROC, residual or graph objects are built, and every graph
            // field of the entries is set to null.
            if (Parameters.IsDrillDownAvailable)
            {
                // Takes the second ROC document; with fewer than two, roc stays null and no ROC
                // graph is serialized.
                foreach (Object o in (StaDocuments)pResults.ROCCurve)
                {
                    if (iPassaFora != 0)
                    {
                        roc = o;
                        break;
                    }
                    iPassaFora++;
                }

                String sCitizenKane;
                // sCitizenKane holds the dependent-variable macro string followed by the
                // predictor's number, for example the dependent string plus 7. It must be set as
                // ResultsVariables before SaveResiduals is read.
                sCitizenKane = String.Format("{0} {1}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS), iVar);
                try
                {
                    pResults.ResultsVariables = sCitizenKane;
                    residuals = pResults.SaveResiduals;
                }
                catch
                {
                    // A failure only shows a message, such as "V7: " plus the resource text, and
                    // leaves residuals null, which skips every residual graph and the
                    // partial-residual step below.
                    MessageBox.Show("V" + iVar + ": " +
                        SMBResource.ID_DRILLDOWNUNAVAILABLE);
                }

                // When the full model analysis is a GLZ results dialog, iPassaFora is reset and
                // that analysis's second ROC document is passed together with this variable's ROC
                // to VarFunc.CopyPlot.
                if (analysis != null && analysis.Dialog is STAVGLZ.GLZResults)
                {
                    iPassaFora = 0;
                    StaDocuments stDocs = (StaDocuments)(analysis.Dialog as STAVGLZ.GLZResults).ROCCurve;
                    foreach (Object o in stDocs)
                    {
                        if (iPassaFora != 0)
                        {
                            sgCloned = o;
                            break;
                        }
                        iPassaFora++;
                    }

                    VarFunc.CopyPlot(false, (SolteNor.Graph)sgCloned, (SolteNor.Graph)roc, 1L,
                        true, true, true);
                }

                // Serialized graphs are made at the fixed 624 by 468 size and are kept alongside
                // the live objects.
                if (roc != null)
                {
                    sgRocCurve = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                (SolteNor.Graph)roc,
                                m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                }

                if (residuals != null)
                {
                    // The last argument marks a categorical predictor (iMLev not 0); the fourth
                    // picks plain (false) or centered (true) residuals, matching the Cen variable
                    // names.
                    VarFunc.CreateHistogram(Parameters, residuals, out oHistogram, false, iMLev != 0);
                    if (oHistogram != null)
                    {
                        /* Histogram of partial residuals */
                        foreach (object gh in oHistogram as StaDocuments)
                        {
                            // Only the first document of each graph collection is serialized.
                            sgHistogram = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                        (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }

                    VarFunc.CreateHistogram(Parameters, residuals, out oHistogramCen, true, iMLev != 0);
                    if (oHistogram != null)
                    {
                        /* Histogram of centered partial residuals */
                        foreach (object gh in oHistogramCen as StaDocuments)
                        {
                            sgHistogramCen = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                        (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }

                    // Boxplots are built only for continuous predictors, where iMLev is 0.
                    if (iMLev == 0)
                    {
                        VarFunc.CreateBoxPlot(iMLev, Parameters, residuals, out oBoxPlot, false);
                        /* Boxplot of partial residuals */
                        if (oBoxPlot != null)
                        {
                            foreach (object gh in oBoxPlot as StaDocuments)
                            {
                                sgBoxPlot = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                            (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }
                        VarFunc.CreateBoxPlot(iMLev, Parameters, residuals, out oBoxPlotCen, true);
                        if (oBoxPlot != null)
                        {
                            /* Boxplot of centered partial residuals */
                            foreach (object gh in oBoxPlotCen as StaDocuments)
                            {
                                sgBoxPlotCen = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                            (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }
                    }

                    // Fills the four ref strings, later stored as the plain and centered
                    // basic-statistics text of each entry, from the residuals, with the
                    // categorical flag passed last.
                    VarFunc.GetBasicStatisticsCategorized(Parameters, residuals, ref sChi2Std, ref sChi2Bins, ref sChi2StdCen, ref sChi2BinsCen, iMLev != 0);
                }
            }


            //
            // Display the labels.
            //

            Spreadsheet pssCor = null;
            // Every estimated-correlation spreadsheet gets the sample header, and pssCor ends as
            // the last one; an exception leaves pssCor at the last one reached, or null.
            try
            {
                StaDocuments docs = (StaDocuments)pResults.EstimatedCorrelations;
                foreach(Spreadsheet ds in docs)
                {
                    AddSampletoHeader(Parameters, ds, 1);
                    pssCor = ds;
                }
            }
            catch
            {
            }
            // Every entry in lMar receives the same statistics, graph objects and correlation
            // spreadsheet, and is appended to this collection in list order.
            foreach (CMarginalAnalysis cMar in lMar)
            {
                cMar.m_iDf = iDf;
                cMar.m_iLev = iMLev;

                //
                // If drilldown is available include partial residuals to estimate effect size statistics.
                //

                if (Parameters.IsDrillDownAvailable && iMLev < 1 && residuals != null)
                {
                    // Partial residuals are computed only for continuous predictors with saved
                    // residuals; the formula is built for each entry because it uses that entry's
                    // estimate.
                    String sTransform;
                    // The sign is folded into the text so the formula never reads "+-". An
                    // estimate of -0.5 yields "-0.5*V2" through -1.0 * -0.5, while 0.5 yields
                    // "+0.5*V2".
                    if (cMar.m_dEstimate < 0)
                    {
                        // String.Format uses the current culture, so with a decimal comma the
                        // estimate prints as 0,5; the iif arguments are then separated by
                        // semicolons instead of commas to keep them apart.
                        if(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            sTransform = String.Format("=iif(V3<0;(V3/(Abs(V3)*(1.0-Abs(V3))))-{0}*V2;(V3/((1.0-V3)*(V3)))-{0}*V2)", -1.0 * cMar.m_dEstimate);
                        else
                            sTransform = String.Format("=iif(V3<0,(V3/(Abs(V3)*(1.0-Abs(V3))))-{0}*V2,(V3/((1.0-V3)*(V3)))-{0}*V2)", -1.0 * cMar.m_dEstimate);
                    }
                    else
                    {
                        if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            sTransform = String.Format("=iif(V3<0;(V3/(Abs(V3)*(1.0-Abs(V3))))+{0}*V2;(V3/((1.0-V3)*(V3)))+{0}*V2)", cMar.m_dEstimate);
                        else
                            sTransform = String.Format("=iif(V3<0,(V3/(Abs(V3)*(1.0-Abs(V3))))+{0}*V2,(V3/((1.0-V3)*(V3)))+{0}*V2)", cMar.m_dEstimate);
                    }

                    // The name and formula are written to the last existing variable of each
                    // residual spreadsheet and that column is recalculated, with logging suspended
                    // around the edit and resumed afterwards.
                    foreach (Spreadsheet ss in residuals as StaDocuments)
                    {
                        SuspendLogging sLog = new SuspendLogging(ss,
                                "Creating result spreadsheet");
                        ss.set_VariableName(ss.NumberOfVariables, SMBResource.ID_PARTIALRESIDUAL);
                        ss.set_VariableLongName(ss.NumberOfVariables, sTransform);
                        ss.Recalculate(ss.NumberOfVariables, Type.Missing, Type.Missing);
                        sLog.ResumeLogging();
                    }

                    /* Scatter plot of partial residuals */
                    VarFunc.CreateScatterPlot(Parameters, residuals, out oScatter, false);
                    if (oScatter != null)
                    {
                        foreach (object gh in oScatter as StaDocuments)
                        {
                            sgResidualOrMeanPlot = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                        (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }
                    
                    // Scatter plot of centered partial residuals
                    VarFunc.CreateScatterPlot(Parameters, residuals, out oScatterCen, true);
                    if (oScatterCen != null)
                    {
                        foreach (object gh in oScatterCen as StaDocuments)
                        {
                            sgResidualOrMeanPlotCen = SERIALIZE.STATISTICAObjectToSerializedObjects.GetGraph(
                                        (SolteNor.Graph)gh, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                            break;
                        }
                    }
                }

                // The fit criteria are the values read from the model above, so entries for the
                // levels of one categorical predictor all share them.
                cMar.m_dAic = dAic;
                cMar.m_dAicc = dAicc;
                cMar.m_dBic = dBic;
                cMar.m_dR2 = dR2;

                cMar.m_ssCorrelation = pssCor;

                // Nonserializable graph objects
                cMar.m_sdRocCurve = roc;
                cMar.m_sdResidualorMeanPlot = oScatter;
                cMar.m_sdHistogram= oHistogram;
                cMar.m_sdBoxPlot = oBoxPlot;

                // Serializable graph objects
                cMar.m_sgRocCurve = sgRocCurve;
                cMar.m_sgResidualorMeanPlot = sgResidualOrMeanPlot;
                cMar.m_sgResidualorMeanPlotCen = sgResidualOrMeanPlotCen;
                cMar.m_sgHistogram = sgHistogram;
                cMar.m_sgHistogramCen = sgHistogramCen;
                cMar.m_sgBoxPlot = sgBoxPlot;
                cMar.m_sgBoxPlotCen = sgBoxPlotCen;

                // Model summary statistics
                cMar.m_sBasicStatsVars = sChi2Std;
                cMar.m_sBasicStats = sChi2Bins;
                cMar.m_sBasicStatsCenVars = sChi2StdCen;
                cMar.m_sBasicStatsCen = sChi2BinsCen;

                // Labels are appended with +=, nine lines that match the nine values appended
                // below one to one; the second line pairs with the Somers' D delta, and
                // dDeltaPower sits against the Wald p-value label.
                cMar.m_sFitStatsVars += SMBResource.ID_SOMMERD + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_SOMMERD + " " + SMBResource.ID_DELTA + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_RSQUARED + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_RSQUARED + " " + SMBResource.ID_DELTA + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_AIC + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_AICC + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_BIC + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_WALDSTATISTIC + ": \n";
                cMar.m_sFitStatsVars += SMBResource.ID_WALDPVALUE + ": ";

                cMar.m_sFitStatistics += cMar.m_dSomersD.ToString("F4") + "\n";
                // The Somers' D line is a distance from the full model when a GLZ results analysis
                // exists or Parameters.SomersD is not missing, for example 0.4123 against 0.4500
                // prints 0.0377; otherwise the raw value is repeated.
                if (analysis != null && analysis.Dialog is STAVGLZ.GLZResults)
                {
                    cMar.m_sFitStatistics += Math.Abs(cMar.m_dSomersD - Parameters.SomersD).ToString("F4") + "\n";
                }
                else if (Parameters.SomersD != SUPPORT.Funcs.GetDefaultMD())
                {
                    cMar.m_sFitStatistics += Math.Abs(cMar.m_dSomersD - Parameters.SomersD).ToString("F4") + "\n";
                }
                else
                {
                    cMar.m_sFitStatistics += cMar.m_dSomersD.ToString("F4") + "\n";
                }
                cMar.m_sFitStatistics += dR2.ToString("F4") + "\n";
                // The R-squared delta is always the absolute distance from Parameters.ModelR2; for
                // example, 0.2100 against 0.2500 gives 0.0400.
                cMar.m_sFitStatistics += Math.Abs(dR2 - Parameters.ModelR2).ToString("F4") + "\n";
                cMar.m_sFitStatistics += dAic.ToString("F4") + "\n";
                cMar.m_sFitStatistics += dAicc.ToString("F4") + "\n";
                cMar.m_sFitStatistics += dBic.ToString("F4") + "\n";
                cMar.m_sFitStatistics += dChi.ToString("F4") + "\n";
                cMar.m_sFitStatistics += dDeltaPower.ToString("F4");

                // Any value whose four-decimal text equals that of the missing-data value, such as
                // the Wald values set in the catch above, is replaced by the not-available
                // resource text.
                cMar.m_sFitStatistics = cMar.m_sFitStatistics.Replace(
                    SUPPORT.Funcs.GetDefaultMD().ToString("F4"),
                    SMBResource.ID_NOTAVAILABLE);

                // The tooltip repeats the statistics without the two delta lines, with the same
                // missing-data replacement.
                cMar.m_sToolTip += SMBResource.ID_SOMMERD + ": " + cMar.m_dSomersD.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_RSQUARED + ": " + dR2.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_AIC + ": " + dAic.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_AICC + ": " + dAicc.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_BIC + ": " + dBic.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_WALDSTATISTIC + ": " + dChi.ToString("F4") + "\n";
                cMar.m_sToolTip += SMBResource.ID_WALDPVALUE + ": " + dDeltaPower.ToString("F4");

                cMar.m_sToolTip = cMar.m_sToolTip.Replace(
                    SUPPORT.Funcs.GetDefaultMD().ToString("F4"),
                    SMBResource.ID_NOTAVAILABLE);

                // Add to list of variables.
                Add(cMar);
            }
            // Requires ssModelSummary to refer to a spreadsheet; the predictor's unformatted name
            // and the four criteria go to case iCaseSum, which is then advanced.
            ssModelSummary.set_CaseName(iCaseSum, Parameters.SS.StripFormatting(Parameters.SS.get_VariableName(iVar)));
            ssModelSummary.set_Value(iCaseSum, 1, dAic);
            ssModelSummary.set_Value(iCaseSum, 2, dAicc);
            ssModelSummary.set_Value(iCaseSum, 3, dBic);
            ssModelSummary.set_Value(iCaseSum++, 4, dR2);
            // When the advanced index passes the last case, one case is appended so the next call
            // has a row to write; for example, with 10 cases, writing case 10 makes iCaseSum 11
            // and adds case 11.
            if (iCaseSum > ssModelSummary.NumberOfCases)
            {
                ssModelSummary.AddCases(ssModelSummary.NumberOfCases, 1);
            }

            // The residual COM results are released after all graphs have been built from them;
            // the nulling and forced collection that follow let the remaining runtime wrappers go
            // before the next predictor runs.
            if (residuals != null)
                Marshal.ReleaseComObject(residuals);
            residuals = null;

            // Free objects
            oScatter = null;
            oHistogram = null;
            oHistogramCen = null;
            oBoxPlot = null;
            oBoxPlotCen = null;
            sgCloned = null;
            roc = null;
            sgResidualOrMeanPlot = null;
            sgResidualOrMeanPlotCen = null;
            sgHistogram = null;
            sgHistogramCen = null;
            sgBoxPlot = null;
            sgBoxPlotCen = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Runs a logistic regression with main effects for each predictor in the model to get parameter
        /// estimates that correspond to the logistic marginal analysis.
        /// </summary>
        /// <param name="pSpr">Spreadsheet object.</param>
        /// <param name="Parameters">Control panel parameters object.</param>
        private void DoExtendedLogisticMarginalAnalysis(InputSpreadsheet pSpr,
                                                        MainViewModel Parameters)
        {
            // Continuous candidates are fitted first, one model per candidate. StopProcess is
            // checked before each one and ends the method at once, which also skips the
            // WarnOnDataChange reset at the end.
            for (int i = 0; i < (int)maCont.Count; i++)
            {
                Boolean bClearList = true;
                if (!Parameters.StopProcess)
                {

                    // A fresh GLZ analysis is created for every candidate without recording, and
                    // is set to a binomial distribution with a logit link.
                    Analysis pAnalysis = SUPPORT.Funcs.CreateAnalysisNoRecording(
                        Parameters.App, AnalysisIdentifier.STA_GLZ, pSpr);
                    STAVGLZ.GLZStartup Startup = (STAVGLZ.GLZStartup)pAnalysis.Dialog;
                    Startup.Distribution = STAVGLZ.GlzDistributions.Binomial;
                    Startup.LinkFunction = STAVGLZ.GlzLinkFunctions.Logit;
                    // With case weights enabled, weighted moments and N-1 degrees of freedom are
                    // switched on.
                    if (pSpr.CaseWeight.Enabled)
                    {
                        Startup.WeightedMoments = 1;
                        Startup.DfEqualsNMinus1 = 1;
                    }
                    // The first Run moves past the startup settings, and only then is the dialog
                    // cast to the specifications interface.
                    pAnalysis.Run();
                    STAVGLZ.GLZSpecifications St = (STAVGLZ.GLZSpecifications)pAnalysis.Dialog;

                    // The candidate is appended to sCont for this model only and removed again
                    // before the next pass, so each model holds the dependent variable, whatever
                    // the lists held when the loop began, and this one candidate.
                    sCont.Insert(sCont.Count, maCont[i]);
                    // The three groups are joined in dependent | categorical | continuous order,
                    // and SetLogisticAnalysisOptions receives them as one string.
                    VariablesString = String.Format("{0} | {1} | {2}",
                        VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr),
                        VarFunc.VariableNamesToMacroString(sCat, pSpr),
                        VarFunc.VariableNamesToMacroString(sCont, pSpr));

                    try
                    {
                        VarFunc.SetLogisticAnalysisOptions(
                            ref St,
                            VariablesString,
                            Parameters, false);
                        // Results are read only when the second Run returns 1; otherwise the pass
                        // just advances progress and removes the candidate.
                        if (pAnalysis.Run() == 1)
                        {
                            STAVGLZ.GLZResults res = (STAVGLZ.GLZResults)pAnalysis.Dialog;
                            StaDocuments docs = (StaDocuments)res.ParameterEstimates;
                            List<CMarginalAnalysis> pMar = new List<CMarginalAnalysis>();

                            foreach (Spreadsheet ss in docs)
                            {
                                int[] iVarNo = VarFunc.VariableNamesToVariableIndexes(maCont[i], pSpr);

                                // Scans from case 2 for the first row whose unformatted case name
                                // equals the candidate; the estimate, the value stored as delta
                                // power and the chi-square probability come from columns 3, 5 and
                                // 8 of that row.
                                for (int c = 2, d = 0; c < ss.NumberOfCases; c++, d++)
                                {
                                    if (string.Compare(ss.StripFormatting(ss.get_CaseName(c)), maCont[i]) == 0)
                                    {
                                        CMarginalAnalysis m = new CMarginalAnalysis();
                                        m.m_iVarNo = iVarNo[0];
                                        m.m_sVarName = ss.StripFormatting(ss.get_CaseName(c));
                                        // Somers' D is read from the dictionary of the whole
                                        // parameter spreadsheet, so every entry from that
                                        // spreadsheet gets the same value.
                                        m.m_dSomersD = GetSomersD(ss);
                                        m.m_dDeltaPower = ss.get_Value(c, 5);
                                        m.m_dEstimate = ss.get_Value(c, 3);
                                        m.m_dChi2Prob = ss.get_Value(c, 8);
                                        m.m_iLev = 0;
                                        m.m_iDf = 1;
                                        m.m_sSample = Parameters.Sample;
                                        m.m_ssParameters = ss;
                                        pMar.Add(m);
                                        break;

                                    }
                                }
                                // If no row matched, pMar is empty and CreateLogisticResults adds
                                // no entries, but it still builds the drill-down graphs and writes
                                // a model summary row for the predictor.
                                AddSampletoHeader(Parameters, ss, 0);
                                CreateLogisticResults(0, iVarNo[0], res, pMar, Parameters);
                                pMar.Clear();
                                break;
                            }
                        }
                        // Progress advances whether or not results were produced.
                        Parameters.lableProgress++;
                        sCont.RemoveAt(sCont.Count - 1);
                        bClearList = false;
                    }
                    catch (Exception Err)
                    {
                        // An exception shows its message with the candidate name and removes the
                        // candidate, and the loop moves on to the next one.
                        MessageBox.Show(Err.Message + " " + maCont[i]);
                        sCont.RemoveAt(sCont.Count - 1);
                        bClearList = false;
                    }
                    if (bClearList)
                    {
                        sCont.RemoveAt(sCont.Count - 1);
                    }
                    // KeepAlive holds the analysis until here; the COM object is then released and
                    // a collection is forced so its wrapper goes before the next analysis is
                    // created.
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    pAnalysis = null;
                }
                else
                    return;

            }

            // Categorical candidates follow the same steps as the continuous loop, with sCat as
            // the working list and lLev[i] as the expected level count, so lLev needs at least as
            // many entries as maCat.
            for (int i = 0; i < (int)maCat.Count; i++)
            {
                Boolean bClearList = true;
                if (!Parameters.StopProcess)
                {

                    Analysis pAnalysis = SUPPORT.Funcs.CreateAnalysisNoRecording(
                        Parameters.App, AnalysisIdentifier.STA_GLZ, pSpr);
                    STAVGLZ.GLZStartup Startup = (STAVGLZ.GLZStartup)pAnalysis.Dialog;
                    Startup.Distribution = STAVGLZ.GlzDistributions.Binomial;
                    Startup.LinkFunction = STAVGLZ.GlzLinkFunctions.Logit;
                    if (pSpr.CaseWeight.Enabled)
                    {
                        Startup.WeightedMoments = 1;
                        Startup.DfEqualsNMinus1 = 1;
                    }
                    pAnalysis.Run();
                    STAVGLZ.GLZSpecifications St = (STAVGLZ.GLZSpecifications)pAnalysis.Dialog;

                    sCat.Insert(sCat.Count, maCat[i]);
                    VariablesString = String.Format("{0} | {1} | {2}",
                        VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr),
                        VarFunc.VariableNamesToMacroString(sCat, pSpr),
                        VarFunc.VariableNamesToMacroString(sCont, pSpr));

                    try
                    {
                        VarFunc.SetLogisticAnalysisOptions(
                            ref St,
                            VariablesString,
                            Parameters, false);
                        if (pAnalysis.Run() == 1)
                        {
                            STAVGLZ.GLZResults res = (STAVGLZ.GLZResults)pAnalysis.Dialog;
                            StaDocuments docs = (StaDocuments)res.ParameterEstimates;

                            List<CMarginalAnalysis> pMar = new List<CMarginalAnalysis>();
                            foreach (Spreadsheet ss in docs)
                            {
                                int[] iVarNo = VarFunc.VariableNamesToVariableIndexes(maCat[i], pSpr);

                                int iCatLevel = 0;

                                // Each block of consecutive rows named after the candidate gives
                                // one entry per level. For example, if cases 4, 5 and 6 carry the
                                // name, the pass with j = 4 creates three entries from rows 4 to
                                // 6, iCatLevel ends at 3 and j jumps past the block.
                                for (int j = 2; j < ss.NumberOfCases; j++)
                                {
                                    for (; j + iCatLevel <= ss.NumberOfCases && string.Compare(maCat[i], ss.StripFormatting(ss.get_CaseName(j + iCatLevel))) == 0; iCatLevel++)
                                    {
                                        CMarginalAnalysis m = new CMarginalAnalysis();
                                        m.m_iVarNo = iVarNo[0];
                                        m.m_sVarName = ss.StripFormatting(ss.get_CaseName(j + iCatLevel));
                                        m.m_sEffect = ss.StripFormatting(ss.get_Text(j, 1));
                                        m.m_sEffect = ss.StripFormatting(ss.get_Text(j + iCatLevel, 1));
                                        m.m_dSomersD = GetSomersD(ss);
                                        m.m_dDeltaPower = ss.get_Value(j + iCatLevel, 5);
                                        m.m_dEstimate = ss.get_Value(j + iCatLevel, 3);
                                        m.m_dChi2Prob = ss.get_Value(j + iCatLevel, 8);
                                        // Both the level count and df are set from lLev[i], the
                                        // count expected before the scan.
                                        m.m_iLev = lLev[i];
                                        m.m_iDf = lLev[i];
                                        m.m_ssParameters = ss;
                                        m.m_sSample = Parameters.Sample;
                                        pMar.Add(m);
                                    }
                                    j += iCatLevel;
                                }
                                // When the scan found a different number of level rows, lLev[i] is
                                // corrected to that number; for example, an expected 4 with 3
                                // matching rows becomes 3, and that count goes to
                                // CreateLogisticResults.
                                if (iCatLevel > 0 && iCatLevel != lLev[i])
                                {
                                    lLev[i] = iCatLevel;
                                }
                                AddSampletoHeader(Parameters, ss, 0);
                                // With a non-zero level count, CreateLogisticResults skips
                                // boxplots and partial residuals and passes the categorical flag
                                // to its histogram and statistics calls.
                                CreateLogisticResults(lLev[i], iVarNo[0], res, pMar, Parameters);
                                pMar.Clear();
                                break;
                            }

                        }
                        Parameters.lableProgress++;
                        sCat.RemoveAt(sCat.Count - 1);
                        bClearList = false;
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message + " " + maCat[i]);
                        sCat.RemoveAt(sCat.Count - 1);
                        bClearList = false;
                    }
                    if (bClearList)
                    {
                        sCat.RemoveAt(sCat.Count - 1);
                    }
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    pAnalysis = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                    return;

            }
            ((_Analysis)Parameters.ContainerAnalysis).WarnOnDataChange = false;
        }
    }
}
