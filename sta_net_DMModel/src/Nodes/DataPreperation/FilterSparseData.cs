/*
 * Wraps the spreadsheet sparse-data filter as a data-mining transform node. A dialog edits these
 * settings into the view model: variable selections, missing-data percentage limits for variables
 * and cases, case selection conditions and spreadsheet flags. Execution hands those settings to
 * FilterSparseDataEx on the input spreadsheet. ExecuteModelBase and GenerateOutputDatasetStructure
 * both go through ApplyFilterSparseData, so the structure pass runs the same filter, on a
 * structure copy when one is made. The AllowNullInputOutputVariables flag ties the parts together:
 * HandleVersioning sets it for older saved parameters, a confirmed dialog clears it, and
 * ApplyFilterSparseData uses it to choose between asterisk defaults and the completeness check.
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
    [GuidAttribute("c9e2a12b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FilterSparseData : STATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the stored parameters; the as-cast yields null when ParametersObject holds
        /// a different view-model type.
        /// </summary>
        private ViewModel.Nodes.DataPreperation.FilterSparseData Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.FilterSparseData; }
        }

        //Properties
        public override ViewModelMainBase NewParameters
        {
            // Builds a fresh default view model on every read, so each access returns a new
            // instance.
            get { return new ViewModel.Nodes.DataPreperation.FilterSparseData(); }
        }
        /// <summary>
        /// Returns the same GUID as the GuidAttribute on this class, wrapped in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a12b-3d45-11d4-9ff4-00c04fa0d540}"; } }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        //GetOutputDatasetUniqueValues
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            // Delegates unique-value queries to the base helper variant meant for a changed output
            // structure, passing every argument through.
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        //EditParameters
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            ViewModel.Nodes.DataPreperation.FilterSparseData VM = args.Parameters as ViewModel.Nodes.DataPreperation.FilterSparseData;
            object spreadsheetForEditDialog_Result = null;
            // The dialog takes the selections by ref as object, so the view-model strings are
            // copied into locals and written back only on OK.
            object pVirtualSpreadsheet = SpreadsheetForEditFunction();
            object InputVariables = VM.InputVariables;
            object OutputVariables = VM.OutputVariables; 
            // An empty output selection is shown in the dialog as "*", meaning all variables.
            if (string.IsNullOrEmpty(VM.OutputVariables)) OutputVariables = "*";
            int nOrientationDialog = 0;
            // Reopens the dialog until it returns OK. An unknown-error result shows the
            // incomplete-definition message and loops, Cancel breaks out, and any other result
            // also loops.
            do
            {
                // The limits, selection conditions and both spreadsheet flags are passed by ref
                // straight into VM.Parameter; only the two variable lists go through locals.
                nOrientationDialog = SupportFunctions.FilterSparseDataForDataMinerNode(1, 1, ref pVirtualSpreadsheet, ref InputVariables, ref VM.Parameter.MaxPercentMDInVariable, ref VM.Parameter.MaxPercentMDInCases, ref VM.SelectionConditions.Parameter.Enabled, ref VM.SelectionConditions.Parameter.SelectAll, ref VM.SelectionConditions.Parameter.IncludeExpression, ref VM.SelectionConditions.Parameter.ExcludeExpression, ref VM.SelectionConditions.Parameter.IncludeList, ref VM.SelectionConditions.Parameter.ExcludeList, ref OutputVariables, ref VM.Parameter.CreateNewSpreadsheet, ref VM.Parameter.CopyFormatting, ref spreadsheetForEditDialog_Result);

                if (nOrientationDialog == (int)E_DialogResult.E_DialogButtonOK)
                {
                    VM.Parameter.InputVariables = (string)InputVariables;
                    VM.Parameter.OutputVariables = (string)OutputVariables;

                    object tmpObj = null;
                    // Expands each selection string into a name array against the edit
                    // spreadsheet; the as-cast passes null when that spreadsheet is not an
                    // InputSpreadsheet. tmpObj is reset before the second call.
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)InputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.InputVariablesArray = SupportFunctions.ConvertToArray<string>(tmpObj);
                    tmpObj = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)OutputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.OutputVariablesArray = SupportFunctions.ConvertToArray<string>(tmpObj); 

                    // Once the user confirms, the node leaves legacy mode, so
                    // ApplyFilterSparseData requires a complete definition instead of substituting
                    // "*".
                    VM.AllowNullInputOutputVariables = false;

                    args.Parameters = VM;
                }
                else if (nOrientationDialog == (int)E_DialogResult.E_DialogButtonUnknownError)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_FILTERSPARSEDATA_DEFINITIONINCOMPLETE);
                }
                else if (nOrientationDialog == (int)E_DialogResult.E_DialogButtonCancel)
                {
                    break;
                }
            } while (nOrientationDialog != (int)E_DialogResult.E_DialogButtonOK);
        }

        //ExecuteModelBase
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = ApplyFilterSparseData(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs);
        }

        //GenerateOutputDatasetStructure
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // The data source is replaced by a copy of its structure with all variables ("*") when
            // the input is complete or has more than one case; an incomplete one-case input is
            // filtered as it is.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*",  input.DataSource);
            }
            return ApplyFilterSparseData(dataMiner, thisNode, input, null);
        }

        private InputDescriptor ApplyFilterSparseData(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection pResultsDocs)
        {
            string inputVariables = Parameters.InputVariables;
            string outputVariables = Parameters.OutputVariables;
            // Legacy parameters (see HandleVersioning) turn null default selections into "*" and
            // skip the completeness check. Otherwise an incomplete definition throws E_FAIL before
            // the input spreadsheet is fetched.
            if (Parameters.AllowNullInputOutputVariables)
            {
                var inputVariablesString = CorrectDefaultSelectAll_Null_To_Asterisk(Parameters.InputVariables);
                var outputVariablesString = CorrectDefaultSelectAll_Null_To_Asterisk(Parameters.OutputVariables);
                inputVariables = inputVariablesString;
                outputVariables = outputVariablesString;
            }else if (!Parameters.IsDefinitionComplete)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_FILTERSPARSEDATA_DEFINITIONINCOMPLETE, ComExceptionCodes.E_FAIL);
            }
            InputDescriptor inputToloca = null;
            // inputToloca receives the input descriptor that is cloned around the filtered sheet
            // at the end.
            _Spreadsheet pInputSpreadsheet = SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out inputToloca, false, true);

            Parameters.SetIModel(this);

            // Empty include and exclude strings are written back to the parameters as null.
            if (Parameters.SelectionConditions.IncludeList != null && Parameters.SelectionConditions.IncludeList.Length == 0) Parameters.SelectionConditions.IncludeList = null;
            if (Parameters.SelectionConditions.ExcludeList != null && Parameters.SelectionConditions.ExcludeList.Length == 0) Parameters.SelectionConditions.ExcludeList = null;
            if (Parameters.SelectionConditions.IncludeExpression != null && Parameters.SelectionConditions.IncludeExpression.Length == 0) Parameters.SelectionConditions.IncludeExpression = null;
            if (Parameters.SelectionConditions.ExcludeExpression != null && Parameters.SelectionConditions.ExcludeExpression.Length == 0) Parameters.SelectionConditions.ExcludeExpression = null;

            // Overrides the dialog's choice, so every run passes true as the
            // create-new-spreadsheet argument.
            Parameters.CreateNewSpreadsheet = true;

            // The include expression and list are passed only when conditions are enabled and
            // SelectAll is off; the exclude ones are passed whenever conditions are enabled. For
            // example, Enabled with SelectAll and an exclude list "3" sends "", "",
            // ExcludeExpression, "3".
            _Spreadsheet pSS = pInputSpreadsheet.FilterSparseDataEx(inputVariables, outputVariables, Parameters.MaxPercentMDInVariable, Parameters.MaxPercentMDInCases, Parameters.SelectionConditions.Enabled, (Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled) ? "" : Parameters.SelectionConditions.IncludeExpression, (Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled) ? "" : Parameters.SelectionConditions.IncludeList, Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeExpression : "", Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeList : "", Parameters.CopyFormatting, Parameters.CreateNewSpreadsheet);
            // Wraps the filtered sheet in a clone of the input descriptor, keeping colors.
            return inputToloca.Clone(pSS, InputDescriptorCloneType.ICLONE_WITHCOLORS);
        }

        public override void HandleVersioning()
        {
            base.HandleVersioning();

            // Parameters saved below subversion 2 get AllowNullInputOutputVariables, so at
            // execution their null selections are read as all variables.
            if (Parameters.RawSubversion() < SubversionCommon.SUBVERSION_2)
            {
                //handle version 1 to version 2 conversion
                Parameters.AllowNullInputOutputVariables = true;
            }
        }

    }
}
