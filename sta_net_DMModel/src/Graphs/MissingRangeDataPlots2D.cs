/*
 * Configures and runs a data-miner node that draws missing-data and range plots for one input
 * dataset. Edit shows a modal dialog on a copy of the stored view model and adopts that copy when
 * the user clicks OK. While the dialog is open, the handlers in this class read the structure of
 * the first input, open variable pickers and write the chosen variables back into the copy's
 * specifications. Deselection handlers clear range slots. ExecuteModelBase later reads the adopted
 * Parameters, copies every setting onto the analysis dialog object and hands the resulting graphs
 * to the results collection. The base-class _Parameters field is the state shared by all of these
 * steps.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System;
using System.Runtime.InteropServices;
using MissingRangeDataPlots2DSpecification = AlreRen.DataMinerNodes.ViewModel.MissingRangeDataPlots2DSpec;
using Application = STATISTICA.Application;
using MessageBox = System.Windows.MessageBox;
using Window = System.Windows.Window;
using FrameworkElement = System.Windows.FrameworkElement;
using _ViewModel = AlreRen.DataMinerNodes.ViewModel.MissingRangeDataPlots2D;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    #region COM GuidAttribute
    // This is the actual GUID. Change the GUID and PROGID here 
    // by running guidgen to obtain a valid one
    [ComVisible(true)]
    [Guid("c9e2a455-3d45-11d4-9ff4-00c04fa0d540")]
      #endregion
    [ClassInterface(ClassInterfaceType.None)]
    public class MissingRangeDataPlots2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IMissingRangeDataPlots2DModel
    {
        #region Parameters

        private _ViewModel Parameters
        {
            // The base class stores parameters as a general type, and this getter narrows them to
            // the node's view model. If _Parameters holds any other type, the cast throws
            // InvalidCastException.
            get { return (_ViewModel)_Parameters; }
            // The setter stores the value without a type check, so a wrong type is only detected
            // on the next read through the getter.
            set { _Parameters = value; }
        }

        public override ViewModelMainBase NewParameters
        {
            // Each read builds a separate, default-initialised view model, so callers never share
            // state through this property.
            get { return new _ViewModel(); }
        }

        #region Model Identification Information 
        public STATISTICADataMiner.DMNodePlacement Placement //Specify where this node should appear
        {
            // Fixed value that places the node among the transform nodes in the data-miner node
            // list.
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform; }
        }

        public string CLSID //Specify the COM class identifier value
        {
            // Returns the same identifier as the Guid attribute on the class, wrapped in braces.
            // Keep the two identical when changing either one.
            get { return "{c9e2a455-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #endregion

        #region Event and Constraint Handlers
        #region Variable Selection
        /// <summary>
        /// Picks the plotted variables. The handler needs at least one connected input, reads the
        /// structure of input 1 and opens a variable picker owned by the window that contains the
        /// sender. Cancelling returns without touching the specifications. Accepting a selection
        /// that counts zero variables reopens the picker. Only a confirmed non-empty selection
        /// resets the display and stores the new variable string.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // e.Parameters must be the specification object itself, not the view model as in the
            // other handlers. Any other type throws InvalidCastException.
            MissingRangeDataPlots2DSpecification specs = (MissingRangeDataPlots2DSpecification)e.Parameters;
            bool structureAvailable = false;
            // With no input connected there is no structure to choose from, so control goes to the
            // error branch below.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                // Any exception while fetching the structure is swallowed and treated like a null
                // result, so both cases end in the same message.
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                // A missing structure stops the handler before any dialog opens, leaving the
                // specifications unchanged.
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                // The sender must be a FrameworkElement inside a WPF Window. That window's native
                // handle becomes the owner of the picker, so the picker stays modal over the node
                // dialog.
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // The picker is seeded with the current selection through the ref argument and
                // overwrites it on return. A previous choice therefore shows up pre-selected.
                object variablesChoiceObject = specs.FirstVariableString;
                do
                {
                    // A false return means the picker was cancelled. The handler exits
                    // immediately, so the stored string and the display stay as they were.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 2, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (NumberOfVariablesSpecifiedBy(variablesChoiceObject) <= 0);
                // This runs only after a selection with a positive variable count was confirmed,
                // so the reset never happens on cancel.
                specs.ResetDisplayOnVariableSelection();
                // The as-cast stores null if the picker hands back something other than a string.
                specs.FirstVariableString = variablesChoiceObject as string;
            }
            else
            {
                // Reuses the missing-structure message when no input is connected at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                  
        }

        /// <summary>
        /// Chooses the case-label variable. It follows the same fetch-structure, pick and store
        /// pattern as the other handlers. The picker is reopened while it returns null, and the
        /// picked indices are stored as variable names. ExecuteModelBase uses this list only when
        /// the case-label type index is 1.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // e must be a ViewModelEventArgs carrying the node's view model. Otherwise one of the
            // two casts throws.
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                // A missing structure ends the handler here because the index-to-name conversion
                // below needs it.
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Seeds the picker with the current case-label list so that an earlier choice is
                // shown.
                object variablesChoiceObject = param.Specifications.CaseLabelVariableList;
                do
                {
                    // Cancel returns without changes. A null result without cancel reopens the
                    // picker instead of storing null.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                // The picker returns a variant that ConvertToArray turns into int indices. For
                // example, picking dataset variables 3 and 5 gives {3, 5}, which are then mapped
                // to names through the structure fetched above.
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Names are stored rather than indices. ExecuteModelBase converts them back into a
                // macro string with VariableNamesToMacroString.
                param.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                // No connected input means nothing to pick from, so only the error is shown.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }   
                   
        /// <summary>
        /// Picks the variable for range slot 1. A non-null OutliersVariable1List is what makes
        /// ExecuteModelBase send slot index 0 with its min and max limits. Handlers 2 to 8 repeat
        /// this logic and differ only in the list they read and write.
        /// </summary>
        public void _Parameters__Outliers1Selection(object sender, EventArgs e)
        {
            // Casts e to ViewModelEventArgs and its Parameters to the node view model. Other
            // argument types throw InvalidCastException.
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                // Without a structure, the index-to-name conversion below cannot run, so the
                // handler stops after the message.
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The dataset's variable count is passed to the picker together with the node.
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // The current slot-1 list seeds the picker and is replaced by whatever the picker
                // returns.
                object variablesChoiceObject = param.Specifications.OutliersVariable1List;
                do
                {
                    // Cancelling keeps the previous slot-1 list, including a null list, so the
                    // slot stays unused.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                // Converts the picker's variant into int indices before they are turned into
                // names.
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Storing a non-null list here switches slot 1 on for execution.
                param.Specifications.OutliersVariable1List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                // Shows the missing-structure message when no input is connected.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }


        /// <summary>
        /// Same flow as the slot-1 handler, but for range slot 2. ExecuteModelBase sends it as
        /// index 1 when the list is non-null.
        /// </summary>
        public void _Parameters__Outliers2Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                // Stops after the error when the structure could not be read, leaving slot 2
                // untouched.
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Seeds the picker with the existing slot-2 selection.
                object variablesChoiceObject = param.Specifications.OutliersVariable2List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // A non-null value here enables index 1 in the range settings at execution.
                param.Specifications.OutliersVariable2List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                 
        }

        /// <summary>
        /// Range slot 3 handler, sent as index 2 during execution. Otherwise it matches the slot-1
        /// handler step for step.
        /// </summary>
        public void _Parameters__Outliers3Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // The existing slot-3 list is passed by ref so the picker starts from it.
                object variablesChoiceObject = param.Specifications.OutliersVariable3List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-3 names, which marks the slot as in use.
                param.Specifications.OutliersVariable3List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                    
        }

        /// <summary>
        /// Range slot 4 handler, sent as index 3 during execution.
        /// </summary>
        public void _Parameters__Outliers4Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Picker starts from the current slot-4 list.
                object variablesChoiceObject = param.Specifications.OutliersVariable4List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-4 names, which enables index 3 in ExecuteModelBase.
                param.Specifications.OutliersVariable4List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                        
        }

        /// <summary>
        /// Range slot 5 handler, sent as index 4 during execution.
        /// </summary>
        public void _Parameters__Outliers5Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Picker starts from the current slot-5 list.
                object variablesChoiceObject = param.Specifications.OutliersVariable5List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-5 names, which enables index 4 in ExecuteModelBase.
                param.Specifications.OutliersVariable5List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                        
        }

        /// <summary>
        /// Range slot 6 handler, sent as index 5 during execution.
        /// </summary>
        public void _Parameters__Outliers6Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Picker starts from the current slot-6 list.
                object variablesChoiceObject = param.Specifications.OutliersVariable6List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-6 names, which enables index 5 in ExecuteModelBase.
                param.Specifications.OutliersVariable6List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            
        }

        /// <summary>
        /// Range slot 7 handler, sent as index 6 during execution.
        /// </summary>
        public void _Parameters__Outliers7Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Picker starts from the current slot-7 list.
                object variablesChoiceObject = param.Specifications.OutliersVariable7List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-7 names, which enables index 6 in ExecuteModelBase.
                param.Specifications.OutliersVariable7List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
                           
        }

        /// <summary>
        /// Range slot 8 handler, sent as index 7, the last range index used in ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers8Selection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            bool structureAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet structure;
                try
                { structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureAvailable); }
                catch (Exception)
                { structure = null; }
                if (structure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int variableCount = structure.NumberOfVariables;
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle);

                // Picker starts from the current slot-8 list.
                object variablesChoiceObject = param.Specifications.OutliersVariable8List;
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Resource.ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS, Resource.ID_VARIABLESVAR, 0, 0, variableCount, ref variablesChoiceObject))
                        return;
                }
                while (variablesChoiceObject == null);
                int[] datasetVarIndices = SupportFunctions.ConvertToArray<int>(variablesChoiceObject);
                // Stores slot-8 names, which enables index 7 in ExecuteModelBase.
                param.Specifications.OutliersVariable8List = VariableIndexesToVariableNames(datasetVarIndices, structure, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }

        //Code for Deselect - Outliers

        public void _Parameters__Outliers1DeSelection(object sender, EventArgs e)
        {
            // Setting the list to null is the only thing that disables slot 1. ExecuteModelBase
            // then skips index 0 and leaves its min and max unset.
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable1List = (string[])null;
        }

        /// <summary>
        /// Clears slot 2, so index 1 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers2DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable2List = (string[])null;

        }

        /// <summary>
        /// Clears slot 3, so index 2 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers3DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable3List = (string[])null;
        }

        /// <summary>
        /// Clears slot 4, so index 3 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers4DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable4List = (string[])null;
        }

        /// <summary>
        /// Clears slot 5, so index 4 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers5DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable5List = (string[])null;
        }

        /// <summary>
        /// Clears slot 6, so index 5 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers6DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable6List = (string[])null;
        }

        /// <summary>
        /// Clears slot 7, so index 6 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers7DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable7List = (string[])null;
        }

        /// <summary>
        /// Clears slot 8, so index 7 is skipped at execution.
        /// </summary>
        public void _Parameters__Outliers8DeSelection(object sender, EventArgs e)
        {
            _ViewModel param = (_ViewModel)((ViewModelEventArgs)e).Parameters;
            param.Specifications.OutliersVariable8List = (string[])null;
        }

        #endregion
        #endregion

        #region core

        /// <summary>
        /// Edits run against a copy, so cancelling or closing the dialog leaves the stored
        /// Parameters exactly as they were. Both out flags start false and are raised only on OK.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The copy is what the dialog mutates. The handlers above write into it through
            // ViewModelEventArgs.
            _ViewModel param = (_ViewModel)this.Parameters.CreateCopy();
            // Wiring connects the copy's commands to this model, which is how the selection and
            // deselection handlers get called from the view.
            param.WireCommands(this);

            View.MissingRangeDataPlots2D view = new View.MissingRangeDataPlots2D();
            view.DataContext = param;
            // Shown modally over HWNDParent. A null result, meaning the dialog closed without a
            // decision, counts the same as Cancel.
            bool? dialogResult = view.ShowDialog(HWNDParent, this);
            // Both HasValue and Value are checked because ShowDialog returns a nullable bool.
            if (dialogResult.HasValue && dialogResult.Value) //OK
            {
                // update the model's Parameters with the changes
                Parameters = (_ViewModel)view.DataContext;
                // Reported to the caller so the node is treated as modified.
                bChangesMade = true;

                // Any OK reports the output dataset as changed, whether or not a value actually
                // differs from before.
                bOutputDatasetChanged = true;
            }
        }

        #endregion

        #region Execution
        /// <summary>
        /// Implement the execution of the node
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
            object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            //test inputDescriptorArray to see a valid dataset has been input
            ppOutputData = null;
            // A null or non-array argument returns early with ppOutputData left null, so no
            // analysis is created.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            //Establish dataset input (we only take 0 or one input)
            InputDescriptor descriptor = null;
            // Only an array with exactly one element supplies a descriptor. Zero or several inputs
            // leave descriptor null, and the analysis below is created with that null. Reading at
            // GetLowerBound(0) rather than index 0 handles arrays that do not start at zero.
            if (((Array)inputDescriptorArray).Length == 1)
                descriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            //create and get the Missing and Range Plot analysis object then the dialog
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.MissingDataRangePlot, descriptor);
            // The analysis dialog object collects every setting below, and its Graphs are what get
            // added to the results.
            MissingDataRangePlot dlg = (MissingDataRangePlot)analysis.Dialog;

            //Variables            
            string variableNames = string.Format("{0} ",
                Parameters.Specifications.FirstVariableString
                );

            // string.Format appends a trailing space, so "3 5" becomes "3 5 ". A null
            // FirstVariableString becomes a single space.
            dlg.Variables = variableNames;

            //Weight Variable
            CaseWeight(analysis, DataMiner, pThisNode, descriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            //Select Conditions
            SelectionConditions(analysis, DataMiner, pThisNode, descriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            //Graph type
            var _dynamicIndex = Parameters.Specifications.MissingDataComboBoxIndex;
            // Indices 0 to 2 map to the three graph types. Any other value leaves GraphType at the
            // analysis default.
            switch (_dynamicIndex)
            {
                case 0:
                    dlg.GraphType = TypeOfMissingDataAndRangePlot.dmpMissingDataRange;
                    break;
                case 1:
                    dlg.GraphType = TypeOfMissingDataAndRangePlot.dmpMissingDataPattern;
                    break;
                case 2:
                    dlg.GraphType = TypeOfMissingDataAndRangePlot.dmpCountMissingCasePerSection;
                    break;
            }

            // Range limits are sent only for graph types 1 and 2. Index 0, which maps to
            // dmpMissingDataRange, skips every range slot.
            if (Parameters.Specifications.MissingDataComboBoxIndex != 0)
            {
                // A non-null list marks slot 1 as used. The variable text sent comes from the
                // display's DefaultText, not from the list, and the slot is written at index 0.
                if (Parameters.Specifications.OutliersVariable1List != null)
                {
                    dlg.set_RangeVariables(0, (object)Parameters.Specifications.OutliersDisplay1.DefaultText);
                    dlg.set_MinRange(0, Parameters.Specifications.Min1NumUpDown);
                    dlg.set_MaxRange(0, Parameters.Specifications.Max1NumUpDown);
                }
                // Slot 2 is written at index 1 with its own min and max values.
                if (Parameters.Specifications.OutliersVariable2List != null)
                {
                    dlg.set_RangeVariables(1, (object)Parameters.Specifications.OutliersDisplay2.DefaultText);
                    dlg.set_MinRange(1, Parameters.Specifications.Min2NumUpDown);
                    dlg.set_MaxRange(1, Parameters.Specifications.Max2NumUpDown);
                }
                // Slot 3 is written at index 2.
                if (Parameters.Specifications.OutliersVariable3List != null)
                {
                    dlg.set_RangeVariables(2, (object)Parameters.Specifications.OutliersDisplay3.DefaultText);
                    dlg.set_MinRange(2, Parameters.Specifications.Min3NumUpDown);
                    dlg.set_MaxRange(2, Parameters.Specifications.Max3NumUpDown);
                }
                // Slot 4 is written at index 3.
                if (Parameters.Specifications.OutliersVariable4List != null)
                {
                    dlg.set_RangeVariables(3, (object)Parameters.Specifications.OutliersDisplay4.DefaultText);
                    dlg.set_MinRange(3, Parameters.Specifications.Min4NumUpDown);
                    dlg.set_MaxRange(3, Parameters.Specifications.Max4NumUpDown);
                }
                // Slot 5 is written at index 4.
                if (Parameters.Specifications.OutliersVariable5List != null)
                {
                    dlg.set_RangeVariables(4, (object)Parameters.Specifications.OutliersDisplay5.DefaultText);
                    dlg.set_MinRange(4, Parameters.Specifications.Min5NumUpDown);
                    dlg.set_MaxRange(4, Parameters.Specifications.Max5NumUpDown);
                }
                // Slot 6 is written at index 5.
                if (Parameters.Specifications.OutliersVariable6List != null)
                {
                    dlg.set_RangeVariables(5, (object)Parameters.Specifications.OutliersDisplay6.DefaultText);
                    dlg.set_MinRange(5, Parameters.Specifications.Min6NumUpDown);
                    dlg.set_MaxRange(5, Parameters.Specifications.Max6NumUpDown);
                }
                // Slot 7 is written at index 6.
                if (Parameters.Specifications.OutliersVariable7List != null)
                {
                    dlg.set_RangeVariables(6, (object)Parameters.Specifications.OutliersDisplay7.DefaultText);
                    dlg.set_MinRange(6, Parameters.Specifications.Min7NumUpDown);
                    dlg.set_MaxRange(6, Parameters.Specifications.Max7NumUpDown);
                }
                // Slot 8 is written at index 7, the highest range index used.
                if (Parameters.Specifications.OutliersVariable8List != null)
                {
                    dlg.set_RangeVariables(7, (object)Parameters.Specifications.OutliersDisplay8.DefaultText);
                    dlg.set_MinRange(7, Parameters.Specifications.Min8NumUpDown);
                    dlg.set_MaxRange(7, Parameters.Specifications.Max8NumUpDown);
                }
                
            }
            #region Advanced page
            //x-axis category
            if (Parameters.Specifications.HistXCatOn)
            {
                // Enables x-axis categorisation. The branches below then pick one splitting method
                // in a fixed priority: interval, unique, categories, boundaries, codes and
                // subsets.
                dlg.CategoryOne.EnableCategory = true;

                //Specify which variables to use as categories
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    // Names are turned into a macro string with a trailing space, in the same way
                    // as the main variable string. A null list leaves the category variable unset.
                    string _catVarOne = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    dlg.CategoryOne.Variable = (object)_catVarOne;
                }
                //Splitting Type
                if (Parameters.Specifications.HistXCatIntMode) //Interval
                {
                    //Categories/Binning
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategoryInterval;
                    // AutoCategory simply mirrors the HistXCatAuto flag.
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        dlg.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        dlg.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique) //Unique
                {
                    // For unique values, the sort order is taken from the first set flag among
                    // unsorted, ascending and descending. With none set, CatUniqueSort keeps its
                    // default.
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategoryUniqueValues;
                    //Sorting Order
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.dmpUncoded;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.dmpAsc;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.dmpDesc;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories) // Categories
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategoryCategories;
                    // The category count comes straight from the spinner value.
                    dlg.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                else if (Parameters.Specifications.HistXCatBoundaries) //Boudaries
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategoryBoundaries;
                    // Boundaries come either from a min/interval/max triple or from free text.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        double _min = Parameters.Specifications.XCatBoundaryMin;
                        double _interval = Parameters.Specifications.XCatBoundaryInterval;
                        double _max = Parameters.Specifications.XCatBoundaryMax;

                        // For example, min 0, interval 10 and max 100 give "0/10/100".
                        // string.Format uses the current culture, so fractional values follow the
                        // local decimal separator.
                        string _boundary = string.Format("{0}/{1}/{2}", _min, _interval, _max);
                        dlg.CategoryOne.Boundary = _boundary;
                    }
                    else
                    {
                        // The free-text boundary is passed through unchanged.
                        dlg.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    // Index 0 selects dmpAlwaysMaxErr, and every other index selects
                    // dmpMaxErrAsNeeded.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        dlg.CategoryOne.BoundaryDefinition = TypeBoundaryDef.dmpAlwaysMaxErr;
                    }
                    else
                    {
                        dlg.CategoryOne.BoundaryDefinition = TypeBoundaryDef.dmpMaxErrAsNeeded;
                    }

                }
                else if (Parameters.Specifications.HistXCatCodes) //Codes
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategoryCode;
                    // The codes are taken from FifthVariableCode.
                    dlg.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;

                }
                else if (Parameters.Specifications.HistXCatSubsets) // Multiple Subsets
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.dmpCategorySubsets;
                    // The loop runs only when both the subset object and its Conditions are
                    // non-null. It then walks MultipleSubsetConditionsArray.
                    if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        // _m is the slot index sent to the dialog. It advances for every entry,
                        // including entries whose type matches neither branch.
                        int _m = 0;
                        foreach (SubsetSelectionCondition _value in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Condition-type entries send their plain-text condition. For example,
                            // entries [conditions, other, case numbers] fill slots 0 and 2 and
                            // leave slot 1 unset.
                            if (_value.Type == TypeOfSubset.dmpCaseConditions || _value.Type == TypeOfSubset.dmpCaseConditionsAsList)
                            {
                                dlg.CategoryOne.set_MultipleSubsetsType(_m, _value.Type);
                                dlg.CategoryOne.set_MultipleSubsets(_m, _value.ConditionInPlainString);
                            }
                            else if (_value.Type == TypeOfSubset.dmpCaseNumbers || _value.Type == TypeOfSubset.dmpCaseNumbersAsList)
                            {
                                // Case-number entries send their plain-text case list instead of a
                                // condition.
                                dlg.CategoryOne.set_MultipleSubsetsType(_m, _value.Type);
                                dlg.CategoryOne.set_MultipleSubsets(_m, _value.CaseNumberInPlainString);
                            }
                            // The increment sits outside both branches, which is what leaves gaps
                            // for skipped entry types.
                            _m++;
                        }
                    }
                }
            }
            else
            {
                //Use no categories - default
                dlg.CategoryOne.EnableCategory = false;
            }
            //Overlaid Category Plot
            if (Parameters.Specifications.HistOverlaid) dlg.OverlaidCat = true;
            else dlg.OverlaidCat = false;

            #endregion

            #region Options page
            //Use graph style
            dlg.GraphStyle = Parameters.Specifications.UseGraphStyle;
            //Use document style
            dlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            //Display Titles
            dlg.Options.Title = Parameters.Specifications.DisplayTitleText;

            // The flags below are copied as explicit true or false values, so the dialog's
            // previous state never carries over.
            if (Parameters.Specifications.HistDisplayDefaultTitle) dlg.Options.DisplayDefaultTitle = true;
            else dlg.Options.DisplayDefaultTitle = false;

            //Display Footnote
            if (Parameters.Specifications.HistDisplayFootnote) //check
            {
                // A footnote's text is sent only when the footnote is enabled. Otherwise Footnote
                // is left untouched.
                dlg.Options.DisplayDefaultFootnote = true;
                dlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
                dlg.Options.DisplayDefaultFootnote = false;    //leave blank

            // Indices 0 to 3 map to top centre, top left, bottom left and bottom centre. Other
            // values leave the default position.
            _dynamicIndex = Parameters.Specifications.TitleLocationIndex; //Title Location
            switch (_dynamicIndex)
            {
                case 0:
                    dlg.Options.TitlePosition = PositionOfTitle.dmpTopCenter;
                    break;
                case 1:
                    dlg.Options.TitlePosition = PositionOfTitle.dmpTopLeft;
                    break;
                case 2:
                    dlg.Options.TitlePosition = PositionOfTitle.dmpBottomLeft;
                    break;
                case 3:
                    dlg.Options.TitlePosition = PositionOfTitle.dmpBottomCenter;
                    break;
            }
            // Only index 1 also sets CaseLabelsVariable, using the names stored by the case-label
            // handler. Indices 0 and 2 ignore that list.
            _dynamicIndex = Parameters.Specifications.CaseLabelTypeIndex; //Case Labs
            switch (_dynamicIndex)
            {
                case 0:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.dmpCaseLab_Var;
                    break;
                case 1:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.dmpName_Var;
                    dlg.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.dmpRecord_Var;
                    break;
            }

            // This on/off flag is independent of the label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels) dlg.Options.DisplayCaseLabelsOnOff = true;
            else dlg.Options.DisplayCaseLabelsOnOff = false;

            //Display text labels values as axis values
            if (Parameters.Specifications.HistDisplayTextLabels) dlg.Options.DisplayTextValuesAsAxisValues = true;
            else dlg.Options.DisplayTextValuesAsAxisValues = false;

            //Axis types
            switch (Parameters.Specifications.AxisTypesX) //X axis
            {
                // Each listed scale type maps to itself on the X axis. A value outside the five
                // listed cases leaves the X axis type unset.
                case ScaleType.dmpAxisArithmetic:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_X, ScaleType.dmpAxisArithmetic);
                    break;
                case ScaleType.dmpAxisArithmeticTime:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_X, ScaleType.dmpAxisArithmeticTime);
                    break;
                case ScaleType.dmpAxisDMYDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_X, ScaleType.dmpAxisDMYDate);
                    break;
                case ScaleType.dmpAxisMDYDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_X, ScaleType.dmpAxisMDYDate);
                    break;
                case ScaleType.dmpAxisYMDDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_X, ScaleType.dmpAxisYMDDate);
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY) //Y axis
            {
                // Same mapping for the Y axis, with the same fall-through for unlisted values.
                case ScaleType.dmpAxisArithmetic:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_Y, ScaleType.dmpAxisArithmetic);
                    break;
                case ScaleType.dmpAxisArithmeticTime:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_Y, ScaleType.dmpAxisArithmeticTime);
                    break;
                case ScaleType.dmpAxisDMYDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_Y, ScaleType.dmpAxisDMYDate);
                    break;
                case ScaleType.dmpAxisMDYDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_Y, ScaleType.dmpAxisMDYDate);
                    break;
                case ScaleType.dmpAxisYMDDate:
                    dlg.Options.set_AxisType(ScaleAxis.dmpAxis_Y, ScaleType.dmpAxisYMDDate);
                    break;
            }
            // Both secondary axes, XA and YA, are set to arithmetic regardless of the user's X and
            // Y choices.
            dlg.Options.set_AxisType(ScaleAxis.dmpAxis_XA, ScaleType.dmpAxisArithmetic);
            dlg.Options.set_AxisType(ScaleAxis.dmpAxis_YA, ScaleType.dmpAxisArithmetic);

            //Coordinates
            _dynamicIndex = Parameters.Specifications.CoordinateSystemIndex;
            switch (_dynamicIndex)
            {
                // Index 0 gives rectangular coordinates and 1 gives polar. Other indices leave the
                // default.
                case 0:
                    dlg.Options.CoordinateSystem = PlotCoordinate.dmpCoordinateRectangular;
                    break;
                case 1:
                    dlg.Options.CoordinateSystem = PlotCoordinate.dmpCoordinatePolar;
                    break;
            }

            //-Axis Position
            _dynamicIndex = Parameters.Specifications.XYAxisPositionIndex;
            switch (_dynamicIndex)
            {
                // Index 0 gives landscape and 1 gives portrait.
                case 0:
                    dlg.Options.XYAxisPosition = PlotOrientation.dmpPlotLandscape;
                    break;
                case 1:
                    dlg.Options.XYAxisPosition = PlotOrientation.dmpPlotPortrait;
                    break;
            }

            //Fit Experssion in Title
            _dynamicIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (_dynamicIndex)
            {
                // Indices 0 to 2 select no fit expression, geometric, or
                // polynomial/B-spline/distribution.
                case 0:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.dmpFitTitleNone;
                    break;
                case 1:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.dmpFitTitleGeometric;
                    break;
                case 2:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.dmpFitTitlePolynomialBSplineDistribution;
                    break;
            }

            //Polonomial order
            _dynamicIndex = Parameters.Specifications.PolynomialOrderIndex;
            switch (_dynamicIndex)
            {
                // The order is the index plus two, so index 0 gives order 2 and index 3 gives
                // order 5. Indices outside 0 to 3 leave the default.
                case 0:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.dmpOrder_2;
                    break;
                case 1:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.dmpOrder_3;
                    break;
                case 2:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.dmpOrder_4;
                    break;
                case 3:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.dmpOrder_5;
                    break;
            }

            //Log bases
            _dynamicIndex = Parameters.Specifications.LogBaseIndex;
            switch (_dynamicIndex)
            {
                // Index 0 gives base 10 and 1 gives natural log.
                case 0:
                    dlg.Options.LogBase = LogOption.dmpLog10;
                    break;
                case 1:
                    dlg.Options.LogBase = LogOption.dmpLogE;
                    break;
            }

            //Progress Bar
            _dynamicIndex = Parameters.Specifications.DisplayProgressBarIndex;
            switch (_dynamicIndex)
            {
                // The index is inverted relative to the flag: 0 shows the progress bar and 1 hides
                // it.
                case 0:
                    dlg.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    dlg.Options.DisplayProgressBar = false;
                    break;
            }

            //Random Sampling
            if (Parameters.Specifications.HistSamplingEnable)
            {
                // With sampling on, HistAppxNumCases chooses the approximate-count method with
                // HistAppNumCases. Otherwise the percentage method with HistAppPercentCases is
                // used.
                dlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.dmpSample_N;
                    dlg.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;

                }
                else
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.dmpSample_Percent;
                    dlg.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                dlg.Options.RandomSampling = false;
            }
            #endregion

            //Modelbase will handle the final execution
            (pResultsDocs as _StaDocCollection).Add((object)dlg.Graphs);

            // calls Garbage Collector
            GC.KeepAlive((object)analysis);
            // KeepAlive holds the analysis until after its graphs were added. Collecting here and
            // then waiting for finalizers lets the runtime callable wrappers created during this
            // run release their COM objects now rather than at some later collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
