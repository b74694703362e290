using System.Runtime.InteropServices;
using System.Windows;
using STATISTICA;
using STATISTICADataMiner;
using STAITrees;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using ItreesCHAIDClassification = AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees.ItreesCHAIDClassification;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// This class implements chaid classification data mining stage models as class derived from the BaseClass ModelBase
    /// </summary>
    [ComVisible(false)]
    // ReSharper disable once InconsistentNaming
    public abstract class ITreesCHAIDClassificationBase : DataMinerModelBase
    {
        /// <summary>
        /// Typed view over the base _Parameters field; the "as" cast yields null when the stored
        /// object is not an ItreesCHAIDClassification, so reads can return null even after a set.
        /// </summary>
        private ViewModel.Nodes.ITrees.ItreesCHAIDClassification Parameters {
            get {
                return _Parameters as ViewModel.Nodes.ITrees.ItreesCHAIDClassification;
            }
            set {
                _Parameters = value;
            }
        }

        /// <summary>
        /// This method tells to create new intance of parameters class derived from the parameters base class ModelBase.ModelParameters.
        /// </summary>
        /// <returns>new intance of parameters class itrees chaid classification</returns>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a fresh default settings object; callers that need to keep it
                // must hold the returned instance.
                return new ViewModel.Nodes.ITrees.ItreesCHAIDClassification();
            }
        }

        /// <summary>
        /// This property tells where the node is placed.
        /// </summary>
        public DMNodePlacement Placement
        {
            // Fixed placement: this node always reports atStartup regardless of settings.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Virtual so a derived node can supply its own dialog while reusing Edit unchanged.
        /// </summary>
        public virtual WindowBaseForNode getViewDialog()
        {
            return new AlreRen.DataMinerNodes.View.ItreesCHAIDClassification();
        }

        /// <summary>
        /// This method shows the user interface to get setup data from the user.
        /// This method is showing a view derived from View.WindowBase as a modal dialog inside a STATISTICA workbook window.
        /// Thi method does not return until the user closes the dialog box.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false so that cancelling or closing the dialog reports no change to
            // the workspace.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy; the live Parameters are only replaced when the user
            // confirms, so a cancelled edit leaves them untouched. With no saved settings the
            // defaults are edited instead.
            ViewModel.Nodes.ITrees.ItreesCHAIDClassification TempParameters = new ViewModel.Nodes.ITrees.ItreesCHAIDClassification();
            if (Parameters != null)
            {
                TempParameters = (ViewModel.Nodes.ITrees.ItreesCHAIDClassification)Parameters.CreateCopy();
            }
            // Commands must be wired to this node before the dialog binds to the copy.
            TempParameters.WireCommands(this);

            WindowBaseForNode dv = getViewDialog();
            dv.DataContext = TempParameters;
            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance,
            // false and null are treated the same as cancel.
            bool? result = dv.ShowDialog(HWNDParent, this);
            if (result == true)
            {
                // ReSharper disable once CSharpWarnings::CS0252
                Parameters = (ViewModel.Nodes.ITrees.ItreesCHAIDClassification)dv.DataContext;
                // Accepting always marks the output dataset as changed, even if no setting
                // actually differs, so downstream nodes are re-run.
                bChangesMade = true;
                bOutputDatasetChanged = true;
                
                return;
            }
        }

        #region ExecuteAnalysis or ExecuteSynthesis
        /// <summary>
        /// This method performs calculations for our mining method to create a data mining model component. It runs the ITrees
        /// CHAID classification analysis with the node settings, adds the selected results to the results collection and
        /// outputs the downstream document and the PMML of the model.
        /// </summary>
        /// <param name="DataMiner">An instance of STATISTICADataMiner.IDMNodeHelper</param>
        /// <param name="pThisNode">An instance of STATISTICADataMiner.DataMinerNode</param>
        /// <param name="pResultsDocs">An instance of STATISTICA.StaDocCollection</param>
        /// <param name="ppOutputData">An instance of STATISTICA.InputDescriptor</param>
        /// <param name="pInputData">An instance of STATISTICA.InputDescriptor</param>
        /// <param name="predictionMethod">An custom integer settings for creating chaid tree class analysis obiect itrees chaid classification</param>
        /// <param name="treeAnalysis">An custom integer settings for creating chaid tree class analysis obiect itrees chaid classification</param>
        protected void ExecuteModelBaseCHAIDClassification(IDMNodeHelper DataMiner, DataMinerNode pThisNode, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData, InputDescriptor pInputData, int predictionMethod, int treeAnalysis)
        {
            //the properties PredictionMethod and TreeAnalysis are set on the startup dialog and applied by analysis.Run()
            //before we proceed any further.
            Analysis analysis = pThisNode.Application.Analysis( AnalysisIdentifier.AnalysisTreesChaidClassification, pInputData );
            // The first Run() applies the startup choices; the dialog must be cast to the startup
            // interface before that call and to the specification interface after it.
            ITreesStartup pdotPr = (ITreesStartup)analysis.Dialog;
            pdotPr.PredictionMethod = predictionMethod;
            pdotPr.TreeAnalysis = treeAnalysis;
            analysis.Run();

            //At this point we are done reading user options - we output a single output table.
            ppOutputData = null;
            // Built as four " | "-separated lists in the order dependent, categorical predictors,
            // continuous predictors, counts, matching the layout expected by the Variables
            // property.
            string sVar_None = null;

            #region Check if input an dependent variable exist and initialize them
            if (pInputData.CategoricalDependentVariablesString != null && pInputData.CategoricalDependentVariablesString.Length > 0)
            {
                // Each slot is taken from the incoming descriptor only when the user chose to
                // reuse the previous selection; otherwise the saved strings are used. A counts
                // variable of 0 means none, so the saved fourth string is used instead.
                bool bReadInputBtPrevUsedSettings = pInputData != null && Parameters.Specifications.UsePreviousVariableSelection;
                sVar_None = string.Format("{0} | {1} | {2} | {3}",
                    bReadInputBtPrevUsedSettings ? pInputData.CategoricalDependentVariablesString : Parameters.Specifications.FirstVariableString,
                    bReadInputBtPrevUsedSettings ? pInputData.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString,
                    bReadInputBtPrevUsedSettings ? pInputData.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString,
                    bReadInputBtPrevUsedSettings && pInputData.get_CountsVariable() != 0 ? pInputData.get_CountsVariable().ToString() : Parameters.Specifications.FourthVariableString
                    );
            }
            else
            {
                // With no categorical dependent on the input, the saved selection is the only
                // source for all four slots.
                sVar_None = string.Format("{0} | {1} | {2} | {3}",
                    Parameters.Specifications.FirstVariableString,
                    Parameters.Specifications.SecondVariableString,
                    Parameters.Specifications.ThirdVariableString,
                    Parameters.Specifications.FourthVariableString
                    );
            }

            #endregion

            // The tree is configured only if a dependent variable exists on the input or was saved
            // in the settings; otherwise the node fails below.
            if ((pInputData.CategoricalDependentVariablesString != null && pInputData.CategoricalDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariableString != null)
            {
                ITreesSpecification cPdotPr = (ITreesSpecification)analysis.Dialog;
                ///set the case weights or filtering conditions if applicable
                CaseWeight(analysis, DataMiner, pThisNode, pInputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                // Weights and selection conditions are applied before the variable list is set, on
                // the same specification dialog.
                SelectionConditions(analysis, DataMiner, pThisNode, pInputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                //fill in the variables choice
                cPdotPr.set_Variables(sVar_None);
                //fill in the categorical predictors only when specified
                if (Parameters.Specifications.SecondVariableCode != null &&
                    Parameters.Specifications.SecondVariableCode.Length > 0)
                {
                    // Codes are only sent when non-empty so an empty string does not overwrite the
                    // program's default code selection.
                    cPdotPr.set_FactorCodes(Parameters.Specifications.SecondVariableCode);
                }
                //fill in the dependent/classification variable only when specified
                if (Parameters.Specifications.FirstVariableCode != null &&
                    Parameters.Specifications.FirstVariableCode.Length > 0)
                {
                    cPdotPr.set_ResponseCodes(Parameters.Specifications.FirstVariableCode);
                }
                
                //mimimum n to stop
                int  iMinN = (int)(((pInputData.DataSource.NumberOfCases) * Parameters.Specifications.MinimumNToStop) / 100.0);
                // MinimumNToStop is a percentage of the case count, truncated; e.g. 5 percent of
                // 30 cases gives 1.5, stored as 1. Any result of 0 or below is raised to 1 so the
                // stop size is never zero.
                if (iMinN <= 0)
                {
                    iMinN = 1;
                }
                cPdotPr.MinimumNToStop = iMinN;

                //setting for classification
                cPdotPr.MinimumChildNodeSizeToStop = Parameters.Specifications.MinimumChildNodeSizeToStop;
                cPdotPr.MaximumNumberOfNodes = Parameters.Specifications.MaximumNumberOfNodes;
                cPdotPr.MaximumNumberOfLevelsInTree = Parameters.Specifications.MaximumNumberOfLevelsInTree;
                cPdotPr.ProbabilityForMerging = Parameters.Specifications.ProbabilityForMerging;
                cPdotPr.ProbabilityForSplitting = Parameters.Specifications.ProbabilityForSplitting;

                //setting for misclassification cost
                if (Parameters.Specifications.EqualMisclassificationCost)
                {
                    cPdotPr.EqualMisclassificationCost = 1;
                }
                else
                {
                    cPdotPr.EqualMisclassificationCost = 0;
                }

                if (Parameters.Specifications.UseUserDefinedMisclassificationCost)
                {
                    cPdotPr.UseUserDefinedMisclassificationCost = 1;
                    string sMC = Parameters.Specifications.UserDefinedMisclassificationCost;
                    // The cost string is rewritten against the dependent variable and its codes
                    // before being passed on, so it lines up with the classes actually analysed.
                    string sMCout = NormalizeMisclassificationCostStr(
                        Parameters.Specifications.FirstVariableString,
                        Parameters.Specifications.FirstVariableCode,
                        sMC, false);

                    cPdotPr.set_UserDefinedMisclassificationCost(sMCout);
                }

                //setting for validation/testing
                if (Parameters.Specifications.UseVFoldCrossValidation)
                {
                    cPdotPr.UseVFoldCrossValidation = 1;
                    cPdotPr.SeedForVFoldCrossValidation = Parameters.Specifications.SeedForVFoldCrossValidation;
                    cPdotPr.VValueForVFoldCrossValidation = Parameters.Specifications.VValueForVFoldCrossValidation;
                }
                else
                {
                    cPdotPr.UseVFoldCrossValidation = 0;
                }

                // With StatusOn the cross-validation value is used; otherwise the test-sample
                // display value is sent to the same property.
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                    {
                        cPdotPr.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    }
                    else
                    {
                        cPdotPr.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                    }
                }

                //>statistical settings
                if (Parameters.Specifications.BonferroniAdjustment)
                {
                    cPdotPr.BonferroniAdjustment = 1;
                }
                else
                {
                    cPdotPr.BonferroniAdjustment = 0;
                }

                if (Parameters.Specifications.SplittingMergedCategories)
                {
                    cPdotPr.SplittingMergedCategories = 1;
                }
                else
                {
                    cPdotPr.SplittingMergedCategories = 0;
                }
                cPdotPr.AlwaysSelectSplitBasedOnMinimumP = Parameters.Specifications.AlwaysSelectSplitBasedOnMinimumP ? 1 : 0;

                // Interval settings only apply when continuous predictors exist, either saved or
                // on the input.
                if ( (Parameters.Specifications.ThirdVariableString != null) ||
                      (pInputData.ContinuousPredictorsString.Length > 0) )
                {
                    //locking-in interval settings
                    if (Parameters.Specifications.AutomaticIntervalsForContinuousPredictorsInEachNode)
                    {
                        cPdotPr.AutomaticIntervalsForContinuousPredictorsInEachNode = 1;
                    }
                    else
                    {
                        cPdotPr.AutomaticIntervalsForContinuousPredictorsInEachNode = 0;
                    }
                }

                //we run the analysis again with the specification settings and continue on the results dialog.
                analysis.Run();
                // After the second Run() the dialog is the results dialog; properties below belong
                // to that interface.
                ITreesResults pdotPrOut = (ITreesResults)analysis.Dialog;
                ///section check and control 02.05.2018
                ///SeedForVFoldCrossValidation and VValueForVFoldCrossValidation are unset when UseVFoldCrossValidation hasn't been set to TRUE
                if (!Parameters.Specifications.UseVFoldCrossValidation)
                {
                    // When v-fold validation is off these values were never sent on the
                    // specification tab, so they are set on the results dialog instead.
                    pdotPrOut.SeedForVFoldCrossValidation = Parameters.Specifications.SeedForVFoldCrossValidation;
                    pdotPrOut.VValueForVFoldCrossValidation = Parameters.Specifications.VValueForVFoldCrossValidation;
                }
                //setting for choosing method of calculating average profit
                pdotPrOut.AverageProfitForGain = 1;
                pdotPrOut.ProfitForComputingAverageProfit = 1;
                pdotPrOut.NodeId = 1;

                /***Tree Method Tab ***/
                if (Parameters.Results.GrowTree)
                {
                    // The tree actions are independent checks; more than one may run, in this
                    // order, each acting on the tree left by the previous one.
                    pdotPrOut.GrowTree();
                }
                if (Parameters.Results.GrowAndPruneTree)
                {
                    pdotPrOut.GrowAndPruneTree();
                }
                if (Parameters.Results.GrowOneLevelOfTree)
                {
                    pdotPrOut.GrowOneLevelOfTree();
                }

                if (Parameters.Results.Summary)
                {
                    pResultsDocs.Add(pdotPrOut.Summary);
                }
                if (Parameters.Results.TreeLayout)
                {
                    pResultsDocs.Add(pdotPrOut.TreeLayoutGraph);
                }
                if (Parameters.Results.ScrollableTree)
                {
                    pResultsDocs.Add(pdotPrOut.ScrollableTreeGraph);
                }
                if (Parameters.Results.AdvancedScrollableTree)
                {
                    pResultsDocs.Add(pdotPrOut.ScrollableTreeGraphWithDetails);
                }
                if (Parameters.Results.TreeStructures)
                {
                    pResultsDocs.Add(pdotPrOut.TreeStructure);
                }
                if (Parameters.Results.TerminalNodes)
                {
                    pResultsDocs.Add(pdotPrOut.TerminalNodes);
                }
                //section controll managing of calculation spreadsheet
                if (Parameters.Results.PredictorImportance ||//added 01.08.2018 when PredictorImportance checkbox is disabled
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                {
                    // Fetched once and shared: the same sheet can become the downstream document
                    // and also be added to the results.
                    object oPredictorImportance = pdotPrOut.SpreadsheetOfImportanceOfPredictors;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                    {
                        ppOutputData = GenerateDownstreamDoc(oPredictorImportance);
                    }
                    if (Parameters.Results.PredictorImportance)
                    {
                        pResultsDocs.Add(oPredictorImportance);
                    }
                    oPredictorImportance = null;
                }

                if (Parameters.Results.ImportanceGraph)
                {
                    pResultsDocs.Add(pdotPrOut.GraphOfImportanceOfPredictors);
                }
                if (Parameters.Results.RiskEstimate)
                {
                    pResultsDocs.Add(pdotPrOut.RiskEstimate);
                }

                if (Parameters.Results.GrowAndPruneTree && Parameters.Results.TreeSequence)
                {
                    // The tree sequence is only requested when grow-and-prune was run.
                    pResultsDocs.Add(pdotPrOut.TreeSequence);
                }

                if (Parameters.Results.PredictorStatisticsForAllNodes)
                {
                    pResultsDocs.Add(pdotPrOut.PredictorStatisticsForAllNodes);
                }
                //generate surrogate data set
                try
                {
                    // Each data set is requested only when the results dialog reports it available
                    // (value 1).
                    if (Parameters.Results.SurrogateDataSet && pdotPrOut.IsSurrogateDataSetEnabled == 1)
                    {
                        pdotPrOut.SurrogateDataSet = 1;
                    }
                    if (Parameters.Results.AnalysisDataSet && pdotPrOut.IsAnalysisDataSetEnabled == 1)
                    {
                        pdotPrOut.AnalysisDataSet = 1;
                    }
                    if (Parameters.Results.TestDataSet && pdotPrOut.IsTestDataSetEnabled == 1)
                    {
                        pdotPrOut.TestDataSet = 1;
                    }
                    if (Parameters.Results.PredictionDataSet && pdotPrOut.IsPredictionDataSetEnabled == 1)
                    {
                        pdotPrOut.PredictionDataSet = 1;
                    }
                }
                catch {
                    throw;
                }

                /* Tab Classification Results & Code Generation */
                //section controll managing of prediction spreadsheet
                if (Parameters.Results.PredictedValues ||
                     Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {//added 31.07.2018 when Predicted value are disabled sheet was delivered to downstream
                    // When extra variables are to be included, SavePredicted is read instead of
                    // PredictedValues, and its first document gets a fixed title.
                    bool bSavePredicated = false;
                    if (Parameters.Results.IncludeVariablesWithPredictions && Parameters.Results.ResultsVariablesList != null)
                    {
                        pdotPrOut.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                        bSavePredicated = true;
                    }

                    object oPredictedValues = bSavePredicated ? pdotPrOut.SavePredicted : pdotPrOut.PredictedValues;

                    // StaDocuments is indexed from 1, so [1] is the first document.
                    if(bSavePredicated && oPredictedValues != null && oPredictedValues is StaDocuments)
                    {
                        ((oPredictedValues as StaDocuments)[1] as Spreadsheet).Name = Support.Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }

                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = GenerateDownstreamDoc(oPredictedValues);
                    }
                    if (Parameters.Results.PredictedValues)
                    {
                        pResultsDocs.Add(oPredictedValues);
                    }
                    oPredictedValues = null;
                }

                // This output is skipped whenever a prediction data set was requested.
                if (Parameters.Results.PredictedVsObservedByClasses && !Parameters.Results.PredictionDataSet)
                {
                    pResultsDocs.Add(pdotPrOut.PredictedVsObservedByClasses);
                }
                if (Parameters.Results.MisclassificationCostMatrix)
                {
                    pResultsDocs.Add(pdotPrOut.MisclassificationCostMatrix);
                }
                /** Code Generation Tab **/
              
                 if (Parameters.Results.PMML)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorPMML);
                }
                 if (Parameters.Results.PMML4_2)
                 {
                     pResultsDocs.Add(pdotPrOut.CodeGeneratorPMML4_2);
                 }

                if (Parameters.Results.CPP)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorCLang);
                }
                if (Parameters.Results.CSharp)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorCSharp);
                }
                if (Parameters.Results.Java)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorJava);
                }
                if (Parameters.Results.JavaMapReduce)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorJavaMapReduce);
                }
                if (Parameters.Results.SAS)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorSAS);
                }
                if (Parameters.Results.SQLCSharp)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorSQL);
                }
                if (Parameters.Results.SVB)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorSVB);
                }
                if (Parameters.Results.UDF)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorUDF);
                }
                if (Parameters.Results.TeraData)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorTeradata);
                }
                if (Parameters.Results.Rules)
                {
                    pResultsDocs.Add(pdotPrOut.CodeGeneratorRules);
                }

                //add the itrees tree browser to the results when requested
                if (Parameters.Results.TreeBrower)
                {
                    pResultsDocs.Add(pdotPrOut.TreeBrowser);
                }
                
                // PMML text is always read and passed to the PMML node, whether or not the user
                // asked for the PMML report.
                Report oPMMLReport = (Report)((StaDocuments)pdotPrOut.CodeGeneratorPMML)[1];
                oPMMLReport.SelectAll();
                object oPMML = oPMMLReport.SelectionText;
                CreatePMMLNode(DataMiner, pThisNode, ref oPMML);
                // The 4.2 markup is loaded only when the node reports the latest PMML should be
                // generated.
                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                {
                    // New PMML version 4.2: generate and load the output to the output
                    // PMML branch
                    LoadPMML4_2(pThisNode, (StaDocuments)(pdotPrOut.CodeGeneratorPMML4_2), null);
                }
                #region General Note:  These two steps are useful when your node creates large in-memory objects - they give
                //the garbage collector a chance to run and clean up the trash
                System.GC.Collect();
                // Collect then wait for finalizers so COM wrappers of large result objects can be
                // released before returning.
                System.GC.WaitForPendingFinalizers();
                #endregion
            }
            else
            {
                // Reached only with no dependent variable from the input or the settings.
                ThrowEFAIL(CategoricalDependentVariableExceptionMessage(pInputData));
            }

            //make sure we dont garbage collect the analysis object
            System.GC.KeepAlive(analysis);
        }
        #endregion
    }
}
