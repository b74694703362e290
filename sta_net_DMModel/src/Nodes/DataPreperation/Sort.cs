/*
 * Implements a COM-registered DataMiner transform node that sorts its input by one or more
 * variables. EditParameters hands the current variables, directions and sort types to a native
 * dialog helper and keeps the edited values when it returns 1. ExecuteModelBase checks the
 * definition, sorts the execute spreadsheet with SortDataEx and wraps the result in a clone of the
 * input descriptor.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;

using STATISTICA;

using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;

using SupportFunctions = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("C9E2A11D-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Sort : STATISTICADialogBased, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        private ViewModel.Nodes.DataPreperation.Sort Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.Sort; }
        }

        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.DataPreperation.Sort(); }
        }

        public string CLSID { get { return "{c9e2a11d-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        /// <summary>
        /// Edits the parameters carried by args. The variable, direction and sort-by arrays are
        /// boxed for the ref call and converted back to typed arrays on a return of 1, along with
        /// CopyFormatting.
        /// </summary>
        public override void EditParameters(object val, ViewModel.ViewModelEventArgs args)
        {
            ViewModel.Nodes.DataPreperation.Sort sort = args.Parameters as ViewModel.Nodes.DataPreperation.Sort;

            bool createNewSpreadsheet = sort.Parameters.CreateNewSpreadsheet;
            bool copyFormatting = (bool)sort.CopyFormatting;
            object ssObject = null;

            object ssInput = SpreadsheetForEditFunction();
            object variablesArray = sort.Parameters.Variables;
            object sortOrder = sort.Parameters.Direction;
            object sortBy = sort.Parameters.SortBy;

            int sortVarsRetVal = SupportFunctions.SortDataMinerNode(
                1, // Get
                ref ssInput,
                ref variablesArray,
                ref sortOrder,
                ref sortBy,
                ref createNewSpreadsheet,
                ref copyFormatting,
                ref ssObject);

            if (sortVarsRetVal == 1)
            {
                sort.Parameters.Variables = SupportFunctions.ConvertToArray<string>(variablesArray);
                sort.Parameters.Direction = SupportFunctions.ConvertToArray<SpreadsheetSortOrder>(sortOrder);
                sort.Parameters.SortBy = SupportFunctions.ConvertToArray<SpreadsheetSortType>(sortBy);
                sort.CopyFormatting = copyFormatting;
            }
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode
            , object inputDescriptorArray, StaDocCollection pResultsDocs
            , out InputDescriptor ppOutputData)
        {
            // An incomplete definition throws E_FAIL with the sort-specific message before any
            // spreadsheet is requested.
            if (!Parameters.IsDefinitionComplete)
            {
                ppOutputData = null;
                throw new COMException(ErrorMessages.ERROR_SORT_DEFINITIONINCOMPLETE, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor descInput = null;
            // The SortDataEx call below receives the variable names joined into one string, and
            // its result replaces s, so the descriptor built afterwards points at the sorted
            // spreadsheet.
            _Spreadsheet s = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, null, out descInput, false, true);

            // Execute the sort
            s = s.SortDataEx(
                AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.VariablesArrayToString(Parameters.Parameters.Variables),
                Parameters.Parameters.Direction,
                Parameters.Parameters.SortBy,
                Parameters.Parameters.CreateNewSpreadsheet,
                Parameters.Formatting);

            // The input descriptor is cloned onto the sorted spreadsheet, so downstream nodes
            // receive the sorted data with the input's descriptor settings.
            ppOutputData = descInput.Clone(s, InputDescriptorCloneType.InputDescriptorCloneAttachResultsDocOrCopyTemporary);
        }
    }
}
