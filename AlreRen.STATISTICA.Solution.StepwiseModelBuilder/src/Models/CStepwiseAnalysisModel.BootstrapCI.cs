/*
 * Builds bootstrap confidence-interval output for a fitted model from a spreadsheet of bootstrap
 * replicates, in which each case is one resample and each variable one statistic: the coefficient
 * estimates held in this collection, then the model fit statistics. GetBootstrapCI runs a
 * descriptive-statistics analysis on the replicates and fills a five-column result spreadsheet
 * with one row per statistic: original estimate, bootstrap mean, bootstrap standard error, lower
 * limit and upper limit. Percentile limits are copied from the summary. For bias-corrected limits
 * it counts the replicates below each estimate and derives an acceleration term from jackknife
 * estimates. GetBCpercentiles then reruns the analysis one variable at a time to read the adjusted
 * percentiles into the same rows. Logging on the spreadsheets is suspended while they are written
 * and resumed afterwards, including on failure.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using STABasicStatistics;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        #region Private methods

        /// <summary>
        /// Writes bias-corrected limits into columns 4 and 5 of ssCI, one row per variable of
        /// ssKfold. Each row needs its own pair of percentiles, so the analysis is run with a
        /// single variable selected at a time rather than with all of them together. dJackAlpha1
        /// and dJackAlpha2 hold tail probabilities between 0 and 1, indexed from 0 by variable.
        /// </summary>
        private void GetBCpercentiles(MainViewModel Parameters, ref double[] dJackAlpha1, ref double[] dJackAlpha2, ref Spreadsheet ssCI, ref Spreadsheet ssKfold)
        {
            Analysis kfoldAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.IDST_DESCRIPTIVESTATS, ssKfold);

            BasDescriptiveStatistics dlgBas = (BasDescriptiveStatistics)kfoldAnalysis.Dialog;
            ((STABasicStatistics.BasStartup)dlgBas).Statistics = BasicStatisticsConstants.basBasicStatistics;
            kfoldAnalysis.Run();

            // Dialog is read again after Run, so the options below are set on the dialog that the
            // run leaves current.
            dlgBas = (BasDescriptiveStatistics)kfoldAnalysis.Dialog;
            dlgBas.CasewiseDeletionOfMD = (int)BasDeletion.basCases;
            dlgBas.DisplayLongVariableNames = 1;
            dlgBas.ValidN = 0;
            dlgBas.PercentOfValidObservation = 0;
            dlgBas.Mean = 0;
            dlgBas.Median = 0;
            dlgBas.Mode = 0;
            dlgBas.GeometricMean = 0;
            dlgBas.HarmonicMean = 0;
            dlgBas.StandardErrorOfMean = 0;
            dlgBas.ConfLimitsForMeans = 0;
            dlgBas.ConfLimitsForSD = 0;
            dlgBas.TrimmedMean = 0;
            dlgBas.WinsorizedMean = 0;
            dlgBas.GrubbsTest = 0;
            dlgBas.Sum = 0;
            dlgBas.StandardDeviation = 0;
            dlgBas.CoefficientofVariation = 0;
            dlgBas.Variance = 0;
            dlgBas.LowerUpperQuartiles = 0;
            dlgBas.MinimumMaximum = 0;
            // Only the user-defined percentiles stay switched on, so the first summary row holds
            // just the two percentiles in columns 1 and 2, which the loop below reads.
            dlgBas.UserDefinedPercentiles = 1;
            int nMaxNLen = 24;
            // nMaxNLen starts at 24 and grows to the longest "name long-name" string, which sizes
            // the case-name column after the loop.
            for(int N =1; N <= ssKfold.NumberOfVariables; N++)
            {
                dlgBas.set_Variables(N.ToString()); ;
                // The probability is used only when it lies strictly between 0 and 1. Otherwise
                // the percentile set for the previous variable, or the value already in the
                // dialog, stays in force. For example, 0.031 becomes the 3.1th percentile.
                if (dJackAlpha1[N - 1] > 0 && dJackAlpha1[N - 1] < 1)
                {
                    dlgBas.FirstPercentile = 100 * dJackAlpha1[N - 1];
                }
                if (dJackAlpha2[N - 1] > 0 && dJackAlpha2[N - 1] < 1)
                {
                    dlgBas.SecondPercentile = 100 * dJackAlpha2[N - 1];
                }
                // Only the first spreadsheet in the summary is read; the break leaves the loop
                // after it.
                StaDocuments docsMeanCI = dlgBas.Summary as StaDocuments;
                foreach (Spreadsheet ss in docsMeanCI)
                {
                    string sVName = String.Format("{0} {1}", ssKfold.get_VariableName(N), ssKfold.get_VariableLongName(N));
                    sVName.Trim();
                    if (nMaxNLen < sVName.Length)
                    {
                        nMaxNLen = sVName.Length;
                    }
                    ssCI.set_CaseName(N, sVName);
                    // Row 1 of the summary is the single selected variable; its two columns are
                    // the first and second percentiles.
                    ssCI.set_Value(N, 4, ss.get_Value(1, 1)); // low CI
                    ssCI.set_Value(N, 5, ss.get_Value(1, 2)); // high CI
                    break;
                }
                // The summary documents are released on every pass, so each per-variable run does
                // not leave its output held open.
                Marshal.ReleaseComObject(docsMeanCI);
                GarbageCollect();
            }
            // The width adds 4 to the longest name. A 30-character name gives 34 characters and an
            // info-box width of 34 × 0.08 = 2.72.
            ssCI.CaseNamesManager(nMaxNLen + 4, 2, CaseNamesTransfer.xfrStringsForFirstInfoStringForCase, 0, false);
            ssCI.InfoBox.ColumnWidth = (nMaxNLen + 4) * 0.08;

            // Keeps the analysis object reachable until it is cleaned up, after all the COM calls
            // on its dialog have finished.
            GC.KeepAlive(kfoldAnalysis);
            CleanupAnalysisObject(ref kfoldAnalysis);
        }

        /// <summary>
        /// Summarises the bootstrap replicates in ssKfold, builds the result spreadsheet and routes
        /// both to output. Any exception resumes the suspended logging and is shown in a message
        /// box instead of being passed on.
        /// </summary>
        private void GetBootstrapCI(MainViewModel Parameters, ref Spreadsheet ssKfold)
        {
            SuspendLogging susp = null;
            SuspendLogging susp1 = null;
            try
            {
                Analysis kfoldAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.IDST_DESCRIPTIVESTATS, ssKfold);
                BasDescriptiveStatistics dlgBas = (BasDescriptiveStatistics)kfoldAnalysis.Dialog;
                ((STABasicStatistics.BasStartup)dlgBas).Statistics = BasicStatisticsConstants.basBasicStatistics;
                kfoldAnalysis.Run();

                dlgBas = (BasDescriptiveStatistics)kfoldAnalysis.Dialog;
                // All replicate columns are selected at once. Summary row V therefore describes
                // ssKfold variable V, which is also row V of the result spreadsheet.
                dlgBas.set_Variables(String.Format("1-{0}", ssKfold.NumberOfVariables));
                dlgBas.CasewiseDeletionOfMD = (int)BasDeletion.basCases;
                dlgBas.DisplayLongVariableNames = 1;
                dlgBas.ValidN = 1;
                dlgBas.PercentOfValidObservation = 0;
                dlgBas.Mean = 1;
                dlgBas.Median = 1;
                dlgBas.Mode = 0;
                dlgBas.GeometricMean = 0;
                dlgBas.HarmonicMean = 0;
                dlgBas.StandardErrorOfMean = 1;
                dlgBas.ConfLimitsForMeans = 1;
                dlgBas.ConfidenceLevel = 95.0;
                dlgBas.ConfLimitsForSD = 0;
                dlgBas.TrimmedMean = 0;
                dlgBas.WinsorizedMean = 0;
                dlgBas.GrubbsTest = 0;
                dlgBas.Sum = 0;
                dlgBas.StandardDeviation = 1;
                dlgBas.CoefficientofVariation = 0;
                dlgBas.Variance = 0;
                dlgBas.LowerUpperQuartiles = 1;
                dlgBas.UserDefinedPercentiles = 1;

                // The two tails are split evenly. A BootstrapCI of 0.95 gives percentiles 2.5 and
                // 97.5, and the column labels below read "95%".
                dlgBas.FirstPercentile = 100 * (1 - Parameters.BootstrapCI) / 2;
                dlgBas.SecondPercentile = 100 * (1 - (1 - Parameters.BootstrapCI) / 2);

                StaDocuments docs = dlgBas.Summary as StaDocuments;

                // The result spreadsheet is trimmed to exactly five columns and given one case per
                // ssKfold variable, whatever size a new spreadsheet starts with.
                Spreadsheet ss = new Spreadsheet();
                susp = new SuspendLogging(ss, "Creating result spreadsheet");
                ss.Header.Value = String.Format("{0} {1} {2}", SMBResource.ID_BOOTSTRAP, (Parameters.LinearBootstrapPercentileCI) ? SMBResource.ID_PERCENTILE : SMBResource.ID_BIASCORRECTED, SMBResource.ID_CONFINTERVAL);
                ss.InfoBox.Value = String.Format("{0} {1}", SMBResource.ID_BOOTSTRAP, SMBResource.ID_STATISTIC);
                ss.set_VariableName(1, SMBResource.ID_ESTIMATE);
                ss.set_VariableName(2, String.Format("{0} {1}", SMBResource.ID_BOOTSTRAP, SMBResource.ID_MEAN));
                ss.set_VariableName(3, String.Format("{0} {1}", SMBResource.ID_BOOTSTRAP, SMBResource.ID_STANDARDERROR));
                ss.set_VariableName(4, String.Format("{0} {1} {2}% {3}", SMBResource.ID_BOOTSTRAP, SMBResource.ID_LOWER, Parameters.BootstrapCI * 100, SMBResource.ID_CI));
                ss.set_VariableName(5, String.Format("{0} {1} {2}% {3}", SMBResource.ID_BOOTSTRAP, SMBResource.ID_UPPER, Parameters.BootstrapCI * 100, SMBResource.ID_CI));
                if (ss.NumberOfVariables > 5)
                {
                    ss.DeleteVariables(6, ss.NumberOfVariables);
                }

                if (ss.NumberOfCases > ssKfold.NumberOfVariables)
                {
                    ss.DeleteCases(ssKfold.NumberOfVariables + 1, ss.NumberOfCases);
                }
                else if (ss.NumberOfCases < ssKfold.NumberOfVariables)
                {
                    // New cases are appended after the last existing case until the count matches.
                    ss.AddCases(ss.NumberOfCases, ssKfold.NumberOfVariables - ss.NumberOfCases);
                }
                // Column 1 is filled in the same order as the replicate columns: the coefficient
                // estimates first, then the fit statistics. When BootSampleError is set, the
                // coefficients are left out and the fit statistics start at row 1.
                int int_N = 1;
                if (!BootSampleError)
                {
                    foreach (CStepwiseAnalysis Analysis in this)
                    {
                        ss.set_Value(int_N++, 1, Analysis.m_dEstimate);
                    }
                }

                // For linear models, F and its p-value are added only when there is no sample
                // error. Cox models add four statistics.
                if (Parameters.LinearRegression)
                {
                    ss.set_Value(int_N++, 1, ModelRsqr);
                    ss.set_Value(int_N++, 1, ModelAdjRsqr);
                    ss.set_Value(int_N++, 1, ModelAic);
                    ss.set_Value(int_N++, 1, ModelAicc);
                    ss.set_Value(int_N++, 1, ModelBic);
                    ss.set_Value(int_N++, 1, ModelSbc);
                    ss.set_Value(int_N++, 1, ModelSee);
                    if (!BootSampleError)
                    {
                        ss.set_Value(int_N++, 1, ModelFval);
                        ss.set_Value(int_N++, 1, ModelFp);
                    }
                }
                else if (Parameters.CoxRegression)
                {
                    ss.set_Value(int_N++, 1, ModelRsqr);
                    ss.set_Value(int_N++, 1, ModelAic);
                    ss.set_Value(int_N++, 1, Model2Ll);
                    ss.set_Value(int_N++, 1, ModelSbc);
                }

                // Only the first summary spreadsheet is used; the break at the end of the block
                // exits after it.
                foreach (Spreadsheet temp in docs)
                {
                    susp1 = new SuspendLogging(temp, "Creating result spreadsheet");
                    for (int V = 1; V <= temp.NumberOfCases; V++)
                    {
                        double dMean = temp.get_Value(V, 2);
                        double dStd = 0;
                        // The standard error is recomputed as the spread of the replicates around
                        // the summary mean. The divisor is valid N minus one, taken from summary
                        // column 1. Replicates 1, 2 and 3 with mean 2 give (1 + 0 + 1) / 2 = 1, so
                        // the standard error is 1.
                        for (int N = 1; N <= ssKfold.NumberOfCases; N++)
                        {
                            double dDiff = ssKfold.get_Value(N, V) - dMean;
                            dStd = dStd + dDiff * dDiff;
                        }
                        dStd = dStd / (temp.get_Value(V, 1) - 1);
                        dStd = Math.Sqrt(dStd);
                        ss.set_Value(V, 2, dMean);
                        ss.set_Value(V, 3, dStd);
                    }

                    if (Parameters.LinearBootstrapBiasCorrectedCI)
                    {
                        // Columns 10 and 11 hold the percentile limits. They are dropped from the
                        // routed summary because bias-corrected limits replace them.
                        temp.DeleteVariables(10, 11);
                        double[] dJackAlpha1 = new double[ssKfold.NumberOfVariables];
                        double[] dJackAlpha2 = new double[ssKfold.NumberOfVariables];
                        // calculate bias correction
                        Spreadsheet ssJack = new Spreadsheet();
                        // One jackknife row per case of the input data set, with one column per
                        // bootstrap statistic, filled by GetJackknifeEstimates.
                        ssJack.SetSize(Parameters.SS.NumberOfCases, ssKfold.NumberOfVariables);
                        GetJackknifeEstimates(Parameters, ref ssJack);
                        double[] dBcCI = new double[ssKfold.NumberOfVariables];
                        Array tempArrayav, tempArrayse, tempArrayskew, tempArraykurt, tempArrayN;
                        // For each statistic, dBcCI counts the replicates that fall below the
                        // original value. nK walks the columns in the same order as column 1 of
                        // the result, so each count lines up with its row.
                        for (int N = 1; N <= ssKfold.NumberOfCases; N++)
                        {
                            int nK = 0;
                            if (!BootSampleError)
                            {
                                for (; nK < this.Count; nK++)
                                {
                                    double dTemp = ssKfold.get_Value(N, nK + 1);
                                    dBcCI[nK] = dBcCI[nK] + ((dTemp < this.ElementAt(nK).m_dEstimate) ? 1 : 0);
                                }
                            }
                            // The fit statistics are compared in the order they were written to
                            // column 1. Any change to that order must be made in both places.
                            if (Parameters.CoxRegression)
                            {
                                double dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelRsqr) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelAic) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < Model2Ll) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelSbc) ? 1 : 0);
                                nK = nK + 1;
                            }
                            else if (Parameters.LinearRegression)
                            {
                                double dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelRsqr) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelAdjRsqr) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelAic) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelAicc) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelBic) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelSbc) ? 1 : 0);
                                nK = nK + 1;
                                dTemp = ssKfold.get_Value(N, nK + 1);
                                dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelSee) ? 1 : 0);
                                nK = nK + 1;
                                if (!BootSampleError)
                                {
                                    dTemp = ssKfold.get_Value(N, nK + 1);
                                    dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelFval) ? 1 : 0);
                                    nK = nK + 1;
                                    dTemp = ssKfold.get_Value(N, nK + 1);
                                    dBcCI[nK] = dBcCI[nK] + ((dTemp < ModelFp) ? 1 : 0);
                                }
                            }
                        }
                        // Only the per-column averages are used below. The returned arrays are
                        // read with 1-based indices, matching the variable numbers.
                        ssJack.Statistics("*", out tempArrayav, out tempArrayse, out tempArrayskew, out tempArraykurt, out tempArrayN);
                        // calculate adjusted alpha values

                        for (int V = 1; V <= ssJack.NumberOfVariables; V++)
                        {
                            // The acceleration is the sum of the cubed deviations of the jackknife
                            // values from their mean, divided by 6 times the sum of the squared
                            // deviations raised to the power 1.5. Symmetric jackknife values give
                            // an acceleration of 0.
                            double dNum = 0;
                            double dDem = 0;
                            double dAv = Convert.ToDouble(tempArrayav.GetValue(V));
                            for (int N = 1; N <= ssJack.NumberOfCases; N++)
                            {
                                double dDiff = dAv - ssJack.get_Value(N, V);
                                dNum = dNum + dDiff * dDiff * dDiff;
                                dDem = dDem + dDiff * dDiff;
                            }
                            double dAcc = dNum / (6 * Math.Pow(dDem, 1.5));
                            double dVNormalLow = Funcs.VNormal((1 - Parameters.BootstrapCI) / 2, 0, 1);
                            double dVNormalHigh = Funcs.VNormal(1 - (1 - Parameters.BootstrapCI) / 2, 0, 1);
                            // A count of zero is left as 0 rather than converted. A nonzero count
                            // is first turned into the proportion of replicates below the
                            // estimate, for example 480 of 1000 gives 0.48, and then passed
                            // through VNormal.
                            if (dBcCI[V - 1] > 0)
                            {
                                dBcCI[V - 1] = Funcs.VNormal(dBcCI[V - 1] / ssKfold.NumberOfCases, 0, 1); ;
                            }

                            // This is the bias-corrected and accelerated adjustment: INormal(z0 +
                            // (z0 + z) / (1 − a(z0 + z))) for each tail, where z0 is the converted
                            // count, z the VNormal value of that tail, and a the acceleration.
                            dJackAlpha1[V - 1] = Funcs.INormal(dBcCI[V - 1] + (dBcCI[V - 1] + dVNormalLow) / (1 - dAcc * (dBcCI[V - 1] + dVNormalLow)), 0, 1);
                            dJackAlpha2[V - 1] = Funcs.INormal(dBcCI[V - 1] + (dBcCI[V - 1] + dVNormalHigh) / (1 - dAcc * (dBcCI[V - 1] + dVNormalHigh)), 0, 1);

                        }
                        // GetBCpercentiles fills the case names and columns 4 and 5 of ss, which
                        // the percentile branch below fills directly.
                        GetBCpercentiles(Parameters, ref dJackAlpha1, ref dJackAlpha2, ref ss, ref ssKfold);
                    }
                    else
                    {
                        Parameters.lableProgress++;
                        int nMaxNLen = 24;
                        // Summary columns 10 and 11 are the user-defined percentiles set above, so
                        // they become the lower and upper limits in result columns 4 and 5.
                        for (int V = 1; V <= temp.NumberOfCases; V++)
                        {
                            string sVName = String.Format("{0} {1}", ssKfold.get_VariableName(V), ssKfold.get_VariableLongName(V));
                            sVName.Trim();
                            if (nMaxNLen < sVName.Length)
                            {
                                nMaxNLen = sVName.Length;
                            }
                            ss.set_CaseName(V, sVName);
                            ss.set_Value(V, 4, temp.get_Value(V, 10)); // low CI
                            ss.set_Value(V, 5, temp.get_Value(V, 11)); // high CI
                        }
                        Parameters.lableProgress++;
                        ss.CaseNamesManager(nMaxNLen + 4, 2, CaseNamesTransfer.xfrStringsForFirstInfoStringForCase, 0, false);
                        ss.InfoBox.ColumnWidth = (nMaxNLen + 4) * 0.08;
                        // The percentile columns are dropped from the routed summary only after
                        // they have been copied.
                        temp.DeleteVariables(10, 11);
                    }
                    // Logging on the summary sheet is resumed and susp1 is cleared, so the error
                    // handler does not resume it a second time.
                    susp1.ResumeLogging();
                    susp1 = null;
                    break; ;
                }
                ss.AutoFitVariables(true, true, true);
                ss.InputSpreadsheet = false;
                // Results go to the workspace node only when loading into the workspace is
                // requested and a node exists. Otherwise both documents are routed as visible
                // output under the model name.
                if (Parameters.m_LoadResultsIntoWorkspace && Parameters.m_WorkspaceNode != null)
                {
                    Parameters.m_WorkspaceNode.m_Results.Add(docs);
                    Parameters.m_WorkspaceNode.m_Results.Add(ss);
                }
                else
                {
                    Parameters.App.RouteOutput2(docs, Parameters.StepwiseModelName, false, SMBResource.ID_MODELRESULTS, false, false, Type.Missing, Type.Missing).Visible = true;
                    Parameters.App.RouteOutput2(ss, Parameters.StepwiseModelName, false, SMBResource.ID_MODELRESULTS, false, false, Type.Missing, Type.Missing).Visible = true;
                }
                // susp is cleared after it is resumed, so the catch block resumes only logging
                // that is still suspended.
                susp.ResumeLogging();
                susp = null;

                GC.KeepAlive(kfoldAnalysis);
                CleanupAnalysisObject(ref kfoldAnalysis);
            }
            catch (Exception ex)
            {
                // Each suspension is resumed only if it was created and not already resumed, so
                // the spreadsheets are not left with logging off after a failure.
                if (susp1 != null)
                {
                    susp1.ResumeLogging();
                }
                if (susp != null)
                {
                    susp.ResumeLogging();
                }
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
