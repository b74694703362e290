/*
 * Wraps k-nearest-neighbor missing-data replacement as a data-mining transform node. The dialog
 * edits four selections (categorical and continuous targets and inputs), plus the neighbor count,
 * exemplar count, case-weight flag and case selection conditions. On OK it stores each selection
 * both as a string and as an expanded name array. ExecuteModelBase and
 * GenerateOutputDatasetStructure share ApplyMissingDataImputation. That method checks that the
 * definition is complete, calls ReplaceMDusingKNearestNeighborEx on the input spreadsheet, and
 * returns a descriptor cloned around the resulting sheet. No null-selection fallback exists here;
 * the completeness check applies on every call.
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
    [GuidAttribute("c9e2a12e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MissingDataImputation : STATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the stored parameters; the as-cast yields null when ParametersObject holds
        /// a different view-model type.
        /// </summary>
        private ViewModel.Nodes.DataPreperation.MissingDataImputation Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.MissingDataImputation; }
        }

        //Properties
        public override ViewModelMainBase NewParameters
        {
            // Builds a fresh default view model on every read.
            get { return new ViewModel.Nodes.DataPreperation.MissingDataImputation(); }
        }
        /// <summary>
        /// Returns the same GUID as the GuidAttribute on this class, wrapped in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a12e-3d45-11d4-9ff4-00c04fa0d540}"; } }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        //GetOutputDatasetUniqueValues
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            // Delegates unique-value queries to the base helper variant meant for a changed output
            // structure.
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Validates the four selections against an InputSpreadsheet and sets any that
        /// CheckVariables1 rejects to "". Returns true after checking; for any other spreadsheet
        /// object it returns false and changes nothing.
        /// </summary>
        private bool CheckNodeVariables(ref object pVirtualSpreadsheet, ref ViewModel.Nodes.DataPreperation.MissingDataImputation oMissingDataImputation)
        {
            if (pVirtualSpreadsheet != null && pVirtualSpreadsheet is InputSpreadsheet)
            {
                InputSpreadsheet iSpreMDImp = pVirtualSpreadsheet as InputSpreadsheet;
                // Each selection is checked on its own, so one rejected list leaves the others
                // intact, and the result stays true even if all four are cleared.
                if (!CheckVariables1(ref iSpreMDImp, oMissingDataImputation.CatTargetVariables)) oMissingDataImputation.CatTargetVariables = "";
                if (!CheckVariables1(ref iSpreMDImp, oMissingDataImputation.ContTargetVariables)) oMissingDataImputation.ContTargetVariables = "";
                if (!CheckVariables1(ref iSpreMDImp, oMissingDataImputation.CatInputVariables)) oMissingDataImputation.CatInputVariables = "";
                if (!CheckVariables1(ref iSpreMDImp, oMissingDataImputation.ContInputVariables)) oMissingDataImputation.ContInputVariables = "";
                return true;
            }
            
            return false;
        }

        //EditParameters
        public override void EditParameters(object val, ViewModelEventArgs args) 
        {
            ViewModel.Nodes.DataPreperation.MissingDataImputation VM = args.Parameters as ViewModel.Nodes.DataPreperation.MissingDataImputation;
            object spreadsheetForEditDialog_Result = null;
            object pVirtualSpreadsheet = SpreadsheetForEditFunction();
            // The dialog takes the selections by ref as object, so they are copied into locals and
            // written back to the view model only on OK.
            object CatTargetVariables = VM.CatTargetVariables;
            object ContTargetVariables = VM.ContTargetVariables;
            object CatInputVariables = VM.CatInputVariables;
            object ContInputVariables = VM.ContInputVariables;

            int nOrientationDialog = 0;
            // Repeats only for an unknown-error result, and shows no message; OK, Cancel and any
            // other result end the loop.
            do
            {
                // KValue, NumberOfExemplars, UseCaseWeights and the selection conditions are
                // passed by ref straight into VM.Parameter.
                nOrientationDialog = SupportFunctions.KNNMDImputationDataMinerNodes(1, 1, ref pVirtualSpreadsheet, ref CatTargetVariables, ref ContTargetVariables, ref CatInputVariables, ref ContInputVariables, ref VM.Parameter.KValue, ref VM.Parameter.NumberOfExemplars, ref VM.Parameter.UseCaseWeights, ref VM.SelectionConditions.Parameter.Enabled, ref VM.SelectionConditions.Parameter.SelectAll, ref VM.SelectionConditions.Parameter.IncludeExpression, ref VM.SelectionConditions.Parameter.ExcludeExpression, ref VM.SelectionConditions.Parameter.IncludeList, ref VM.SelectionConditions.Parameter.ExcludeList, ref spreadsheetForEditDialog_Result);

                if (nOrientationDialog == (int)E_DialogResult.E_DialogButtonOK)
                {
                    // The string forms are what ApplyMissingDataImputation reads; the arrays below
                    // hold the expanded names.
                    VM.CatTargetVariables = (string)CatTargetVariables;
                    VM.ContTargetVariables = (string)ContTargetVariables;
                    VM.CatInputVariables = (string)CatInputVariables;
                    VM.ContInputVariables = (string)ContInputVariables;

                    object tmpObj = null;
                    // Each string is expanded into variable names against the edit spreadsheet;
                    // the as-cast gives null when it is not an InputSpreadsheet. tmpObj is cleared
                    // before each reuse.
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)CatTargetVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.CategoricalTargetVariables = SupportFunctions.ConvertToArray<string>(tmpObj);
                    tmpObj = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)ContTargetVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.ContinuousTargetVariables = SupportFunctions.ConvertToArray<string>(tmpObj);
                    tmpObj = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)CatInputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.CategoricalInputVariables = SupportFunctions.ConvertToArray<string>(tmpObj);
                    tmpObj = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)ContInputVariables, pVirtualSpreadsheet as InputSpreadsheet, out tmpObj);
                    VM.Parameter.ContinuousInputVariables = SupportFunctions.ConvertToArray<string>(tmpObj);
                }

            } while (nOrientationDialog == (int)E_DialogResult.E_DialogButtonUnknownError);

        }

        //ExecuteModelBase
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = ApplyMissingDataImputation(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs);
        }

        //GenerateOutputDatasetStructure
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // The data source is replaced by a copy of its structure with all variables ("*") when
            // the input is complete or has more than one case; otherwise the input is used as it
            // is.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*",  input.DataSource);
            }
            return ApplyMissingDataImputation(dataMiner, thisNode, input, null);
        }

        private InputDescriptor ApplyMissingDataImputation(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection pResultsDocs)
        {
            //Check node definition is complete
            if (!Parameters.IsDefinitionComplete)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_FILTERDUPLICATECASES_DEFINITIONINCOMPLETE, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor inputToloca = null;
            // inputToloca receives the input descriptor that is cloned around the result at the
            // end.
            _Spreadsheet pInputSpreadsheet = SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out inputToloca, false, true);

            Parameters.SetIModel(this);

            string CatTargetVariables = Parameters.CatTargetVariables;
            string ContTargetVariables = Parameters.ContTargetVariables;
            string CatInputVariables = Parameters.CatInputVariables;
            string ContInputVariables = Parameters.ContInputVariables;

            // Forced to true on every run, so pCopy below is always true whatever the dialog
            // stored.
            Parameters.CreateNewSpreadsheet = true;
            var pCatTarg = CatTargetVariables;
            var pContTarg = ContTargetVariables;
            var pCatInput = CatInputVariables;
            var pContInput = ContInputVariables;
            // The neighbor count, exemplar count and case-weight flag pass through unchanged from
            // the parameters.
            var pKNN = Parameters.KValue;
            var pExemplars = Parameters.NumberOfExemplars;
            var pWeights = Parameters.UseCaseWeights;
            var pCreate = true; //If set to False, missing data values will be replaced in the input data sheet. If set to True, a new sheet will be created, with the result of the missing data imputation.
            // The include expression and list are sent only when conditions are on and SelectAll
            // is off; the exclude ones are sent whenever conditions are on. With conditions off,
            // all four are "".
            string pIncExpr = (!Parameters.SelectionConditions.Enabled || Parameters.SelectionConditions.SelectAll) ? "" : Parameters.SelectionConditions.IncludeExpression;
            string pIncList = (!Parameters.SelectionConditions.Enabled || Parameters.SelectionConditions.SelectAll) ? "" : Parameters.SelectionConditions.IncludeList;
            string pExcExpr = Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeExpression : "";
            string pExcList = Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeList : "";
            bool pCopy = Parameters.CreateNewSpreadsheet;

            _Spreadsheet pSS;
            object pErrorList = "-1";

            // Two separate flags go in, pCreate in the middle and pCopy near the end; both are
            // true on this path.
            pSS = pInputSpreadsheet.ReplaceMDusingKNearestNeighborEx(pCatTarg, pContTarg, pCatInput, pContInput, pKNN, pExemplars, pWeights, pCreate, pIncExpr, pIncList, pExcExpr, pExcList, pCopy, ref pErrorList);
            // Wraps the imputed sheet in a clone of the input descriptor, keeping colors.
            return inputToloca.Clone(pSS, InputDescriptorCloneType.ICLONE_WITHCOLORS);
        }

    }
}
