/*
 * A DataMiner transform node that ranks selected variables of its input data. EditParameters
 * passes the chosen variables, rank options, selection conditions and a weight variable by ref to
 * a dialog call. Enum options are copied back always; variables and weight are copied back only on
 * success. ExecuteModelBase and GenerateOutputDatasetStructure both use ApplyRank. It refuses an
 * incomplete definition, takes an all-variable subset of the input spreadsheet, resolves the
 * weight variable's index and calls RankVariables. It then returns a clone of the input descriptor
 * pointing at the ranked spreadsheet.
 */
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    #region Dev: Rank Node
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a11c-3d45-11d4-9ff4-00c04fa0d540")]
    public class Rank : STATISTICADialogBased, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Casts ParametersObject to this node's view model; null if another type is stored.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Rank Parameters
        {
            get
            {
                return (this.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Rank);
            }
        }

        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Rank();
            }
        }

        public string CLSID
        {
            get
            {
                // Must match the Guid attribute on the class.
                return "{c9e2a11c-3d45-11d4-9ff4-00c04fa0d540}";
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
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Rank vmParam = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Rank;

            object inputDescriptorArray = SpreadsheetForEditFunction();
            object inputVariables = vmParam.Variables;
            // The weight variable travels as a spreadsheet variable number, with 0 meaning none.
            // On success the number is mapped back to a name.
            int inputKeepWeightVariable = ((vmParam.WeightVariable.Variable != null) ? (inputDescriptorArray as global::STATISTICA.Spreadsheet).VariableNumber(vmParam.WeightVariable.Variable) : 0);


            // Sent as null; the value returned in it is not read.
            object inputRankAddToASV = null;

            // Enum options are passed as ints so the dialog can change them by ref.
            int inputRankAssignment = (int)vmParam.Parameter.AssignRank1To;
            int inputTieResolution = (int)vmParam.Parameter.TieResolution;
            int inputRankType = (int)vmParam.Parameter.Type;

            int returnValue = SupportFunctions.RankVariablesForDataMinerNode(
                (int)AlreRen.DataMinerNodes.Model.Support.ActionsOnParameters.Edit,
                ref inputDescriptorArray,
                ref inputVariables,
                ref inputRankAssignment,
                ref inputTieResolution,
                ref inputRankType,
                ref vmParam.SelectionCondition.Parameter.Enabled,
                ref vmParam.SelectionCondition.Parameter.SelectAll,
                ref vmParam.SelectionCondition.Parameter.IncludeExpression,
                ref vmParam.SelectionCondition.Parameter.ExcludeExpression,
                ref vmParam.SelectionCondition.Parameter.IncludeList,
                ref vmParam.SelectionCondition.Parameter.ExcludeList,
                ref vmParam.WeightVariable.Paramter.IsWeighOn,
                ref inputKeepWeightVariable,
                ref inputRankAddToASV
                );

            // These are copied back whatever the call returns, unlike the variables and weight
            // below.
            vmParam.Parameter.AssignRank1To = (global::STATISTICA.RankAssignment)inputRankAssignment;
            vmParam.Parameter.TieResolution = (global::STATISTICA.RankTieResolution)inputTieResolution;
            vmParam.Parameter.Type = (global::STATISTICA.RankType)inputRankType;

            if (returnValue == 1) // ok
            {
                // Keeps the selection string and also stores it expanded to explicit variable
                // names.
                vmParam.Variables = inputVariables as string;
                object oArray;
                DataMinerHelper.VariableSelectionStringToArray(true, inputVariables as string, inputDescriptorArray as global::STATISTICA.InputSpreadsheet, out oArray);
                vmParam.Parameter.VariablesArray = SupportFunctions.ConvertToArray<string>(oArray);

                // A returned number of 0 or less clears the weight variable.
                if (inputKeepWeightVariable > 0)
                {
                    vmParam.WeightVariable.Variable = (inputDescriptorArray as global::STATISTICA.Spreadsheet)[inputKeepWeightVariable];
                }
                else
                {
                    vmParam.WeightVariable.Variable = null;
                }
            }
        }

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Results documents are passed through to ApplyRank.
            ppOutputData = this.ApplyRank(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs);
        }

        public override global::STATISTICA.InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
        {
            // Copies the input structure only when the input is complete or has more than one
            // case, replacing input.DataSource on the caller's descriptor.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = dataMiner.CopySpreadsheetStructure("*", input.DataSource) as global::STATISTICA.InputSpreadsheet;
            }
            global::STATISTICA.InputDescriptor result = this.ApplyRank(dataMiner, thisNode, input, null);
            return (result);
        }

        private global::STATISTICA.InputDescriptor ApplyRank(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs)
        {
            // An incomplete definition raises a COMException with E_FAIL in both the structure
            // pass and execution.
            if (this.Parameters.IsDefinitionComplete == false)
            {
                System.Runtime.InteropServices.COMException exception = new System.Runtime.InteropServices.COMException
                    (AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_RANK_DEFINITIONINCOMPLETE, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                throw exception;
            }

            global::STATISTICA.InputDescriptor inputDescriptorStructure = null;
            global::STATISTICA.Spreadsheet spreadsheet = this.SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out inputDescriptorStructure, false, true) as global::STATISTICA.Spreadsheet;
            // Ranking is applied to the spreadsheet returned by get_Subset with all variables
            // ("*") and empty remaining arguments. It is not applied to the one returned by
            // SpreadsheetForExecuteFunction.
            spreadsheet = spreadsheet.get_Subset("*", "", "", "", "") as global::STATISTICA.Spreadsheet;

            this.Parameters.SetIModel(this);
            // Stays 0, meaning no weight, when weighting is off or the name resolves to no index.
            int iWeightVariable = 0;
            if (this.Parameters.WeightVariable.IsOn)
            {
                int[] indices = this.VariableNamesToVariableIndexes(new string[] { this.Parameters.WeightVariable.Variable }, spreadsheet as global::STATISTICA.InputSpreadsheet);
                if (indices != null && indices.Length != 0)
                {
                    iWeightVariable = indices[0];
                } 
            }

            // Include expression and list are sent only when conditions are enabled and SelectAll
            // is off, and exclude ones whenever conditions are enabled. For example, enabled with
            // SelectAll sends "" for both includes but keeps both excludes; disabled sends "" for
            // all four.
            spreadsheet.RankVariables(
                this.Parameters.Variables,
                this.Parameters.AssignRank1To,
                this.Parameters.TieResolution,
                this.Parameters.Type,
                (this.Parameters.SelectionConditions.SelectAll || this.Parameters.SelectionConditions.Enabled == false) ? "" : this.Parameters.SelectionConditions.IncludeExpression,
                (this.Parameters.SelectionConditions.SelectAll || this.Parameters.SelectionConditions.Enabled == false) ? "" : this.Parameters.SelectionConditions.IncludeList,
                this.Parameters.SelectionConditions.Enabled ? this.Parameters.SelectionConditions.ExcludeExpression : "",
                this.Parameters.SelectionConditions.Enabled ? this.Parameters.SelectionConditions.ExcludeList : "",
                iWeightVariable);

            // The output keeps the input descriptor's settings with the ranked spreadsheet as data
            // source.
            return inputDescriptorStructure.Clone(spreadsheet, global::STATISTICA.InputDescriptorCloneType.icNormal);
        }
    }
    #endregion
}
