/*
 * Implements a COM-registered DataMiner transform node that recodes outliers in selected variables
 * through the spreadsheet's RecodeOutliers method. EditParameters passes the current settings to a
 * native dialog helper. When the helper returns 1, the edited settings are written back into the
 * view model as typed arrays. ExecuteModelBase refuses an incomplete definition and obtains the
 * spreadsheet to work on. It then runs the recode with logging suspended and returns a descriptor
 * for that spreadsheet or for the one the recode creates.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;

using STATISTICA;

using STATISTICADataMiner;

using Window = System.Windows.Window;
using ErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using SupportFunctions = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    /// <summary>
    /// The CLSID property below returns this same Guid in lower case.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9E2A137-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RecodeOutliers : STATISTICADialogBased, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        private ViewModel.Nodes.DataPreperation.RecodeOutliers Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.RecodeOutliers; }
        }

        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.DataPreperation.RecodeOutliers(); }
        }

        public string CLSID { get { return "{c9e2a137-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal
            , out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal
                , out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Works on the parameters carried by args, not on the stored ones. Fields passed by ref,
        /// such as KIterations and the selection-condition settings, can be changed in place by the
        /// call whatever it returns. The boxed locals are copied back only on a return of 1.
        /// </summary>
        public override void EditParameters(object val, ViewModel.ViewModelEventArgs args)
        {
            ViewModel.Nodes.DataPreperation.RecodeOutliers recode = args.Parameters as ViewModel.Nodes.DataPreperation.RecodeOutliers;

            object dsi = null;

            object ssObject = SpreadsheetForEditFunction();
            // Without an edit spreadsheet the dialog cannot run, so this throws E_FAIL.
            if (ssObject == null)
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

            // Default values from currently connected input - for the case input not defined yet
            object inputVariables = recode.InputVariablesArray;
            object outputVariables = recode.Parameter.OutputVariables;
            // A null or empty output selection becomes "*" before the call.
            if (String.IsNullOrEmpty((string)outputVariables))
                outputVariables = "*";

            InputDescriptor descInputAll = null;
            bool bSavableInputAll = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                descInputAll = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, SOURCEINPUT1, out bSavableInputAll);

            // Variable weight selected
            Spreadsheet s = (Spreadsheet)ssObject;
            // The edit spreadsheet takes its case-weight settings from the input's descriptor, so
            // the dialog shows the input's weighting.
            s.CaseWeight.Enabled = descInputAll.CaseWeight.Enabled;
            s.CaseWeight.Variable = descInputAll.CaseWeight.Variable;
            ssObject = s;

            object measurements = recode.Parameter.MeasurementType;
            object outlierTests = recode.Parameter.OutlierTestType;
            object outlierParameters = recode.Parameter.ParametersArray;
            object outlierRecode = recode.Parameter.OutlierRecodeType;
            object markFlag = SupportFunctions.ArrayToObjectArray(recode.Parameter.Value);
            object markCategories = recode.Parameter.OutlierMarkType;

            int getParsRet = SupportFunctions.RecodeOutliersDataMinerNodes(
                  1 // Get
                , 1 // Pars only - first getPars to make the rest of variables valid - sets outputVariables
                , ref ssObject
                , ref inputVariables
                , ref recode.Parameter.KIterations
                , ref recode.Parameter.RepeatUntillAllRecoded
                , ref recode.Parameter.UseCaseWeight
                , ref measurements
                , ref outlierTests
                , ref outlierParameters
                , ref outlierRecode
                , ref markFlag
                , ref markCategories
                , ref recode.SelectionConditions.Parameter.Enabled
                , ref recode.SelectionConditions.Parameter.SelectAll
                , ref recode.SelectionConditions.Parameter.IncludeExpression
                , ref recode.SelectionConditions.Parameter.ExcludeExpression
                , ref recode.SelectionConditions.Parameter.IncludeList
                , ref recode.SelectionConditions.Parameter.ExcludeList
                , ref outputVariables
                , ref recode.Parameter.CreateNewSpreadsheet
                , ref recode.Parameter.CopyFormatting
                , ref dsi);

            // A return of 1 means the user accepted; only then are the boxed values converted back
            // to typed arrays.
            if (getParsRet == 1)
            {
                recode.Parameter.InputVariablesArray = SupportFunctions.ConvertToArray<string>(inputVariables);
                recode.Parameter.OutputVariables = (string)outputVariables;

                object outputVariablesArray;
                // The output selection string is expanded against the edit spreadsheet into a name
                // array, so both forms are stored.
                DataMinerHelper.VariableSelectionStringToArray(true, (string)outputVariables, ssObject as InputSpreadsheet, out outputVariablesArray);
                recode.Parameter.OutputVariablesArray = SupportFunctions.ConvertToArray<string>(outputVariablesArray);

                recode.Parameter.MeasurementType = SupportFunctions.ConvertToArray<MeasurementType>(measurements);
                recode.Parameter.OutlierTestType = SupportFunctions.ConvertToArray<OutlierTestType>(outlierTests);
                recode.Parameter.ParametersArray = SupportFunctions.ConvertToArray<double>(outlierParameters);

                recode.Parameter.OutlierRecodeType = SupportFunctions.ConvertToArray<OutlierRecodeType>(outlierRecode);
                recode.Parameter.Value = SupportFunctions.ConvertToArray<string>(markFlag);
                recode.Parameter.OutlierMarkType = SupportFunctions.ConvertToArray<int>(markCategories);
            }
        }

        /// <summary>
        /// Throws E_FAIL before any data is touched when the definition is incomplete.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode
            , object inputDescriptorArray, StaDocCollection pResultsDocs
            , out InputDescriptor ppOutputData)
        {
            if (!Parameters.IsDefinitionComplete)
            {
                ppOutputData = null;
                throw new COMException(ErrorMessages.ERROR_NODEDEFINITIONNOTCOMPLETE, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor ssInputDescriptor = null;
            // Gets the spreadsheet the recode runs on, passing the results documents and the
            // node's CopyFormatting choice.
            _Spreadsheet outputSpreadsheet = SpreadsheetForExecuteFunction(DataMiner, pThisNode
                , inputDescriptorArray, pResultsDocs, out ssInputDescriptor, true, Parameters.CopyFormatting);

            // Stop logging while the Recode is running.
            AlreRen.STATISTICA.NET.Include.Support.SuspendLogging pause = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(outputSpreadsheet as Spreadsheet, "Creating result spreadsheet");

            // Variables converted to macro strings
            string inputVars = VariablesNamesToMacroString(Parameters.InputVariablesArray, outputSpreadsheet as Spreadsheet);
            // Output variables go in as the stored selection string, while the input names are
            // converted to a macro string.
            string outputVars = Parameters.OutputVariables;

            object log = null;
            // Iterations are 0 when RepeatUntillAllRecoded is set and KIterations otherwise.
            // Include expression and list are blank when all cases are selected or selection is
            // off, and exclude settings are passed only when selection is on. For example, Enabled
            // true with SelectAll true sends blank include values but the stored exclude
            // expression and list.
            object outputSS = outputSpreadsheet.RecodeOutliers(inputVars, outputVars
                , SupportFunctions.ArrayToObjectArray(Parameters.MeasurementType), SupportFunctions.ArrayToObjectArray(Parameters.OutlierTestType), SupportFunctions.ArrayToObjectArray(Parameters.ParametersForStats)
                , SupportFunctions.ArrayToObjectArray(Parameters.OutlierRecodeType), SupportFunctions.ArrayToObjectArray(Parameters.Value), SupportFunctions.ArrayToObjectArray(Parameters.OutlierMarkType)
                , Parameters.RepeatUntillAllRecoded ? 0 : Parameters.KIterations, Parameters.UseCaseWeight, Parameters.SelectionConditions.Enabled
                , Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled ? "" : Parameters.SelectionConditions.IncludeExpression
                , Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled ? "" : Parameters.SelectionConditions.IncludeList
                , Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeExpression : ""
                , Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeList : ""
                , Parameters.CopyFormatting, Parameters.CreateNewSpreadsheet, out log);

            // With CreateNewSpreadsheet set, the descriptor is built on the spreadsheet returned
            // by the recode; otherwise it is built on outputSpreadsheet itself.
            ppOutputData = ssInputDescriptor.Clone(Parameters.CreateNewSpreadsheet ? outputSS : outputSpreadsheet
                , InputDescriptorCloneType.InputDescriptorCloneAttachResultsDocOrCopyTemporary);

            // Logging resumes only after the output descriptor has been built.
            pause.ResumeLogging();
        }
    }
}
