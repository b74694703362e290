using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using System;

using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// Model class for the Cartesian product merge node.
    /// </summary>
    [Guid("c9e2a2bb-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CartesianVariables : MergeModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Properties
        /// <summary>
        /// Exposes the base field as this node's concrete parameter type; the cast through object
        /// lets the stored base value be read as this type, and any other parameter type stored
        /// there fails at this cast.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.CartesianVariables Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.CartesianVariables)(object)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new <see cref="ViewModelMainBase"/> representing the underlying analysis's parameters
        /// </summary>
        /// <value>
        /// A <see cref="ViewModelMainBase"/>
        /// </value>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            // A fresh, default parameter set each time it is read, so callers never share one
            // instance.
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.CartesianVariables(); }
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Returns the icon resource ID.
        /// </summary>
        /// <param name="pType">The type of icon requested.</param>
        /// <param name="pvIcon">The image resource ID.</param>
        public override void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon)
        {
            pType = STATISTICADataMiner.DMIconType.scDMIconTypeResource;

            // The same bitmap resource ID is returned by the concatenate node, so both merge nodes
            // show one icon.
            pvIcon = 8039;
        }

        /// <summary>
        /// Returns where this node is placed in the workspace.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;
            }
        }

        /// <summary>
        /// Return the Guid of this node.
        /// </summary>
        public string CLSID
        {
            // Must match the Guid attribute on the class; the node is registered and looked up
            // through this string.
            get { return "{c9e2a2bb-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Show the runtime specification GUI for this engine.
        /// </summary>
        /// <param name="bChangesMade">true, if any options were changed.</param>
        /// <param name="bOutputDatasetChanged">true if an input option changed which presumably changed the output dataset as well.</param>
        /// <remarks>
        ///  This method shows the runtime specifications dialog window and, if the user presses OK,
        ///  keeps the edited specifications.
        /// </remarks>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // set default values
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // copy the spec options
            var parametersCopy = ((AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.CartesianVariables)Parameters.CreateCopy());

            // get upstream node details
            if (DataMinerHelper != null)
            {
                // The merge needs exactly two upstream datasets; the dialog is refused rather than
                // opened with one file name missing.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) != 2)
                {
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
                }

                // Input sources are numbered from 1, so 1 and 2 are the first and second datasets.
                STATISTICADataMiner.DataMinerNode file1Parent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, 1);
                STATISTICADataMiner.DataMinerNode file2Parent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, 2);
                parametersCopy.Specifications.File1Name = new ViewModel.TextDisplay(file1Parent.Name, file1Parent.Name, file1Parent.Name);
                parametersCopy.Specifications.File2Name = new ViewModel.TextDisplay(file2Parent.Name, file2Parent.Name, file2Parent.Name);
            }

            // Commands are wired to the copy, so any edits made through them stay off the live
            // parameters until OK.
            parametersCopy.WireCommands(this);

            // verify whole spec has variables
            if (!parametersCopy.ModelInterface.ValidateVariableList(1, parametersCopy.Specifications.File1VariableDisplay.ShortMacroText))
            {
                parametersCopy.Specifications.File1VariableDisplay.Valid = false;
            }
            if (!parametersCopy.ModelInterface.ValidateVariableList(2, parametersCopy.Specifications.File2VariableDisplay.ShortMacroText))
            {
                parametersCopy.Specifications.File2VariableDisplay.Valid = false;
            }

            // create the spec window with the copy
            var window = new View.CartesianVariables { DataContext = parametersCopy };

            // open the spec window
            var dialogResult = window.ShowDialog(HWNDParent, this);

            // ShowDialog returns a nullable bool; a null or false result leaves the original
            // parameters untouched.
            if (dialogResult != null && (bool)dialogResult)
            {
                // did the user press OK? If so, copy the temp spec back to the parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.CartesianVariables)window.DataContext;

                // return with changes made, and output changed.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Specify the maximum number of inputs the analysis allows
        /// </summary>
        /// <param name="DataMiner">The data miner</param>
        /// <param name="pThisNode">The analysis node</param>
        /// <returns>The maximum number allowed</returns>
        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // Matches the count of two that Edit and Execute insist on.
            return 2;
        }

        /// <summary>
        /// Executes the engine which produces the output datasets and statistical results
        /// </summary>
        /// <param name="DataMiner">The Data Miner that contains the analysis node</param>
        /// <param name="pThisNode">The analysis node</param>
        /// <param name="inputDescriptorArray">Array of input descriptors, one for each input dataset</param>
        /// <param name="pResultsDocs">The results documents</param>
        /// <param name="ppOutputData">The Output dataset</param>
        /// <remarks>
        /// This is the main method that gets called from DM. It contains the business logic required to
        /// execute this node.
        /// </remarks>
        public override void Execute(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Checked again here because Execute can be reached without Edit having run.
            if (DataMiner.GetInputDataSourceCount(pThisNode) != 2)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor associatedInputDescriptor = null;
            InputDescriptor associatedInputDescriptor2 = null;
            var isComplete = Parameters.Specifications.IsComplete;
            _Spreadsheet spreadsheet1;
            _Spreadsheet spreadsheet2;
            // A complete spec reads both full spreadsheets; otherwise only each input's structure
            // is fetched, enough to describe the output without its cases.
            if (isComplete)
            {
                spreadsheet1 = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out associatedInputDescriptor);
                spreadsheet2 = Spreadsheet2ForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out associatedInputDescriptor2);
            }
            else
            {
                bool hasCases;
                associatedInputDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out hasCases);
                spreadsheet1 = associatedInputDescriptor.DataSource as _Spreadsheet;
                associatedInputDescriptor2 = DataMiner.GetInputDatasetStructure(pThisNode, 2, out hasCases);
                spreadsheet2 = associatedInputDescriptor2.DataSource as _Spreadsheet;
            }

            var firstFile = Parameters.Specifications.File1VariableDisplay.ShortMacroText;
            var secondFile = Parameters.Specifications.File2VariableDisplay.ShortMacroText;
            // Passed in both default-active positions: empty for a full run, "1" for a
            // structure-only run.
            var defaultActive = isComplete ? "" : "1";
            // Every combination of cases is built, so the output row count is the product of the
            // input counts; 200 and 50 cases give 10,000 rows.
            var outputDataset = spreadsheet1.MergeVariablesCartesian(spreadsheet2, firstFile, secondFile, "", defaultActive, "", "", "", defaultActive, "", "", false, false, true);

            // The output descriptor is cloned from the first input's descriptor with the merged
            // spreadsheet as its data.
            ppOutputData = associatedInputDescriptor.Clone(outputDataset);
        }

        /// <summary>
        /// From the embedded dataset(s), return the structure of the output dataset without
        /// executing the full analysis if possible.
        /// </summary>
        /// <param name="DataMiner">the object representing the DataMiner Engine</param>
        /// <param name="pThisNode">the object representing this node in the DataMiner analysis</param>
        /// <param name="pbIsComplete">returns whether the runtime spec is valid for a complete execute</param>
        /// <returns>an output descriptor containing the metadata about the output but not its data</returns>
        public InputDescriptor GetOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // if no input, then return using fast execution
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;
                // IsComplete is forced false only for this call so that Execute takes the
                // structure-only path.
                var wasComplete = Parameters.Specifications.IsComplete;
                Parameters.Specifications.IsComplete = false;
                InputDescriptor tempId;
                try
                {
                    Execute(DataMiner, pThisNode, null, null, out tempId);
                }
                finally
                {
                    // Restored to its earlier value afterwards, even if Execute throws.
                    Parameters.Specifications.IsComplete = wasComplete;
                }
                return tempId;
            }

            pbIsComplete = true;
            // With input data already present the existing descriptor is handed back as complete,
            // with no run.
            return pThisNode.InputDescriptor;
        }
        #endregion
    }
}
