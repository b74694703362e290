/*
 * Runs a boosted-tree regression as a data miner node by driving the STATISTICA analysis through
 * COM automation. Edit shows the node's dialog on a copy of the parameters view model and commits
 * that copy only when the user accepts it. ExecuteModelBase takes the single incoming input
 * descriptor and starts the analysis. It builds a variable list from either that descriptor or the
 * stored specification, configures the specification dialog, and runs it. It then adds the chosen
 * result documents, may hand one document downstream, and creates a PMML node from the model's
 * PMML report. Both methods read and write the same parameter object through the typed Parameters
 * property.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;

using STABTrees;
using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid must stay identical to the string returned by CLSID. ClassInterfaceType.None
    /// exposes only the implemented interfaces to COM clients, not a generated class interface.
    /// </summary>
    [ComVisible( true )]
    [Guid( "c9e2a0c3-3d45-11d4-9ff4-00c04fa0d540" )]
    [ClassInterface( ClassInterfaceType.None )]
    public class BoostedTreeRegression : DataMinerModelBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        /// <summary>
        /// Typed view over the base-class _Parameters field; the explicit cast throws
        /// InvalidCastException if that field holds a non-null object of another view model type.
        /// </summary>
        ViewModel.Nodes.BoostedTree.BoostedTreeRegression Parameters
        {
            get { return (ViewModel.Nodes.BoostedTree.BoostedTreeRegression) _Parameters; }
            set { _Parameters = value; }
        }

        #region DataMinerNodeBase - Overrides

        /// <summary>
        /// Each get returns a new default view model, so callers never share one instance through
        /// this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.Nodes.BoostedTree.BoostedTreeRegression();
            }
        }

        #endregion DataMinerNodeBase - Overrides


        #region DataMinerNodeBase - Overrides

        #region IDMNode Specification Implementation

        /// <summary>
        /// The placement of the node - Transformations, models or output.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;


        /// <summary>
        /// Contains the Unique class identifier of each node.
        /// </summary>
        public string CLSID
        {
            // Braced form of the class Guid attribute; the two must change together.
            get { return "{c9e2a0c3-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion DataMinerNodeSpec

        /// <summary>
        /// DMNode.edit method place holder.  This is where the user specification for this node is captured.
        /// </summary>
        protected override void Edit( out bool bChangesMade, out bool bOutputDatasetChanged )
        {
            // Out parameters start false so a cancelled dialog reports no change to the caller.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Editing a copy keeps Parameters untouched if the dialog is cancelled; WireCommands
            // binds the copy's commands to this node.
            ViewModel.Nodes.BoostedTree.BoostedTreeRegression viewModel = (ViewModel.Nodes.BoostedTree.BoostedTreeRegression) ( Parameters.CreateCopy() );
            viewModel.WireCommands( this );

            View.BoostedTreeRegression regressionTreeView = new View.BoostedTreeRegression();
            regressionTreeView.DataContext = viewModel;

            //Show the view
            Nullable<Boolean> dialogResult = regressionTreeView.ShowDialog( HWNDParent, (IModelUnitTesting) this );

            //Process the result
            if ( dialogResult == true )
            {
                // On OK the edited copy, still the view's DataContext, becomes the node's
                // parameters. Any accepted edit is reported as changing both the node and its
                // output dataset.
                Parameters = (ViewModel.Nodes.BoostedTree.BoostedTreeRegression) regressionTreeView.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Output stays null unless OutputDocumentType selects predictor importance or predicted
        /// values and the analysis reaches its results dialog.
        /// </summary>
        public override void ExecuteModelBase( STATISTICADataMiner.IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData )
        {
            ppOutputData = null;

            // Only a true single-dimension array passes, because its BaseType is System.Array.
            // Null or any other object returns quietly with no output and no error.
            if ( ( inputDescriptorArray == null ) || ( inputDescriptorArray.GetType().BaseType != typeof( Array ) ) )
                return;

            InputDescriptor inputDescriptor = null;
            // Exactly one element is used. Zero or several elements leave inputDescriptor null,
            // and the analysis is still started. GetLowerBound copes with COM arrays that are not
            // zero-based.
            if ( ( (Array) inputDescriptorArray ).Length == 1 )
                inputDescriptor = (InputDescriptor) ( ( (Array) inputDescriptorArray ).GetValue( ( (Array) inputDescriptorArray ).GetLowerBound( 0 ) ) );

            // The code treats Dialog as BTreesStartup before the first Run and as
            // BTreesSpecification after it, so this Run must precede the cast at the specification
            // step.
            Analysis analysis = pThisNode.Application.Analysis( AnalysisIdentifier.StatisticaBoostedTreeRegression, inputDescriptor );
            ( (BTreesStartup) analysis.Dialog ).TreeAnalysis = TypeOfTreeAnalysis.Regression;

            analysis.Run();

            string variableString = null;
            // The two branches differ only in the first slot: continuous dependents when the
            // descriptor lists any, categorical dependents otherwise.
            if ( ( inputDescriptor != null ) && ( inputDescriptor.ContinuousDependentVariablesString != null ) && ( inputDescriptor.ContinuousDependentVariablesString.Length > 0 ) )
            {
                // findData means the descriptor exists and the user chose to reuse the upstream
                // selection; otherwise the stored strings are used. Example: dependents "3",
                // categorical "1-2", continuous "4-6" and a counts variable of 0 give "3 | 1-2 |
                // 4-6 | " followed by FourthVariableString.
                Boolean findData = ( ( inputDescriptor != null ) && ( Parameters.Specifications.UsePreviousVariableSelection ) );
                variableString =
                    String.Format
                    (
                        "{0} | {1} | {2} | {3}"
                        ,
                        findData ? inputDescriptor.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString
                        ,
                        findData ? inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString
                        ,
                        findData ? inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString
                        ,
                        ( ( findData ) && ( inputDescriptor.get_CountsVariable() != 0 ) ) ? inputDescriptor.get_CountsVariable().ToString() : Parameters.Specifications.FourthVariableString
                    );
            }
            else
            {
                // Same rule as the continuous branch. With a null descriptor both branches produce
                // the four stored specification strings.
                Boolean findData = ( ( inputDescriptor != null ) && ( Parameters.Specifications.UsePreviousVariableSelection ) );
                variableString =
                    String.Format
                    (
                        "{0} | {1} | {2} | {3}"
                        ,
                        findData ? inputDescriptor.CategoricalDependentVariablesString : Parameters.Specifications.FirstVariableString
                        ,
                        findData ? inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString
                        ,
                        findData ? inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString
                        ,
                        ( ( findData ) && ( inputDescriptor.get_CountsVariable() != 0 ) ) ? inputDescriptor.get_CountsVariable().ToString() : Parameters.Specifications.FourthVariableString
                    );
            }

            // The analysis is configured only if upstream supplies continuous dependents or a
            // stored first variable string exists. Otherwise the method fails with a message built
            // from the descriptor.
            if ( ( (inputDescriptor != null) && (inputDescriptor.ContinuousDependentVariablesString != null) && (inputDescriptor.ContinuousDependentVariablesString.Length > 0) ) || (Parameters.Specifications.FirstVariableString != null) )
            {
                BTreesSpecification boostedTreeRegressionSpecification = (BTreesSpecification)analysis.Dialog;

                // Case weights and then selection conditions are applied to the analysis before
                // the variable list is set. Each honours UsePreviousVariableSelection in the same
                // way as the variable string.
                CaseWeight( analysis, DataMiner, pThisNode
                , inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection
                );
                SelectionConditions( analysis, DataMiner, pThisNode
                , inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection
                );
                boostedTreeRegressionSpecification.set_Variables(variableString);
                // Factor codes are sent only when non-empty, so the dialog keeps its own codes
                // otherwise.
                if ( ( Parameters.Specifications.SecondVariableCode != null ) && ( Parameters.Specifications.SecondVariableCode.Length > 0 ) )
                    boostedTreeRegressionSpecification.set_FactorCodes(Parameters.Specifications.SecondVariableCode);
                boostedTreeRegressionSpecification.LearningRate = Parameters.Specifications.LearningRate;
                boostedTreeRegressionSpecification.NumberOfAdditiveTrees = Parameters.Specifications.NumberofAdditiveTerms;
                boostedTreeRegressionSpecification.SubsampleProportion = Parameters.Specifications.SubsampleProportion;
                boostedTreeRegressionSpecification.AutomaticTestDataProportion = Parameters.Specifications.AutomaticTestDataProportion;
                boostedTreeRegressionSpecification.MinimumChildNodeSizeToStop = Parameters.Specifications.MinimumChildNodeSizeToStop;
                {
                    // MinimumNToStop is stored as a percentage of the input case count. Example:
                    // 1000 cases at 5 gives 50, while 40 cases at 1 gives 0.4, which the cast
                    // truncates to 0.
                    Int32 minimumNToStop = (Int32)
                    (
                        ( inputDescriptor != null ? inputDescriptor.DataSource.NumberOfCases : 0 ) *
                        Parameters.Specifications.MinimumNToStop / 100d
                    );
                    // Zero or negative results, including every run with no descriptor, are raised
                    // to 1.
                    if ( minimumNToStop <= 0 )
                        minimumNToStop = 1;
                    boostedTreeRegressionSpecification.MinimumNToStop = minimumNToStop;
                }
                boostedTreeRegressionSpecification.MaximumNumberOfNodes = Parameters.Specifications.MaximumNumberOfNodes;
                boostedTreeRegressionSpecification.MaximumNumberOfLevelsInTree = Parameters.Specifications.MaximumNumberOfLevelsInTree;
                boostedTreeRegressionSpecification.SeedForRandomNumberGenerator = Parameters.Specifications.Seed;
                // With no TestSample setting the dialog's own cross-validation value is kept.
                // StatusOn chooses CrossValidationValue; otherwise TestSampleDisplay is sent.
                if ( ( Parameters.Specifications.TestSample != null ) )
                {
                    if ( Parameters.Specifications.TestSample.StatusOn )
                        boostedTreeRegressionSpecification.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    else
                        boostedTreeRegressionSpecification.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                }

                // Second Run fits the model; on success Dialog becomes the results dialog,
                // otherwise the method fails with ANALYSIS_INTERRUPTED.
                analysis.Run();

                if ( analysis.Dialog is BTreesResults )
                {
                    BTreesResults boostedTreeRegressionResults = (BTreesResults)analysis.Dialog;

                    if ( Parameters.Results.Summary )
                        pResultsDocs.Add( boostedTreeRegressionResults.Summary );

                    if ( Parameters.Results.BargraphOfPredictorImportance )
                        pResultsDocs.Add( boostedTreeRegressionResults.GraphOfImportanceOfPredictors );

                    // The importance spreadsheet is read once and shared between the downstream
                    // output and the results collection, so it is fetched even when only one of
                    // them wants it.
                    if ( (Parameters.Results.PredictorImportance) || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance) )
                    {
                        Object importanceOfPredictorsSpreadsheet = boostedTreeRegressionResults.SpreadsheetOfImportanceOfPredictors;
                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                            ppOutputData = GenerateDownstreamDoc( importanceOfPredictorsSpreadsheet );
                        if ( Parameters.Results.PredictorImportance )
                            pResultsDocs.Add( importanceOfPredictorsSpreadsheet );
                        // Dropping the local reference lets the forced collection further down
                        // finalize its wrapper.
                        importanceOfPredictorsSpreadsheet = null;
                    }

                    if ( Parameters.Results.RiskEstimate )
                        pResultsDocs.Add( boostedTreeRegressionResults.RiskEstimate );

                    // The tree range is sent only when start is below end; equal or reversed
                    // values leave the dialog's range as it is.
                    if ( Parameters.Results.StartTree < Parameters.Results.EndTree )
                    {
                        boostedTreeRegressionResults.StartTreeNumber = Parameters.Results.StartTree;
                        boostedTreeRegressionResults.EndTreeNumber = Parameters.Results.EndTree;
                    }
                    if ( Parameters.Results.TreeGraphs )
                        pResultsDocs.Add( boostedTreeRegressionResults.TreeGraph );
                    if ( Parameters.Results.TreeStructures )
                        pResultsDocs.Add( boostedTreeRegressionResults.TreeStructure );
                    // These dataset switches take 1 to mean on; a false setting leaves the dialog
                    // value unchanged rather than writing 0.
                    if ( Parameters.Results.AllSamples )
                        boostedTreeRegressionResults.AllSamples = 1;
                    if ( Parameters.Results.AnalysisDataSet )
                        boostedTreeRegressionResults.AnalysisDataSet = 1;
                    if ( Parameters.Results.TestDataSet )
                        boostedTreeRegressionResults.TestDataSet = 1;
                    if ( Parameters.Results.PredictionDataSet )
                        boostedTreeRegressionResults.PredictionDataSet = 1;
                    if ( Parameters.Results.HistogramOfResiduals )
                        pResultsDocs.Add( boostedTreeRegressionResults.HistogramOfResidual );
                    if ( Parameters.Results.ObservedVsPredicted )
                        pResultsDocs.Add(boostedTreeRegressionResults.GraphOfObservedAndPredicted);
                    if ( Parameters.Results.ObservedVsResidual )
                        pResultsDocs.Add( boostedTreeRegressionResults.GraphOfObservedAndResidual );
                    if ( (Parameters.Results.PredictedValues) || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues) )
                    {
                        Boolean resultsVariablesSpecified = false;
                        // A results variable list is sent only when it exists and inclusion is
                        // enabled; that choice also decides which predicted-values document is
                        // fetched.
                        if ( ( Parameters.Results.IncludeVariablesWithPredictions ) && ( Parameters.Results.ResultsVariablesList != null ) )
                        {
                            boostedTreeRegressionResults.ResultsVariables = VariableNamesToMacroString( Parameters.Results.ResultsVariablesList, DataMiner, pThisNode );
                            resultsVariablesSpecified = true;
                        }
                        // SavePredicted is read when extra variables were requested;
                        // PredictedValues otherwise. The spreadsheet in element 1 of the returned
                        // collection is then renamed.
                        Object predicted = (resultsVariablesSpecified) ? boostedTreeRegressionResults.SavePredicted : boostedTreeRegressionResults.PredictedValues;
                        //Check spreadsheet title.
                        if (resultsVariablesSpecified && predicted != null && predicted is StaDocuments)
                        {
                            (((predicted as StaDocuments)[1]) as Spreadsheet).Name = Support.Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                        }
                        // If both importance and predicted values were selectable, only the one
                        // matching OutputDocumentType sets ppOutputData.
                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                            ppOutputData = GenerateDownstreamDoc( predicted );
                        if (Parameters.Results.PredictedValues)
                            pResultsDocs.Add( predicted );
                        // Released before the forced collection, like the importance spreadsheet.
                        predicted = null;
                    }
                    if ( Parameters.Results.PredictedVsResidual )
                        pResultsDocs.Add( boostedTreeRegressionResults.GraphOfPredictedAndResidual );
                    if ( Parameters.Results.ProbabilityPlotOfResiduals )
                        pResultsDocs.Add( boostedTreeRegressionResults.ProbabilityPlotOfResidual );

                    if ( Parameters.Results.PMML )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorPMML );
                    if ( Parameters.Results.PMML4_2 )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorPMML4_2 );
                    if ( Parameters.Results.CPP )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorCLang );
                    if ( Parameters.Results.CSharp )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorCSharp );
                    if ( Parameters.Results.Java )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorJava );
                    if ( Parameters.Results.JavaMapReduce )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorJavaMapReduce );
                    if ( Parameters.Results.SAS )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorSAS );
                    if ( Parameters.Results.SQLCSharp )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorSQL );
                    if ( Parameters.Results.SVB )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorSVB );
                    if ( Parameters.Results.UDF )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorUDF );
                    if ( Parameters.Results.TeraData )
                        pResultsDocs.Add( boostedTreeRegressionResults.CodeGeneratorTeradata );

                    // The PMML report is read on every successful run, whether or not PMML output
                    // was requested. Its full text is selected so SelectionText returns the whole
                    // document.
                    Report report = (Report)((StaDocuments)boostedTreeRegressionResults.CodeGeneratorPMML)[1];
                    report.SelectAll();

                    Object selectionText = report.SelectionText;

                    // The node receives the PMML text by reference. When
                    // GenerateLatestPMMLOnThePMMLNode is true, the PMML 4.2 document is also
                    // loaded into it.
                    DataMinerModelBase.CreatePMMLNode( DataMiner, pThisNode, ref selectionText );
                    if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                    {
                        DataMinerModelBase.LoadPMML4_2(pThisNode, (StaDocuments)boostedTreeRegressionResults.CodeGeneratorPMML4_2, null);
                    }

                    // Forces a full collection and waits for finalizers, so wrappers of COM
                    // objects dropped above are finalized before the method returns.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
                else
                    ThrowEFAIL( ErrorMessages.ANALYSIS_INTERRUPTED );
            }
            else
                ThrowEFAIL( ContinuousDependentVariableExceptionMessage( inputDescriptor ) );

            // Keeps analysis reachable up to this point, so the forced collection cannot finalize
            // it while its dialogs are still being read.
            System.GC.KeepAlive( analysis );
        }

        #endregion DataMinerNodeBase - Overrides
    }
}
