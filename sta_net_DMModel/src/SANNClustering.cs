/*
 * Lets a data miner node set up and run a clustering neural-network analysis whose neurons sit on
 * a height-by-width grid, and collect its output documents. Edit opens a dialog on a copy of the
 * stored parameters, and that dialog's commands call back into SelectVariablesCommandMethod and
 * PredictionsVariableCommand. Both commands use variable selection dialogs that work on 1-based
 * column indexes and save the chosen variables as names. ExecuteModelBase then steps the analysis
 * through its dialogs in a fixed order: analysis type, data selection, network specification, then
 * results. At each step it writes values from the parameters, adds the requested documents to
 * pResultsDocs and can return one document to the next node.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.SANN;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STASANN;
using STATISTICA;
using STATISTICADataMiner;
using Nodes = AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// COM registration for the node; this Guid is the same one that CLSID returns as a braced
    /// string.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4d8-3d45-11d4-9ff4-00c04fa0d540")]
    public class SANNClustering : SANNGeneralModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the base class's _Parameters. The getter casts, so it throws if the base
        /// holds any other parameter type; the setter stores whatever it is given.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// The class Guid in registry form, with braces, matching the Guid attribute on the class.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a4d8-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Builds new default parameters on every read; no instance is cached or shared.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering(); }
        }

        /// <summary>
        /// Runs from the view's variable command with ViewModelEventArgs whose Parameters is the
        /// clustering view model, which during Edit is the copy being edited. It reads the
        /// structure of input 1, shows a two-list dialog for continuous and categorical inputs and
        /// repeats it until at least one variable is chosen. It stores names, not indexes, and
        /// changes nothing if the user cancels.
        /// </summary>
        public override void SelectVariablesCommandMethod(object sender, EventArgs e)
        {
            var structureChanged = false;
            InputSpreadsheet inputSpreadsheet;
            var paramInput = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering) ((ViewModelEventArgs) e).Parameters;

            // With no input data source connected there is nothing to choose from, so it returns
            // without a message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0) return;
            try
            {
                // Any exception while reading the structure is treated like a null result, so the
                // user sees one error message in either case.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }

            if (inputSpreadsheet == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            var numberOfVariables = inputSpreadsheet.NumberOfVariables;

            // Both lists are passed to the dialog by reference; the dialog writes the selection
            // back into them, and the code then reads it as int indexes.
            object continuousPredictorVariableList = paramInput.Specifications.ContinuousInputsList;
            object categoricalPredictorVariableList = paramInput.Specifications.CategoricalInputsList;

            // Native handle of the window that holds the sender; it is passed to the dialog as an
            // int for its owner.
            var hWnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement) sender)).Handle;

            int[] contInputs;
            int[] catInputs;
            int numCont;
            int numCat;
            do
            {
                // A false return means the user cancelled; paramInput keeps its old lists because
                // nothing has been assigned yet.
                if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int) hWnd, 1,
                    false, null,
                    Resource.ID_SANN_VARIABLESELECTIONTITLE,
                    Resource.ID_SANN_CLUSTERINGCONTINUOUSPREDICTORS, 2, 0,
                        numberOfVariables, ref continuousPredictorVariableList,
                    Resource.ID_SANN_CLUSTERINGCATEGORICALPREDICTORS, 1, 0,
                        numberOfVariables, ref categoricalPredictorVariableList))
                {
                    //the user cancelled, so exit this funct without setting anything
                    return;
                }

                //Check that at least one variable has been selected for either continuous input or categorical input lists.
                //Otherwise, this will cause the SANN analysis to error out.
                contInputs = null;
                // Counts and arrays are reset on every pass so that a result from an earlier pass
                // cannot end the loop.
                catInputs = null;
                // Loop trace: 0 continuous plus 0 categorical makes 0, below 1, so the dialog
                // opens again; 2 continuous and 0 categorical ends the loop.
                numCont = 0;
                numCat = 0;

                if (continuousPredictorVariableList != null)
                {
                    contInputs = SupportFunctions.ConvertToArray<int>(continuousPredictorVariableList);
                    numCont = (contInputs != null ? contInputs.Length : 0);
                }

                if (categoricalPredictorVariableList != null)
                {
                    catInputs = SupportFunctions.ConvertToArray<int>(categoricalPredictorVariableList);
                    numCat = (catInputs != null ? catInputs.Length : 0);
                }
            } while (numCont + numCat < 1);

            // Indexes become names through the input structure; contInputs or catInputs is still
            // null here when its dialog list came back null.
            paramInput.Specifications.ContinuousInputsList =
                VariableIndexesToVariableNames(contInputs, inputSpreadsheet);
            paramInput.Specifications.CategoricalInputsList =
                VariableIndexesToVariableNames(catInputs, inputSpreadsheet);

            // Derived properties in Results are refreshed because they depend on the input lists
            // just replaced.
            paramInput.Results.UpdateDependentProperties();
        }

        /// <summary>
        /// Picks the extra variables that go into the predictions output. IsSubclassOf is false
        /// when the type is exactly SANNClusteringResultsSpecifications, so only derived types get
        /// past the check. Only variables not already used as inputs or targets are offered.
        /// </summary>
        public override void PredictionsVariableCommand(object sender, EventArgs e)
        {
            var paramsType = ((ViewModelEventArgs) e).Parameters.GetType();
            var resultsSpecType = typeof(AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringResultsSpecifications);

            if (!paramsType.IsSubclassOf(resultsSpecType)) return;

            var paramResult = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringResultsSpecifications) ((ViewModelEventArgs) e).Parameters;
            var structureChanged = false;
            // There is no input-count check or try/catch here, so exceptions from reading the
            // structure reach the caller.
            var inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);
            if (inputSpreadsheet == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The owner window comes from the Source of sender, cast to RoutedEventArgs.
            var hWnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement) ((RoutedEventArgs) sender).Source)).Handle;

            var numberOfVariables = inputSpreadsheet.NumberOfVariables;
            object results = paramResult.PredictionsVariableList;

            // Candidates are 1-based column indexes; with 5 variables the set is {1, 2, 3, 4, 5}.
            var allVariables = new HashSet<int>(Enumerable.Range(1, numberOfVariables));
            var nonUserVariables = new HashSet<int>();

            //Remove any variables that the user has already selected. That is, only variables
            //that have not yet been selected should be shown in the Results Spec dialog.
            var paramSpec = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringSpecifications) paramResult.ViewModelSpecifications;
            // Collects the indexes of variables already named in any of the four input and target
            // lists; a null list adds nothing.
            if (paramSpec != null)
            {
                try
                {
                    if (paramSpec.CategoricalInputsList != null)
                        nonUserVariables.UnionWith(VariableNamesToVariableIndexes(paramSpec.CategoricalInputsList,
                                                                                    inputSpreadsheet, false));

                    if (paramSpec.ContinuousInputsList != null)
                        nonUserVariables.UnionWith(VariableNamesToVariableIndexes(paramSpec.ContinuousInputsList,
                                                                                    inputSpreadsheet, false));

                    if (paramSpec.CategoricalTargetsList != null)
                        nonUserVariables.UnionWith(VariableNamesToVariableIndexes(paramSpec.CategoricalTargetsList,
                                                                                    inputSpreadsheet, false));

                    if (paramSpec.ContinuousTargetsList != null)
                        nonUserVariables.UnionWith(VariableNamesToVariableIndexes(paramSpec.ContinuousTargetsList,
                                                                                    inputSpreadsheet, false));
                }
                catch (Exception exception)
                {
                    // Any exception while turning stored names into indexes stops the command with
                    // the message text, and no dialog is shown.
                    ModelBase.ShowErrorMessage(Resource.INVALID_VARIABLE_SELECTION + "\n" +
                                                exception.Message);
                    return;
                }
            }

            // Upper limit on how many variables can be picked; 10 variables with 3 already used
            // gives 7.
            var numElements = numberOfVariables - nonUserVariables.Count;

            // After removal only unused indexes remain; ToArray returns them in the set's
            // enumeration order, which HashSet does not promise to be sorted.
            allVariables.ExceptWith(nonUserVariables); //remove any variable that has already been selected.
            var availableVariables = allVariables.ToArray();

            //call var selection dialog to configure Results (for Training/Train/Test)
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int) hWnd, 1, availableVariables,
                Resource.ID_SANN_RESULTSPREDICTIONSVARIABLES_TITLE,
                Resource.ID_SANN_RESULTSPREDICTIONSVARIABLES_LIST, 0, 1, numElements, ref results))
            {
                // The selection comes back as indexes and is stored as names; if the conversion
                // yields null, the earlier list is kept.
                var indexes = SupportFunctions.ConvertToArray<int>(results);

                if (indexes != null)
                    paramResult.PredictionsVariableList =
                        VariableIndexesToVariableNames(indexes, inputSpreadsheet);
            }
            else
            {
                // Cancelling turns off IncludeVariables, so ExecuteModelBase does not add the
                // other variables to the predictions spreadsheet.
                paramResult.IncludeVariables = false;
            }
        }
        //--------------------------------------------------------------------------------------------------------
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false so a cancelled dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves the stored Parameters untouched.
            var paramCopy = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering) Parameters.CreateCopy();
            // Connects the copy's commands to this node so the two variable-selection handlers act
            // on the copy being edited.
            paramCopy.WireCommands(this);

            var viewWindow = new View.SANNClustering {DataContext = paramCopy};
            var retValue = viewWindow.ShowDialog(HWNDParent, this);

            if (retValue.HasValue && retValue.Value)
            {
                // The saved parameters are read back from the window's DataContext, not from
                // paramCopy, so whatever object the dialog left there becomes the node's
                // parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClustering) viewWindow.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else bOutputDatasetChanged = false;
        }

        /// <summary>
        /// Each analysis.Run() moves the analysis to its next dialog, and analysis.Dialog is then
        /// cast to the type that step should show. ppOutputData stays null on every early return.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
                                            object inputDescriptorArray, StaDocCollection pResultsDocs,
                                            out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            var inputDescriptor = default(InputDescriptor);

            // Only array inputs go on: for any array type BaseType is System.Array, so other
            // objects return here.
            if (inputDescriptorArray == null) return;
            if (inputDescriptorArray.GetType().BaseType != typeof (Array)) return;

            // A descriptor is taken only when there is exactly one element; with zero or several,
            // inputDescriptor stays null and the analysis is opened with null.
            if (((Array) inputDescriptorArray).Length == 1)
            {
                // Reads at the array's lower bound, so an array that does not start at zero is
                // still read correctly.
                inputDescriptor =
                    (InputDescriptor)
                    ((Array) inputDescriptorArray).GetValue(((Array) inputDescriptorArray).GetLowerBound(0));
            }

            //After the template is loaded the main dialog (Options) pops up in the first place 
            var analysis =
                pThisNode.Application.Analysis(
                                                AnalysisIdentifier.StatisticaModuleSann_ClusteringOfDataandSelfOrga,
                                                inputDescriptor);

            // The first dialog selects the analysis type; the Run that follows moves on to data
            // selection.
            var anal = (SANNAnalysisType) analysis.Dialog;
            anal.TypeOfAnalysis = SANNTypeOfAnalysis.Clustering;

            analysis.Run();

            //Setup Case & Variable Selection

            var usePreviousVariableSelection =
                Parameters.Specifications.UsePreviousVariableSelection && inputDescriptor != null;

            var csContinuousPredictors = usePreviousVariableSelection
                                            ? inputDescriptor.ContinuousPredictorsString
                                            : VariableNamesToMacroString(Parameters.Specifications.ContinuousInputsList,
                                                                        DataMiner, pThisNode);
            var csCategoricalPredictors = usePreviousVariableSelection
                                            ? inputDescriptor.CategoricalPredictorsString
                                            : VariableNamesToMacroString(Parameters.Specifications.CategoricalInputsList,
                                                                        DataMiner, pThisNode);
            // Null becomes an empty string and spaces are trimmed, so a list made only of spaces
            // counts as empty in the check below.
            if (csContinuousPredictors != null)
            {
                csContinuousPredictors = csContinuousPredictors.Trim();
            }
            else
            {
                csContinuousPredictors = "";
            }

            if (csCategoricalPredictors != null)
            {
                csCategoricalPredictors = csCategoricalPredictors.Trim();
            }
            else
            {
                csCategoricalPredictors = "";
            }

            // Trace: continuous "" and categorical "  " trim to lengths 0 and 0, so the error is
            // shown and no further dialog is filled in.
            if (csContinuousPredictors.Length + csCategoricalPredictors.Length == 0)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                return;
            }

            // CaseWeight and SelectionConditions get the plain UsePreviousVariableSelection flag,
            // not the combined value computed above.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable,
                        Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions,
                                Parameters.Specifications.UsePreviousVariableSelection);

            var dataSelect = (SANNDataSelection) analysis.Dialog;
            // The two predictor strings are joined with a bar, continuous first; continuous "X"
            // with no categorical gives "X|".
            string targetVariables = string.Format("{0}|{1}", csContinuousPredictors,
                                                    csCategoricalPredictors);
            AssignSANNDataSelectionParameters(dataSelect, Parameters.Specifications,
                                                targetVariables);

            // This Run should land on the network specification dialog; any other dialog means the
            // analysis stopped early.
            analysis.Run(); //at this point all the variable selection dialogs have been setup

            if (!(analysis.Dialog is SANNClusterNeuralNetwork))
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }


            var spec = (SANNClusterNeuralNetwork) analysis.Dialog;
            // Grid size of the network; the same height and width later give the Kohonen cell
            // range.
            spec.TopologicalHeight = Parameters.Specifications.TopologicalHeight;
            spec.TopologicalWidth = Parameters.Specifications.TopologicalWidth;

            // Each boolean option is written as 1 or 0. The Gauss and uniform randomization flags
            // are set separately, so both can be 1.
            if (Parameters.Specifications.UseNormalRandomization)
            {
                spec.GaussRandomizeTheWeights = 1;
            }
            else
            {
                spec.GaussRandomizeTheWeights = 0;
            }

            if (Parameters.Specifications.UseUniformRandomization)
            {
                spec.UniformRandomizeTheWeights = 1;
            }
            else
            {
                spec.UniformRandomizeTheWeights = 0;
            }

            // Only the Gauss mean and variance are set from these two values; no other
            // randomization values are written here.
            spec.MeanForGaussRandomization = Parameters.Specifications.RandomizationMeanOrMin;
            spec.VarianceForGaussRandomization = Parameters.Specifications.RandomizationVarianceOrMax;
            spec.NumberOfTrainingCycles = Parameters.Specifications.TrainingCycles;

            spec.LearningRateStart = Parameters.Specifications.LearningRateStart;
            spec.LearningRateEnd = Parameters.Specifications.LearningRateEnd;

            spec.NeighborhoodStart = Parameters.Specifications.NeighborhoodStart;
            spec.NeighborhoodEnd = Parameters.Specifications.NeighborhoodEnd;

            // With stopping conditions off, the error improvement and window values are not
            // written, so the dialog keeps its own.
            if (Parameters.Specifications.EnableStoppingConditions)
            {
                spec.ApplyStoppingConditions = 1;
                spec.ErrorImprovement = Parameters.Specifications.StoppingConditionChangeInError;
                spec.NumberOfCyclesForErrorImprovement =
                    Parameters.Specifications.StoppingConditionWindow;
            }
            else
            {
                spec.ApplyStoppingConditions = 0;
            }

            if (Parameters.Specifications.UseFixedSeedForNetworkInitialization)
            {
                spec.UseFixedSeedForNetworkInitialization = 1;
                spec.SeedValueForNetworkInitialization =
                    Parameters.Specifications.NetworkInitializationFixedSeedValue;
            }
            else
            {
                spec.UseFixedSeedForNetworkInitialization = 0;
            }

            // When the real-time graph is off, nothing in this block is written, and the dialog's
            // display and include flags keep their values.
            if (Parameters.Specifications.DisplayRealTimeTrainingGraph)
            {
                spec.DisplayRealTimeTrainingGraph = 1;

                if (Parameters.Specifications.DisplayTestError)
                {
                    spec.IncludeTestErrorInRealTimeTrainGraph = 1;
                }
                else
                {
                    spec.IncludeTestErrorInRealTimeTrainGraph = 0;
                }

                if (Parameters.Specifications.DisplayTrainError)
                {
                    spec.IncludeTrainErrorInRealTimeTrainGraph = 1;
                }
                else
                {
                    spec.IncludeTrainErrorInRealTimeTrainGraph = 0;
                }
            }

            // This Run trains the network and should land on the cluster results dialog.
            analysis.Run(); //run to Cluster Results dialog

            if (!(analysis.Dialog is SANNClusterResults))
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }

            var results = (SANNClusterResults) analysis.Dialog;

            //default for validation, test, training
            if (Parameters.Results.IsValidationEnabled)
            {
                if (Parameters.Results.Validation
                    &&
                    ((Parameters.Specifications.ValidationPercentage > 0) ||
                        (Parameters.Specifications.SANNValidationSampleSpecification != null)))
                {
                    results.UseValidationSample = 1;
                }
                else
                {
                    results.UseValidationSample = 0;
                }
            }
            
            if (Parameters.Results.IsTestEnabled)
            {
                // The test sample is also the default when none of Train, Test and Validation is
                // checked. For example, all three unchecked with TestPercentage 20 gives
                // UseTestSample = 1.
                if ((Parameters.Results.Test
                    ||
                    (!Parameters.Results.Train && !Parameters.Results.Test && !Parameters.Results.Validation))
                    &&
                    ((Parameters.Specifications.TestPercentage > 0) ||
                        (Parameters.Specifications.SANNTestSampleSpecification != null)))
                {
                    results.UseTestSample = 1;
                }
                else
                {
                    results.UseTestSample = 0;
                }
            }
            
            // Training follows the same rule as validation: chosen, plus a percentage above 0 or a
            // sample specification.
            if (Parameters.Results.IsTrainEnabled)
            {
                if (Parameters.Results.Train
                    &&
                    ((Parameters.Specifications.TrainPercentage > 0) ||
                        (Parameters.Specifications.SANNTrainingSampleSpecification != null)))
                {
                    results.UseTrainingSample = 1;
                }
                else
                {
                    results.UseTrainingSample = 0;
                }
            }

            //BASIC RESULTS
            if (Parameters.Results.UseCaseNames)
            {
                results.IncludeCaseNames = 1;
            }
            else
            {
                results.IncludeCaseNames = 0;
            }

            //graph of x
            if (Parameters.Results.GraphXParameterIndex != -1)
            {
                // Stored indexes are 0-based and sent 1-based as strings, so index 0 becomes "1".
                // -1 means no choice and skips the block. The selection is set even when the graph
                // itself is not requested.
                results.set_SelectedItemX((Parameters.Results.GraphXParameterIndex + 1).ToString());

                if (Parameters.Results.GraphX)
                {
                    pResultsDocs.Add(results.PlotHistogramsOfX);
                }
            }

            // graph of x and y
            if (Parameters.Results.GraphXYParameterIndex != -1)
            {
                results.set_SelectedItemY((Parameters.Results.GraphXYParameterIndex + 1).ToString());

                if (Parameters.Results.GraphXY)
                {
                    pResultsDocs.Add(results.Plot2DGraphOfXAndY);
                }
            }

            //graph of x, y, z
            if (Parameters.Results.GraphXYZParameterIndex != -1)
            {
                results.set_SelectedItemZ((Parameters.Results.GraphXYZParameterIndex + 1).ToString());

                if (Parameters.Results.GraphXYZ)
                {
                    pResultsDocs.Add(results.Plot3DGraphOfXYZ);
                }
            }

            //training graph
            if (Parameters.Results.TrainingErrorGraphIsEnabled)
            {
                // The training error graph is added only when the option is enabled and also
                // checked.
                if (Parameters.Results.TrainingErrorGraph)
                {
                    pResultsDocs.Add(results.PrintTrainingGraph);
                }
            }

            // Classifications
            if (Parameters.Results.Summary)
                pResultsDocs.Add(results.SummaryOfNetworks);

            //PREDICTIONS
            if (Parameters.Results.IncludeInputs)
            {
                results.IncludeInputs = 1;
            }
            else
            {
                results.IncludeInputs = 0;
            }

            if (Parameters.Results.IncludeWinningNeuronPosition)
            {
                results.IncludePositions = 1;
            }
            else
            {
                results.IncludePositions = 0;
            }

            if (Parameters.Results.IncludeWinningNeuronActivation)
            {
                results.IncludeActivations = 1;
            }
            else
            {
                results.IncludeActivations = 0;
            }

            if (Parameters.Results.Predictions)
            {
                // Other variables are added only when IncludeVariables is set and both the list
                // and its display text exist; PredictionsVariableCommand clears IncludeVariables
                // on cancel.
                if (Parameters.Results.IncludeVariables
                    &&
                    (Parameters.Results.PredictionsVariableList != null) &&
                    (Parameters.Results.PredictionsVariableDisplay != null))
                {
                    results.IncludeOtherVariables = 1;
                    results.ResultsVariables = Parameters.Results.PredictionsVariableDisplay.DefaultText;
                }

                pResultsDocs.Add(results.PredictionsSpreadsheet);
            }

            if (Parameters.Results.Weights)
            {
                pResultsDocs.Add(results.WeightsSpreadsheet);
            }

            if (Parameters.Results.DataStatistics)
            {
                pResultsDocs.Add(results.PrintDataStat);
            }

            if (Parameters.Results.Frequency)
            {
                pResultsDocs.Add(results.PrintFrequencies);
            }

            if (Parameters.Results.FrequencyGraphs)
            {
                pResultsDocs.Add(results.PlotFrequencies);
            }

            if (Parameters.Results.Activations)
            {
                pResultsDocs.Add(results.PrintActivations);
            }

            if (Parameters.Results.ActivationsGraphs)
            {
                pResultsDocs.Add(results.PlotActivations);
            }

            // The Datacase setting is needed by both the activations table and its graphs, so it
            // is set when either one is requested.
            if (Parameters.Results.ActivationsGraphs || Parameters.Results.Activations)
            {
                results.Datacase = Parameters.Results.Datacase;
            }

            if (Parameters.Results.KohonenSpreadsheet || Parameters.Results.KohonenPlot)
            {
                // Range covering every grid cell, numbered from 0: a height of 10 and width of 10
                // give "0-99".
                string ex = string.Format(@"{0}-{1}", 0,
                                            (Parameters.Specifications.TopologicalHeight*
                                                Parameters.Specifications.TopologicalWidth) - 1);
                results.set_SelectedKohonenCell(ex);

                if (Parameters.Results.KohonenPlot)
                {
                    pResultsDocs.Add(results.PlotKohonen);
                }

                if (Parameters.Results.KohonenSpreadsheet)
                {
                    pResultsDocs.Add(results.PrintKohonen);
                }
            }

            // Code generation runs after every results option is set, so it sees the final state
            // of the results dialog.
            SANNCodeGenerator((SANNClusterResults) analysis.Dialog, Parameters.Results, pThisNode, inputDescriptor,
                                pResultsDocs, DataMiner);

            // scNone returns no document. Summary and predictions each pass one results document
            // on; any other value leaves ppOutputData null as set at the start.
            switch (Parameters.OutputDocumentType)
            {
                case AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes.scNone:
                    ppOutputData = null;
                    break;
                case AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes.scSummary:
                case AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes.scPredictions:
                    object dwnSt = null;
                    if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes.scSummary)
                        dwnSt = results.SummaryOfNetworks;
                    else if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes.scPredictions)
                    {
                        // Repeats the extra-variable setup so the predictions spreadsheet sent
                        // downstream includes them even when the Predictions result was not
                        // requested.
                        if (Parameters.Results.IncludeVariables
                         &&
                         (Parameters.Results.PredictionsVariableList != null) &&
                         (Parameters.Results.PredictionsVariableDisplay != null))
                        {
                            results.IncludeOtherVariables = 1;
                            results.ResultsVariables = Parameters.Results.PredictionsVariableDisplay.DefaultText;
                        }

                        dwnSt = results.PredictionsSpreadsheet;
                    }

                    // The chosen results document is converted into the InputDescriptor passed to
                    // the next node.
                    ppOutputData = ModelBase.GenerateDownstreamDoc(dwnSt);
                    dwnSt = null;
                    break;
            }
            // Keeps the analysis object reachable until here, so it is not collected while its
            // dialogs and documents are used above.
            GC.KeepAlive(analysis);
        }
        /// <summary>
        /// Places the node in the analysis category of the data miner.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
    }
}
