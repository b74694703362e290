/*
 * Wraps the random forest analysis of the STATISTICA automation library as a Data Miner regression
 * node. Edit lets the user change a copy of the node's parameters in a dialog and keeps the copy
 * only when the dialog is accepted. ExecuteModelBase takes a single input descriptor and opens the
 * analysis in regression mode. It fills the specification dialog from Parameters.Specifications,
 * runs it, and then collects the result documents selected in Parameters.Results. One document can
 * also become the downstream output, and a PMML node is built from the model. Both methods share
 * the parameter object stored in the base class field _Parameters.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
    using System;
    using System.Runtime.InteropServices;
    using STATISTICADataMiner;
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest;
    using STATISTICA;
    using STARandomForest;
    
    
    /// <summary>
    /// Data Mining Regression with Random Forests Node Scripting Interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a0d3-3d45-11d4-9ff4-00c04fa0d540")]
    public class RandomForestRegression : DataMinerModelBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        
        /// <summary>
        /// Hides the base member with a typed view of _Parameters; an explicit reference cast, so a
        /// null field yields null but an object of another type throws InvalidCastException on
        /// read.
        /// </summary>
        private new AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression)(this._Parameters);
            }
            set
            {
                // Stores the value untyped in the shared base field, which every other member
                // reads back through the getter's cast.
                this._Parameters = value;
            }
        }
        
        /// <summary>
        /// Returns a new default parameter object on every read, so callers never share one
        /// instance through this property.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression();
            }
        }
        
        /// <summary>
        /// Runs the base selection handling first, then refreshes the predictor total; the cast
        /// assumes the event carries random forest specifications and throws for any other
        /// parameter type.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            base.event_SelectVariables(sender, e);
            ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(e.Parameters)).UpdatePropertyTotalNumberOfPredictorsSelected();
        }
        
        /// <summary>
        /// Returns the CLSID of this Data Mining Node.
        /// </summary>
        public string CLSID
        {
            get
            {
                // Must stay identical to the Guid attribute on the class, here wrapped in braces.
                return "{c9e2a0d3-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false so a cancelled or failed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // A default object stands in when the node has never been configured.
            AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression tmpParams = new AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression();
            if ((this.Parameters != null))
            {
                // Editing a copy means cancelling the dialog leaves this.Parameters untouched.
                tmpParams = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression)(this.Parameters.CreateCopy()));
            }
            // Commands on the copy are bound to this node before the dialog can invoke them.
            tmpParams.WireCommands(this);
            AlreRen.DataMinerNodes.View.RandomForestRegression dialog = new AlreRen.DataMinerNodes.View.RandomForestRegression();
            dialog.DataContext = tmpParams;
            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance, and
            // both null and false fall through as cancel.
            bool? result = dialog.ShowDialog(HWNDParent, this);
            if ((result.HasValue && result.Value))
            {
                // Reads the result back from DataContext rather than tmpParams, so a context
                // swapped by the dialog is what gets kept.
                this.Parameters = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegression)(dialog.DataContext));
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any array type has System.Array as its base type, so this accepts arrays of any
            // element type; a null or non-array input returns quietly with ppOutputData still
            // null.
            if (((inputDescriptorArray == null) 
                        || !(inputDescriptorArray.GetType().BaseType == typeof(Array))))
            {
                return;
            }
            InputDescriptor inputDescriptor = null;
            // Exactly one descriptor is used; an empty array or one with two or more elements
            // leaves inputDescriptor null and the method returns.
            if ((((Array)(inputDescriptorArray)).Length == 1))
            {
                // Reads at the lower bound instead of index 0 because arrays passed from COM need
                // not be zero-based; the cast throws if the element is not an InputDescriptor.
                inputDescriptor = ((InputDescriptor)(((Array)(inputDescriptorArray)).GetValue(((Array)(inputDescriptorArray)).GetLowerBound(0))));
            }
            if (inputDescriptor == null)
                return;
            // Run the STATISTICA Data Mining Analysis.
            Analysis STATISTICA_Analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scRandomForest, inputDescriptor);
            // Set the tree analysis type to regression
            ((RandomForestStartup)(STATISTICA_Analysis.Dialog)).TreeAnalysis = TypeOfTreeAnalysis.Regression;
            // Run the STATISTICA Data Mining Specification Dialog.
            STATISTICA_Analysis.Run();
            // Joins the four variable lists with " | " separators, for example "A | B | C | D"; a
            // null list concatenates as empty text, giving "A |  |  | D".
            object variables = ((((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).FirstVariableString + (" | " 
                            + (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).SecondVariableString + (" | " 
                            + (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).ThirdVariableString + (" | " 
                            + ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).FourthVariableString)))))));
            // Verify that variables had been selected
            if (((0 
                        < (((InputDescriptor)(inputDescriptor)).ContinuousDependentVariablesString ?? "").Length) 
                        || (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).FirstVariableString != null)))
            {
                // Get a reference to the Input Specifications dialog.
                RandomForestSpecification SpecDlg = ((RandomForestSpecification)(STATISTICA_Analysis.Dialog));
                // Case weights and selection conditions are applied to the analysis before the
                // variable lists are written to the specification dialog.
                CaseWeight(STATISTICA_Analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).UsePreviousVariableSelection);
                SelectionConditions(STATISTICA_Analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).UsePreviousVariableSelection);
                // Passes the joined string built above as the variable selection.
                SpecDlg.set_Variables(variables);
                if (((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).EnableAdvanceStoppingCondition)
                {
                    // The dialog takes 1 to switch the option on; the two values that follow are
                    // written only in this case, so otherwise they keep the dialog defaults.
                    SpecDlg.EnableAdvanceStoppingCondition = 1;
                    // Write the Percentage Decrease
                    SpecDlg.PercentageDecrease = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).PercentageDecrease;
                    // Write the Number of Cycles for Average
                    SpecDlg.NumberOfCyclesForAverage = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).NumberOfCyclesForAverage;
                }
                // Factor codes are written only when the code string is non-null and non-empty;
                // otherwise the dialog keeps its own codes.
                if (((((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).SecondVariableCode != null) 
                            && (0 
                            < ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).SecondVariableCode.Length)))
                {
                    SpecDlg.set_FactorCodes(((string)(((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).SecondVariableCode)));
                }
                // Write the Number of Additive Trees
                // Write the Subsample Proportion
                // Write the Automatic Test Data Proportion
                // Write the Minimum Child Node Size to Stop
                // Write the Minimum n to Stop
                // Write the MaximumNumberOfNodes
                // Write the Maximum Number Of Levels in Tree
                // Write the Seed for Random Number Generator
                SpecDlg.NumberOfPredictorsInEachNode = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).NumberOfPredictorsInEachNode;
                // The tree settings are copied one-to-one from the specifications.
                SpecDlg.NumberOfAdditiveTrees = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).NumberOfAdditiveTrees;
                SpecDlg.SubsampleProportion = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).SubsampleProportion;
                SpecDlg.AutomaticTestDataProportion = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).AutomaticTestDataProportion;
                SpecDlg.MinimumChildNodeSizeToStop = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).MinimumChildNodeSizeToStop;
                // MinimumNToStop is a percentage of the input cases; dividing by 100D keeps the
                // arithmetic in floating point, and the int cast truncates. For 1000 cases at 5,
                // the result is 1000 * 5 / 100 = 50.
                Int32 minimumNToStop = ((int)((((InputDescriptor)(inputDescriptor)).DataSource.NumberOfCases 
                                * ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).MinimumNToStop / 100D)));
                // With 30 cases at 2 percent the product is 0.6, which truncates to 0, so the
                // value is raised to at least 1.
                if ((minimumNToStop <= 0))
                {
                    minimumNToStop = 1;
                }
                SpecDlg.MinimumNToStop = minimumNToStop;
                SpecDlg.MaximumNumberOfNodes = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).MaximumNumberOfNodes;
                SpecDlg.MaximumNumberOfLevelsInTree = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).MaximumNumberOfLevelsInTree;
                SpecDlg.SeedForRandomNumberGenerator = ((AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestSpecifications)(Parameters.Specifications)).Seed;
                // Without a test-sample object, the cross-validation setting is left at the dialog
                // default.
                if ((((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).TestSample != null))
                {
                    // StatusOn picks the cross-validation value; otherwise the displayed
                    // test-sample value is used.
                    if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).TestSample.StatusOn)
                    {
                        SpecDlg.CrossValidation = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).TestSample.CrossValidationValue;
                    }
                    else
                    {
                        SpecDlg.CrossValidation = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)(Parameters.Specifications)).TestSample.TestSampleDisplay;
                    }
                }
                // Run the Specification Dialog.
                STATISTICA_Analysis.Run();
                // After the second Run the analysis dialog is the results dialog, and every output
                // below is read from it.
                RandomForestResults clsResults = ((RandomForestResults)(STATISTICA_Analysis.Dialog));
                if (Parameters.Results.Summary)
                {
                    pResultsDocs.Add(clsResults.Summary);
                }
                if (Parameters.Results.BargraphOfPredictorImportance)
                {
                    pResultsDocs.Add(clsResults.GraphOfImportanceOfPredictors);
                }
                // The importance spreadsheet is fetched once when it is either shown or sent
                // downstream, and the same object serves both uses.
                if (((Parameters.Results.PredictorImportance 
                            || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance))))
                {
                    object SPImpVar = clsResults.SpreadsheetOfImportanceOfPredictors;
                    if ((Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance))
                    {
                        // Becomes the node's output dataset; if the predicted-values output is
                        // also selected later, that assignment replaces this one.
                        ppOutputData = GenerateDownstreamDoc(SPImpVar);
                    }
                    if (Parameters.Results.PredictorImportance)
                    {
                        pResultsDocs.Add(SPImpVar);
                    }
                    // Clears the local reference now that the document has been handed on.
                    SPImpVar = null;
                }
                if (Parameters.Results.RiskEstimate)
                {
                    pResultsDocs.Add(clsResults.RiskEstimate);
                }
                // A range is applied only when StartTree is below EndTree; equal or reversed
                // values leave the results dialog's own range.
                if ((Parameters.Results.StartTree 
                            < Parameters.Results.EndTree))
                {
                    // User has selected a particular range of trees.
                    clsResults.StartTreeNumber = Parameters.Results.StartTree;
                    // The range is set before TreeGraph and TreeStructure are read below.
                    clsResults.EndTreeNumber = Parameters.Results.EndTree;
                }
                if (Parameters.Results.TreeGraphs)
                {
                    pResultsDocs.Add(clsResults.TreeGraph);
                }
                if (Parameters.Results.TreeStructures)
                {
                    pResultsDocs.Add(clsResults.TreeStructure);
                }
                if (Parameters.Results.AllSamples)
                {
                    // These sample flags are set on the results dialog before the predicted values
                    // are requested further down.
                    clsResults.AllSamples = 1;
                }
                if (Parameters.Results.AnalysisDataSet)
                {
                    clsResults.AnalysisDataSet = 1;
                }
                if (Parameters.Results.TestDataSet)
                {
                    clsResults.TestDataSet = 1;
                }
                if (Parameters.Results.PredictionDataSet)
                {
                    clsResults.PredictionDataSet = 1;
                }
                if ((Parameters.Results.PredictedValues 
                            || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)))
                {
                    object PredVar;
                    Boolean includedVar = false;
                    // Extra variables join the predictions only when the option is on and a list
                    // exists; a null list falls back to plain predicted values.
                    if ((Parameters.Results.IncludeVariablesWithPredictions 
                                && (Parameters.Results.ResultsVariablesList != null)))
                    {
                        // Converts the chosen variable names to the macro string form the results
                        // dialog expects.
                        clsResults.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                        includedVar = true;
                    }
                    // With extra variables, SavePredicted is read; otherwise PredictedValues is
                    // read.
                    PredVar = (includedVar ? clsResults.SavePredicted : clsResults.PredictedValues);
                    // Only a StaDocuments collection is renamed, and only its first spreadsheet,
                    // taken at index 1.
                    if (((includedVar 
                                && (PredVar != null)) 
                                && (PredVar is StaDocuments)))
                    {
                        ((Spreadsheet)(((StaDocuments)(PredVar))[1])).Name = Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }
                    if ((Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues))
                    {
                        // Overrides any importance spreadsheet chosen earlier as the downstream
                        // document.
                        ppOutputData = GenerateDownstreamDoc(PredVar);
                    }
                    if (Parameters.Results.PredictedValues)
                    {
                        // Adds the predictions to the results only when they were asked for, not
                        // merely when they serve as the output dataset.
                        pResultsDocs.Add(PredVar);
                    }
                    // Clears the local reference after the document is handed on.
                    PredVar = null;
                }
                if (Parameters.Results.ObservedVsPredicted)
                {
                    // Each residual or observed graph is added only when its own flag is set.
                    pResultsDocs.Add(clsResults.GraphOfObservedAndPredicted);
                }
                if (Parameters.Results.ObservedVsResidual)
                {
                    pResultsDocs.Add(clsResults.GraphOfObservedAndResidual);
                }
                if (Parameters.Results.PredictedVsResidual)
                {
                    pResultsDocs.Add(clsResults.GraphOfPredictedAndResidual);
                }
                if (Parameters.Results.ProbabilityPlotOfResiduals)
                {
                    pResultsDocs.Add(clsResults.ProbabilityPlotOfResidual);
                }
                if (Parameters.Results.HistogramOfResiduals)
                {
                    pResultsDocs.Add(clsResults.HistogramOfResidual);
                }
                if (Parameters.Results.PMML)
                {
                    // Each code generator flag adds one generated document, independently of the
                    // others.
                    pResultsDocs.Add(clsResults.CodeGeneratorPMML);
                }
                if (Parameters.Results.PMML4_2)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorPMML4_2);
                }
                if (Parameters.Results.CPP)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorCLang);
                }
                if (Parameters.Results.CSharp)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorCSharp);
                }
                if (Parameters.Results.Java)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorJava);
                }
                if (Parameters.Results.JavaMapReduce)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorJavaMapReduce);
                }
                if (Parameters.Results.SAS)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorSAS);
                }
                if (Parameters.Results.SQLCSharp)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorSQL);
                }
                if (Parameters.Results.SVB)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorSVB);
                }
                if (Parameters.Results.UDF)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorUDF);
                }
                if (Parameters.Results.TeraData)
                {
                    pResultsDocs.Add(clsResults.CodeGeneratorTeradata);
                }
                // The PMML Model...
                Report PMMLReport = ((Report)(((StaDocuments)(clsResults.CodeGeneratorPMML))[1]));
                // SelectAll must come before SelectionText so that the full report text is
                // returned.
                PMMLReport.SelectAll();
                object PMMLDoc = PMMLReport.SelectionText;
                // Creates the PMML model node from the report text; PMMLDoc is passed by
                // reference, as the method signature requires.
                CreatePMMLNode(DataMiner, pThisNode, ref PMMLDoc, null, true);
                // PMML 4.2 is loaded onto the node only when the node asks for the latest PMML.
                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                {
                    LoadPMML4_2(pThisNode, ((StaDocuments)(clsResults.CodeGeneratorPMML4_2)));
                }
            }
            else
            {
                // Reached when the input has no continuous dependent variables and no first
                // variable list was specified; ThrowEFAIL reports the failure with a message built
                // from the input descriptor.
                ThrowEFAIL(ContinuousDependentVariableExceptionMessage(inputDescriptor));
            }
            // Keeps the analysis reachable until this point. Then a full collection is forced and
            // the code waits for pending finalizers, so objects left by the run are finalized
            // before the method returns.
            GC.KeepAlive(STATISTICA_Analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        
        /// <summary>
        /// A constant placement: the node is always placed among analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }
    }
}
