/*
 * Configures and runs a classification-tree analysis as a data-miner node, with the tree settings
 * edited in a modal dialog and kept in a typed parameters object. Edit shows a copy of the current
 * parameters and keeps it only when the dialog returns true. ExecuteModelBase takes the single
 * input descriptor, steps the analysis through three dialog stages by calling Run twice, and
 * copies each parameter onto the specification dialog. It then grows the tree, adds each requested
 * result document to the results collection, and may hand one document downstream. PMML taken from
 * the results is always loaded onto the node.
 */
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
    using Statistica = global::STATISTICA;
    /// <summary>
    /// The Guid here and the string returned by CLSID name the same class, so a change to one must
    /// be made in both.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a0ea-3d45-11d4-9ff4-00c04fa0d540")]
    public class ItreesCRTClassification : DataMinerModelBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        /// <summary>
        /// Typed view of the shared _Parameters field kept by the base class; the getter casts, so
        /// it throws InvalidCastException if _Parameters holds any other parameters type.
        /// </summary>
        ViewModel.Nodes.ITrees.ItreesCRTClassification Parameters
        {
            get { return (ViewModel.Nodes.ITrees.ItreesCRTClassification)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default parameters object on every read, so callers never share one
        /// instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.ITrees.ItreesCRTClassification(); }
        }

        public string CLSID
        {
            get { return "{c9e2a0ea-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Both out flags stay false unless the user confirms the dialog, and both become true
        /// together on confirmation.
        /// </summary>
        protected override void Edit(
            out bool bChangesMade,
            out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves the stored Parameters untouched; with
            // no stored parameters the defaults are edited instead.
            var newParameters = new ViewModel.Nodes.ITrees.ItreesCRTClassification();
            if (Parameters != null)
                newParameters = (ViewModel.Nodes.ITrees.ItreesCRTClassification)Parameters.CreateCopy();
            newParameters.WireCommands(this);

            var nodeForm = new View.ItreesCRTClassification();
            nodeForm.DataContext = newParameters;
            // ShowDialog returns a nullable bool, and only an explicit true counts as
            // confirmation.
            var resultsDlg = nodeForm.ShowDialog(HWNDParent, this);
            if (resultsDlg.HasValue && resultsDlg.Value == true)
            {
                // The confirmed copy is read back from the form's DataContext rather than from
                // newParameters.
                Parameters = (ViewModel.Nodes.ITrees.ItreesCRTClassification)nodeForm.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// ppOutputData stays null unless the chosen output document type is predictor importance
        /// or predicted values and that branch runs.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, Statistica.StaDocCollection pResultsDocs, out Statistica.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // COM passes the inputs as an untyped object, and single- and multi-dimensional arrays
            // both have System.Array as their base type; anything else returns with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;

            Statistica.InputDescriptor inputDescriptor = null;
            // Only exactly one input yields a descriptor; for any other count inputDescriptor
            // stays null.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (Statistica.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            var specifications = Parameters.Specifications;
            var results = Parameters.Results;

            // The analysis is created on the input descriptor, and its Dialog object changes as
            // each Run advances it to the next stage.
            Statistica.Analysis analysis = pThisNode.Application.Analysis(Statistica.AnalysisIdentifier.TreeClassificationAnalysis, inputDescriptor);

            STAITrees.ITreesStartup treesStartup = (STAITrees.ITreesStartup)analysis.Dialog;
            // The startup dialog gets fixed settings whatever the node parameters hold.
            treesStartup.PredictionMethod = 0;
            treesStartup.TreeAnalysis = 0;

            // The first Run leaves the startup stage, and after it Dialog is cast to the
            // specification interface.
            analysis.Run();

            // The four variable lists are joined with " | " in first-to-fourth order; a null list
            // formats as empty, so "A", null, "C", "D" gives "A |  | C | D".
            string variablesString = string.Format("{0} | {1} | {2} | {3}",
                specifications.FirstVariableString,
                specifications.SecondVariableString,
                specifications.ThirdVariableString,
                specifications.FourthVariableString);
            // Configuration goes ahead when the input names at least one categorical dependent
            // variable or the parameters give a first variable list; otherwise the else branch
            // raises a failure that describes the input.
            if (((inputDescriptor).CategoricalDependentVariablesString != null && (inputDescriptor).CategoricalDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariableString != null)
            {
                STAITrees.ITreesSpecification dialog = (STAITrees.ITreesSpecification)analysis.Dialog;
                dialog.UseDepenendtVariableAsOrdinalDependent = Parameters.Specifications.UseDependentAsOrdinal ? 1 : 0;
                // Case weights and selection conditions are applied to the analysis before the
                // variable list is set.
                CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                dialog.set_Variables(variablesString);
                // Factor and response codes are sent only when non-empty, so otherwise the dialog
                // keeps its own codes.
                if (specifications.SecondVariableCode != null && specifications.SecondVariableCode.Length > 0)
                    dialog.set_FactorCodes(specifications.SecondVariableCode);

                if (specifications.FirstVariableCode != null && specifications.FirstVariableCode.Length > 0)
                    dialog.set_ResponseCodes(specifications.FirstVariableCode);

                // MinimumNToStop is stored as a percentage of cases and truncated toward zero,
                // e.g. 250 cases at 2 gives 5, while 30 cases at 1 gives 0.3, which truncates to
                // 0.
                int minimumN = (int)(inputDescriptor.DataSource.NumberOfCases * Parameters.Specifications.MinimumNToStop / 100.0);
                // A count of zero or less is raised to 1, so a small data set or a zero percentage
                // still gives a usable stopping size.
                if (minimumN <= 0) minimumN = 1;
                dialog.MinimumNToStop = minimumN;
                dialog.MinimumChildNodeSizeToStop = Parameters.Specifications.MinimumChildNodeSizeToStop;
                dialog.MaximumNumberOfNodes = Parameters.Specifications.MaximumNumberOfNodes;
                dialog.MaximumNumberOfLevelsInTree = Parameters.Specifications.MaximumNumberOfLevelsInTree;

                // FractionOfObjectToStop is sent only with FACT-style stopping, and
                // StandardErrorRule further down only without it, so the dialog gets one stopping
                // setting or the other.
                if (Parameters.Specifications.FACTStyleDirectStopping)
                {
                    dialog.FACTStyleDirectStopping = 1;
                    dialog.FractionOfObjectToStop = Parameters.Specifications.FractionOfObjectToStop;
                }
                else
                {
                    dialog.FACTStyleDirectStopping = 0;
                }

                if (Parameters.Specifications.PruneOnMisclassificationError)
                {
                    dialog.PruneOnMisclassificationError = 1;
                }
                else
                {
                    dialog.PruneOnMisclassificationError = 0;
                }

                if (Parameters.Specifications.PruneOnDeviance)
                {
                    dialog.PruneOnDeviance = 1;
                }
                else
                {
                    dialog.PruneOnDeviance = 0;
                }

                if (Parameters.Specifications.EqualMisclassificationCost)
                {
                    dialog.EqualMisclassificationCost = 1;
                }
                else
                {
                    dialog.EqualMisclassificationCost = 0;
                }

                if (Parameters.Specifications.UseEstimatedPriors)
                {
                    dialog.UseEstimatedPriors = 1;
                }
                else
                {
                    dialog.UseEstimatedPriors = 0;
                }

                if (Parameters.Specifications.UseEqualPriors)
                {
                    dialog.UseEqualPriors = 1;
                }
                else
                {
                    dialog.UseEqualPriors = 0;
                }

                // With user-defined costs the cost string is normalized against the first variable
                // list and its response codes before it reaches the dialog; when this flag is off
                // the dialog's user-cost flag is never assigned here.
                if (Parameters.Specifications.UseUserDefinedMisclassificationCost)
                {
                    dialog.UseUserDefinedMisclassificationCost = 1;

                    string misclassificationCost = Parameters.Specifications.UserDefinedMisclassificationCost;
                    string normalizedMisclassificationCost = NormalizeMisclassificationCostStr(specifications.FirstVariableString, specifications.FirstVariableCode, misclassificationCost, false);
                    dialog.set_UserDefinedMisclassificationCost(normalizedMisclassificationCost);
                }

                // The user-prior flag is set to 1 even when no prior values are given, and in that
                // case the dialog keeps whatever priors it already holds.
                if (Parameters.Specifications.UseUserSpecifiedPriors)
                {
                    dialog.UseUserSpecifiedPriors = 1;
                    if (Parameters.Specifications.UserSpecifiedPriors != null)
                    {
                        // The dialog takes an object array, so each double is boxed into its own
                        // element of a new array of the same length.
                        object[] tempList = new object[(Parameters.Specifications.UserSpecifiedPriors as double[]).Length];
                        (Parameters.Specifications.UserSpecifiedPriors as double[]).CopyTo(tempList, 0);
                        dialog.UserSpecifiedPriors = tempList;
                    }
                }
                if (Parameters.Specifications.UseGiniMeasure)
                {
                    dialog.UseGiniMeasure = 1;
                }
                else
                {
                    dialog.UseGiniMeasure = 0;
                }
                if (Parameters.Specifications.UseChiSquareMeasure)
                {
                    dialog.UseChiSquareMeasure = 1;
                }
                else
                {
                    dialog.UseChiSquareMeasure = 0;
                }
                if (Parameters.Specifications.UseGSquareMeasure)
                {
                    dialog.UseGSquareMeasure = 1;
                }
                else
                {
                    dialog.UseGSquareMeasure = 0;
                }



                if (Parameters.Specifications.EqualMisclassificationCost)
                {
                    dialog.EqualMisclassificationCost = 1;
                }
                else
                {
                    dialog.EqualMisclassificationCost = 0;
                }

                if (Parameters.Specifications.UseEstimatedPriors)
                {
                    dialog.UseEstimatedPriors = 1;
                }
                else
                {
                    dialog.UseEstimatedPriors = 0;
                }

                if (Parameters.Specifications.UseEqualPriors)
                {
                    dialog.UseEqualPriors = 1;
                }
                else
                {
                    dialog.UseEqualPriors = 0;
                }

                if (Parameters.Specifications.UseVFoldCrossValidation)
                {
                    dialog.UseVFoldCrossValidation = 1;
                    dialog.SeedForVFoldCrossValidation = Parameters.Specifications.SeedForVFoldCrossValidation;
                    dialog.VValueForVFoldCrossValidation = Parameters.Specifications.VValueForVFoldCrossValidation;
                    // CrossValidateTreeSequence is only ever set to 1 here; when the option is off
                    // the dialog keeps its current value.
                    if (Parameters.Specifications.CrossValidateTreeSequence)
                    {
                        dialog.CrossValidateTreeSequence = 1;
                    }
                }
                else
                {
                    dialog.UseVFoldCrossValidation = 0;
                }

                if (!Parameters.Specifications.FACTStyleDirectStopping)
                {
                    dialog.StandardErrorRule = (double)Parameters.Specifications.StandardErrorRule;
                }

                // With a test-sample setting present, StatusOn chooses between the
                // cross-validation value and the test-sample display value for the same dialog
                // property.
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                    {
                        dialog.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    }
                    else
                    {
                        dialog.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                    }
                }

                dialog.NumberOfSurrogates = Parameters.Specifications.NumberOfSurrogates;
                // Sensitivity-analysis data collection is always switched off whatever the
                // parameters say.
                dialog.CollectSensitivityAnalysisData = 0;

                // The second Run turns the specification into results, after which Dialog is cast
                // to the results interface.
                analysis.Run();

                STAITrees.ITreesResults treesResults = (STAITrees.ITreesResults)analysis.Dialog;
                // The three growing options are separate checks, so when several are set they all
                // run in this order.
                if (Parameters.Results.GrowTree)
                {
                    treesResults.GrowTree();
                }

                if (Parameters.Results.GrowAndPruneTree)
                {
                    treesResults.GrowAndPruneTree();
                }

                if (Parameters.Results.GrowOneLevelOfTree)
                {
                    treesResults.GrowOneLevelOfTree();
                }

                // Each enabled result flag adds its document to pResultsDocs in the order checked
                // here, which sets the order of the output documents.
                if (Parameters.Results.Summary)
                {
                    pResultsDocs.Add(treesResults.Summary);
                }

                if (Parameters.Results.TreeLayout)
                {
                    pResultsDocs.Add(treesResults.TreeLayoutGraph);
                }

                if (Parameters.Results.ScrollableTree)
                {
                    pResultsDocs.Add(treesResults.ScrollableTreeGraph);
                }

                if (Parameters.Results.AdvancedScrollableTree)
                {
                    pResultsDocs.Add(treesResults.ScrollableTreeGraphWithDetails);
                }

                if (Parameters.Results.TreeStructures)
                {
                    pResultsDocs.Add(treesResults.TreeStructure);
                }

                if (Parameters.Results.TerminalNodes)
                {
                    pResultsDocs.Add(treesResults.TerminalNodes);
                }

                // The importance spreadsheet is fetched when it is shown or when it is the
                // downstream output type, so a document can feed downstream without being added to
                // the results.
                if (Parameters.Results.PredictorImportance || ((DataMiningViewModelMainBase)Parameters).OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                {
                    object io_pDoc = treesResults.SpreadsheetOfImportanceOfPredictors;
                    if (((DataMiningViewModelMainBase)Parameters).OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(io_pDoc);
                    }
                    if (Parameters.Results.PredictorImportance)
                    {
                        pResultsDocs.Add(io_pDoc);
                    }
                    io_pDoc = null;
                }

                if (Parameters.Results.ImportanceGraph)
                {
                    pResultsDocs.Add(treesResults.GraphOfImportanceOfPredictors);
                }

                if (Parameters.Results.RiskEstimate)
                {
                    pResultsDocs.Add(treesResults.RiskEstimate);
                }

                // The tree sequence is added only when the grow-and-prune option was requested
                // too.
                if (Parameters.Results.GrowAndPruneTree && Parameters.Results.TreeSequence)
                {
                    pResultsDocs.Add(treesResults.TreeSequence);
                }

                if (Parameters.Results.PredictorStatisticsForAllNodes)
                {
                    pResultsDocs.Add(treesResults.PredictorStatisticsForAllNodes);
                }

                try
                {
                    // Each output data set is turned on only when its flag is set and the results
                    // dialog reports that data set as enabled with the value 1.
                    if (Parameters.Results.SurrogateDataSet && treesResults.IsSurrogateDataSetEnabled == 1)
                    {
                        treesResults.SurrogateDataSet = 1;
                    }

                    if (Parameters.Results.AnalysisDataSet && treesResults.IsAnalysisDataSetEnabled == 1)
                    {
                        treesResults.AnalysisDataSet = 1;
                    }

                    if (Parameters.Results.TestDataSet && treesResults.IsTestDataSetEnabled == 1)
                    {
                        treesResults.TestDataSet = 1;
                    }

                    if (Parameters.Results.PredictionDataSet && treesResults.IsPredictionDataSetEnabled == 1)
                    {
                        treesResults.PredictionDataSet = 1;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // The predicted-versus-observed table requires either the analysis or the test
                // data set flag as well as its own flag.
                if (Parameters.Results.AnalysisDataSet || Parameters.Results.TestDataSet)
                {
                    if (Parameters.Results.PredictedVsObservedByClasses)
                    {
                        pResultsDocs.Add(treesResults.PredictedVsObservedByClasses);
                    }
                }

                if (Parameters.Results.Priors)
                {
                    pResultsDocs.Add(treesResults.Priors);
                }

                if (Parameters.Results.AdjustedPriors)
                {
                    pResultsDocs.Add(treesResults.AdjustedPriors);
                }

                if (Parameters.Results.MisclassificationCostMatrix)
                {
                    pResultsDocs.Add(treesResults.MisclassificationCostMatrix);

                }

                // The same fetch-then-route pattern as for predictor importance: the document can
                // go downstream, into the results, or both.
                if (Parameters.Results.PredictedValues || ((DataMiningViewModelMainBase)Parameters).OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    bool bResultsVariables = false;
                    // With extra variables requested and a list present, the names are turned into
                    // a macro string and SavePredicted is read instead of PredictedValues.
                    if (Parameters.Results.IncludeVariablesWithPredictions && Parameters.Results.ResultsVariablesList != null)
                    {
                        treesResults.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                        bResultsVariables = true;
                    }
                    object io_pDoc = bResultsVariables ? treesResults.SavePredicted : treesResults.PredictedValues;
                    // Only the SavePredicted path renames its first spreadsheet, using index 1
                    // since the document collection starts at 1.
                    if (bResultsVariables && io_pDoc != null && io_pDoc is Statistica.StaDocuments)
                    {
                        ((io_pDoc as Statistica.StaDocuments)[1] as Statistica.Spreadsheet).Name = Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }
                    if (((DataMiningViewModelMainBase)Parameters).OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(io_pDoc);
                    }
                    if (Parameters.Results.PredictedValues)
                    {
                        pResultsDocs.Add(io_pDoc);
                    }
                    io_pDoc = null;
                }

                // Each code generator document is added only when its own flag is set.
                if (Parameters.Results.PMML)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorPMML);
                }

                if (Parameters.Results.PMML4_2)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorPMML4_2);
                }

                if (Parameters.Results.CPP)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorCLang);
                }

                if (Parameters.Results.CSharp)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorCSharp);
                }

                if (Parameters.Results.Java)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorJava);
                }

                if (Parameters.Results.JavaMapReduce)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorJavaMapReduce);
                }

                if (Parameters.Results.SAS)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorSAS);
                }

                if (Parameters.Results.SQLCSharp)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorSQL);
                }

                if (Parameters.Results.SVB)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorSVB);
                }

                if (Parameters.Results.UDF)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorUDF);
                }

                if (Parameters.Results.TeraData)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorTeradata);
                }

                if (Parameters.Results.Rules)
                {
                    pResultsDocs.Add(treesResults.CodeGeneratorRules);
                }

                if (Parameters.Results.TreeBrower)
                {
                    pResultsDocs.Add(treesResults.TreeBrowser);
                }

                // The PMML report is read from the results even when the PMML flag is off, since
                // the node's PMML is always built from it.
                Statistica.Report report = (Statistica.Report)((Statistica.StaDocuments)treesResults.CodeGeneratorPMML)[1];
                report.SelectAll();

                // Selecting all of the report first makes SelectionText return its full text,
                // which is passed to CreatePMMLNode.
                object xmlstr = report.SelectionText;
                CreatePMMLNode(DataMiner, pThisNode, ref xmlstr, null);

                // PMML 4.2 is loaded onto the node only when GenerateLatestPMMLOnThePMMLNode
                // returns true for it.
                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                {
                    LoadPMML4_2(pThisNode, (Statistica.StaDocuments)treesResults.CodeGeneratorPMML4_2, null);
                }
                // Forcing a collection and waiting for finalizers lets the runtime wrappers of the
                // COM objects used above release their references before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
                ThrowEFAIL(CategoricalDependentVariableExceptionMessage(inputDescriptor));

            // Keeps the analysis object reachable until here, so the forced collection above
            // cannot finalize its wrapper while the analysis may still be in use.
            GC.KeepAlive(analysis);
        }

        /// <summary>
        /// Always reports analysis placement, and being virtual lets a derived node return another
        /// value.
        /// </summary>
        public virtual DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
    }
}
