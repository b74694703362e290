using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    /// <summary>
    /// DataMiner node for removing duplicate cases from an input spreadsheet.
    /// </summary>
    [ComVisible(true), Guid("c9e2a12a-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public partial class FilterDuplicateCases : STATISTICADialogBased, IModelUnitTesting, IDMNode
    {

        #region IDMNode

        /// <summary>A string containing a character formatted GUID</summary>
        public string CLSID { get { return "{c9e2a12a-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>Returns DMNodePlacement.Before()</summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementTransform;
            }
        }

        #endregion IDMNode

        /// <summary>Dereferences _Parameter to a FilterDuplicateCasesParameters</summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.FilterDuplicateCases Parameters
        {
            get
            {
                return ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.FilterDuplicateCases;
            }
        }

        /// <summary>Returns an instance of a View Model</summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.FilterDuplicateCases();
            }
        }

        /// <summary>
        /// Specifies the output spreadsheet metadata
        /// That is, what are the specifications for the output spreadsheet 
        /// </summary>
        /// <param name="DataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="pThisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="options">Options for the selecting unique values</param>
        /// <param name="variables">A list of names or indexes of the variables for which unique values will be retrieved</param>
        /// <param name="maxNbValues">The maximum number of unique values retrieved</param>
        /// <param name="maxVal">The maximum number of cases retrieved</param>
        /// <param name="pvUniqueValues">A string array of all the unique datavalues for the requested variable</param>
        /// <param name="pvLabels">A string array of the value labels for the unique data values</param>
        /// <param name="pValidN">The valid atoms for the unique datavalues</param>
        /// <param name="pMean">The mean for the unique datavalues</param>
        /// <param name="pStdDev">The standard deviation for the unique datavalues</param>
        /// <returns>Integer representing the value of the enumeration</returns>
        public override int GetOutputDatasetUniqueValues(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            DMUniqueValuesOptions options,
            object variables, 
            int maxNbValues, double maxVal,
            out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal,
                out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Called after the OK button is pressed in the UI. This gets new configuration information from the UI and stores it in Parameters within the model
        /// </summary>
        /// <param name="val"></param>
        /// <param name="args"></param>
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.FilterDuplicateCases objParameters = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.FilterDuplicateCases;

            object pTheInputDataset = null;
            object pvMainSelection = SpreadsheetForEditFunction();
            object vMainSelection = objParameters.InputVariables;
            object vOtherSelection = objParameters.OutputVariables;
            // An empty output selection means all variables, written as "*".
            if (string.IsNullOrEmpty(objParameters.OutputVariables))
            {
                vOtherSelection = "*";
            }
            // A return value of 1 means the dialog was accepted; only then are the selections and
            // array forms stored.
            if (1 == SupportFunctions.FilterCasesForDataMinerNode(
                    1,
                    1,
                    ref pvMainSelection,
                    ref vMainSelection, ref objParameters.Parameter.UseCaseNames, ref objParameters.Parameter.IsDataSorted,
                    ref objParameters.SelectionConditions.Parameter.Enabled, ref objParameters.SelectionConditions.Parameter.SelectAll,
                    ref objParameters.SelectionConditions.Parameter.IncludeExpression, ref objParameters.SelectionConditions.Parameter.ExcludeExpression,
                    ref objParameters.SelectionConditions.Parameter.IncludeList, ref objParameters.SelectionConditions.Parameter.ExcludeList,
                    ref vOtherSelection, ref objParameters.Parameter.CreateNewSpreadsheet,
                    ref objParameters.Parameter.CreateDuplicateCaseSpreadsheet, ref objParameters.Parameter.PreserveOrder,
                    ref objParameters.Parameter.CopyFormatting, ref pTheInputDataset))
            {
                objParameters.Parameter.InputVariables = (string)vMainSelection;
                objParameters.Parameter.OutputVariables = (string)vOtherSelection;
                object answer1 = null;
                DataMinerHelper.VariableSelectionStringToArray(true, (string)vMainSelection, pvMainSelection as InputSpreadsheet, out answer1);
                objParameters.Parameter.InputVariablesArray = SupportFunctions.ConvertToArray<string>(answer1);
                answer1 = null;
                DataMinerHelper.VariableSelectionStringToArray(true, (string)vOtherSelection, pvMainSelection as InputSpreadsheet, out answer1);
                objParameters.Parameter.OutputVariablesArray = SupportFunctions.ConvertToArray<string>(answer1);
                // A definition saved through this dialog always needs its variables, so the
                // null-to-all fallback is turned off.
                objParameters.Parameter.AllowNullInputOutputVariables = false;
            }
        }

        /// <summary>
        /// The function that does the work - takes an input stream and produces an output stream
        /// In this case it just removes any existing duplicate cases.
        /// </summary>
        /// <param name="DataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="pThisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="inputDescriptorArray">Array of webframe input streams. These are used to execute the webframe against</param>
        /// <param name="pResultsDocs">StatisticaDocument collection for appending result docs</param>
        /// <param name="ppOutputData">The output of the webframe</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = ApplyFilterDuplicateCases(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs);
        }

        /// <summary>
        /// Generates the output dataset structure
        /// This would be how the node translates the input spreadsheet to the output. This gets called on the fly during an up stream edit
        /// </summary>
        /// <param name="dataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="thisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="input">A pointer to the input dataset structure</param>
        /// <param name="inputIsComplete">True if the input dataset is complete</param>
        /// <returns>A pointer to the output dataset structure</returns>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            if (inputIsComplete || (input as _InputDescriptor).DataSource.NumberOfCases > 1)
            {
                (input as _InputDescriptor).DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", (input as _InputDescriptor).DataSource);
            }
            return ApplyFilterDuplicateCases(dataMiner, thisNode, input, null);
        }

        /// <summary>
        /// Does the work of removing duplicate cases on the output dataset
        /// </summary>
        /// <param name="dataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="thisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="inputDescriptorArray">The metadata and data of the input spreadsheet</param>
        /// <param name="pResultsDocs">StatisticaDocument collection for appending result docs</param>
        /// <returns>The metadata of the output spreadsheet</returns>
        private InputDescriptor ApplyFilterDuplicateCases(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection pResultsDocs)
        {
            string inputVariablesString = Parameters.InputVariables;
            string outputVariablesString = Parameters.OutputVariables;

            // Older definitions may hold null variable lists; these are read as "*", and the
            // completeness check is skipped for them.
            if (Parameters.AllowNullInputOutputVariables)
            {
                inputVariablesString = CorrectDefaultSelectAll_Null_To_Asterisk(inputVariablesString);
                outputVariablesString = CorrectDefaultSelectAll_Null_To_Asterisk(outputVariablesString);
            }
            else if (!Parameters.IsDefinitionComplete)
            {
                throw new COMException(ErrorMessages.ERROR_FILTERDUPLICATECASES_DEFINITIONINCOMPLETE, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor theInputData;
            Spreadsheet theWorksheet = SpreadsheetForExecuteFunction(dataMiner, thisNode, inputDescriptorArray, null, out theInputData, false, true) as Spreadsheet;
            Parameters.SetIModel(this);

            _Spreadsheet theOutputSpreadsheet, theOutputResultsSpreadsheet;
            // A new output spreadsheet is always requested, whatever the stored setting, because
            // its result becomes the node's output.
            Parameters.CreateNewSpreadsheet = true;

            theWorksheet.FilterCasesEx(Parameters.UseCaseNames,
                inputVariablesString,
                outputVariablesString,
                false,
                 Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled ? "" : Parameters.SelectionConditions.IncludeExpression,
                Parameters.SelectionConditions.SelectAll || !Parameters.SelectionConditions.Enabled ? "" : Parameters.SelectionConditions.IncludeList,
                 Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeExpression : "",
                Parameters.SelectionConditions.Enabled ? Parameters.SelectionConditions.ExcludeList : "",
                Parameters.IsDataSorted,
                Parameters.PreserveOrder,
                Parameters.CopyFormatting,
                Parameters.CreateNewSpreadsheet,
                out theOutputSpreadsheet,
                Parameters.CreateDuplicateCaseSpreadsheet,
                out theOutputResultsSpreadsheet);

            // The duplicate case spreadsheet is added only during execution; structure generation
            // passes null for the results collection.
            if (Parameters.CreateDuplicateCaseSpreadsheet && theOutputResultsSpreadsheet != null && pResultsDocs != null)
            {
                pResultsDocs.Add(theOutputResultsSpreadsheet);
            }

            return theInputData.Clone(theOutputSpreadsheet, InputDescriptorCloneType.AllPropertiesExceptDataSource);
        }

        //VersioningWork
        public override void HandleVersioning()
        {
            base.HandleVersioning();
            // Definitions saved before subversion 2 may carry null variable lists, so they are
            // marked to take the select-all fallback.
            if (Parameters.RawSubversion() < AlreRen.DataMinerNodes.ViewModel.SubversionCommon.SUBVERSION_2)
            {
                Parameters.AllowNullInputOutputVariables = true;
                //The new code shouldn't blow up when variables are null, so no need for Subversion_3 in this case.
            }
        }
    }
}
