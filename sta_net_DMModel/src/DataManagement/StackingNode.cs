using Window = System.Windows.Window;
using System;
using System.Data;
using System.Windows;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Web.UI;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;


namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a31e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class StackingNode: DataManagementModelBase, IModelUnitTesting, IDMNode, IStackingModel
    {
        #region Properties
        /// <summary>
        /// Parameters holds the shared _Parameters field typed as Stacking; the getter casts, so
        /// anything other than a Stacking stored in _Parameters fails here with an
        /// InvalidCastException.
        /// </summary>
        private Stacking Parameters 
        { 
            get { return (Stacking)_Parameters; }
            set { _Parameters = value; }
        }

        #region Specialize ModelBase's virtual methods.
        /// <inheritdoc />
        public override ViewModelMainBase NewParameters { get { return new Stacking(); } }

        /// <summary>
        /// Click event handler for the "Variables" items, used to show the variable selection dialog.
        /// </summary>
        /// <param name="sender">the Control which raiser the event</param>
        /// <param name="e">event arguments</param>
        public void Variables(object sender, EventArgs e)
        {
            // The event args must be ViewModelEventArgs carrying a StackingSpec; the selection
            // made in the dialog is written straight back into this spec object.
            StackingSpec specs = (StackingSpec)((ViewModelEventArgs)e).Parameters;

            // We should have an input datasource, so that we can use it as filter for variable selection
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet input;

                // A failure to read the input structure is turned into a null, so the user gets
                // one error message instead of an unhandled COM exception.
                try	{
                    bool bIsComplete = false;
                    input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsComplete);
                }
                catch (Exception) {	input = null; }

                // Get the window handle of the Options dialog
                if (input == null)	{
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable dialog needs a native owner handle, taken from the WPF window that
                // hosts the clicked control.
                IntPtr HWND = new System.Windows.Interop.WindowInteropHelper(
                    FindParent<Window>((FrameworkElement)sender)).Handle;

                // Ask the user to make a selection of the variables
                object oVariables = specs.Variables as object;
                // The stored value "ALL" (in any letter case) is passed to the dialog as "*"; any
                // other text goes through unchanged.
                if (specs.Variables != null && specs.Variables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                    oVariables = "*";
                }

                // The dialog edits oVariables by reference, and the spec is updated only when the
                // dialog returns true, so a cancel keeps the old list.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWND,
                        FLAGFOR_VARIABLE_DIALOG,
                        null,            // FILTER: Not used for stacking
                        Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_SELECTVARIABLES,
                        0,
                        0,           // idOptional
                        input.NumberOfVariables,
                        ref oVariables))
                {
                    // A non-string result from the dialog becomes null here, which clears the
                    // variable list.
                    specs.Variables = oVariables as string;
                }
            }
            else    { 
                // With no input data source there is nothing to pick variables from, so the
                // handler reports the error and exits.
                ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS); 
                return;
            }
        }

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
            pvIcon = 8198;
        }

        /// <summary>
        /// Gets the placement of the node (Null, Input, Model, Validation)
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        /// <summary>
        /// Gets the registration class identifier of the node (CLSID)
        /// </summary>
        public string CLSID { get { return "{c9e2a31e-3d45-11d4-9ff4-00c04fa0d540}"; } }

        #endregion Specialize ModelBase's virtual methods.
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Shows the dialog to collect options for a Stacking node.
        /// </summary>
        /// <param name="bChangesMade">output flag returning whether anything changed</param>
        /// <param name="bOutputDatasetChanged">output flag returning whether the output dataset changed</param>
        protected override void Edit(out bool bChangesMade,
                                     out bool bOutputDatasetChanged)
        {
            AlreRen.DataMinerNodes.View.Stacking window = null;

            bChangesMade = false;
            bOutputDatasetChanged = false;

            try {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                // The dialog edits a copy, so cancelling leaves the stored parameters untouched.
                Stacking myParams = (Stacking)Parameters.CreateCopy();
                myParams.WireCommands(this);
                // An invalid saved list, for example one naming variables the input no longer has,
                // is only flagged on the display, so the dialog still opens and the user can
                // correct it.
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.Variables)) {
                    myParams.Specifications.VariableDisplay.Valid = false;
                }

                window = new AlreRen.DataMinerNodes.View.Stacking();
                window.DataContext = myParams;

                // Start the edit
                bool? bResult = window.ShowDialog(HWNDParent, this);
                // ShowDialog returns a nullable bool; only an explicit true counts as OK, so null
                // and false both leave the flags false.
                if (bResult.HasValue && bResult.Value == true)   {
                    Parameters = (Stacking)window.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }


                // Clearing the reference after a normal return means the finally block closes the
                // window only when an exception was thrown.
                window = null;
            } 
            catch (Exception e1)    {
                System.Windows.MessageBox.Show(AlreRen.DataMinerNodes.Model.Support.Resource.AN_ERROR_OCCURED + e1.Message);
            }
            finally {
                if (window != null) { window.Close(); }
            }
        }
        #endregion Private Methods

        #region Execute methods
        #region Derived from ModelBase
        /// <summary>
        /// Executes the current node by applying all needed parameters to modify the
        /// input data sources (to be found in pInputDescriptorArray with the output
        /// specification (by setting ppOutputData) 
        /// </summary>
        /// <param name="DataMiner">the DataMiner instance this node is connected to</param>
        /// <param name="thisNode">the specific node which can be used to call DataMiner
        /// functions (since many functions expect a node identifier)</param>
        /// <param name="inputDescriptorArray">all input specifications connected
        /// to this node to get document structures to generate this node's output</param>
        /// <param name="reportDocs">The collection of documents (both spreadsheets
        /// and reports) that should be updated if a simulated input trace was used
        /// to drive the current node.</param>
        /// <param name="outputData">The output specification for this node.</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection reportDocs, out InputDescriptor outputData)
        {
			outputData = null;
			// A null or non-array input produces no output and no error.
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) {
                return;
            }   
		    // Check for exactly one element in the input descriptors array
		    if (((Array)inputDescriptorArray).Length != 1)	{
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }

            // COM arrays may not start at index 0, so the single element is read at the array's
            // own lower bound.
            InputDescriptor source = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            HelpExecute(thisNode, source, out outputData);
		}     

        /// <summary>
        /// Inherited from ModelBase. Called to generate the output spreadsheet structure.
        /// </summary>
        /// <param name="dataMiner">its DataMiner interface</param>
        /// <param name="thisNode">interface to this node</param>
        /// <param name="input">specifications of the input dataset</param>
        /// <param name="inputIsComplete">whether the input dataset is complete</param>
        /// <returns>specifications of the output dataset</returns>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // When output variables are separated by type, no structure is generated and null is
            // returned.
            if (((StackingSpec)Parameters.Specifications).SeparateOutputVariablesByType == true)
                return null;

            // The structure is copied when the input is complete or holds more than one case, so
            // HelpExecute works on a copy and leaves the caller's descriptor source alone.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
            InputDescriptor outputData;
            HelpExecute(thisNode, input, out outputData);
            return outputData;
        }
        #endregion Derived from ModelBase

        /// <summary>
        /// Stacks the selected variables into the destination variable; the code variable holds,
        /// for each value, the name (text code variable) or the position (numeric) of the variable it
        /// came from. Interleaved output keeps the values of one case together, otherwise the
        /// values of one variable follow each other. With unstacked variables included, the other
        /// input variables are repeated on every row.
        /// </summary>
        private void HelpExecute(DataMinerNode thisNode, InputDescriptor inputData, out InputDescriptor outputData)
        {
            StackingSpec specs = (StackingSpec)Parameters.Specifications;
            InputSpreadsheet source = inputData.DataSource;
            int[] stacked = VariablesStringToIntegerArray(specs.Variables);
            System.Collections.Generic.List<int> kept = new System.Collections.Generic.List<int>();
            if (specs.IncludeUnstackedVariables)
            {
                for (int v = 1; v <= source.NumberOfVariables; v++)
                {
                    if (Array.IndexOf(stacked, v) < 0)
                        kept.Add(v);
                }
            }

            System.Collections.Generic.List<int[]> rows = new System.Collections.Generic.List<int[]>();
            int outerCount = specs.InterleaveOutput ? source.NumberOfCases : stacked.Length;
            int innerCount = specs.InterleaveOutput ? stacked.Length : source.NumberOfCases;
            for (int outer = 0; outer < outerCount; outer++)
            {
                for (int inner = 0; inner < innerCount; inner++)
                {
                    int caseNo = specs.InterleaveOutput ? outer + 1 : inner + 1;
                    int series = specs.InterleaveOutput ? inner : outer;
                    if (specs.OmitMD && source.get_MissingData(caseNo, stacked[series]))
                        continue;
                    rows.Add(new int[] { caseNo, series });
                }
            }

            Spreadsheet output = new Spreadsheet();
            output.SetSize(rows.Count, kept.Count + 2);
            int codeVar = kept.Count + 1;
            int destinationVar = kept.Count + 2;
            CopyVariables(source, kept, output);
            output[codeVar] = specs.CodeVariableName;
            output[destinationVar] = specs.DestinationVariableName;
            if (specs.CreateTextVariable)
                output.set_VariableType(codeVar, global::STATISTICA.VariableType.scText);

            for (int r = 0; r < rows.Count; r++)
            {
                int caseNo = rows[r][0];
                int series = rows[r][1];
                CopyCase(source, caseNo, kept, output, r + 1);
                if (specs.CreateTextVariable)
                    output.set_Value(r + 1, codeVar, source[stacked[series]]);
                else
                    output.set_Value(r + 1, codeVar, series + 1);
                output.set_Value(r + 1, destinationVar, source.get_Value(caseNo, stacked[series]));
            }
            outputData = inputData.Clone(output, InputDescriptorCloneType.NEW_SPREADSHEET);
        }
        #endregion Execute methods
    } // end of class
} // end of namespace
