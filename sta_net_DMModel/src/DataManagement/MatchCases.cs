/*
 * Defines a two-input data-miner node that joins the left and right input spreadsheets on matching
 * variables and returns a description of the joined result. Edit works on a copy of the node's
 * parameters, shows the dialog, and adopts the copy only when the dialog returns true. Execute
 * turns the stored option flags into the merge-mode enumerations and lists that
 * MergeVariablesMatchingEx2 takes, then clones the left input's descriptor around the result.
 * GetOutputDatasetStructure reuses Execute for a structure-only pass by clearing
 * Specifications.IsComplete first, which steers Execute to read the inputs' dataset structures
 * instead of fetching their spreadsheets.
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
    /// Match cases merges the rows of a dataset with the rows in another, by combining the corresponding attributes in the corresponding columns. Performs a table-lookup operation, inserting values from this dataset in an open dataset, based on matching two variables in each dataset. It is possible (and typically necessary) to pair more than one match with other sets of match variables with each other.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2b1-3d45-11d4-9ff4-00c04fa0d540")]
    public class MatchCases : MergeModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Hides the base Parameters with a typed view of the shared _Parameters field; the getter
        /// casts, so it throws InvalidCastException if _Parameters holds another view-model type.
        /// </summary>
        new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default view-model on every read, never the current Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases();
            }
        }
   
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 8039; // the Merge Match Cases Icon
        }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }
        /// <summary>
        /// Same GUID as the class's Guid attribute, written in braces; the two values must stay
        /// identical.
        /// </summary>
        public string CLSID { get { return "{c9e2a2b1-3d45-11d4-9ff4-00c04fa0d540}"; } }

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs start false, so a cancelled or closed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Clone to cancel on escape
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases clonedParameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases)Parameters.CreateCopy();

            // transfer names of input datasets to spec object to display
            if (DataMinerHelper != null)
            {
                // The node must have exactly two connected sources; with any other count the
                // dialog never opens and the host gets a COMException with E_FAIL. This check and
                // the name transfer run only when DataMinerHelper is set.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) != 2)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                DataMinerNode leftParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstLeftSource);
                DataMinerNode rightParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstRightSource);
                // Parent names go into the copy only, so they reach Parameters only if the user
                // confirms.
                clonedParameters.Specifications.File1Name = new TextDisplay(leftParent.Name, leftParent.Name, leftParent.Name);
                clonedParameters.Specifications.File2Name = new TextDisplay(rightParent.Name, rightParent.Name, rightParent.Name);
            }

            // enable variable selection pane buttons
            clonedParameters.WireCommands(this);

            // validate initial variables assigned to single selection panes
            if (!clonedParameters.ModelInterface.ValidateVariableList(1, clonedParameters.Specifications.File1VariableDisplay.ShortMacroText))
            {
                // ValidateVariableList takes the input number (1 for left, 2 for right); a failed
                // check only flags the display as invalid, and the dialog still opens with the
                // stored list unchanged.
                clonedParameters.Specifications.File1VariableDisplay.Valid = false;
            }
            if (!clonedParameters.ModelInterface.ValidateVariableList(2, clonedParameters.Specifications.File2VariableDisplay.ShortMacroText))
            {
                clonedParameters.Specifications.File2VariableDisplay.Valid = false;
            }

            // Display
            View.MatchCases dialogWindow = new View.MatchCases();
            // The copy, not Parameters, is bound, so edits made before cancelling are discarded.
            dialogWindow.DataContext = clonedParameters;
            bool? result = dialogWindow.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // On true, whatever object the dialog's DataContext then holds replaces
                // Parameters; false or no value leaves Parameters untouched.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MatchCases)dialogWindow.DataContext;
                bChangesMade = true;
                // Any accepted dialog is reported as changing the output dataset, even if no
                // option was altered.
                bOutputDatasetChanged = true;
            }
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Fixed at two, matching the left and right sources that Edit and Execute read.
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

            // Shared flag that is true in a normal run and false only while
            // GetOutputDatasetStructure is calling; it decides both the input path below and the
            // label lists passed to the merge.
            bool complete = Parameters.Specifications.IsComplete;

            _Spreadsheet spreadsheet1;
            _Spreadsheet spreadsheet2;
            if (complete)
            {
                // Normal run: the base-class helpers obtain the left and right spreadsheets and
                // their descriptors from the input array and results documents.
                spreadsheet1 = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor1);
                spreadsheet2 = Spreadsheet2ForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor2);
            }
            else // if not complete, Error.Message variables won't be in the incoming datasets, so use them without reconstructing
            {
                bool bIsComplete;
                // Structure-only pass: reads each side's dataset structure from the host and takes
                // its DataSource as a spreadsheet; inputDescriptorArray and pResultsDocs are not
                // used here, and the as-cast yields null if DataSource is not a _Spreadsheet. The
                // returned bIsComplete is not read.
                inputDescriptor1 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstLeftSource, out bIsComplete);
                spreadsheet1 = inputDescriptor1.DataSource as _Spreadsheet;
                inputDescriptor2 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstRightSource, out bIsComplete);
                spreadsheet2 = inputDescriptor2.DataSource as _Spreadsheet;
            }

            SpreadsheetType1 type1;
            // MultipleCasesFillMD chooses FileA; otherwise FileBA is the starting choice.
            if (Parameters.Specifications.MultipleCasesFillMD)
            { type1 = SpreadsheetType1.SSMerge_FileA; } // fill in Missing Data
            else
            { type1 = SpreadsheetType1.SSMerge_FileBA; } // and insert to have multiple Cases

            bool type2;
            bool type3;
            type2 = Parameters.Specifications.DropMultiplesFile1;
            type3 = Parameters.Specifications.DropMultiplesFile2;
            // When both sides drop repeated cases, FileBA falls back to FileA. Example:
            // MultipleCasesFillMD false with both drop flags true gives FileBA, then FileA; with
            // only one drop flag set it stays FileBA. The & evaluates both operands but yields the
            // same result as &&.
            if (type2 & type3 && type1 == SpreadsheetType1.SSMerge_FileBA)
            {
                type1 = SpreadsheetType1.SSMerge_FileA;
            }

            SpreadsheetType2 type4;
            // Unmatched-case handling for the first file goes by the first set flag in the order
            // Abort, Cartesian, Delete, and falls back to MDRetain when none is set; with Abort
            // and Delete both set, Abort wins.
            if (Parameters.Specifications.UnmatchedCasesAbort)
            { type4 = SpreadsheetType2.SSMerge_Abort; }
            else if (Parameters.Specifications.UnmatchedCasesCartesian)
            { type4 = SpreadsheetType2.SSMerge_Cartesian; }
            else if (Parameters.Specifications.UnmatchedCasesDelete)
            { type4 = SpreadsheetType2.SSMerge_Delete; }
            else
            { type4 = SpreadsheetType2.SSMerge_MDRetain; }

            SpreadsheetType2 type5;
            // Same precedence for the second file, read from the flags ending in 2.
            if (Parameters.Specifications.UnmatchedCasesAbort2)
            { type5 = SpreadsheetType2.SSMerge_Abort; }
            else if (Parameters.Specifications.UnmatchedCasesCartesian2)
            { type5 = SpreadsheetType2.SSMerge_Cartesian; }
            else if (Parameters.Specifications.UnmatchedCasesDelete2)
            { type5 = SpreadsheetType2.SSMerge_Delete; }
            else
            { type5 = SpreadsheetType2.SSMerge_MDRetain; }

            SpreadsheetType3 type6;
            // Auto takes precedence over Numeric; with neither set, matching is Mixed.
            if (Parameters.Specifications.MatchVariablesAuto)
            { type6 = SpreadsheetType3.SSMatch_Auto; }
            else if (Parameters.Specifications.MatchVariablesNumeric)
            { type6 = SpreadsheetType3.SSMatch_Numeric; }
            else
            { type6 = SpreadsheetType3.SSMatch_Mixed; }

            bool type7;
            type7 = Parameters.Specifications.MatchLikeSQL;

            // Fixed strings passed unchanged to the merge call in every run.
            string keepVarMethod = "0";
            string keepVarsInList = "0";

            // The match lists are each side's short macro text from the dialog, passed to the
            // merge as they are.
            string varListMatch1 = Parameters.Specifications.File1VariableDisplay.ShortMacroText;
            string varListMatch2 = Parameters.Specifications.File2VariableDisplay.ShortMacroText;
            // Both lists are empty in a normal run and "1" in a structure-only pass; nothing else
            // changes these two arguments.
            string varList1 = complete ? "" : "1";
            string varList2 = complete ? "" : "1";

            // Called on the left spreadsheet with the right as argument. The drop flags type2 and
            // type3 feed both the choice of type1 above and this call directly. All arguments are
            // positional, so their order carries their meaning.
            _Spreadsheet spreadsheetR = spreadsheet1.MergeVariablesMatchingEx2(spreadsheet2, type1, type4, type5, type6, type7,
                                                          keepVarMethod, keepVarsInList, varListMatch1, varListMatch2,
                                                          "", varList1, "", "", "", varList2, "", "",
                                                          type2, type3, false, false, false,
                                                          Parameters.Specifications.PreserveInputOrder,
                                                          Parameters.Specifications.File1DataIsSorted,
                                                          Parameters.Specifications.File2DataIsSorted, true);

            // generate output description from first Input descriptor and merged spreadsheet
            ppOutputData = inputDescriptor1.Clone(spreadsheetR, InputDescriptorCloneType.DESCRIPTIONONLY_NO_COMPLETE);
        }


        /// <summary>
        /// With no data attached to the node, this runs Execute in layout mode and then sets
        /// IsComplete back to true, also when Execute throws.
        /// </summary>
        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // With no descriptor or no DataSource on the node, the structure is computed through
            // Execute; otherwise the stored descriptor is returned and reported as complete.
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;
                // Must be cleared before Execute reads it, so Execute takes the structure branch.
                Parameters.Specifications.IsComplete = false;
                InputDescriptor inputDescriptor;
                try
                {
                    // Passing null for the input array and results documents works only because
                    // IsComplete is false at this point.
                    Execute(DataMiner, pThisNode, null, null, out inputDescriptor);
                }
                finally
                {
                    Parameters.Specifications.IsComplete = true;
                }
                return inputDescriptor;
            }
            // Returns the node's own stored descriptor, not a freshly computed one.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;

        }
    }
}
