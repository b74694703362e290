/*
 * Configures and runs a STATISTICA interactive trees CHAID regression analysis on a DataMiner
 * node's input, then gathers the result documents chosen in the stored parameters. Edit opens a
 * dialog on a copy of those parameters and keeps the edited copy only when the dialog returns
 * true. ExecuteModelBaseCHAIDRegression moves the analysis through three stages on the same Dialog
 * object: startup settings, a first Run, specification settings, a second Run, then reading the
 * results. Derived nodes supply the prediction method and tree analysis codes. In the successful
 * path the PMML report is read and passed to CreatePMMLNode whatever the PMML result flag says.
 */
using System;
using System.Linq;
using System.Windows;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using STATISTICA;
using STATISTICADataMiner;
using STAITrees;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// iTrees base class
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class ITreesCHAIDRegressionBase : DataMinerModelBase
    {
        #region Properties

        /// <summary>
        /// Typed view of the shared _Parameters field; the getter yields null when _Parameters
        /// holds another type, and ExecuteModelBaseCHAIDRegression dereferences it without a null
        /// check.
        /// </summary>
        private ViewModel.Nodes.ITrees.ItreesCHAIDRegression Parameters
        {
            get { return _Parameters as ViewModel.Nodes.ITrees.ItreesCHAIDRegression; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Builds a new default parameter object on every read, so callers never share one
        /// instance.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.ITrees.ItreesCHAIDRegression(); }
        }

        /// <summary>
        /// Fixed placement; the node always reports itself as an analysis node.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the view dialog
        /// </summary>
        /// <returns>The view dialog</returns>
        public virtual View.WindowBaseForNode getViewDialog()
        {
            // Virtual so derived nodes can return another window; Edit binds whatever is returned
            // to the copied parameters.
            return new View.ItreesCHAIDRegression();
        }

        /// <summary>
        /// Both out flags stay false unless the dialog is confirmed, so a cancelled dialog reports
        /// no changes and leaves Parameters untouched.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var control = new ViewModel.Nodes.ITrees.ItreesCHAIDRegression();
            if (Parameters != null)
                control = (Parameters as ViewModelMainBase).CreateCopy() as ViewModel.Nodes.ITrees.ItreesCHAIDRegression;
            // Binds the view model's commands to this node before the window is shown.
            control.WireCommands(this);
            var window = this.getViewDialog();
            window.DataContext = control;
            if (window.ShowDialog(HWNDParent, this) == true)
            {
                // Stores whatever the window's DataContext holds after confirmation, normally the
                // edited copy; if it is not of this type, Parameters becomes null.
                Parameters = window.DataContext as ViewModel.Nodes.ITrees.ItreesCHAIDRegression;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Runs the CHAID regression analysis and collects its results
        /// </summary>
        /// <param name="DataMiner">IDMNodeHelper</param>
        /// <param name="pThisNode">DataMinerNode</param>
        /// <param name="pResultsDocs">StaDocCollection</param>
        /// <param name="ppOutputData">InputDescriptor</param>
        /// <param name="pInputData">InputDescriptor</param>
        /// <param name="predictionMethod">int</param>
        /// <param name="treeAnalysis">int</param>
        protected void ExecuteModelBaseCHAIDRegression(IDMNodeHelper DataMiner, DataMinerNode pThisNode, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData, InputDescriptor pInputData, int predictionMethod, int treeAnalysis)
        {
            // Creates the advanced trees analysis on the input data; the cast result is used
            // without a null check.
            var analysis = pThisNode.Application.Analysis((AnalysisIdentifier)AnalysisIdentifiers.kAdvTrees, pInputData) as Analysis;

            // The same Dialog object is cast to a different interface at each stage: startup here,
            // specification after the first Run, results after the second, so the Run calls must
            // stay in this order.
            var startup = (ITreesStartup)analysis.Dialog;
            startup.PredictionMethod = predictionMethod;
            startup.TreeAnalysis = treeAnalysis;

            // This first Run moves the analysis from the startup stage to the specification stage.
            analysis.Run();

            // Stays null unless the output document type asks for predictor importance or
            // predicted values further down.
            ppOutputData = null;

            string variableString = null;
            // if Variable selections were not made on this dialog, we need to pass along the ones from the input descriptor
            bool userUpstreamVariableSelections = (pInputData != null && Parameters.Specifications.UsePreviousVariableSelection);

            // do we have continous dependent variables, therefore we need to pass only those
            if (pInputData.ContinuousDependentVariablesString != null && pInputData.ContinuousDependentVariablesString.Length > 0)
            {
                // The four slots are dependent | categorical predictors | continuous predictors |
                // counts. With upstream selection, the counts slot uses the input's counts
                // variable only when it is nonzero, e.g. 3 gives "... | 3"; a zero falls back to
                // the node's own fourth string.
                variableString = string.Format("{0} | {1} | {2} | {3}",
                    (userUpstreamVariableSelections ? pInputData.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString),
                    (userUpstreamVariableSelections ? pInputData.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString),
                    (userUpstreamVariableSelections ? pInputData.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString),
                    (userUpstreamVariableSelections && pInputData.get_CountsVariable() != 0 ?
                        pInputData.get_CountsVariable().ToString() :
                        Parameters.Specifications.FourthVariableString));
            }
            else
            {
                // Without continuous dependents on the input, the node's own four strings are used
                // even when UsePreviousVariableSelection is set.
                variableString = string.Format(
                    "{0} | {1} | {2} | {3}",
                    Parameters.Specifications.FirstVariableString,
                    Parameters.Specifications.SecondVariableString,
                    Parameters.Specifications.ThirdVariableString,
                    Parameters.Specifications.FourthVariableString);
            }

            // Proceeds when the input carries continuous dependents or the node's first variable
            // string is non-null; otherwise ThrowEFAIL is raised below.
            if ((pInputData.ContinuousDependentVariablesString != null && pInputData.ContinuousDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariableString != null)
            {
                // Specification Settings
                var specification = (ITreesSpecification)analysis.Dialog;
                // Variables are set before case weights and selection conditions, which are then
                // taken from upstream or from the node according to the same
                // UsePreviousVariableSelection flag.
                specification.set_Variables(variableString);

                CaseWeight(analysis, DataMiner, pThisNode, pInputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, pInputData, Parameters.SelectionConditions,
                    Parameters.Specifications.UsePreviousVariableSelection);

                if (Parameters.Specifications.SecondVariableCode != null && Parameters.Specifications.SecondVariableCode.Length > 0)
                {
                    // Factor codes are written only when non-empty, so the dialog's own codes
                    // remain otherwise.
                    specification.set_FactorCodes(Parameters.Specifications.SecondVariableCode);
                }

                // Special Case for ITrees in STATISTICA_DataMiner 
                // ITrees can not Handel a 0 in the Minimum-N to stop parameter. Therfore we undo the calculation done in
                // iTrees.dm and set the value to 1
                var minimumNToStop = (int)(pInputData.DataSource.NumberOfCases * Parameters.Specifications.MinimumNToStop / 100d);
                // MinimumNToStop is a percentage of the case count, truncated by the int cast.
                // With 150 cases and 0.5, 150 * 0.5 / 100 = 0.75 truncates to 0 and is raised to
                // 1; with 1000 cases and 5 the value is 50.
                if (minimumNToStop <= 0) { minimumNToStop = 1; }

                specification.MinimumNToStop = minimumNToStop;
                specification.MinimumChildNodeSizeToStop = Parameters.Specifications.MinimumChildNodeSizeToStop;
                specification.MaximumNumberOfNodes = Parameters.Specifications.MaximumNumberOfNodes;
                specification.MaximumNumberOfLevelsInTree = Parameters.Specifications.MaximumNumberOfLevelsInTree;
                specification.ProbabilityForMerging = Parameters.Specifications.ProbabilityForMerging;
                specification.ProbabilityForSplitting = Parameters.Specifications.ProbabilityForSplitting;

                // V-fold settings are written only when enabled; when disabled nothing is written,
                // so the dialog's existing value stays.
                if (Parameters.Specifications.UseVFoldCrossValidation)
                {
                    specification.UseVFoldCrossValidation = 1;
                    specification.SeedForVFoldCrossValidation = Parameters.Specifications.SeedForVFoldCrossValidation;
                    specification.VValueForVFoldCrossValidation = Parameters.Specifications.VValueForVFoldCrossValidation;
                }

                // With a test sample set, StatusOn chooses CrossValidationValue, otherwise
                // TestSampleDisplay is written to CrossValidation.
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                        specification.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    else
                        specification.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                }

                // The specification interface takes these switches as integers, so each bool is
                // mapped to 1 or 0.
                specification.BonferroniAdjustment = Parameters.Specifications.BonferroniAdjustment ? 1 : 0;
                specification.SplittingMergedCategories = Parameters.Specifications.SplittingMergedCategories ? 1 : 0;
                specification.AlwaysSelectSplitBasedOnMinimumP = Parameters.Specifications.AlwaysSelectSplitBasedOnMinimumP ? 1 : 0;

                // Interval settings apply only when continuous predictors are selected; with none,
                // neither interval property is touched.
                if (Parameters.Specifications.ThirdVariablesCount > 0)
                {
                    if (Parameters.Specifications.AutomaticIntervalsForContinuousPredictorsInEachNode)
                    {
                        specification.AutomaticIntervalsForContinuousPredictorsInEachNode = 1;
                    }
                    else
                    {
                        specification.AutomaticIntervalsForContinuousPredictorsInEachNode = 0;
                        // Manual intervals use the first element of the array that
                        // VariablesStringToArray returns for the continuous predictor string.
                        specification.IntervalsForContinuousPredictors =
                            VariablesStringToArray(Parameters.Specifications.ThirdVariableString)[0];
                    }
                }

                // Second Run; after it the Dialog object is read as the results interface.
                analysis.Run();


                var results = (ITreesResults)analysis.Dialog;

                // The three grow flags are independent, so several may run, in the order grow,
                // grow and prune, grow one level.
                if (Parameters.Results.GrowTree)
                {
                    results.GrowTree();
                }

                if (Parameters.Results.GrowAndPruneTree)
                {
                    results.GrowAndPruneTree();
                }

                if (Parameters.Results.GrowOneLevelOfTree)
                {
                    results.GrowOneLevelOfTree();
                }

                // Summary
                if (Parameters.Results.Summary)
                {
                    // Each enabled flag adds one document, so pResultsDocs holds them in the order
                    // of these checks.
                    pResultsDocs.Add(results.Summary);
                }

                // Tree Layout (Flowchart)
                if (Parameters.Results.TreeLayout)
                {
                    pResultsDocs.Add(results.TreeLayoutGraph);
                }

                // Scrollable Tree
                if (Parameters.Results.ScrollableTree)
                {
                    pResultsDocs.Add(results.ScrollableTreeGraph);
                }

                // Advanced Scrollable Tree
                if (Parameters.Results.AdvancedScrollableTree)
                {
                    pResultsDocs.Add(results.ScrollableTreeGraphWithDetails);
                }

                // Tree Structures
                if (Parameters.Results.TreeStructures)
                {
                    pResultsDocs.Add(results.TreeStructure);
                }

                // Terminal nodes
                if (Parameters.Results.TerminalNodes)
                {
                    pResultsDocs.Add(results.TerminalNodes);
                }

                // importance of predictors as both results and Output datasets
                if (Parameters.Results.PredictorImportance ||
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                {
                    // The spreadsheet is fetched once and shared between the downstream output and
                    // the results collection.
                    var oDocSpreadsheet = results.SpreadsheetOfImportanceOfPredictors;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                        ppOutputData = GenerateDownstreamDoc(oDocSpreadsheet);
                    if (Parameters.Results.PredictorImportance)
                        pResultsDocs.Add(oDocSpreadsheet);
                    oDocSpreadsheet = null;
                }

                // Importance Graph
                if (Parameters.Results.ImportanceGraph)
                {
                    pResultsDocs.Add(results.GraphOfImportanceOfPredictors);
                }

                // Risk Estimate
                if (Parameters.Results.RiskEstimate)
                {
                    pResultsDocs.Add(results.RiskEstimate);
                }

                // Tree Sequence
                if (Parameters.Results.GrowAndPruneTree && Parameters.Results.TreeSequence)
                {
                    // Tree sequence is added only when grow-and-prune was also requested, not for
                    // the other grow modes.
                    pResultsDocs.Add(results.TreeSequence);
                }

                // predictor statitics for all nodes
                if (Parameters.Results.PredictorStatisticsForAllNodes)
                {
                    pResultsDocs.Add(results.PredictorStatisticsForAllNodes);
                }

                // Upstream datasets
                try
                {
                    // Each dataset option is switched on only when its flag is set and the results
                    // dialog reports it enabled (value 1); disabled options are skipped silently.
                    if (Parameters.Results.SurrogateDataSet && results.IsSurrogateDataSetEnabled == 1)
                    {
                        results.SurrogateDataSet = 1;
                    }
                    if (Parameters.Results.AnalysisDataSet && results.IsAnalysisDataSetEnabled == 1)
                    {
                        results.AnalysisDataSet = 1;
                    }
                    if (Parameters.Results.TestDataSet && results.IsTestDataSetEnabled == 1)
                    {
                        results.TestDataSet = 1;
                    }
                    if (Parameters.Results.PredictionDataSet && results.IsPredictionDataSetEnabled == 1)
                    {
                        results.PredictionDataSet = 1;
                    }
                }
                catch
                {
                    // Rethrows the original exception unchanged, keeping its stack trace.
                    throw;
                }

                // Predicted values as both results and Output datasets
                if (Parameters.Results.PredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    bool bsavePredicted = false;
                    // Including extra variables needs both the flag and a non-null list; then
                    // ResultsVariables is set and SavePredicted is used instead of
                    // PredictedValues.
                    if (Parameters.Results.IncludeVariablesWithPredictions && Parameters.Results.ResultsVariablesList != null)
                    {
                        results.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                        bsavePredicted = true;
                    }

                    var oDocPredict = bsavePredicted ? results.SavePredicted : results.PredictedValues;
                    // Only the SavePredicted path renames its first spreadsheet (index 1 in the
                    // collection) to the resource title.
                    if (bsavePredicted && oDocPredict != null && oDocPredict is StaDocuments)
                    {
                        ((oDocPredict as StaDocuments)[1] as Spreadsheet).Name = AlreRen.DataMinerNodes.Model.Support.Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }

                    // The same predicted-values document can serve both as downstream output and
                    // as a result.
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        ppOutputData = GenerateDownstreamDoc(oDocPredict);

                    if (Parameters.Results.PredictedValues)
                        pResultsDocs.Add(oDocPredict);
                    oDocPredict = null;
                }

                // Histrogram of Residuals
                if (Parameters.Results.HistogramOfResiduals)
                {
                    pResultsDocs.Add(results.HistogramOfResidual);
                }

                // Graph of Observed vs Predicted
                if (Parameters.Results.ObservedVsPredicted)
                {
                    pResultsDocs.Add(results.GraphOfObservedAndPredicted);
                }

                // Graph of Observed vs Residuals
                if (Parameters.Results.ObservedVsResidual)
                {
                    pResultsDocs.Add(results.GraphOfObservedAndResidual);
                }

                // Graph of Predicted vs Residuals
                if (Parameters.Results.PredictedVsResidual)
                {
                    pResultsDocs.Add(results.GraphOfPredictedAndResidual);
                }

                // Probability Plot of Residuals
                if (Parameters.Results.ProbabilityPlotOfResiduals)
                {
                    pResultsDocs.Add(results.ProbabilityPlotOfResidual);
                }

                // Generate PMML
                if (Parameters.Results.PMML)
                {
                    // PMML 4.2 is a separate document with its own flag, independent of the
                    // standard PMML one.
                    pResultsDocs.Add(results.CodeGeneratorPMML);
                }
                if (Parameters.Results.PMML4_2)
                {
                    pResultsDocs.Add(results.CodeGeneratorPMML4_2);
                }

                // Code Generator Prediction output types
                if (Parameters.Results.CPP)
                {
                    pResultsDocs.Add(results.CodeGeneratorCLang);
                }
                if (Parameters.Results.CSharp)
                {
                    pResultsDocs.Add(results.CodeGeneratorCSharp);
                }
                if (Parameters.Results.Java)
                {
                    pResultsDocs.Add(results.CodeGeneratorJava);
                }
                if (Parameters.Results.JavaMapReduce)
                {
                    pResultsDocs.Add(results.CodeGeneratorJavaMapReduce);
                }
                if (Parameters.Results.SAS)
                {
                    pResultsDocs.Add(results.CodeGeneratorSAS);
                }
                if (Parameters.Results.SQLCSharp)
                {
                    pResultsDocs.Add(results.CodeGeneratorSQL);
                }
                if (Parameters.Results.SVB)
                {
                    pResultsDocs.Add(results.CodeGeneratorSVB);
                }
                if (Parameters.Results.UDF)
                {
                    pResultsDocs.Add(results.CodeGeneratorUDF);
                }
                if (Parameters.Results.TeraData)
                {
                    pResultsDocs.Add(results.CodeGeneratorTeradata);
                }

                // Prediction Rule
                if (Parameters.Results.Rules)
                {
                    pResultsDocs.Add(results.CodeGeneratorRules);
                }

                // Tree Brower
                if (Parameters.Results.TreeBrower)
                {
                    pResultsDocs.Add(results.TreeBrowser);
                }

                // Create the PMML Node
                // The PMML Doc is the first Report/Doc
                var pmmlReport = (results.CodeGeneratorPMML as StaDocuments)[1] as Report;
                // The PMML report is read whether or not the PMML flag is set; its first document
                // is taken as a Report and fully selected to obtain its text.
                pmmlReport.SelectAll();
                object pmmlString = pmmlReport.SelectionText;

                // The PMML text is passed by reference as an object.
                CreatePMMLNode(DataMiner, pThisNode, ref pmmlString);

                // PMML 4.2 is loaded only when the node is configured to generate the latest PMML.
                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                {
                    LoadPMML4_2(pThisNode, results.CodeGeneratorPMML4_2 as StaDocuments);
                }

                // Free Memory
                System.GC.Collect();
                // Release Object
                System.GC.WaitForPendingFinalizers();
            }
            else
            {
                // Reached when the input has no continuous dependents and the node's first
                // variable string is null.
                ThrowEFAIL(ContinuousDependentVariableExceptionMessage(pInputData));
            }
            // Do not allow the analysis to be garbage collected during the timeframe when the encapsulating .NET Dispose() method could dispose
            // of the analysis after execution but before all of the results or exceptions are handled and / or accessed.  A .NET Timer with a very
            // short tick interval (via the ApplicationFirstChanceException event), is still accessing the analysis and getting disposed soon after 
            // in the exception handling.
            System.GC.KeepAlive(analysis);
        }
        #endregion
    }
}
