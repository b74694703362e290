/*
 * A data-miner node that fits a regression tree through the STATISTICA automation objects and
 * publishes the chosen outputs. Edit shows a WPF dialog bound to a copy of the node's parameters
 * and stores that copy back only when the dialog returns true. ExecuteModelBase reads those stored
 * parameters and walks the analysis through three dialog stages: startup codes, then Run to the
 * specification page, then the copied settings and a second Run to the results page. It then adds
 * each requested result document to pResultsDocs and, when the output type asks for it, sets
 * ppOutputData to a downstream document. Last, it builds a PMML node from the PMML code generator
 * report.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using STATISTICA;
using STATISTICADataMiner;

using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;

#endregion

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid here and the string returned by CLSID are the same value and must be changed
    /// together. ClassInterfaceType.None exposes only the implemented interfaces to COM, with no
    /// generated class interface.
    /// </summary>
    [Guid("c9e2a0f1-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ItreesCRTRegression : DataMinerModelBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        #region  Properties & constructor

        /// <summary>
        /// The getter casts the base-class _Parameters field to the tree view-model type, so a
        /// stored object of any other type throws InvalidCastException on read.
        /// </summary>
        private ViewModel.Nodes.ITrees.ItreesCRTRegression Parameters
        {
            get { return (ViewModel.Nodes.ITrees.ItreesCRTRegression) _Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each read builds a new default parameter object, so callers never share an instance
        /// through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.ITrees.ItreesCRTRegression(); }
        }

        /// <summary>
        /// Returns the Guid attribute's value in registry form, with braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a0f1-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Edits a copy so that a cancelled dialog leaves Parameters untouched; both out flags are
        /// set only on confirmation.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var soEdit = new ViewModel.Nodes.ITrees.ItreesCRTRegression();
            // With no stored parameters the dialog starts from the defaults created just above.
            if (Parameters != null)
                soEdit = (ViewModel.Nodes.ITrees.ItreesCRTRegression) Parameters.CreateCopy();
            // Binds the copy's commands to this node before the view receives it as its
            // DataContext.
            soEdit.WireCommands(this);
            var dwEdit = new View.ItreesCRTRegression();
            dwEdit.DataContext = soEdit;
            // A null or false result means cancel, so both flags stay false.
            bool? result = dwEdit.ShowDialog(this.HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // Reads the DataContext back rather than soEdit, so a context replaced by the
                // dialog is what gets stored.
                Parameters = (ViewModel.Nodes.ITrees.ItreesCRTRegression) dwEdit.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Results go into pResultsDocs as they are read. ppOutputData stays null unless the output
        /// type selects predictor importance or predicted values.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // For a one-dimensional array of reference types the BaseType is System.Array, so
            // other input shapes return early with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof (Array))
                return; // Not supported.               
            InputDescriptor soi = null; // By default, there is no input data document.
            // Only an array of exactly one element supplies an input descriptor. GetLowerBound is
            // used because an array coming from COM need not start at index 0.
            if (((Array) inputDescriptorArray).Length == 1)
                // There  is an input data document. Get its input descriptor.             
                soi =
                    (InputDescriptor) ((Array) inputDescriptorArray).GetValue(((Array) inputDescriptorArray).GetLowerBound(0));
            // The analysis is opened on soi, so it works on the input document's data.
            var pa = (Analysis) pThisNode.Application.Analysis(AnalysisIdentifier.ItreesCRAnalysis, soi);
            // Right after creation the analysis dialog is the startup page, where the prediction
            // method and tree analysis codes are set.
            var pStartupData = (STAITrees.ITreesStartup) pa.Dialog;
            pStartupData.PredictionMethod = 0;
            pStartupData.TreeAnalysis = 1;

            // This first Run moves to the specification page, which is why pa.Dialog is cast to
            // the specification interface below.
            pa.Run();

            // Joins the four variable lists with " | " separators. For example, "3", "4", "5-7"
            // and null give "3 | 4 | 5-7 | ", because string.Format writes null as empty.
            string variables = string.Format("{0} | {1} | {2} | {3}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString, Parameters.Specifications.ThirdVariableString, Parameters.Specifications.FourthVariableString);
            // Configuration goes ahead only if the input descriptor names continuous dependent
            // variables or the first variable list is non-null. Otherwise the else branch raises
            // an error with a message built from soi.
            if ((((InputDescriptor) soi).ContinuousDependentVariablesString != null && ((InputDescriptor) soi).ContinuousDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariableString != null)
            {
                var ioSpec = (STAITrees.ITreesSpecification) pa.Dialog;
                    // If there is case weight handle it
                    CaseWeight(pa, DataMiner, pThisNode, soi, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                    // Handle select conditions
                    SelectionConditions(pa, DataMiner, pThisNode, soi, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                    // The variable lists are assigned after the case weight and selection
                    // conditions have been applied to the same analysis.
                    ioSpec.set_Variables(variables);
                
                    // Factor codes are sent only when the text is non-empty, so the analysis keeps
                    // its own codes otherwise.
                    if (((ItreesCRTSpecifications)Parameters.Specifications).SecondVariableCode != null && ((ItreesCRTSpecifications)Parameters.Specifications).SecondVariableCode.Length > 0)
                    ioSpec.set_FactorCodes(((ItreesCRTSpecifications) Parameters.Specifications).SecondVariableCode);
                // Set the value of minimum n for a node to stop. The setting is the percentage of the total number of cases. Translate it to make sure that the value is greater or equal to 1.
                int minnostop = (int) (((InputDescriptor) soi).DataSource.NumberOfCases*((ItreesCRTSpecifications) Parameters.Specifications).MinimumNToStop/
                                       100.0);
                // Worked example: 250 cases at 5 percent gives 12.5, and the int cast truncates it
                // to 12. With 10 cases, 0.5 truncates to 0 and is raised to 1 here.
                if (minnostop <= 0)
                    minnostop = 1;
                ioSpec.MinimumNToStop = minnostop;

                // These two limits and the level limit below are copied unchanged from the
                // specifications.
                ioSpec.MinimumChildNodeSizeToStop = ((ItreesCRTSpecifications) Parameters.Specifications).MinimumChildNodeSizeToStop;
                ioSpec.MaximumNumberOfNodes = ((ItreesCRTSpecifications) Parameters.Specifications).MaximumNumberOfNodes;

                ioSpec.MaximumNumberOfLevelsInTree = ((ItreesCRTSpecifications) Parameters.Specifications).MaximumNumberOfLevelsInTree;
                // The COM properties take integer flags, so each boolean option is written as 1 or
                // 0.
                if (Parameters.Specifications.PruneOnVariance)
                    ioSpec.PruneOnDeviance = 1;
                else
                    ioSpec.PruneOnDeviance = 0;
                // The stopping fraction is sent only when FACT-style stopping is on; otherwise the
                // analysis keeps its own value.
                if (Parameters.Specifications.FACTStyleDirectStopping)
                {
                    ioSpec.FACTStyleDirectStopping = 1;
                    ioSpec.FractionOfObjectToStop = ((ItreesCRTSpecifications) Parameters.Specifications).FractionOfObjectToStop;
                }
                else
                    ioSpec.FACTStyleDirectStopping = 0;
                // Surrogates are set whenever either string is non-null, even if it is empty.
                if (((InputDescriptor) soi).CategoricalPredictorsString != null || Parameters.Specifications.SecondVariableString != null)
                {
                    ioSpec.NumberOfSurrogates = ((ItreesCRTSpecifications) Parameters.Specifications).NumberOfSurrogates;
                }
                // A positive ThirdVariablesCount turns sensitivity-analysis data collection off.
                // With a count of zero the property is left as the analysis has it.
                if (((ItreesCRTSpecifications) Parameters.Specifications).ThirdVariablesCount > 0)
                    ioSpec.CollectSensitivityAnalysisData = 0;
                // Seed, V and tree-sequence settings are written only when V-fold cross-validation
                // is enabled.
                if (((ItreesCRTSpecifications) Parameters.Specifications).UseVFoldCrossValidation)
                {
                    ioSpec.UseVFoldCrossValidation = 1;
                    ioSpec.SeedForVFoldCrossValidation = ((ItreesCRTSpecifications) Parameters.Specifications).SeedForVFoldCrossValidation;
                    ioSpec.VValueForVFoldCrossValidation = ((ItreesCRTSpecifications) Parameters.Specifications).VValueForVFoldCrossValidation;
                    if (((ItreesCRTSpecifications) Parameters.Specifications).CrossValidateTreeSequence)
                        ioSpec.CrossValidateTreeSequence = 1;
                    else
                        ioSpec.CrossValidateTreeSequence = 0;
                }
                else ioSpec.UseVFoldCrossValidation = 0;
                // A null TestSample leaves CrossValidation unchanged. Otherwise StatusOn chooses
                // between the cross-validation value and the display value.
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                        ioSpec.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    else
                        ioSpec.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                }
                // The standard error rule is applied only when FACT-style stopping is off, the
                // opposite case from FractionOfObjectToStop.
                if (!Parameters.Specifications.FACTStyleDirectStopping)
                    ioSpec.StandardErrorRule = (double) ((ItreesCRTSpecifications) Parameters.Specifications).StandardErrorRule;

                // The second Run moves from the specifications to the results page, where the
                // dialog is read as the results interface.
                pa.Run();

                var pres = (STAITrees.ITreesResults) pa.Dialog;
                // The three grow options are independent, so several can run in turn: full grow,
                // then grow-and-prune, then one more level.
                if (((ItreesCRTResults) Parameters.Results).GrowTree)
                    pres.GrowTree();
                if (((ItreesCRTResults) Parameters.Results).GrowAndPruneTree)
                    pres.GrowAndPruneTree();
                if (((ItreesCRTResults) Parameters.Results).GrowOneLevelOfTree)
                    pres.GrowOneLevelOfTree();

                // Summary
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).Summary)
                    pResultsDocs.Add(pres.Summary);

                // Tree layout
                if (((ItreesCRTResults) Parameters.Results).TreeLayout)
                    pResultsDocs.Add(pres.TreeLayoutGraph);

                // Scrollable tree
                if (((ItreesCRTResults) Parameters.Results).ScrollableTree)
                    pResultsDocs.Add(pres.ScrollableTreeGraph);

                // Advanced scrollable tree
                if (((ItreesCRTResults) Parameters.Results).AdvancedScrollableTree)
                    pResultsDocs.Add(pres.ScrollableTreeGraphWithDetails);

                // Tree structure
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).TreeStructures)
                    pResultsDocs.Add(pres.TreeStructure);

                // Terminal nodes
                if (((ItreesCRTResults) Parameters.Results).TerminalNodes)
                    pResultsDocs.Add(pres.TerminalNodes);

                // Importance of predictors
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictorImportance ||
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                {
                    // Read once, so the same spreadsheet object can serve both as the downstream
                    // document and as a listed result.
                    object spreadOfImportanceOfPredictors = pres.SpreadsheetOfImportanceOfPredictors;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                        ppOutputData = GenerateDownstreamDoc(spreadOfImportanceOfPredictors);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictorImportance)
                        pResultsDocs.Add(spreadOfImportanceOfPredictors);
                    // Dropping the local reference lets the COM wrapper be collected by the
                    // GC.Collect at the end.
                    spreadOfImportanceOfPredictors = null;
                }

                // Importance of predictors graph
                if (((ItreesCRTResults) Parameters.Results).ImportanceGraph)
                    pResultsDocs.Add(pres.GraphOfImportanceOfPredictors);

                // Risk estimate
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).RiskEstimate)
                    pResultsDocs.Add(pres.RiskEstimate);

                // Tree sequence
                if (((ItreesCRTResults) Parameters.Results).GrowAndPruneTree && ((ItreesCRTResults) Parameters.Results).TreeSequence)
                    pResultsDocs.Add(pres.TreeSequence);

                // Like the other result flags, each document here is fetched from the results only
                // when its option is set.
                if (((ItreesCRTResults) Parameters.Results).PredictorStatisticsForAllNodes)
                    pResultsDocs.Add(pres.PredictorStatisticsForAllNodes);

                // Each data set is switched on only if the results page reports it as enabled (1).
                // The catch rethrows the COMException with its original stack, so a failure here
                // still ends the execution.
                try
                {
                    // Surrogate data set  
                    if (((ItreesCRTResults) Parameters.Results).SurrogateDataSet)
                        if (pres.IsSurrogateDataSetEnabled == 1)
                            pres.SurrogateDataSet = 1;

                    // Analysis data set
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).AnalysisDataSet)
                        if (pres.IsAnalysisDataSetEnabled == 1)
                            pres.AnalysisDataSet = 1;

                    // Test data set
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).TestDataSet)
                        if (pres.IsTestDataSetEnabled == 1)
                            pres.TestDataSet = 1;

                    // Prediction data set
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictionDataSet)
                        if (pres.IsPredictionDataSetEnabled == 1)
                            pres.PredictionDataSet = 1;
                }
                catch (COMException)
                {
                    throw;
                }

                // Include variables + predicted values
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictedValues ||
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    // Marks whether the chosen result variables go into the prediction output.
                    bool includeAdditionalInfo = false;
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results)Parameters.Results).IncludeVariablesWithPredictions
                        && ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results)Parameters.Results).ResultsVariablesList != null)
                    {
                        // ResultsVariables must be set before SavePredicted is read so that the
                        // saved output carries those variables.
                        pres.ResultsVariables = VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results)Parameters.Results).ResultsVariablesList, DataMiner, pThisNode);
                        includeAdditionalInfo = true;
                    }
                    // SavePredicted is used when extra variables were requested, and
                    // PredictedValues otherwise.
                    object predictedValues = includeAdditionalInfo ? pres.SavePredicted : pres.PredictedValues;
                    // STATISTICA document collections are 1-based, so index 1 is the first
                    // spreadsheet, which is renamed only on the SavePredicted path.
                    if ((includeAdditionalInfo && predictedValues != null && predictedValues is StaDocuments))
                    {
                        ((predictedValues as StaDocuments)[1] as Spreadsheet).Name = AlreRen.DataMinerNodes.Model.Support.Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }
                    // The same object can be both the downstream document and a listed result, as
                    // with predictor importance.
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        ppOutputData = GenerateDownstreamDoc(predictedValues);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictedValues)
                        pResultsDocs.Add(predictedValues);
                    // Releases the local reference to the prediction documents before the final
                    // collection.
                    predictedValues = null;
                }
                // Residual analysis
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).AnalysisDataSet ||
                    ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).TestDataSet)
                {
                    // The residual graphs depend only on the analysis or test data set flags. They
                    // are not tied to the results page's enabled checks above.
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).HistogramOfResiduals)
                        pResultsDocs.Add(pres.HistogramOfResidual);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).ObservedVsPredicted)
                        pResultsDocs.Add(pres.GraphOfObservedAndPredicted);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).ObservedVsResidual)
                        pResultsDocs.Add(pres.GraphOfObservedAndResidual);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PredictedVsResidual)
                        pResultsDocs.Add(pres.GraphOfPredictedAndResidual);
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).ProbabilityPlotOfResiduals)
                        pResultsDocs.Add(pres.ProbabilityPlotOfResidual);
                }

                // Code generators
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PMML)
                    pResultsDocs.Add(pres.CodeGeneratorPMML);
                // Each code generator flag is independent, and any combination adds one document
                // per selected flag.
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).PMML4_2)
                    pResultsDocs.Add(pres.CodeGeneratorPMML4_2);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).CPP)
                    pResultsDocs.Add(pres.CodeGeneratorCLang);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).CSharp)
                    pResultsDocs.Add(pres.CodeGeneratorCSharp);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).Java)
                    pResultsDocs.Add(pres.CodeGeneratorJava);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).JavaMapReduce)
                    pResultsDocs.Add(pres.CodeGeneratorJavaMapReduce);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).SAS)
                    pResultsDocs.Add(pres.CodeGeneratorSAS);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).SQLCSharp)
                    pResultsDocs.Add(pres.CodeGeneratorSQL);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).SVB)
                    pResultsDocs.Add(pres.CodeGeneratorSVB);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).UDF)
                    pResultsDocs.Add(pres.CodeGeneratorUDF);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).TeraData)
                    pResultsDocs.Add(pres.CodeGeneratorTeradata);
                if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results) Parameters.Results).Rules)
                    pResultsDocs.Add(pres.CodeGeneratorRules);

                // Tree browser
                if (((ItreesCRTResults) Parameters.Results).TreeBrower)
                    pResultsDocs.Add(pres.TreeBrowser);

                // The PMML report is read whether or not the PMML flag is set, because the PMML
                // node below is always built from it.
                var oRep = (Report) ((StaDocuments) pres.CodeGeneratorPMML)[1];
                // SelectAll followed by SelectionText takes the whole report text, which is passed
                // by reference to CreatePMMLNode.
                oRep.SelectAll();
                object BDXData = oRep.SelectionText;
                CreatePMMLNode(DataMiner, pThisNode, ref BDXData);
                // The PMML 4.2 documents are loaded onto the node only when
                // GenerateLatestPMMLOnThePMMLNode returns true for this node.
                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                    LoadPMML4_2(pThisNode, (StaDocuments) pres.CodeGeneratorPMML4_2);

                // Forces a collection and waits for finalizers, so COM wrappers dropped above are
                // released before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else ThrowEFAIL(ContinuousDependentVariableExceptionMessage(soi));
            // Keeps the analysis wrapper reachable until this point so the forced collection above
            // cannot release it.
            GC.KeepAlive(pa);
        }

        #endregion

        // ItreesCRTRegression

        #region Output

        public DMNodePlacement Placement
        {
            // Always reports the analysis placement for this node.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion
    }
}
