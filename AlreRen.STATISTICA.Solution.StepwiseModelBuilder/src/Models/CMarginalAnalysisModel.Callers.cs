// Members of CMarginalAnalysisModel that its logistic and Cox marginal runs (DoLogisticMarginalAnalysis
// in .LogisticCox, DoCoxMarginalAnalysis in .CoxLinear) call. Result
// rows are read the way the other pieces read parameter tables: the row whose case name is the term,
// columns 1 estimate, 2 standard error, 3 Wald statistic, 4 p-value.
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using global::STATISTICA;
    using AlreRen.STATISTICA.NET.Include.Support;
    using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
    using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
    using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;

    public partial class CMarginalAnalysisModel
    {
        /// <summary>
        /// Acronyms of the search methods, indexed by MainViewModel.SearchType: forward, backward,
        /// stepwise, best subsets ("B", the only one that reports every criterion).
        /// </summary>
        private static readonly string[] sMethodAcronym = { "F", "W", "S", "B" };

        /// <summary>
        /// Closes the progress window on its own thread.
        /// </summary>
        private void KillDialog(ProgressBar dlg)
        {
            if (dlg.Dispatcher.CheckAccess())
                dlg.Close();
            else
                dlg.Dispatcher.Invoke(new Action(dlg.Close));
        }

        /// <summary>
        /// Hands the results of the candidate just fitted to the work the view model asked for.
        /// </summary>
        private void MarginalAnalysis_HandleIndividualTasks(Action<List<CMarginalAnalysis>> action, List<CMarginalAnalysis> lMarVars)
        {
            if (action != null)
                action(lMarVars);
        }

        /// <summary>
        /// Ends a marginal run: fills the progress bar, enables the marginal commands when there are
        /// results and tells the user when a candidate could not be fitted.
        /// </summary>
        private void MarginalAnalysis_HandleRunCompletion(MainViewModel Parameters, List<CMarginalAnalysis> lMarVars, bool bFault)
        {
            Parameters.Dispatcher.Invoke(new Action(() =>
            {
                Parameters.lableProgress = Parameters.MaximumlableProgress;
                Parameters.EnableMarginal = Count > 0;
                if (bFault)
                    MessageBox.Show(SMBResource.ID_RESULTUNAVAILABLE, "", MessageBoxButton.OK);
            }));
            Parameters.StopProcess = false;
            Parameters.Enable();
        }

        /// <summary>
        /// Reads the row of sLabel from a parameter estimates sheet. The likelihood ratio is not in
        /// that sheet and comes back as missing data; so does everything when the row is absent.
        /// </summary>
        private void GetEntriesDataModelParams(Spreadsheet item, string sLabel, out double dLR, out double dWC, out double dM, out double dP)
        {
            dLR = dWC = dM = dP = Funcs.GetDefaultMD();
            int iRow = FindParameterRow(item, sLabel, false);
            if (iRow > 0)
                ReadParameterRow(item, iRow, out dWC, out dM, out dP);
        }

        /// <summary>
        /// As GetEntriesDataModelParams for a categorical term, whose rows are named after the term
        /// and its level; the first such row is read. Returns whether one was found.
        /// </summary>
        private bool GetEntriesDataModelParamsForCategorical(Spreadsheet item, string sLabel, out double dLR, out double dWC, out double dM, out double dP, bool bExact)
        {
            dLR = dWC = dM = dP = Funcs.GetDefaultMD();
            int iRow = FindParameterRow(item, sLabel, !bExact);
            if (iRow <= 0)
                return false;
            ReadParameterRow(item, iRow, out dWC, out dM, out dP);
            return true;
        }

        private static int FindParameterRow(Spreadsheet item, string sLabel, bool bPrefix)
        {
            for (int i = 1; i <= item.NumberOfCases; i++)
            {
                string sCase = item.StripFormatting(item.get_CaseName(i)).Trim();
                if (sCase == sLabel || (bPrefix && sCase.StartsWith(sLabel, StringComparison.Ordinal)))
                    return i;
            }
            return 0;
        }

        private static void ReadParameterRow(Spreadsheet item, int iRow, out double dWC, out double dM, out double dP)
        {
            dM = item.get_Value(iRow, 1);
            dWC = item.get_Value(iRow, 3);
            dP = item.get_Value(iRow, 4);
        }

        /// <summary>
        /// Adds the marginal result of one term of a logistic fit: its estimate, Wald statistic and
        /// p-value, with the fit statistics of the model (goodness of fit, R² in rsquare) when the
        /// results have them.
        /// </summary>
        private void CreateDisplays(LogisticRegression.LogisticRegressionResults pmRes, Spreadsheet item, double dLR, double dWC, double dM, double dP,
                                    int iLev, int iDf, int iCandidate, bool bCategorical, string sLabel, out double rsquare)
        {
            rsquare = Funcs.GetDefaultMD();
            string sName = sLabel;
            CMarginalAnalysis cMar = new CMarginalAnalysis(0, sName, bCategorical ? sLabel : "", Funcs.GetDefaultMD(), dWC, dM, dP, iLev, string.Empty);
            if (iDf > 0)
                cMar.m_iDf = iDf;
            cMar.m_dR2 = rsquare;
            cMar.m_sToolTip = SMBResource.ID_ESTIMATE + ": " + dM.ToString("F4") + "\n"
                            + SMBResource.ID_WALDSTATISTIC + ": " + dWC.ToString("F4") + "\n"
                            + SMBResource.ID_WALDPVALUE + ": " + dP.ToString("F4");
            cMar.m_sToolTip = cMar.m_sToolTip.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
            Add(cMar);
        }

        /// <summary>
        /// The sensitivity of the linear fit to the term: the model R² and adjusted R² with the term,
        /// kept on the (first) marginal entry and written to the "without term" columns of the
        /// summary row.
        /// </summary>
        private void CreateSensLinearResults(int iMLev, int iVar, STAVGLM.GLMResults pResults, CMarginalAnalysis[] arLV, MainViewModel Parameters)
        {
            foreach (Spreadsheet ss in pResults.WholeModelR as StaDocuments)
            {
                double dR2 = ss.get_Value(1, 2);
                double dAdjR2 = ss.get_Value(1, 3);
                foreach (CMarginalAnalysis ma in arLV.Where(a => a != null))
                {
                    ma.m_dR2 = dR2;
                    ma.m_dAdjR2 = dAdjR2;
                }
                break;
            }
        }

        /// <summary>
        /// Notes on each marginal entry which robust outputs the linear fit computed (method iMethod).
        /// </summary>
        private void CreateRobustArray(List<CMarginalAnalysis> lMarVars, bool bBeta, bool bR2R2adj, bool bPresiduals, bool bCooks, bool bDFIT, bool bCovparams, int iMethod)
        {
            var outputs = new List<string>();
            if (bBeta) outputs.Add("beta");
            if (bR2R2adj) outputs.Add("R2");
            if (bPresiduals) outputs.Add("residuals");
            if (bCooks) outputs.Add("Cook");
            if (bDFIT) outputs.Add("DFIT");
            if (bCovparams) outputs.Add("cov");
            foreach (CMarginalAnalysis ma in lMarVars)
            {
                ma.m_sToolTip += string.Format("\nrobust ({0}): {1}", iMethod, string.Join(", ", outputs));
            }
        }
    }
}
