/*
 * Configures and runs a categorized probability-probability plot as a data miner analysis node.
 * The event handlers fill a view-model specification through native variable, code, subset and
 * boundary dialogs, and ExecuteModelBase copies that specification onto a native
 * probability-probability plot analysis. Edit works on a copy of the parameters, wires this
 * object's handlers into it, and keeps the copy only when the dialog returns true. The first
 * variable string is the plotted variable; the second and third variable strings and codes feed
 * the X and Y categories. The selection handlers need a connected input data source and a readable
 * input spreadsheet structure, and otherwise stop with an error message.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Interop;



using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.View;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Exposes the class to COM under a fixed GUID with no generated class interface, so callers
    /// reach it through the interfaces it implements. The CLSID property returns this same GUID in
    /// braces, and the two must be changed together.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a44b-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CategorizedProbabilityProbabilityPlots2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ICategorizedProbabilityProbabilityPlots2DModel
    {
        #region Properties

        #region ModelMainBase and IModel members

        /// <summary>
        /// Typed view of the base-class _Parameters field. The getter is a direct cast, so every
        /// use here throws InvalidCastException if _Parameters holds another view-model type. The
        /// setter stores the value without any check.
        /// </summary>
        private ViewModel.CategorizedProbabilityProbabilityPlots2D Parameters
        {
            get { return (ViewModel.CategorizedProbabilityProbabilityPlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        /// <summary>
        /// Returns a new, unconfigured view model on every read. A caller that needs lasting state
        /// must keep the instance it gets rather than read this property again.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.CategorizedProbabilityProbabilityPlots2D(); }
        }

        /// <summary>
        /// Reports this node to the data miner as an analysis-placement node. The value is fixed
        /// and does not depend on the parameters.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Must match the Guid attribute on the class, apart from the braces, because both identify
        /// this node.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a44b-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #region Event handlers for Windows UI events

        /// <summary>
        /// Lets the user pick the plotted variable and the X and Y category variables, then stores
        /// them in the specification. The event parameters can be the specification itself, or an
        /// object whose Specifications property is read by reflection. Nothing changes unless the
        /// input structure is read and the dialog is confirmed.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type type = e.Parameters.GetType();

            ViewModel.CategorizedProbabilityProbabilityPlots2DSpec spec;
            // IsSubclassOf is false for GraphsCommonSpecifications itself, so only derived types
            // take the direct cast. That cast then requires the object to be a
            // CategorizedProbabilityProbabilityPlots2DSpec.
            if (type.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                spec = (CategorizedProbabilityProbabilityPlots2DSpec)e.Parameters;
            }
            else
            {
                spec = (ViewModel.CategorizedProbabilityProbabilityPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool bMultipleDatasources;
            // With no connected input data source there is no variable list to choose from, so the
            // else branch only shows an error.
            if (base.DataMinerHelper.GetInputDataSourceCount(base.ThisNodePtr) > 0)
            {
                InputSpreadsheet prevInSpreadsheet;
                // Any exception while reading the structure is treated like a null result, so both
                // cases reach the same error message and early return.
                try
                {
                    prevInSpreadsheet = base.DataMinerHelper.GetInputDatasetStructure2(base.ThisNodePtr, 1, out bMultipleDatasources);
                }
                catch (Exception)
                {
                    prevInSpreadsheet = null;
                }   
                if (prevInSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count of input 1 bounds the list that the dialog offers.
                int num = prevInSpreadsheet.NumberOfVariables;

                // The native dialog needs a Win32 owner handle, taken from the WPF window that
                // hosts the sender. The sender must therefore be a FrameworkElement inside a
                // Window.
                IntPtr hHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The current selections are passed by reference, so the dialog opens with them
                // preselected and writes the user's choice back into these locals.
                object firstVarString = spec.FirstVariableString;
                object secondVarString = spec.SecondVariableString;
                object thirdVarString = spec.ThirdVariableString;
                #region STATISTIC DATA MINER NODE SPECIFIC 
                // Reopens the dialog until the plotted variable and the X category variable each
                // name at least one variable; the Y category string may stay empty. Cancelling
                // returns at once and leaves the specification untouched.
                do
                {
                    if (!DataMinerHelper.VarSelDialog3(base.ThisNodePtr,1,(int)hHandle, FLAGFOR_VARIABLE_DIALOG, true, null,
                                                       Resource.ID_SELECT_CATEGORIZEDPROBABILITYPLOTSVARS, Resource.ID_VARIABLESVAR, 2, 1,
                                                       num, ref firstVarString, Resource.ID_XCATEGORYVAR, 1, 1, 1, ref secondVarString,
                                                       Resource.ID_YCATEGORYVAR, 1, 0, 1,
                                                       ref thirdVarString))
                    {
                        return;
                    }
                } while (NumberOfVariablesSpecifiedBy(firstVarString) <= 0
                         || NumberOfVariablesSpecifiedBy(secondVarString) <= 0);

                #endregion // STATISTIC DATA MINER NODE SPECIFIC 

                // The display is reset before the new strings are assigned. A value from the
                // dialog that is not a string becomes null through the as casts.
                spec.ResetDisplayOnVariableSelection();
                spec.FirstVariableString = firstVarString as string;
                spec.SecondVariableString = secondVarString as string;
                spec.ThirdVariableString = thirdVarString as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        /// <summary>
        /// Edits the X-category multiple-subset definition in XMultipleSubsets through a native
        /// subset dialog. The stored text file string seeds the dialog, or an empty string when no
        /// definition exists. A non-empty result is stored, creating the condition object on first
        /// use. A null or empty result removes the definition by setting XMultipleSubsets to null.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bMultipleDatasources;
            if (base.DataMinerHelper.GetInputDataSourceCount(base.ThisNodePtr) > 0)
            {
                InputSpreadsheet prevInSpreadsheet;
                try
                {
                    prevInSpreadsheet = base.DataMinerHelper.GetInputDatasetStructure2(base.ThisNodePtr, 1, out bMultipleDatasources);
                }
                catch (Exception)
                {
                    prevInSpreadsheet = null;
                }
                if (prevInSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The seed value is passed by reference, so the dialog opens on the stored
                // definition and returns the edited one in the same variable.
                object textfile = "";
                if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets != null)
                {
                    textfile = ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets.TextFileString;
                }

                object prevInSpreadSheetObj = prevInSpreadsheet;
                object wfilelocation = "";
                #region STATISTIC DATA MINER NODE SPECIFIC 
                SupportFunctions.MultSubsetDataMinerNode(ref prevInSpreadSheetObj, ref textfile, ref wfilelocation);
                #endregion // STATISTIC DATA MINER NODE SPECIFIC 

                // Both null and empty mean the user cleared the subsets. The string cast expects
                // the dialog to return either a string or null.
                if ((textfile != null) && ((string)textfile != ""))
                {
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets == null)
                    {
                        ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets = new MultipleSubsetCondition();
                    }
                    ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets.TextFileString = (string)textfile;
                }
                else
                {
                    ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).XMultipleSubsets = null;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }
        /// <summary>
        /// Follows the same flow as the X-subset handler but reads and writes YMultipleSubsets, so
        /// the two category axes keep separate subset definitions.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bMultipleDatasources;
            if (base.DataMinerHelper.GetInputDataSourceCount(base.ThisNodePtr) > 0)
            {
                InputSpreadsheet prevInSpreadsheet;
                try
                {
                    prevInSpreadsheet = base.DataMinerHelper.GetInputDatasetStructure2(base.ThisNodePtr, 1, out bMultipleDatasources);
                }
                catch (Exception)
                {
                    prevInSpreadsheet = null;
                }
                if (prevInSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object textfile = "";
                if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets != null)
                {
                    textfile = ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets.TextFileString;
                }

                object prevInSpreadSheetObj = prevInSpreadsheet;
                object wfilelocation = "";
                #region STATISTIC DATA MINER NODE SPECIFIC 
                SupportFunctions.MultSubsetDataMinerNode(ref prevInSpreadSheetObj, ref textfile, ref wfilelocation);
                #endregion // STATISTIC DATA MINER NODE SPECIFIC 

                if ((textfile != null) && ((string)textfile != ""))
                {
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets == null)
                    {
                        ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets = new MultipleSubsetCondition();
                    }
                    ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets.TextFileString = (string)textfile;
                }
                else
                {
                    ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YMultipleSubsets = null;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }
        /// <summary>
        /// Opens the native code-selection dialog for the X-category variable, which is the first
        /// index parsed from SecondVariableString. The chosen codes go into SecondVariableCode,
        /// which ExecuteModelBase later hands to CategoryOne.Codes. A parse error or an empty
        /// selection is shown over the owner window and ends the handler.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bMultipleDatasources;
            #region STATISTIC DATA MINER NODE SPECIFIC 
            base.DataMinerHelper.GetInputDatasetStructure(base.ThisNodePtr, 1, out bMultipleDatasources);
            #endregion // STATISTIC DATA MINER NODE SPECIFIC 

            string Codes = parameters.Specifications.SecondVariableCode;
            Window owner = FindParent<Window>((FrameworkElement)sender);
            IntPtr hHandle = new WindowInteropHelper(owner).Handle;

            #region STATISTIC DATA MINER NODE SPECIFIC 
            // Get all selected Dependent Variables As List of Indices (0-based)
            int[] iDependentVarIndices;
            try
            {
                int[] dependentVarIndices = VariablesStringToIntegerArray(parameters.Specifications.SecondVariableString);
                // Only the first selected index is kept; for example, a selection that parses to
                // {4, 7} becomes {4}. A null or empty parse result becomes null and falls into the
                // exception below.
                iDependentVarIndices = (dependentVarIndices != null && dependentVarIndices.Length >= 1) ? new int[] { dependentVarIndices[0] } : null;
                if (iDependentVarIndices == null || iDependentVarIndices.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                // The message puts the generic invalid-selection text first and the specific
                // reason on a second line.
                string sErrorMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(owner, sErrorMessage);
                return;
            }

            // Case Types are currently not used
            int[] CaseTypes = new int[iDependentVarIndices.Length];
            SupportFunctions.Populate(CaseTypes, 2); // 2: Selected

            // Get all selected Fields As List of Indices (0-based)
            int[] iField;
            iField = new int[iDependentVarIndices.Length];
            SupportFunctions.Populate(iField, 500); // 500: All

            // Codes is passed by reference, preloaded with the stored codes, and the whole Int32
            // range is given as the value limits. Only a true return writes the edited codes back,
            // so cancelling keeps the old value.
            if (DataMinerHelper.CodesSelectionDialog(base.ThisNodePtr, 1, (int)hHandle, Resource.ID_CATEGORYCODES_TITLE, 0,
                                                     (object)iDependentVarIndices,
                                                     1, (object)iField,
                                                     Int32.MinValue, Int32.MaxValue,
                                                     ref Codes))
            {
                parameters.Specifications.SecondVariableCode = Codes;
            }
            #endregion // STATISTIC DATA MINER NODE SPECIFIC 
        }
        /// <summary>
        /// Y-category counterpart of the X handler, working on ThirdVariableString and
        /// ThirdVariableCode, which feed CategoryTwo. Here the empty check runs on the full parsed
        /// array, and the reduction to its first index happens after the try block.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bMultipleDatasources;
            #region STATISTIC DATA MINER NODE SPECIFIC 
            base.DataMinerHelper.GetInputDatasetStructure(base.ThisNodePtr, 1, out bMultipleDatasources);
            #endregion // STATISTIC DATA MINER NODE SPECIFIC 

            string Codes = parameters.Specifications.ThirdVariableCode;
            Window owner = FindParent<Window>((FrameworkElement)sender);
            IntPtr hHandle = new WindowInteropHelper(owner).Handle;
            #region STATISTIC DATA MINER NODE SPECIFIC 
            // Get all selected Dependent Variables As List of Indices (0-based)
            int[] iDependentVarIndices;
            try
            {
                iDependentVarIndices = VariablesStringToIntegerArray(parameters.Specifications.ThirdVariableString);
                if (iDependentVarIndices == null || iDependentVarIndices.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string sErrorMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(owner, sErrorMessage);
                return;
            }

            // Keeps only the first Y-category index, so a selection that parses to {2, 5} is sent
            // to the dialog as {2}.
            iDependentVarIndices = new int[] { iDependentVarIndices[0] };
            // Case Types are currently not used
            int[] CaseTypes = new int[iDependentVarIndices.Length];
            SupportFunctions.Populate(CaseTypes, 2); // 2: Selected

            // Get all selected Fields As List of Indices (0-based)
            int[] iField;
            iField = new int[iDependentVarIndices.Length];
            SupportFunctions.Populate(iField, 500); // 500: All

            if (DataMinerHelper.CodesSelectionDialog(base.ThisNodePtr, 1, (int)hHandle, Resource.ID_CATEGORYCODES_TITLE, 0,
                                                     (object)iDependentVarIndices,
                                                     1, (object)iField,
                                                     Int32.MinValue, Int32.MaxValue,
                                                     ref Codes))
            {
                parameters.Specifications.ThirdVariableCode = Codes;
            }
            #endregion // STATISTIC DATA MINER NODE SPECIFIC 
        }
        /// <summary>
        /// OK handler of the X boundary dialog. In range mode it only requires BoundaryMin not to
        /// exceed BoundaryMax. In list mode it requires a non-empty BoundaryText of numbers in
        /// non-decreasing order and stores the trimmed text back. Any failure shows a message and
        /// returns with the dialog still open. On success the dialog closes with a true result and
        /// the summary display is updated.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            // Range summary; for example, min 0, interval 5 and max 20 give "0 / 5 / 20". List
            // mode replaces it with the trimmed boundary text.
            string additionalText = string.Format("{0} / {1} / {2}",
                                                ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryMin,
                                                ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryInterval,
                                                ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryMax);
            string text = ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryText;
            if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).SpecifyBoundaryRange)
            {
                // Equal minimum and maximum pass; only a minimum strictly above the maximum is
                // rejected.
                if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryMin > ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryMax)
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(text))
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks become spaces, so values on separate lines split like
                // space-separated ones. Runs of spaces produce empty entries, which the loop
                // skips.
                text = text.Replace("\n", " ").Replace("\r", " ");
                string[] items = text.Split(new char[] { ' ' });
                double currentItem = 0, prevItem = 0;
                bool itsFirstItem = true;
                // Trimming happens after the split, so it affects only the text saved below and
                // not the items being checked.
                text = text.Trim();
                foreach (string item in items)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // The pattern admits forms such as -2, 3., .5 and 1e3. TryParse must also
                        // succeed, which rejects pattern matches with no digits, such as a lone
                        // sign or point.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out currentItem))
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Equal neighbours are allowed, and the first value has nothing to compare
                        // against. For "1 2 2 5" every step passes, while "3 1" fails at the
                        // second value.
                        if (currentItem < prevItem && !itsFirstItem)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        prevItem = currentItem;
                        itsFirstItem = false;
                    }
                }
                additionalText = text;
                ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).BoundaryText = text;
            }

            // The dialog closes with DialogResult true only after validation passes. The summary
            // below is assigned even when no hosting window is found.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }

            ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).AdvPreviousBoundaryDisplay = new TextDisplay(additionalText, additionalText, additionalText);
        }
        /// <summary>
        /// Shows the X boundary dialog bound to the same parameters object, so edits made there
        /// land directly in the specification that the OK handler validates.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            Window window = FindParent<Window>((FrameworkElement)sender);


            HistogramBoundary dlg = new HistogramBoundary() { DataContext = parameters, Owner = window };
            dlg.ShowDialog(base.HWNDParent, this);
        }
        /// <summary>
        /// Y-axis counterpart of the X boundary OK handler. It checks YSpecifyBoundaryRange,
        /// YBoundaryMin, YBoundaryMax and YBoundaryText with the same rules, then updates
        /// YAdvPreviousBoundaryDisplay.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            string additionalText = string.Format("{0} / {1} / {2}",
                                                  ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryMin,
                                                  ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryInterval,
                                                  ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryMax);
            string text = ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryText;
            if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YSpecifyBoundaryRange)
            {
                if (((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryMin > ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryMax)
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(text))
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Same normalisation as the X handler: line breaks become spaces and empty split
                // entries are skipped.
                text = text.Replace("\n", " ").Replace("\r", " ");
                string[] items = text.Split(new char[] { ' ' });
                double currentItem = 0, prevItem = 0;
                bool itsFirstItem = true;
                text = text.Trim();
                foreach (string item in items)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out currentItem))
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Non-decreasing order is required here too; for "0 10 5" the third value
                        // fails.
                        if (currentItem < prevItem && !itsFirstItem)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        prevItem = currentItem;
                        itsFirstItem = false;
                    }
                }
                additionalText = text;
                ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YBoundaryText = text;
            }

            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }

            ((CategorizedProbabilityProbabilityPlots2DSpec)parameters.Specifications).YAdvPreviousBoundaryDisplay = new TextDisplay(additionalText, additionalText, additionalText);
        }
        /// <summary>
        /// Opens the Y boundary dialog with the shared parameters as its data context and the
        /// hosting window as its owner.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            Window window = FindParent<Window>((FrameworkElement)sender);

            YHistogramBoundary dlg = new YHistogramBoundary() { DataContext = parameters, Owner = window };
            dlg.ShowDialog(base.HWNDParent, this);
        }
        /// <summary>
        /// Lets the user choose the case-label variable through a single-variable selection dialog.
        /// The choice is stored as names resolved against the input spreadsheet. Cancelling returns
        /// without changes, and a confirmed choice replaces CaseLabelVariableList.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.CategorizedProbabilityProbabilityPlots2D parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bMultipleDatasources;
            #region STATISTIC DATA MINER NODE SPECIFIC 
            // Datasource
            if (base.DataMinerHelper.GetInputDataSourceCount(base.ThisNodePtr) > 0)
            {
                InputSpreadsheet prevInSpreadsheet;
                try
                {
                    prevInSpreadsheet = base.DataMinerHelper.GetInputDatasetStructure2(base.ThisNodePtr, 1, out bMultipleDatasources);
                }
                catch (Exception)
                {
                    prevInSpreadsheet = null;
                }    
                if (prevInSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int num = prevInSpreadsheet.NumberOfVariables;
                #endregion // STATISTIC DATA MINER NODE SPECIFIC 

                object caseLabelVariableList = parameters.Specifications.CaseLabelVariableList;
                IntPtr hHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                #region STATISTIC DATA MINER NODE SPECIFIC 
                // Reopens the dialog until it returns a non-null selection.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr,1,(int)hHandle, 1, null,
                                                       Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                                                       1, 0, 1,
                                                       ref caseLabelVariableList
                                                      ))
                    {
                        return;
                    }
                } while (caseLabelVariableList == null);

                // The dialog result is converted to indices, which are then turned into variable
                // names using the structure read above.
                int[] indices = SupportFunctions.ConvertToArray<int>(caseLabelVariableList);

                int numberOfIndices = indices.Length;
                #endregion // STATISTIC DATA MINER NODE SPECIFIC 

                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(indices, prevInSpreadsheet, 0);

                // When no names result, FirstVariableCode is cleared as well.
                if (parameters.Specifications.CaseLabelVariableList == null)
                {
                    parameters.Specifications.FirstVariableCode = null;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }
        #endregion
        #region ModelMainBase Members

        /// <summary>
        /// Edits run on the copy made by CreateCopy, with this object's handlers wired into it so
        /// the dialog's commands reach the event handlers above. Only a true dialog result replaces
        /// Parameters with the dialog's data context and reports both changes. Cancelling or
        /// closing leaves the stored parameters as they were and both flags false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.CategorizedProbabilityProbabilityPlots2D tempParameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)Parameters.CreateCopy();
            tempParameters.WireCommands(this);

            View.CategorizedProbabilityProbabilityPlots2D dlg = new View.CategorizedProbabilityProbabilityPlots2D();
            dlg.DataContext = tempParameters;

            var r = dlg.ShowDialog(base.HWNDParent, this);

            // ShowDialog can return null or false, and both count as cancel.
            if (r.HasValue && r.Value)
            {
                Parameters = (ViewModel.CategorizedProbabilityProbabilityPlots2D)dlg.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Builds the native probability-probability plot from the stored specification and adds
        /// its graphs to the result documents. ppOutputData is set to null and never reassigned, so
        /// this node passes no dataset downstream.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs,
                                              out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // A null input or a non-array object ends the method at once, before any native
            // analysis is created.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // Only a single-element array supplies an input descriptor; with zero or several
            // elements the analysis is created with a null descriptor. GetLowerBound handles
            // arrays that are not zero-based.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Creates the native analysis on the given descriptor and takes its dialog object,
            // through which every setting below is applied.
            Analysis nativeAnalysis = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.STA_GRA_PROBABILITY_PROBABILITY_PLOT, inputDescriptor);
            ProbabilityProbabilityPlot dialog = (ProbabilityProbabilityPlot)((_Analysis)nativeAnalysis).Dialog;
            // Concatenation turns a null variable string into a single space and otherwise appends
            // a trailing space. FirstVariableString is the plotted variable and
            // SecondVariableString the X category.
            string fitVariableString = "" + ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).FirstVariableString + " ";
            string varString = "" + ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).SecondVariableString + " ";

            dialog.set_Variables(fitVariableString);


            // Case weights and selection conditions are applied to the native analysis before the
            // distribution and categories are set.
            CaseWeight(nativeAnalysis, DataMiner, pThisNode, inputDescriptor, ((ViewModelMainBase)Parameters).WeightVariable, ((DataMiningAnalysis.Specifications)Parameters.Specifications).UsePreviousVariableSelection);
            SelectionConditions(nativeAnalysis, DataMiner, pThisNode, inputDescriptor, ((ViewModelMainBase)Parameters).SelectionConditions, ((DataMiningAnalysis.Specifications)Parameters.Specifications).UsePreviousVariableSelection);

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
            {
                dialog.ComputeFromData = true;
            }
            else
            {
                dialog.ComputeFromData = false;
            }

            // FitTypesIndex picks the distribution: 0 normal, 1 lognormal, 2 exponential, 3 gamma,
            // 4 Weibull, 5 chi-square, 6 Rayleigh, 7 beta. Any other index leaves the distribution
            // unset by this code. With fixed parameters the values go into indexer slots 0 and 1;
            // when fitting from data, some distributions take a threshold, scale or likelihood
            // setting instead.
            int index = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).FitTypesIndex;

            switch (index)
            {
                case 0:
                    dialog.Distribution = TypeOfDistribution.kTypeOfNormal;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfNormal, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfNormal, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue2;
                    }
                    break;
                case 1:
                    dialog.Distribution = TypeOfDistribution.kTypeOfLogNormal;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfLogNormal, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfLogNormal, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue2;
                    }
                    else
                    {
                        // When fitting from data, lognormal takes a threshold from NumUpDownValue3
                        // and a scale from NumUpDownValue4, and UseMaxLikelihood sets the
                        // estimation flag.
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfLogNormal, ComputeParameterIndex.scThreshold, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfLogNormal, ComputeParameterIndex.scScale, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue4);
                        if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).UseMaxLikelihood)
                        {
                            dialog.UseLikelihood = true;
                        }
                        else
                        {
                            dialog.UseLikelihood = false;
                        }
                    }
                    break;
                case 2:
                    dialog.Distribution = TypeOfDistribution.kTypeOfExponential;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        // Exponential has one fixed parameter, in slot 0; in fit mode only the
                        // threshold is supplied.
                        dialog[TypeOfDistribution.kTypeOfExponential, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                    }
                    else
                    {
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfExponential, ComputeParameterIndex.scThreshold, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                    }
                    break;
                case 3:
                    // Gamma sends no extra settings when fitting from data.
                    dialog.Distribution = TypeOfDistribution.kTypeOfGamma;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfGamma, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfGamma, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue2;
                    }
                    break;
                case 4:
                    dialog.Distribution = TypeOfDistribution.kTypeOfWeibull;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfWeibull, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfWeibull, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue2;
                    }
                    else
                    {
                        // In fit mode Weibull takes a threshold and the likelihood flag, but no
                        // scale.
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfWeibull, ComputeParameterIndex.scThreshold, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                        if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).UseMaxLikelihood)
                        {
                            dialog.UseLikelihood = true;
                        }
                        else
                        {
                            dialog.UseLikelihood = false;
                        }
                    }
                    break;
                case 5:
                    dialog.Distribution = TypeOfDistribution.kTypeOfChiSquare;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfChiSquare, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfChiSquare, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue2;
                    }
                    else
                    {
                        // Chi-square in fit mode takes only the threshold from NumUpDownValue3.
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfChiSquare, ComputeParameterIndex.scThreshold,((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                    }
                    break;
                case 6:
                    dialog.Distribution = TypeOfDistribution.kTypeOfRayleigh;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfRayleigh, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                    }
                    else
                    {
                        // Rayleigh has one fixed parameter, in slot 0, and takes only a threshold
                        // when fitting from data.
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfRayleigh, ComputeParameterIndex.scThreshold, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                    }
                    break;
                case 7:
                    dialog.Distribution = TypeOfDistribution.kTypeOfBeta;
                    if (!((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ComputeFromData)
                    {
                        dialog[TypeOfDistribution.kTypeOfBeta, 0] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                        dialog[TypeOfDistribution.kTypeOfBeta, 1] = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue1;
                    }
                    else
                    {
                        dialog.set_ComputeParameter(TypeOfDistribution.kTypeOfBeta, ComputeParameterIndex.scThreshold, ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).NumUpDownValue3);
                        if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).UseMaxLikelihood)
                        {
                            dialog.UseLikelihood = true;
                        }
                        else
                        {
                            dialog.UseLikelihood = false;
                        }
                    }
                    break;
            }
            // Each boolean in the specification maps directly to the matching native flag.
            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).DoNotAssignRanks)
            {
                dialog.NoAvgRanks = true;
            }
            else
            {
                dialog.NoAvgRanks = false;
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).LayoutOverlaid)
            {
                dialog.OverlaidCat = true;
            }
            else
            {
                dialog.OverlaidCat = false;
            }

            // The confidence bands and their level are copied unconditionally.
            dialog.DisplayConfBands = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).DisplayConfBands;
            dialog.ConfBandsLevel = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ConfBandsLevel;


            #region CategoryOne: X-axis
            // The X category is always enabled and uses the padded SecondVariableString.
            dialog.CategoryOne.EnableCategory = true;
            dialog.CategoryOne.Variable = varString;

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).HistIntervalAuto)
            {
                dialog.CategoryOne.AutoCategory = true;
            }
            else
            {
                dialog.CategoryOne.AutoCategory = false;
            }

            // The interval-mode flags are tested in turn, and each true one overwrites
            // CategoryType. If several are set, the last in the order integer, unique, categories,
            // boundaries, codes, subsets wins.
            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsIntegerMode)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfInteger;
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).HistIntervalAuto)
                {
                    dialog.CategoryOne.AutoCategory = true;
                }
                else
                {
                    dialog.CategoryOne.AutoCategory = false;
                }
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsUniqueValues)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfUnique;
                // The same overwrite rule applies to sorting: descending beats ascending, which
                // beats unsorted. With none set, the sort order is not touched.
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XUnsorted)
                {
                    dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kCatUniqueNone;
                }
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XAsc)
                {
                    dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kCatUniqueAsc;
                }
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XDesc)
                {
                    dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kCatUniqueDesc;
                }
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsCategories)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfCategory;
                dialog.CategoryOne.set_Categories(((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XCategories);
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsBoundaries)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfBoundary;
                // Range mode sends a slash-separated triple, so min 0, interval 5 and max 20 give
                // "0/5/20", formatted with the current culture. Otherwise the validated boundary
                // list text is sent as it is.
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).SpecifyBoundaryRange)
                {
                    double boundaryMin = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).BoundaryMin;
                    double BoundaryInterval = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).BoundaryInterval;
                    double boundaryMax = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).BoundaryMax;
                    string boundaries = String.Format("{0}/{1}/{2}", boundaryMin, BoundaryInterval, boundaryMax);
                    dialog.CategoryOne.Boundary = boundaries;
                }
                else
                {
                    dialog.CategoryOne.Boundary = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).BoundaryText;
                }

                // Index 0 selects right boundaries, and every other index selects left.
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).BoundariesDefinitionIndex == 0)
                {
                    dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kRightBoundary;
                }
                else
                {
                    dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kLeftBoundary;
                }
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsCodes)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfCode;
                // The codes come from SecondVariableCode, which the X-category code dialog handler
                // fills.
                dialog.CategoryOne.Codes = ((DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableCode;
            }

            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XIntervalsSubsets)
            {
                dialog.CategoryOne.CategoryType = TypeOfCategory.kTypeOfMulSubset;

                // Subset conditions are sent only when a definition exists and its Conditions are
                // non-null. The index advances for every condition, so slot positions match the
                // source array even when a type is skipped.
                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XMultipleSubsets != null)
                {
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        foreach (SubsetSelectionCondition condition in ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).XMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Plain and SAS-format conditions send their condition text; the
                            // response variants send their case-number text. Any other type sets
                            // no slot.
                            if ((condition.Type == TypeOfSubset.kTypeOfPlainText) || (condition.Type == TypeOfSubset.kTypeOfSASFormat))
                            {
                                dialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                dialog.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else
                                if ((condition.Type == TypeOfSubset.kTypeOfPlainTextResponse) || (condition.Type == TypeOfSubset.kTypeOfSASFormatResponse))
                                {
                                    dialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                    dialog.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                                }
                            i++;
                        }
                    }
                }
            }
            #endregion //CategoryOne: X-axis


            #region CATEGORYTWO: Y-axis
            // The Y category is configured only when YCategoriesOn is set; otherwise this code
            // leaves CategoryTwo untouched. Inside, the Y fields follow the same overwrite order
            // and rules as the X block.
            if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YCategoriesOn)
            {
                dialog.CategoryTwo.EnableCategory = true;
                // ThirdVariableString is padded the same way as the other variable strings.
                string yVarString = "" + ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).ThirdVariableString + " ";
                dialog.CategoryTwo.Variable = yVarString;

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YHistIntervalAuto)
                {
                    dialog.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    dialog.CategoryTwo.AutoCategory = false;
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsIntegerMode)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfInteger;
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YHistIntervalAuto)
                    {
                        dialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        dialog.CategoryTwo.AutoCategory = false;
                    }
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsUniqueValues)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfUnique;
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YUnsorted)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kCatUniqueNone;
                    }
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YAsc)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kCatUniqueAsc;
                    }
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YDesc)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kCatUniqueDesc;
                    }
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsCategories)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfCategory;
                    dialog.CategoryTwo.set_Categories(((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YCategories);
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsBoundaries)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfBoundary;
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YSpecifyBoundaryRange)
                    {
                        double boundaryMin = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YBoundaryMin;
                        double BoundaryInterval = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YBoundaryInterval;
                        double boundaryMax = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YBoundaryMax;
                        string boundaries = String.Format("{0}/{1}/{2}", boundaryMin, BoundaryInterval, boundaryMax);
                        dialog.CategoryTwo.Boundary = boundaries;
                    }
                    else
                    {
                        dialog.CategoryTwo.Boundary = ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YBoundaryText;
                    }

                    // As for X, index 0 selects right boundaries and any other index selects left.
                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YBoundariesDefinitionIndex == 0)
                    {
                        dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kRightBoundary;
                    }
                    else
                    {
                        dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kLeftBoundary;
                    }
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsCodes)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfCode;
                    // The codes come from ThirdVariableCode, which the Y-category code handler
                    // sets.
                    dialog.CategoryTwo.Codes = ((DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableCode;
                }

                if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YIntervalsSubsets)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kTypeOfMulSubset;

                    if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YMultipleSubsets != null)
                    {
                        if (((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YMultipleSubsets.Conditions != null)
                        {
                            // The slot index advances for each condition, as in the X-axis loop.
                            int i = 0;
                            foreach (SubsetSelectionCondition condition in ((CategorizedProbabilityProbabilityPlots2DSpec)Parameters.Specifications).YMultipleSubsets.MultipleSubsetConditionsArray)
                            {
                                if ((condition.Type == TypeOfSubset.kTypeOfPlainText) || (condition.Type == TypeOfSubset.kTypeOfSASFormat))
                                {
                                    dialog.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                    dialog.CategoryTwo.set_MultipleSubsets(i, condition.ConditionInPlainString);
                                }
                                else
                                    if ((condition.Type == TypeOfSubset.kTypeOfPlainTextResponse) || (condition.Type == TypeOfSubset.kTypeOfSASFormatResponse))
                                    {
                                        dialog.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                        dialog.CategoryTwo.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                                    }
                                i++;
                            }
                        }
                    }
                }
            }
            #endregion //CATEGORYTWO: Y-axis

            // Style flags and title text come from the shared graph specification.
            dialog.GraphStyle = (((GraphsCommonSpecifications)Parameters.Specifications).UseGraphStyle);
            dialog.DocumentStyle = (((GraphsCommonSpecifications)Parameters.Specifications).UseDocumentStyle);
            dialog.Options.Title = (((GraphsCommonSpecifications)Parameters.Specifications).DisplayTitleText);

            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayDefaultTitle)
            {
                dialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                dialog.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is sent only when the footnote is enabled.
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayFootnote)
            {
                dialog.Options.DisplayDefaultFootnote = true;
                dialog.Options.Footnote = (((GraphsCommonSpecifications)Parameters.Specifications).DisplayFootnoteText);

            }
            else
            {
                dialog.Options.DisplayDefaultFootnote = false;
            }

            // The index switches below map list positions to native enums. An index outside the
            // listed cases leaves that option unset by this code.
            index = ((GraphsCommonSpecifications)Parameters.Specifications).TitleLocationIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.TitlePosition = PositionOfTitle.kTitlePositionCenter;
                    break;
                case 1:
                    dialog.Options.TitlePosition = PositionOfTitle.kTitlePositionLeft;
                    break;
                case 2:
                    dialog.Options.TitlePosition = PositionOfTitle.kTitlePositionRight;
                    break;
                case 3:
                    dialog.Options.TitlePosition = PositionOfTitle.kTitlePositionOptimum;
                    break;
            }

            index = ((GraphsCommonSpecifications)Parameters.Specifications).CaseLabelTypeIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelCaseNumber;
                    break;
                case 1:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelVariable;
                    // Case labels taken from a variable need the stored names turned into a macro
                    // string for this node's input.
                    dialog.Options.CaseLabelsVariable = VariableNamesToMacroString(((GraphsCommonSpecifications)Parameters.Specifications).CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelRecordNumber;
                    break;
            }

            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayCaseLabels)
            {
                dialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                dialog.Options.DisplayCaseLabelsOnOff = false;
            }
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayTextLabels)
            {
                dialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                dialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Only the five listed scale types are forwarded for X and Y; any other value leaves
            // that axis type untouched.
            switch (((GraphsCommonSpecifications)Parameters.Specifications).AxisTypesX)
            {
                case ScaleType.kScaleTypeLinear:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisX, ScaleType.kScaleTypeLinear);
                    break;
                case ScaleType.kScaleTypeReciprocal:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisX, ScaleType.kScaleTypeReciprocal);
                    break;
                case ScaleType.kScaleTypeLogarithmic:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisX, ScaleType.kScaleTypeLogarithmic);
                    break;
                case ScaleType.kScaleTypeLogit:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisX, ScaleType.kScaleTypeLogit);
                    break;
                case ScaleType.kScaleTypeProbability:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisX, ScaleType.kScaleTypeProbability);
                    break;
            }
            switch (((GraphsCommonSpecifications)Parameters.Specifications).AxisTypesY)
            {
                case ScaleType.kScaleTypeLinear:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisY, ScaleType.kScaleTypeLinear);
                    break;
                case ScaleType.kScaleTypeReciprocal:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisY, ScaleType.kScaleTypeReciprocal);
                    break;
                case ScaleType.kScaleTypeLogarithmic:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisY, ScaleType.kScaleTypeLogarithmic);
                    break;
                case ScaleType.kScaleTypeLogit:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisY, ScaleType.kScaleTypeLogit);
                    break;
                case ScaleType.kScaleTypeProbability:
                    dialog.Options.set_AxisType(ScaleAxis.kScaleAxisY, ScaleType.kScaleTypeProbability);
                    break;
            }
            // The Z and spare axes are set to linear whatever the specification holds.
            dialog.Options.set_AxisType(ScaleAxis.kScaleAxisZ, ScaleType.kScaleTypeLinear);
            dialog.Options.set_AxisType(ScaleAxis.kScaleAxisSpare, ScaleType.kScaleTypeLinear);

            index = ((GraphsCommonSpecifications)Parameters.Specifications).CoordinateSystemIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.CoordinateSystem = PlotCoordinate.kPlotRectangular;
                    break;
                case 1:
                    dialog.Options.CoordinateSystem = PlotCoordinate.kPlotPolar;
                    break;
            }

            index = ((GraphsCommonSpecifications)Parameters.Specifications).XYAxisPositionIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.XYAxisPosition = PlotOrientation.kPlotVertical;
                    break;
                case 1:
                    dialog.Options.XYAxisPosition = PlotOrientation.kPlotHorizontal;
                    break;
            }

            index = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kFitExpressionNone;
                    break;
                case 1:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kFitExpressionSimple;
                    break;
                case 2:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kFitExpressionDetailed;
                    break;
            }

            index = ((GraphsCommonSpecifications)Parameters.Specifications).PolynomialOrderIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kPolyFirst;
                    break;
                case 1:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kPolySecond;
                    break;
                case 2:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kPolyThird;
                    break;
                case 3:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kPolyFourth;
                    break;
            }

            // Index 0 selects base-10 logarithms, and 1 selects natural logarithms.
            index = ((GraphsCommonSpecifications)Parameters.Specifications).LogBaseIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.LogBase = LogOption.kLogBase10;
                    break;
                case 1:
                    dialog.Options.LogBase = LogOption.kLogBaseNatural;
                    break;
            }

            // Index 0 turns the progress bar on and 1 turns it off.
            index = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayProgressBarIndex;
            switch (index)
            {
                case 0:
                    dialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    dialog.Options.DisplayProgressBar = false;
                    break;
            }

            // HistAppxNumCases chooses whether sampling uses an approximate case count or a
            // percentage. With sampling disabled, neither value is sent.
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistSamplingEnable)
            {
                dialog.Options.RandomSampling = true;
                if (((GraphsCommonSpecifications)Parameters.Specifications).HistAppxNumCases)
                {
                    dialog.Options.RandomSamplingMethod = MethodOfSubSampling.kSubSamplSiz;
                    dialog.Options.RandomSamplingSubsetSize = (((GraphsCommonSpecifications)Parameters.Specifications).HistAppNumCases);
                }
                else
                {
                    dialog.Options.RandomSamplingMethod = MethodOfSubSampling.kSubSamplPct;
                    dialog.Options.RandomSamplingSubsetPercent = (((GraphsCommonSpecifications)Parameters.Specifications).HistAppPercentCases);
                }
            }
            else
            {
                dialog.Options.RandomSampling = false;
            }

            // The native graphs collection is added to the result documents.
            pResultsDocs.Add(dialog.Graphs);

            // KeepAlive keeps the native analysis reachable until after the graphs are handed
            // over. The forced collection and the wait for finalizers then let wrappers created
            // during the run be finalized before the method returns.
            GC.KeepAlive(nativeAnalysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
