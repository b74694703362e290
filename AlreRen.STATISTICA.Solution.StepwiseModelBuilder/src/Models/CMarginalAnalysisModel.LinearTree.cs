using STARandomForest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using STABTrees;
using TypeOfTreeAnalysis = STABTrees.TypeOfTreeAnalysis;
using STATISTICA;
using STAVGLM;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CMarginalAnalysisModel : System.Collections.ObjectModel.ObservableCollection<CMarginalAnalysis>
    {
        // GLM
        private void DoExtendedLinearMarginalAnalysis(InputSpreadsheet pSpr, MainViewModel Parameters)
        {
            string sbt = VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr);
            for (int i = 0; i < maCont.Count; i++)//for each var in marginals
            {
                // bFault starts true and is cleared on every path that already removed the
                // candidate. It stays true only when Run succeeded but Coefficients held no
                // spreadsheet, so the removal further down still happens.
                bool bFault = true;
                if (Parameters.StopProcess)
                    break;

                Analysis glmAna = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.GLM, pSpr);
                GLMStartup glmStr = (GLMStartup)glmAna.Dialog;

                if (pSpr.CaseWeight.Enabled)
                {
                    glmStr.WeightedMoments = 1;
                    glmStr.DfEqualsNMinus1 = 1;
                }
                glmAna.Run();
                GLMSpecifications glmSepc = (GLMSpecifications)glmAna.Dialog; // new spec

                // Coefficient value columns are offset by two when the base model holds any
                // categorical predictor. The offset is zero when it holds only continuous ones.
                int iLev = sCat.Count > 0 ? 2 : 0;
                // The candidate is appended to the end of sCont only for this run. Every path
                // below must remove exactly that last entry, so that sCont holds only the base
                // continuous predictors again before the next candidate.
                sCont.Insert(sCont.Count, maCont[i]);
                VariablesString = string.Format("{0} | {1} | {2}", sbt, VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));

                try
                {
                    VarFunc.SetLinearAnalysisOptions(ref glmSepc, VariablesString, Parameters);
                    if (glmAna.Run() == 1)
                    {

                        GLMResults glmRes = (GLMResults)glmAna.Dialog;
                        StaDocuments ssCoeffsArray = (StaDocuments)glmRes.Coefficients;
                        var lMar = new List<CMarginalAnalysis>();
                        foreach (Spreadsheet ssCoeffs in ssCoeffsArray)
                        {
                            int[] VarIndex = VarFunc.VariableNamesToVariableIndexes(maCont[i], pSpr);
                            int iModelComment = Parameters.Nointercept ? 1 : 0;
                            int iSubStart = 0;
                            // A model comment column at position 3 shifts every later value column
                            // right by one.
                            if (ssCoeffs.get_VariableName(3).CompareTo(SMBResource.ID_MODELCOMMENT) == 0)
                                iSubStart++;
                            // Coefficient rows start at case 2, or at case 1 when there is no
                            // intercept row.
                            int j = 2 - iModelComment;
                            // Only j drives this loop; k is decremented back on every miss. Rows
                            // are scanned until the case name equals the candidate or the cases
                            // run out. If nothing matches, no entry is added for this candidate.
                            for (int k = 0; j <= ssCoeffs.NumberOfCases; k++)
                            {
                                string strippedTempCaseName = ssCoeffs.StripFormatting(ssCoeffs.get_CaseName(j));
                                if (string.Compare(strippedTempCaseName, maCont[i]) == 0)
                                {
                                    CMarginalAnalysis ma = new CMarginalAnalysis();
                                    ma.m_iVarNo = VarIndex[0];
                                    ma.m_sVarName = strippedTempCaseName;
                                    ma.m_iDf = 1;
                                    ma.m_iLev = 0;
                                    ma.m_sSample = Parameters.Sample;
                                    if (Parameters.Overparameterized && (iLev > 0) && !Parameters.Nointercept)
                                    {
                                        // Overparameterized models with an intercept and
                                        // categorical predictors read fixed columns. With iLev =
                                        // 2, the estimate is column 4 and p is column 7.
                                        ma.m_dEstimate = ssCoeffs.get_Value(j, iLev + 2);
                                        // The same p-value is stored as both the chi-square and
                                        // the t probability.
                                        ma.m_dChi2Prob = ma.m_dTProb = ssCoeffs.get_Value(j, iLev + 5);
                                    }
                                    else
                                    {
                                        // Otherwise, with iLev = 2 and no comment column, the
                                        // estimate is column 3 and p is column 6. A comment column
                                        // makes these 4 and 7.
                                        ma.m_dEstimate = ssCoeffs.get_Value(j, iLev + 1 + iSubStart);
                                        ma.m_dChi2Prob = ma.m_dTProb = ssCoeffs.get_Value(j, iLev + 4 + iSubStart);
                                    }
                                    ma.m_ssParameters = ssCoeffs;
                                    lMar.Add(ma);
                                    break;
                                }
                                else
                                {
                                    j++;
                                    k--;
                                }
                            }
                            AddSampletoHeader(Parameters, ssCoeffs, 0);
                            sCont.RemoveAt(sCont.Count - 1);
                            bFault = false;
                            CreateLinearResults(0, VarIndex[0], glmRes, lMar, Parameters);
                            lMar.Clear();
                            // Only the first coefficient spreadsheet is used.
                            break;//break for count=1
                        }
                    }
                    else
                    {
                        sCont.RemoveAt(sCont.Count - 1);
                        bFault = false;
                    }
                    // Progress advances only when no exception was thrown; the catch below skips
                    // it.
                    Parameters.lableProgress++;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + " " + maCont[i]);
                    if (bFault)
                        sCont.RemoveAt(sCont.Count - 1);//removeAt
                    bFault = false;
                }
                if (bFault)
                {
                    sCont.RemoveAt(sCont.Count - 1);//removeAt
                }
                // The analysis is released and finalizers are run on every iteration, so COM
                // objects from earlier runs do not pile up across many candidates.
                GC.KeepAlive(glmAna);
                Marshal.ReleaseComObject(glmAna);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                glmAna = null;
            }
            for (int i = 0; i < maCat.Count; i++)
            {
                bool bFault = true;
                if (Parameters.StopProcess)
                    break;

                Analysis glmAna = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.GLM, pSpr);
                GLMStartup glmStr = (GLMStartup)glmAna.Dialog;

                if (pSpr.CaseWeight.Enabled)
                {
                    glmStr.WeightedMoments = 1;
                    glmStr.DfEqualsNMinus1 = 1;
                }
                glmAna.Run();
                GLMSpecifications glmSepc = (GLMSpecifications)glmAna.Dialog; // new spec

                // The categorical candidate follows the same append-and-remove rule as sCont
                // above.
                sCat.Insert(sCat.Count, maCat[i]);
                VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr), VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                try
                {
                    VarFunc.SetLinearAnalysisOptions(ref glmSepc, VariablesString, Parameters);
                    if (glmAna.Run() == 1)
                    {
                        GLMResults glmRes = (GLMResults)glmAna.Dialog;
                        StaDocuments ssCoeffsArray = (StaDocuments)glmRes.Coefficients;
                        var lMar = new List<CMarginalAnalysis>();
                        foreach (Spreadsheet ssCoeffs in ssCoeffsArray)
                        {
                            int[] VarIndex = VarFunc.VariableNamesToVariableIndexes(maCat[i], pSpr);
                            int iModelComment = Parameters.Nointercept ? 1 : 0;
                            int iSubStart = 0;
                            int iLevel = 0;
                            if (ssCoeffs.get_VariableName(3).CompareTo(SMBResource.ID_MODELCOMMENT) == 0)
                                iSubStart++;
                            int j = 2 - iModelComment;
                            while (j <= ssCoeffs.NumberOfCases)
                            {
                                // Consecutive rows whose case name equals the candidate are its
                                // levels. iLevel counts them, and j + iLevel never passes the last
                                // case.
                                while (j + iLevel <= ssCoeffs.NumberOfCases && string.Compare(maCat[i], ssCoeffs.StripFormatting(ssCoeffs.get_CaseName(j + iLevel))) == 0)
                                {
                                    CMarginalAnalysis ma = new CMarginalAnalysis();
                                    ma.m_iVarNo = VarIndex[0];
                                    ma.m_sVarName = ssCoeffs.StripFormatting(ssCoeffs.get_CaseName(j + iLevel));
                                    ma.m_sEffect = ssCoeffs.StripFormatting(ssCoeffs.get_Text(j + iLevel, 1));
                                    // A categorical effect always has at least one degree of
                                    // freedom, even when no level count is known yet.
                                    ma.m_iDf = lLev[i] == 0 ? 1 : lLev[i];
                                    ma.m_iLev = lLev[i];
                                    ma.m_sSample = Parameters.Sample;
                                    if (Parameters.Overparameterized && !Parameters.Nointercept)
                                    {
                                        ma.m_dEstimate = ssCoeffs.get_Value(j + iLevel, 4);
                                        ma.m_dChi2Prob = ma.m_dTProb = ssCoeffs.get_Value(j + iLevel, 7);
                                    }
                                    else
                                    {
                                        ma.m_dEstimate = ssCoeffs.get_Value(j + iLevel, 3 + iSubStart);
                                        ma.m_dChi2Prob = ma.m_dTProb = ssCoeffs.get_Value(j + iLevel, 6 + iSubStart);
                                    }
                                    ma.m_ssParameters = ssCoeffs;
                                    lMar.Add(ma);
                                    iLevel++;
                                }
                                // Skips past the matched level rows and one further row before
                                // scanning on.
                                j += iLevel;
                                j++;
                            }
                            // The level count seen in the output replaces lLev[i] whenever it
                            // differs. CreateLinearResults below then receives that count.
                            if (iLevel > 0 && iLevel != lLev[i])
                            {
                                lLev[i] = iLevel;
                            }
                            AddSampletoHeader(Parameters, ssCoeffs, 0);
                            sCat.RemoveAt(sCat.Count - 1);
                            bFault = false;
                            CreateLinearResults(lLev[i], VarIndex[0], glmRes, lMar, Parameters);
                            lMar.Clear();
                            break;//break for count=1
                        }
                    }
                    else
                    {
                        sCat.RemoveAt(sCat.Count - 1);
                        bFault = false;
                    }
                    Parameters.lableProgress++;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + " " + maCat[i]);
                    if (bFault)
                        sCat.RemoveAt(sCat.Count - 1);//removeAt
                    bFault = false;
                }
                if (bFault)
                {
                    sCat.RemoveAt(sCat.Count - 1);//removeAt
                }
                GC.KeepAlive(glmAna);
                Marshal.ReleaseComObject(glmAna);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                glmAna = null;
            }
            // Data-change warnings are turned off for the container once all candidate runs are
            // done.
            Parameters.ContainerAnalysis.WarnOnDataChange = false;
        }

        private void DoLinearMarginalAnalysis(List<CVariable> lVars, List<CMarginalAnalysis> lMarVars, MainViewModel Parameters)
        {
            // The lists are used by reference, not copied.
            List<CVariable> lV = lVars;
            List<CMarginalAnalysis> lMV = lMarVars;
            bool bFault = false;
            string sExp = "";
            ProgressBar PBdailog = new ProgressBar();
            PBdailog.DataContext = Parameters;
            Parameters.StopProcess = false;
            Parameters.lableProgress = 1;
            // One progress step per variable in both lists.
            Parameters.MaximumlableProgress = lV.Count + lMV.Count;
            var hwndSource = new WindowInteropHelper(PBdailog);
            hwndSource.Owner = Parameters.ContainerHWnD;
            var lMar = new List<CMarginalAnalysis>();
            int iMLev = 0;
            ClearLists();
            if (Parameters.StepwiseAnalysisVariables.Count > 0)
            {
                ParseExistingStepwiseVars(Parameters);
            }
            InputSpreadsheet pSpr = null;
            pSpr = Parameters.SS;
            Parameters.Sample = SMBResource.ID_KEYWORDFULL;
            // A subset is built only for MarginalRun 1. When the sample-size check clears
            // bCompute, nothing runs and no dialog is shown.
            if (Parameters.MarginalRun == 1)
            {
                bool bCompute = true;
                if (Parameters.CheckSampleSize(ref bCompute, true))
                {
                    if (!bCompute)//changes
                    {
                        return;
                    }
                    GetSubset(ref pSpr, Parameters);
                }
                if (!bCompute)
                {
                    return;
                }
            }
            // Two when any categorical predictor is present, matching the offset used in the GLM
            // column reads.
            int iCat = sCat.Count > 0 ? 2 : 0;
            // The runs happen on a worker thread so the progress dialog can stay modal on the UI
            // thread.
            Thread processProgressThread = new Thread(() =>
            {
                // With the linear model and automatic distribution, only a message is shown and no
                // runs take place.
                if (Parameters.ModelUsed.Equals(SMBResource.ID_LINEAR) && Parameters.Dist.Equals(SMBResource.ID_VGLM_AUTOMATIC_DISTRIBUTION)) // SMB.77.11.3.0_BUG_FIX
                {
                    MessageBox.Show(SMBResource.ID_EXTENDEDPERMARGIALRESULTS, SMBResource.ID_MARGIALANALYSIS);
                }
                else if (Parameters.ModelUsed.Equals(SMBResource.ID_LINEAR))
                {
                    DoExtendedLinearMarginalAnalysis(pSpr, Parameters);
                }
                // The dialog belongs to the UI thread, so it is closed through the dispatcher once
                // the runs finish or are stopped.
                System.Windows.Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    PBdailog.Close();
                    Parameters.ShowDialog(Parameters.Parent);
                }));
            });
            processProgressThread.Start();
            Parameters.ShowDialog(Parameters.Parent);
            // This blocks until the worker thread closes the dialog.
            PBdailog.ShowDialog();
            Parameters.ShowDialog(Parameters.Parent);//tmp
            PBdailog.Topmost = true;
        }

        private void CleanUpAnalysis(ref Analysis pAna)
        {
            if (pAna != null)
            {
                // Steps back from the results dialog before closing. The caller's reference is set
                // to null so it cannot be reused.
                pAna.GoBack();
                pAna.Close();
                pAna = null;
            }
            // Collection runs even when pAna was already null.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        //Retrieves the R-squared value from the spreadsheet dictionary
        private double GetTreeRSquared(Spreadsheet ss)
        {
            try
            {
                // R-squared is read from the spreadsheet dictionary under the key "R2".
                DICTIONARYLib._Dictionary dictTemp = (DICTIONARYLib._Dictionary)ss.Window.Dictionary;
                object arg1 = "R2";
                object arg2 = arg1;
                object arg3 = null;
                return Convert.ToDouble(dictTemp.Get(ref arg2, ref arg3));
            }
            catch
            {
            }
            // Any failure to read or convert the value gives 0.
            return 0;
        }

        //Collects the results for a Tree\Random forest runs
        private void CreateTreeResults(object pResults, CMarginalAnalysis ma, MainViewModel Parameters)
        {
            StaDocuments staDocs = null;
            object oPredictedResults = null;

            double[] dAB = new double[3];
            // If the error series cannot be read, the default missing-data value stays as the
            // rate.
            double dMiss = Funcs.GetDefaultMD();
            try
            {
                if (Parameters.RandomForestClassification || Parameters.RandomForestRegression)
                {
                    try
                    {
                        // The average squared error on training data is stored in the
                        // misclassification field.
                        object oMisscalification = ((RandomForestResults)pResults).AverageSquaredErrorTrainData();
                        if (oMisscalification != null)
                        {
                            object[] oMC = ((System.Collections.IEnumerable)oMisscalification).Cast<object>().ToArray();
                            // The last element for the model's tree count is taken. With 200
                            // trees, that is index 199.
                            dMiss = Convert.ToDouble(oMC[((RandomForestResults)pResults).NumberOfTreesForModel - 1]);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        object oMisscalification = ((BTreesResults)pResults).AverageSquaredErrorTrainData();
                        if (oMisscalification != null)
                        {
                            object[] oMC = ((System.Collections.IEnumerable)oMisscalification).Cast<object>().ToArray();
                            dMiss = Convert.ToDouble(oMC[((BTreesResults)pResults).NumberOfTreesForModel - 1]);
                        }
                    }
                    catch
                    {
                    }
                }
                ma.m_dMisclassificationRate = dMiss;

                // Regression modle special reports
                if (!Parameters.IsClassification)
                {
                    if (Parameters.RandomForestRegression)
                    {
                        ((RandomForestResults)pResults).AnalysisDataSet = 1;
                        oPredictedResults = ((RandomForestResults)pResults).PredictedValues;
                    }
                    else
                    {
                        ((BTreesResults)pResults).AnalysisDataSet = 1;
                        oPredictedResults = ((BTreesResults)pResults).PredictedValues;
                    }
                    // The first predicted-values spreadsheet is passed to the residual analysis.
                    // Element 0 of the result is taken as R-squared.
                    InputSpreadsheet pIssTemp = ((oPredictedResults as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                    VarFunc.RunGoFResidualAnalysis(ref dAB, pIssTemp, Parameters);
                    ma.m_dR2 = dAB[0];

                    if (Parameters.RandomForestRegression)
                    {
                        ((RandomForestResults)pResults).TestDataSet = 1;
                        oPredictedResults = ((RandomForestResults)pResults).PredictedValues;
                    }
                    else
                    {
                        ((BTreesResults)pResults).TestDataSet = 1;
                        oPredictedResults = ((BTreesResults)pResults).PredictedValues;
                    }
                    pIssTemp = ((oPredictedResults as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                    VarFunc.RunGoFResidualAnalysis(ref dAB, pIssTemp, Parameters);
                    ma.m_dR2Test = dAB[0];

                    pIssTemp = null;
                }
                // Categorical effects get two degrees of freedom and two levels. Continuous
                // effects get one and zero.
                ma.m_iDf = ma.m_sEffect == SMBResource.ID_CATEGORICAL_PREDICTOR ? 2 : 1;
                ma.m_iLev = ma.m_sEffect == SMBResource.ID_CATEGORICAL_PREDICTOR ? 2 : 0;
                ma.m_sSample = Parameters.Sample;
                // Risk is row 1 for training and row 2 for test. Without both samples the read
                // throws and the risk fields stay unset.
                try//It would fail if train and test were not used
                {
                    if (Parameters.RandomForestClassification || Parameters.RandomForestRegression)
                    {
                        staDocs = (StaDocuments)((RandomForestResults)pResults).RiskEstimate;
                    }
                    else
                    {
                        staDocs = (StaDocuments)((BTreesResults)pResults).RiskEstimate;
                    }
                    foreach (Spreadsheet ssTemp in staDocs)
                    {
                        AddSampletoHeader(Parameters, ssTemp, 1);
                        ma.m_ssRisk = ssTemp;
                        ma.m_dRiskTrain = ssTemp.get_Value(1, 1);
                        ma.m_dRiskTest = ssTemp.get_Value(2, 1);
                        break;
                    }
                }
                catch
                {
                }

                // Class Model special reports
                if (Parameters.IsClassification)
                {
                    try
                    {
                        if (Parameters.RandomForestClassification)
                        {
                            staDocs = (StaDocuments)((RandomForestResults)pResults).Summary;
                            // Each loop like this keeps only the last document in the collection.
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdObsPredPlot = ssTemp;
                            }
                            staDocs = null;
                            staDocs = (StaDocuments)((RandomForestResults)pResults).LiftChart;
                        }
                        else
                        {
                            staDocs = (StaDocuments)((BTreesResults)pResults).Summary;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdObsPredPlot = ssTemp;
                            }
                            staDocs = null;
                            staDocs = (StaDocuments)((BTreesResults)pResults).LiftChart;
                        }
                        List<object> objectTemp = new List<object>();
                        foreach (var ssTemp in staDocs)
                        {
                            objectTemp.Add(ssTemp);
                        }
                        // All lift chart documents are kept, not only one.
                        ma.m_sdLiftChart = objectTemp;
                    }
                    catch
                    {
                    }
                }
                // Regression Model special reports
                else
                {
                    if (Parameters.RandomForestRegression)
                    {
                        ((RandomForestResults)pResults).AnalysisDataSet = 1;
                        try
                        {
                            staDocs = (StaDocuments)((RandomForestResults)pResults).GraphOfObservedAndPredicted;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdObsPredPlot = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            staDocs = (StaDocuments)((RandomForestResults)pResults).GraphOfObservedAndResidual;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdResidPlot = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            staDocs = (StaDocuments)((RandomForestResults)pResults).ProbabilityPlotOfResidual;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdNormalProb = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        ((BTreesResults)pResults).AnalysisDataSet = 1;
                        try
                        {
                            staDocs = (StaDocuments)((BTreesResults)pResults).GraphOfObservedAndPredicted;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdObsPredPlot = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            staDocs = (StaDocuments)((BTreesResults)pResults).GraphOfObservedAndResidual;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdResidPlot = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            staDocs = (StaDocuments)((BTreesResults)pResults).ProbabilityPlotOfResidual;
                            foreach (var ssTemp in staDocs)
                            {
                                ma.m_sdNormalProb = ssTemp;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // Failures while collecting reports are swallowed, so whatever fields were filled
                // before the failure remain set.
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Cleared and collected so COM result objects are released before the next
                // candidate run.
                oPredictedResults = null;
                staDocs = null;

                dAB = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private void DoExtendedBoostedTreeMarginalAnalysis(InputSpreadsheet pSpr, MainViewModel Parameters)
        {
            Analysis boostedTreeAna = null;
            bool bErrors = false;
            string strMessage = "";
            for (int i = 0; i < maCont.Count; i++)//for each var in marginals
            {
                if (Parameters.StopProcess)
                    break;
                // Unlike the GLM loop, progress advances before the run and whether or not it
                // fails.
                Parameters.lableProgress++;
                boostedTreeAna = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.BOOSTED_TREE, pSpr);
                ((BTreesStartup)boostedTreeAna.Dialog).TreeAnalysis = Parameters.BoostedTreeRegression ? TypeOfTreeAnalysis.stree_analysis_regression : TypeOfTreeAnalysis.stree_analysis_classification;

                boostedTreeAna.Run();
                BTreesSpecification boostedTreeSepc = (BTreesSpecification)boostedTreeAna.Dialog; // new spec

                // The candidate is appended only for this run. The finally block removes it on
                // every path, including the continue in catch.
                sCont.Insert(sCont.Count, maCont[i]);
                VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr),
                    VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                try
                {
                    VarFunc.SetBoostedTreeAnalysisOptions(ref boostedTreeSepc, VariablesString, pSpr.NumberOfCases, Parameters);
                    if (boostedTreeAna.Run() == 1)
                    {

                        BTreesResults boostedTreeRes = (BTreesResults)boostedTreeAna.Dialog;
                        int[] VarIndex = VarFunc.VariableNamesToVariableIndexes(maCont[i], pSpr);
                        CMarginalAnalysis ma = new CMarginalAnalysis();
                        ma.m_iVarNo = VarIndex[0];
                        ma.m_sVarName = maCont[i];
                        ma.m_sEffect = SMBResource.ID_CONTINUOUS_PREDICTOR;
                        CreateTreeResults(boostedTreeRes, ma, Parameters);

                        // A candidate is added to the results only when Run returns 1.
                        this.Add(ma);
                    }
                }
                catch (Exception e)
                {
                    bErrors = true;
                    // Errors are collected per candidate and shown once after all runs, so one
                    // failure does not stop the rest.
                    strMessage = strMessage + maCont[i] + ": " + e.Message + " ";
                    continue;
                }
                finally
                {
                    if (boostedTreeAna != null)
                    {
                        // Steps back from the results dialog before the general cleanup, which
                        // also calls GoBack and then closes the analysis.
                        if (boostedTreeAna.Dialog is BTreesResults)
                        {
                            boostedTreeAna.GoBack();
                        }
                        CleanUpAnalysis(ref boostedTreeAna);
                    }
                    sCont.RemoveAt(sCont.Count - 1);
                }
            }
            for (int i = 0; i < maCat.Count; i++)
            {
                if (Parameters.StopProcess)
                    break;
                Parameters.lableProgress++;
                boostedTreeAna = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.BOOSTED_TREE, pSpr);
                ((BTreesStartup)boostedTreeAna.Dialog).TreeAnalysis = Parameters.BoostedTreeRegression ? TypeOfTreeAnalysis.stree_analysis_regression : TypeOfTreeAnalysis.stree_analysis_classification;

                boostedTreeAna.Run();
                BTreesSpecification boostedTreeSepc = (BTreesSpecification)boostedTreeAna.Dialog; // new spec

                // The same append-and-remove rule applies to sCat.
                sCat.Insert(sCat.Count, maCat[i]);
                VariablesString = string.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, pSpr),
                    VarFunc.VariableNamesToMacroString(sCat, pSpr), VarFunc.VariableNamesToMacroString(sCont, pSpr));
                try
                {
                    VarFunc.SetBoostedTreeAnalysisOptions(ref boostedTreeSepc, VariablesString, pSpr.NumberOfCases, Parameters);
                    if (boostedTreeAna.Run() == 1)
                    {

                        BTreesResults boostedTreeRes = (BTreesResults)boostedTreeAna.Dialog;
                        int[] VarIndex = VarFunc.VariableNamesToVariableIndexes(maCat[i], pSpr);
                        CMarginalAnalysis ma = new CMarginalAnalysis();
                        ma.m_iVarNo = VarIndex[0];
                        ma.m_sVarName = maCat[i];
                        ma.m_sEffect = SMBResource.ID_CATEGORICAL_PREDICTOR;
                        CreateTreeResults(boostedTreeRes, ma, Parameters);
                        this.Add(ma);
                    }
                }
                catch (Exception e)
                {
                    bErrors = true;
                    strMessage = strMessage + maCat[i] + ": " + e.Message + " ";
                    continue;
                }
                finally
                {
                    if (boostedTreeAna != null)
                    {
                        if (boostedTreeAna.Dialog is BTreesResults)
                        {
                            boostedTreeAna.GoBack();
                        }
                        CleanUpAnalysis(ref boostedTreeAna);
                    }
                    sCat.RemoveAt(sCat.Count - 1);
                }
            }
            // A single message lists every predictor that failed, each with its error text.
            if (bErrors)
            {
                MessageBox.Show(strMessage);
            }
            Parameters.ContainerAnalysis.WarnOnDataChange = false;
        }
    }
}
