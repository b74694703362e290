/*
 * Builds the output documents for a finished stepwise model and delivers them either to a new
 * output window or to a workspace node. StepwiseResults reads the MainViewModel carried in the
 * event arguments, casts the analysis held in pA to a results dialog chosen by the model's
 * analysis kind, and uses the requested results flag to decide which spreadsheets, graphs or
 * reports to read from it. Documents accumulate in one collection, and a finally block routes that
 * collection whatever happened inside the switch, then forces a garbage collection. Each summary
 * branch calls SetSummaryOptions immediately before reading ModelSummarySpreadsheet.
 */
using System;
using System.Collections.ObjectModel;
//STATISTICA.Core.Interop
using STATISTICA;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.NET.Include;
using Support = AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
//STATISTICA.Analysis.Interop
using STAVGLM; //General Linear Model Specific classes
using STAVGLZ; //BRC Specific classes
using STARandomForest;
using STABTrees;
using STACoxPH; //CoxPH Specific classes

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis>
    {
        #region ResultConstruction

        /// <summary>
        /// Returns false only when no analysis is held in pA. Every path that gets past the casts
        /// returns true, including the unsupported default and any run where an exception was
        /// swallowed. The argument must be a ViewModelEventArgs whose Parameters is a
        /// MainViewModel, or the casts throw.
        /// </summary>
        public bool StepwiseResults(EventArgs e)
        {

            // Checked before the casts, so a missing analysis returns without touching the event
            // arguments or routing any output.
            if (this.pA == null)
            {
                return false;
            }

            // These casts sit outside the try, so a wrong argument type propagates to the caller
            // instead of being swallowed by the catch below.
            MainViewModel mainViewModel = (MainViewModel)((ViewModelEventArgs)e).Parameters;
            // Every branch below only adds to this collection, and the finally block hands it off,
            // so documents added before a failure are still delivered.
            StaDocCollection osd = new StaDocCollectionClass();

            try
            {
                // The outer switch picks the results dialog type by analysis kind and the inner
                // switches pick documents by result flag; a flag a kind does not handle adds
                // nothing, and the empty collection is still routed.
                switch (mainViewModel.SMBAnalysisIdentifier)
                {
                    case StepwiseAnalysisIdentifier.scLogisticRegression:
                        //No PMML Support
                        #region Results

                        GLZResults LogisticRegressionResults = (this.pA as Analysis).Dialog as GLZResults;

                        // Flags other than these four add nothing for logistic regression.
                        switch (mainViewModel.Result)
                        {
                            case VarFunc.ResultsFlag.Correlations:
                                osd.Add(LogisticRegressionResults.EstimatedCorrelations);
                                break;
                            case VarFunc.ResultsFlag.Covariance:
                                osd.Add(LogisticRegressionResults.EstimatedVariancesCovariances);
                                break;
                            case VarFunc.ResultsFlag.Summary:
                                SetSummaryOptions();

                                osd.Add(ModelSummarySpreadsheet);
                                // The break inside the loop means only the first spreadsheet of
                                // the parameter estimates collection is added; an empty collection
                                // adds none.
                                foreach (Spreadsheet ss in (StaDocuments)LogisticRegressionResults.ParameterEstimates)
                                {
                                    osd.Add(ss);
                                    break;
                                }
                                break;
                            case VarFunc.ResultsFlag.Graphs:
                                // All four graphs share one try, so if one fails, those before it
                                // stay in the collection, those after it are skipped, and the user
                                // sees the unavailable-result message.
                                try
                                {
                                    osd.Add(LogisticRegressionResults.LiftChart);
                                    osd.Add(LogisticRegressionResults.ScatterplotOfObservedVsResiduals);
                                    osd.Add(LogisticRegressionResults.NormalProbabilityPlotOfResiduals);
                                    osd.Add(LogisticRegressionResults.ROCCurve);
                                }
                                catch (Exception)
                                {
                                    System.Windows.MessageBox.Show(SMBResource.ID_RESULTUNAVAILABLE);
                                }
                                break;
                        }

                        break;

                        #endregion

                    case StepwiseAnalysisIdentifier.scCoxRegression:
                        //No PMML Support
                        #region Results

                        CoxPHResults CoxPHRegressionResults = (this.pA as Analysis).Dialog as CoxPHResults;

                        switch (mainViewModel.Result)
                        {
                            // K-fold and validation requests add nothing for Cox regression,
                            // leaving the collection empty.
                            case VarFunc.ResultsFlag.Kfold:
                                break;

                            case VarFunc.ResultsFlag.Validation:
                                break;

                            case VarFunc.ResultsFlag.Covariance:
                                osd.Add(CoxPHRegressionResults.CovarianceMatrix);
                                break;

                            case VarFunc.ResultsFlag.Correlations:
                                osd.Add(CoxPHRegressionResults.CorrelationMatrix);
                                break;

                            // Each Make call uses the X and Y selections set on the dialog just
                            // before it, so the order of these setters and reads decides what each
                            // graph shows: a scatterplot of the first pair, a histogram after X
                            // changes, the PH test plots, then a second scatterplot with X set to
                            // Time.
                            case VarFunc.ResultsFlag.Graphs:
                                CoxPHRegressionResults.MarkByStatus = (int)CoxPHMarkByStatusType.cpm_None;
                                CoxPHRegressionResults.set_SelectedItemX("Case number");
                                CoxPHRegressionResults.set_SelectedItemY("2");
                                Object obj1 = CoxPHRegressionResults.MakeXYScatterplot;
                                osd.Add(obj1);
                                CoxPHRegressionResults.set_SelectedItemX("2");
                                osd.Add(CoxPHRegressionResults.MakeXHistogram);
                                osd.Add(CoxPHRegressionResults.PHTestPlots);
                                CoxPHRegressionResults.set_SelectedItemX("Time");
                                CoxPHRegressionResults.set_SelectedItemY("1");
                                osd.Add(CoxPHRegressionResults.MakeXYScatterplot);
                                break;

                            case VarFunc.ResultsFlag.Summary:
                                SetSummaryOptions();
                                osd.Add(ModelSummarySpreadsheet);
                                osd.Add(CoxPHRegressionResults.ParameterEstimates);
                                // Only the first true option in this order is written to the
                                // dialog; options not chosen are not written here, so they keep
                                // whatever value the dialog already holds. The transform is set
                                // before PHTest is read so the test uses it.
                                if (mainViewModel.PHTestIdentityTransform)
                                {
                                    CoxPHRegressionResults.PHTestIdentityTransform = 1;
                                }
                                else if (mainViewModel.PHTestKMTransform)
                                {
                                    CoxPHRegressionResults.PHTestKMTransform = 1;
                                }
                                else if (mainViewModel.PHTestLogTransform)
                                {
                                    CoxPHRegressionResults.PHTestLogTransform = 1;
                                }
                                else if (mainViewModel.PHTestRankTransform)
                                {
                                    CoxPHRegressionResults.PHTestRankTransform = 1;
                                }
                                osd.Add(CoxPHRegressionResults.PHTest);
                                break;

                            case VarFunc.ResultsFlag.SurvivalPlot:

                                // Set before the survivor and hazard options so the plot read at
                                // the end of this case uses this confidence level.
                                CoxPHRegressionResults.ConfidenceLevel = mainViewModel.ConfLevel;

                                if (mainViewModel.SurvivorFunction)
                                {
                                    try
                                    {
                                        // Covariate patterns are pushed to the dialog only when
                                        // the view model already has values and a redo was
                                        // requested; clearing SurvivalPlotRedo stops the same
                                        // values being pushed again on the next request. Failures
                                        // here are ignored and the plot is still built.
                                        if (mainViewModel.SpecifyCovariateValues != null && mainViewModel.SurvivalPlotRedo)
                                        {
                                            CoxPHRegressionResults.NumberOfCovariatePatterns = mainViewModel.NumberOfCovariatePatterns;
                                            CoxPHRegressionResults.set_SpecifyCovariateValues(mainViewModel.SpecifyCovariateValues);
                                            mainViewModel.SurvivalPlotRedo = false;
                                        }
                                    }
                                    catch { }

                                    CoxPHRegressionResults.ComputeSurvivorFunction = 1;

                                    // Breslow wins when set; otherwise Kaplan-Meier is written,
                                    // even if neither was chosen in the view model.
                                    if (mainViewModel.Breslow)
                                    {
                                        CoxPHRegressionResults.SurvivorTypeBreslow = 1;
                                    }
                                    else
                                    {
                                        CoxPHRegressionResults.SurvivorTypeKaplanMeier = 1;
                                    }

                                    if (mainViewModel.PlotAddConfidenceInterval)
                                    {
                                        CoxPHRegressionResults.ComputeSurvivorCI = 1;

                                        // Log is checked first, then normal; when neither is set
                                        // the log-log interval type is used.
                                        if (mainViewModel.Log)
                                        {
                                            CoxPHRegressionResults.SurvivorCITypeLog = 1;
                                        }
                                        else if (mainViewModel.Normal)
                                        {
                                            CoxPHRegressionResults.SurvivorCITypeNormal = 1;
                                        }
                                        else
                                        {
                                            CoxPHRegressionResults.SurvivorCITypeLogLog = 1;
                                        }
                                    }
                                    else
                                    {
                                        CoxPHRegressionResults.ComputeSurvivorCI = 0;
                                    }
                                }
                                else
                                {
                                    CoxPHRegressionResults.ComputeSurvivorFunction = 0;
                                }

                                // The cumulative hazard is set independently of the survivor
                                // function, so both, one or neither may be computed for the same
                                // plot.
                                if (mainViewModel.CumulativeHazard)
                                {
                                    CoxPHRegressionResults.ComputeCumulativeHazardFunction = 1;

                                    if (mainViewModel.AddConfidenceInterval)
                                    {
                                        CoxPHRegressionResults.ComputeCumulativeHazardCI = 1;
                                    }
                                    else
                                    {
                                        CoxPHRegressionResults.ComputeCumulativeHazardCI = 0;
                                    }
                                }
                                else
                                {
                                    CoxPHRegressionResults.ComputeCumulativeHazardFunction = 0;
                                }

                                try
                                {
                                    osd.Add(CoxPHRegressionResults.SurvivalCumulativeHazardPlot);

                                    // On the first request the view model has no covariate values,
                                    // so it is seeded from the dialog after the plot is built;
                                    // later edits plus SurvivalPlotRedo send them back through the
                                    // block above. If the plot read fails, nothing is seeded.
                                    if (mainViewModel.SpecifyCovariateValues == null)
                                    {
                                        mainViewModel.SpecifyCovariateValues = CoxPHRegressionResults.get_SpecifyCovariateValues();
                                    }
                                }
                                catch { }                             

                                break;
                        }

                        break;

                        #endregion

                    case StepwiseAnalysisIdentifier.scLinearRegression:

                        #region Results

                        GLMResults LinearRegressionResults = (this.pA as Analysis).Dialog as GLMResults;

                        switch (mainViewModel.Result)
                        {
                            // Each linear regression document is read in its own try, so one
                            // unavailable result does not keep the others out of the collection.
                            case VarFunc.ResultsFlag.Covariance:
                                try
                                {
                                    osd.Add(LinearRegressionResults.Covariances);
                                }
                                catch { }
                                break;
                            case VarFunc.ResultsFlag.Summary:
                                SetSummaryOptions();

                                osd.Add(ModelSummarySpreadsheet);
                                osd.Add(LinearRegressionResults.Coefficients);
                                break;
                            case VarFunc.ResultsFlag.Graphs:
                                try
                                {
                                    osd.Add(LinearRegressionResults.NormalProbabilityPlotOfResiduals);
                                }
                                catch { }

                                try
                                {
                                    osd.Add(LinearRegressionResults.ScatterplotOfObservedVsResiduals);
                                }
                                catch { }

                                try
                                {
                                    osd.Add(LinearRegressionResults.ScatterplotOfObservedVsPredicted);
                                }
                                catch { }

                                break;


                            case VarFunc.ResultsFlag.Correlations:
                                try
                                {
                                    osd.Add(LinearRegressionResults.Correlations);
                                }
                                catch { }

                                try
                                {
                                    osd.Add(LinearRegressionResults.PartialCorrelations);
                                }
                                catch { }
                                break;
                        }
                        break;
                    #endregion

                    // These four kinds share one block. The dialog type is chosen from the view
                    // model's random forest flags, not from which identifier matched, so anything
                    // not flagged as random forest is read as boosted trees results.
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                    case StepwiseAnalysisIdentifier.scRandomForestRegression:
                    case StepwiseAnalysisIdentifier.scRandomForestClassification:
                        #region Results

                        switch (mainViewModel.Result)
                        {
                            // Variable importance and risk reads have no local try, so a failure
                            // jumps to the outer catch and only documents already collected are
                            // routed.
                            case VarFunc.ResultsFlag.VarImportancePlot:

                                if (mainViewModel.RandomForestClassification || mainViewModel.RandomForestRegression)
                                {
                                    osd.Add((pA.Dialog as RandomForestResults).GraphOfImportanceOfPredictors);
                                }
                                else
                                {
                                    osd.Add((pA.Dialog as BTreesResults).GraphOfImportanceOfPredictors);
                                }
                                break;

                            case VarFunc.ResultsFlag.Risk:
                                if (mainViewModel.RandomForestClassification || mainViewModel.RandomForestRegression)
                                {
                                    osd.Add((pA.Dialog as RandomForestResults).RiskEstimate);
                                }
                                else
                                {
                                    osd.Add((pA.Dialog as BTreesResults).RiskEstimate);
                                }
                                break;

                            case VarFunc.ResultsFlag.Summary:
                                // Holds the PMML documents from the code generator; only the
                                // classification branch below reads them.
                                StaDocuments sds = null;

                                SetSummaryOptions();

                                osd.Add(ModelSummarySpreadsheet);

                                if (mainViewModel.RandomForestClassification || mainViewModel.RandomForestRegression)
                                {
                                    //PMML CODE
                                    sds = (pA.Dialog as RandomForestResults).CodeGeneratorPMML as StaDocuments;
                                    //PMML CODE
                                    osd.Add((pA.Dialog as RandomForestResults).SpreadsheetOfImportanceOfPredictors);
                                }
                                else
                                {
                                    osd.Add((pA.Dialog as BTreesResults).SpreadsheetOfImportanceOfPredictors);
                                    //PMML CODE
                                    sds = (pA.Dialog as BTreesResults).CodeGeneratorPMML as StaDocuments;
                                }

                                // For classification, the PMML report at index 1 is selected in
                                // full and its text is loaded as the model of a validation
                                // analysis created without recording on mainViewModel.SS, and that
                                // analysis's confusion matrix is added. Failures inside that
                                // analysis are ignored, but the report lookup and SelectAll sit
                                // outside the inner try and fall to the outer catch.
                                if (mainViewModel.IsClassification)
                                {
                                    Report RapidPMMLReport = sds[1] as Report;
                                    RapidPMMLReport.SelectAll();
                                    //PMML CODE!!
                                    //Apply to the Confusion matrix
                                    try
                                    {
                                        STARapidDeployment.RAPStartup RapidConfusionDialog = Support.Funcs.CreateAnalysisNoRecording(mainViewModel.App, AnalysisIdentifier.scRAPD_Validation, mainViewModel.SS).Dialog as STARapidDeployment.RAPStartup;
                                        RapidConfusionDialog.VariableSelectionViaPMML = (int)STARapidDeployment.VSelectionViaPMML.RVIPMML_YES;
                                        RapidConfusionDialog.set_LoadModels(RapidPMMLReport.SelectionText);
                                        osd.Add(RapidConfusionDialog.ConfusionMatrix);
                                    }
                                    catch { }
                                }
                                break;

                            // Summary and lift chart share one try, so if the summary read fails
                            // the lift chart is skipped too.
                            case VarFunc.ResultsFlag.Graphs:


                                if (mainViewModel.RandomForestClassification || mainViewModel.RandomForestRegression)
                                {
                                    try
                                    {
                                        osd.Add((pA.Dialog as RandomForestResults).Summary);
                                        osd.Add((pA.Dialog as RandomForestResults).LiftChart);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        osd.Add((pA.Dialog as BTreesResults).Summary);
                                        osd.Add((pA.Dialog as BTreesResults).LiftChart);
                                    }
                                    catch { }
                                }

                                break;
                        }
                        break;

                    #endregion

                    // Returning here still runs the finally block, which routes the still-empty
                    // collection before true is returned.
                    default:
                        //Not a supported Analysis. Let the model handle it.
                        return true;

                }
            }
            catch { }
            finally
            {
                // Without a workspace node, the collection goes to a new output document named
                // after the stepwise model and is made visible; with one, it is added to that
                // node's results instead.
                if (mainViewModel.m_WorkspaceNode == null)
                {
                    //Add output to a new document if not added to workspace
                    ApplicationOutput s = mainViewModel.App.RouteOutput2(osd,                        
                        mainViewModel.StepwiseModelName,
                        false,
                        SMBResource.ID_MODELRESULTS,
                        false,
                        false,
                        Type.Missing, Type.Missing);
                    s.Visible = true;
                }
                else
                {
                    //Add to workspace node
                    mainViewModel.m_WorkspaceNode.m_Results.Add(osd);
                }

                // Forces a collection and waits for finalizers so objects dropped during this call
                // are finalized before the method returns; this runs on every path that entered
                // the try.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }

            // Also reached after a swallowed exception, so true does not mean every requested
            // document was produced.
            return true;

        }
        #endregion
    }
}
