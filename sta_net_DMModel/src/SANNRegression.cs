/*
 * Sets up and runs a neural-network regression node with continuous targets and continuous or
 * categorical predictors. SelectVariablesCommandMethod fills Parameters.Specifications from a
 * native variable dialog. Edit swaps Parameters for an edited copy only when that dialog is
 * accepted. ExecuteModelBase replays the stored choice through the SANN analysis pages in a fixed
 * order: analysis type, data selection, strategy settings, then results. After each Run the page
 * type is checked, and a mismatch stops execution with an error message.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using STASANN;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.SANN;
using AlreRen.DataMinerNodes.View;
using Application = STATISTICA.Application;


namespace AlreRen.DataMinerNodes.Model
{
    [ComVisible(true)]
    [Guid("c9e2a4ba-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNRegression : SANNRegressionClassificationModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Properties

        // DO NOT rename this property, as this will break serialization backwards-compatability, per Microsoft's guidelines.
        // If it is necessary to rename this property, consider adding an 'OldVersion' attribute
        private ViewModel.Nodes.SANN.SANNRegression Parameters
        {
            // The base field _Parameters is cast to the regression view model; if it holds any
            // other type, the cast throws InvalidCastException.
            get { return (ViewModel.Nodes.SANN.SANNRegression)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        #region IDMNode implementations

        public string CLSID
        {
            // This is the same GUID as the Guid attribute on the class, in braced form, so the two
            // must stay equal.
            get { return "{c9e2a4ba-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public override ViewModel.ViewModelMainBase NewParameters
        {
            // A new default view model is built on every read, so callers never share an instance.
            get { return new ViewModel.Nodes.SANN.SANNRegression(); }
        }

        /// <summary>
        /// Reads the structure of the first input, shows the variable dialog seeded with the
        /// current selection, and writes the chosen names back. When the node has no input data
        /// source, it does nothing.
        /// </summary>
        public override void SelectVariablesCommandMethod(object sender, EventArgs e)
        {
            bool pbNoInputSheet = false;
            InputSpreadsheet workbook = null;

            ViewModel.Nodes.SANN.SANNRegression parameters = (ViewModel.Nodes.SANN.SANNRegression)((ViewModel.ViewModelEventArgs)e).Parameters;

            // If an input sheet cannot be found, then there is nothing to select variables from
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception is swallowed, so a throw and a null result both end in the
                    // same error message.
                    workbook = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbNoInputSheet);
                }
                catch (Exception) { workbook = null; }

                if (workbook == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // This count is the upper bound for each of the three lists in the dialog.
                int numberOfVariablesInWorkbook = workbook.NumberOfVariables;

                // The stored name lists become selection strings so the dialog opens with the
                // previous choice; the ref arguments then receive the user's new selection.
                object complex1 = ViewModel.Support.SupportFunctions.VariablesArrayToString(parameters.Specifications.ContinuousTargetsList);
                object complex2 = ViewModel.Support.SupportFunctions.VariablesArrayToString(parameters.Specifications.ContinuousInputsList);
                object complex3 = ViewModel.Support.SupportFunctions.VariablesArrayToString(parameters.Specifications.CategoricalInputsList);

                // The HWND of the WPF window that contains the sender owns the native dialog; the
                // sender must be a FrameworkElement or the cast throws.
                IntPtr hwndParent = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

                int numberOfContinuousDependentVariables, numberOfContinuousPredictors, numberOfCategoricalPredictors;
                // The dialog is reopened until the user either cancels, which returns with the
                // lists unchanged, or selects at least one predictor.
                do
                {
                    // Each list takes a label, a variable type, a minimum and maximum count, and a
                    // selection. Continuous targets need at least one variable; both predictor
                    // lists may be empty here, which the predictor count check below catches.
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)hwndParent, (Int16)(
                                                                                          // 1 = force single page
                                                                                          (short)SpreadSheetReturnType2.SPREAD_SHEET_RETURN_FLAG_FORCE_SINGLE_PAGE
                                                        | 
                                                            // Do not display variable selection dialog if there are a maximum of 3 variable types
                                                            FLAGFOR_VARIABLE_DIALOG
                                                        ),
                                   false, null,

                                   AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_VARIABLESELECTIONTITLE,

                                   AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CONTINUOUSTARGETS, (int)VariableTypes.VT_CONTINOUS, 1, numberOfVariablesInWorkbook, ref complex1,
                                   AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CONTINUOUSPREDICTORS, (int)VariableTypes.VT_CONTINOUS, 0, numberOfVariablesInWorkbook, ref complex2,
                                   AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CATEGORICALPREDICTORS, (int)VariableTypes.VT_CATEGORICAL, 0, numberOfVariablesInWorkbook, ref complex3
                                   ))
                    {
                        // cancelled/empty, so bail out
                        return;
                    }

                    string[] dependentVariablesContinuousNames = null;
                    string[] independentVariablesContinuousNames = null;
                    string[] independentVariablesCategoricalNames = null;

                    // The counts are reset on each pass so that a list cleared on a retry does not
                    // keep its earlier length.
                    numberOfContinuousDependentVariables = 0;
                    numberOfContinuousPredictors = 0;
                    numberOfCategoricalPredictors = 0;
                    if (!string.IsNullOrEmpty(complex1 as string))
                    {
                        object variableSelectionPlaceHolder = null;
                        // Each nonempty selection string is resolved against the workbook into
                        // variable names; an empty or non-string value leaves that list null with
                        // a count of zero.
                        DataMinerHelper.VariableSelectionStringToArray(true, complex1 as string, workbook, out variableSelectionPlaceHolder);
                        dependentVariablesContinuousNames = SupportFunctions.ConvertToArray<string>(variableSelectionPlaceHolder);
                        numberOfContinuousDependentVariables = dependentVariablesContinuousNames.Length;
                    }
                    if (!string.IsNullOrEmpty(complex2 as string))
                    {
                        object variableSelectionPlaceHolder = null;
                        DataMinerHelper.VariableSelectionStringToArray(true, complex2 as string, workbook, out variableSelectionPlaceHolder);
                        independentVariablesContinuousNames = SupportFunctions.ConvertToArray<string>(variableSelectionPlaceHolder);
                        numberOfContinuousPredictors = independentVariablesContinuousNames.Length;
                    }
                    if (!string.IsNullOrEmpty(complex3 as string))
                    {
                        object variableSelectionPlaceHolder = null;
                        DataMinerHelper.VariableSelectionStringToArray(true, complex3 as string, workbook, out variableSelectionPlaceHolder);
                        independentVariablesCategoricalNames = SupportFunctions.ConvertToArray<string>(variableSelectionPlaceHolder);
                        numberOfCategoricalPredictors = independentVariablesCategoricalNames.Length;
                    }

                    // Example: one target with zero continuous and zero categorical predictors
                    // gives 0 + 0 < 1. Continue then jumps to the while(true) test, and the dialog
                    // opens again with the same selection strings.
                    if (numberOfContinuousPredictors + numberOfCategoricalPredictors < 1)
                    {
                        // No predictors were selected...
                        continue;
                    }

                    // The lists are written only after validation passes; a null list means
                    // nothing was chosen for that role.
                    parameters.Specifications.ContinuousTargetsList = dependentVariablesContinuousNames;
                    parameters.Specifications.ContinuousInputsList = independentVariablesContinuousNames;
                    parameters.Specifications.CategoricalInputsList = independentVariablesCategoricalNames;

                    // The Results part is updated after the lists change and before the loop ends.
                    parameters.Results.UpdateDependentProperties();
                    break;

                } while (true);
            }
        }

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Editing needs complete upstream input; otherwise the E_DM_MUST_EXECUTE COM error is
            // thrown before any dialog opens.
            if (!IsInputDatasetComplete())
            {
                throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
            }

            bChangesMade = false;
            bOutputDatasetChanged = false;
            // make a copy of parameters (for possible "cancel" operation)
            ViewModel.Nodes.SANN.SANNRegression parameters = (ViewModel.Nodes.SANN.SANNRegression)Parameters.CreateCopy();
            // Only the copy is edited and wired to this node's commands, so a cancelled dialog
            // leaves Parameters as it was.
            parameters.WireCommands(this);

            // pass the parameters to edit into the window
            View.SANNRegression dlg = new View.SANNRegression();
            dlg.DataContext = parameters;
            // The result is a nullable bool, and only true counts as acceptance.
            bool? accepted = dlg.ShowDialog(HWNDParent, (ViewModel.IModelUnitTesting)this);
            if (accepted.HasValue && accepted == true)
            {
                // get the updated parameters
                Parameters = (ViewModel.Nodes.SANN.SANNRegression)dlg.DataContext;

                // On acceptance the dialog's DataContext has already replaced Parameters
                // wholesale, and both flags report a change.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                // cancelled or closed
                bOutputDatasetChanged = false;
            }
        }
        #endregion

        #region Execution
        /// <summary>
        /// Drives the SANN regression analysis from the stored or upstream variable selection
        /// through to results, generated code and the output document. ppOutputData stays null on
        /// every early return.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Only a value whose base type is System.Array counts as input; anything else returns
            // before an analysis is started.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                // No input data source
                return;
            }

            // Get first InputDescriptor
            InputDescriptor inputDescriptor = null;
            // With zero or several descriptors, inputDescriptor stays null and the analysis starts
            // without one. Reading at GetLowerBound(0) also covers arrays whose index base is not
            // zero.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Currently, SANN only accepts one input descriptor
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Start STATISTICA SANN Analysis object
            Analysis SANNAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_StatisticalAndMachineLearning, inputDescriptor);

            // Start STATISTICA SANN GUI, Set Analysis Type to Regression
            ((SANNAnalysisType)SANNAnalysis.Dialog).TypeOfAnalysis = SANNTypeOfAnalysis.SANNTypeOfAnalysisRegression;
            // This first Run leaves the analysis type page; the data selection page is cast from
            // Dialog further down.
            SANNAnalysis.Run();


            // Check for Prev Vars
            bool bPrevVarSelectionExists = Parameters.Specifications.UsePreviousVariableSelection && (inputDescriptor != null);
            // When previous selection is enabled and a descriptor exists, all three strings come
            // from the upstream descriptor; otherwise the stored names are converted to macro
            // strings.
            string contInputStationaryString = bPrevVarSelectionExists ? inputDescriptor.ContinuousDependentVariablesString : VariableNamesToMacroString(Parameters.Specifications.ContinuousTargetsList, DataMiner, pThisNode);
            string continuousPredictorString = bPrevVarSelectionExists ? inputDescriptor.ContinuousPredictorsString : VariableNamesToMacroString(Parameters.Specifications.ContinuousInputsList, DataMiner, pThisNode);
            string categoricalPredictorString = bPrevVarSelectionExists ? inputDescriptor.CategoricalPredictorsString : VariableNamesToMacroString(Parameters.Specifications.CategoricalInputsList, DataMiner, pThisNode);

            // Null becomes "" and text is trimmed, so whitespace-only input such as "  " counts as
            // empty in the check below.
            if (contInputStationaryString != null)
            {
                contInputStationaryString = contInputStationaryString.Trim();
            }
            else
            {
                contInputStationaryString = "";
            }
            if (continuousPredictorString != null)
            {
                continuousPredictorString = continuousPredictorString.Trim();
            }
            else
            {
                continuousPredictorString = "";
            }
            if (categoricalPredictorString != null)
            {
                categoricalPredictorString = categoricalPredictorString.Trim();
            }
            else
            {
                categoricalPredictorString = "";
            }
            // Regression needs a nonempty target string and at least one predictor string. For
            // example, a target "Y" with both predictor strings empty gives 0 + 0 == 0, which
            // triggers the error.
            if ((contInputStationaryString.Length == 0) || ((continuousPredictorString.Length + categoricalPredictorString.Length) == 0))
            {
                ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                return;
            }

            // Assign Weight and Case Selection Conditions
            CaseWeight(SANNAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // Together with CaseWeight above, this sets weight and case conditions on the analysis
            // before the data selection page runs.
            SelectionConditions(SANNAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Assign variable selections and Stationary Parameters to STATISTICA object
            SANNDataSelection SANNDataSelect = (SANNDataSelection)SANNAnalysis.Dialog;

            // Join collected variables into one variable string separated by |'s.
            string variableSelectionString = $"{contInputStationaryString}|{continuousPredictorString}|{categoricalPredictorString}";
            // The order target|continuous|categorical is fixed, and an empty list keeps its slot.
            // For example, target "Y", continuous "X" and no categorical predictors give "Y|X|".
            AssignSANNDataSelectionParameters(SANNDataSelect, Parameters.Specifications, variableSelectionString);

            // Run Analysis - Data Selection Page
            SANNAnalysis.Run();

            // See that we are in the correct page of the Analysis
            if (!((SANNAnalysis.Dialog is SANNAutomaticNetworkSearch) || (SANNAnalysis.Dialog is SANNCustomNeuralNetwork) || (SANNAnalysis.Dialog is SANNSubsampling)))
            {
                // Did not get to the correct page, so the user must have cancelled
                ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }
            else
            {
                // Each enabled strategy casts Dialog to that strategy's page type, so a flag set
                // in Specifications must match the page the Run landed on.
                if (Parameters.Specifications.UseANSStrategy)
                {
                    AssignSANNANSParameters((SANNAutomaticNetworkSearch)SANNAnalysis.Dialog, Parameters.Specifications);
                }
                if (Parameters.Specifications.UseCNNStrategy)
                {
                    AssignSANNCNNParameters((SANNCustomNeuralNetwork)SANNAnalysis.Dialog, Parameters.Specifications);
                }
                if (Parameters.Specifications.UseSubsamplingStrategy)
                {
                    AssignSANNSSParameters((SANNSubsampling)SANNAnalysis.Dialog, Parameters.Specifications);
                }
            }

            // Run Analysis - Selected Network Settings Page
            SANNAnalysis.Run();

            // The second Run applies the strategy settings, and only a results page lets execution
            // go on.
            if (!(SANNAnalysis.Dialog is SANNResults))
            {
                // Did not get to the correct page, so the user must have cancelled
                ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }
            else
            {
                // Results settings are applied first; code generation and the output document then
                // read the same results page.
                AssignSANNResultsParameters((SANNResults)SANNAnalysis.Dialog, Parameters.Results, Parameters.Specifications, pResultsDocs);
            }

            // Call Code Generator
            SANNCodeGenerator<SANNResults>((SANNResults)SANNAnalysis.Dialog, Parameters.Results, pThisNode, inputDescriptor, pResultsDocs, DataMiner);

            // Output Document
            SANNDownStreamDocumentCreator((SANNResults)SANNAnalysis.Dialog, ref ppOutputData, Parameters.OutputDocumentType, Parameters.Results);

            // Keeps the COM analysis object reachable up to here, so it is not collected while its
            // results page is still in use.
            GC.KeepAlive(SANNAnalysis);
        }
        #endregion

        #region IModelUnitTesting Members
        public DMNodePlacement Placement
        {
            // Places the node in the analysis category.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion IModelUnitTesting Members
    }
}
