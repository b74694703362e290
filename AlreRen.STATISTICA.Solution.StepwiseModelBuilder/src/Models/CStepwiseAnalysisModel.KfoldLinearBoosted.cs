/*
 * Fills a result spreadsheet with one row per resampled replica, either for a GLM linear
 * regression or for a boosted tree model. Both methods first rebuild the spreadsheet's columns
 * from the class fields sCont and sCat (the linear one also uses lLev and sLev). They then resize
 * its rows to the Kfold replica count. For each row they draw a with-replacement sample from
 * Parameters.SS, run the analysis twice (startup, then specifications) and copy chosen outputs
 * into that row. Parameters.StopProcess is checked before each replica and lableProgress set to
 * its number; only the linear method sets BootSampleError and passes the finished sheet to
 * GetBootstrapCI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using STABTrees;
using STAVGLM;
using DICTIONARYLib;

using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    using global::STATISTICA;
    using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
    /// <summary>
    /// This object is used to store the result of a Stepwise Analysis.
    /// The collection it is stored in (CStepwiseAnalysisModel) is databound 
    /// to the MainUserControl.
    /// </summary>
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Multiple Lineal Regression analysis 
        /// </summary>
        /// <param name="Parameters">Information about analysis</param>
        /// <param name="ssKfold">Result spreadsheet</param>
        private void RunLinearKfold(MainViewModel Parameters, ref Spreadsheet ssKfold)
        {
            // Kfold is the number of replicas and therefore the number of result rows; each
            // replica is a resample drawn with replacement, not a partition of the data.
            int KfoldValidip = Convert.ToInt32(Parameters.Kfold);
            // Space-separated macro names of the dependent, categorical and continuous variables,
            // in that order, passed to the subset sampler on every replica.
            string MacroVarNames = string.Format("{0} {1} {2}",
                            VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                            VarFunc.VariableNamesToMacroString(sCat, Parameters.SS),
                            VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));
            ssKfold.Header.Value = String.Format("{0} {1}, {2} {3}",
                         KfoldValidip, SMBResource.ID_BOOTSTRAPHEADER1,
                         SMBResource.ID_BOOTSTRAPHEADER4, Parameters.SS.Name);
            ssKfold.InfoBox.Value = SMBResource.ID_RUN;
            // Records the existing column count so that, once the new columns are appended after
            // them, columns 1..currentNumberOfVariables can be deleted, leaving only the new
            // layout.
            int currentNumberOfVariables = ssKfold.NumberOfVariables;
            if (!Parameters.Nointercept)
            { // to add Intercept
                // Coefficients are later copied by position, so the column order built here
                // (intercept, continuous, then each categorical level) must match the row order of
                // the GLM coefficient spreadsheet.
                ssKfold.AddVariables(SMBResource.ID_INTERCEPT, ssKfold.NumberOfVariables);
            }
            int iCont = 0;
            foreach (string cl in sCont)
            { // to add continuous variables
                ssKfold.AddVariables(sCont[iCont++], ssKfold.NumberOfVariables);
            }
            iCont = 0;
            int iLevAcum = 0;
            foreach (string cl in sCat)
            { // to add categorical variables
                // lLev[iCont] is the level count of the iCont-th categorical variable and sLev is
                // one flat list of level names consumed in order through iLevAcum; two factors
                // with 3 and 2 levels make 5 columns using sLev[0..4]. The long name goes to
                // NumberOfVariables after the add, i.e. the column just appended.
                for (int i = 0; i < lLev[iCont]; i++)
                {
                    ssKfold.AddVariables(string.Format("{0}", sCat[iCont]), ssKfold.NumberOfVariables);
                    ssKfold.set_VariableLongName(ssKfold.NumberOfVariables, sLev[iLevAcum++]);
                }
                iCont++;
            }
            ssKfold.DeleteVariables(1, currentNumberOfVariables);
            // Number of coefficient columns, used to detect a coefficient table shorter than
            // expected and, in that case, to delete exactly these columns at the end.
            int ItemsOfASingleReplicaBeforeCoeficients = ssKfold.NumberOfVariables;
            // Nine statistic columns in fixed order; the writes in the loop fill them
            // positionally, so both orders must stay in step.
            ssKfold.AddVariables(SMBResource.ID_RSQUARED, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_ADJUSTEDRSQR, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_AIC, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_AICC, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_BIC, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_SBC, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_STDERREST, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_FSTATISTIC, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_FPVALUE, ssKfold.NumberOfVariables);
            // Makes one row per replica: with K=15 and 10 existing cases, 5 cases are added; with
            // K=6, rows 7 onward are deleted; K=10 leaves the rows as they are.
            if (KfoldValidip > 10)
            { // to add more cases
                ssKfold.AddCases(0, Math.Abs(KfoldValidip - ssKfold.NumberOfCases));
            }
            else if (KfoldValidip < 10)
            { // to delete cases
                ssKfold.DeleteCases(KfoldValidip + 1, ssKfold.NumberOfCases);
            }
            try
            { // to launch each replica
                // The stop flag is tested before each replica; an early stop leaves later rows
                // unfilled but still reaches the finally block.
                for (int j = 1; j <= KfoldValidip && !Parameters.StopProcess; j++)
                {
                    Parameters.lableProgress = j;
                    // Draws a sample with replacement from the source spreadsheet with the
                    // sampling amount set to 100, restricted to the macro variable list.
                    Spreadsheet sTemp = (Spreadsheet)Parameters.SS.get_SubsetRandomSamplingEx2(MacroVarNames, "", "", "", "",
                        RandomSamplingType.rsWithReplacement, 100, true, true, false, false, false);
                    Analysis anlReplica = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.idGreatGLM, (InputSpreadsheet)sTemp);
                    GLMStartup suGLM = (STAVGLM.GLMStartup)anlReplica.Dialog;
                    // With case weights on the sample, weighted moments and N-1 degrees of freedom
                    // are set before the first Run, which moves the dialog from startup to
                    // specifications.
                    if (sTemp.CaseWeight.Enabled)
                    {
                        suGLM.WeightedMoments = 1;
                        suGLM.DfEqualsNMinus1 = 1;
                    }
                    // Keeps the sample's wrapper reachable up to this point so it is not collected
                    // while the analysis built on it is still being set up.
                    GC.KeepAlive(sTemp);
                    anlReplica.Run();

                    GLMSpecifications spSpec = (STAVGLM.GLMSpecifications)anlReplica.Dialog;
                    VariablesString = string.Format("{0} | {1} | {2}",
                            VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, (InputSpreadsheet)sTemp),
                            VarFunc.VariableNamesToMacroString(sCat, (InputSpreadsheet)sTemp),
                            VarFunc.VariableNamesToMacroString(sCont, (InputSpreadsheet)sTemp));
                    VarFunc.SetLinearAnalysisOptions(ref spSpec, VariablesString, Parameters);
                    // The second Run fits the model; only a return of 1 is treated as success,
                    // otherwise row j stays empty.
                    if (anlReplica.Run() == 1)
                    {
                        // Estimates are read from column 1 without categorical predictors and
                        // column 3 with them; NewLongName adds one more when column 3 is the
                        // model-comment column.
                        int column = sCat.Count > 0 ? 2 : 0;
                        STAVGLM.GLMResults oResult = (STAVGLM.GLMResults)anlReplica.Dialog;
                        int OffsetNamesResult = 1;
                        double SelectedPDFvalue = 0;
                        double R2 = 0;
                        double AIC = 0;
                        double SST = 0;
                        foreach (Spreadsheet ssum in (StaDocuments)oResult.Coefficients)
                        {
                            int NewLongName = 0;
                            if (ssum.get_VariableName(3).CompareTo(SMBResource.ID_MODELCOMMENT) == 0)
                            {
                                NewLongName++;
                            }
                            // A coefficient table with fewer rows than prepared coefficient
                            // columns sets BootSampleError and skips the coefficients, moving the
                            // offset past them so the statistics still land in their own columns.
                            if (ItemsOfASingleReplicaBeforeCoeficients > ssum.NumberOfCases)
                            {
                                BootSampleError = true;
                                OffsetNamesResult = ItemsOfASingleReplicaBeforeCoeficients + 1;
                            }
                            else
                            {
                                for (int i = 1; i <= ssum.NumberOfCases; i++)
                                {
                                    ssKfold.set_Value(j, OffsetNamesResult++, ssum.get_Value(i, column + 1 + NewLongName));
                                }
                            }
                            // Only the first whole-model spreadsheet is read: columns 2 and 3 go
                            // straight to the row, while columns 9, 10 and 11 are kept for the
                            // criteria and the last two output columns.
                            foreach (Spreadsheet ssest in (StaDocuments)oResult.WholeModelR)
                            {
                                // R squared, adjusted R-squared
                                ssKfold.set_Value(j, OffsetNamesResult++, ssest.get_Value(1, 2));
                                ssKfold.set_Value(j, OffsetNamesResult++, ssest.get_Value(1, 3));
                                SelectedPDFvalue = ssest.get_Value(1, 9);
                                R2 = ssest.get_Value(1, 10);
                                AIC = ssest.get_Value(1, 11);
                                break;
                            }
                        }
                        foreach (Spreadsheet ssestTable in (StaDocuments)oResult.TestOfAllEffects)
                        {
                            double SSE = 0;
                            double SSM = 0;
                            double SSError = 0;
                            // Sums column 2 over every row except the last, the residual row; SST
                            // is declared outside this loop, so it keeps growing if more than one
                            // table is returned.
                            for (int i = 1; i < ssestTable.NumberOfCases; i++)
                            {
                                // DF of the effects
                                SST += ssestTable.get_Value(i, 2);
                            }
                            _Dictionary Dict = (_Dictionary)ssestTable.Window.Dictionary;
                            // DF of the Model
                            SSM = Convert.ToInt32(SST);
                            // DF del residual
                            SSE = Convert.ToInt32(ssestTable.get_Value(ssestTable.NumberOfCases, 2));
                            // N
                            SSE += SSM;
                            // SSE
                            SSError = ssestTable.get_Value(ssestTable.NumberOfCases, 1);
                            // Example: SSE=50, SSM=3, SSError=100 gives AIkAux = 50·ln 2 ≈ 34.66,
                            // AIC ≈ 34.66+6+50+2 = 92.66, AICC adds 2·4·5/45 ≈ 0.89 for 93.55, and
                            // SBC ≈ 34.66+3·ln 50 ≈ 46.40.
                            double AIkAux = SSE * Math.Log(SSError / SSE);
                            // AIC
                            double AIkCalc = AIkAux + 2 * SSM + SSE + 2;
                            ssKfold.set_Value(j, OffsetNamesResult++, AIkCalc);
                            // AICC
                            AIkCalc += Convert.ToDouble((2 * (SSM + 1) * (SSM + 2))) / Convert.ToDouble((SSE - SSM - 2));
                            ssKfold.set_Value(j, OffsetNamesResult++, AIkCalc);
                            // BIC
                            double Biggy = (SSE * SelectedPDFvalue ) / SSError;
                            ssKfold.set_Value(j, OffsetNamesResult++, AIkAux + 2 * (SSM + 2) * Biggy - 2* Biggy * Biggy);
                            // SBC
                            ssKfold.set_Value(j, OffsetNamesResult++, AIkAux + SSM * Math.Log(SSE));
                            object dfResult = null;
                            // The standard error slot is reserved before the lookup so later
                            // columns keep their positions even when the lookup throws and the
                            // slot stays empty.
                            int StdErrPosition = OffsetNamesResult++;
                            try
                            {
                                dfResult = "SSEST";
                                object strResult = null;
                                // Reads the "SSEST" entry from the effects table window's
                                // dictionary; any failure is swallowed.
                                dfResult = Dict.Get(ref dfResult, ref strResult);
                                ssKfold.set_Value(j, StdErrPosition, dfResult);
                            }
                            catch { }
                            // F statistic
                            ssKfold.set_Value(j, OffsetNamesResult++, R2);
                            // p-value of F
                            ssKfold.set_Value(j, OffsetNamesResult++, AIC);
                        }
                    }
                    // Each replica's analysis is kept alive until here and then released before
                    // the next sample is drawn.
                    GC.KeepAlive(anlReplica);
                    CleanupAnalysisObject(ref anlReplica);
                }
            }
            catch (Exception error)
            {
                // On any exception the message is shown and the result spreadsheet cleaned up; the
                // finally block then acts only if ssKfold is still non-null.
                System.Windows.MessageBox.Show(error.Message);
                CleanupSpreadsheetObject(ref ssKfold);
            }
            finally
            {
                if (ssKfold != null)
                {
                    // After a coefficient-length mismatch the coefficient columns and the last two
                    // columns are removed, then GetBootstrapCI processes what remains.
                    if (BootSampleError)
                    {
                        ssKfold.DeleteVariables(1, ItemsOfASingleReplicaBeforeCoeficients);
                        ssKfold.DeleteVariables(ssKfold.NumberOfVariables-1, ssKfold.NumberOfVariables);
                    }
                    GetBootstrapCI(Parameters, ref ssKfold);
                }
            }
        }

        /// <summary>
        /// Boosted Tree Analysis
        /// </summary>
        /// <param name="Parameters">Information about analysis</param>
        /// <param name="ssKfold">Result spreadsheet</param>
        private void RunBoostedTreeKfold(MainViewModel Parameters, ref Spreadsheet ssKfold)
        {
            int KfoldValidip = Convert.ToInt32(Parameters.Kfold);
            // Kfoldp is a percentage used below to set the share of sample rows marked 'v' by the
            // split formula.
            double Kfoldp = Convert.ToDouble(Parameters.Kfoldp);
            string MacroVarNames = string.Format("{0} {1} {2}",
                            VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                            VarFunc.VariableNamesToMacroString(sCat, Parameters.SS),
                            VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));

            ssKfold.Header.Value = String.Format("{0} {1}, {2} {3}",
                         KfoldValidip, SMBResource.ID_BOOTSTRAPHEADER1,
                         SMBResource.ID_BOOTSTRAPHEADER4, Parameters.SS.Name);
            ssKfold.InfoBox.Value = SMBResource.ID_RUN;
            int currentNumberOfVariables = ssKfold.NumberOfVariables;
            int iCont = 0;
            // colocar as continuas
            foreach (string cl in sCont)
            {
                // Each importance column is named predictor, newline, importance label; continuous
                // first, then categorical, matching the index arithmetic used when importance
                // values are written.
                ssKfold.AddVariables(string.Format("{0}\n{1}", sCont[iCont++], SMBResource.ID_IMPORTANCE), ssKfold.NumberOfVariables);
            }
            iCont = 0;
            foreach (string cl in sCat)
            {
                ssKfold.AddVariables(string.Format("{0}\n{1}", sCat[iCont++], SMBResource.ID_IMPORTANCE), ssKfold.NumberOfVariables);
            }
            ssKfold.DeleteVariables(1, currentNumberOfVariables);
            // The next two columns depend on model type: R² on training and testing for
            // regression, average squared error on training and testing otherwise; both types end
            // with the two risk-estimate columns.
            if (Parameters.BoostedTreeRegression)
            {
                ssKfold.AddVariables(SMBResource.ID_RSQUARED + " - " + SMBResource.ID_TRAINING, ssKfold.NumberOfVariables);
                ssKfold.AddVariables(SMBResource.ID_RSQUARED + " - " + SMBResource.ID_TESTING, ssKfold.NumberOfVariables);
            }
            else
            {
                ssKfold.AddVariables("Importance(Dev) - " + SMBResource.ID_TRAINING, ssKfold.NumberOfVariables);
                ssKfold.AddVariables("Importance(Dev) - " + SMBResource.ID_TESTING, ssKfold.NumberOfVariables);
            }
            ssKfold.AddVariables(SMBResource.ID_MISCRATE, ssKfold.NumberOfVariables);
            ssKfold.AddVariables(SMBResource.ID_STANDARDERROR, ssKfold.NumberOfVariables);

            if (KfoldValidip > 10)
            { // to add more cases
                ssKfold.AddCases(0, Math.Abs(KfoldValidip - ssKfold.NumberOfCases));
            }
            else if (KfoldValidip < 10)
            { // to delete cases
                ssKfold.DeleteCases(KfoldValidip + 1, ssKfold.NumberOfCases);
            }
            string SelectLine = "";
            // The number is formatted with the current culture, so 1 - Kfoldp/100 prints as "0,7"
            // where the decimal separator is a comma, and the argument separator switches to ';'
            // to keep the formula parseable. With Kfoldp = 30, rows whose Rnd(1) ≤ 0.7 get 'a' and
            // the rest 'v'.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                SelectLine = string.Format("=iif(Rnd(1)<={0};'a';'v')", 1.0 - Kfoldp / 100);
            else
                SelectLine = string.Format("=iif(Rnd(1)<={0},'a','v')", 1.0 - Kfoldp / 100);

            try
            { // to launch each replica
                for (int j = 1; j <= KfoldValidip && !Parameters.StopProcess; j++)
                {
                    Parameters.lableProgress = j;
                    // The sample is copied with CloneVirtual, and the split variable below is
                    // added to that copy.
                    Spreadsheet sTemp = ((Spreadsheet)Parameters.SS.get_SubsetRandomSamplingEx2(MacroVarNames, "", "", "", "",
                        RandomSamplingType.rsWithReplacement, 100, true, true, false, false, false)).CloneVirtual() as Spreadsheet;
                    // Logging is suspended while the split column is added and recalculated, and
                    // resumed before the analysis is created.
                    SuspendLogging bDoLog = new SuspendLogging(sTemp, "Creating result spreadsheet");
                    if (Kfoldp > 0.0f)
                    {
                        // Appends the real variable "RndVar" with SelectLine as its formula and
                        // recalculates just that last column so the 'a'/'v' labels exist before
                        // the analysis reads the sheet; with Kfoldp of 0 no split column is made.
                        sTemp.AddVariables("RndVar", sTemp.NumberOfVariables, 1,
                            VariableType.svReal, 8, -999999998, "General",
                            SelectLine);
                        sTemp.Recalculate(sTemp.NumberOfVariables);
                    }
                    bDoLog.ResumeLogging();
                    Analysis anlReplica = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.idGreatBoostedTrees, (InputSpreadsheet)sTemp);
                    BTreesStartup suBTree = (BTreesStartup)anlReplica.Dialog;
                    // The classification flag picks the tree type; any other setting runs boosted
                    // regression.
                    suBTree.TreeAnalysis = Parameters.BoostedTreeClassification ? TypeOfTreeAnalysis.kBoostedClassification : TypeOfTreeAnalysis.kBoostedRegression;
                    anlReplica.Run();

                    BTreesSpecification spSpec = (BTreesSpecification)anlReplica.Dialog;
                    VariablesString = string.Format("{0} | {1} | {2}",
                            VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, (InputSpreadsheet)sTemp),
                            VarFunc.VariableNamesToMacroString(sCat, (InputSpreadsheet)sTemp),
                            VarFunc.VariableNamesToMacroString(sCont, (InputSpreadsheet)sTemp));
                    // The specifications get the sample's case count along with the variable
                    // string; the second Run returning 1 counts as success.
                    VarFunc.SetBoostedTreeAnalysisOptions(ref spSpec, VariablesString, sTemp.NumberOfCases, Parameters);
                    if (anlReplica.Run() == 1)
                    {
                        int OffsetNamesResult = 0;
                        BTreesResults oResult = (BTreesResults)anlReplica.Dialog;

                        // Only the first importance spreadsheet is read. Each case name is looked
                        // up in sCont, otherwise in sCat shifted by sCont.Count, and +1 turns the
                        // zero-based index into a column number; with 3 continuous predictors the
                        // second categorical one goes to column 3+1+1 = 5.
                        foreach (Spreadsheet sImportance in (StaDocuments)oResult.SpreadsheetOfImportanceOfPredictors)
                        {
                            for (int i = 1; i <= sImportance.NumberOfCases; i++)
                            {
                                string cl = sImportance.get_CaseName(i);
                                OffsetNamesResult = sCont.IndexOf(cl);
                                if (OffsetNamesResult < 0)
                                {
                                    OffsetNamesResult = sCat.IndexOf(cl);
                                    OffsetNamesResult += sCont.Count;
                                }
                                OffsetNamesResult++;
                                ssKfold.set_Value(j, OffsetNamesResult, sImportance.get_Value(i, 2));
                            }
                            // The offset then points just past the importance block, taken as one
                            // column per importance row.
                            OffsetNamesResult = sImportance.NumberOfCases+1;
                            break;
                        }

                        if (Parameters.BoostedTreeRegression)
                        { // para los arboles de regresion se quiere el Rsquared
                            double[] staResult = new double[3];

                            // Selects training predictions, reads the first predicted-values
                            // spreadsheet and runs the goodness-of-fit routine, storing only
                            // staResult[0]; the testing pass repeats this after TestDataSet is
                            // set.
                            oResult.AnalysisDataSet = 1; // Training
                            InputSpreadsheet ssAnalysis = (oResult.PredictedValues as StaDocuments)[1] as Spreadsheet as InputSpreadsheet;
                            VarFunc.RunGoFResidualAnalysis(ref staResult, ssAnalysis, Parameters);
                            ssKfold.set_Value(j, OffsetNamesResult++, staResult[0]);

                            oResult.TestDataSet = 1; // Testing
                            ssAnalysis = (oResult.PredictedValues as StaDocuments)[1] as Spreadsheet as InputSpreadsheet;
                            VarFunc.RunGoFResidualAnalysis(ref staResult, ssAnalysis, Parameters);
                            ssKfold.set_Value(j, OffsetNamesResult++, staResult[0]);
                        }
                        else
                        {
                            // Both errors start at the missing-data value, so a null or failing
                            // result still writes a cell.
                            double AverageSquareError = Funcs.GetDefaultMD();
                            double AverageSquareErrorTest = Funcs.GetDefaultMD();
                            try
                            {
                                object ObjectResult = oResult.AverageSquaredErrorTrainData();
                                if (ObjectResult != null)
                                {
                                    // Takes the error at the model's tree count; the array is
                                    // zero-based, so with 200 trees the element at index 199 is
                                    // used.
                                    AverageSquareError = Convert.ToDouble(((System.Collections.IEnumerable)ObjectResult).Cast<object>().ToArray()[oResult.NumberOfTreesForModel - 1]);
                                }
                                ObjectResult = oResult.AverageSquaredErrorTestData();
                                if (ObjectResult != null)
                                {
                                    AverageSquareErrorTest = Convert.ToDouble(((System.Collections.IEnumerable)ObjectResult).Cast<object>().ToArray()[oResult.NumberOfTreesForModel - 1]);
                                }
                            }
                            catch { }
                            ssKfold.set_Value(j, OffsetNamesResult++, AverageSquareError);
                            ssKfold.set_Value(j, OffsetNamesResult++, AverageSquareErrorTest);
                        }
                        // Only the first risk-estimate spreadsheet is read: cells (1,1) and (1,2)
                        // fill the last two columns.
                        foreach (Spreadsheet sRiskEstimate in (StaDocuments)oResult.RiskEstimate)
                        {
                            ssKfold.set_Value(j, OffsetNamesResult++, sRiskEstimate.get_Value(1, 1));
                            ssKfold.set_Value(j, OffsetNamesResult++, sRiskEstimate.get_Value(1, 2));
                            break;
                        }
                    }
                    GC.KeepAlive(anlReplica);
                    CleanupAnalysisObject(ref anlReplica);
                }
            }
            catch (Exception error)
            {
                // Shows the message and cleans up the result sheet; this method has no finally
                // block, no BootSampleError handling and no GetBootstrapCI call.
                System.Windows.MessageBox.Show(error.Message);
                CleanupSpreadsheetObject(ref ssKfold);
            }
        }
    }
}
