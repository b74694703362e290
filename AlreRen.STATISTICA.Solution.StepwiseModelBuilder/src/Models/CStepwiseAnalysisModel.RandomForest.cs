/*
 * Runs a random forest analysis on the selected dependent and predictor variables, turns its
 * predictor-importance table into the stepwise entries held by this collection, and stores two fit
 * statistics on the view model. DoRandomForestStepwiseAnalysis moves the analysis through its
 * startup, specification and results dialogs, keeps it in pA and then calls
 * UpdateModelSummarySpreadsheetTree. That method reads risk estimates from pA and writes one block
 * of rows for the current step into ModelSummarySpreadsheet. Both methods share pA, Step and the
 * collection's entries, so the summary update relies on a run that has just refilled the
 * collection. At Step 1 the summary's columns and rows are reset; later steps append below them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using STARandomForest;
using STABTrees;
using TypeOfTreeAnalysis = STARandomForest.TypeOfTreeAnalysis;
using SRes = AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using STATISTICA;
using AnalysisIdEnum = STATISTICA.AnalysisIdentifier;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// On success the collection holds one entry per ranked predictor and Parameters.SomersD
        /// and Parameters.KSStat hold this run's statistics. On failure both are set to the default
        /// missing-data value and ModelRun is cleared.
        /// </summary>
        private void DoRandomForestStepwiseAnalysis(MainViewModel Parameters)
        {
            // Filled by the goodness-of-fit runs in the regression branch, which read only element
            // 0. The classification branch leaves it at zeros.
            double[] dStat = { 0, 0, 0 };
            Analysis A = Funcs.CreateAnalysisNoRecording(Parameters.App,
                                                         AnalysisIdEnum.IDC_STCTRLBTRANDOM_FOREST,
                                                         Parameters.SS);
            ((RandomForestStartup)A.Dialog).TreeAnalysis = Parameters.RandomForestClassification ? TypeOfTreeAnalysis.ClassificationForest
                                                                                                  : TypeOfTreeAnalysis.RegressionForest;
            // The first Run moves the analysis past the startup dialog, which is why Dialog is
            // cast to the specification type on the next line.
            A.Run();
            RandomForestSpecification galaxy = (RandomForestSpecification)A.Dialog;
            // Builds the variable list as "dependent | categorical | continuous" from the selected
            // dependent and the sCat and sCont name lists.
            VariablesString = $"{VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS)} | {VarFunc.VariableNamesToMacroString(sCat, Parameters.SS)} | {VarFunc.VariableNamesToMacroString(sCont, Parameters.SS)}";

            try
            {
                VarFunc.SetRandomForestAnalysisOptions(ref galaxy, VariablesString, Parameters.SS.NumberOfCases, Parameters);

                // Only a return value of 1 counts as a successful run; any other value takes the
                // wrong-model path below.
                if(A.Run() == 1)
                {
                    pA = A;

                    // Clearing first means the entries come only from this run and are not mixed
                    // with a previous step.
                    Clear();

                    RandomForestResults resultsSpec = (RandomForestResults)A.Dialog;

                    // Only the first importance spreadsheet is read; the break at the end of the
                    // body stops after it.
                    foreach (Spreadsheet rankSpreadsheet in (StaDocuments)resultsSpec.SpreadsheetOfImportanceOfPredictors)
                    {
                        Funcs.GetDefaultMD();

                        for (int i = 1; i <= rankSpreadsheet.NumberOfCases; ++i)
                        {
                            string name = rankSpreadsheet.StripFormatting(rankSpreadsheet.get_CaseName(i));

                            // Any name not found in sCont is treated as categorical, so a
                            // predictor missing from both lists still gets level 2.
                            int lvl = sCont.Contains(name) ? 0 : 2; // set level (continuous, categorical)
                            string eff = lvl == 2 ? SRes.ID_CATEGORICAL_PREDICTOR : SRes.ID_CONTINUOUS_PREDICTOR;

                            // Only the first index returned for the name is kept as the entry's
                            // variable number.
                            int[] inds = VarFunc.VariableNamesToVariableIndexes(name, Parameters.SS);

                            var StepRes = new CStepwiseAnalysis
                            {
                                m_iVarNo = inds[0],
                                m_sVarName = name,
                                m_sEffect = eff,
                                m_dVarRank = rankSpreadsheet.get_Value(i, 1), // get value of Variable Rank
                                m_dVarImportance = rankSpreadsheet.get_Value(i, 2), // get value of Variable Importance
                                m_iDF = 1,
                                m_iLev = lvl
                            };


                            Add(StepRes);
                        }

                        break;
                    }

                    // Row 1 and row 2 of the first risk-estimate spreadsheet become SomersD and
                    // KSStat. Because the catch is empty, a failure here keeps whatever values
                    // those properties already had.
                    if(Parameters.IsClassification)
                    {
                        try
                        {
                            foreach(Spreadsheet statSpreadsheet in resultsSpec.RiskEstimate as StaDocuments)
                            {
                                Parameters.SomersD = statSpreadsheet.get_Value(1, 1);
                                Parameters.KSStat = statSpreadsheet.get_Value(2, 1);

                                break;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // Selecting the analysis data set makes PredictedValues return training
                        // predictions. Element 0 of the goodness-of-fit result becomes SomersD.
                        resultsSpec.AnalysisDataSet = 1;
                        InputSpreadsheet resSp = ((resultsSpec.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                        VarFunc.RunGoFResidualAnalysis(ref dStat, resSp, Parameters);
                        Parameters.SomersD = dStat[0];

                        // The same steps are repeated on the test data set. The second call
                        // overwrites dStat, and its element 0 becomes KSStat.
                        resultsSpec.TestDataSet = 1;
                        resSp = ((resultsSpec.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
                        VarFunc.RunGoFResidualAnalysis(ref dStat, resSp, Parameters);
                        Parameters.KSStat = dStat[0];
                    }

                    UpdateModelSummarySpreadsheetTree(Parameters, dStat);
                }
                else
                {
                    // The same reset is done in the catch below, so both failure paths leave the
                    // statistics marked as missing and ModelRun false.
                    MessageBox.Show(SRes.ID_WRONGMODEL);
                    Parameters.SomersD = Parameters.KSStat = Funcs.GetDefaultMD();
                    ModelRun = false;
                }
            }
            catch(Exception exc)
            {
                MessageBox.Show(exc.Message);
                Parameters.SomersD = Parameters.KSStat = Funcs.GetDefaultMD();
                ModelRun = false;
            }
            finally
            {
                // Set in finally, so pA refers to this analysis even after a failed or throwing
                // run, not only a successful one.
                pA = A;
                GarbageCollect();
            }

            return;
        }

        /// <summary>
        /// Writes the current step into ModelSummarySpreadsheet: model statistics on the block's
        /// first row and one row per collection entry. Step 1 overwrites from case 1, and later
        /// steps append after the last case.
        /// </summary>
        private void UpdateModelSummarySpreadsheetTree(MainViewModel Parameters, double[] dStat)
        {
            int CaseNumber = 1;
            int VarCnt = Count;
            StaDocuments Comp = null;

            // Only the first step fixes the column layout. Boosted classification uses 7 columns,
            // other classification 6, and regression 8. Extra columns are deleted and missing ones
            // are added.
            if(Step == 1)
            {
                if(Parameters.IsClassification)
                {
                    int nCols = 7;
                    if(!Parameters.BoostedTreeClassification) nCols--;

                    if(ModelSummarySpreadsheet.NumberOfVariables > nCols)
                        ModelSummarySpreadsheet.DeleteVariables(nCols, ModelSummarySpreadsheet.NumberOfVariables);

                    if(ModelSummarySpreadsheet.NumberOfVariables < nCols)
                        ModelSummarySpreadsheet.AddVariables("", ModelSummarySpreadsheet.NumberOfVariables, nCols - ModelSummarySpreadsheet.NumberOfVariables,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value);
                }
                else
                {
                    if(ModelSummarySpreadsheet.NumberOfVariables > 8)
                        ModelSummarySpreadsheet.DeleteVariables(8, ModelSummarySpreadsheet.NumberOfVariables);

                    if(ModelSummarySpreadsheet.NumberOfVariables < 8)
                        ModelSummarySpreadsheet.AddVariables("", ModelSummarySpreadsheet.NumberOfVariables, 8 - ModelSummarySpreadsheet.NumberOfVariables,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value,
                                                             Missing.Value);
                }

                // Column 1 holds the variable name, so headers start at column 2 with rank and
                // importance.
                ModelSummarySpreadsheet.set_VariableName(2, SRes.ID_VARIABLERANK);
                ModelSummarySpreadsheet.set_VariableName(3, SRes.ID_VARIMPORTANCE);

                if(Parameters.IsClassification)
                {
                    // With boosting, the headers run 4 deviance importance, 5 and 6 training and
                    // testing misclassification, and 7 comment. Without it, everything shifts left
                    // by one to end at column 6.
                    int iCol = 4;
                    if(Parameters.BoostedTreeClassification)
                    {
                        ModelSummarySpreadsheet.set_VariableName(iCol++, SRes.ID_DEVIMPORTANCE);
                    }

                    ModelSummarySpreadsheet.set_VariableName(iCol++, $"{SRes.ID_MISCRATE} {SRes.ID_TRAINING}");
                    ModelSummarySpreadsheet.set_VariableName(iCol++, $"{SRes.ID_MISCRATE} {SRes.ID_TESTING}");
                    ModelSummarySpreadsheet.set_VariableName(iCol++, SRes.ID_MODELCOMMENT);
                }
                else
                {
                    ModelSummarySpreadsheet.set_VariableName(4, $"{SRes.ID_RSQUARED} {SRes.ID_TRAINING}");
                    ModelSummarySpreadsheet.set_VariableName(5, $"{SRes.ID_RSQUARED} {SRes.ID_TESTING}");
                    ModelSummarySpreadsheet.set_VariableName(6, $"{SRes.ID_MISCRATE} {SRes.ID_TRAINING}");
                    ModelSummarySpreadsheet.set_VariableName(7, $"{SRes.ID_MISCRATE} {SRes.ID_TESTING}");

                    ModelSummarySpreadsheet.set_VariableName(8, SRes.ID_MODELCOMMENT);
                }
            }
            try
            {
                // Risk estimates come from the random forest results when either forest type is
                // selected, otherwise from the boosted-trees results held in pA.
                if(Parameters.RandomForestClassification || Parameters.RandomForestRegression)
                {
                    Comp = (StaDocuments)(pA.Dialog as RandomForestResults).RiskEstimate;
                }
                else
                {
                    Comp = (StaDocuments)(pA.Dialog as BTreesResults).RiskEstimate;
                }

                // Only the first risk-estimate spreadsheet is used; the loop breaks after one
                // pass.
                foreach(Spreadsheet stat in Comp)
                {
                    if(Step == 1)
                    {
                        // Step 1 makes the sheet exactly VarCnt + 1 cases long. For example, with
                        // VarCnt = 3 and 2 existing cases, 2 cases are added to reach 4; with 6
                        // existing cases, cases 5 to 6 are deleted.
                        if(ModelSummarySpreadsheet.NumberOfCases <= VarCnt)
                        {
                            ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases,
                                                             VarCnt - ModelSummarySpreadsheet.NumberOfCases + 1);
                        }
                        else if(ModelSummarySpreadsheet.NumberOfCases > VarCnt + 1)
                        {
                            ModelSummarySpreadsheet.DeleteCases(VarCnt + 2, ModelSummarySpreadsheet.NumberOfCases);
                        }
                    }
                    else
                    {
                        // Later steps start a new block of VarCnt + 1 cases right after the
                        // current last case.
                        CaseNumber = ModelSummarySpreadsheet.NumberOfCases + 1;
                        ModelSummarySpreadsheet.AddCases(ModelSummarySpreadsheet.NumberOfCases, VarCnt + 1);
                    }

                    ModelSummarySpreadsheet.set_CaseHeight(ModelSummarySpreadsheet.NumberOfCases, 0.02);
                    ModelSummarySpreadsheet.set_CaseName(CaseNumber, $"{Step}");
                    // Column 4 gets SomersD first. Risk-estimate values written below can
                    // overwrite it, depending on the branch.
                    ModelSummarySpreadsheet.set_Value(CaseNumber, 4, Parameters.SomersD);
                    if(Parameters.IsClassification)
                    {
                        // Risk-estimate rows 1 and 2 go to the training and testing
                        // misclassification columns: 5 and 6 with boosting, 4 and 5 without.
                        int iCol = 5;
                        if(!Parameters.BoostedTreeClassification)
                        {
                            iCol--;
                        }

                        ModelSummarySpreadsheet.set_Value(CaseNumber, iCol++, stat.get_Value(1, 1));
                        ModelSummarySpreadsheet.set_Value(CaseNumber, iCol++, stat.get_Value(2, 1));
                    }
                    else
                    {
                        ModelSummarySpreadsheet.set_Value(CaseNumber, 5, Parameters.KSStat);
                        ModelSummarySpreadsheet.set_Value(CaseNumber, 6, stat.get_Value(1, 1));
                        ModelSummarySpreadsheet.set_Value(CaseNumber, 7, stat.get_Value(2, 1));
                    }
                    // The model comment always goes into the last column, whatever layout was
                    // chosen above.
                    ModelSummarySpreadsheet.set_Value(CaseNumber, ModelSummarySpreadsheet.NumberOfVariables, Parameters.ModelComment);

                    // Each entry fills one case starting at the block's first row. The case after
                    // it is named with a blank, so with 3 entries rows 2 to 4 get blank names and
                    // row 4 stays empty as a separator.
                    foreach(var entry in this)
                    {
                        ModelSummarySpreadsheet.set_Value(CaseNumber, 2, entry.m_dVarRank);
                        ModelSummarySpreadsheet.set_Value(CaseNumber, 3, entry.m_dVarImportance);
                        ModelSummarySpreadsheet.set_Value(CaseNumber++, 1, entry.m_sVarName);

                        ModelSummarySpreadsheet.set_CaseName(CaseNumber, " ");
                    }

                    break;
                }

                // Step advances only when the whole update succeeded. An exception skips this
                // line, so the next call reuses the same step number.
                Step++;
            }
            catch(Exception)
            {
                GarbageCollect();
            }
        }
    }
}
