/*
 * Merges the variables (columns) of two input spreadsheets into one, matching their cases by the
 * chosen match variables, as a COM-visible data-miner transform node that takes exactly two
 * inputs. Edit shows a dialog on a copy of the stored parameters and keeps that copy only when the
 * dialog is accepted. Execute turns the stored specification flags into merge options, runs the
 * merge from the first spreadsheet, and derives the output descriptor from the first input's
 * descriptor. GetOutputDatasetStructure reuses Execute in a structure-only mode while the node has
 * no input data yet.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using NodeView = AlreRen.DataMinerNodes.View.MergeVariables;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    using STATISTICA = global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a2ac-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MergeVariables : MergeModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Properties
        /// <summary>
        /// Casts the base-class parameter object on every read, so it throws an invalid cast if
        /// _Parameters holds a different view-model type.
        /// </summary>
        private ViewModel.Nodes.DataManagement.MergeVariables Parameters
        {
            get => (ViewModel.Nodes.DataManagement.MergeVariables)_Parameters;
            set => _Parameters = value;
        }

        /// <summary>
        /// Returns a new default parameter object on each access.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.Nodes.DataManagement.MergeVariables();
        #endregion

        #region IDMNode overrides
        public override void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon)
        {
            pType = STATISTICADataMiner.DMIconType.scDMIconTypeResource;
            pvIcon = 8039;
        }

        /// <summary>
        /// Places the node among transform nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;

        /// <summary>
        /// Repeats the class Guid attribute value, wrapped in braces.
        /// </summary>
        public string CLSID => "{c9e2a2ac-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Both out flags stay false unless the dialog returns true, so a cancelled dialog reports
        /// no changes.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog works on a copy, so edits made before a cancel never reach the stored
            // Parameters.
            var copy = (ViewModel.Nodes.DataManagement.MergeVariables)Parameters.CreateCopy();
            copy.SetDefaultsFor125Version();
            var dlog = new NodeView();
            // Without a helper, the input count check and the file-name labels are skipped and the
            // copy keeps its existing names.
            if (DataMinerHelper != null)
            {
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) != 2)
                    throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS,
                                           ComExceptionCodes.E_FAIL);
                // Parents are fetched by input index 1 and 2, the same numbering that
                // ValidateVariableList and GetInputDatasetStructure use below.
                var node1 = DataMinerHelper.GetDataSourceParent(ThisNodePtr, 1);
                var node2 = DataMinerHelper.GetDataSourceParent(ThisNodePtr, 2);
                copy.Specifications.File1Name = new TextDisplay(node1.Name, node1.Name, node1.Name);
                copy.Specifications.File2Name = new TextDisplay(node2.Name, node2.Name, node2.Name);
            }

            copy.WireCommands(this);
            // Each list is checked against the input it refers to (file and match lists for input
            // 1, then for input 2); a failing list is only flagged invalid and the dialog still
            // opens.
            if (!copy.ModelInterface.ValidateVariableList(1, copy.Specifications.File1VariableDisplay.ShortMacroText))
                copy.Specifications.File1VariableDisplay.Valid = false;
            if (!copy.ModelInterface.ValidateVariableList(2, copy.Specifications.File2VariableDisplay.ShortMacroText))
                copy.Specifications.File2VariableDisplay.Valid = false;
            if (!copy.ModelInterface.ValidateVariableList(1, copy.Specifications.Match1VariableDisplay.ShortMacroText))
                copy.Specifications.Match1VariableDisplay.Valid = false;
            if (!copy.ModelInterface.ValidateVariableList(2, copy.Specifications.Match2VariableDisplay.ShortMacroText))
                copy.Specifications.Match2VariableDisplay.Valid = false;
            dlog.DataContext = copy;
            if (dlog.ShowDialog(HWNDParent, this) == true)
            {
                // The dialog's DataContext replaces the stored parameters.
                Parameters = (ViewModel.Nodes.DataManagement.MergeVariables)dlog.DataContext;
                // Accepted edits always turn AllowInvalidOutputVariables off, so Execute skips the
                // fallback that swaps bad input lists for "*".
                Parameters
                    .AllowInvalidOutputVariables =
                    false; // this is a 12.5 addition - we want to force the var lists to be valid in this node
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Caps the node at two inputs, matching the count checks in Edit and Execute.
        /// </summary>
        public override int
            GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                 STATISTICADataMiner.DataMinerNode pThisNode) => 2;

        public override void Execute(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                     STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray,
                                     STATISTICA.StaDocCollection pResultsDocs,
                                     out STATISTICA.InputDescriptor ppOutputData)
        {
            // Unlike Edit, this check runs unconditionally, so any other input count stops
            // execution with E_FAIL.
            if (DataMiner.GetInputDataSourceCount(pThisNode) != 2)
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS,
                                       ComExceptionCodes.E_FAIL);
            STATISTICA.InputDescriptor id1 = null;
            STATISTICA.InputDescriptor id2 = null;
            // IsComplete is read before SetDefaultsFor125Version runs; this captured value chooses
            // the input path and the filter string below.
            var specsAreComplete = Parameters.Specifications.IsComplete;
            Parameters.SetDefaultsFor125Version();
            STATISTICA._Spreadsheet ws1, ws2;
            if (specsAreComplete)
            {
                // The complete path takes each spreadsheet, and its descriptor through the out
                // parameter, from the input descriptor array.
                ws1 = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out id1);
                ws2 = Spreadsheet2ForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs,
                                                           out id2);
            }
            else // can only get the id's in pfc mode
            {
                // The structure-only path reads both descriptors directly from the helper and uses
                // their data sources as spreadsheets.
                id1 = DataMiner.GetInputDatasetStructure(pThisNode, 1, out _);
                ws1 = id1.DataSource as STATISTICA._Spreadsheet;
                id2 = DataMiner.GetInputDatasetStructure(pThisNode, 2, out _);
	            ws2 = id2.DataSource as STATISTICA._Spreadsheet;
            }
            //Merge Variables for single and multiple cases;

            STATISTICA.SpreadsheetType1 fillMD =
                Parameters.Specifications.MultipleCasesFillMD
                    ? STATISTICA.SpreadsheetType1.MERGEVARS_MULTIPLECASES_FILLMD
                    : STATISTICA.SpreadsheetType1.MERGEVARS_MULTIPLECASES_CARTESIAN;
            //Merge unmatched cases;

            var unmatched1 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_IGNORE;
            // The checks run in priority order Abort, Cartesian, Delete; for example, with both
            // Abort and Delete set, Abort is used, and with none set the default Ignore stays.
            if (Parameters.Specifications.UnmatchedCasesAbort)
                unmatched1 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_ABORT;
            else if (Parameters.Specifications.UnmatchedCasesCartesian)
                unmatched1 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_CARTESIAN;
            else if (Parameters.Specifications.UnmatchedCasesDelete)
                unmatched1 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_TOTALDELETE;

            // The second input's unmatched-case mode follows the same priority, read from its own
            // flags.
            var unmatched2 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_IGNORE;
            if (Parameters.Specifications.UnmatchedCasesAbort2)
                unmatched2 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_ABORT;
            else if (Parameters.Specifications.UnmatchedCasesCartesian2)
                unmatched2 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_CARTESIAN;
            else if (Parameters.Specifications.UnmatchedCasesDelete2)
                unmatched2 = STATISTICA.SpreadsheetType2.MERGEVARS_UNMATCHED_TOTALDELETE;

            //Match variables

            STATISTICA.SpreadsheetType3 matchVariables = STATISTICA.SpreadsheetType3.MERGEVARS_MATCHVARS_NONENUMERIC;
            // Automatic takes precedence over Numeric; with neither set, non-numeric matching is
            // used.
            if (Parameters.Specifications.MatchVariablesAuto)
                matchVariables = STATISTICA.SpreadsheetType3.MERGEVARS_MATCHVARS_AUTOMATIC;
            else if (Parameters.Specifications.MatchVariablesNumeric)
                matchVariables = STATISTICA.SpreadsheetType3.MERGEVARS_MATCHVARS_NUMERIC;
            var matchExpressions = Parameters.Specifications.MatchLikeSQL;
            var matchVariables1 =  Parameters.Specifications.Match1VariableDisplay.ShortMacroText;
            var matchVariables2 = Parameters.Specifications.Match2VariableDisplay.ShortMacroText;
            var inputVars1 = Parameters.Specifications.File1VariableDisplay.ShortMacroText;
            var inputVars2 =  Parameters.Specifications.File2VariableDisplay.ShortMacroText;
            // "" on the complete path and "1" on the structure-only path; the value goes into both
            // the subset slot and one flat-layer slot of the merge call.
            var filter = specsAreComplete ? "" : "1";

            //The input variable lists are the important case for us here. If not valid, the Cartesian join returns Nothing! BAD.
            //Test them with GetNumberOfSelectedVars to make sure we have valid input, and if not, assume all variables are valid in the Match.
            //If AllowInvalidOutputVariables is True, this means we do one test here to ensure we have valid structures to pass in, and set the list to "*" if they don't exist.
            if (Parameters.AllowInvalidOutputVariables)
            {
                // Only the exception matters here; the count itself is not used.
                int varCount = 0;
                // A list that throws when counted against its spreadsheet is replaced with "*", so
                // the merge gets a list it can use instead of an invalid one.
                try
                {
                    DataMiner.GetNumberOfSelectedVariables(inputVars1, ws1 as STATISTICA.InputSpreadsheet,
                        out varCount);
                }
                catch (Exception)
                {
                    inputVars1 = "*";
                }
                try
                {
                    DataMiner.GetNumberOfSelectedVariables(inputVars2, ws2 as STATISTICA.InputSpreadsheet,
                        out varCount);
                }
                catch (Exception)
                {
                    inputVars2 = "*";
                }
            }

           
           // The merge runs on the first spreadsheet with the second as argument; the two
           // drop-multiples flags, input-order preservation and the two sorted-data flags come
           // straight from the specifications.
           var results = ws1.MergeVariablesMatchingEx2(
                    ws2, fillMD, unmatched1, unmatched2, matchVariables,
                    matchExpressions, matchVariables1, matchVariables2, inputVars1, inputVars2,
                    "", filter, //subsets
                    "", "", "", filter, "", "", //flat layers
                    Parameters.Specifications.DropMultiplesFile1, Parameters.Specifications.DropMultiplesFile2,
                    false, false, false, Parameters.Specifications.PreserveInputOrder,
                    Parameters.Specifications.File1DataIsSorted, Parameters.Specifications.File2DataIsSorted, true);

            // The output descriptor is a MERGEVARS clone of the first input's descriptor, pointing
            // at the merge result; id1 is set on both paths before this point.
            ppOutputData = ((STATISTICA._InputDescriptor)id1).Clone(results,
                                                                    STATISTICA.InputDescriptorCloneType.MERGEVARS);
        }

        /// <summary>
        /// Answers without running the merge when input data already exists, and otherwise builds
        /// the output structure through Execute.
        /// </summary>
        public STATISTICA.InputDescriptor GetOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                                                    STATISTICADataMiner.DataMinerNode pThisNode,
                                                                    out bool pbIsComplete)
        {
            // A missing descriptor or a descriptor with no data source both count as no input data
            // yet.
            if (pThisNode.InputDescriptor == null || ((STATISTICA._InputDescriptor)pThisNode.InputDescriptor).DataSource == null)
            {
                pbIsComplete = false;
                Parameters.Specifications.IsComplete = false;
                // With no input data yet, IsComplete is cleared so Execute takes the
                // structure-only path and passes the "1" filter; it is set back to true
                // afterwards, even when Execute throws.
                try
                {
                    // Execute gets no input array or results collection here, which works only
                    // because the cleared IsComplete keeps it off the path that reads them.
                    Execute(DataMiner, pThisNode, null, null, out var id);
                    return id;
                }
                finally
                {
                    Parameters.Specifications.IsComplete = true;
                }
            }
            // With data present, the node's own input descriptor is returned as the output
            // structure.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;
        }

        public override void HandleVersioning()
        {
            // The base versioning runs first, then the subversion check on these parameters.
            base.HandleVersioning();
            // Only parameter sets whose raw subversion is below SUBVERSION_2 are changed; newer
            // sets keep their stored AllowInvalidOutputVariables value.
            if (Parameters.RawSubversion() < SubversionCommon.SUBVERSION_2) // 12.5 update
            {
                // by default we allow invalid var lists to be processed
                Parameters.AllowInvalidOutputVariables = true;
            }
        }
        #endregion
    }
}
