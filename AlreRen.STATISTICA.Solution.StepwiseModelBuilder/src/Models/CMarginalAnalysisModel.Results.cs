using STATISTICA;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : ObservableCollection<CMarginalAnalysis>
    {
        /// <summary>
        /// Builds the model-fit summary sheet once with columns that depend on the regression type.
        /// Later calls only clear it back to a single case. iCaseSum is reset to 1 so row filling
        /// restarts at the first case.
        /// </summary>
        private void CreateModelSummarySpreadsheet(MainViewModel Parameters)
        {
            if (ssModelSummary == null)
            {
                ssModelSummary = new Spreadsheet();
                // A new spreadsheet comes with default cases. Everything from case 2 on is deleted
                // so that exactly one case remains.
                ssModelSummary.DeleteCases(2, ssModelSummary.NumberOfCases);
                ssModelSummary.Header.Value =
                    string.Format(SMBResource.ID_MODELFITSTATS);
                ssModelSummary.InfoBox.Value = SMBResource.ID_MARGINALPREDICTORS;

                // c holds the count of default variables. The first new column is inserted after
                // them, then the defaults are removed, so the sheet never reaches zero variables.
                // Every later column is appended at the end.
                int c = ssModelSummary.NumberOfVariables;
                if (Parameters.LogisticRegression == true)
                {
                    // The AIC, AICc, BIC, SBC and -2LogL labels are wrapped in tab characters,
                    // while the R-squared, F and standard error labels are not.
                    ssModelSummary.AddVariables("\t" + SMBResource.ID_AIC + "\t", c, 1);
                    ssModelSummary.DeleteVariables(1, c);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_AICC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_BIC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables(SMBResource.ID_RSQUARED, ssModelSummary.NumberOfVariables, 1);
                }
                else if (Parameters.LinearRegression == true)
                {
                    ssModelSummary.AddVariables(SMBResource.ID_ADJUSTEDRSQR, c, 1);
                    ssModelSummary.DeleteVariables(1, c);

                    ssModelSummary.AddVariables(SMBResource.ID_ADJUSTEDRSQR + " " + SMBResource.ID_DELTA, ssModelSummary.NumberOfVariables, 1);
                    ssModelSummary.AddVariables(SMBResource.ID_RSQUARED, ssModelSummary.NumberOfVariables, 1);
                    ssModelSummary.AddVariables(SMBResource.ID_RSQUARED + " " + SMBResource.ID_DELTA, ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_AIC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_AICC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_BIC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_SBC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables(SMBResource.ID_STDERREST, ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables(SMBResource.ID_FSTATISTIC, ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables(SMBResource.ID_FPVALUE, ssModelSummary.NumberOfVariables, 1);
                }
                else if (Parameters.CoxRegression == true)
                {
                    ssModelSummary.AddVariables("\t" + SMBResource.ID_AIC + "\t", c, 1);
                    ssModelSummary.DeleteVariables(1, c);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_SBC + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables("\t" + SMBResource.ID_TWOLOGL + "\t", ssModelSummary.NumberOfVariables, 1);

                    ssModelSummary.AddVariables(SMBResource.ID_RSQUARED, ssModelSummary.NumberOfVariables, 1);
                }
            }
            else
            {
                // On reuse, only case 1 is kept. The column layout from the first build stays, so
                // a change of regression type between calls does not rebuild the columns.
                if (ssModelSummary.NumberOfCases > 1) { ssModelSummary.DeleteCases(2, ssModelSummary.NumberOfCases); }
            }
            iCaseSum = 1;
        }

        /// <summary>
        /// Fills ssMar with one row per selected marginal variable, reusing and resizing the sheet
        /// passed in. The finally block formats and locks the sheet even when filling throws, so
        /// the caller always gets a sheet it can route.
        /// </summary>
        private void CreateMarginalTable(MainViewModel Parameters, ref Spreadsheet ssMar)
        {
            try
            {
                int iVars = Parameters.SelectedMarginalVariables.Count;
                if (iVars > 0)
                {
                    int v = ssMar.NumberOfVariables;
                    int l = ssMar.NumberOfCases;
                    ssMar.Header.Value = string.Format("{0} - {1}({2})", new object[] { Parameters.SelectedDep, SMBResource.ID_MARGINALTABLE, Parameters.SS.Name });
                    ssMar.InfoBox.Value = SMBResource.ID_EFFECT;

                    if (Parameters.LogisticRegression == true || Parameters.CoxRegression == true || Parameters.LinearRegression == true)
                    {
                        ssMar.AddVariables(SMBResource.ID_LEVELOFEFFECT, ssMar.NumberOfVariables, 1);
                    }

                    ssMar.AddVariables(Parameters.SomersR2, ssMar.NumberOfVariables, 1);
                    ssMar.AddVariables(Parameters.Estimate1, ssMar.NumberOfVariables, 1);
                    if (Parameters.CoxRegression == true)
                    {
                        ssMar.AddVariables(SMBResource.ID_HAZARDRATIO, ssMar.NumberOfVariables, 1);
                    }
                    ssMar.AddVariables(Parameters.Estimate2, ssMar.NumberOfVariables, 1);

                    if (Parameters.LogisticRegression == true || Parameters.CoxRegression == true || Parameters.LinearRegression == true)
                    {
                        ssMar.AddVariables(SMBResource.ID_DF, ssMar.NumberOfVariables, 1);
                    }

                    ssMar.AddVariables(SMBResource.ID_SAMPLE, ssMar.NumberOfVariables, 1);
                    // Deletes the original variables only after the new columns are appended,
                    // because a spreadsheet cannot drop to zero variables. The new columns then
                    // start at 1. For example, with v = 3 and six columns added, columns 1..3 go
                    // and the new ones become 1..6.
                    ssMar.DeleteVariables(1, v);

                    // Sizes the sheet to exactly iVars cases, whatever count it had before. With l
                    // = 4 and iVars = 7, three cases are appended. With l = 9 and iVars = 7, cases
                    // 8..9 are deleted.
                    if (l < iVars)
                    {
                        ssMar.AddCases(ssMar.NumberOfCases, iVars - l);
                    }
                    else if (l > iVars)
                    {
                        ssMar.DeleteCases(iVars + 1, ssMar.NumberOfCases);
                    }

                    // Here l is reused as the 1-based row cursor. It no longer holds the original
                    // case count.
                    l = 1;
                    foreach (CMarginalAnalysis mv in Parameters.SelectedMarginalVariables)
                    {
                        // The column cursor restarts at 1 per row. The order of the set_Value
                        // calls must match the order of the AddVariables calls above, including
                        // the Cox-only hazard ratio column, or values land under the wrong
                        // headers.
                        int i = 1;
                        ssMar.set_CaseName(l, mv.m_sVarName);

                        if (Parameters.LogisticRegression == true || Parameters.CoxRegression == true || Parameters.LinearRegression == true)
                        {
                            ssMar.set_Value(l, i++, mv.m_sEffect);
                        }

                        // The second column header is always Parameters.SomersR2, but the value is
                        // Somers' D for logistic and R2 for the other model types.
                        if (Parameters.LogisticRegression == true)
                        {
                            ssMar.set_Value(l, i++, mv.m_dSomersD);
                        }
                        else
                        {
                            ssMar.set_Value(l, i++, mv.m_dR2);
                        }
                        ssMar.set_Value(l, i++, mv.m_dEstimate);
                        if (Parameters.CoxRegression == true)
                        {
                            ssMar.set_Value(l, i++, mv.m_dHazardRatio);
                        }
                        // This fills the column headed Parameters.Estimate2.
                        ssMar.set_Value(l, i++, mv.m_dChi2Prob);

                        if (Parameters.LogisticRegression == true || Parameters.CoxRegression == true || Parameters.LinearRegression == true)
                        {
                            ssMar.set_Value(l, i++, mv.m_iDf);
                        }

                        ssMar.set_Value(l, i++, mv.m_sSample);
                        l++;
                    }
                }


                return;
            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message, "", MessageBoxButton.OK);
                return;
            }
            finally
            {
                if (ssMar != null)
                {
                    // Starts at column 2 so column 1, the text effect level, keeps its format. The
                    // bound is exclusive, so the last column, the sample text, is left unformatted
                    // too.
                    for (int i = 2; i < ssMar.NumberOfVariables; i++)
                    {
                        ssMar.set_VariableFormatString(i, "0.000000");
                    }

                    ssMar.AutoFitCase();
                    ssMar.AutoFitVariables(true, true, true);
                    ssMar.InputSpreadsheet = false;
                }
            }
        }

        /// <summary>
        /// Sends the results picked by Parameters.Result for either the items in param or, when
        /// param is null, every item in this collection. Output goes to the workspace node when one
        /// is set, and to the output window otherwise.
        /// </summary>
        public void MarginalResults(EventArgs e, object param = null)
        {
            MainViewModel Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;

            List<CMarginalAnalysis> lMarVars = new List<CMarginalAnalysis>();
            if (param != null)
            {
                // param must be an IList. The cast is lazy, so an element of the wrong type throws
                // inside the loop below. That exception is swallowed, which leaves lMarVars
                // holding only the items read before it.
                IEnumerable<CMarginalAnalysis> items1 = ((IList)param).Cast<CMarginalAnalysis>();
                try
                {
                    foreach (CMarginalAnalysis mva in items1) { lMarVars.Add(mva); }
                }
                catch { }
            }
            else
            {
                foreach (CMarginalAnalysis mv in this) { lMarVars.Add(mv); }
            }

            switch (Parameters.Result)
            {
                case VarFunc.ResultsFlag.Correlations:
                    {
                        // Items with the same m_iVarNo as the item just before them are skipped,
                        // so consecutive entries for one variable are output once. This assumes
                        // entries of one variable are adjacent. Non-adjacent repeats are output
                        // again. An m_iVarNo of 0 on the first item is also skipped, because i
                        // starts at 0.
                        int i = 0;
                        if (lMarVars.Count > 0)
                        {
                            foreach (CMarginalAnalysis mv in lMarVars)
                            {
                                if (i != mv.m_iVarNo)
                                {
                                    if (mv.m_ssCorrelation != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_ssCorrelation);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_ssCorrelation, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    i = mv.m_iVarNo;
                                }
                            }
                        }
                    }
                    break;
                case VarFunc.ResultsFlag.Risk:
                    {
                        int i = 0;
                        if (lMarVars.Count > 0)
                        {
                            foreach (CMarginalAnalysis mv in lMarVars)
                            {
                                if (i != mv.m_iVarNo)
                                {
                                    if (mv.m_ssRisk != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_ssRisk);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_ssRisk, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    i = mv.m_iVarNo;
                                }
                            }
                        }
                    }
                    break;
                case VarFunc.ResultsFlag.Marginal:
                case VarFunc.ResultsFlag.Estimates:
                    {
                        Spreadsheet ss;
                        // The Marginal result also falls through to the per-variable estimates
                        // output below. Estimates alone outputs only the parameter and Type 3
                        // sheets.
                        if (Parameters.Result == VarFunc.ResultsFlag.Marginal)
                        {
                            ss = new Spreadsheet();
                            CreateMarginalTable(Parameters, ref ss);

                            if (Parameters.m_WorkspaceNode != null)
                            {
                                Parameters.m_WorkspaceNode.m_Results.Add(ss);
                            }
                            else
                            {
                                // The model summary is routed only on this non-workspace path and
                                // only for non-tree models. It relies on ssModelSummary having
                                // been created earlier, and it trims the summary to one case per
                                // selected variable.
                                Parameters.App.RouteOutput2(ss, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS, false, false).Visible = true;

                                if (Parameters.IsTreeModel == false)
                                {
                                    if (ssModelSummary.NumberOfCases > Parameters.SelectedMarginalVariables.Count)
                                    {
                                        ssModelSummary.DeleteCases(Parameters.SelectedMarginalVariables.Count + 1, ssModelSummary.NumberOfCases);
                                    }

                                    // Unlike the marginal table, every summary column, including
                                    // the first, gets the six-decimal format.
                                    for (int k = 1; k <= ssModelSummary.NumberOfVariables; k++)
                                    {
                                        ssModelSummary.set_VariableFormatString(k, "0.000000");
                                    }

                                    ssModelSummary.AutoFitCase();
                                    ssModelSummary.AutoFitVariables(true, true, true);
                                    ssModelSummary.InputSpreadsheet = false;

                                    Parameters.App.RouteOutput2(ssModelSummary, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS, false, false).Visible = true;
                                }
                            }

                            // The local COM reference to the marginal sheet is released after
                            // routing. This runs even when ss was handed to the workspace results
                            // list, which keeps the same object.
                            Marshal.ReleaseComObject(ss);
                            ss = null;
                        }

                        int i = 0;
                        if (lMarVars.Count > 0)
                        {
                            foreach (CMarginalAnalysis mv in lMarVars)
                            {
                                if (i != mv.m_iVarNo)
                                {
                                    if (mv.m_ssParameters != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_ssParameters);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_ssParameters, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_ssType3 != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_ssType3);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_ssType3, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    i = mv.m_iVarNo;
                                }
                            }
                        }
                    }
                    break;
                case VarFunc.ResultsFlag.Graphs:
                case VarFunc.ResultsFlag.LiftChart:
                    {
                        int i = 0;
                        if (lMarVars.Count > 0)
                        {
                            foreach (CMarginalAnalysis mv in lMarVars)
                            {
                                if (i != mv.m_iVarNo)
                                {
                                    if (mv.m_sdRocCurve != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdRocCurve);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdRocCurve, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdResidualorMeanPlot != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdResidualorMeanPlot);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdResidualorMeanPlot, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdHistogram != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdHistogram);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdHistogram, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdBoxPlot != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdBoxPlot);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdBoxPlot, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdPartialRegression != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdPartialRegression);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdPartialRegression, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdKMCruve != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdKMCruve);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdKMCruve, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdObsPredPlot != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdObsPredPlot);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdObsPredPlot, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdResidPlot != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdResidPlot);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdResidPlot, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    if (mv.m_sdNormalProb != null)
                                    {
                                        if (Parameters.m_WorkspaceNode != null)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(mv.m_sdNormalProb);
                                        }
                                        else
                                        {
                                            Parameters.App.RouteOutput2(mv.m_sdNormalProb, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }

                                    i = mv.m_iVarNo;
                                }

                                // Lift charts are outside the m_iVarNo check, so every item's lift
                                // charts are output, including repeats of the same variable. Each
                                // element of the list is routed on its own.
                                if (mv.m_sdLiftChart != null && mv.m_sdLiftChart.Count > 0)
                                {
                                    if (Parameters.m_WorkspaceNode != null)
                                    {
                                        foreach (object s in mv.m_sdLiftChart)
                                        {
                                            Parameters.m_WorkspaceNode.m_Results.Add(s);
                                        }
                                    }
                                    else
                                    {
                                        foreach (object s in mv.m_sdLiftChart)
                                        {
                                            Parameters.App.RouteOutput2(s, Parameters.StepwiseModelName, false, SMBResource.ID_MARGINALRESULTS +
                                                " - " + mv.m_sVarName, false, false).Visible = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case VarFunc.ResultsFlag.Summary:
                    break;
                case VarFunc.ResultsFlag.Deployment:
                    break;
            }
        }
    }
}
