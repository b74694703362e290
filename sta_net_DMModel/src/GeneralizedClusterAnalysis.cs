/*
 * Hosts a generalized cluster analysis node in a STATISTICA Data Miner flowchart. It edits the
 * node's settings in a WPF dialog, and on execution drives the STATISTICA generalized cluster
 * analysis through its startup and results dialogs. The settings live in a view model held in the
 * base class's _Parameters field. Edit works on a copy of that view model and stores it back only
 * on OK, while the variable-selection handlers called from the dialog write their picks into the
 * view model passed in their event arguments. ExecuteModelBase reads those settings to pick
 * k-means, EM or tree clustering, builds the variable strings and runs the analysis. It then adds
 * the requested result documents, passes one document downstream according to the output document
 * type, and builds a PMML node before stepping back and closing the analysis in a finally block.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis;
using AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The class is COM-visible for the flowchart, and its Guid is the same value that CLSID
    /// returns in braces, so the two must change together.
    /// </summary>
    [ComVisible(true), Guid("c9e2a1d6-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class GeneralizedClusterAnalysis : DataMinerModelBase, IModelUnitTesting, IDMNode, IGeneralizedClusterAnalysisModel
    {
        #region VM
        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter casts, so it throws if
        /// _Parameters holds any other view-model type, and it yields null while none is set.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        #region DataMiner Node Contract - what the OnAralytic flowchart interacts with

        /// <summary>
        /// Class id string handed to the flowchart; it repeats the Guid attribute in brace form.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a1d6-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Returns a new default view model on every access, so callers never share an instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis();}
        }

        /// <summary>
        /// Opens STATISTICA's variable selection dialog for the chosen algorithm and stores the
        /// picked lists in the specifications. k-means and EM use a two-list dialog, with
        /// continuous variables going to ThirdVariableString and categorical ones to
        /// SecondVariableString. Tree clustering uses a one-list dialog for continuous variables
        /// only.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Here e.Parameters is expected to be the specifications object itself; any other type
            // gives null, and the later property reads then throw.
            var spec = e.Parameters as GeneralizedClusterAnalysisSpecifications;

            bool isCaseSelected = false;

            // With no input source connected there is nothing to choose from, so the else branch
            // shows the error and returns.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;

                // get the structure to see how many variables are available
                try
                {
                    // Reads the structure of the first input. Any exception is treated like a null
                    // structure, so the user gets one error message instead of an unhandled
                    // exception.
                    structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCaseSelected);
                }
                catch (Exception)
                {
                    structure = null;
                }

                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numberOfVariables = structure.NumberOfVariables;

                // The current selections are passed by ref, so the dialog opens preselected and
                // returns the new lists in the same variables.
                object secondVariableList = spec.SecondVariableString;
                object thirdVariableList = spec.ThirdVariableString;
                bool gotValidVarSelection = true;

                // IntPtr of the current STATISTICA window handle
                IntPtr dlgParent = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // Repeats the dialog until a non-empty selection is made. If OK is pressed with
                // zero variables, the flag is cleared and the dialog reopens. Cancel leaves the
                // flag true and exits with the old selection untouched. When no algorithm flag is
                // set, the loop ends after one pass.
                do
                {
                    gotValidVarSelection = true;
                    if (spec.kMeanAlgo || spec.EMAlgo)
                    {
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)dlgParent,
                                        FLAGFOR_VARIABLE_DIALOG,
                                        false,
                                        null,
                                        Resource.ID_VARIABLESELECTION_TITLE,
                                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                        2,
                                        0,
                                        numberOfVariables,
                                        ref thirdVariableList,
                                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                        1,
                                        0,
                                        numberOfVariables,
                                        ref secondVariableList))
                        {
                            // NumberOfVariablesSpecifiedBy counts the entries of each returned
                            // list. For example, 0 categorical and 2 continuous variables sum to
                            // 2, which is accepted; only a total of 0 forces another round.
                            if ((NumberOfVariablesSpecifiedBy(secondVariableList) + NumberOfVariablesSpecifiedBy(thirdVariableList)) <= 0)
                            {
                                gotValidVarSelection = false;
                            }
                            else
                            {
                                // Display state is reset before the new strings are stored. The
                                // "as string" cast stores null if the dialog returned a
                                // non-string.
                                spec.ResetDisplayOnVariableSelection();
                                spec.SecondVariableString = secondVariableList as string;
                                spec.ThirdVariableString = thirdVariableList as string;
                            }
                        }
                    }
                    else if (spec.TreeClusteringAlgo)
                    {
                        // Tree clustering has no categorical input, so SecondVariableString is
                        // left as it was.
                        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)dlgParent,
                                        FLAGFOR_VARIABLE_DIALOG,
                                        null,
                                        Resource.ID_VARIABLESELECTION_TITLE,
                                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                        2,
                                        0,
                                        numberOfVariables,
                                        ref thirdVariableList))
                        {
                            if (NumberOfVariablesSpecifiedBy(thirdVariableList) <= 0)
                            {
                                gotValidVarSelection = false;
                            }
                            else
                            {
                                spec.ResetDisplayOnVariableSelection();
                                spec.ThirdVariableString = thirdVariableList as string;
                            }
                        }
                    }

                } while (!gotValidVarSelection);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user pick which variables are saved with the classifications. On OK the list
        /// goes to results.ResultsVariables. On Cancel, or when no owner window is found,
        /// results.Classifications is switched off so the option isn't left on without a fresh
        /// choice.
        /// </summary>
        public void Parameters_SelectResultsVariables(object sender, EventArgs e)
        {
            // Unlike event_SelectVariables, e.Parameters here is the whole view model, from which
            // the specifications and results sections are taken.
            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis vm = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis;
            GeneralizedClusterAnalysisSpecifications specifications = vm.Specifications as GeneralizedClusterAnalysisSpecifications;
            GeneralizedClusterAnalysisResults results = vm.Results as GeneralizedClusterAnalysisResults;
            bool isCaseSelected = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;

                // get the structure to see how many variables are available
                try
                {
                    structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCaseSelected);
                }
                catch (Exception)
                {
                    structure = null;
                }

                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numberOfVariables = structure.NumberOfVariables;
                // The existing list is passed by ref so the dialog opens with it preselected.
                object resultsVariableList = results.ResultsVariables;
                Window w = null;

                // The owner window is looked up from the routed event's OriginalSource first. If
                // sender isn't a RoutedEventArgs the cast throws, and the sender itself is used as
                // the starting element.
                try
                {
                    w = FindParent<Window>((FrameworkElement)((RoutedEventArgs)sender).OriginalSource);
                }
                catch
                {
                    w = FindParent<Window>((FrameworkElement)sender);
                }

                // Without a window there is no owner handle for the native dialog, so
                // classification saving is switched off instead.
                if (w != null)
                {
                    // IntPtr of the current STATISTICA window handle
                    IntPtr dlgParent = new WindowInteropHelper(w).Handle;

                    // this is a second selection dialog
                    bool ok = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)dlgParent,
                                    FLAGFOR_VARIABLE_DIALOG,
                                    null,
                                    Resource.ID_VARIABLES_TO_SAVE,
                                    Resource.ID_VARIABLES_TO_SAVE,
                                    0,
                                    0,
                                    numberOfVariables,
                                    ref resultsVariableList);

                    if (ok)
                    {
                        specifications.ResetDisplayOnVariableSelection();
                        results.ResultsVariables = resultsVariableList as string;
                    }
                    else
                        results.Classifications = false;
                }
                else
                    results.Classifications = false;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Shows a modal dialog for the three cluster quality statistics: CCC, pseudo-F and
        /// silhouette. The values are copied into a separate dialog view model and written back to
        /// the results only when the dialog closes with OK, so Cancel leaves the results unchanged.
        /// With no input source the method does nothing and shows no message.
        /// </summary>
        public void Parameters_SelectClusterQualityStatistics(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis vm = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis;
            GeneralizedClusterAnalysisSpecifications specs = vm.Specifications as GeneralizedClusterAnalysisSpecifications;
            GeneralizedClusterAnalysisResults results = vm.Results as GeneralizedClusterAnalysisResults;
            bool isCaseSelected = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;

                // get the structure to see how many variables are available
                try
                {
                    structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCaseSelected);
                }
                catch (Exception)
                {
                    structure = null;
                }

                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                ClusterQualityStatisticsSelectionDialog dlgVM = new ClusterQualityStatisticsSelectionDialog();
                ClusterQualityStatisticsDialog dlg = new ClusterQualityStatisticsDialog();

                dlgVM.CCC = results.CCC;
                dlgVM.PseudoF = results.PseudoF;
                dlgVM.Silhouette = results.Silhouette;
                dlg.DataContext = dlgVM;

                dlg.Closed += (obj, args) =>
                {
                    if (dlg.DialogResult == true)
                    {
                        dlgVM = dlg.DataContext as ClusterQualityStatisticsSelectionDialog;
                        results.CCC = dlgVM.CCC;
                        results.PseudoF = dlgVM.PseudoF;
                        results.Silhouette = dlgVM.Silhouette;
                    }
                };

                // ShowDialog blocks until the window closes, and the Closed handler above performs
                // the write-back.
                dlg.ShowDialog();
            }

        }

        /// <summary>
        /// Checks that the stored variable names still resolve against the current input. Both
        /// lists are passed through VariablesStringToArray and VariableNamesToVariableIndexes, and
        /// any exception there means the selection is invalid. A missing input structure raises a
        /// COMException, which the outer catch rethrows as a plain Exception with the same message.
        /// </summary>
        private bool AreSelectedVariablesValid()
        {
            bool isValid = true;
            try
            {
                if (Parameters != null)
                {
                    AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis data = Parameters;

                    if (data != null)
                    {
                        GeneralizedClusterAnalysisSpecifications spec = data.Specifications as GeneralizedClusterAnalysisSpecifications;

                        bool isCaseSelected = false;
                        // Unlike the dialog handlers, exceptions from reading the structure are
                        // not caught locally here and go straight to the outer catch.
                        InputSpreadsheet structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCaseSelected);

                        if (structure == null)
                        {
                            throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                        }

                        try
                        {
                            // Only success matters here; the returned indexes are discarded.
                            VariableNamesToVariableIndexes(VariablesStringToArray(spec.SecondVariableString), structure, false);
                            VariableNamesToVariableIndexes(VariablesStringToArray(spec.ThirdVariableString), structure, false);

                            return isValid;
                        }
                        catch
                        {
                            isValid = false;
                            return isValid;
                        }
                    }
                    isValid = false;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            return isValid;
        }

        #endregion

        /// <summary>
        /// Edits the node's settings in a modal WPF dialog. The dialog works on a copy of the
        /// stored parameters, so Cancel leaves them untouched. OK calls SaveOnOK and stores the
        /// dialog's view model as the new parameters. bOutputDatasetChanged is reported false on
        /// every path, and any exception is shown as a message with both flags left false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis vm = new AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis();

                // The stored settings are reused only when their variable names still match the
                // current input. Otherwise the dialog starts from a fresh default view model,
                // dropping selections for columns that no longer exist.
                if (AreSelectedVariablesValid())
                {
                    vm = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis)Parameters.CreateCopy();
                }
                // Commands are wired after the copy is taken, so they act on the instance the
                // dialog will show.
                vm.WireCommands(this);

                AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis optionsDialog = new AlreRen.DataMinerNodes.View.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis();

                vm.Specifications.InitializeDisplay();

                optionsDialog.DataContext = vm;

                Nullable<bool> dlgResult = optionsDialog.ShowDialog(HWNDParent, this);

                // A null result, where the dialog closed without a DialogResult, counts as cancel.
                if (dlgResult.HasValue && dlgResult.Value)
                {
                    vm.SaveOnOK();
                    // The dialog's DataContext is the vm that was just saved, so this stores the
                    // edited copy.
                    Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis)optionsDialog.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = false;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception e)
            {
                ShowErrorMessage(e.Message);
            }
        }

        /// <summary>
        /// Runs the analysis for one flowchart execution. The settings choose the cluster method
        /// and fill the startup dialog, and then the analysis runs. The results dialog supplies the
        /// documents: each one whose results flag is set goes into pResultsDocs, and the one
        /// matching OutputDocumentType becomes ppOutputData. ppOutputData stays null when no
        /// document matches or the input isn't an array.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            //Part of DataMiner Node Contract

            InputDescriptor inputDescriptor = null;
            ppOutputData = null;

            // A non-array input returns at once with no output. BaseType is System.Array for any
            // array type.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            // Only a single input is used. With any other element count inputDescriptor stays
            // null, the analysis is created without a descriptor, and the previous-selection path
            // is turned off. GetLowerBound copes with arrays that don't start at index 0.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)(inputDescriptorArray)).GetLowerBound(0));
            }

            // Declared outside the try so the finally block can step the analysis back and close
            // it.
            Analysis analysis = null;
            try
            {
                // Create an Analysis instance. We need to set the starting point Dialog by using STATISTICA API.
                analysis = pThisNode.Application.Analysis(AnalysisIdentifier.soGeneralizedCluster, inputDescriptor) as Analysis;
                // Must cast to correct type
                STAGCluster.GCLStartup startupDialog = analysis.Dialog as STAGCluster.GCLStartup;

                // Parameters must already be set by Edit; the specifications and results are both
                // read from it.
                GeneralizedClusterAnalysisSpecifications specs = this.Parameters.Specifications as GeneralizedClusterAnalysisSpecifications;
                GeneralizedClusterAnalysisResults results = this.Parameters.Results as GeneralizedClusterAnalysisResults;

                // The flags are tested in the order k-means, EM, tree. The first true one sets the
                // method, and if none is true the startup default stays.
                if (specs.kMeanAlgo == true)
                {
                    startupDialog.ClusterMethod = STAGCluster.GClusterMethod.gDoKClusterAnalysis;
                }
                else if (specs.EMAlgo == true)
                {
                    startupDialog.ClusterMethod = STAGCluster.GClusterMethod.gDoExpMaxClusterAnalysis;
                }
                else if (specs.TreeClusteringAlgo == true)
                {
                    startupDialog.ClusterMethod = STAGCluster.GClusterMethod.gDoTreeClusterAnalysis;
                }

                // Previous selection means taking the variable lists from the upstream descriptor,
                // which is possible only when exactly one input was given.
                bool usePreviousSelection = (inputDescriptor != null) && specs.UsePreviousVariableSelection;
                string varstr = null;

                // The variables string has the form "categorical | continuous". With categorical 1
                // 2 and continuous 5 6 it becomes "1 2 | 5 6". Categorical only gives "1 2 ", and
                // continuous only gives "| 5 6 ". If neither list is available, varstr stays null.
                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    if (!String.IsNullOrEmpty(specs.SecondVariableString) && !String.IsNullOrEmpty(specs.ThirdVariableString) ||
                            (usePreviousSelection && !string.IsNullOrEmpty(inputDescriptor.CategoricalPredictorsString) && !string.IsNullOrEmpty(inputDescriptor.ContinuousPredictorsString)))
                    {
                        varstr = string.Format("{0} | {1}",
                           usePreviousSelection ? inputDescriptor.CategoricalPredictorsString : specs.SecondVariableString,
                            usePreviousSelection ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString);
                    }
                    else if (!String.IsNullOrEmpty(specs.SecondVariableString) ||
                                (usePreviousSelection && !string.IsNullOrEmpty(inputDescriptor.CategoricalPredictorsString)))
                    {
                        varstr = string.Format("{0} ",
                           usePreviousSelection ? inputDescriptor.CategoricalPredictorsString : specs.SecondVariableString);
                    }
                    else if (!String.IsNullOrEmpty(specs.ThirdVariableString) ||
                                (usePreviousSelection && !string.IsNullOrEmpty(inputDescriptor.ContinuousPredictorsString)))
                    {

                        varstr = string.Format("| {0} ",
                           usePreviousSelection ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString);
                    }
                }
                else if (specs.TreeClusteringAlgo == true)
                {
                    // Tree clustering uses only the continuous list, taken from the upstream
                    // descriptor or from ThirdVariableString.
                    if (!String.IsNullOrEmpty(specs.SecondVariableString))
                    {
                        varstr = string.Format("{0}",
                          usePreviousSelection ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString);
                    }
                    else
                    {
                        varstr = string.Format("{0}",
                          usePreviousSelection ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString);
                    }
                }

                // Case weights and selection conditions are applied to the analysis through
                // base-class helpers, each given the node's previous-selection flag.
                CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, specs.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

                // varstr can still be null here when no variable list was available.
                startupDialog.set_Variables(varstr);

                // Missing-data handling, the iteration count and the rest of this block apply only
                // to k-means and EM.
                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    if (specs.CaseWiseDeletion)
                    {
                        startupDialog.CasewiseDeletionOfMD = (int)STAGCluster.GClusterCBInt.gcYes;
                    }
                    else
                    {
                        startupDialog.CasewiseDeletionOfMD = (int)STAGCluster.GClusterCBInt.gcNo;
                    }
                }

                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    startupDialog.NumberOfIterations = this.Parameters.Specifications.Iterations;
                }

                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    // For EM, the random seed and the minimum log-likelihood decrease go to the
                    // startup dialog. Each continuous variable index is then grouped by the
                    // distribution type the user chose for it.
                    if (specs.EMAlgo == true)
                    {
                        startupDialog.RandomSeed = specs.RandomSeed;
                        startupDialog.MinDecreaseOfLogLikelihood = specs.MinimumIncrease;

                        string continuousVariableSelection = null;
                        int counter = 0;
                        int[] array = null;

                        // The indexes come from ThirdVariableString when it is set, otherwise from
                        // the upstream descriptor's continuous predictors. That fallback
                        // dereferences inputDescriptor, so it needs a single input.
                        if (specs.ThirdVariableString != null)
                        {
                            array = VariablesStringToIntegerArray(specs.ThirdVariableString);
                            specs.InitializeDisplay();
                        }
                        else
                        {
                            array = SupportFunctions.ConvertToArray<int>(inputDescriptor.get_ContinuousPredictors());
                        }

                        if (array != null &&
                            array.Length != 0)
                        {
                            if (specs.ItemCollection != null && specs.ItemCollection.Count > 0)
                            {
                                // ItemCollection is read in order, and entry k is paired with
                                // array[k] through counter, so it must not have more entries than
                                // the array or the indexing throws. DistributionType counts from 1
                                // and, minus one, indexes perDist directly.
                                string[] perDist = new string[5];

                                // groups the distributions per the specified list from the UI, indexes are unknown to this for loop
                                foreach (DisplayDistributionsList i in specs.ItemCollection)
                                {
                                    if (perDist[i.DistributionType - 1] != null)
                                        perDist[i.DistributionType - 1] += array[counter] + " ";
                                    else
                                        perDist[i.DistributionType - 1] = array[counter] + " ";

                                    ++counter;
                                }
                                // Only the first four groups are emitted, each followed by " | ",
                                // and an empty group becomes a bare " | ". Example: array 3 5 7
                                // with types 1 2 1 gives perDist[0] "3 7 " and perDist[1] "5 ", so
                                // the string becomes "3 7  | 5  |  |  | ".
                                for (int j = 0; j < 4; j++)
                                {
                                    if (perDist[j] != null && perDist[j].Length > 0)
                                    {
                                        continuousVariableSelection += perDist[j] + " | ";
                                    }
                                    else
                                    {
                                        continuousVariableSelection += " | ";
                                    }
                                }
                            }
                            else
                            {
                                // Without a distribution list, all indexes go into one group. For
                                // example, 3 and 5 give "3  5   | ".
                                for (int j = 0; j < array.Length; j++)
                                {
                                    continuousVariableSelection += array[j] + "  ";
                                }
                                continuousVariableSelection += " | ";
                            }
                            // The distributions string is sent only when continuous variables were
                            // selected in the node or are taken from the upstream descriptor.
                            if ((specs.ThirdVariablesCount > 0 && !string.IsNullOrEmpty(specs.ThirdVariableString)) ||
                                (specs.UsePreviousVariableSelection && inputDescriptor.ContinuousPredictorsString.Length > 0))
                            {
                                startupDialog.set_Distributions(continuousVariableSelection);
                            }
                        }
                    }

                    // The following settings are for k-means only: initial centres,
                    // standardization and the distance measure.
                    if (specs.kMeanAlgo == true)
                    {
                        // Set initial cluster choice      // Setting it is only enough to run the option, no additional settings
                        if (specs.MaximizeInitializeDistance)
                            startupDialog.MaximizeInitialDistances = 1;
                        else if (specs.RandomObservation)
                            startupDialog.RandomNObservations = 1;
                        else if (specs.FirstObservation)
                            startupDialog.FirstNObservations = 1;

                        if (specs.UseStandardizeDistance)
                        {
                            startupDialog.UseStandardizeDistances = 1;
                        }
                        else
                        {
                            startupDialog.UseStandardizeDistances = 0;
                        }

                        // Indexes 0 to 3 map in order to gcEuclid, gcSEuclid, gcCityBlock and
                        // gcBray; any other index leaves the startup default.
                        if (specs.DistanceMeasureIndex == 0)
                        {
                            startupDialog.DistanceMeasure = STAGCluster.GClusterDistance.gcEuclid;
                        }
                        else if (specs.DistanceMeasureIndex == 1)
                        {
                            startupDialog.DistanceMeasure = STAGCluster.GClusterDistance.gcSEuclid;
                        }
                        else if (specs.DistanceMeasureIndex == 2)
                        {
                            startupDialog.DistanceMeasure = STAGCluster.GClusterDistance.gcCityBlock;
                        }
                        else if (specs.DistanceMeasureIndex == 3)
                        {
                            startupDialog.DistanceMeasure = STAGCluster.GClusterDistance.gcBray;
                        }
                    }

                    // A cross-validation test sample takes precedence over V-fold; ApplyCrossV is
                    // considered only when the test sample is off.
                    if (specs.CrossValidation != null && specs.CrossValidation.StatusOn == true)
                    {
                        // SetParametersObject receives this model before the sample variable and
                        // code are read.
                        specs.CrossValidation.SetParametersObject(this);

                        startupDialog.UseCrossvalidationSample = (int)STAGCluster.GCLMethod.gYes;
                        // Only the first variable in VariablesForAnalysis is used as the sample
                        // identifier.
                        startupDialog.set_AnalysisAndCrossValidationSamples(specs.CrossValidation.VariablesForAnalysis[0].ToString());

                        // A code made only of letters and digits, including an empty code, is
                        // passed bare. Any other code is wrapped in double quotes, so A-1 is sent
                        // as "A-1" with the quotes.
                        if (specs.CrossValidation.CodeSelected.All(Char.IsLetterOrDigit))
                            startupDialog.set_CodeForLearningSample(specs.CrossValidation.CodeSelected);
                        else
                            startupDialog.set_CodeForLearningSample(String.Format("\"{0}\"", specs.CrossValidation.CodeSelected));

                    }
                    else if (specs.ApplyCrossV)
                    {
                        // V-fold cross-validation uses the node's V value and its own seed,
                        // separate from the EM random seed.
                        startupDialog.UseVFoldCrossValidation = (int)STAGCluster.GCLMethod.gYes;
                        startupDialog.VValueForVFoldCrossValidation = specs.VValue;
                        startupDialog.SeedForVFoldCrossValidation = specs.CrossvalidationRandomSeed;
                    }

                    //if one of the cross validation is enabled addtionally specify the following settings
                    if (specs.CrossValidation.StatusOn == true || specs.ApplyCrossV)
                    {
                        startupDialog.MinClusters = specs.MinimumCluster;
                        startupDialog.MaxClusters = specs.Maximumcluster;
                        startupDialog.SmallestPercentageDecrease = specs.SmallestPercentageDecrease;
                    }

                    if (specs.CrossValidation.StatusOff == true && specs.ApplyCrossV == false)
                    {
                        startupDialog.NumberOfClusters = specs.Numberclusters;
                    }
                }
                else if (specs.TreeClusteringAlgo == true)
                {
                    // Linkage flags are tried in the order Ward, single, complete, centroid,
                    // median. The first true one is set, and if none is true the default stays.
                    if (specs.UseWard == true)
                    {
                        startupDialog.UseWard = 1;
                    }
                    else if (specs.UseSingleLinkage == true)
                    {
                        startupDialog.UseSingleLinkage = 1;
                    }
                    else if (specs.UseCompleteLinkage == true)
                    {
                        startupDialog.UseCompleteLinkage = 1;
                    }
                    else if (specs.UseCentroid == true)
                    {
                        startupDialog.UseCentroid = 1;
                    }
                    else if (specs.UseMedian == true)
                    {
                        startupDialog.UseMedian = 1;
                    }

                    // Tree clustering takes standardization from its own UseStandardizeDistances
                    // flag, not the k-means one.
                    startupDialog.UseStandardizeDistances = specs.UseStandardizeDistances ? (int)STAGCluster.GClusterCBInt.gcYes : (int)STAGCluster.GClusterCBInt.gcNo;
                }

                // start the analysis
                analysis.Run();
                // After Run the analysis shows its results dialog, and every output below is read
                // from it; the cast yields null if the dialog is of another type.
                STAGCluster.GCLResult resultDialog = analysis.Dialog as STAGCluster.GCLResult;

                // The sample reported on is the first true option among analysis sample, test set,
                // and analysis and test.
                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    if (results.AnalysisSample)
                    {
                        resultDialog.AnalysisSample = 1;
                    }
                    else if (results.TestSet)
                    {
                        resultDialog.TestSet = 1;
                    }
                    else if (results.AnalysisAndTest)
                    {
                        resultDialog.AnalysisAndTest = 1;
                    }

                    if (results.UseSort)
                    {
                        resultDialog.SortByCluster = 1;
                    }

                    // Index 0 selects all clusters. Any other index is cast straight to
                    // GClusterNo, so the order of the UI list has to match that enum's values.
                    if (results.ClusterNumberIndex == 0)
                    {
                        resultDialog.ClusterNo = STAGCluster.GClusterNo.gAll;
                    }
                    else
                    {
                        resultDialog.ClusterNo = (STAGCluster.GClusterNo)results.ClusterNumberIndex;
                    }
                    // For both variable pickers, index 0 means all variables ("*"); otherwise the
                    // list entry at that index is named, so the index and the list share
                    // positions. Each picker is set only when a list of that kind was selected.
                    if (specs.SecondVariablesCount > 0 && !String.IsNullOrEmpty(specs.SecondVariableString))
                    {
                        if (results.CategoricalVariablesIndex == 0)
                        {
                            resultDialog.set_CategoricalVariable("*");
                        }
                        else
                        {
                            resultDialog.set_CategoricalVariable(specs.GCCategoricalPredictorList[results.CategoricalVariablesIndex]);
                        }
                    }
                }
                if (specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(specs.ThirdVariableString))
                {
                    if (results.ContinuousVariablesIndex == 0)
                    {
                        resultDialog.set_ContinuousVariable("*");
                    }
                    else
                    {
                        resultDialog.set_ContinuousVariable(specs.GCContinuousPredictorList[results.ContinuousVariablesIndex]);
                    }
                }

                // Tree clustering takes its cluster count from the results settings.
                if (specs.TreeClusteringAlgo == true)
                {
                    resultDialog.NumberOfClusters = results.NumberOfClusters;
                }

                // From here on, each checked result option adds its document to pResultsDocs.
                if (results.Summary)
                {
                    pResultsDocs.Add(resultDialog.Summary);
                }

                if ((specs.kMeanAlgo == true || specs.EMAlgo == true))
                {
                    if ((specs.EMAlgo == true) && results.PriorProbabilities)
                    {
                        pResultsDocs.Add(resultDialog.ClusterPriors);
                    }

                    if ((specs.EMAlgo == true) && (results.ClassificationPriorProbailities == true))
                    {
                        pResultsDocs.Add(resultDialog.ClusterWeights);
                    }
                    // When OutputDocumentType is ClassificationProbabilities, the EM cluster
                    // weights document also becomes the downstream output, whether or not it is
                    // listed in the results.
                    if ((specs.EMAlgo == true) && (results.ClassificationPriorProbailities == true || (this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.ClassificationProbabilities))
                    {
                        StaDocument doc = (StaDocument)resultDialog.ClusterWeights;
                        if ((this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.ClassificationProbabilities)
                        {
                            ppOutputData = GenerateDownstreamDoc(doc);
                        }

                        if (results.ClassificationPriorProbailities == true)
                        {
                            pResultsDocs.Add(doc);
                        }
                    }
                    // Cluster means and distances exist only for k-means.
                    if ((specs.kMeanAlgo == true) && results.ClusterMean)
                    {
                        pResultsDocs.Add(resultDialog.ClusterMeans);
                    }

                    if ((specs.kMeanAlgo == true) && results.ClusterDistance)
                    {
                        pResultsDocs.Add(resultDialog.ClusterDistances);
                    }


                    // The continuous means graph needs a continuous list.
                    if (specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(specs.ThirdVariableString) && results.GraphOfContinuousvariable)
                    {
                        pResultsDocs.Add(resultDialog.GraphOfContinuousVariableMeans);
                    }

                    // The cost-sequence graph needs a range of cluster counts, for example minimum
                    // 2 and maximum 6; equal or reversed bounds skip it.
                    if (specs.TestSample.StatusOn || specs.ApplyCrossV)
                    {
                        if ((specs.MinimumCluster < specs.Maximumcluster) && (results.GraphOfcostSequence == true))
                        {
                            pResultsDocs.Add(resultDialog.GraphOfCostSequence);
                        }
                    }

                    // OutputDocumentType Members picks the members document for the method that
                    // ran: MembersAndDistances for k-means here, and MembersAndProbabilities for
                    // EM below.
                    if ((specs.kMeanAlgo == true) && (results.MemberAndDistances == true || (this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.Members))
                    {
                        StaDocument doc = (StaDocument)resultDialog.MembersAndDistances;
                        if ((this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.Members)
                        {
                            ppOutputData = GenerateDownstreamDoc(doc);
                        }

                        if (results.MemberAndDistances == true)
                        {
                            pResultsDocs.Add(doc);
                        }
                    }

                    if ((specs.EMAlgo == true) && (results.MemberAndProbabilities == true || (this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.Members))
                    {
                        StaDocument doc = (StaDocument)resultDialog.MembersAndProbabilities;
                        if ((this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.Members)
                        {
                            ppOutputData = GenerateDownstreamDoc(doc);
                        }

                        if (results.MemberAndProbabilities == true)
                        {
                            pResultsDocs.Add(doc);
                        }
                    }
                }

                // Classifications are produced only when ResultsVariables is non-empty. With
                // SaveClassifications as the output type and no variables chosen, ppOutputData is
                // not set here.
                if (results.Classifications || (this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.SaveClassifications)
                {
                    if (!string.IsNullOrEmpty(results.ResultsVariables))
                    {
                        resultDialog.ResultsVariables = results.ResultsVariables;
                        StaDocument doc = (StaDocument)resultDialog.Classifications;
                        if ((this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GeneralizedClusterAnalysis).OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis.GCAOutDocTypes.SaveClassifications)
                        {
                            ppOutputData = GenerateDownstreamDoc(doc);
                        }

                        if (results.Classifications)
                        {
                            pResultsDocs.Add(doc);
                        }
                    }
                }

                // Tree clustering options follow: cluster count, tree scaling, tree plots, heat
                // maps and the importance of predictors.
                if (specs.TreeClusteringAlgo == true)
                {
                    resultDialog.NumberOfClusters = results.NumberOfClusters;
                    if (results.ClustersByBrushing)
                    {
                        resultDialog.SetClusterStatisticsOptions(resultDialog);
                    }

                    if (results.ScaleTreeToDlinkDmax100)
                    {
                        resultDialog.ScaleTreeToDlinkDmax100 = 1;
                    }

                    if (results.HorizontalHierarchicalTreePlot)
                    {
                        pResultsDocs.Add(resultDialog.HorizontalHierarchicalTreePlot);
                    }

                    if (results.HeatMap)
                    {
                        pResultsDocs.Add(resultDialog.HeatMap);
                    }

                    if (results.HeatMapWithTree)
                    {
                        pResultsDocs.Add(resultDialog.HeatMapWithTree);
                    }

                    if (results.SpreadsheetOfImportanceOfPredictors)
                    {
                        pResultsDocs.Add(resultDialog.SpreadsheetOfImportanceOfPredictors);
                    }

                    if (results.GraphOfImportanceOfPredictors)
                    {
                        pResultsDocs.Add(resultDialog.GraphOfImportanceOfPredictors);
                    }
                }

                // Categorical outputs (frequencies, chi-square) need a categorical list, and
                // continuous outputs (descriptives, distributions, analysis of variance) need a
                // continuous one.
                if (specs.kMeanAlgo == true || specs.EMAlgo == true)
                {
                    if (specs.SecondVariablesCount > 0 && !String.IsNullOrEmpty(specs.SecondVariableString))
                    {
                        if (results.FrequencyTable)
                        {
                            pResultsDocs.Add(resultDialog.FrequencyTable);
                        }

                        if (results.GraphOfFrequency)
                        {
                            pResultsDocs.Add(resultDialog.GraphOfFrequencies);
                        }

                        if (results.ChiSquareTest)
                        {
                            pResultsDocs.Add(resultDialog.ChiSquareTest);
                        }
                    }

                    if (specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(specs.ThirdVariableString))
                    {
                        if (results.DescriptiveStatistics)
                        {
                            pResultsDocs.Add(resultDialog.DescriptiveStatistics);
                        }

                        if (results.GraphOfDestribution)
                        {
                            pResultsDocs.Add(resultDialog.GraphOfDistributions);
                        }

                        if (results.AnalysisOfVariance)
                        {
                            pResultsDocs.Add(resultDialog.AnalysisOfVariance);
                        }
                    }
                }
                else if (specs.TreeClusteringAlgo == true)
                {
                    // FromClusters and ToClusters set the range of cluster counts for the tree
                    // statistics.
                    resultDialog.FromClusters = results.FromClusters;
                    resultDialog.ToClusters = results.ToClusters;

                    // set cluster statistics options in resultDialog based on these settings
                    STAGCluster.GCLClusterStatistics statisticsDlg = resultDialog.GetClusterStatisticsOptions() as STAGCluster.GCLClusterStatistics;

                    if (statisticsDlg != null)
                    {
                        if (results.CCC == true)
                        {
                            statisticsDlg.CCC = 1;
                        }

                        if (results.PseudoF == true)
                        {
                            statisticsDlg.PseudoF = 1;
                        }

                        if (results.Silhouette == true)
                        {
                            statisticsDlg.Silhouette = 1;
                        }

                        resultDialog.SetClusterStatisticsOptions(statisticsDlg);
                    }

                    if (results.ClusterQuality)
                    {
                        pResultsDocs.Add(resultDialog.ClusterQuality);
                    }

                    if (results.PlotOfAmalgamationSchedule)
                    {
                        pResultsDocs.Add(resultDialog.PlotOfAmalgamationSchedule);
                    }

                    if (results.AmalgamationSchedule)
                    {
                        pResultsDocs.Add(resultDialog.AmalgamationSchedule);
                    }

                    // The continuous variable choice is set again here for tree clustering before
                    // its descriptive statistics are read.
                    if (specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(specs.ThirdVariableString))
                    {
                        if (results.ContinuousVariablesIndex == 0)
                        {
                            resultDialog.set_ContinuousVariable("*");
                        }
                        else
                        {
                            resultDialog.set_ContinuousVariable(specs.GCContinuousPredictorList[results.ContinuousVariablesIndex]);
                        }

                        if (results.DescriptiveStatistics)
                        {
                            pResultsDocs.Add(resultDialog.DescriptiveStatistics);
                        }
                    }
                }
                // ==== Deployment options ====

                if (results.PMML)
                {
                    // Deployment code documents are added only when their options are checked.
                    pResultsDocs.Add(resultDialog.CodeGeneratorPMML);
                }

                if (results.PMML4_2)
                {
                    pResultsDocs.Add(resultDialog.CodeGeneratorPMML4_2);
                }

                if (results.CPP)
                {
                    pResultsDocs.Add(resultDialog.CodeGeneratorCLang);
                }

                if (results.SVB)
                {
                    pResultsDocs.Add(resultDialog.CodeGeneratorSVB);
                }

                // Independently of the PMML option, the generated PMML is read again to build a
                // PMML node in the flowchart. A failure to get it is swallowed, and this step is
                // skipped.
                StaDocuments pmmlDocuments = null;

                try
                {
                    pmmlDocuments = resultDialog.CodeGeneratorPMML as StaDocuments;
                }
                catch (Exception)
                {
                    pmmlDocuments = null;
                }

                if (pmmlDocuments != null)
                {
                    // The documents collection is indexed from 1. The first report's whole text is
                    // copied out and handed to CreatePMMLNode by ref.
                    Report pmmlReport = (Report)pmmlDocuments[1];
                    pmmlReport.SelectAll();
                    object text = pmmlReport.SelectionText;

                    DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref text);

                    // For k-means and tree clustering, PMML 4.2 is also loaded onto that node when
                    // GenerateLatestPMMLOnThePMMLNode returns true; EM keeps only the first PMML.
                    if (specs.kMeanAlgo == true || specs.TreeClusteringAlgo == true)
                    {
                        if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                        {
                            DataMinerModelBase.LoadPMML4_2(pThisNode, (StaDocuments)resultDialog.CodeGeneratorPMML4_2);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying the original message.
                throw new Exception(e.Message);

            }
            finally
            {
                // Cleanup runs on success and on failure. From the results dialog the analysis
                // steps back first, and the startup check is made after that, so an analysis left
                // on either dialog can reach Close.
                if (analysis != null && analysis.Dialog != null)
                {
                    if (analysis.Dialog is STAGCluster.GCLResult)
                        analysis.GoBack();
                    if (analysis.Dialog is STAGCluster.GCLStartup)
                    {
                        analysis.Close();
                        analysis = null;
                    }
                }
            }

        }





        /// <summary>
        /// Places the node among the analysis nodes of the flowchart.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }
    }
}
