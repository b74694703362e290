using System;
using System.Windows;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;


namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2a7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Subset: MergeModelBase, IModelUnitTesting, IDMNode
    {
        #region Properties
        /// <summary>
        /// Parameters holds the shared _Parameters field typed as the Subset view model; the type
        /// is fully qualified because this node class is also named Subset.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset Parameters 
        { 
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset)_Parameters; }
            set { _Parameters = value; }
        }

        #region Specialize ModelBase's virtual methods.
        /// <inheritdoc />
        public override ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset(true); } }
        #endregion Specialize ModelBase's virtual methods.

        /// <summary>
        /// Fills the node's icon information.
        /// </summary>
        /// <param name="pType">A returned value for the type ocicon to use.</param>
        /// <param name="pvIcon">Depending on the value then pvIcon is the CLSID of a
        /// user defined STATISTICA component (module), the text BMP Base64 encoded, an
        /// icon identifier in the repository if datamining nodes (ICOBMP.M.C package) or
        /// the empty string to the value DMCONSTS.NODE_ICON_TYPE_NATIVE to specify
        /// no icon.</param>
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;                     
            pvIcon = 1136;
        }

        /// <summary>
        /// Gets the placement of the node (Null, Input, Model, Validation)
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        /// <summary>
        /// Gets the registration class identifier of the node (CLSID)
        /// </summary>
        public string CLSID { get { return "{c9e2a2a7-3d45-11d4-9ff4-00c04fa0d540}"; } }
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Shows the dialog to collect options for the Subset node.
        /// </summary>
        /// <param name="bChangesMade">output flag returning whether anything changed</param>
        /// <param name="bOutputDatasetChanged">output flag returning whether the output dataset changed</param>
        protected override void Edit(out bool bChangesMade,
                                     out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // We need to be able to Parse() in order to execute
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset myParams = 
                (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset)Parameters.CreateCopy();
            // Parse(false) prepares the copied parameters before they are validated and shown; the
            // summary comment above says parsing is required for execution.
            myParams.Parse(false);

            myParams.WireCommands(this);
            // A saved variable list that no longer fits the input only marks the display invalid;
            // the dialog still opens.
            if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.File1VariableDisplay.ShortMacroText)) {
                myParams.Specifications.File1VariableDisplay.Valid = false;
            }

            // Create the window for the edit and show it.
            AlreRen.DataMinerNodes.View.Subset window = new AlreRen.DataMinerNodes.View.Subset();
            window.DataContext = myParams;

            // Start the edit
            bool? bResult = window.ShowDialog(HWNDParent, this);
            if (bResult.HasValue && bResult.Value == true)   {

                // Since we have performed AnalyzeSelection() just for identifying
                // errors, we should do it again. In this way we can force a refresh
                // of the access for the InputSpreadsheetEx object
                myParams = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset)window.DataContext;

                // Analyze the ranges condition expressions
                bool bPlotsExist;

                // The selection conditions are analysed again after OK, with the final dialog
                // values, so the InputSpreadsheetEx state matches what will be stored.
                InputSpreadsheetEx input = (InputSpreadsheetEx)GetInputSpreadsheetEx(out bPlotsExist);
                // The include expression and the include list are used only when
                // IncludeCasesSpecific is true. When no plots exist, the include list is forced to
                // "1" instead.
                input.AnalyzeSelectionConditions((myParams.Specifications.IncludeCasesSpecific == true) ? myParams.Specifications.IncludeCasesExpr : "",
                    (bPlotsExist == true) ? ((myParams.Specifications.IncludeCasesSpecific == true) ? myParams.Specifications.IncludeCasesList : "") : "1",
                    myParams.Specifications.ExcludeCasesExpr, myParams.Specifications.ExcludeCasesList);
                // Parse(true) runs after the conditions are analysed and before the parameters are
                // stored.
                myParams.Parse(true);

                // Store the current parameters and set the changes made flags to true
                Parameters = myParams;
                // Cancelling leaves both flags false and the stored parameters unchanged.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #endregion Private Methods

        #region Execute Methods
        #region Derived from ModelBase
        /// <summary>
        /// Executes the current node by applying all needed parameters to modify the
        /// input data sources (to be found in pInputDescriptorArray with the output
        /// specification (by setting ppOutputData) 
        /// </summary>
        /// <param name="DataMiner">the DataMiner instance this node is connected to</param>
        /// <param name="pThisNode">the specific node which can be used to call DataMiner
        /// functions (since many functions expect a node identifier)</param>
        /// <param name="inputDescriptorArray">all input specifications connected
        /// to this node to get document structures to generate this node's output</param>
        /// <param name="pResultsDocs">The collection of documents (both spreadsheets
        /// and reports) that should be updated if a simulated input trace was used
        /// to drive the current node.</param>
        /// <param name="ppOutputData">The output specification for this node.</param>
        public override void Execute(IDMNodeHelper DataMiner,
                                     DataMinerNode pThisNode,
                                     object inputDescriptorArray,
                                     StaDocCollection pResultsDocs,
                                     out InputDescriptor ppOutputData)
        {
            // A direct Execute always takes the complete path, which concatenates and/or merges
            // the inputs before the subset is taken.
            HelpExecute(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, true, out ppOutputData);
        }                                     

        /// <summary>
        /// Helper method for Execute() to do it's main work.
        /// </summary>
        /// <param name="DataMiner">the DataMiner instance this node is connected to</param>
        /// <param name="pThisNode">the specific node which can be used to call DataMiner
        /// functions (since many functions expect a node identifier)</param>
        /// <param name="inputDescriptorArray">all input specifications connected
        /// to this node to get document structures to generate this node's output</param>
        /// <param name="pResultsDocs">The collection of documents (both spreadsheets
        /// and reports) that should be updated if a simulated input trace was used
        /// to drive the current node.</param>
        /// <param name="bIsComplete">Are we executing complete? This is useful for Subset
        /// node since it allows us to work with the simple case of having a Select (with
        /// only the Condition specified) as input as well as the complex case of having
        /// two input files, concatenate, select and merge prior to performing similar
        /// processes.</param>
        /// <param name="ppOutputData">The output specification for this node.</param>
        private void HelpExecute(IDMNodeHelper DataMiner,
                                 DataMinerNode pThisNode,
                                 object inputDescriptorArray,
                                 StaDocCollection pResultsDocs,
                                 bool bIsComplete,
                                 out InputDescriptor ppOutputData)
        {
            // The count comes from the DataMiner node, not from inputDescriptorArray. Anything
            // other than exactly one connected data source throws a COMException with E_FAIL.
            if (DataMiner.GetInputDataSourceCount(pThisNode) != 1)   {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor input = null;
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset myParams;
            _Spreadsheet source;

            // On the complete path the source spreadsheet is built from all the input descriptors.
            // Otherwise only the structure of input 1 is read, and its DataSource is used
            // directly.
            if (bIsComplete)    {
                // Concatenate and / or Merge
                source = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out input); 
            }
            else    {
                bool isComplete;
                input = DataMiner.GetInputDatasetStructure(pThisNode, 1, out isComplete);
                source = input.DataSource as _Spreadsheet;
            }

            myParams = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.Subset)Parameters.CreateCopy();
            // Execution uses its own parsed copy, so Parse never changes the stored parameters.
            myParams.Parse(false);

            // Select
            string inclCases = (bIsComplete == true) ? 
                (myParams.Specifications.IncludeCasesSpecific == true) ? myParams.Specifications.IncludeCasesList : "" : "1";
            string fileVariables = myParams.Specifications.File1VariableDisplay.ShortMacroText;

            // The include expression is empty unless IncludeCasesSpecific is true. The exclude
            // expression and exclude list are always passed through.
            _Spreadsheet newDataSource = source.get_SubsetEx(fileVariables, false, false,
                (myParams.Specifications.IncludeCasesSpecific == true) ? myParams.Specifications.IncludeCasesExpr : "",
                inclCases, myParams.Specifications.ExcludeCasesExpr, myParams.Specifications.ExcludeCasesList);

            // The output keeps the input descriptor's settings but points at the new subset
            // spreadsheet.
            ppOutputData = input.Clone(newDataSource, InputDescriptorCloneType.INPDESC_CLONE_DEFAULT);
        }

        /// <inheritdoc />
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)        {
            /* Input descriptors which describe intermediate states of generation contain an input
             * spreadsheet with only the variable structure and not the case structure. Therefore,
             * this function can be only partly implemented since the output structure depends on 
             * cases in case of a selection condition. If the input spreadsheet does not contain the
             * case structure, all cases are selected in the output to avoid wrong 
			 * intermediate states. */
            bool hasCaseStructure = inputIsComplete || input.DataSource.NumberOfCases > 1;
            if (hasCaseStructure)
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
            InputDescriptor outputData = null;
            // The input is wrapped in a one-element array to match the shape used by Execute, and
            // no result documents are passed.
            HelpExecute(dataMiner, thisNode, new object[] { input }, null, hasCaseStructure, out outputData);
            return outputData;
        }
        #endregion Derived from ModelBase
        #endregion Execute Methods
    } // end of class
} // end of namespace
