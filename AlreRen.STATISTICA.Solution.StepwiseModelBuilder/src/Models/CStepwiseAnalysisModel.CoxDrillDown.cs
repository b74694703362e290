/*
 * Fills the rows of this collection with Cox proportional hazards drill-down results, and adds
 * each step's fit statistics and effect tests to the model summary spreadsheet.
 * AddDrillDownResultsCox walks the rows in order. For each new variable number it asks the Cox
 * results dialog in pA for saved residuals, then builds serialized residual, mean, histogram, box,
 * scatter or Kaplan-Meier graphs and basic statistics from them. It also attaches a Schoenfeld
 * residual plot and fit statistics text to every row. UpdateModelSummarySpreadsheetCox reads the
 * Type 3 test, or the parameter estimates if that read fails, and writes one block of cases into
 * ModelSummarySpreadsheet per call, shaping its columns on the first step. Both methods read the
 * dialog in pA and the fields ModelRsqr, ModelAic, ModelSbc and Model2Ll as they stand, and Step
 * advances after each spreadsheet update that completes.
 */
using STACoxPH;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using SolteNor;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    /// <summary>
    /// Class containing the collection structure for observable collection model.
    /// Inherits from ObservableCollection class.
    /// </summary>
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Fucntion used for Drill Down calculation for Cox Proportional Hazards.
        /// </summary>
        /// <param name="Parameters">The MainViewModel</param>
        private void AddDrillDownResultsCox(MainViewModel Parameters)
        {
            // Basic statistics text is declared outside the loop, so rows that follow with the
            // same variable number receive the text computed for the first of them.
            string sRVars = "";
            string sREff = "";
            string sRVarsCen = "";
            string sREffCen = "";
            // Variable number of the last variable change; 0 means none yet.
            int iVar = 0;
            // Index into lLev. It starts at -1, so the first variable that has an effect reads
            // lLev[0]. For rows with variable numbers 3 (no effect), 5, 5 and 7 (with effects),
            // the index stays -1, becomes 0, stays 0, then becomes 1.
            int iLev = -1;
            // Holds the graph collection from the latest VarFunc or dialog call; it is overwritten
            // by each call and released only after the loop.
            dynamic gr = null;
            dynamic dResiduals = null;

            //Archive Plots
            SerializedGraph sGrResPlot = null;
            // The serialized graphs live outside the loop, so every row sharing a variable number
            // is given the same graph objects built for the first such row.
            SerializedGraph sGrResMPlot = null;
            SerializedGraph sGrHist = null;
            SerializedGraph sGrHistM = null;
            SerializedGraph sGrSchResid = null;
            SerializedGraph sGrKM = null;
            SerializedGraph sGrBoxPlot = null;
            SerializedGraph sGrBoxPlotCen = null;
            SerializedGraph sGrKMCen = null;

            // Rows are handled in collection order, and grouping relies on rows of one variable
            // number being adjacent.
            foreach (CStepwiseAnalysis o in this)
            {
                // The level index and the variable number follow each variable change, with or
                // without drill-down.
                bool bNewVar = (iVar != o.m_iVarNo);
                // A row counts as new only when its variable number differs from the previous
                // row's, so a variable number of 0 never counts as new on the first row.
                if (bNewVar)
                {
                    if (!string.IsNullOrEmpty(o.m_sEffect))
                    {
                        iLev += 1;
                    }
                    iVar = o.m_iVarNo;
                }
                // Residual graphs and statistics are rebuilt only when drill-down is enabled and
                // the variable number has just changed.
                if ((Parameters.IsDrillDownAvailable) && bNewVar)
                {
                    //initialize values
                    dResiduals = null;
                    // Clearing the graph slots gives a variable whose residuals cannot be saved
                    // null graphs, not the previous variable's graphs.
                    sGrResPlot = null;
                    sGrResMPlot = null;
                    sGrHist = null;
                    sGrHistM = null;
                    sGrSchResid = null;
                    sGrKM = null;
                    sGrBoxPlot = null;
                    sGrBoxPlotCen = null;
                    sGrKMCen = null;

                    // The results variables string is the variable number, a space, and the
                    // dependent variable names in macro string form.
                    string sResVars = string.Format("{0} {1}", o.m_iVarNo, VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS));

                    // Any failure while setting dialog options or saving residuals shows a
                    // per-variable message and leaves dResiduals null, so all graph steps below
                    // are skipped for that variable.
                    try
                    {
                        //set options for Cox PH
                        ((pA.Dialog as CoxPHResults) as dynamic).ComputeDeviance = 0;
                        ((pA.Dialog as CoxPHResults) as dynamic).ComputeTime = 1;

                        //set option to save residuals so residual plot can be created 
                        ((pA.Dialog as CoxPHResults) as dynamic).ResultsVariables = sResVars;
                        //get residuals 
                        dResiduals = ((pA.Dialog as CoxPHResults) as dynamic).SaveResidualsAndPredictedValues;

                    }
                    catch
                    {
                        MessageBox.Show("V" + o.m_iVarNo.ToString() + ": " + SMBResource.ID_DRILLDOWNUNAVAILABLE);
                    }

                    if (dResiduals != null)
                    {
                        //Residual and Mean Plot > Archive     
                        if (string.IsNullOrEmpty(o.m_sEffect))
                        {
                            // A variable with no effect gets a scatter plot and one with an effect
                            // gets a mean plot. The call with false and 0 fills the archive slot;
                            // the matching call below with true and 4 fills the censored slot.
                            VarFunc.CreateScatterPlot(Parameters, dResiduals, out gr, false, 3, 2, 0);
                        }
                        else
                        {
                            VarFunc.CreateMeanPlot(Parameters, dResiduals, out gr, false, 3, 2, 0);
                        }

                        if (gr != null)
                        {
                            // Only the first graph in the returned collection is serialized; the
                            // loop breaks after it.
                            foreach (dynamic obj in gr)
                            {
                                sGrResPlot = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }

                        //Residual and Mean Plot > Censored            
                        if (string.IsNullOrEmpty(o.m_sEffect))
                        {
                            VarFunc.CreateScatterPlot(Parameters, dResiduals, out gr, true, 3, 2, 4);
                        }
                        else
                        {
                            VarFunc.CreateMeanPlot(Parameters, dResiduals, out gr, true, 3, 2, 4);
                        }

                        if (gr != null)
                        {
                            foreach (dynamic obj in gr)
                            {
                                sGrResMPlot = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }
                        //Histogram   
                        VarFunc.CreateHistogram(Parameters, dResiduals, out gr, false, !string.IsNullOrEmpty(o.m_sEffect), 3, 0);

                        if (gr != null)
                        {
                            foreach (dynamic obj in gr)
                            {
                                sGrHist = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }
                        //Histogram > Censored        
                        VarFunc.CreateHistogram(Parameters, dResiduals, out gr, true, !string.IsNullOrEmpty(o.m_sEffect), 3, 4);

                        if (gr != null)
                        {
                            foreach (dynamic obj in gr)
                            {
                                sGrHistM = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }

                        //BoxPlot   
                        VarFunc.CreateBoxPlotCox(Parameters, dResiduals, out gr, !string.IsNullOrEmpty(o.m_sEffect), false);

                        if (gr != null)
                        {
                            foreach (dynamic obj in gr)
                            {
                                sGrBoxPlot = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }

                        //BoxPlot > Cen
                        VarFunc.CreateBoxPlotCox(Parameters, dResiduals, out gr, !string.IsNullOrEmpty(o.m_sEffect), true);

                        if (gr != null)
                        {
                            foreach (dynamic obj in gr)
                            {
                                sGrBoxPlotCen = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;
                            }
                        }


                        //Basic Statistics
                        sRVars = "";
                        sREff = "";
                        sRVarsCen = "";
                        sREffCen = "";
                        VarFunc.GetBasicStatisticsCox(Parameters, dResiduals, ref sRVars, ref sREff, ref sRVarsCen, ref sREffCen, !string.IsNullOrEmpty(o.m_sEffect));


                        // A variable without an effect fills both Kaplan-Meier slots with scatter
                        // plots in mode 1, archive and censored. A variable with an effect gets
                        // real Kaplan-Meier curves, but only within the limits below.
                        if (string.IsNullOrEmpty(o.m_sEffect))
                        {
                            //Scatter Plots
                            VarFunc.CreateScatterPlot(Parameters, dResiduals, out gr, false, 3, 1, 0);

                            if (gr != null)
                            {
                                foreach (dynamic obj in gr)
                                {
                                    sGrKM = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                    break;
                                }
                            }

                            //Scatter Plots > Censored
                            VarFunc.CreateScatterPlot(Parameters, dResiduals, out gr, true, 3, 1, 4);

                            if (gr != null)
                            {
                                foreach (dynamic obj in gr)
                                {
                                    sGrKMCen = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                    break;
                                }
                            }
                        }
                        else if (o.m_iLev < 11 && (Parameters.CensoredN + Parameters.CompleteN) < 32768)   //less than 32KB are supported in WS for KM > save cox
                        {
                            //KM curves
                            VarFunc.CreateKMCurves(o.m_iVarNo, Parameters, out gr);

                            if (gr != null)
                            {
                                foreach (dynamic obj in gr)
                                {
                                    sGrKM = STATISTICAObjectToSerializedObjects.GetGraph((Graph)obj, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                    // One Kaplan-Meier graph serves both the archive and the
                                    // censored slot.
                                    sGrKMCen = sGrKM;
                                    break;
                                }
                            }
                        }
                    }
                }

                dynamic scatterplots = null;
                // The Schoenfeld plot is attempted for every row, not only for new variables,
                // because the Y item name depends on each row's own variable name and effect.
                if (Parameters.IsDrillDownAvailable) //to be able to get Schoenfeld or Score residuals if possible
                {
                    try
                    {
                        // The Y item name is the scaled Schoenfeld label, an underscore and the
                        // variable name; rows with an effect add another underscore and the
                        // effect.
                        string sVName = SMBResource.ID_SCALEDSCHOENFELD + "_" + o.m_sVarName;

                        ((pA.Dialog as CoxPHResults) as dynamic).SelectedItemX = "Time";

                        if (string.IsNullOrEmpty(o.m_sEffect))
                        {
                            ((pA.Dialog as CoxPHResults) as dynamic).SelectedItemY = sVName;
                        }
                        else
                        {
                            ((pA.Dialog as CoxPHResults) as dynamic).SelectedItemY = sVName + "_" + o.m_sEffect;
                        }
                        // X is set to Time before the request; any failure from here on is
                        // swallowed by the empty catch, leaving sGrSchResid unchanged.
                        scatterplots = ((pA.Dialog as CoxPHResults) as dynamic).MakeXYScatterplot;
                        //check if you an possibly graph the Time variable or compute Score residuals

                        if (scatterplots != null)
                        {
                            Plot2DSimple pl;
                            Layout2D l;
                            foreach (Graph g in scatterplots)
                            {
                                l = (g.GraphObject.Content as Layout2D);
                                // Plot collections are 1-based, so Plots[1] is the first plot of
                                // the layout.
                                pl = (Plot2DSimple)l.Plots[1];

                                //Plot regression
                                pl.Fits.Add().FitType = FitType.ftLoess;
                                // The loess fit just added is Fits[1], and its line color is set
                                // to the numeric value 255.
                                pl.Fits[1].Line.ForegroundColor.Color = 255;  //prep for white-black

                                // Only the first scatterplot is given the fit and serialized; the
                                // loop breaks after it.
                                sGrSchResid = STATISTICAObjectToSerializedObjects.GetGraph(g, m_ZoomGraphWidth, m_ZoomGraphHeight, false);
                                break;

                            }
                        }

                    }
                    catch
                    {

                    }
                }


                //update Dependent Variable graph that moved to the main row of the table
                if (!string.IsNullOrEmpty(o.m_sEffect))
                {
                    // Rows with an effect take their level count from lLev at the current index,
                    // with degrees of freedom one less; for example, 4 levels give 3 degrees of
                    // freedom.
                    o.m_iLev = lLev[iLev];
                    o.m_iDF = lLev[iLev] - 1;
                }

                //model object update
                o.m_sgResidualorMeanPlot = sGrResPlot;
                o.m_sgHistogram = sGrHist;
                o.m_sgResidualorMeanPlotCen = sGrResMPlot;
                o.m_sgHistogramCen = sGrHistM;
                o.m_sgSchonenfeldResidual = sGrSchResid;
                o.m_sgKMCurve = sGrKM;
                o.m_sgBoxPlot = sGrBoxPlot;
                o.m_sgBoxPlotCen = sGrBoxPlotCen;
                o.m_sgKMCurveCen = sGrKMCen;

                o.m_sBasicStatsVars = sRVars;
                o.m_sBasicStats = sREff;
                o.m_sBasicStatsCenVars = sRVarsCen;
                o.m_sBasicStatsCen = sREffCen;

                //create fit statistics text
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_RSQUARED + ": \n";
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_AIC + ": \n";
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_SBC + ": \n";
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_TWOLOGL + ": \n";
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_CHISQUARED + ": \n";
                o.m_sFitStatsVars = o.m_sFitStatsVars + SMBResource.ID_WALDPVALUE + ": ";

                // The model-level values are the same for every row; only the chi-square and its
                // probability come from the row itself.
                o.m_sFitStatistics = o.m_sFitStatistics + ModelRsqr.ToString("F4") + "\n";
                o.m_sFitStatistics = o.m_sFitStatistics + ModelAic.ToString("F4") + "\n";
                o.m_sFitStatistics = o.m_sFitStatistics + ModelSbc.ToString("F4") + "\n";
                o.m_sFitStatistics = o.m_sFitStatistics + Model2Ll.ToString("F4") + "\n";
                o.m_sFitStatistics = o.m_sFitStatistics + o.m_dChi2.ToString("F4") + "\n";
                o.m_sFitStatistics = o.m_sFitStatistics + o.m_dChi2Prob.ToString("F4");

                //replace MDEFAULT float value with Not Available 
                o.m_sFitStatistics = o.m_sFitStatistics.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
            }

            // Only the residual and graph objects left from the last request are released here;
            // earlier ones were overwritten during the loop.
            if (dResiduals != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(dResiduals);
            }

            if (gr != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(gr);
            }

            gr = null;

            dResiduals = null;
            sGrResPlot = null;
            sGrResMPlot = null;
            sGrHist = null;
            sGrHistM = null;
            sGrSchResid = null;
            sGrKM = null;
            sGrBoxPlot = null;
            sGrBoxPlotCen = null;
            sGrKMCen = null;
            // The graph and residual references are cleared first so the collection pass can
            // reclaim them.
            GarbageCollect();
        }

        /// <summary>
        /// Function which updates the Model Summary spreadsheet.
        /// </summary>
        /// <param name="Parameters">The MainViewModel.</param>
        private void UpdateModelSummarySpreadsheetCox(MainViewModel Parameters)
        {
            // First case of the block being written. It is 1 on the first step; later steps start
            // after the last existing case.
            int iCase = 1;
            // The Cox results dialog, used late-bound for Type3Test and ParameterEstimates.
            dynamic o = pA.Dialog as CoxPHResults;
            ModelSummarySpreadsheet.Selected = true;

            dynamic dSSOut = null;

            // Set when anything in the first try throws, including spreadsheet setup. It switches
            // the source to parameter estimates, which have a different column layout.
            bool OverLoad = false;

            try
            {
                // On the first step the spreadsheet is reshaped to exactly nine variables, and
                // columns 5 to 9 are named.
                if (Step == 1)
                {
                    //Delete variables after 9th one
                    if (ModelSummarySpreadsheet.NumberOfVariables > 9)
                    {
                        // Removes variables 10 through the last, leaving nine.
                        ModelSummarySpreadsheet.DeleteVariables(10, ModelSummarySpreadsheet.NumberOfVariables);
                    }
                    else if (ModelSummarySpreadsheet.NumberOfVariables < 9)
                    {
                        // Appends variables after the last one to reach nine; for example, 6
                        // existing variables gets 3 added.
                        ModelSummarySpreadsheet.AddVariables("", ModelSummarySpreadsheet.NumberOfVariables, 9 - ModelSummarySpreadsheet.NumberOfVariables);
                    }

                    //name the fit statistics and comment variables
                    ModelSummarySpreadsheet.set_VariableName(5, SMBResource.ID_RSQUARED);
                    ModelSummarySpreadsheet.set_VariableName(6, SMBResource.ID_AIC);
                    ModelSummarySpreadsheet.set_VariableName(7, SMBResource.ID_TWOLOGL);
                    ModelSummarySpreadsheet.set_VariableName(8, SMBResource.ID_SBC);
                    ModelSummarySpreadsheet.set_VariableName(9, SMBResource.ID_MODELCOMMENT);
                }
                // The Type 3 test spreadsheets are the preferred source of effect rows.
                dSSOut = o.Type3Test;
            }
            catch (Exception)
            {
                OverLoad = true;
            }

            try
            {
                if (OverLoad)
                {
                    // Fallback source, used when the Type 3 test or the first-step setup threw.
                    dSSOut = o.ParameterEstimates;
                }

                // Only the first spreadsheet in the result is used; the loop breaks after writing
                // it.
                foreach (dynamic dSS in dSSOut)
                {
                    if (Step == 1)
                    {
                        //Check if there are more or less cases needed
                        if (ModelSummarySpreadsheet.NumberOfCases <= dSS.NumberOfCases)
                        {
                            ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, dSS.NumberOfCases - ModelSummarySpreadsheet.NumberOfCases + 1);
                        }
                        else if (ModelSummarySpreadsheet.NumberOfCases > dSS.NumberOfCases + 1)
                        {
                            // With too many cases, the cases from n + 2 to the end are deleted;
                            // exactly n + 1 is left as is.
                            ModelSummarySpreadsheet.DeleteCases(dSS.NumberOfCases + 2, ModelSummarySpreadsheet.NumberOfCases);
                        }
                    }
                    else
                    {
                        // Later steps append a block of n + 1 cases after the existing ones. With
                        // 6 cases and n = 4, writing starts at case 7 and the spreadsheet grows to
                        // 11.
                        iCase = ModelSummarySpreadsheet.NumberOfCases + 1;
                        ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, dSS.NumberOfCases + 1);
                    }

                    // Only the last case's height is set.
                    ModelSummarySpreadsheet.set_CaseHeight(ModelSummarySpreadsheet.NumberOfCases, 0.02);

                    // The step number, fit statistics and model comment go only on the first case
                    // of the block.
                    ModelSummarySpreadsheet.set_CaseName(iCase, string.Format(@"{0}", Step)); ;
                    ModelSummarySpreadsheet.set_Value(iCase, 5, ModelRsqr);
                    ModelSummarySpreadsheet.set_Value(iCase, 6, ModelAic);
                    ModelSummarySpreadsheet.set_Value(iCase, 7, Model2Ll);
                    ModelSummarySpreadsheet.set_Value(iCase, 8, ModelSbc);
                    // The comment goes in the last variable, which is variable 9 once the
                    // first-step setup has run.
                    ModelSummarySpreadsheet.set_Value(iCase, ModelSummarySpreadsheet.NumberOfVariables, Parameters.ModelComment);

                    //add rest of the rows
                    for (int i = 1; i <= dSS.NumberOfCases; i++)
                    {
                        if (OverLoad)
                        {
                            // Parameter estimate rows put 1 in column 2 and copy their columns 3
                            // and 4. Type 3 rows copy the text of column 2 and the values of
                            // columns 1 and 3.
                            ModelSummarySpreadsheet.set_Value(iCase, 2, 1);
                            ModelSummarySpreadsheet.set_Value(iCase, 3, dSS.get_Value(i, 3));
                            ModelSummarySpreadsheet.set_Value(iCase, 4, dSS.get_Value(i, 4));
                        }
                        else
                        {
                            ModelSummarySpreadsheet.set_Value(iCase, 2, dSS.get_Text(i, 2));
                            ModelSummarySpreadsheet.set_Value(iCase, 3, dSS.get_Value(i, 1));
                            ModelSummarySpreadsheet.set_Value(iCase, 4, dSS.get_Value(i, 3));
                        }
                        // Column 1 gets the effect's case name with formatting stripped, then
                        // iCase moves to the next case.
                        ModelSummarySpreadsheet.set_Value(iCase++, 1, dSS.StripFormatting(dSS.get_CaseName(i)));

                        // The next case's name is cleared; after the last effect this is the (n +
                        // 1)th spacer case of the block.
                        ModelSummarySpreadsheet.set_CaseName(iCase, " ");
                    }
                    break;
                }
                // Step advances only when the whole block was written, so a failed update is
                // retried under the same step number.
                Step++;
            }
            catch
            {
                // On failure the method collects garbage and leaves Step unchanged.
                GarbageCollect();
            }
        }
    }
}
