/*
 * Configures and runs a neural-network classification analysis as a COM-visible data-miner node.
 * Edit shows a dialog bound to a copy of the stored parameter view model and stores that copy only
 * when the dialog returns true. The variable-selection command asks the user for categorical
 * targets and for continuous and categorical predictors, then writes the chosen names back into
 * the specifications. Execution opens the analysis on the upstream input when exactly one is
 * supplied, otherwise with null, and sets it to classification. It then advances through data
 * selection, a network strategy and results with successive Run calls, and finally produces
 * generated code and the downstream output.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Xml.Serialization;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using System.Runtime.InteropServices;
using STATISTICA;
using STASANN;

namespace AlreRen.DataMinerNodes.Model
{
    [ComVisible(true)]
    [Guid("c9e2a4c3-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNClassification : SANNRegressionClassificationModelBase, IModelUnitTesting, IDMNode
    {
        #region Constructor

        #endregion

        #region Properties

        /// <summary>
        /// Typed view over the base _Parameters field; the getter casts, so it throws if the base
        /// holds any other view-model type.
        /// </summary>
        private ViewModel.Nodes.SANN.SANNClassification Parameters
        {
            get { return ((ViewModel.Nodes.SANN.SANNClassification)_Parameters); }
            set { _Parameters = value; }
        }

        #endregion

        #region Overrides of DataMinerNode

        /// <summary>
        /// Returns the same GUID as the class's Guid attribute, wrapped in braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a4c3-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Each read builds a new default view model rather than returning the stored one.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.SANN.SANNClassification(); }
        }

        #endregion

        #region Command Methods

        /// <summary>
        /// Does nothing when the node has no input source; otherwise it reads the first input
        /// dataset's structure and opens the selection dialog preloaded with the current lists.
        /// </summary>
        public override void SelectVariablesCommandMethod(object sender, EventArgs e)
        {
            bool IsVariableLabels = false; InputSpreadsheet inputdatasetstructure;
            ViewModel.Nodes.SANN.SANNClassification viewmodel = (ViewModel.Nodes.SANN.SANNClassification)((ViewModel.ViewModelEventArgs)e).Parameters;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                // Any exception while reading the structure is handled like a null structure, so
                // the user sees a single error message.
                try { inputdatasetstructure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out IsVariableLabels); }
                catch (Exception) { inputdatasetstructure = null; }
                if (inputdatasetstructure == null) { ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure); return; }
                // The variable count is the upper limit passed for both predictor slots in the
                // dialog.
                int ntotvars = inputdatasetstructure.NumberOfVariables;
                object pvContinuousInputs;
                object pvCategoricalInputs, pvCatTargets = ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).CategoricalTargetsList;
                pvContinuousInputs = ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).ContinuousInputsList;
                pvCategoricalInputs = ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).CategoricalInputsList;
                string title = Resource.ID_SANN_VARIABLESELECTIONTITLE;
                // The dialog's owner handle comes from the WPF window that contains the sender, so
                // sender must be a FrameworkElement inside a Window.
                IntPtr handle = (new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender))).Handle;
                int[] DependentVarIndexes, ContinuousInputsIndexes, CategoricalInputsIndexes;
                int nCategoricalTargets, nContinuousPredictors, nCategoricalPredictors;
                // The dialog reopens until at least one predictor of either kind is chosen. For
                // example, 0 continuous and 2 categorical ends the loop, while 0 and 0 shows the
                // dialog again with the returned lists. Cancelling at any pass returns without
                // changing the view model.
                do
                {
                    if (DataMinerHelper.VarSelDialog3(this.ThisNodePtr, 1, (int)handle, 1, false, null, title, Resource.ID_SANN_CATEGORICALTARGETS, 1, 1, 1, ref pvCatTargets, Resource.ID_SANN_CONTINUOUSPREDICTORS, 2, 0, ntotvars, ref pvContinuousInputs, Resource.ID_SANN_CATEGORICALPREDICTORS, 1, 0, ntotvars, ref pvCategoricalInputs))
                    {
                        // Indexes and counts are reset on each pass, so a selection from an
                        // earlier pass cannot satisfy the loop condition.
                        DependentVarIndexes = null; ContinuousInputsIndexes = null; CategoricalInputsIndexes = null;
                        nCategoricalTargets = nContinuousPredictors = nCategoricalPredictors = 0;
                        if (pvCatTargets != null) { DependentVarIndexes = pvCatTargets.ConvertToArray<int>(); nCategoricalTargets = DependentVarIndexes.Length; }
                        if (pvContinuousInputs != null) { ContinuousInputsIndexes = pvContinuousInputs.ConvertToArray<int>(); nContinuousPredictors = ContinuousInputsIndexes.Length; }
                        if (pvCategoricalInputs != null) { CategoricalInputsIndexes = pvCategoricalInputs.ConvertToArray<int>(); nCategoricalPredictors = CategoricalInputsIndexes.Length; }
                    }
                    else 
                        return;
                } while ((nContinuousPredictors + nCategoricalPredictors) < 1);
                
                ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).CategoricalTargetsList = VariableIndexesToVariableNames(DependentVarIndexes, inputdatasetstructure, 0);
                ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).ContinuousInputsList = VariableIndexesToVariableNames(ContinuousInputsIndexes, inputdatasetstructure, 0);
                ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)viewmodel.Specifications).CategoricalInputsList = VariableIndexesToVariableNames(CategoricalInputsIndexes, inputdatasetstructure, 0);
                ((ViewModel.Nodes.SANN.SANNGeneralResultsSpecifications)viewmodel.Results).UpdateDependentProperties();
            }
        }
        #endregion

        /// <summary>
        /// Throws before any parameter is touched if the input dataset is incomplete.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            if (!IsInputDatasetComplete())
                throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);

            bChangesMade = false;
            bOutputDatasetChanged = false; 

            // Editing a copy means a cancelled dialog leaves the stored parameters unchanged;
            // WireCommands connects the copy's commands to this node.
            ViewModel.Nodes.SANN.SANNClassification copiedModel = (ViewModel.Nodes.SANN.SANNClassification)Parameters.CreateCopy();
            copiedModel.WireCommands(this);
            var view = new View.SANNClassification { DataContext = copiedModel };
            bool? result = view.ShowDialog(HWNDParent, (ViewModel.IModelUnitTesting)(this));
            if (result == true)
            {
                // The dialog's DataContext is the edited copy, which now replaces the stored
                // parameters.
                Parameters = (ViewModel.Nodes.SANN.SANNClassification)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
                bOutputDatasetChanged = false;
        }

        /// <summary>
        /// Each step checks the analysis's current dialog type, and a mismatch shows an error and
        /// returns with ppOutputData still null.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Input that is not an array ends execution with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) return;
            InputDescriptor previousNodeInputDescriptor = null;
            // The element is read at the array's lower bound because a COM array need not start at
            // zero; with zero or several inputs, the descriptor stays null.
            if (((Array)inputDescriptorArray).Length == 1) previousNodeInputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            Analysis staAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.scSANN, previousNodeInputDescriptor);
            ((SANNAnalysisType)staAnalysis.Dialog).TypeOfAnalysis = SANNTypeOfAnalysis.sanntypeofClassification;
            // This first Run moves past the analysis-type step, so Dialog is then expected to be
            // the data-selection dialog cast below.
            staAnalysis.Run();

            // Upstream variable strings are used only when the flag is set and a single upstream
            // descriptor exists; otherwise the stored names are converted to macro strings.
            bool usePreviousSelection = Parameters.Specifications.UsePreviousVariableSelection && previousNodeInputDescriptor != null;
            string categoricalDependentVariablesString = usePreviousSelection ? previousNodeInputDescriptor.CategoricalDependentVariablesString : VariableNamesToMacroString(Parameters.Specifications.CategoricalTargetsList, DataMiner, pThisNode);
            string continuousPredictorsString = usePreviousSelection ? previousNodeInputDescriptor.ContinuousPredictorsString : VariableNamesToMacroString(Parameters.Specifications.ContinuousInputsList, DataMiner, pThisNode);
            string categoricalPredictorsString = usePreviousSelection ? previousNodeInputDescriptor.CategoricalPredictorsString : VariableNamesToMacroString(Parameters.Specifications.CategoricalInputsList, DataMiner, pThisNode);
            // Null strings become empty so that the length checks below apply uniformly.
            if (categoricalDependentVariablesString != null) categoricalDependentVariablesString = categoricalDependentVariablesString.Trim(); else categoricalDependentVariablesString = "";
            if (continuousPredictorsString != null) continuousPredictorsString = continuousPredictorsString.Trim(); else continuousPredictorsString = "";
            if (categoricalPredictorsString != null) categoricalPredictorsString = categoricalPredictorsString.Trim(); else categoricalPredictorsString = "";
            // Mirrors the selection dialog's rule: a target is required, plus at least one
            // predictor of either kind.
            if (categoricalDependentVariablesString.Length == 0 || (continuousPredictorsString.Length + categoricalPredictorsString.Length) == 0)
            {
                ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                return;
            }
            CaseWeight(staAnalysis, DataMiner, pThisNode, previousNodeInputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(staAnalysis, DataMiner, pThisNode, previousNodeInputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            STASANN.SANNDataSelection sannDataSelectionDlg = (STASANN.SANNDataSelection)staAnalysis.Dialog;
            // Lists are joined with "|", and empty lists keep their slot; targets "X", continuous
            // "Y" and no categorical predictors give "X|Y|".
            string varList = String.Format("{0}|{1}|{2}", categoricalDependentVariablesString, continuousPredictorsString, categoricalPredictorsString);
            AssignSANNDataSelectionParameters(sannDataSelectionDlg, Parameters.Specifications, varList);

            staAnalysis.Run();

            // After data selection the analysis must have reached one of the three strategy
            // dialogs.
            if (!(staAnalysis.Dialog is STASANN.SANNAutomaticNetworkSearch) && !(staAnalysis.Dialog is SANNCustomNeuralNetwork) && !(staAnalysis.Dialog is SANNSubsampling))
            {
                ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }

            // Each enabled strategy casts Dialog to its own type, so the strategy flag that is set
            // must match the dialog the analysis actually reached, or the cast throws.
            if (Parameters.Specifications.UseANSStrategy)
            {
                AssignSANNANSParameters((SANNAutomaticNetworkSearch)staAnalysis.Dialog, Parameters.Specifications);
            }
            if (Parameters.Specifications.UseCNNStrategy)
            {
                AssignSANNCNNParameters((SANNCustomNeuralNetwork)staAnalysis.Dialog, Parameters.Specifications);
            }
            if (Parameters.Specifications.UseSubsamplingStrategy)
            {
                AssignSANNSSParameters((SANNSubsampling)staAnalysis.Dialog, Parameters.Specifications);
            }
            // This third Run should land on the results dialog.
            staAnalysis.Run();
            if (!(staAnalysis.Dialog is STASANN.SANNResults))
            {
                ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                return;
            }

            // Results settings are applied first, then code is generated, and then the downstream
            // document is written into ppOutputData.
            AssignSANNResultsParameters((STASANN.SANNResults)staAnalysis.Dialog, Parameters.Results, Parameters.Specifications, pResultsDocs); 
            SANNCodeGenerator((STASANN.SANNResults)staAnalysis.Dialog, Parameters.Results, pThisNode, previousNodeInputDescriptor, pResultsDocs, DataMiner);
            SANNDownStreamDocumentCreator((STASANN.SANNResults)staAnalysis.Dialog, ref ppOutputData, Parameters.OutputDocumentType, Parameters.Results);
            // Keeps the analysis object reachable until every call on its dialogs has finished.
            GC.KeepAlive(staAnalysis);

        }

        /// <summary>
        /// Places the node among the analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
    }
}
