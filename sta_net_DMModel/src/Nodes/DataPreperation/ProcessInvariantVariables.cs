/*
 * Wraps the spreadsheet invariant-variable processing as a data-mining transform node; the
 * processing is driven by a relative standard deviation limit and a case-weight flag. The dialog
 * edits the selections, that limit, the flags and the case selection conditions into the view
 * model. ExecuteModelBase runs ProcessInvariantVariablesEx through ApplyProcessInvariantVariables.
 * GenerateOutputDatasetStructure instead passes a flag that skips the computation and builds a
 * virtual sheet of the stored output variables. HandleVersioning marks older parameters so null
 * selections are read as "*", and a confirmed dialog clears that mark.
 */
using System.Windows;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    [ComVisible(true)]
    [GuidAttribute("c9e2a134-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProcessInvariantVariables : STATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the stored parameters; the as-cast yields null when ParametersObject holds
        /// a different view-model type.
        /// </summary>
        private ViewModel.Nodes.DataPreperation.ProcessInvariantVariables Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.ProcessInvariantVariables; }
        }

        //Properties
        public override ViewModelMainBase NewParameters
        {
            // Builds a fresh default view model on every read.
            get { return new ViewModel.Nodes.DataPreperation.ProcessInvariantVariables(); }
        }
        /// <summary>
        /// Returns the same GUID as the GuidAttribute on this class, wrapped in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a134-3d45-11d4-9ff4-00c04fa0d540}"; } }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        //GetOutputDatasetUniqueValues
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            // Delegates unique-value queries to the base helper variant meant for a changed output
            // structure.
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        //EditParameters
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            ViewModel.Nodes.DataPreperation.ProcessInvariantVariables VM = args.Parameters as ViewModel.Nodes.DataPreperation.ProcessInvariantVariables;
            object spreadsheetForEditDialog_Result = null;
            object pVirtualSpreadsheet = SpreadsheetForEditFunction();
            object InputVariables = VM.InputVariables;
            object OutputVariables = VM.OutputVariables; 
            // An empty output selection is shown in the dialog as "*", meaning all variables.
            if (string.IsNullOrEmpty(VM.OutputVariables)) OutputVariables = "*";
            int nOrientationDialog = 0;
            // Repeats only on an unknown-error result, without a message; OK, Cancel and other
            // results end the loop.
            do
            {
                // RelativeStdDev, UseCaseWeights, the selection conditions and both spreadsheet
                // flags are passed by ref straight into VM.Parameter; only the two variable lists
                // go through locals.
                nOrientationDialog = SupportFunctions.ProcessInvariantVariablesDataMinerNodes(1, 1, ref pVirtualSpreadsheet, ref InputVariables, ref VM.Parameter.RelativeStdDev, ref VM.Parameter.UseCaseWeights, ref VM.SelectionConditions.Parameter.Enabled, ref VM.SelectionConditions.Parameter.SelectAll, ref VM.SelectionConditions.Parameter.IncludeExpression, ref VM.SelectionConditions.Parameter.ExcludeExpression, ref VM.SelectionConditions.Parameter.IncludeList, ref VM.SelectionConditions.Parameter.ExcludeList, ref OutputVariables, ref VM.Parameter.CreateNewSpreadsheet, ref VM.Parameter.CopyFormatting, ref spreadsheetForEditDialog_Result);

                if (nOrientationDialog == (int)E_DialogResult.E_DialogButtonOK)
                {   
                    VM.Parameter.InputVariables = (string)InputVariables;
                    VM.Parameter.OutputVariables = (string)OutputVariables;

                    object tmpObj = null;
                    // Expands each selection into a name array against the edit spreadsheet; the
                    // output array is what the structure pass maps to column indexes.
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)InputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.InputVariablesArray = SupportFunctions.ConvertToArray<string>(tmpObj);
                    tmpObj = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)OutputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.OutputVariablesArray = SupportFunctions.ConvertToArray<string>(tmpObj); 

                    // Leaving legacy mode makes ApplyProcessInvariantVariables enforce a complete
                    // definition instead of substituting "*".
                    VM.AllowNullInputOutputVariables = false;
                }

            } while (nOrientationDialog == (int)E_DialogResult.E_DialogButtonUnknownError);
        }

        //ExecuteModelBase
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Passing false runs the real invariant-variable processing.
            ppOutputData = ApplyProcessInvariantVariables(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, false);
        }

        //GenerateOutputDatasetStructure
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // The data source is replaced by a copy of its structure with all variables ("*") when
            // the input is complete or has more than one case.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*",  input.DataSource);
            }
            // Passing true only builds the output column layout, without running the processing.
            return ApplyProcessInvariantVariables(dataMiner, thisNode, input, null, true);
        }

        private InputDescriptor ApplyProcessInvariantVariables(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, bool bOneCaseSpreadsheet)
        {
            string inputVariables = Parameters.InputVariables;
            string outputVariables = Parameters.OutputVariables;
            
            // Legacy parameters turn null selections into "*" and skip the completeness check;
            // otherwise an incomplete definition throws E_FAIL.
            if (Parameters.AllowNullInputOutputVariables)
            {
                inputVariables = CorrectDefaultSelectAll_Null_To_Asterisk(Parameters.InputVariables);
                outputVariables = CorrectDefaultSelectAll_Null_To_Asterisk(Parameters.OutputVariables);
            }else if (!Parameters.IsDefinitionComplete)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_NODEDEFINITIONNOTCOMPLETE, ComExceptionCodes.E_FAIL);
            }
            InputDescriptor inputToloca = null;
            _Spreadsheet pInputSpreadsheet = null;
            pInputSpreadsheet = SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out inputToloca, false, true);

            Parameters.SetIModel(this);
            
            object copyFormattingWarning = null;

            // Forced to true on every run; it reaches only the computing branch.
            Parameters.CreateNewSpreadsheet = true;
            _Spreadsheet pSS = null;
            if (!bOneCaseSpreadsheet)
            {
                // The include expression and list are sent only when conditions are on and
                // SelectAll is off; the exclude ones are sent whenever conditions are on. With
                // conditions off, all four are "".
                pSS = pInputSpreadsheet.ProcessInvariantVariablesEx(inputVariables, outputVariables, Parameters.RelativeStdDev, Parameters.UseCaseWeights, Parameters.SelectionConditions.Enabled, (Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled) ? "" : Parameters.SelectionConditions.IncludeExpression, (Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled) ? "" : Parameters.SelectionConditions.IncludeList, Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeExpression : "", Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeList : "", Parameters.CopyFormatting, Parameters.CreateNewSpreadsheet, out copyFormattingWarning);
            }else
            {
                // Maps each stored output name to its column index in the input sheet, then builds
                // a virtual spreadsheet of just those columns; the as-casts yield null when the
                // input is not of the expected type.
                int[] outputVariablesIdx = VariableNamesToVariableIndexes(Parameters.OutputVariablesArray, pInputSpreadsheet as Spreadsheet);
                pSS = ModelBase.CreateVirtualSpreadsheetEx(pInputSpreadsheet as InputSpreadsheet, outputVariablesIdx);
            }
    
            // Wraps whichever sheet was built in a clone of the input descriptor, keeping colors.
            return inputToloca.Clone(pSS, InputDescriptorCloneType.ICLONE_WITHCOLORS);
        }

        public override void HandleVersioning()
        {
            base.HandleVersioning();

            // Parameters saved below subversion 2 get AllowNullInputOutputVariables, so their null
            // selections mean all variables at execution.
            if (Parameters.RawSubversion() < SubversionCommon.SUBVERSION_2)
            {
                //handle version 1 to version 2 conversion
                Parameters.AllowNullInputOutputVariables = true;
            }
        }
    }

   
}
