/*
 * Builds a training-versus-testing comparison report from a fitted generalized linear model, and
 * computes leave-one-out (jackknife) re-estimates for Cox or linear regression. ValidationModel
 * reads the results held in pA. It switches those results between the analysis sample and the
 * cross-validation sample and pulls named statistics out of each result sheet's window dictionary
 * into a two-row table. That table, the ROC and lift graphs and the classification sheet are
 * routed together to output or to a workspace node. GetJackknifeEstimates excludes one case at a
 * time through the data sheet's selection condition, reruns the chosen analysis and writes one row
 * of coefficients and fit statistics per excluded case into ssJack.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    using ViewModels;
    using global::STATISTICA;
    using AlreRen.STATISTICA.NET.Include.Support;

    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Returns false only when pA is null; otherwise it returns true even if extraction fails,
        /// because failures are reported in the catch block. The cast of e to ViewModelEventArgs
        /// and of its Parameters to MainViewModel happens before the try, so a mismatched argument
        /// throws to the caller.
        /// </summary>
        public bool ValidationModel(EventArgs e)
        {
            if(pA == null)
            {
                return false;
            }

            // ss is the comparison table: columns 1 to 7 hold accuracy ratio, Gini, AUC, KS
            // statistic, KS p-value, HF statistic and HF p-value; row 1 is training and row 2 is
            // testing.
            Spreadsheet ss = new Spreadsheet();
            #region spreadsheet reults
            {
                MainViewModel _Param = (MainViewModel)((ViewModelEventArgs)e).Parameters;
                ss.Header.Value = Resources.StepwiseModelBuilder.SMBResource.ID_MODELCOMPARISON;
                ss.InfoBox.Value = Resources.StepwiseModelBuilder.SMBResource.ID_MODEL;

                #region (old header)
                // The accuracy ratio column is inserted after the sheet's default variables before
                // those defaults are deleted, so the sheet always keeps at least one variable; if
                // a new sheet has 10 variables, the new one lands at 11 and becomes column 1 after
                // deleting 1 to 10.
                int numberOfVariables = ss.NumberOfVariables;
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_ACCURACYRATIO, numberOfVariables, 1, Type.Missing, Type.Missing);
                ss.DeleteVariables(1, numberOfVariables);
                // Each later AddVariables inserts after the current last column, which fixes the
                // column numbers that the set_Value calls below rely on.
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_GINI, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_AUC, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_KSSTAT, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_KSPVALUE, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_HFSTATISTIC, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                ss.AddVariables(Resources.StepwiseModelBuilder.SMBResource.ID_HFPVALUE, ss.NumberOfVariables, 1, Type.Missing, Type.Missing);
                // Deleting cases 3 through the end leaves exactly the two rows named on the next
                // lines.
                ss.DeleteCases(3, ss.NumberOfCases);
                ss.set_CaseName(1, Resources.StepwiseModelBuilder.SMBResource.ID_TRAINING);
                ss.set_CaseName(2, Resources.StepwiseModelBuilder.SMBResource.ID_TESTING);
                #endregion
                // Both Somers' D values are kept for the accuracy ratio computed from the
                // classification sheet; they stay 0 if no parameter estimates document is
                // returned.
                double dTrainSomersD = 0, dTestSomersD = 0;

                // col gathers every output document, and the finally block adds ss last and routes
                // the collection as a single result.
                StaDocCollection col = new StaDocCollection();
                try
                {
                    #region SMB 2.3.9.2 result spreadsheet (old)
                    {
                        // Setting AnalysisSample or CrossValidationSample to 1 selects which
                        // sample the following result properties report on, so every read below
                        // depends on the most recent such assignment.
                        STAVGLZ.GLZResults doc2 = (STAVGLZ.GLZResults)pA.Dialog;
                        doc2.AnalysisSample = 1;
                        // Only the first parameter estimates document is read, because the loop
                        // breaks after one pass. Keys without "CV" fill row 1, and keys with "CV"
                        // fill row 2.
                        foreach(object sheet in (StaDocuments)doc2.ParameterEstimates)
                        {
                            DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet).Window.Dictionary;
                            // dict.Get takes both arguments by ref, so the same two locals are
                            // reused and indOpt is reset to null before every call.
                            object somersD = "SomersD";
                            object indOpt = null;
                            var ssd = dict.Get(ref somersD, ref indOpt);
                            dTrainSomersD = Convert.ToDouble(ssd);
                            ss.set_Value(1, 2, ssd);

                            somersD = "SomersDCV";
                            indOpt = null;
                            ssd = dict.Get(ref somersD, ref indOpt);
                            dTestSomersD = Convert.ToDouble(ssd);
                            ss.set_Value(2, 2, ssd);

                            somersD = "KS";
                            indOpt = null;
                            ssd = dict.Get(ref somersD, ref indOpt);
                            ss.set_Value(1, 4, ssd);

                            somersD = "KSP";
                            indOpt = null;
                            ssd = dict.Get(ref somersD, ref indOpt);
                            ss.set_Value(1, 5, ssd);

                            somersD = "KSCV";
                            indOpt = null;
                            ssd = dict.Get(ref somersD, ref indOpt);
                            ss.set_Value(2, 4, ssd);

                            somersD = "KSPCV";
                            indOpt = null;
                            ssd = dict.Get(ref somersD, ref indOpt);
                            ss.set_Value(2, 5, ssd);
                            break;
                        }

                        //Second section: ROC curve tables
                        object rocGraph = null;
                        object cvRocGraph = null;
                        // The first ROC document supplies the AUC for row 1. The second is kept as
                        // the graph, and the loop stops there; with fewer than two documents
                        // rocGraph stays null.
                        int count = 0;
                        foreach(object sheet in (StaDocuments)doc2.ROCCurve)
                        {
                            if (count == 0)
                            {
                                DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet).Window.Dictionary;
                                object temp_strObjectName = "AUC";
                                object indOpt = null;
                                var ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                ss.set_Value(1, 3, ssd);
                                count++;
                            }

                            else
                            {
                                rocGraph = sheet;
                                break;
                            }
                        }

                        // The same first/second split is repeated on the cross-validation sample
                        // to fill the testing AUC and cvRocGraph.
                        doc2.CrossValidationSample = 1;

                        count = 0;
                        foreach(object sheet2 in (StaDocuments)doc2.ROCCurve)
                        {
                            if (count == 0)
                            {
                                DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet2).Window.Dictionary;
                                object temp_strObjectName = "AUC";
                                object indOpt = null;
                                var ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                ss.set_Value(2, 3, ssd);
                                count++;
                            }
                            else
                            {
                                cvRocGraph = sheet2;
                                break;
                            }
                        }

                        // Both ROC graphs are passed to VarFunc.CopyPlot, but only rocGraph is
                        // added to the output.
                        VarFunc.CopyPlot(false, (SolteNor.Graph)cvRocGraph, (SolteNor.Graph)rocGraph, 1, true, true, false);

                        col.Add(rocGraph);
                    }
                    #endregion


                    #region Classification Table
                    {
                        // This block reads the dialog from pA again, so it does not depend on
                        // variables from the ROC block.
                        STAVGLZ.GLZResults doc2 = (STAVGLZ.GLZResults)pA.Dialog;

                        object Graph = null;
                        object CVGraph = null;
                        //Analysis:
                        doc2.AnalysisSample = 1;
                        // Only the first lift chart document of each sample is taken.
                        foreach(object sheet in (StaDocuments)doc2.LiftChart)
                        {
                            Graph = sheet;
                            break;
                        }
                        //Cross-Validation:
                        doc2.CrossValidationSample = 1;
                        foreach (object sheet in (StaDocuments)doc2.LiftChart)
                        {
                            CVGraph = sheet;
                            break;
                        }
                        //If both plots are available, do the comparison and
                        //then add the standard version of the plots
                        if ((Graph != null & CVGraph != null))
                        {
                            // The result of CopyPlot chooses the graph to keep: true adds the
                            // analysis graph, and false adds the cross-validation graph.
                            if (VarFunc.CopyPlot(true, (SolteNor.Graph)CVGraph, (SolteNor.Graph)Graph, 1, true, true, false))
                            {
                                col.Add(Graph);
                            }
                            else
                            {
                                col.Add(CVGraph);
                            }
                        }

                        #region Classification of Cases and Odds Ratio
                        doc2.AnalysisSample = 1;
                        {
                            // If the analysis sample has no classification document, sheet stays
                            // null and the next statement throws into the catch block.
                            Spreadsheet sheet = null;
                            foreach(Spreadsheet sheet2 in (StaDocuments)doc2.ClassificationOfCasesAndOddsRatio)
                            {
                                sheet = sheet2;
                                break;
                            }

                            STATISTICA.NET.Include.Support.SuspendLogging sl = new STATISTICA.NET.Include.Support.SuspendLogging(sheet, "Creating result spreadsheet");
                            int n;
                            double total = 0, sum = 0;
                            // n is the row whose case name, with formatting stripped, equals the
                            // selected good code; the other row is reached as n == 1 ? 2 : 1.
                            if (_Param.SelectedGood.CompareTo(sheet.StripFormatting(sheet.get_CaseName(1))) == 0)
                                n = 1;
                            else
                                n = 2;

                            // sum counts the good row's two class columns, and total adds the
                            // other row's two. The accuracy ratio is 100 * SomersD / (sum /
                            // total). For example, 300 + 100 = 400 good out of 1000 gives 0.4, and
                            // a Somers' D of 0.5 then gives 125.
                            sum = sheet.get_Value(n, 1) + sheet.get_Value(n, 2);
                            total = sum + sheet.get_Value(n == 1 ? 2 : 1, 1) + sheet.get_Value(n == 1 ? 2 : 1, 2);
                            // The ratio is skipped when either count is zero, which avoids
                            // dividing by zero, or when Somers' D equals the default missing-data
                            // value from Funcs.GetDefaultMD.
                            if (sum > 0 && total > 0 && dTrainSomersD != STATISTICA.NET.Include.Support.Funcs.GetDefaultMD())
                            {
                                ss.set_Value(1, 1, 100 * (dTrainSomersD / (sum / total)));
                            }

                            //Append some column names
                            sheet.AddVariables(
                                string.Format(@"{0} {1}-{2}", sheet.StripFormatting(sheet.get_VariableName(1)),
                                sheet.StripFormatting(sheet.get_VariableLongName(1)), Resources.StepwiseModelBuilder.SMBResource.ID_TESTING), 
                                sheet.NumberOfVariables, 1, Type.Missing, Type.Missing);
                            // The three appended columns are meant to become columns 4, 5 and 6,
                            // which the copy loop below writes to; this presumes the sheet starts
                            // with exactly three variables.
                            sheet.AddVariables(
                                string.Format(@"{0} {1}-{2}", sheet.StripFormatting(sheet.get_VariableName(2)), 
                                sheet.StripFormatting(sheet.get_VariableLongName(2)), Resources.StepwiseModelBuilder.SMBResource.ID_TESTING),
                                sheet.NumberOfVariables, 1, Type.Missing, Type.Missing);
                            sheet.AddVariables(
                                string.Format(@"{0} {1}-{2}",sheet.StripFormatting(sheet.get_VariableName(3)),
                                sheet.StripFormatting(sheet.get_VariableLongName(3)), Resources.StepwiseModelBuilder.SMBResource.ID_TESTING), 
                                sheet.NumberOfVariables, 1, Type.Missing, Type.Missing);

                            // The testing sheet reuses n from the analysis sheet, so both sheets
                            // must list the good code in the same row.
                            doc2.CrossValidationSample = 1;
                            foreach (Spreadsheet temp_Sheet in (StaDocuments)doc2.ClassificationOfCasesAndOddsRatio)
                            {
                                Spreadsheet sheet2 = temp_Sheet;
                                sum = sheet2.get_Value(n, 1) + sheet2.get_Value(n, 2);
                                total = sum + sheet2.get_Value(n == 1 ? 2 : 1, 1) + sheet2.get_Value(n == 1 ? 2 : 1, 2);
                                if ((sum > 0 & total > 0) && (dTestSomersD != STATISTICA.NET.Include.Support.Funcs.GetDefaultMD()))
                                {
                                    ss.set_Value(2, 1, 100 * (dTestSomersD / (sum / total)));
                                }

                                // Rows 1 and 2, columns 1 to 3 of the testing sheet are copied
                                // into columns 4 to 6 of the analysis sheet, so one sheet shows
                                // both samples side by side.
                                for (int c = 1; c < 3; c++)
                                {
                                    sheet.set_Value(c, 4, sheet2.get_Value(c, 1));
                                    sheet.set_Value(c, 5, sheet2.get_Value(c, 2));
                                    sheet.set_Value(c, 6, sheet2.get_Value(c, 3));
                                }
                                break;
                            }
                            // Only the analysis sheet, now holding both samples, is added to the
                            // output.
                            sheet.AutoFitVariables(true, true, false);
                            //We'll keep the new spreadsheet and place it in our viewer
                            col.Add(sheet);
                            sl.ResumeLogging();
                        }
                        #endregion

                        #region Goodness of Fit
                        doc2.AnalysisSample = 1;
                        StaDocuments sheets = (StaDocuments)doc2.GoodnessOfFit;
                        {
                            int n = 0;
                            // n counts the documents skipped, so the Hosmer-Lemeshow values are
                            // read from the third goodness-of-fit document; with fewer than three,
                            // columns 6 and 7 stay empty.
                            foreach (Spreadsheet sheet in sheets)
                            {
                                //First sheet has frequency table, we need the test section
                                if (n < 2) n++;
                                else
                                {
                                    DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet).Window.Dictionary;
                                    object temp_strObjectName = "HL";
                                    object indOpt = null;
                                    var ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                    ss.set_Value(1, 6, ssd);
                                    temp_strObjectName = "HLP";
                                    indOpt = null;
                                    ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                    ss.set_Value(1, 7, ssd);
                                    break;
                                }
                            }

                            // The same third document is read on the cross-validation sample to
                            // fill row 2.
                            doc2.CrossValidationSample = 1;
                            StaDocuments sheets2 = (StaDocuments)doc2.GoodnessOfFit;
                            n = 0;
                            foreach (Spreadsheet sheet in sheets2)
                            {
                                if (n < 2) n++;
                                else
                                {
                                    DICTIONARYLib._Dictionary dict = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet).Window.Dictionary;
                                    object temp_strObjectName = "HL";
                                    object indOpt = null;
                                    var ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                    ss.set_Value(2, 6, ssd);
                                    temp_strObjectName = "HLP";
                                    indOpt = null;
                                    ssd = dict.Get(ref temp_strObjectName, ref indOpt);
                                    ss.set_Value(2, 7, ssd);
                                    break;
                                }
                            }
                            // The results are switched back to the analysis sample, leaving pA as
                            // later code expects to find it.
                            doc2.AnalysisSample = 1;
                        }
                        #endregion

                    }
                    #endregion

                }
                catch(Exception er)
                {
                    // The message shows the resource text followed by the exception message, and
                    // then ss is cleaned up. The finally block routes output only if ss is still
                    // non-null after this cleanup.
                    MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_VALIDATIONFAILED + er.Message, "", MessageBoxButton.OK);
                    CleanupSpreadsheetObject(ref ss);
                }
                finally
                {
                    // The finally block runs after both success and failure, and the table is
                    // autofitted and added to col after all other documents.
                    if (ss != null)
                    {
                        ss.AutoFitCase();
                        ss.AutoFitVariables(true, true, false);
                        col.Add(ss);

                        // Without a workspace node, the collection is sent to application output
                        // under the model name and made visible; otherwise it is appended to that
                        // node's results.
                        if (_Param.m_WorkspaceNode == null)
                            _Param.App.RouteOutput2(col, _Param.StepwiseModelName, false,
                                                    Resources.StepwiseModelBuilder.SMBResource.ID_MODELRESULTS, false, false, Type.Missing, Type.Missing).Visible = true;
                        else
                            _Param.m_WorkspaceNode.m_Results.Add(col);

                        CleanupSpreadsheetObject(ref ss);
                    }
                }
            }
            #endregion
            // true means only that pA existed, not that every statistic was found.
            return true;
        }

        /// <summary>
        /// ssJack must already have at least NumberOfCases rows and enough columns for one estimate
        /// per parameter row plus the fit statistics, because values are written by index and no
        /// column is added here.
        /// </summary>
        private void GetJackknifeEstimates(MainViewModel Parameters, ref Spreadsheet ssJack)
        {
            int iRow;
            try
            {
                Analysis Analy;

                // Data-change warnings are switched off before any case is excluded, and the
                // selection condition is enabled so that ExcludeList takes effect.
                Parameters.ContainerAnalysis.WarnOnDataChange = false;
                Parameters.SS.SelectionCondition.Enabled = true;
                // Each pass excludes only case iRow, so every fit leaves out exactly one case, and
                // ssJack row iRow holds the estimates obtained without that case.
                for (iRow = 1; iRow <= Parameters.SS.NumberOfCases; iRow++)
                {
                    Parameters.lableProgress++;
                    Parameters.SS.SelectionCondition.ExcludeList = iRow.ToString();

                    #region return the Cox Regression
                    // Cox regression takes priority; linear regression runs only when
                    // CoxRegression is false, and when neither flag is set the cases are still
                    // looped over but nothing is written.
                    if (Parameters.CoxRegression)
                    {
                        Analy = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.STA_CoxProportionalHazardsAnalysis, Parameters.SS);
                        STACoxPH.CoxPHStartup sd2 = (STACoxPH.CoxPHStartup)Analy.Dialog;

                        // optCont is a column offset: when categorical predictors exist, estimates
                        // are read from column 2 of the parameter sheet instead of column 1.
                        var optCont = sCat.Count > 0 ? 1 : 0;

                        // VariablesString is shared state on the instance and is rebuilt on each
                        // pass as survival times | continuous | categorical | dependent | strata.
                        VariablesString = string.Format(@"{0} | {1} | {2} | {3} | {4}",
                        VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), Parameters.SS),
                        VarFunc.VariableNamesToMacroString(sCont, Parameters.SS),
                        VarFunc.VariableNamesToMacroString(sCat, Parameters.SS),
                        VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                        VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, Parameters.SS));

                        // stemp joins all predictors with " + ", and the Trim below removes the
                        // trailing separator. For example, continuous X1 and categorical G give
                        // "X1 + G + ", which becomes "X1 + G".
                        string stemp = "";
                        foreach (string s in sCont)
                            stemp = string.Format(@"{0}{1} + ", stemp, s);
                        foreach (string s in sCat)
                            stemp = string.Format(@"{0}{1} + ", stemp, s);

                        sd2.InputTypeSurvivalTime = 1;
                        sd2.set_Variables(VariablesString);
                        sd2.set_DesignEffects(stemp.Trim(new char[] { '+', ' ' }));

                        // Response codes are set only when a value is present, and strata codes
                        // "*" are set only when a strata variable is named.
                        if (Parameters.SelectedBad != null)
                            sd2.set_CodeForCompleteResponses(Parameters.SelectedBad);
                        if (Parameters.SelectedGood != null)
                            sd2.set_CodeForCensoredResponses(Parameters.SelectedGood);
                        if (!string.IsNullOrEmpty(Parameters.StrataVariable))
                            sd2.set_StrataCodes("*");

                        // Each chain applies the first flag that is true. Likelihood falls back to
                        // Efron and coding falls back to reference coding, but when no convergence
                        // flag is set, no convergence option is assigned.
                        if (Parameters.BreslowLikelihood) sd2.UseBreslowLikelihood = 1;
                        else if (Parameters.DiscreteLikelihood) sd2.UseDiscreteLikelihood = 1;
                        else sd2.UseEfronLikelihood = 1;

                        if (Parameters.SigmaRestrictedEffect) sd2.UseSigmaCoding = 1;
                        else if (Parameters.Overparameterized) sd2.UseOverParameterizedCoding = 1;
                        else sd2.UseReferenceCoding = 1;

                        if (Parameters.AbsoluteLikelihood) sd2.UseAbsoluteLikelihoodConvergence = 1;
                        else if (Parameters.RelativeLikelihood) sd2.UseRelativeLikelihoodConvergence = 1;
                        else if (Parameters.RelativeParameter) sd2.UseRelativeParameterConvergence = 1;
                        else if (Parameters.RelativeGradient) sd2.UseRelativeGradientConvergence = 1;

                        sd2.ModelBuildingAllEffects = 1;

                        sd2.NumberOfIterations = Parameters.NumberOfIterations;
                        sd2.ConvergenceCriterion = Parameters.ConvergenceCriterion;

                        // Results are read only when Run returns 1; otherwise the row for this
                        // case is left as it was.
                        if (Analy.Run() == 1)
                        {
                            STACoxPH.CoxPHResults doc2 = (STACoxPH.CoxPHResults)Analy.Dialog;


                            // Only the first parameter estimates document is used. When
                            // BootSampleError is set, the estimates are skipped and iCol stays 1,
                            // so the chi-square values start at column 1.
                            foreach (Spreadsheet sheet in (StaDocuments)doc2.ParameterEstimates)
                            {
                                int iCol = 1;
                                if (!BootSampleError)
                                {
                                    for (; iCol <= sheet.NumberOfCases; iCol++)
                                        ssJack.set_Value(iRow, iCol, sheet.get_Value(iCol, 1 + optCont));
                                }

                                foreach (Spreadsheet sheet2 in (StaDocuments)doc2.GoodnessOfFit)
                                {
                                    //Chi-Square statistics
                                    ssJack.set_Value(iRow, iCol++, sheet2.get_Value(4, 1));
                                    // Rows 4, 2, 1 and 3 of the first goodness-of-fit document are
                                    // written in that order into the next four columns.
                                    ssJack.set_Value(iRow, iCol++, sheet2.get_Value(2, 1));
                                    ssJack.set_Value(iRow, iCol++, sheet2.get_Value(1, 1));
                                    ssJack.set_Value(iRow, iCol++, sheet2.get_Value(3, 1));
                                    break;
                                }
                                break;
                            }
                        }
                        // GC.KeepAlive keeps Analy reachable until after its results have been
                        // read, and the analysis object is then cleaned up before the next case.
                        System.GC.KeepAlive(Analy);
                        CleanupAnalysisObject(ref Analy);
                    }
                    #endregion

                    #region return the Linear Regression
                    else if (Parameters.LinearRegression)
                    {
                        // Linear regression uses a two-stage dialog: startup options, then a first
                        // Run that yields the specification dialog, and a second Run that fits the
                        // model.
                        Analy = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.STA_MultipleRegressionAnalysis, Parameters.SS);

                        STAVGLM.GLMStartup sd2 = (STAVGLM.GLMStartup)Analy.Dialog;

                        // With case weights enabled, weighted moments and N-1 degrees of freedom
                        // are requested.
                        if (Parameters.SS.CaseWeight.Enabled)
                        {
                            sd2.WeightedMoments = 1;
                            sd2.DfEqualsNMinus1 = 1;
                        }
                        GC.KeepAlive(Parameters.SS);

                        // "Run dialog"
                        Analy.Run();

                        // "Run and specify model"
                        STAVGLM.GLMSpecifications sd3 = (STAVGLM.GLMSpecifications)Analy.Dialog;

                        // The variable order here is dependent | categorical | continuous, which
                        // differs from the Cox layout.
                        VariablesString = string.Format(@"{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                            VarFunc.VariableNamesToMacroString(sCat, Parameters.SS), VarFunc.VariableNamesToMacroString(sCont, Parameters.SS));

                        sd3.Variables = VariablesString;

                        // Sigma-restricted coding sets 1 and overparameterized coding sets 0;
                        // otherwise SigmaRestricted is left at the dialog's value.
                        if (Parameters.SigmaRestrictedEffect)
                            sd3.SigmaRestricted = 1;
                        else if (Parameters.Overparameterized)
                            sd3.SigmaRestricted = 0;

                        sd3.NoIntercept = Parameters.Nointercept ? 1 : 0;
                        sd3.SweepDelta = Parameters.SweepDelta;
                        sd3.InverseDelta = Parameters.InverseDelta;

                        if (Analy.Run() == 1)
                        {
                            STAVGLM.GLMResults doc2 = (STAVGLM.GLMResults)Analy.Dialog;

                            int iCol = 1;
                            double dbMSE = 0, dbAIC = 0, dbSBC = 0, dTotalSS = 0;
                            double sumResp = 0, resp, SSE, percentAdjR;

                            // The coefficient column is optCat + 1 + optCont. With categorical
                            // predictors and a comment column in position 3, it is column 2 + 1 +
                            // 1 = 4.
                            int optCat = sCat.Count > 0 ? 2 : 0;

                            // Every coefficients document is walked without a break, each
                            // appending its values after the previous ones.
                            foreach (Spreadsheet sheet2 in (StaDocuments)doc2.Coefficients)
                            {
                                int optCont = 0;
                                if (sheet2.get_VariableName(3).CompareTo(Resources.StepwiseModelBuilder.SMBResource.ID_MODELCOMMENT) == 0)
                                {
                                    optCont++;
                                }
                                //Parameters, Standard Errors
                                if (!BootSampleError)
                                {
                                    for (int c = 1; c <= sheet2.NumberOfCases; c++)
                                        ssJack.set_Value(iRow, iCol++, sheet2.get_Value(c, optCat + 1 + optCont));
                                }
                                foreach (Spreadsheet sheet in (StaDocuments)doc2.WholeModelR)
                                {
                                    // Row 1, columns 2 and 3 of the whole-model sheet are written
                                    // directly, while columns 9 to 11 are kept as dbMSE, dbAIC and
                                    // dbSBC for later columns.
                                    ssJack.set_Value(iRow, iCol++, sheet.get_Value(1, 2));
                                    ssJack.set_Value(iRow, iCol++, sheet.get_Value(1, 3));
                                    dbMSE = sheet.get_Value(1, 9);
                                    dbAIC = sheet.get_Value(1, 10);
                                    dbSBC = sheet.get_Value(1, 11);
                                    break;
                                }
                            }

                            foreach (Spreadsheet sheet2 in (StaDocuments)doc2.TestOfAllEffects)
                            {
                                {
                                    // dTotalSS sums column 2 over every row except the last and is
                                    // then used as df. nrow adds the last row's column 2, and resp
                                    // is the last row's column 1.
                                    for (int c = 1; c < sheet2.NumberOfCases; c++)
                                        dTotalSS = dTotalSS + sheet2.get_Value(c, 2);

                                    DICTIONARYLib._Dictionary dic = (DICTIONARYLib._Dictionary)((_Spreadsheet)sheet2).Window.Dictionary;
                                    int df = Convert.ToInt32(dTotalSS);
                                    int nrow = Convert.ToInt32(sheet2.get_Value(sheet2.NumberOfCases, 2));
                                    nrow = nrow + df;
                                    resp = sheet2.get_Value(sheet2.NumberOfCases, 1);   //SSError
                                    // SSE holds nrow * ln(resp / nrow). With df 3, last-row column
                                    // 2 of 96 (so nrow 99) and resp 198, it is 99 * ln 2 ≈ 68.62,
                                    // which gives percentAdjR ≈ 68.62 + 6 + 99 + 2 = 175.62.
                                    SSE = nrow * Math.Log(resp / nrow);
                                    percentAdjR = SSE + (2 * df) + nrow + 2;
                                    ssJack.set_Value(iRow, iCol++, percentAdjR);
                                    // This column adds 2(df+1)(df+2) / (nrow-df-2) to percentAdjR.
                                    // In the example above that is 40 / 94 ≈ 0.43, giving about
                                    // 176.05.
                                    ssJack.set_Value(iRow, iCol++, percentAdjR + ((Convert.ToDouble(2 * (df + 1) * (df + 2))) / Convert.ToDouble(nrow - df - 2)));
                                    sumResp = nrow * dbMSE / resp;
                                    // sumResp is nrow * dbMSE / resp, and the last computed column
                                    // is SSE + df * ln(nrow); in the example that is 68.62 + 3 *
                                    // 4.595 ≈ 82.41.
                                    ssJack.set_Value(iRow, iCol++, SSE + (2 * (df + 2) * sumResp) - (2 * sumResp * sumResp));
                                    ssJack.set_Value(iRow, iCol++, SSE + (df * Math.Log(nrow)));
                                    // A missing SSEST entry leaves its cell empty; the AIC and SBC
                                    // values keep their columns.
                                    int iSeeCol = iCol++;
                                    try
                                    {
                                        object indOpt9 = "SSEST";
                                        object indOpt = null;
                                        var ssd4 = dic.Get(ref indOpt9, ref indOpt);
                                        ssJack.set_Value(iRow, iSeeCol, ssd4);
                                    }
                                    catch
                                    {
                                    }
                                    ssJack.set_Value(iRow, iCol++, dbAIC);
                                    ssJack.set_Value(iRow, iCol++, dbSBC);
                                }
                            }
                        }
                        System.GC.KeepAlive(Analy);
                        CleanupAnalysisObject(ref Analy);
                    }
                    #endregion
                }
                // The finally block still runs after this return.
                return;
            }
            finally
            {
                // The selection condition is disabled whether the loop finishes or throws, so the
                // data sheet is not left filtered.
                Parameters.SS.SelectionCondition.Enabled = false;
            }
        }
    }
}
