/*
 * Fills each step of a linear stepwise analysis with drill-down content and adds it to this
 * collection. Steps are grouped by runs of the same m_iVarNo. At each change of variable number,
 * the GLM results dialog is pointed at that variable. Its saved residuals and predicted values
 * then yield the PRESS value, centred graphs, a histogram and basic statistics, while partial
 * correlations, partial regression runs and a possibly edited spreadsheet yield collinearity text
 * and more graphs. Each step then gets its group's graphs and strings, plus fit-statistic labels,
 * values and a tooltip, and COM objects are released at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Add graphs and output to the drill-down results
        /// </summary>
        private void AddDrillDownResultsLinear(MainViewModel Parameters, List<CStepwiseAnalysis> lStep)
        {
            
            // Receives every graph result in turn through the out parameters below, so it holds
            // only the most recent graph set when released at the end.
            object pObj = null;
            // Result set of saved residuals and predicted values. It is not reset per group, so if
            // fetching it throws, the previous group's set stays in use.
            object pObj2 = null;

            string sVars = "";
            string sStats = "";
            string sColinStatsVars = "";
            string sColinStats = "";
            // Last variable number handled. Starting at 0 means the first step with m_iVarNo of 1
            // or more always starts a new group.
            int lVarNo = 0;
            // Set to 2 after the first PRESS is read, so PRESS is computed only once per call and
            // that value is shown for every step.
            int lOneTime = 1;
            // Index into lLev, advanced once per group whose step has an effect. Starting at -1
            // makes the first such group read lLev[0].
            int lEffectCount = -1;
            // PRESS value, left at 0.0 when no result set is ever obtained.
            double dPRESS = 0.0;


            // Graphs persist across loop iterations so every step in a group gets the graphs built
            // when the group started.
            SerializedGraph sgResidual = null;
            SerializedGraph sgResidualCen = null;
            SerializedGraph sgHist = null;
            SerializedGraph sgPartialRegPlot = null;
            SerializedGraph sgObsPredPlot = null;
            SerializedGraph sgObsPredPlotCen = null;

            foreach (CStepwiseAnalysis pStep in lStep)
            {
                
                // Steps without a variable number are added unchanged, with no graphs or
                // statistics, and do not change lVarNo.
                if ( pStep.m_iVarNo < 1)
                {
                    this.Add(pStep);
                    continue;
                }
              
                // Heavy work runs only when the variable number differs from the previous step's.
                // Consecutive steps with the same number reuse the results, but a number that
                // reappears later is rebuilt.
                if ( lVarNo != pStep.m_iVarNo )
                {
                    // Only these three are cleared. sgResidualCen, sgObsPredPlotCen and
                    // sgObsPredPlot keep earlier values when no new graph replaces them.
                    sgResidual = null;
                    sgHist = null;
                    sgPartialRegPlot = null;

                    // Counted only on the group's first step, so every step in the group reads the
                    // same lLev entry later.
                    if (!string.IsNullOrEmpty(pStep.m_sEffect))
                        lEffectCount++;

                   
                    // Needs pA to be non-null with a GLMResults dialog. Otherwise pObj2, PRESS and
                    // the basic statistics strings are left as they were.
                    if (pA != null && pA.Dialog is STAVGLM.GLMResults)
                    {
                        (pA.Dialog as STAVGLM.GLMResults).ResultsVariables = pStep.m_iVarNo;
                        
                        // An exception from SaveResidualsAndPredictedValues is swallowed, leaving
                        // pObj2 unchanged.
                        try
                        {
                            pObj2 = (pA.Dialog as STAVGLM.GLMResults).SaveResidualsAndPredictedValues;
                        }
                        catch
                        { }

                        if ( pObj2 != null )
                        {

                            // PRESS comes from the first spreadsheet of the first result set
                            // obtained; the foreach only picks that first document.
                            if (lOneTime == 1)
                            {
                                foreach (Spreadsheet pCurDoc in pObj2 as StaDocuments)
                                {
                                    dPRESS = GetPRESS(pCurDoc);
                                    lOneTime++;
                                    break;
                                }
                            }

                            (pA.Dialog as STAVGLM.GLMResults).MoreOrLessResultsOptions();
                            // MoreOrLessResultsOptions was called just before. When drill-down is
                            // available it is called again after the graphs, so the two calls
                            // bracket the graph creation; otherwise it runs once.
                            if (Parameters.IsDrillDownAvailable)
                            {
                                // Observed-versus-predicted style plot built from the result set
                                // with column arguments 2 and 3. Only the first graph document
                                // returned is serialized at zoom size.
                                VarFunc.CreateScatterPlot(Parameters, pObj2, out pObj, false, 2, 3);

                                if (pObj != null)
                                {
                                    foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                    {
                                        sgObsPredPlotCen = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                        break;
                                    }
                                }

                                // Continuous steps (no effect) get a scatter plot with column
                                // arguments 1 and 4, and effect steps get a mean plot. Both go
                                // into the same centred residual slot.
                                if (string.IsNullOrEmpty(pStep.m_sEffect))
                                {
                                    VarFunc.CreateScatterPlot(Parameters, pObj2, out pObj, false, 1, 4);

                                    if (pObj != null)
                                    {
                                        foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                        {
                                            sgResidualCen = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    VarFunc.CreateMeanPlot(Parameters, pObj2, out pObj, false);
                                    if (pObj != null)
                                    {
                                        foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                        {
                                            sgResidualCen = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                            break;
                                        }
                                    }
                                }
  
                                
                                // Cleared so that a failed histogram call leaves pObj null and no
                                // stale graph is serialized as the histogram.
                                pObj = null;

                                try
                                {
                                // The last argument tells the helper whether the step is an
                                // effect; any exception is swallowed and sgHist stays null.
                                VarFunc.CreateHistogram(Parameters, pObj2, out pObj, false, !string.IsNullOrEmpty(pStep.m_sEffect));
  
                                    if (pObj != null)
                                    {
                                        foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                        {
                                            sgHist = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
 
                                }

                                (pA.Dialog as STAVGLM.GLMResults).MoreOrLessResultsOptions();


                            }

                            //Get basic statistics
                            sVars = "";
                            // Reset before GetBasicStatistics fills them by reference, so each
                            // group starts from empty text rather than appending to the last
                            // group's.
                            sStats = "";
                            VarFunc.GetBasicStatistics(Parameters, pObj2, ref sVars, ref sStats, !string.IsNullOrEmpty(pStep.m_sEffect));
                
                        }

                    }

                    // Collinearity text is cleared per group and stays empty when drill-down is
                    // unavailable or the partial correlation call fails.
                    sColinStatsVars = "";
                    sColinStats = "";
                    // Receives the spreadsheet for the observed-versus-predicted and residual
                    // plots below. It stays null unless partial regression or the single-predictor
                    // branch sets it.
                    object pObj3 = null;

                    if (Parameters.IsDrillDownAvailable)
                    {

                        try
                        {
                            // If the dialog is not a GLMResults the cast yields null and the
                            // member access throws. That exception, like any other here, is
                            // swallowed.
                            object pObj1 = (pA.Dialog as STAVGLM.GLMResults).PartialCorrelations;
                            VarFunc.GetCollinearityStats(Parameters, pObj1, ref sColinStatsVars, ref sColinStats, pStep.m_iVarNo, pStep.m_iLev);
                        }
                        catch
                        { }
                       
                        // With an intercept, one predictor is enough; without one, at least two
                        // are needed. Example: no intercept, sCat.Count 0 and sCont.Count 1 gives
                        // a sum of 1, which fails here and is handled by the single-predictor
                        // branch below.
                        if ((!Parameters.Nointercept && (sCat.Count + sCont.Count) >= 1) || (Parameters.Nointercept && (sCat.Count + sCont.Count) > 1))
                        {
                            if ( string.IsNullOrEmpty(pStep.m_sEffect) )
                            { 
                                // Passing true requests the plot, which becomes the partial
                                // regression graph. Effect steps pass false and use only the
                                // spreadsheet returned in pObj3.
                                RunPartialRegression(Parameters, pStep, out pObj, out pObj3, true);
                                if (pObj != null)
                                {
                                    foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                    {
                                        sgPartialRegPlot = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                RunPartialRegression(Parameters, pStep, out pObj, out pObj3, false);
                            }

                        }

                        if (pObj2 != null)
                        {

                            
                            // With no intercept and a single predictor, a scatter plot with column
                            // arguments 1 and 2 of the result set stands in for the partial
                            // regression graph.
                            if (Parameters.Nointercept && (sCat.Count + sCont.Count) == 1)
                            {
                                VarFunc.CreateScatterPlot(Parameters, pObj2, out pObj, false, 1, 2);
                                if (pObj != null)
                                {
                                    foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                    {
                                        sgPartialRegPlot = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                        break;
                                    }
                                }

                            }

                            // For one predictor, pObj3 aliases pObj2, so the formulas written
                            // below change the same spreadsheet later released through pObj2.
                            if ((sCat.Count + sCont.Count) == 1)
                            {
                                pObj3 = pObj2;
                                try
                                {
                                    foreach (object pCurDoc in pObj3 as StaDocuments)
                                    {
                                        Spreadsheet pSheet = (Spreadsheet)pCurDoc;

                                        // Logging is suspended while formulas are written and
                                        // resumed before break. If an exception skips
                                        // ResumeLogging, the outer catch nulls pObj3 so no plots
                                        // are drawn from it.
                                        SuspendLogging pLog = new SuspendLogging(pSheet, "Creating result spreadsheet");

                                        if (Parameters.Nointercept)
                                        {
                                            // Without an intercept the last variable simply copies
                                            // variable 2.
                                            string sFormula = string.Format("=V2");
                                            pSheet.set_VariableLongName(pSheet.NumberOfVariables, sFormula);
                                            pSheet.Recalculate(pSheet.NumberOfVariables, Type.Missing, Type.Missing);
                                        }
                                        else
                                        {
                                            System.Array pMean, pSDev, pSkew, pKurt, pN;
                                            // Column statistics of variable 2. Only the mean, read
                                            // at index 1 of the returned array, is used below.
                                            pSheet.Statistics("2", out pMean, out pSDev, out pSkew, out pKurt, out pN);
                                            // Example: a mean of 5.2 makes the last variable
                                            // "=V2-5.2" and the one before it "=5.2". The two then
                                            // recalculate, with any recalculation error swallowed.
                                            string sFormula = string.Format("=V2-{0}", pMean.GetValue(1));
                                            pSheet.set_VariableLongName(pSheet.NumberOfVariables, sFormula);
                                            sFormula = string.Format("={0}", pMean.GetValue(1));
                                            pSheet.set_VariableLongName(pSheet.NumberOfVariables - 1, sFormula);
                                            string sPValue = string.Format("{0}-{1}", pSheet.NumberOfVariables - 1, pSheet.NumberOfVariables);
                                            try
                                            {
                                                pSheet.Recalculate(pSheet.NumberOfVariables - 1, Type.Missing, Type.Missing);
                                                pSheet.Recalculate(pSheet.NumberOfVariables, Type.Missing, Type.Missing);
                                            }
                                            catch
                                            {
  
                                            }
                                        }
                                        pLog.ResumeLogging();
                                        break;
                                    }
                                    
                                }
                                catch
                                {
                                    // Any failure while editing the sheet drops pObj3, so the two
                                    // plots below are skipped for this group.
                                    pObj3 = null;
                                }

                            }
                        
                        }

                        if (pObj3 != null)
                        {

                        // The observed-versus-predicted plot uses column arguments 2 and 3 of
                        // whichever spreadsheet pObj3 holds.
                        VarFunc.CreateScatterPlot(Parameters, pObj3, out pObj, false,2, 3);
                        if (pObj != null)
                        {
                            foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                            {
                                sgObsPredPlot = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                break;
                            }
                        }

                        // The plot just built is discarded for the no-intercept single-predictor
                        // case, so that step shows no observed-versus-predicted graph.
                        if (Parameters.Nointercept && (sCat.Count + sCont.Count) == 1)
                        {
                                sgObsPredPlot = null;
                        }

                        // Same continuous-versus-effect choice as the centred residual plot, this
                        // time drawn from pObj3.
                        if (string.IsNullOrEmpty(pStep.m_sEffect))
                        {

                            VarFunc.CreateScatterPlot(Parameters, pObj3, out pObj, false, 1, 4);

                            if (pObj != null)
                            {
                                foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                {
                                    sgResidual = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            VarFunc.CreateMeanPlot(Parameters, pObj3, out pObj, false);
                            if (pObj != null)
                            {
                                foreach (SolteNor.Graph pCurDoc in pObj as StaDocuments)
                                {
                                    sgResidual = STATISTICAObjectToSerializedObjects.GetGraph(pCurDoc, m_ZoomGraphWidth, m_ZoomGraphHeight);
                                    break;
                                }
                            }

                        }
                        
                        }
                    }

                    // Recorded only after the group's work is done, so the next step with this
                    // number skips the block above.
                    lVarNo = pStep.m_iVarNo;

                }


                if (!string.IsNullOrEmpty(pStep.m_sEffect))
                {
                    // Effect steps take their levels from lLev and degrees of freedom as levels
                    // minus one; for example, 3 levels gives 2 DF.
                    pStep.m_iLev = lLev[lEffectCount];
                    pStep.m_iDF = lLev[lEffectCount] - 1;
                }
                // Every step receives its group's graphs and statistics strings by reference to
                // the same objects.
                pStep.m_sgResidualorMeanPlot = sgResidual;
             
                pStep.m_sgResidualorMeanPlotCen = sgResidualCen;
                pStep.m_sgHistogram = sgHist;  
                pStep.m_sgPartialRegression = sgPartialRegPlot;
                pStep.m_sgObsPredPlot = sgObsPredPlot;
                pStep.m_sgObsPredPlotCen = sgObsPredPlotCen;

                pStep.m_sBasicStatsVars = sVars;
                pStep.m_sBasicStats = sStats;
                pStep.m_sColinStatsVars = sColinStatsVars;
                pStep.m_sColinStats = sColinStats;

                // Statistics related to FIT
       
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": \n";

                // Labels are appended with +=, so any text already in the step's field is kept
                // ahead of them.
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + " " + AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + " " + AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC + ": \n";
                pStep.m_sFitStatsVars += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FPVALUE + ": ";

                // Values line up one per label above, formatted to four decimals. The delta lines
                // subtract the ModelB fields from the current model values.
                pStep.m_sFitStatistics += ModelRsqr.ToString("F4") + "\n";
                pStep.m_sFitStatistics += (ModelRsqr - ModelBRsqr).ToString("F4") + "\n";

                pStep.m_sFitStatistics += ModelAdjRsqr.ToString("F4") + "\n";
                pStep.m_sFitStatistics += (ModelAdjRsqr - ModelBAdjRsqr).ToString("F4") + "\n";

                pStep.m_sFitStatistics += ModelAic.ToString("F4") + "\n";
                pStep.m_sFitStatistics += ModelAicc.ToString("F4") + "\n";
                pStep.m_sFitStatistics += ModelBic.ToString("F4") + "\n";
                pStep.m_sFitStatistics += ModelSbc.ToString("F4") + "\n";
                // The same PRESS from the first result set is printed for every step.
                pStep.m_sFitStatistics += dPRESS.ToString("F4") + "\n";

                pStep.m_sFitStatistics += pStep.m_dFval.ToString("F4") + "\n";
                pStep.m_sFitStatistics += pStep.m_dFProb.ToString("F4");
                // Any four-decimal text equal to the formatted default missing-data value is
                // replaced by the not-available text, which covers an F or p value that was never
                // computed.
                pStep.m_sFitStatistics = pStep.m_sFitStatistics.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE); // Replace if pvalue is null

                // Zeroed right after the fit statistics, so the tooltip deltas below, and both
                // delta lists of any later step in this call, subtract 0.0. For example, an
                // R-squared of 0.8123 shows a delta of 0.8123.
                ModelBRsqr = ModelBAdjRsqr = 0.0;

                                // Similar for ToolTip

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": ";
                // The tooltip repeats the fit statistics as label-value pairs on one line each.
                pStep.m_sToolTip += ModelRsqr.ToString("F4") + "\n";
  

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED
                                + AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": ";
                pStep.m_sToolTip += (ModelRsqr - ModelBRsqr).ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + ": ";
                pStep.m_sToolTip += ModelAdjRsqr.ToString("F4") + "\n";


                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_ADJUSTEDRSQR + AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_DELTA + ": ";
                pStep.m_sToolTip += (ModelAdjRsqr - ModelBAdjRsqr).ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": ";
                pStep.m_sToolTip += ModelAic.ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_AICC + ": ";
                pStep.m_sToolTip += ModelAicc.ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BIC + ": ";
                pStep.m_sToolTip += ModelBic.ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": ";
                pStep.m_sToolTip += ModelSbc.ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_PRESSSTATISTIC + ": ";
                pStep.m_sToolTip += dPRESS.ToString("F4") + "\n" ;

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FSTATISTIC + ": ";
                pStep.m_sToolTip += pStep.m_dFval.ToString("F4") + "\n";

                pStep.m_sToolTip += AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_FPVALUE + ": ";
                pStep.m_sToolTip += pStep.m_dFProb.ToString("F4");
                // Same missing-value substitution as for the fit statistics text.
                pStep.m_sToolTip = pStep.m_sToolTip.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE); // Replace if pvalue is null

                // Added only after every field is filled, so the collection never holds a
                // half-filled step from this loop.
                this.Add(pStep);




            }
            // Only the last references held in pObj2 and pObj are released; earlier graph and
            // result objects were overwritten without release.
            if (pObj2 != null)
                Marshal.ReleaseComObject(pObj2);
            if (pObj != null)
                Marshal.ReleaseComObject(pObj);
            pObj = null;
            pObj2 = null;
            // Clearing the locals drops references to the serialized graphs before the forced
            // collection below.
            sgResidual = null;
            sgResidualCen = null;
            sgHist = null;
            sgPartialRegPlot = null;
            sgObsPredPlot = null;
            sgObsPredPlotCen = null;

            // Runs after the COM releases so the released wrappers can be reclaimed.
            GarbageCollect();
            
        }
    }
}
