/*
 * Sets up and runs a neural-network time series classification node with exactly one categorical
 * target and optional continuous and categorical predictors. SelectVariablesCommandMethod shows a
 * native variable dialog once and stores the result as variable names. Edit replaces Parameters
 * with an edited copy only when the dialog is accepted. ExecuteModelBase steps through the SANN
 * analysis pages in order: analysis type, data selection, strategy settings and results. After
 * each Run the page type is checked, and a mismatch ends execution with an error message.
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
    [Guid("c9e2a4d1-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNTimeSeriesClassification : SANNRegressionClassificationModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Properties

        // DO NOT rename this property, as this will break serialization backwards-compatability, per Microsoft's guidelines.
        // If it is necessary to rename this property, consider adding an 'OldVersion' attribute
        private ViewModel.Nodes.SANN.SANNTimeSeriesClassification Parameters
        {
            // The base field _Parameters is cast to the time series classification view model; if
            // it holds another type, the cast throws InvalidCastException.
            get { return (ViewModel.Nodes.SANN.SANNTimeSeriesClassification)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        #region IDMNode implementations

        public string CLSID
        {
            // This must stay equal to the Guid attribute on the class, written here in braces.
            get { return "{c9e2a4d1-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public override ViewModel.ViewModelMainBase NewParameters
        {
            // Each read builds a new default view model.
            get { return new ViewModel.Nodes.SANN.SANNTimeSeriesClassification(); }
        }

        /// <summary>
        /// Shows the variable dialog in a single pass with no retry loop. If the dialog returns
        /// false, the stored lists are left unchanged; without an input data source, nothing
        /// happens.
        /// </summary>
        public override void SelectVariablesCommandMethod(object sender, EventArgs e)
        {
            bool pbNoInputSheet = false;
            InputSpreadsheet workbook = null;

            ViewModel.Nodes.SANN.SANNTimeSeriesClassification parameters = (ViewModel.Nodes.SANN.SANNTimeSeriesClassification)((ViewModel.ViewModelEventArgs)e).Parameters;

            // If an input sheet cannot be found, then there is nothing to select variables from
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception is swallowed, so a throw and a null result both lead to the
                    // same error message.
                    workbook = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbNoInputSheet);
                }
                catch (Exception) { workbook = null; }

                if (workbook == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numberOfVariablesInWorkbook = workbook.NumberOfVariables;

                // The stored lists go into the dialog unconverted; after acceptance the ref
                // arguments hold index arrays, which are mapped back to names below.
                object complex1 = parameters.Specifications.CategoricalTargetsList;
                object complex2 = parameters.Specifications.ContinuousInputsList;
                object complex3 = parameters.Specifications.CategoricalInputsList;

                // The HWND of the WPF window that contains the sender owns the native dialog; the
                // cast throws if the sender is not a FrameworkElement.
                IntPtr hwndParent = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

                // The target list has a minimum and maximum of 1, so exactly one categorical
                // target is chosen; both predictor lists may stay empty. Only the single-page flag
                // is passed here.
                if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)hwndParent, (Int16)(
                                                                                            // 1 = force single page
                                                                                            (short)SpreadSheetReturnType2.SPREAD_SHEET_RETURN_FLAG_FORCE_SINGLE_PAGE
                                                                                            ),
                               false, null,

                               AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_VARIABLESELECTIONTITLE,

                               AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CATEGORICALTARGETS, (int)VariableTypes.VT_CATEGORICAL, 1, 1, ref complex1,
                               AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CONTINUOUSPREDICTORS, (int)VariableTypes.VT_CONTINOUS, 0, numberOfVariablesInWorkbook, ref complex2,
                               AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CATEGORICALPREDICTORS, (int)VariableTypes.VT_CATEGORICAL, 0, numberOfVariablesInWorkbook, ref complex3))
                {
                    Int32[] dependentVariablesCategoricalIndices = null;
                    Int32[] independentVariablesContinuousIndices = null;
                    Int32[] independentVariablesCategoricalIndices = null;

                    // A null ref value leaves its index array null, and that null is handed on to
                    // the name conversion.
                    if (complex1 != null)
                    {
                        dependentVariablesCategoricalIndices = SupportFunctions.ConvertToArray<Int32>(complex1);
                    }
                    if (complex2 != null)
                    {
                        independentVariablesContinuousIndices = SupportFunctions.ConvertToArray<Int32>(complex2);
                    }
                    if (complex3 != null)
                    {
                        independentVariablesCategoricalIndices = SupportFunctions.ConvertToArray<Int32>(complex3);
                    }

                    // Convert to Variable Names
                    parameters.Specifications.CategoricalTargetsList = VariableIndexesToVariableNames(dependentVariablesCategoricalIndices, workbook, 0);
                    // Each index array is resolved against the workbook into variable names, like
                    // the target list on the line above.
                    parameters.Specifications.ContinuousInputsList = VariableIndexesToVariableNames(independentVariablesContinuousIndices, workbook, 0);
                    parameters.Specifications.CategoricalInputsList = VariableIndexesToVariableNames(independentVariablesCategoricalIndices, workbook, 0);

                    // The Results part is updated after all three lists are replaced.
                    parameters.Results.UpdateDependentProperties();
                }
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
            ViewModel.Nodes.SANN.SANNTimeSeriesClassification parameters = (ViewModel.Nodes.SANN.SANNTimeSeriesClassification)Parameters.CreateCopy();
            // Only the copy is edited and wired to this node's commands, so cancelling keeps the
            // stored Parameters intact.
            parameters.WireCommands(this);

            // pass the parameters to edit into the window
            View.SANNTimeSeriesClassification dlg = new View.SANNTimeSeriesClassification();
            dlg.DataContext = parameters;
            // The dialog returns a nullable bool, and only true counts as acceptance.
            bool? accepted = dlg.ShowDialog(HWNDParent, (ViewModel.IModelUnitTesting)this);
            if (accepted.HasValue && accepted == true)
            {
                // get the updated parameters
                Parameters = (ViewModel.Nodes.SANN.SANNTimeSeriesClassification)dlg.DataContext;

                // On acceptance Parameters has been replaced by the dialog's DataContext, and both
                // flags report a change.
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
        /// Runs the SANN time series classification analysis from the stored or upstream selection
        /// through to results, generated code and the output document. ppOutputData stays null on
        /// every early return.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Only a value whose base type is System.Array is accepted as input; anything else
            // returns before an analysis is started.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                // No input data source
                return;
            }

            // Get first InputDescriptor
            InputDescriptor inputDescriptor = null;
            // If there is not exactly one descriptor, inputDescriptor stays null. GetLowerBound(0)
            // reads the first element even when the array is not zero-based.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Currently, SANN only accepts one input descriptor
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Start STATISTICA SANN Analysis object
            Analysis SANNAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_StatisticalAndMachineLearning, inputDescriptor);

            // Start STATISTICA SANN GUI, Set Analysis Type to Time Series Classification
            ((SANNAnalysisType)SANNAnalysis.Dialog).TypeOfAnalysis = SANNTypeOfAnalysis.SANNTypeOfAnalysisTimeSeriesClassification;
            // This Run leaves the analysis type page before the data selection settings are
            // applied.
            SANNAnalysis.Run();


            // Check for Prev Vars
            bool bPrevVarSelectionExists = Parameters.Specifications.UsePreviousVariableSelection && (inputDescriptor != null);
            // With previous selection enabled and a descriptor present, the strings come from the
            // descriptor; otherwise the stored names are converted to macro strings.
            string categoricalTargetString = bPrevVarSelectionExists ? inputDescriptor.CategoricalDependentVariablesString : VariableNamesToMacroString(Parameters.Specifications.CategoricalTargetsList, DataMiner, pThisNode);
            string continuousPredictorString = bPrevVarSelectionExists ? inputDescriptor.ContinuousPredictorsString : VariableNamesToMacroString(Parameters.Specifications.ContinuousInputsList, DataMiner, pThisNode);
            string categoricalPredictorString = bPrevVarSelectionExists ? inputDescriptor.CategoricalPredictorsString : VariableNamesToMacroString(Parameters.Specifications.CategoricalInputsList, DataMiner, pThisNode);

            // Null becomes "" and text is trimmed, so the length checks below can neither throw
            // nor count whitespace.
            if (categoricalTargetString != null)
            {
                categoricalTargetString = categoricalTargetString.Trim();
            }
            else
            {
                categoricalTargetString = "";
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

            // Only the target is required here, so empty predictor strings do not stop execution.
            if (categoricalTargetString.Length == 0)
            {
                ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                return;
            }

            // Assign Weight and Case Selection Conditions
            CaseWeight(SANNAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // Together with CaseWeight above, this sets weight and case conditions before the data
            // selection page runs.
            SelectionConditions(SANNAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Assign variable selections and Stationary Parameters to STATISTICA object
            SANNDataSelection SANNDataSelect = (SANNDataSelection)SANNAnalysis.Dialog;

            // Join collected variables into one variable string separated by |'s.
            string variableSelectionString = $"{categoricalTargetString}|{continuousPredictorString}|{categoricalPredictorString}";
            // The slots stay in the order target|continuous|categorical. For example, target "C"
            // with no predictors gives "C||".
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
                // Each enabled strategy casts Dialog to its own page type, so the flags in
                // Specifications must match the page the Run reached.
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

            // Only a results page after the strategy Run lets execution continue.
            if (!(SANNAnalysis.Dialog is SANNResults))
            {
                // Did not get to the correct page, so the user must have cancelled
                ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }
            else
            {
                // Results settings are applied before code generation and document creation read
                // the same results page.
                AssignSANNResultsParameters((SANNResults)SANNAnalysis.Dialog, Parameters.Results, Parameters.Specifications, pResultsDocs);
            }

            // Call Code Generator
            SANNCodeGenerator<SANNResults>((SANNResults)SANNAnalysis.Dialog, Parameters.Results, pThisNode, inputDescriptor, pResultsDocs, DataMiner);

            // Output Document
            SANNDownStreamDocumentCreator((SANNResults)SANNAnalysis.Dialog, ref ppOutputData, Parameters.OutputDocumentType, Parameters.Results);

            // Keeps the COM analysis object reachable until the results page is no longer used.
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
