/*
 * Defines a two-input data-miner node that appends the right input's rows to the left input's rows
 * and returns a description of the combined spreadsheet. Edit copies the parameters, fills in the
 * two parent names, validates both variable lists, and keeps the copy only when the dialog returns
 * true. Execute maps the options onto the concatenation mode and flags of MergeCasesEx2 and clones
 * the left input's descriptor around the result. Specifications.IsComplete is shared between
 * GetOutputDatasetStructure and Execute: clearing it makes Execute read the inputs' dataset
 * structures instead of their spreadsheets and changes two label lists passed to the merge.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// Concatenates the rows from two datasets. Merges cases by combining the rows of the file with another dataset, combining the corresponding attributes in the corresponding columns. Merge Cases is analogous to SQL's UNION keyword.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2c5-3d45-11d4-9ff4-00c04fa0d540")]
    public class MergeCases : MergeModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the base _Parameters field; the cast in the getter throws
        /// InvalidCastException if another view-model type is stored there.
        /// </summary>
        new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Builds a fresh default view-model on each read.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases();
            }
        }
   
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 8039; // the Merge Match Cases Icon
        }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }
        /// <summary>
        /// Must match the Guid attribute on the class.
        /// </summary>
        public string CLSID { get { return "{c9e2a2c5-3d45-11d4-9ff4-00c04fa0d540}"; } }
        
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Stay false unless the dialog is accepted.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Clone to cancel on escape
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases clonedParameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases)Parameters.CreateCopy();

            // transfer names of input datasets to spec object to display
            if (DataMinerHelper != null)
            {
                // Exactly two connected sources are required; otherwise a COMException with E_FAIL
                // is thrown before any dialog appears. When DataMinerHelper is null, this check
                // and the name transfer are skipped.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) != 2)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                DataMinerNode leftParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstLeftSource);
                DataMinerNode rightParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstRightSource);
                // Names are written to the copy, so a cancelled dialog leaves the stored names as
                // they were.
                clonedParameters.Specifications.File1Name = new TextDisplay(leftParent.Name, leftParent.Name, leftParent.Name);
                clonedParameters.Specifications.File2Name = new TextDisplay(rightParent.Name, rightParent.Name, rightParent.Name);
            }

            // enable variable selection pane buttons
            clonedParameters.WireCommands(this);

            // validate initial variables assigned to single selection panes
            if (!clonedParameters.ModelInterface.ValidateVariableList(1, clonedParameters.Specifications.File1VariableDisplay.ShortMacroText))
            {
                // Input 1 is checked against the first list and input 2 against the second;
                // failure only marks the display invalid and does not stop the dialog.
                clonedParameters.Specifications.File1VariableDisplay.Valid = false;
            }
            if (!clonedParameters.ModelInterface.ValidateVariableList(2, clonedParameters.Specifications.File2VariableDisplay.ShortMacroText))
            {
                clonedParameters.Specifications.File2VariableDisplay.Valid = false;
            }

            // Display
            View.MergeCases dialogWindow = new View.MergeCases();
            // Binding the copy keeps Parameters unchanged until the dialog returns true.
            dialogWindow.DataContext = clonedParameters;
            bool? result = dialogWindow.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // The dialog's DataContext at close replaces Parameters, and any acceptance is
                // reported as an output change.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases)dialogWindow.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Always two: the left and right sources.
            return 2;
        }

        public override void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // check two input datasets
            if (DataMiner.GetInputDataSourceCount(pThisNode) != 2)
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
            }

            InputDescriptor inputDescriptor1 = null;
            InputDescriptor inputDescriptor2 = null;

            // True in a normal run; false during GetOutputDatasetStructure, which also makes the
            // path below skip the input array and results documents.
            bool complete = Parameters.Specifications.IsComplete;

            _Spreadsheet spreadsheet1;
            _Spreadsheet spreadsheet2;
            if (complete)
            {
                // Normal run: the base-class helpers fetch both spreadsheets and their
                // descriptors.
                spreadsheet1 = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor1);
                spreadsheet2 = Spreadsheet2ForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor2);
            }
            else // if not complete, Error.Message variables won't be in the incoming datasets, so use them without reconstructing
            {
                bool bIsComplete;
                // Structure-only pass: takes each side's DataSource from the host's dataset
                // structure; the as-cast gives null if it is not a _Spreadsheet, and bIsComplete
                // is not read.
                inputDescriptor1 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstLeftSource, out bIsComplete);
                spreadsheet1 = inputDescriptor1.DataSource as _Spreadsheet;
                inputDescriptor2 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstRightSource, out bIsComplete);
                spreadsheet2 = inputDescriptor2.DataSource as _Spreadsheet;
            }

            // Defaults to concatenating cases; MergeCasesTextLabelsLeave switches the mode to
            // VarLabels. Example: with the flag false, SSConcatenate_Cases goes to the merge.
            SpreadsheetType4 type1 = SpreadsheetType4.SSConcatenate_Cases;
            if (Parameters.Specifications.MergeCasesTextLabelsLeave)
            { type1 = SpreadsheetType4.SSConcatenate_VarLabels; }

            // The two displays' short macro text goes to the merge unchanged as the first list for
            // each side.
            string varList1 = Parameters.Specifications.File1VariableDisplay.ShortMacroText;
            string varList2 = Parameters.Specifications.File2VariableDisplay.ShortMacroText;
            // Empty in a normal run and "1" in a structure-only pass; this is the only argument
            // pair that depends on the flag.
            string varListVarLabel1 = complete ? "" : "1";
            string varListVarLabel2 = complete ? "" : "1";

            // Called on the left spreadsheet with the right as argument;
            // MergeCasesMatchByVariableName and MergeCasesDropUnmatchingVariables come from the
            // dialog, and the trailing booleans are fixed. Arguments are positional.
            _Spreadsheet spreadsheetR = spreadsheet1.MergeCasesEx2 (spreadsheet2, type1, varList1,
                                                                    varList2, "",
                                                                    varListVarLabel1, "", "",
                                                                    "", varListVarLabel2, "", "",
                                                                    Parameters.Specifications.MergeCasesMatchByVariableName,
                                                                    Parameters.Specifications.MergeCasesDropUnmatchingVariables,
                                                                    false, false, true);

            // generate output description from first Input descriptor and merged spreadsheet
            ppOutputData = inputDescriptor1.Clone(spreadsheetR, InputDescriptorCloneType.DESCRIPTIONONLY_NO_COMPLETE);
        }


        /// <summary>
        /// Runs Execute in layout mode when no data is attached and restores IsComplete afterwards,
        /// also when Execute throws.
        /// </summary>
        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // Without attached data, the output structure is computed by running Execute; with
            // data, the stored descriptor is returned as complete.
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;
                // Cleared before Execute reads it, so Execute takes its structure-only branch.
                Parameters.Specifications.IsComplete = false;
                InputDescriptor inputDescriptor;
                try
                {
                    // The null input array and results documents are not used on the path Execute
                    // takes while IsComplete is false.
                    Execute(DataMiner, pThisNode, null, null, out inputDescriptor);
                }
                finally
                {
                    Parameters.Specifications.IsComplete = true;
                }
                return inputDescriptor;
            }
            // Returns the stored descriptor rather than recomputing it.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;
        }
    }
}
