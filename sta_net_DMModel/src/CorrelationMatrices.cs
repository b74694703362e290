/*
 * Implements a correlation-matrix analysis node. Event handlers let the user pick the variable
 * lists and plot variables in dialogs and write them into a CorrelationsSpecs object. Edit shows
 * the settings dialog on a copy of the stored parameters, and ExecuteModelBase turns those
 * parameters into a Basic Statistics correlations run. Every handler reads the structure of input
 * dataset 1, opens a selection dialog owned by the sender's window, and stores picks as variable
 * names. The plot handlers depend on FirstVariableString, SecondVariableString and the one-list
 * and two-list flags that the two list handlers set, and ExecuteModelBase maps stored names back
 * to indices.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows;
using STATISTICA;
using STATISTICADataMiner;
using STABasicStatistics;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.Correlations;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Analysis node exposed to COM under the GUID in the Guid attribute. With
    /// ClassInterfaceType.None no class interface is generated, so COM callers reach the node only
    /// through the interfaces it implements. Settings live in the base class field behind
    /// Parameters. Each public handler casts its EventArgs to ViewModelEventArgs and its Parameters
    /// to CorrelationsSpecs, so any other argument type throws InvalidCastException.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a199-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class CorrelationMatrices : BasicStatsModelBase, IModelUnitTesting, IDMNode, ICorrelationMatrices
    {
        #region Attributes & Properties

        // Variable and codes dialog flag for a multiple choice; value not confirmed.
        private const short FLAGFOR_MULTIPLE_CHOICE = 1;

        /// <summary>
        /// Typed view of the base class field _Parameters. The getter casts, so a field holding
        /// another ViewModelMainBase type throws InvalidCastException, and a null field reads back
        /// as null. Edit replaces the value only after the dialog is confirmed, and
        /// ExecuteModelBase reads every setting through this property.
        /// </summary>
        private BasCorrelationMatrices Parameters
        {
            get { return (BasCorrelationMatrices)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns the same GUID as the Guid attribute on the class, wrapped in braces. Keep the
        /// two in step when editing either, or the registered class and the reported identifier no
        /// longer agree.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a199-3d45-11d4-9ff4-00c04fa0d540}"; }
        }


        /// <summary>
        /// Builds a new default BasCorrelationMatrices on every read. Callers get a fresh settings
        /// object that is not connected to the node's current Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new BasCorrelationMatrices(); }
        }
 
        #endregion Attributes & Properties

        #region Events

        /// <summary>
        /// Handles the one-list variable pick. The guard needs a helper, a node pointer and at
        /// least one input source; if any is missing, or the dataset structure is null, the handler
        /// only shows UnableToGetSpreadsheetStructure. The dialog is seeded with the current
        /// FirstVariableString and edits it through the ref argument; cancelling leaves spec
        /// untouched. A confirmed non-empty pick switches spec to one-list mode, drops any second
        /// list and clears the seven plot flags, since those plot selections were made against the
        /// previous lists.
        /// </summary>
        public void Parameters_event_SelectFirstVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The cast needs e to be a ViewModelEventArgs carrying a CorrelationsSpecs. Any
                // other argument throws here instead of showing an error message.
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                // Reads the structure of input 1. Only NumberOfVariables is taken from it and
                // handed to the dialog.
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);

                if (inputStructure != null)
                {
                    // The count is read from the same structure the dialog is opened for, so the
                    // dialog's range matches the current input.
                    int nVars = inputStructure.NumberOfVariables;
                    Object firstVariables = null;

                    // The dialog needs a native owner window. FindParent walks up from the sender,
                    // which must be a FrameworkElement, to its enclosing WPF Window, and
                    // WindowInteropHelper yields that window's HWND.
                    System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                    IntPtr handle = wndHelper.Handle;

                    // Seeding with the stored string lets the dialog open with the previous
                    // selection already marked.
                    firstVariables = spec.FirstVariableString;
                    // VarSelDialog1 returns true on confirmation and puts the new selection into
                    // firstVariables. On false nothing below runs and spec keeps its previous
                    // state.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG, null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES, 2, 2, nVars, ref firstVariables))
                    {
                        // Counts the variables named by the returned selection. Zero means the
                        // user confirmed an empty list; that only turns one-list mode off, without
                        // touching the stored string or any plot flag.
                        Int32 selCount = NumberOfVariablesSpecifiedBy(firstVariables);
                        if (selCount > 0)
                        {
                            // One-list mode is set before the Enable3Variablesplot block below,
                            // which builds firstList only when this flag is true.
                            spec.IsOneListCorrelation = true;

                            // Display and subset-selection state is reset before the new list is
                            // stored, in the same order as in the two-list handler.
                            spec.ResetDisplayOnVariableSelection();
                            spec.ResetSubsetVariableSelections();

                            // The as-string cast stores null if the dialog returned anything other
                            // than a string.
                            spec.FirstVariableString = firstVariables as string;

                            // A one-list pick ends two-list mode. The second list string is
                            // cleared and then the flag, so IsTwoListsCorrelation is already false
                            // when secondList is computed below.
                            if (spec.IsTwoListsCorrelation)
                            {
                                spec.SecondVariableString = null;
                                spec.IsTwoListsCorrelation = false;
                            }

                            // Each plot flag is written only when it is set, so a setter runs only
                            // for a flag that actually changes from true to false.
                            if (spec.TwoDScatterplots)
                                spec.TwoDScatterplots = false;
                            if (spec.TwoDScatterplotsWithNames)
                                spec.TwoDScatterplotsWithNames = false;
                            if (spec.ThreeDHistograms)
                                spec.ThreeDHistograms = false;
                            if (spec.ScatterplotMatrix)
                                spec.ScatterplotMatrix = false;

                            if (spec.ThreeDScatterplots)
                                spec.ThreeDScatterplots = false;
                            if (spec.ThreeDScatterplotsWithNames)
                                spec.ThreeDScatterplotsWithNames = false;
                            if (spec.Surfaceplots)
                                spec.Surfaceplots = false;

                            // The three-variable plots are enabled only when
                            // EnableBasedOnWgtdMomntsAndFirstList holds and the lists yield at
                            // least three variables. Every other outcome disables them.
                            if (spec.EnableBasedOnWgtdMomntsAndFirstList)
                            {

                                // IsTwoListsCorrelation was cleared above, so secondList is always
                                // null in this handler and the count comes from the first list
                                // alone.
                                int[] firstList = (spec.IsOneListCorrelation) ? VariablesStringToIntegerArray(spec.FirstVariableString) : null;
                                int[] secondList = (spec.IsTwoListsCorrelation) ? VariablesStringToIntegerArray(spec.SecondVariableString) : null;
                                // The count from Funcs.NUniqueVarsInOverlappingLists decides the
                                // flag. A returned count of 2 disables the three-variable plots,
                                // and 3 or more enables them.
                                int nUniqueVarsInLists = Funcs.NUniqueVarsInOverlappingLists(firstList, secondList);

                                if (nUniqueVarsInLists < 3)
                                    spec.Enable3Variablesplot = false;
                                else
                                    spec.Enable3Variablesplot = true;
                            }
                            else
                                spec.Enable3Variablesplot = false;
                        }
                        else
                            spec.IsOneListCorrelation = false;
                    }

                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Handles the two-list pick, with one dialog editing both the first and the second list,
        /// each seeded from the stored strings. The dialog repeats until the user cancels, which
        /// returns with spec unchanged, or confirms anything other than a single first variable
        /// with an empty second list. Both list strings and both mode flags are then rewritten from
        /// the result. The plot flags are cleared only when the first list is non-empty.
        /// </summary>
        public void Parameters_event_SelectSecondVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                // Same structure read as in the one-list handler; only NumberOfVariables is used,
                // for both lists of the dialog.
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                if (inputStructure != null)
                {
                    int nVars = inputStructure.NumberOfVariables;
                    object firstVariables = null;
                    object secondVariables = null;

                    System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                    IntPtr handle = wndHelper.Handle;

                    // Both ref arguments start from the stored strings, so a re-shown dialog and a
                    // first showing both display the current lists.
                    firstVariables = spec.FirstVariableString;
                    secondVariables = spec.SecondVariableString;

                    // Each rejected confirmation re-opens the dialog. The ref arguments already
                    // hold the user's last edits, so those edits are shown again rather than lost.
                    bool bContinue = true;
                    while (bContinue)
                    {
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG, true, null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_TWOVARIABLELISTSELECTION_TITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE_LIST, 2, 1, nVars, ref firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE_LIST_OPTIONAL, 2, 0, nVars, ref secondVariables))
                        {
                            Int32 selCount = NumberOfVariablesSpecifiedBy(firstVariables);
                            Int32 secondSelCount = NumberOfVariablesSpecifiedBy(secondVariables);

                            // A correlation needs a pair of variables. One first-list variable
                            // with an empty second list is rejected with an error and the dialog
                            // is shown again. For example, first 1 with second empty loops; first
                            // 1 with second 3 is accepted; first 1 and 2 with second empty is
                            // accepted.
                            if (selCount == 1 && secondSelCount < 1)
                                ShowErrorMessage(ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                            else
                                bContinue = false;
                        }
                        else
                            return;
                    }

                    // IsOneListCorrelation follows whether the first list is non-empty.
                    // IsTwoListsCorrelation is set below from the second list alone, so each flag
                    // is decided independently.
                    if (NumberOfVariablesSpecifiedBy(firstVariables) > 0)
                        spec.IsOneListCorrelation = true;
                    else
                        spec.IsOneListCorrelation = false;
                    
                    // The resets run before the new strings are stored, as in the one-list
                    // handler.
                    spec.ResetDisplayOnVariableSelection();
                    spec.ResetSubsetVariableSelections();

                    // The first string is stored even when empty, replacing the previous list. A
                    // non-string dialog result stores null.
                    spec.FirstVariableString = firstVariables as string;

                    // A non-empty second list switches two-list mode on.
                    if (NumberOfVariablesSpecifiedBy(secondVariables) > 0)
                        spec.IsTwoListsCorrelation = true;
                    else
                    {
                        // The flag is cleared only when it is currently set, so the setter is not
                        // called when the mode is already off.
                        if (spec.IsTwoListsCorrelation)
                            spec.IsTwoListsCorrelation = false;
                    }

                    // The second string is always overwritten, so an emptied second list replaces
                    // any earlier one.
                    spec.SecondVariableString = secondVariables as string;

                    // Plot flags are cleared only when the first list has members.
                    // FirstVariablesCount is read after FirstVariableString was replaced above.
                    if (spec.FirstVariablesCount > 0)
                    {
                        if (spec.TwoDScatterplots)
                            spec.TwoDScatterplots = false;
                        if (spec.TwoDScatterplotsWithNames)
                            spec.TwoDScatterplotsWithNames = false;
                        if (spec.ThreeDHistograms)
                            spec.ThreeDHistograms = false;
                        if (spec.ScatterplotMatrix)
                            spec.ScatterplotMatrix = false;

                        if (spec.ThreeDScatterplots)
                            spec.ThreeDScatterplots = false;
                        if (spec.ThreeDScatterplotsWithNames)
                            spec.ThreeDScatterplotsWithNames = false;
                        if (spec.Surfaceplots)
                            spec.Surfaceplots = false;
                    }

                    // Same three-variable rule as in the one-list handler, but here the second
                    // list also contributes when two-list mode is on. A returned count below 3
                    // disables the plots.
                    if (spec.EnableBasedOnWgtdMomntsAndFirstList)
                    {
                        // Each list is converted only when its mode flag is on; a null array
                        // stands for an absent list.
                        int[] firstList = (spec.IsOneListCorrelation) ? VariablesStringToIntegerArray(spec.FirstVariableString) : null;
                        int[] secondList = (spec.IsTwoListsCorrelation) ? VariablesStringToIntegerArray(spec.SecondVariableString) : null;
                        int nUniqueVarsInLists = Funcs.NUniqueVarsInOverlappingLists(firstList, secondList);

                        if (nUniqueVarsInLists < 3)
                            spec.Enable3Variablesplot = false;
                        else
                            spec.Enable3Variablesplot = true;
                    }
                    else
                        spec.Enable3Variablesplot = false;
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the variable lists for 2D scatterplots. It acts only in one-list mode and
        /// otherwise does nothing, without a message. In two-list mode with TwoDScatterplots
        /// already on, the plot lists are copied from the two correlation lists without a dialog;
        /// with the flag off nothing changes. With a single list, a dialog limited to the
        /// first-list variables picks horizontal and vertical lists, which are stored as names.
        /// Cancelling that dialog turns the plot off.
        /// </summary>
        public void Parameters_event_Select2DScatterplotsVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                if (inputStructure != null)
                {
                    // Outside one-list mode the handler returns silently, with no dialog and no
                    // message.
                    if (spec.IsOneListCorrelation)
                    {
                        if (spec.IsTwoListsCorrelation)
                        {
                            // No dialog opens in two-list mode. When the plot is on, its axes are
                            // the full first and second correlation lists.
                            if (spec.TwoDScatterplots)
                            {
                                try
                                {
                                    // A parse failure jumps to the catch and leaves the
                                    // from-both-lists marker unchanged. If only the second
                                    // conversion fails, the first plot list has already been
                                    // replaced.
                                    spec.m_2DScatterPlotVariables.FirstVariableList = this.VariablesStringToArray(spec.FirstVariableString);
                                    spec.m_2DScatterPlotVariables.SecondVariableList = this.VariablesStringToArray(spec.SecondVariableString);

                                    // Marks the plot lists as copies of the correlation lists. The
                                    // single-list path checks this marker before reusing the lists
                                    // as dialog defaults.
                                    spec._2DScatterPlot_SelectionFromBothLists = true;
                              }
                                catch (Exception ex)
                                {
                                    ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Both seeds stay null unless earlier picks came from a single-list
                            // dialog.
                            Object selectedFirstVariables = null;
                            Object selectedSecondVariables = null;

                            // Earlier plot picks seed the dialog only when they came from a
                            // single-list dialog. Lists copied from both correlation lists leave
                            // the dialog starting empty.
                            if (!spec._2DScatterPlot_SelectionFromBothLists)
                            {
                                selectedFirstVariables = spec.m_2DScatterPlotVariables.FirstVariableList;
                                selectedSecondVariables = spec.m_2DScatterPlotVariables.SecondVariableList;
                            }

                            // Allow variable selection from either list
                            int[] firstVariables;
                            try
                            {
                                // The first list string becomes the ordinal array that limits
                                // which variables the dialog offers. An unparsable string shows
                                // INVALID_VARIABLE_SELECTION with the exception text and returns
                                // before any dialog opens.
                                firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                return;
                            }

                            // nFirstVars is the size of that restricted set, for example 4 for a
                            // first list of four variables. It is passed as the last count
                            // argument of both lists.
                            int nFirstVars = firstVariables.Length;

                            // The owner window is resolved only on the dialog path, since the
                            // two-list branch opens no dialog.
                            System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                            IntPtr handle = wndHelper.Handle;

                            // FLAGFOR_MULTIPLE_CHOICE is passed here in place of
                            // FLAGFOR_VARIABLE_DIALOG, and firstVariables restricts the choices.
                            // On confirmation both ref arguments hold the chosen indices.
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, true, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTTWOVARLISTSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_HORIZONTALVARIABLELIST, 2, 1, nFirstVars, ref selectedFirstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VERTICAL_VARIABLELIST, 2, 1, nFirstVars, ref selectedSecondVariables))
                            {
                                // The dialog returns indices. They are converted to int arrays and
                                // then to variable names of input 1, so spec stores names, and
                                // ExecuteModelBase maps them back to indices against
                                // inputData.DataSource.
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(selectedFirstVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(selectedSecondVariables);

                                spec.m_2DScatterPlotVariables.FirstVariableList = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_2DScatterPlotVariables.SecondVariableList = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);

                                // Clearing the from-both-lists marker lets the next single-list
                                // dialog be seeded with these picks; the plot is then turned on.
                                spec._2DScatterPlot_SelectionFromBothLists = false;
                                spec.TwoDScatterplots = true;
                            }
                            else
                            {
                                // Cancelling switches the plot off and returns. The stored plot
                                // lists keep their previous values.
                                spec.TwoDScatterplots = false;
                                return;
                            }
                        }
                    }
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Same flow as the 2D scatterplot handler, applied to the case-name variant. It uses the
        /// WithCaseNames lists, the TwoDScatterplotsWithNames flag and its own from-both-lists
        /// marker, so the two 2D plots keep independent selections.
        /// </summary>
        public void Parameters_event_Select2DScatterplotsWithCaseNamesVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                if (inputStructure != null)
                {
                    if (spec.IsOneListCorrelation)
                    {
                        if (spec.IsTwoListsCorrelation)
                        {
                            // The lists are copied from the correlation lists only while the
                            // case-name plot is on; otherwise this branch leaves spec as it is.
                            if (spec.TwoDScatterplotsWithNames)
                            {
                                try
                                {
                                    // As in the plain 2D handler, a failure in the second
                                    // conversion can leave the first case-name list already
                                    // replaced.
                                    spec.m_2DScatterPlotVariables.FirstVariableListWithCaseNames = this.VariablesStringToArray(spec.FirstVariableString);
                                    spec.m_2DScatterPlotVariables.SecondVariableListWithCaseNames = this.VariablesStringToArray(spec.SecondVariableString);

                                    spec._2DScatterPlot_SelectionFromBothListsWithCaseNames = true;
                                }
                                catch (Exception ex)
                                {
                                    ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                    return;
                                }
                            }

                        }
                        else
                        {
                            Object selectedFirstVariables = null;
                            Object selectedSecondVariables = null;

                            // Previous case-name picks seed the dialog only when they were not
                            // copied from both correlation lists.
                            if (!spec._2DScatterPlot_SelectionFromBothListsWithCaseNames)
                            {
                                selectedFirstVariables = spec.m_2DScatterPlotVariables.FirstVariableListWithCaseNames;
                                selectedSecondVariables = spec.m_2DScatterPlotVariables.SecondVariableListWithCaseNames;
                            }

                            // Allow variable selection from either list
                            int[] firstVariables;
                            try
                            {
                                // An unparsable first list shows the error and returns before any
                                // dialog, leaving spec unchanged.
                                firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                return;
                            }

                            int nFirstVars = firstVariables.Length;

                            System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                            IntPtr handle = wndHelper.Handle;

                            // Same dialog title, labels and restriction as the plain 2D handler.
                            // Only the lists it reads and writes differ.
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, true, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTTWOVARLISTSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_HORIZONTALVARIABLELIST, 2, 1, nFirstVars, ref selectedFirstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VERTICAL_VARIABLELIST, 2, 1, nFirstVars, ref selectedSecondVariables))
                            {
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(selectedFirstVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(selectedSecondVariables);

                                // Picks are stored as names of input 1, so ExecuteModelBase can
                                // map them back against the downstream data source.
                                spec.m_2DScatterPlotVariables.FirstVariableListWithCaseNames = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_2DScatterPlotVariables.SecondVariableListWithCaseNames = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);

                                spec._2DScatterPlot_SelectionFromBothListsWithCaseNames = false;
                                spec.TwoDScatterplotsWithNames = true;
                            }
                            else
                            {
                                // Cancelling switches only the case-name plot off; the plain 2D
                                // scatterplot keeps its own state.
                                spec.TwoDScatterplotsWithNames = false;
                                return;
                            }
                        }
                    }
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Same flow as the 2D scatterplot handler, applied to the 3D histograms. It uses
        /// m_3DHistogramsVariables, the ThreeDHistograms flag, the marker
        /// _3DHistogram_SelectionFromBothLists, and its own dialog title and list labels.
        /// </summary>
        public void Parameters_event_Select3DHistogramsVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                if (inputStructure != null)
                {
                    if (spec.IsOneListCorrelation)
                    {
                        if (spec.IsTwoListsCorrelation)
                        {
                            // In two-list mode the histogram axes are the full correlation lists
                            // whenever the histogram is on; no dialog is shown.
                            if (spec.ThreeDHistograms)
                            {
                                try
                                {
                                    // A failure in the second conversion can leave the first
                                    // histogram list already replaced before the error is shown.
                                    spec.m_3DHistogramsVariables.FirstVariableList = this.VariablesStringToArray(spec.FirstVariableString);
                                    spec.m_3DHistogramsVariables.SecondVariableList = this.VariablesStringToArray(spec.SecondVariableString);

                                    spec._3DHistogram_SelectionFromBothLists = true;
                                }
                                catch (Exception ex)
                                {
                                    ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                    return;
                                }
                            }
                        }
                        else
                        {
                            object selectedFirstVariables = null;
                            object selectedSecondVariables = null;

                            // Stored histogram picks seed the dialog only when they came from the
                            // single-list dialog.
                            if (!spec._3DHistogram_SelectionFromBothLists)
                            {
                                selectedFirstVariables = spec.m_3DHistogramsVariables.FirstVariableList;
                                selectedSecondVariables = spec.m_3DHistogramsVariables.SecondVariableList;
                            }

                            // Allow variable selection from either list
                            int[] firstVariables;
                            try
                            {
                                // An unparsable first list shows INVALID_VARIABLE_SELECTION and
                                // returns with spec unchanged.
                                firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                return;
                            }

                            int nFirstVars = firstVariables.Length;

                            System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                            IntPtr handle = wndHelper.Handle;

                            // Both histogram lists are restricted to the first-list ordinals and
                            // limited to nFirstVars entries each.
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, true, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTTWOVARLISTSTITLE2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE_LIST, 2, 1, nFirstVars, ref selectedFirstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE_LIST2, 2, 1, nFirstVars, ref selectedSecondVariables))
                            {
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(selectedFirstVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(selectedSecondVariables);

                                // Stored as names of input 1, like the scatterplot lists.
                                spec.m_3DHistogramsVariables.FirstVariableList = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_3DHistogramsVariables.SecondVariableList = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);

                                spec._3DHistogram_SelectionFromBothLists = false;
                                spec.ThreeDHistograms = true;
                            }
                            else
                            {
                                // Cancelling turns the histogram off and keeps its previous lists.
                                spec.ThreeDHistograms = false;
                                return;
                            }
                        }
                    }
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Picks scatterplot-matrix variables, in one-list mode only; outside it nothing happens
        /// and no message is shown. The first list is parsed before either branch, so an unparsable
        /// first string aborts both branches. In two-list mode an X/Y dialog over every input
        /// variable fills both matrix lists. With one list, a dialog restricted to the first-list
        /// variables fills only FirstVariableList. Cancelling either dialog turns the matrix off.
        /// </summary>
        public void Parameters_event_SelectScatterplotMatrixVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                if (spec.IsOneListCorrelation)
                {
                    Boolean bIsSpreadsheet = false;
                    InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                    if (inputStructure != null)
                    {
                        // Allow variable selection only from first list 
                        int[] firstVariables;
                        int nFirstVars;

                        try
                        {
                            // Parsed even in two-list mode, where the result is discarded below,
                            // so a bad first string still stops the handler here.
                            firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                        }
                        catch (Exception ex)
                        {
                            ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                            return;
                        }

                        nFirstVars = firstVariables.Length;

                        // Previous matrix picks seed whichever dialog opens. In one-list mode only
                        // the first of them is used.
                        object firstSelectedVariables = spec.m_ScatterplotMatrixVariables.FirstVariableList;
                        object secondSelectedVariables = spec.m_ScatterplotMatrixVariables.SecondVariableList;

                        System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        IntPtr handle = wndHelper.Handle;

                        if (spec.IsTwoListsCorrelation)
                        {
                            // In two-list mode the restriction is dropped. A null ordinal array
                            // and the full input variable count let X and Y come from any input
                            // variable, not only from the correlation lists.
                            firstVariables = null;
                            nFirstVars = inputStructure.NumberOfVariables;
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, true, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MATRIXVARIABLESELECTIONTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_XVariables, 2, 1, nFirstVars, ref firstSelectedVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_YVariables, 2, 1, nFirstVars, ref secondSelectedVariables))
                            {
                                // Both index results are turned into names of input 1 before they
                                // are stored.
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(firstSelectedVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(secondSelectedVariables);

                                spec.m_ScatterplotMatrixVariables.FirstVariableList = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_ScatterplotMatrixVariables.SecondVariableList = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);

                                spec.ScatterplotMatrix = true;
                            }
                            else
                            {
                                spec.ScatterplotMatrix = false;
                                return;
                            }
                        }
                        else
                        {
                            // Only the first matrix list is edited here. SecondVariableList keeps
                            // its old content, which ExecuteModelBase ignores unless two-list mode
                            // is on.
                            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MATRIXVARIABLESELECTION, 2, 2, nFirstVars, ref firstSelectedVariables))
                            {
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(firstSelectedVariables);
                                spec.m_ScatterplotMatrixVariables.FirstVariableList = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);

                                spec.ScatterplotMatrix = true;
                            }
                            else
                            {
                                spec.ScatterplotMatrix = false;
                                return;
                            }
                        }
                    }
                    else
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Picks the three axes of the 3D scatterplot, in one-list mode only. Choices are limited
        /// to the first-list variables, or in two-list mode to the merged unique variables of both
        /// lists. Unlike the other two three-variable handlers, this one turns the stored
        /// selections into selection strings to seed the dialog. It keeps the dialog result either
        /// as names or as index strings, depending on how the user entered it.
        /// </summary>
        public void Parameters_event_Select3DScatterplotsVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                if (spec.IsOneListCorrelation)
                {
                    Boolean bIsSpreadsheet = false;
                    InputSpreadsheet tempInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                    if (tempInputSpreadSheet != null)
                    {
                        int[] firstVariables;
                        int[] secondVariables;
                        try
                        {
                            firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            // Both strings are parsed even in one-list mode. A failure in either
                            // shows INVALID_VARIABLE_SELECTION and returns before any dialog.
                            secondVariables = VariablesStringToIntegerArray(spec.SecondVariableString);
                        }
                        catch (Exception ex)
                        {
                            ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                            return;
                        }

                        // Allow variable selection from either list 
                        List<int> selectableVarOrdinals = firstVariables.ToList<int>();
                        // In two-list mode the choice set becomes the result of
                        // Funcs.MergeUniqueKeysInLists over both ordinal arrays, replacing the
                        // first-list-only set.
                        if (spec.IsTwoListsCorrelation)
                            selectableVarOrdinals = Funcs.MergeUniqueKeysInLists(firstVariables, secondVariables).ToList<int>();

                        // The resulting array is the ordinal restriction handed to the dialog.
                        int[] mergedVarOrdinals = selectableVarOrdinals.ToArray();
                        int mergedLength = mergedVarOrdinals.Length;

                        // Three variables
                        object varName1 = ViewModel.Support.SupportFunctions.VariablesArrayToString(spec.ThreeDScatFirstVariableList);
                        // Each stored axis array is joined into one selection string for the
                        // dialog's ref argument. The dialog hands each axis back as a string, so
                        // the results are read with as-string below.
                        object varName2 = ViewModel.Support.SupportFunctions.VariablesArrayToString(spec.ThreeDScatSecondVariableList);
                        object varName3 = ViewModel.Support.SupportFunctions.VariablesArrayToString(spec.ThreeDScatThirdVariableList);
                        // Combines the two dialog flags with bitwise OR. The case-name 3D handler
                        // and the surface handler pass FLAGFOR_MULTIPLE_CHOICE alone.
                        Int16 holdAndMove = (Int16)(FLAGFOR_MULTIPLE_CHOICE | FLAGFOR_VARIABLE_DIALOG);

                        System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        IntPtr handle = wndHelper.Handle;

                        // The three single-slot axes share the merged restriction. On cancel the
                        // else branch turns the plot off and keeps the old axes.
                        if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)handle, holdAndMove, false, mergedVarOrdinals, AlreRen.DataMinerNodes.Model.Support.Resource.ID_3DSCATTERPLOTSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE, 2, 1, 1, ref varName1, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE, 2, 1, 1, ref varName2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_THIRDVARIABLE, 2, 1, 1, ref varName3))
                        {
                            // The result is treated as names if any of the three strings is not a
                            // by-number selection according to IsVarSelByNumber. Only when all
                            // three are by-number are they kept as numbers, and that one mode is
                            // then used to convert all three.
                            bool bVarNamesAreSelected = !DataMinerHelper.IsVarSelByNumber(varName1 as string) || !DataMinerHelper.IsVarSelByNumber(varName2 as string) || !DataMinerHelper.IsVarSelByNumber(varName3 as string);

                            object var1Selected;
                            // Each string is converted against the input structure. The out value
                            // holds either names or indices, according to bVarNamesAreSelected.
                            DataMinerHelper.VariableSelectionStringToArray(bVarNamesAreSelected, varName1 as string, tempInputSpreadSheet, out var1Selected);

                            object var2Selected;
                            DataMinerHelper.VariableSelectionStringToArray(bVarNamesAreSelected, varName2 as string, tempInputSpreadSheet, out var2Selected);

                            object var3Selected;
                            DataMinerHelper.VariableSelectionStringToArray(bVarNamesAreSelected, varName3 as string, tempInputSpreadSheet, out var3Selected);

                            if (bVarNamesAreSelected)
                            {
                                // Name selections are stored directly as string arrays.
                                spec.ThreeDScatFirstVariableList = SupportFunctions.ConvertToArray<String>(var1Selected);
                                spec.ThreeDScatSecondVariableList = SupportFunctions.ConvertToArray<String>(var2Selected);
                                spec.ThreeDScatThirdVariableList = SupportFunctions.ConvertToArray<String>(var3Selected);
                            }
                            else
                            {
                                // Numeric picks are kept as their decimal text, so index 5 is
                                // stored as "5". The spec lists are string arrays in both modes.
                                int[] tmpvar1 = SupportFunctions.ConvertToArray<Int32>(var1Selected);
                                spec.ThreeDScatFirstVariableList = new string[tmpvar1.Length];
                                for (int i = 0; i < tmpvar1.Length; i++)
                                    spec.ThreeDScatFirstVariableList[i] = tmpvar1[i].ToString();

                                int[] tmpvar2 = SupportFunctions.ConvertToArray<Int32>(var2Selected);
                                spec.ThreeDScatSecondVariableList = new string[tmpvar2.Length];
                                for (int i = 0; i < tmpvar2.Length; i++)
                                    spec.ThreeDScatSecondVariableList[i] = tmpvar2[i].ToString();

                                int[] tmpvar3 = SupportFunctions.ConvertToArray<Int32>(var3Selected);
                                spec.ThreeDScatThirdVariableList = new string[tmpvar3.Length];
                                for (int i = 0; i < tmpvar3.Length; i++)
                                    spec.ThreeDScatThirdVariableList[i] = tmpvar3[i].ToString();
                            }
                            // The plot is turned on only after all three axis lists have been
                            // replaced.
                            spec.ThreeDScatterplots = true;
                        }
                        else
                        {
                            spec.ThreeDScatterplots = false;
                            return;
                        }
                    }
                    else
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Same selection rules as the 3D scatterplot handler, for the case-name variant. The
        /// stored fourth to sixth lists seed the dialog as they are, the dialog flag is
        /// FLAGFOR_MULTIPLE_CHOICE alone, and the result is always read as indices and stored as
        /// names.
        /// </summary>
        public void Parameters_event_Select3DScatterplotsWithCaseNamesVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                if (spec.IsOneListCorrelation)
                {
                    Boolean bIsSpreadsheet = false;
                    InputSpreadsheet tempInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                    if (tempInputSpreadSheet != null)
                    {
                        int[] firstVariables;
                        int[] secondVariables;
                        try
                        {
                            firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            // As in the 3D handler, both strings are parsed even in one-list mode,
                            // and either failure stops the handler.
                            secondVariables = VariablesStringToIntegerArray(spec.SecondVariableString);
                        }
                        catch (Exception ex)
                        {
                            ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                            return;
                        }

                        // Allow variable selection from either list 
                        List<int> selectableVarOrdinals = firstVariables.ToList<int>();
                        // Two-list mode widens the choices to the merged unique variables of both
                        // lists.
                        if (spec.IsTwoListsCorrelation)
                            selectableVarOrdinals = Funcs.MergeUniqueKeysInLists(firstVariables, secondVariables).ToList<int>();

                        int[] mergedVarOrdinals = selectableVarOrdinals.ToArray();
                        int mergedLength = mergedVarOrdinals.Length;

                        // Three variables
                        object varName1 = spec.ThreeDScatFourthVariableList;
                        object varName2 = spec.ThreeDScatFifthVariableList;
                        object varName3 = spec.ThreeDScatSixthVariableList;
                        Int16 flags = FLAGFOR_MULTIPLE_CHOICE;

                        System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        IntPtr handle = wndHelper.Handle;

                        if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)handle, flags, false, mergedVarOrdinals, AlreRen.DataMinerNodes.Model.Support.Resource.ID_3DSCATTERPLOTSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE, 2, 1, 1, ref varName1, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE, 2, 1, 1, ref varName2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_THIRDVARIABLE, 2, 1, 1, ref varName3))
                        {
                            // The dialog results are read as index arrays and turned into names of
                            // input 1 before being stored.
                            int[] tmpvar1 = SupportFunctions.ConvertToArray<Int32>(varName1);
                            int[] tmpvar2 = SupportFunctions.ConvertToArray<Int32>(varName2);
                            int[] tmpvar3 = SupportFunctions.ConvertToArray<Int32>(varName3);

                            spec.ThreeDScatFourthVariableList = VariableIndexesToVariableNames(tmpvar1, tempInputSpreadSheet, 0);
                            spec.ThreeDScatFifthVariableList = VariableIndexesToVariableNames(tmpvar2, tempInputSpreadSheet, 0);
                            spec.ThreeDScatSixthVariableList = VariableIndexesToVariableNames(tmpvar3, tempInputSpreadSheet, 0);

                            spec.ThreeDScatterplotsWithNames = true;
                        }
                        else
                        {
                            // Cancelling turns only the case-name 3D plot off; its three lists
                            // keep their previous names.
                            spec.ThreeDScatterplotsWithNames = false;
                            return;
                        }
                    }
                    else
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Same flow as the case-name 3D handler, for the surface plot, with its own three lists
        /// and flag. The only argument difference in the dialog call is mergedLength in place of 1
        /// as each list's last count.
        /// </summary>
        public void Parameters_event_SelectSurfaceplotsVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                if (spec.IsOneListCorrelation)
                {
                    Boolean bIsSpreadsheet = false;
                    InputSpreadsheet tempInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                    if (tempInputSpreadSheet != null)
                    {
                        int[] firstVariables;
                        int[] secondVariables;
                        try
                        {
                            firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            // Both strings are parsed; a failure in either shows
                            // INVALID_VARIABLE_SELECTION and returns.
                            secondVariables = VariablesStringToIntegerArray(spec.SecondVariableString);
                        }
                        catch (Exception ex)
                        {
                            ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                            return;
                        }

                        // Allow variable selection from either list 
                        List<int> selectableVarOrdinals = firstVariables.ToList<int>();
                        // Two-list mode widens the selectable set to the merged unique variables
                        // of both lists.
                        if (spec.IsTwoListsCorrelation)
                            selectableVarOrdinals = Funcs.MergeUniqueKeysInLists(firstVariables, secondVariables).ToList<int>();

                        int[] mergedVarOrdinals = selectableVarOrdinals.ToArray();
                        int mergedLength = mergedVarOrdinals.Length;

                        // Three variables
                        object varName1 = spec.SurfaceplotFirstVariableList;
                        object varName2 = spec.SurfaceplotSecondVariableList;
                        object varName3 = spec.SurfaceplotThirdVariableList;
                        Int16 flags = FLAGFOR_MULTIPLE_CHOICE;

                        System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        IntPtr handle = wndHelper.Handle;

                        // Each of the three lists is limited to the merged ordinals, with
                        // mergedLength as its last count.
                        if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)handle, flags, false, mergedVarOrdinals, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SURFACEPLOTTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE, 2, 1, mergedLength, ref varName1, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE, 2, 1, mergedLength, ref varName2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_THIRDVARIABLE, 2, 1, mergedLength, ref varName3))
                        {
                            int[] tmpvar1 = SupportFunctions.ConvertToArray<Int32>(varName1);
                            int[] tmpvar2 = SupportFunctions.ConvertToArray<Int32>(varName2);
                            int[] tmpvar3 = SupportFunctions.ConvertToArray<Int32>(varName3);

                            // Index results become names of input 1, matching how ExecuteModelBase
                            // reads them back.
                            spec.SurfaceplotFirstVariableList = VariableIndexesToVariableNames(tmpvar1, tempInputSpreadSheet, 0);
                            spec.SurfaceplotSecondVariableList = VariableIndexesToVariableNames(tmpvar2, tempInputSpreadSheet, 0);
                            spec.SurfaceplotThirdVariableList = VariableIndexesToVariableNames(tmpvar3, tempInputSpreadSheet, 0);

                            spec.Surfaceplots = true;
                        }
                        else
                        {
                            // Cancelling switches the surface plot off and keeps its previous
                            // lists.
                            spec.Surfaceplots = false;
                            return;
                        }
                    }
                    else
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Sets up categorized scatterplots in one-list mode, using up to three dialogs. With a
        /// single list, the first dialog picks horizontal and vertical lists from the first-list
        /// variables; in two-list mode that step is skipped and the stored lists are kept. A second
        /// dialog picks one or two grouping variables from the whole input, and a third picks their
        /// codes. Cancelling any opened dialog turns CategorizedScatterplots off; completing all of
        /// them turns it on.
        /// </summary>
        public void Parameters_event_SelectCategorizedScatterplotVariables(
            Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                CorrelationsSpecs spec = (CorrelationsSpecs)((ViewModelEventArgs)e).Parameters;

                Boolean bIsSpreadsheet = false;
                InputSpreadsheet inputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSpreadsheet);
                if (inputStructure != null)
                {
                    if (spec.IsOneListCorrelation)
                    {
                        // One owner handle serves all three dialogs.
                        System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                        IntPtr handle = wndHelper.Handle;

                        // bContinue becomes false only when the first dialog is cancelled, which
                        // skips the grouping and codes dialogs.
                        bool bContinue = true;
                        Object selectedFirstVariables = null;
                        Object selectedSecondVariables = null;
                        Int32 nFirstVars = 0;

                        // will lead to overwrite of first and second list of selected variables
                        if (!spec.IsTwoListsCorrelation)
                        {
                            // The stored plot lists seed the list dialog, which is later
                            // overwritten with the new picks.
                            selectedFirstVariables = spec.m_CategorizedScatterPlotVariables.FirstVariableList;
                            selectedSecondVariables = spec.m_CategorizedScatterPlotVariables.SecondVariableList;

                            // Allow variable selection from either list
                            int[] firstVariables;
                            try
                            {
                                // An unparsable first list shows the error and returns before any
                                // dialog, so the plot flag is not touched.
                                firstVariables = VariablesStringToIntegerArray(spec.FirstVariableString);
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                                return;
                            }

                            nFirstVars = firstVariables.Length;

                            // Same restriction to the first-list variables as the 2D scatterplot
                            // dialog.
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, true, firstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTTWOVARLISTSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_HORIZONTALVARIABLELIST, 0, 1, nFirstVars, ref selectedFirstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VERTICAL_VARIABLELIST, 0, 1, nFirstVars, ref selectedSecondVariables))
                            {
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(selectedFirstVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(selectedSecondVariables);

                                // Both picked lists are stored as names of input 1 before the
                                // grouping step runs.
                                spec.m_CategorizedScatterPlotVariables.FirstVariableList = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_CategorizedScatterPlotVariables.SecondVariableList = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);
                            }
                            else
                                bContinue = false;
                         }

                        // bContinue is still true in two-list mode, where the list dialog never
                        // opened, and after a confirmed list dialog.
                        if (bContinue)
                        {
                            // The locals are reused. They now carry the stored grouping variables
                            // as seeds for the grouping dialog.
                            selectedFirstVariables = null;
                            selectedSecondVariables = null;

                            nFirstVars = inputStructure.NumberOfVariables;

                            selectedFirstVariables = spec.m_CategorizedScatterPlotVariables.FirstCategorizationVariable;
                            selectedSecondVariables = spec.m_CategorizedScatterPlotVariables.SecondCategorizationVariable;

                            // A null ordinal array means the grouping variables are not limited to
                            // the correlation lists.
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_MULTIPLE_CHOICE, false, null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTONEORTWOGROUPINGVARSTITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE, 1, 1, 1, ref selectedFirstVariables, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE, 1, 0, 1, ref selectedSecondVariables))
                            {
                                int[] tmpFirstVariables = SupportFunctions.ConvertToArray<Int32>(selectedFirstVariables);
                                int[] tmpSecondVariables = SupportFunctions.ConvertToArray<Int32>(selectedSecondVariables);

                                // Grouping picks are stored as names of input 1, like the plot
                                // lists.
                                spec.m_CategorizedScatterPlotVariables.FirstCategorizationVariable = VariableIndexesToVariableNames(tmpFirstVariables, inputStructure, 0);
                                spec.m_CategorizedScatterPlotVariables.SecondCategorizationVariable = VariableIndexesToVariableNames(tmpSecondVariables, inputStructure, 0);


                                // Set Codes for Variables
                                List<String> varNames = new List<string>();
                                // The codes dialog works on ordinals. The first name of each
                                // grouping list is collected, always for the first list and for
                                // the second only when it is non-null, and the names are mapped
                                // back to indices. For example, grouping names Region and Year
                                // give two ordinals and two-element default and maximum arrays.
                                varNames.Add(spec.m_CategorizedScatterPlotVariables.FirstCategorizationVariable[0]);
                                if (spec.m_CategorizedScatterPlotVariables.SecondCategorizationVariable != null)
                                    varNames.Add(spec.m_CategorizedScatterPlotVariables.SecondCategorizationVariable[0]);

                                int[] varOrdinals = VariableNamesToVariableIndexes(varNames.ToArray(), inputStructure, false);

                                // One default slot and one maximum slot are kept per grouping
                                // variable, and Populate fills every slot with the same value.
                                int[] catDefaultLabels = new int[varOrdinals.Length];
                                int[] catMaxLabels = new int[varOrdinals.Length];

                                SupportFunctions.Populate<int>(catDefaultLabels, 2);    //default num of labels
                                SupportFunctions.Populate<int>(catMaxLabels, 500);       //max num of labels

                                // An empty ordinal result raises an exception instead of showing a
                                // message, so it propagates out of the handler.
                                if (varOrdinals == null || (varOrdinals != null && varOrdinals.Length == 0))
                                    throw new Exception(ErrorMessages.VARIABLES_NOT_SELECTED);
                                // The stored codes string seeds the dialog, and the full Int32
                                // range is passed for the two numeric limits.
                                String catVarCodes = spec.m_CategorizedScatterPlotVariables.CodesForCategorizationVariables;
                                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)handle, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTCODESFORGRPVARSTITLE, FLAGFOR_MULTIPLE_CHOICE, varOrdinals, catDefaultLabels, catMaxLabels, int.MinValue, int.MaxValue, ref catVarCodes))
                                {
                                    // Codes are stored only on confirmation. Cancelling keeps the
                                    // old codes but switches the plot off.
                                    spec.m_CategorizedScatterPlotVariables.CodesForCategorizationVariables = catVarCodes;
                                    spec.CategorizedScatterplots = true;
                                }
                                else
                                    spec.CategorizedScatterplots = false;
                            }
                            else
                                spec.CategorizedScatterplots = false;
                        }
                        else
                            spec.CategorizedScatterplots = false;
                    }
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        #endregion Events

        #region Command Methods

        /// <summary>
        /// Shows the node's settings dialog on a copy, so a cancelled dialog leaves Parameters
        /// untouched. The copy is wired to this model, and its weighting flag is set from the
        /// current input and the weight variable. Only a true dialog result replaces Parameters and
        /// reports both a change and a changed output dataset; a false or null result returns with
        /// both out flags false.
        /// </summary>
        protected override void Edit(out Boolean bChangesMade, out Boolean bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // A default object is used when no parameters are stored; otherwise CreateCopy
            // duplicates the stored ones so that edits in the dialog do not reach them until
            // confirmation.
            BasCorrelationMatrices tempParameters = new BasCorrelationMatrices();
            if (Parameters != null)
                tempParameters = (BasCorrelationMatrices)((ViewModelMainBase)Parameters).CreateCopy();

            ((ViewModelMainBase)tempParameters).WireCommands(this as IModel);

            //
            // Fix Case Weight state
            _InputDescriptor inputDasc = Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr);

            // WtsSelected is true when the upstream input has case weighting enabled, or otherwise
            // when the node's WeightVariable exists and is enabled. For example, no upstream
            // weight and a disabled weight variable give false.
            if (inputDasc.CaseWeight.Enabled)
                tempParameters.Specifications.WtsSelected = true;
            else
            {
                if (tempParameters.WeightVariable != null && tempParameters.WeightVariable.Enabled)
                    tempParameters.Specifications.WtsSelected = true;
                else
                    tempParameters.Specifications.WtsSelected = false;
            }

            //
            // End fix
            //
            Module module = new Module();
            // The dialog binds to the copy. The confirmed result is read back from DataContext
            // rather than from tempParameters.
            module.DataContext = tempParameters;

            // The dialog is modal and owned by HWNDParent; this node is passed as the unit-testing
            // interface. The nullable result counts only when it is true.
            bool? bDialogResult = module.ShowDialog(HWNDParent, this as IModelUnitTesting);

            if (bDialogResult.HasValue && (bool)bDialogResult)
            {
                // The edited copy becomes the node's parameters only on this path.
                Parameters = (BasCorrelationMatrices)module.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #endregion

        #region IDMNode Interface
        /// <summary>
        /// Reports this node to the host as an analysis node.
        /// </summary>
        public DMNodeType NodeType
        {
            get { return DMNodeType.scDMAnalysisNode; }
        }

        /// <summary>
        /// Accepts a single input. ExecuteModelBase also treats anything other than exactly one
        /// descriptor as no input.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Places the node among the analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Runs the correlations analysis for one input and fills pResultsDocs with the requested
        /// documents. It creates the Basic Statistics analysis, switches it to correlations and
        /// runs it before checking the variable lists. Validation errors therefore surface only
        /// after that run, as a COMException with E_FAIL thrown at the end. ppOutputData stays null
        /// unless OutputDocumentType names a document that this run requests. Plot documents are
        /// requested one at a time, each after its own ResultsVariables assignment.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // A null argument, or one whose type does not derive directly from System.Array, ends
            // the run with no output and no error.
            if (inputDescriptorArray == null ||
                inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputData = null;
            Array inputDataDescriptors = (System.Array)inputDescriptorArray;

            // Only exactly one descriptor is used. GetLowerBound is needed because the array need
            // not start at index 0. With zero or several descriptors inputData stays null.
            if (inputDataDescriptors.Length == 1)
                inputData = (InputDescriptor)inputDataDescriptors.GetValue(inputDataDescriptors.GetLowerBound(0));

            bool bUseVarSel = (inputData != null) ?
                this.Parameters.Specifications.UsePreviousVariableSelection : false;

            // The analysis is created on the host application for the chosen input, which may be
            // null.
            Analysis ana = pThisNode.Application.Analysis(AnalysisIdentifier.scBasicStatistics, inputData);

            // The startup dialog is switched to correlations and then run. ana.Dialog is read
            // again below as BasCorrelation, after this Run.
            BasStartup startup = (BasStartup)ana.Dialog;
            startup.Statistics = BasicStatisticsConstants.scBasCorrelations;

            ana.Run();

            // An empty errorMessage means success. Any text set below is thrown only after
            // cleanup.
            String errorMessage = "";
            String firstVars = "";
            // A null first list is treated as empty and produces SELECT_MORE_FIRST_VARIABLES.
            if (Parameters.Specifications.FirstVariableString != null)
                firstVars = Parameters.Specifications.FirstVariableString;
            
            if (firstVars == "")
                errorMessage = ErrorMessages.SELECT_MORE_FIRST_VARIABLES;
            else
            {
                String firstList = "";
                // Two-list mode sends both lists joined by a bar as the two-list argument; for
                // example, first 1-3 and second 5 7 give "1-3 | 5 7". In one-list mode the first
                // string is passed alone.
                if (Parameters.Specifications.IsTwoListsCorrelation)
                {
                    if (Parameters.Specifications.FirstVariableString != null)
                        firstVars = Parameters.Specifications.FirstVariableString;
                    firstList = string.Format("{0}", firstVars + " | " + Parameters.Specifications.SecondVariableString);
                }
                else
                    firstList = firstVars;

                // varCount counts the first-list variables, plus the second-list ones in two-list
                // mode, and stays 0 when one-list mode is off. For example, 3 and 2 give 5, while
                // a single first variable with no second list gives 1 and fails the check below.
                Int32 varCount = 0;
                if (Parameters.Specifications.IsOneListCorrelation)
                {
                    if (Parameters.Specifications.IsTwoListsCorrelation)
                        varCount += Parameters.Specifications.FirstVariablesCount + Parameters.Specifications.SecondVariablesCount;
                    else
                        varCount += Parameters.Specifications.FirstVariablesCount;
                }

                if (varCount < 2)
                    errorMessage = ErrorMessages.CORRES_SELECT_ATLEASTTWOVARS;
                else
                {  // Prepare input
                    // Every setting below is written to the correlations dialog before any result
                    // property is read.
                    BasCorrelation input = (BasCorrelation)ana.Dialog;
                    // The first string is set as the plain variable list in both modes.
                    input.set_VariableList(firstVars);
                    input.set_TwoVariablesLists(firstList);

                    // Selection Conditions, Weighting
                    CaseWeight(ana, DataMiner, pThisNode, inputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                    // Weighting and selection conditions are applied first, and the weighting
                    // flags below depend on the analysis state they leave.
                    SelectionConditions(ana, DataMiner, pThisNode, inputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                    // The stored WtsSelected is overwritten with the analysis' actual weighting
                    // state after CaseWeight ran, so the saved parameters change during execution.
                    Parameters.Specifications.WtsSelected = ana.CaseWeight.Enabled;
                    if (Parameters.Specifications.WtsSelected == true)  // Weighted
                    {
                        // Weighted moments and the df choice are written only under weighting. The
                        // df flags are written as a pair, so exactly one of them is 1. Without
                        // WghtdMomnts both df flags keep whatever the dialog holds.
                        input.WeightedMoments = (Parameters.Specifications.WghtdMomnts) ? 1 : 0;
                        if (Parameters.Specifications.WghtdMomnts == true) // enableWeighted and WghtdMoments was set
                        {
                            if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                            {
                                input.DfEqualsWMinus1 = 1;
                                input.DfEqualsNMinus1 = 0;
                            }
                            else
                            {
                                input.DfEqualsNMinus1 = 1;
                                input.DfEqualsWMinus1 = 0;
                            }
                        }
                    }
                    else
                        ana.CaseWeight.Enabled = false;

                    // Missing-data deletion is written as a pair. Any value other than Pairwise
                    // selects casewise deletion.
                    if (Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
                    {
                        input.PairwiseDeletionOfMD = 1;
                        input.CasewiseDeletionOfMD = 0;
                    }
                    else  // MDDeletion.CasewiseMD
                    {
                        input.CasewiseDeletionOfMD = 1;
                        input.PairwiseDeletionOfMD = 0;
                    }

                    // Only one display flag is set to 1, and the other two are not written, so
                    // they keep whatever the dialog already holds. An unmatched format writes none
                    // of them.
                    if (Parameters.Specifications.Statistics.DisplayFormatType == DisplayFormat.Display_SimpleMatrix)
                        input.DisplayCorrelationMatrix = 1;
                    else
                        if (Parameters.Specifications.Statistics.DisplayFormatType == DisplayFormat.Display_r_p_N)
                            input.DisplayPAndN = 1;
                        else
                            if (Parameters.Specifications.Statistics.DisplayFormatType == DisplayFormat.Display_DetailedTable)
                                input.DetailedTableOfResults = 1;

                    // The means and SDs flag is written only when its check box is enabled;
                    // otherwise the dialog's value stays.
                    if (Parameters.Specifications.EnableIncludeMeansAndSDInSquareMatricesCheckBox)
                        input.MeansAndStandardDeviations = (Parameters.Specifications.IncludeMeansAndSDInSquareMatrices) ? 1 : 0;

                    // Booleans are passed to the dialog as 1 or 0, as for every flag here.
                    input.DisplayLongVariableNames = (Parameters.Specifications.DisplayLongVariableNames) ? 1 : 0;

                    input.ExtendedPrecisionCalculations = (Parameters.Specifications.ExtendedPrecisionCalculations) ? 1 : 0;

                    // Passed through as stored, with no range check here.
                    input.PLevelForHighlighting = Parameters.Specifications.pValueForHighlighting;

                    // Each matched colour-map format writes all three flags with exactly one set
                    // to 1. An unmatched format writes none of them.
                    if (Parameters.Specifications.Statistics.Colormaps_DisplayFormatType == Colormaps_DisplayFormat.Display_Simple_rValueMatrix)
                    {
                        input.IsColorMapOfSimpleMatrix = 1;
                        input.IsColorMapOfAbsoluteRValues = 0;
                        input.IsColorMapOfPValues = 0;
                    }
                    else
                        if (Parameters.Specifications.Statistics.Colormaps_DisplayFormatType == Colormaps_DisplayFormat.Display_Absolute_rValueMatrix)
                        {
                            input.IsColorMapOfSimpleMatrix = 0;
                            input.IsColorMapOfAbsoluteRValues = 1;
                            input.IsColorMapOfPValues = 0;
                        }
                        else
                            if (Parameters.Specifications.Statistics.Colormaps_DisplayFormatType == Colormaps_DisplayFormat.Display_pValueMatrix)
                            {
                                input.IsColorMapOfSimpleMatrix = 0;
                                input.IsColorMapOfAbsoluteRValues = 0;
                                input.IsColorMapOfPValues = 1;
                            }

                    // ReorderColorMaps is written only when reordering is enabled; otherwise the
                    // dialog's value stays.
                    if (Parameters.Specifications.EnableReorderColorMapVariables)
                        input.ReorderColorMaps = (Parameters.Specifications.ReorderColorMapVariables) ? 1 : 0;

                    // Query results
                    if (Parameters.Specifications.SummaryCorrelations || Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scSummaryCorrelations)
                    {
                        // The summary is fetched when it is either displayed or chosen as the
                        // downstream document. It can go downstream without being added to the
                        // results, and the other way round.
                        var summaryDoc = input.Summary;

                        if (Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scSummaryCorrelations)
                        {
                            // GenerateDownstreamDoc wraps the chosen document as the node's output
                            // data.
                            ppOutputData = ModelBase.GenerateDownstreamDoc(summaryDoc);
                        }
                        if (Parameters.Specifications.SummaryCorrelations)
                        {
                            pResultsDocs.Add(summaryDoc);
                        }

                        // Only the local reference is cleared; pResultsDocs or ppOutputData still
                        // hold the document when it was added there.
                        summaryDoc = null;
                    }
                    // Summary graphs are only added to the results and never become the downstream
                    // document.
                    if (Parameters.Specifications.SummaryGraphs)
                        pResultsDocs.Add(input.SummaryGraphs);

                    // The plain correlation matrix is used only in one-list mode. In two-list mode
                    // the same scCorrelationMatrix output type is served by the
                    // partial-correlations matrix below.
                    if (!Parameters.Specifications.IsTwoListsCorrelation)
                        if (Parameters.Specifications.CorrelationMatrix || Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scCorrelationMatrix)
                        {
                            // Fetched when the matrix is displayed or sent downstream, like the
                            // summary above.
                            var correlDoc = input.CorrelationMatrix;

                            if (Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scCorrelationMatrix)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(correlDoc);
                            }
                            if (!Parameters.Specifications.IsTwoListsCorrelation && Parameters.Specifications.CorrelationMatrix)
                            {
                                pResultsDocs.Add(correlDoc); 
                            }

                            correlDoc = null;
                        }

                    // Partial correlations are requested only in two-list runs.
                    if (Parameters.Specifications.IsTwoListsCorrelation && Parameters.Specifications.PartialCorrelations)
                        pResultsDocs.Add(input.PartialCorrelations);

                    if (Parameters.Specifications.IsTwoListsCorrelation)
                        if (Parameters.Specifications.PartialCorrelationsMatrix || Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scCorrelationMatrix)
                        {
                            // In two-list mode this is the document that scCorrelationMatrix sends
                            // downstream.
                            var partialCorrelDoc = input.PartialCorrelationsMatrix;

                            if (Parameters.OutputDocumentType == CorrelationMatricesOutputDocumentTypes.scCorrelationMatrix)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(partialCorrelDoc);
                            }
                            if (Parameters.Specifications.PartialCorrelationsMatrix)
                            {
                                pResultsDocs.Add(partialCorrelDoc);
                            }

                            partialCorrelDoc = null;
                        }

                    // All plot documents sit behind EnableBasedOnWgtdMomntsAndFirstList. When it
                    // is false none of them is requested, whatever the individual flags say; only
                    // the colour map below is outside this gate.
                    if (Parameters.Specifications.EnableBasedOnWgtdMomntsAndFirstList)
                    {
                        // ResultsVariables is shared by every plot request, so each one is
                        // assigned just before its document is read; reordering these pairs would
                        // draw a plot with another plot's variables. Stored names are mapped to
                        // indices against inputData.DataSource.
                        if (Parameters.Specifications.TwoDScatterplots)
                        {
                            input.ResultsVariables = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.m_2DScatterPlotVariables.FirstVariableList, inputData.DataSource, false),
                                                                                        VariableNamesToVariableIndexes(Parameters.Specifications.m_2DScatterPlotVariables.SecondVariableList, inputData.DataSource, false),
                                                                                        null,
                                                                                        null);
                            pResultsDocs.Add(input.Scatterplot2D);
                        }
                        // The case-name 2D plot uses its own stored lists, not the plain 2D ones.
                        if (Parameters.Specifications.TwoDScatterplotsWithNames)
                        {
                            input.ResultsVariables = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.m_2DScatterPlotVariables.FirstVariableListWithCaseNames, inputData.DataSource, false),
                                                                                        VariableNamesToVariableIndexes(Parameters.Specifications.m_2DScatterPlotVariables.SecondVariableListWithCaseNames, inputData.DataSource, false),
                                                                                        null,
                                                                                        null);
                            pResultsDocs.Add(input.Scatterplot2DWithNames);
                        }

                        // The histogram axes are its two stored lists; the third and fourth
                        // arguments stay null for two-list plots.
                        if (Parameters.Specifications.ThreeDHistograms)
                        {
                            input.ResultsVariables = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.m_3DHistogramsVariables.FirstVariableList, inputData.DataSource, false),
                                                                                        VariableNamesToVariableIndexes(Parameters.Specifications.m_3DHistogramsVariables.SecondVariableList, inputData.DataSource, false),
                                                                                        null,
                                                                                        null);
                            pResultsDocs.Add(input.BivariateDistributionHistogram);
                        }

                        // The second matrix list is included only in two-list mode, and the first
                        // only in one-list mode. In one-list mode a null second argument leaves
                        // just the first list.
                        if (Parameters.Specifications.ScatterplotMatrix)
                        {
                            input.ResultsVariables = Funcs.VariablesStringFromKeysLists((Parameters.Specifications.IsOneListCorrelation) ? VariableNamesToVariableIndexes(Parameters.Specifications.m_ScatterplotMatrixVariables.FirstVariableList, inputData.DataSource, false) : null,
                                                                                        (Parameters.Specifications.IsTwoListsCorrelation) ? VariableNamesToVariableIndexes(Parameters.Specifications.m_ScatterplotMatrixVariables.SecondVariableList, inputData.DataSource, false) : null,
                                                                                        null,
                                                                                        null);
                            pResultsDocs.Add(input.ScatterplotMatrix);
                        }

                        if (Parameters.Specifications.CategorizedScatterplots)
                        {
                            // The string is the plot lists followed by a double bar and the
                            // grouping variables. In two-list mode the plot lists are omitted, so
                            // the string starts with the double bar.
                            String varOrdinals = "";
                            if (!Parameters.Specifications.IsTwoListsCorrelation)
                                varOrdinals += Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterPlotVariables.FirstVariableList, inputData.DataSource, false),
                                                                                  VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterPlotVariables.SecondVariableList, inputData.DataSource, false), 
                                                                                  null,
                                                                                  null);
                            varOrdinals += " || " + Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterPlotVariables.FirstCategorizationVariable, inputData.DataSource, false),
                                                                                                        VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterPlotVariables.SecondCategorizationVariable, inputData.DataSource, false), 
                                                                                                        null,
                                                                                                        null);

                            input.ResultsVariables = varOrdinals;
                            // Codes chosen in the codes dialog go with the categorized plot
                            // request.
                            input.ResultsCodes = Parameters.Specifications.m_CategorizedScatterPlotVariables.CodesForCategorizationVariables;
                            pResultsDocs.Add(input.CategorizedScatterplot);
                        }

                        // The three-variable plots also need Enable3Variablesplot, which the list
                        // handlers set only when the lists yield three or more variables.
                        if (Parameters.Specifications.Enable3Variablesplot)
                        {
                            if (Parameters.Specifications.ThreeDScatterplots)
                            {
                                // All three axis lists are passed, one per argument, with the
                                // fourth left null.
                                input.ResultsVariables = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatFirstVariableList, inputData.DataSource, false),
                                                                                            VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatSecondVariableList, inputData.DataSource, false),
                                                                                            VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatThirdVariableList, inputData.DataSource, false),
                                                                                            null);
                                pResultsDocs.Add(input.Scatterplot3D);
                            }
                            if (Parameters.Specifications.ThreeDScatterplotsWithNames)
                            {
                                // The case-name 3D plot reads the fourth to sixth stored lists.
                                String selectedVars = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatFourthVariableList, inputData.DataSource, false),
                                                                                            VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatFifthVariableList, inputData.DataSource, false),
                                                                                            VariableNamesToVariableIndexes(Parameters.Specifications.ThreeDScatSixthVariableList, inputData.DataSource, false),
                                                                                            null);
                                input.ResultsVariables = selectedVars;

                                pResultsDocs.Add(input.Scatterplot3DWithNames);
                            }

                            if (Parameters.Specifications.Surfaceplots)
                            {
                                // The surface plot reads its own three lists, set by the surface
                                // handler.
                                String selectedVars = Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications.SurfaceplotFirstVariableList, inputData.DataSource, false),
                                                                                         VariableNamesToVariableIndexes(Parameters.Specifications.SurfaceplotSecondVariableList, inputData.DataSource, false),
                                                                                         VariableNamesToVariableIndexes(Parameters.Specifications.SurfaceplotThirdVariableList, inputData.DataSource, false),
                                                                                         null);
                                input.ResultsVariables = selectedVars;

                                pResultsDocs.Add(input.Surface);
                            }
                        }
                    }

                    // The colour map is requested outside the plot gate, whenever its flag is set.
                    if (Parameters.Specifications.Colormap)
                        pResultsDocs.Add(input.ColorMap);    
                }
            }

            // KeepAlive keeps ana reachable up to this point. The forced collection and the
            // finalizer wait then run finalizers for objects of this run that are no longer
            // reachable, before the method returns or throws.
            GC.KeepAlive(ana);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Validation failures from above are raised only now, after cleanup, as a COMException
            // with E_FAIL. Any documents already added stay in pResultsDocs.
            if (errorMessage != "")
                throw new COMException(errorMessage, ComExceptionCodes.E_FAIL);
        }
        #endregion
    }
}
