/*
 * A DataMiner transform node that configures the application's ProcessMD object from its view
 * model and runs it on the input data. EditParameters packs view-model values into by-ref objects
 * for a dialog call. It repeats the call while the dialog asks for a restart or reports missing
 * variables, and unpacks the objects on success. ExecuteModelBase and
 * GenerateOutputDatasetStructure both go through ApplyProcessMissingData. That method refuses an
 * incomplete definition, fills ProcessMD from a virtual copy of the input, runs it, and returns a
 * descriptor clone pointing at the result.
 */
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a131-3d45-11d4-9ff4-00c04fa0d540")]
    public class ProcessMissingData : STATISTICADialogBased, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Casts ParametersObject to this node's view model; null if another type is stored.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ProcessMissingData Parameters
        {
            get
            {
                return (this.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ProcessMissingData);
            }
        }

        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ProcessMissingData();
            }
        }

        public string CLSID
        {
            get
            {
                // Must match the Guid attribute on the class.
                return "{c9e2a131-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;
            }
        }

        public override int GetOutputDatasetUniqueValues(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            int returnValue = this.GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
            return returnValue;
        }

        public override void EditParameters(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
        {
            global::STATISTICA.InputDescriptor inputDescriptorStructure = null;
            // Reads the structure of data source 1 only when the node has an input. Any exception
            // leaves inputDescriptorStructure null.
            try
            {
                System.Boolean twoSourceInputs = false;
                if (this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
                    inputDescriptorStructure = this.DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out twoSourceInputs);
            }
            catch (System.Exception)
            {
                inputDescriptorStructure = null;
            }
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ProcessMissingData vmParam = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ProcessMissingData;

            object output = null;

            // The edit spreadsheet is used as a Spreadsheet below, so it is assigned the input's
            // case-weight setting and variable before the dialog sees it.
            object inputDescriptorArray = SpreadsheetForEditFunction();
            object inputVariables = vmParam.InputVariablesArray;
            object outputVariables = vmParam.Parameter.OutputVariables;
            // An empty or null output selection is sent to the dialog as "*".
            if (string.IsNullOrEmpty(vmParam.Parameter.OutputVariables))
                outputVariables = "*";

            object recodeAction = vmParam.Parameter.RecodeAction;
            // Array parameters are passed as object arrays and converted back with ConvertToArray
            // only when the call returns 1.
            object mdValue = SupportFunctions.ArrayToObjectArray<string>(vmParam.Parameter.MDValue);
            object recodeValue = SupportFunctions.ArrayToObjectArray<string>(vmParam.Parameter.RecodeValue);
            object frequency = vmParam.Parameter.Frequency;
            object mdCount = vmParam.Parameter.MDCount;

            global::STATISTICA.Spreadsheet inputSpreadsheet = inputDescriptorArray as global::STATISTICA.Spreadsheet;
            inputSpreadsheet.CaseWeight.Enabled = inputDescriptorStructure.CaseWeight.Enabled;
            inputSpreadsheet.CaseWeight.Variable = inputDescriptorStructure.CaseWeight.Variable;
            inputDescriptorArray = inputSpreadsheet;

            int returnValue = 0;
            System.Boolean restartRequested = false;
            // The dialog reopens when it returns 3 or sets restartRequested. A success with a
            // restart request stores its values first. On a 3, the message is shown and the dialog
            // reopens with the same by-ref values.
            do
            {
                restartRequested = false;
                // View-model fields passed directly by ref keep whatever the call writes to them,
                // whatever the return value. Only the packed locals wait for the success branch.
                returnValue = SupportFunctions.ProcessMissingDataDataMinerNodes(
                    1,
                    17,
                    ref inputDescriptorArray,
                    ref inputVariables,
                    ref vmParam.Parameter.NonNumericAsMD,
                    ref vmParam.Parameter.WhiteSpaceAsMD,
                    ref vmParam.Parameter.UseCaseWeights,
                    ref recodeAction,
                    ref mdValue,
                    ref recodeValue,
                    ref frequency,
                    ref mdCount,
                    ref vmParam.SelectionConditions.Parameter.Enabled,
                    ref vmParam.SelectionConditions.Parameter.SelectAll,
                    ref vmParam.SelectionConditions.Parameter.IncludeExpression,
                    ref vmParam.SelectionConditions.Parameter.ExcludeExpression,
                    ref vmParam.SelectionConditions.Parameter.IncludeList,
                    ref vmParam.SelectionConditions.Parameter.ExcludeList,
                    ref outputVariables,
                    ref vmParam.Parameter.CreateNewSpreadsheet,
                    ref vmParam.Parameter.RemoveFlaggedVariable,
                    ref vmParam.Parameter.CopyFormatting,
                    ref restartRequested,
                    ref output
                    );
                if (returnValue == 1) // ok
                {
                    // The returned input selection is turned into variable names against the edit
                    // spreadsheet.
                    vmParam.Parameter.InputVariablesArray = VariableNamesVariantArrayToVariableNames(inputVariables, inputDescriptorArray as global::STATISTICA.Spreadsheet);
                    vmParam.Parameter.OutputVariables = outputVariables as string;
                    object oArray;
                    // Expands the output selection string, such as "*", into an explicit array of
                    // names stored next to the string.
                    DataMinerHelper.VariableSelectionStringToArray(true, outputVariables as string, inputDescriptorArray as global::STATISTICA.InputSpreadsheet, out oArray);
                    vmParam.Parameter.OutputVariablesArray = SupportFunctions.ConvertToArray<string>(oArray);
                    vmParam.Parameter.RecodeAction = SupportFunctions.ConvertToArray<global::STATISTICA.MDRecodeAction>(recodeAction);
                    vmParam.Parameter.MDValue = SupportFunctions.ConvertToArray<string>(mdValue);
                    vmParam.Parameter.RecodeValue = SupportFunctions.ConvertToArray<string>(recodeValue);
                    vmParam.Parameter.Frequency = SupportFunctions.ConvertToArray<double>(frequency);
                    vmParam.Parameter.MDCount = SupportFunctions.ConvertToArray<int>(mdCount);
                }
                else if (returnValue == 3) // restart needed
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PROCESSMISSINGDATA_INPUTOUTPUTVARIABLESNOTSPECIFIED);
                }
            } while ((returnValue == 3) || (restartRequested == true));
        }

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Results documents are passed through to ApplyProcessMissingData.
            ppOutputData = this.ApplyProcessMissingData(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs);
        }

        public override global::STATISTICA.InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
        {
            // Copies the input structure only when the input is complete or has more than one
            // case, replacing input.DataSource on the caller's descriptor.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = dataMiner.CopySpreadsheetStructure("*", input.DataSource) as global::STATISTICA.InputSpreadsheet;
            }
            // The structure pass runs the same processing as execution, with no results documents.
            global::STATISTICA.InputDescriptor result = this.ApplyProcessMissingData(dataMiner, thisNode, input, null);
            return (result);
        }

        /// <summary>
        /// Fills and runs ProcessMD for one input and returns the descriptor for its output
        /// spreadsheet.
        /// </summary>
        private global::STATISTICA.InputDescriptor ApplyProcessMissingData(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs)
        {
            // An incomplete definition raises a COMException with E_FAIL in both the structure
            // pass and execution.
            if (this.Parameters.IsDefinitionComplete == false)
            {
                System.Runtime.InteropServices.COMException exception = new System.Runtime.InteropServices.COMException
                    (AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NODEDEFINITIONNOTCOMPLETE, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                throw exception;
            }

            global::STATISTICA.InputDescriptor inputDescriptorStructure = null;
            // SpreadsheetForExecuteFunction also returns the input descriptor that is cloned at
            // the end. ProcessMD works on a virtual spreadsheet built from its data source.
            global::STATISTICA._Spreadsheet spreadsheet = ModelBase.CreateVirtualSpreadsheet(this.SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out inputDescriptorStructure, false, true) as global::STATISTICA.InputSpreadsheet);

            // Hands this node to the view model before its variable names are resolved against the
            // spreadsheet.
            this.Parameters.SetIModel(this);
            string inputVariables = VariablesNamesToMacroString(this.Parameters.InputVariablesArray, spreadsheet as global::STATISTICA.Spreadsheet);
            string outputVariables = this.Parameters.OutputVariables;

            global::STATISTICA.IProcessMD processMD = thisNode.Application.ProcessMD;
            processMD.Spreadsheet = spreadsheet as global::STATISTICA.InputSpreadsheet;
            processMD.InputVariables = inputVariables;
            processMD.OutputVariables = outputVariables;

            // Include conditions are set only when SelectAll is off; exclude conditions are set
            // whenever selection conditions are enabled. For example, Enabled with SelectAll sets
            // only the exclude expression and list.
            processMD.useSelectionConditions = this.Parameters.SelectionConditions.Enabled;
            if (this.Parameters.SelectionConditions.Enabled)
            {
                if (this.Parameters.SelectionConditions.SelectAll == false)
                {
                    processMD.set_SelectionConditionIncludeExpression(this.Parameters.SelectionConditions.IncludeExpression);
                    processMD.set_SelectionConditionIncludeList(this.Parameters.SelectionConditions.IncludeList);
                }
                processMD.set_SelectionConditionExcludeExpression(this.Parameters.SelectionConditions.ExcludeExpression);
                processMD.set_SelectionConditionExcludeList(this.Parameters.SelectionConditions.ExcludeList);
            }

            processMD.UseWeights = this.Parameters.UseCaseWeights;
            processMD.WhiteSpaceAsMD = this.Parameters.WhiteSpaceAsMD;
            processMD.NonNumericAsMD = this.Parameters.NonNumericAsMD;
            processMD.CopyFormatting = this.Parameters.CopyFormatting;

            processMD.RecodeActions = SupportFunctions.ArrayToObjectArray<global::STATISTICA.MDRecodeAction>(this.Parameters.RecodeAction);
            processMD.RecodeValues = SupportFunctions.ArrayToObjectArray<string>(this.Parameters.RecodeValue);

            // Collects only the frequencies whose recode action is MDR_SETPROPORTIONS or
            // MDR_SETPATTERNPROPORTIONS, in order. Example: actions [SETPROPORTIONS, other,
            // SETPATTERNPROPORTIONS] with Frequency [0.3, 0, 0.5] give [0.3, 0.5]. Frequency is
            // indexed by action position, so it needs at least as many entries as RecodeAction.
            int index = 0;
            double[] temporaryFrequency = new double[this.Parameters.RecodeAction.Length];
            for (int i = 0; i < this.Parameters.RecodeAction.Length; ++i)
            {
                if (this.Parameters.RecodeAction[i] == global::STATISTICA.MDRecodeAction.MDR_SETPROPORTIONS
                    || this.Parameters.RecodeAction[i] == global::STATISTICA.MDRecodeAction.MDR_SETPATTERNPROPORTIONS)
                {
                    temporaryFrequency[index] = this.Parameters.Frequency[i];
                    ++index;
                }
            }

            // Copies the collected values into an array sized exactly to their count, so
            // Frequencies gets no trailing zeros.
            double[] frequency = new double[index];
            for (int i = 0; i < index; ++i)
            {
                frequency[i] = temporaryFrequency[i];
            }
            processMD.Frequencies = frequency;

            // MDValue is paired by position with InputVariablesArray. Each value is set on the
            // spreadsheet index resolved for that variable.
            int[] indices = this.VariableNamesToVariableIndexes(this.Parameters.InputVariablesArray, spreadsheet as global::STATISTICA.InputSpreadsheet);

            int j = 0;
            foreach (int i in indices)
            {
                // Null or blank entries set no MDValue. Example: indices [3, 7] with MDValue
                // ["-99", " "] set "-99" on variable 3 only.
                if (this.Parameters.MDValue[j] != null && this.Parameters.MDValue[j].Trim().Length > 0)
                {
                    processMD.set_MDValues(i, this.Parameters.MDValue[j]);
                }

                j++;
            }

            // Run returns a new spreadsheet, which replaces the local one and becomes the output
            // data source.
            spreadsheet = processMD.Run(true, this.Parameters.RemoveFlaggedVariable);
            
            return inputDescriptorStructure.Clone(spreadsheet, global::STATISTICA.InputDescriptorCloneType.icNormal);
        }
    }
}
