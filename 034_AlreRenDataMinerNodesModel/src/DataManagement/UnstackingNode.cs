using Window = System.Windows.Window;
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
    [Guid("c9e2a323-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UnstackingNode: DataManagementModelBase, IModelUnitTesting, IDMNode, IUnstackingModel
    {
        #region Properties
        /// <summary>
        /// Parameters holds the shared _Parameters field typed as Unstacking; storing any other
        /// type makes the getter throw.
        /// </summary>
        private Unstacking Parameters 
        { 
            get { return (Unstacking)_Parameters; }
            set { _Parameters = value; }
        }

        #region Specialized ModelBase virtual methods.
        /// <inheritdoc />
        public override ViewModelMainBase NewParameters { get { return new Unstacking(); } }

        /// <summary>
        /// Click event handler for the "Variables" items, used to show the variable selection dialog.
        /// </summary>
        /// <param name="sender">the Control which raiser the event</param>
        /// <param name="e">event parameters</param>
        public void Variables(object sender, EventArgs e)
        {
            // The three variable lists in this spec are overwritten only when the dialog returns
            // true.
            UnstackingSpec origParams = (UnstackingSpec)((ViewModelEventArgs)e).Parameters;

            // We should have an input datasource, so that we can use it as filter for variable selection
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet input;

                // A structure read that fails becomes null, so the user sees one error message
                // instead of an exception.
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

                IntPtr HWND = new System.Windows.Interop.WindowInteropHelper(
                    FindParent<Window>((FrameworkElement)sender)).Handle;

		        // Ask the user to make a selection of the variables
                object oColVariables = null;
                // Each list is converted separately, "ALL" in any letter case becoming "*". A
                // failed conversion leaves only that list null and lets the dialog still open.
                try {
                    oColVariables = origParams.ColumnVariables as object;
                    if (origParams.ColumnVariables != null && origParams.ColumnVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oColVariables = "*";
                    }
                }
                catch {}

                object oValVariables = null;
                try {
                    oValVariables = origParams.ValueVariables as object;
                    if (origParams.ValueVariables != null && origParams.ValueVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oValVariables = "*";
                    }
                }
                catch {}

                object oRowVariables = null;
                try {
                    oRowVariables = origParams.RowVariables as object;
                    if (origParams.RowVariables != null && origParams.RowVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oRowVariables = "*";
                    }
                }
                catch {}


                // Column and value variables each need at least one variable, while row variables
                // may be left empty. Each list is limited to the number of variables in the input.
                if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)HWND,
                    FLAGFOR_VARIABLE_DIALOG,
                    false,      // bIDMustBeUnique
                    null,       // FILTER: Not used for unstacking
                    Resource.ID_VARIABLESELECTION_TITLE,
                    Resource.ID_Unstack_ColumnVariables,
                        0, 1,    // at least one variable required
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oColVariables,               // output: col variables
                    Resource.ID_Unstack_ValueVariables,
                        0, 1,    // at least one variable required
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oValVariables,                // output: value variables
                    Resource.ID_Unstack_RowVariables,
                        0, 0,
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oRowVariables                 // output: row variables
                    ))
                {
                    // All three lists are replaced together. A non-string result becomes null.
                    origParams.ColumnVariables = oColVariables as string;
                    origParams.ValueVariables = oValVariables as string;
                    origParams.RowVariables = oRowVariables as string;
                }
            }
            else    { 
                // With no input data source the handler reports an error and exits without opening
                // the dialog.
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
        public string CLSID { get { return "{c9e2a323-3d45-11d4-9ff4-00c04fa0d540}"; } }
        #endregion Specialized ModelBase virtual methods.
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Shows the dialog to collect options for an Unstacking node.
        /// </summary>
        /// <param name="bChangesMade">output flag returning whether anything changed</param>
        /// <param name="bOutputDatasetChanged">output flag returning whether the output dataset changed</param>
        protected override void Edit(out bool bChangesMade,
                                     out bool bOutputDatasetChanged)
        {
            AlreRen.DataMinerNodes.View.Unstacking window = null;

            bChangesMade = false;
            bOutputDatasetChanged = false;

            try {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                // The dialog edits a copy, so cancelling leaves the stored parameters untouched.
                Unstacking myParams = (Unstacking)Parameters.CreateCopy();
                myParams.WireCommands(this);
                // Each of the three saved lists is checked against input 1 on its own, and only
                // the failing list's display is marked invalid.
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.RowVariables)) {
                    myParams.Specifications.RowVariableDisplay.Valid = false;
                }
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.ColumnVariables)) {
                    myParams.Specifications.ColumnVariableDisplay.Valid = false;
                }
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.ValueVariables)) {
                    myParams.Specifications.ValueVariableDisplay.Valid = false;
                }

                window = new AlreRen.DataMinerNodes.View.Unstacking();
                window.DataContext = myParams;

                // Start the edit
                bool? bResult = window.ShowDialog(HWNDParent, this);
                // Only an explicit true from ShowDialog stores the edited parameters and sets both
                // change flags.
                if (bResult.HasValue && bResult.Value == true)   {
                    Parameters = (Unstacking)window.DataContext;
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
    } // end of class
} // end of namespace
