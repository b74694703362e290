/*
 * Defines a two-input data-miner node that changes text labels of chosen variables in the left
 * spreadsheet, matching rows through one match list per side against the right spreadsheet. Edit
 * copies the parameters, fills in the parent names, validates the three variable lists, and keeps
 * the copy only when the dialog returns true. Execute maps the label mode and lists onto
 * MergeTextLabels and clones the left input's descriptor around the result.
 * GetOutputDatasetStructure sets Specifications.IsComplete to false, runs Execute, and sets it
 * back to true, so Execute reads dataset structures rather than spreadsheets during that call.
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
    /// Merges case labels into the dataset, based on matching two variables in each dataset, which need not be numeric. Performs a table-lookup operation, inserting values from a different dataset object in an open dataset, based on matching two variables in each dataset. It is possible (and typically necessary) to pair more than one match with other sets of match variables with each other.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2c0-3d45-11d4-9ff4-00c04fa0d540")]
    public class MergeTextLabels : MergeModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters field; the getter's cast throws
        /// InvalidCastException for any other stored type.
        /// </summary>
        new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each read returns a new default view-model.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels();
            }
        }
   
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 8039; // the Merge TextLabels Icon
        }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }
        /// <summary>
        /// Same value as the class's Guid attribute, in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a2c0-3d45-11d4-9ff4-00c04fa0d540}"; } }
        
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Remain false if the dialog is cancelled or closed.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Clone to cancel on escape
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels clonedParameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels)Parameters.CreateCopy();

            // transfer names of input datasets to spec object to display
            if (DataMinerHelper != null)
            {
                // A node without exactly two inputs gets a COMException with E_FAIL and no dialog;
                // this runs only when DataMinerHelper is set.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) != 2)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                DataMinerNode leftParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstLeftSource);
                DataMinerNode rightParent = DataMinerHelper.GetDataSourceParent(ThisNodePtr, (int)ImportedDataSetType.idstRightSource);
                // Written to the copy only, so they take effect only after the dialog returns
                // true.
                clonedParameters.Specifications.File1Name = new TextDisplay(leftParent.Name, leftParent.Name, leftParent.Name);
                clonedParameters.Specifications.File2Name = new TextDisplay(rightParent.Name, rightParent.Name, rightParent.Name);
            }

            // enable variable selection pane buttons
            clonedParameters.WireCommands(this);

            // validate initial variables assigned to single selection panes
            if (!clonedParameters.ModelInterface.ValidateVariableList(1, clonedParameters.Specifications.File1VariableDisplay.ShortMacroText))
            {
                // The variables to modify are checked against input 1.
                clonedParameters.Specifications.File1VariableDisplay.Valid = false;
            }
            // Match1 is checked against input 1 and Match2 against input 2; a failure only marks
            // that display invalid.
            if (!clonedParameters.ModelInterface.ValidateVariableList(1, clonedParameters.Specifications.Match1VariableDisplay.ShortMacroText))
            {
                clonedParameters.Specifications.Match1VariableDisplay.Valid = false;
            }
            if (!clonedParameters.ModelInterface.ValidateVariableList(2, clonedParameters.Specifications.Match2VariableDisplay.ShortMacroText))
            {
                clonedParameters.Specifications.Match2VariableDisplay.Valid = false;
            }

            // Display
            View.MergeTextLabels dialogWindow = new View.MergeTextLabels();
            // The copy is bound so cancelling discards every edit.
            dialogWindow.DataContext = clonedParameters;
            bool? result = dialogWindow.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // The dialog's DataContext replaces Parameters, and any acceptance is reported as
                // changing the output dataset.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeTextLabels)dialogWindow.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Two inputs: the left, whose labels change, and the right that is matched against.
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

            _Spreadsheet spreadsheet1;
            _Spreadsheet spreadsheet2;
            // Read directly from Specifications; it is false only during
            // GetOutputDatasetStructure.
            if (Parameters.Specifications.IsComplete)
            {
                // Normal run: the base-class helpers get the two spreadsheets and their
                // descriptors.
                spreadsheet1 = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor1);
                spreadsheet2 = Spreadsheet2ForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor2);
            }
            else // if not complete, Error.Message variables won't be in the incoming datasets, so use them without reconstructing
            {
                bool bIsComplete;
                // Structure-only pass: each side's DataSource comes from the host's dataset
                // structure, the as-cast yields null for a non-spreadsheet, and the input array
                // and results documents are not used.
                inputDescriptor1 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstLeftSource, out bIsComplete);
                spreadsheet1 = inputDescriptor1.DataSource as _Spreadsheet;
                inputDescriptor2 = DataMiner.GetInputDatasetStructure(pThisNode, (int)ImportedDataSetType.idstRightSource, out bIsComplete);
                spreadsheet2 = inputDescriptor2.DataSource as _Spreadsheet;
            }

            // Replace is checked before Remove, so with both set, ReplaceLabels is used; with
            // neither set, labels are added to existing ones.
            SpreadsheetType5 type5 = SpreadsheetType5.SSMerge_TextLabels; // add text labels to existing text labels
            if (Parameters.Specifications.MergeTextLabelsModeReplaceText)
            {
                type5 = SpreadsheetType5.SSMerge_ReplaceLabels;
            }
            else if (Parameters.Specifications.MergeTextLabelsModeRemoveText)
            {
                type5 = SpreadsheetType5.SSMerge_RemoveLabels;
            }

            // Match1 comes from the left dataset and Match2 from the right one, as in Edit's
            // validation.
            string varListMatch1 = Parameters.Specifications.Match1VariableDisplay.ShortMacroText;
            string varListMatch2 = Parameters.Specifications.Match2VariableDisplay.ShortMacroText;
            // Only the left file's list is passed as variables to modify; no list is passed for
            // the right side.
            string varListModify1 = Parameters.Specifications.File1VariableDisplay.ShortMacroText;

            // Called on the left spreadsheet with the right as argument; unlike the other merges,
            // no argument here depends on IsComplete.
            _Spreadsheet spreadsheetR = spreadsheet1.MergeTextLabels(spreadsheet2, type5,
                                                                     varListMatch1,
                                                                     varListMatch2,
                                                                     varListModify1,
                                                                     false, true);

            // generate output description from first Input descriptor and merged spreadsheet
            ppOutputData = inputDescriptor1.Clone(spreadsheetR, InputDescriptorCloneType.DESCRIPTIONONLY_NO_COMPLETE);
        }


        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // Without attached data the output structure is computed by Execute; otherwise the
            // stored descriptor is returned as complete.
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;
                // Must be false before Execute runs so that Execute takes its structure-only
                // branch and ignores the null arguments below.
                Parameters.Specifications.IsComplete = false;
                InputDescriptor inputDescriptor;
                Execute(DataMiner, pThisNode, null, null, out inputDescriptor);
                // Sets the flag back to true so later runs go through the normal data path.
                Parameters.Specifications.IsComplete = true;
                return inputDescriptor;
            }
            // The stored descriptor is returned as it is.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;
        }
    }
}
