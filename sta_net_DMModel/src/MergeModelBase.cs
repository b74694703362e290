/*
 * Handles the variable-selection requests of a merge node's UI. Each handler takes the merge
 * specifications from the event arguments and reads the structure of one or both input datasets
 * from the node. It then opens a variable-selection dialog owned by the window that hosts the
 * sender. A stored "ALL", in any letter case, is passed to the dialog as "*", and the stored
 * string is replaced only when the dialog call returns true. Three handlers need exactly two input
 * data sources; the subset handler reads input 1 only and skips that check.
 */
using Window = System.Windows.Window;
using STATISTICA;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;

using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Abstract, so only subclasses are created; ThisNodePtr and FLAGFOR_VARIABLE_DIALOG are used
    /// unqualified and are not declared here, so they come from the base classes.
    /// </summary>
    public abstract class MergeModelBase : DataManagementModelBase, IMergeModel
    {
        protected MergeModelBase()
        {
        }

        /// <summary>Match Variables/Variables for Match 1 ... - running VarSelDialog1()</summary>
        public void SelectMatchVariables(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if e is not a ViewModelEventArgs or its
            // Parameters is not a MergeSpecificationsBase; it runs before the input count is
            // checked.
            MergeSpecificationsBase specs = (MergeSpecificationsBase)((ViewModelEventArgs)e).Parameters;
            // Matching pairs variables of two inputs, so a count of one, three or more takes the
            // else branch and shows the error instead.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) == 2)
            {
                InputSpreadsheet input1Structure;
                try
                {
                    // The out flag is discarded; only an exception or a null result counts as
                    // failure here.
                    bool error = false;
                    input1Structure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out error);
                }
                catch (Exception)
                {
                    // A thrown exception is turned into null so that both failure paths reach the
                    // one error message below.
                    input1Structure = null;
                }
                if (input1Structure == null)
                {
                    // Returning here means no dialog opens and the specifications stay unchanged.
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                InputSpreadsheet input2Structure;
                try
                {
                    bool error = false;
                    // Input 2 is read before any dialog opens, so a bad second input also stops
                    // the handler before input 1's selection can change.
                    input2Structure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 2, out error);
                }
                catch (Exception)
                {
                    input2Structure = null;
                }
                if (input2Structure == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // FindParent walks up from the clicked element to its hosting Window; that
                // window's native handle, cast to int, owns the dialog.
                int hwnd = (int)new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // For example "all" or "All" is sent as "*", while any other string is sent
                // unchanged; the dialog may overwrite this object through the ref argument.
                object file1Variables = specs.Match1Variables.ToUpper() == "ALL" ? "*" : specs.Match1Variables;

                // Input 1 is selected with the resource for the current file's matching variables,
                // and the dialog is given the input's variable count.
                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, hwnd, FLAGFOR_VARIABLE_DIALOG, null,
                    SelectVariablesCaption(input1Structure), Resource.ID_MERGEVARIABLES_SELECTMATCHING_CURRENT, 0, 0, input1Structure.NumberOfVariables, ref file1Variables))
                {
                    // Written only when the dialog returns true; if the returned object is not a
                    // string, "as" stores null.
                    specs.Match1Variables = file1Variables as string;
                }
                
                // This second dialog opens whether or not the first one returned true, so each
                // input's selection is kept or dropped on its own.
                object file2Variables = specs.Match2Variables.ToUpper() == "ALL" ? "*" : specs.Match2Variables;
                // Input 2 is selected with the resource for the merge file's matching variables.
                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 2, hwnd, FLAGFOR_VARIABLE_DIALOG, null, 
                    SelectVariablesCaption(input2Structure), Resource.ID_MERGEVARIABLES_SELECTMATCHING_MERGE, 0, 0, input2Structure.NumberOfVariables, ref file2Variables))
                {
                    specs.Match2Variables = file2Variables as string;                    
                }
            }
            else
            {
                // No dialog is shown and the specifications are left as they were.
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        /// <summary>Output Variables/File 1 ... - running VarSelDialog1()</summary>
        public void SelectFile1Variables(object sender, EventArgs e)
        {
            MergeSpecificationsBase specs = (MergeSpecificationsBase)((ViewModelEventArgs)e).Parameters;

            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) == 2)
            {
                InputSpreadsheet input1Structure;
                try
                {
                    bool error = false;
                    // Only input 1 is read, though the two-input check above still applies.
                    input1Structure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out error);
                }
                catch (Exception)
                {
                    input1Structure = null;
                }
                if (input1Structure == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int hwnd = (int)new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // The same "ALL" to "*" conversion as for the match variables, applied to the file
                // 1 output list.
                object file1Variables = specs.File1Variables.ToUpper() == "ALL" ? "*" : specs.File1Variables;
                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, hwnd, FLAGFOR_VARIABLE_DIALOG, null, 
                    SelectVariablesCaption(input1Structure), Resource.ID_MERGEVARIABLES_SELECTOUTPUT_FILE1, 0, 0, input1Structure.NumberOfVariables, ref file1Variables))
                {
                    specs.File1Variables = file1Variables as string;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        /// <summary>Output Variables/File 2 ... - running VarSelDialog1()</summary>
        public void SelectFile2Variables(object sender, EventArgs e)
        {
            MergeSpecificationsBase specs = (MergeSpecificationsBase)((ViewModelEventArgs)e).Parameters;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) == 2)
            {
                InputSpreadsheet input2Structure;
                try
                {
                    bool error = false;
                    // Only input 2 is read, so a failing input 1 does not block this handler.
                    input2Structure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 2, out error);
                }
                catch (Exception)
                {
                    input2Structure = null;
                }
                if (input2Structure == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int hwnd = (int)new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                object file2Variables = specs.File2Variables.ToUpper() == "ALL" ? "*" : specs.File2Variables;
                // Input number 2 and the resource for file 2 output together decide which dataset
                // and caption the dialog shows.
                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 2, hwnd, FLAGFOR_VARIABLE_DIALOG, null, 
                    SelectVariablesCaption(input2Structure), Resource.ID_MERGEVARIABLES_SELECTOUTPUT_FILE2, 0, 0, input2Structure.NumberOfVariables, ref file2Variables))
                {
                    specs.File2Variables = file2Variables as string;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        /// <summary>Output Variables ... - running VarSelDialog1()</summary>
        public void SelectSubsetVariables(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not check the input count, so it also runs
            // with a single input.
            MergeSpecificationsBase specs = (MergeSpecificationsBase)((ViewModelEventArgs)e).Parameters;

            InputSpreadsheet input1Structure;
            try
            {
                bool error = false;
                input1Structure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out error);
            }
            catch (Exception)
            {
                input1Structure = null;
            }
            if (input1Structure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int hwnd = (int)new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
            object file1Variables = specs.File1Variables.ToUpper() == "ALL" ? "*" : specs.File1Variables;
            // Uses the same resource and writes the same File1Variables as SelectFile1Variables,
            // so both handlers edit the same stored list.
            if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, hwnd, FLAGFOR_VARIABLE_DIALOG, null, 
                SelectVariablesCaption(input1Structure), Resource.ID_MERGEVARIABLES_SELECTOUTPUT_FILE1, 0, 0, input1Structure.NumberOfVariables, ref file1Variables))
            {
                specs.File1Variables = file1Variables as string;
            }
        }
    }
}
