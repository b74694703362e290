/*
 * Runs a two-variable 3D histogram analysis as a data-miner node and hosts the handlers behind its
 * settings dialogs. Edit shows the main dialog on a copy of the node's settings and keeps that
 * copy only on OK. The other handlers read the structure of input 1, open host selection dialogs
 * and write the results back into that copy. These cover variables, subset conditions, category
 * codes, boundary lists and case labels. ExecuteModelBase creates the analysis from the single
 * input and fills the X and Y interval options from the settings. It then applies the shared
 * title, axis, progress and sampling options and adds the resulting graphs to the results.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The class is exposed to COM under a fixed GUID with no generated class interface; the CLSID
    /// property returns the same GUID in braces, so the two must be changed together.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a3d3-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)] 
    public class BivariateHistograms3D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.IBivariateHistograms3DModel
    {
        /// <summary>
        /// Analysis kind passed to Application.Analysis in ExecuteModelBase; the analysis dialog it
        /// yields is cast to Histogram3D there, so the two must stay matched.
        /// </summary>
        private const AnalysisIdentifier Histogram3DAnalysisID = AnalysisIdentifier.sc3dHistograms;

        /// <summary>
        /// Typed view over the base field _Parameters; the getter's cast throws
        /// InvalidCastException if the field holds any other view-model type.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)_Parameters; }
			set { _Parameters = value; }
        }

        #region INodePlacement Members

        /// <summary>
        /// Each read returns a new default settings object, so callers never share an instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D(); }
        }

        /// <summary>
        /// Tells the host to place this node among analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion

        #region IDMNode Members

        /// <summary>
        /// Must equal the Guid attribute on the class, written with braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a3d3-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        /// <summary>
        /// Opens the host's two-list variable dialog for X and Y. It keeps the dialog up until the
        /// user cancels or picks at least one variable in each list. Only then does it store both
        /// variable strings.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type tP;

            tP = e.Parameters.GetType();

            AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3DSpec SpecificationsTempVal;

            // The event may carry the specification object itself or a parameters object whose
            // Specifications property is read by reflection; IsSubclassOf is false for
            // GraphsCommonSpecifications itself, so an object of exactly that type goes down the
            // reflection path.
            if (tP.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
            {
                SpecificationsTempVal = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3DSpec)e.Parameters;
            }
            else
            {
                SpecificationsTempVal = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3DSpec)tP.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool SpreadsheetChanged = false;
            InputSpreadsheet InputSpreadsheetTempVal;
            // With no input data source there is no structure to pick from, so the same message as
            // a failed read is shown and nothing changes.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception while reading the structure of input 1 is turned into null, so
                    // both failure kinds end in one message and an early return.
                    InputSpreadsheetTempVal = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out SpreadsheetChanged);
                }
                catch (Exception)
                {
                    InputSpreadsheetTempVal = null;
                }
                if (InputSpreadsheetTempVal == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nnn = InputSpreadsheetTempVal.NumberOfVariables;

                // The native handle of the WPF window that contains the sender becomes the owner
                // of the host dialog.
                IntPtr ptr = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current X and Y strings preselect the dialog and receive the user's new
                // choices by ref.
                object variablesSelectedObject = SpecificationsTempVal.FirstVariableString;
                object variablesSelectedObject2 = SpecificationsTempVal.SecondVariableString;

                // A true return means OK. If either list comes back empty, the loop shows the
                // dialog again. A false return (cancel) leaves the loop with the stored strings
                // untouched.
                while (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, ptr.ToInt32(), FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_SELECT_BIVARIATEHISTOGRAMS3DVARS, Resource.ID_XLABEL, 0, 1, 1, ref variablesSelectedObject, Resource.ID_YLABEL, 0, 1, 1, ref variablesSelectedObject2))
                {
                    if (NumberOfVariablesSpecifiedBy(variablesSelectedObject) > 0 && NumberOfVariablesSpecifiedBy(variablesSelectedObject2) > 0)
                    {
                        // Display settings are reset before the new strings are stored; a returned
                        // value that is not a string is stored as null through the as casts.
                        SpecificationsTempVal.ResetDisplayOnVariableSelection();
                        SpecificationsTempVal.FirstVariableString = (variablesSelectedObject as string);
                        SpecificationsTempVal.SecondVariableString = (variablesSelectedObject2 as string);
                        break;
                    }
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }


        }//end of event_SelectVariables

        /// <summary>
        /// Edits the X subset conditions. It seeds the host subset dialog with the stored condition
        /// text and writes the edited text back. It drops the condition object when the result is
        /// empty.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, System.EventArgs e) // GraphsCommonSpecifications.MultipleSubsetSelectionDialog
        {
            AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D currentParameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;
            bool SpreadsheetChanged = false;
            InputSpreadsheet InputSpreadsheetTempVal;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    InputSpreadsheetTempVal = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out SpreadsheetChanged);
                }
                catch (Exception)
                {
                    InputSpreadsheetTempVal = null;
                }
                if (InputSpreadsheetTempVal == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // With no stored condition the dialog starts from an empty string.
                object newSelectionCondition = "";
                if (currentParameters.Specifications.XIntervalMultipleSubsets != null)
                {
                    newSelectionCondition = currentParameters.Specifications.XIntervalMultipleSubsets.TextFileString;
                }
                object obj = InputSpreadsheetTempVal;
                object multipleRowsState = ""; //this is what you get passed from MultipleSubsetRows method in multipleSubsets dialog
                // Spreadsheet, condition text and row state all go by ref; only the returned
                // condition text is used afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref obj, ref newSelectionCondition, ref multipleRowsState);

                // A null or empty result sets XIntervalMultipleSubsets to null rather than storing
                // empty text; ExecuteModelBase then sends no X subsets. A non-empty result creates
                // the condition object on first use.
                if (newSelectionCondition != null && ((string)newSelectionCondition != ""))
                {
                    if (currentParameters.Specifications.XIntervalMultipleSubsets == null)
                    {
                        currentParameters.Specifications.XIntervalMultipleSubsets = new MultipleSubsetCondition();
                    }
                    currentParameters.Specifications.XIntervalMultipleSubsets.TextFileString = (string)newSelectionCondition;
                }
                else
                {
                    currentParameters.Specifications.XIntervalMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Y counterpart of the handler above: same structure check, same dialog, but it reads and
        /// writes YIntervalMultipleSubsets.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, System.EventArgs e) // GraphsCommonSpecifications.MultipleSubsetSelectionDialog
        {
            AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D currentParameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;
            bool SpreadsheetChanged = false;
            InputSpreadsheet InputSpreadsheetTempVal;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    InputSpreadsheetTempVal = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out SpreadsheetChanged);
                }
                catch (Exception)
                {
                    InputSpreadsheetTempVal = null;
                }
                if (InputSpreadsheetTempVal == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                object newSelectionCondition = "";
                if (currentParameters.Specifications.YIntervalMultipleSubsets != null)
                {
                    newSelectionCondition = currentParameters.Specifications.YIntervalMultipleSubsets.TextFileString;
                }
                object obj = InputSpreadsheetTempVal;
                object multipleRowsState = ""; //this is what you get passed from MultipleSubsetRows method in multipleSubsets dialog
                SupportFunctions.MultSubsetDataMinerNode(ref obj, ref newSelectionCondition, ref multipleRowsState);

                // As for X: an empty result removes the Y condition object, and a non-empty one
                // creates it if needed.
                if (newSelectionCondition != null && ((string)newSelectionCondition != ""))
                {
                    if (currentParameters.Specifications.YIntervalMultipleSubsets == null)
                    {
                        currentParameters.Specifications.YIntervalMultipleSubsets = new MultipleSubsetCondition();
                    }
                    currentParameters.Specifications.YIntervalMultipleSubsets.TextFileString = (string)newSelectionCondition;
                }
                else
                {
                    currentParameters.Specifications.YIntervalMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user pick category codes of the X variable in the host codes dialog. The result
        /// is stored in FirstVariableCode, which ExecuteModelBase sends when X uses codes.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, System.EventArgs e)
        {
            var parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;
            bool SpreadsheetChanged = default(bool);
            InputSpreadsheet InputSpreadsheetTempVal = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out SpreadsheetChanged);

            // The stored code text seeds the dialog and receives the edit; the trailing example
            // shows the range-and-single-value format.
            string selectedCodes = parameters.Specifications.FirstVariableCode; // "1..3 5 9..11";

            var window = FindParent<Window>((FrameworkElement)sender);
            IntPtr ptr = new WindowInteropHelper(window).Handle;
            int[] variableIndexArray, occurrenceArray;
            try
            {
                // Only the first index is kept, so a variable string naming several variables
                // offers the codes of the first one only; an empty result throws, which the catch
                // turns into a message.
                int[] indexes = VariablesStringToIntegerArray(parameters.Specifications.FirstVariableString);
                variableIndexArray = ((indexes != null) && (indexes.Length > 0)) ? new[] { indexes[0] } : null;
                
                if (variableIndexArray == null || variableIndexArray.Length == 0) throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                // Any failure here, a parse error or the not-selected case, shows one message of
                // the general invalid-selection text and the exception text, and no dialog opens.
                var messageString = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(window, messageString);
                return;
            }

            SupportFunctions.Populate(new int[variableIndexArray.Length], 2);
            // One entry per selected variable, here one, each filled with 500 and passed to the
            // dialog.
            occurrenceArray = new int[variableIndexArray.Length];
            SupportFunctions.Populate(occurrenceArray, 500);

            // On OK the edited code text replaces the stored one; on cancel the previous codes
            // stay.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, ptr.ToInt32(), Resource.ID_CATEGORYCODES_TITLE, (short)0,
                    variableIndexArray, 1, occurrenceArray, int.MinValue, int.MaxValue, ref selectedCodes))
            {
                parameters.Specifications.FirstVariableCode = selectedCodes;
            }
        }
        /// <summary>
        /// Y counterpart: reads SecondVariableString, keeps its first index and stores the picked
        /// codes in SecondVariableCode.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, System.EventArgs e)
        {
            var parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;
            bool SpreadsheetChanged = default(bool);
            InputSpreadsheet InputSpreadsheetTempVal = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out SpreadsheetChanged);

            string selectedCodes = parameters.Specifications.SecondVariableCode; // "1..3 5 9..11";

            var window = FindParent<Window>((FrameworkElement)sender);
            IntPtr ptr = new WindowInteropHelper(window).Handle;
            int[] variableIndexArray, occurrenceArray;
            try
            {
                int[] indexes = VariablesStringToIntegerArray(parameters.Specifications.SecondVariableString);
                variableIndexArray = ((indexes != null) && (indexes.Length > 0)) ? new[] { indexes[0] } : null;
                
                if (variableIndexArray == null || variableIndexArray.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                var messageString = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(window, messageString);
                return;
            }

            SupportFunctions.Populate(new int[variableIndexArray.Length], 2);
            occurrenceArray = new int[variableIndexArray.Length];
            SupportFunctions.Populate(occurrenceArray, 500);

            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, ptr.ToInt32(), Resource.ID_CATEGORYCODES_TITLE, (short)0,
                    variableIndexArray, 1, occurrenceArray, int.MinValue, int.MaxValue, ref selectedCodes))
            {
                parameters.Specifications.SecondVariableCode = selectedCodes;
            }
        }
        /// <summary>
        /// OK handler of the X boundary dialog. It checks either the min/max range or the free list
        /// of values. It closes the dialog as accepted only when the check passes; on any error it
        /// shows a message and leaves the dialog open.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, System.EventArgs e)
        {
            var boundaries = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;

            string strBoundaries = boundaries.Specifications.BoundaryText;

            // Range mode only rejects a minimum above the maximum; equal values pass, and the
            // interval is not checked here.
            if (boundaries.Specifications.SpecifyBoundaryRange)
            {
                if (boundaries.Specifications.BoundaryMin > boundaries.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(strBoundaries))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // check the formatting of the boundary
                strBoundaries = strBoundaries.Replace("\n", " ").Replace("\r", " ");
                // Splitting on single spaces yields empty entries for runs of spaces, and the loop
                // below skips them; line breaks were read as spaces first, so "1\n2" is read as
                // two values.
                string[] strValues = strBoundaries.Split(' ');
                // dValBef holds the last accepted value; bFirst keeps the first value from being
                // compared with the initial 0.0, so a list starting at -5 is not rejected.
                double dVal = 0.0;
                double dValBef = 0.0;
                bool bFirst = true;

                // Clean up the idiotically formatted boundaries
                strBoundaries = strBoundaries.Trim();

                // For each boundary in the list...
                foreach (string strVal in strValues)
                {
                    // If the string contains data...
                    if (!String.IsNullOrEmpty(strVal))
                    {
                        // Check if we have a valid number
                        // The pattern lets a sign, digits, a point and an exponent through
                        // piece by piece, so Double.TryParse is what rejects leftovers such as "+",
                        // "." or "E" alone; it parses with the current culture.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strVal, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(strVal, out dVal))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        // Check if the boundary are in the right order
                        if ((dVal < dValBef) && (!bFirst))
                        {
                            // Only a strictly smaller value is rejected, so "1 2 2 3" passes while
                            // "1 3 2" fails at the 2.
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        dValBef = dVal;
                        bFirst = false;
                    }
                }
                // The stored text has line breaks turned into spaces and its ends trimmed: "1\r\n2
                // " becomes "1  2", which ExecuteModelBase sends as the X boundary text.
                boundaries.Specifications.BoundaryText = strBoundaries;
            }
            
            
            // Reached in range mode or after the whole list passed; setting DialogResult to true
            // makes ShowDialog in the opener return true.
            var window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// Opens the X boundary dialog bound to the same parameters object, so its fields edit that
        /// copy directly; the OK handler above validates and closes it.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, System.EventArgs e)
        {
            var parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;

            var window = new HistogramBoundary() { DataContext = parameters, Owner = FindParent<Window>((FrameworkElement)sender) };
            window.ShowDialog(HWNDParent, this);
        }
        
        /// <summary>
        /// Y counterpart of the boundary OK handler: same checks, applied to the Y range fields and
        /// YBoundaryText.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, System.EventArgs e)
        {
            var boundaries = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;

            string strBoundaries = boundaries.Specifications.YBoundaryText;

            if (boundaries.Specifications.YSpecifyBoundaryRange)
            {
                if (boundaries.Specifications.YBoundaryMin > boundaries.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(strBoundaries))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // check the formatting of the boundary
                strBoundaries = strBoundaries.Replace("\n", " ").Replace("\r", " ");
                // As for X, line breaks were read as spaces, and the empty entries that runs of
                // spaces produce are skipped below.
                string[] strValues = strBoundaries.Split(' ');
                double dVal = 0.0;
                double dValBef = 0.0;
                bool bFirst = true;

                // Clean up the idiotically formatted boundaries
                strBoundaries = strBoundaries.Trim();

                // For each boundary in the list...
                foreach (string strVal in strValues)
                {
                    // If the string contains data...
                    if (!String.IsNullOrEmpty(strVal))
                    {
                        // Check if we have a valid number
                        if (!System.Text.RegularExpressions.Regex.IsMatch(strVal, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(strVal, out dVal))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        // Check if the boundary are in the right order
                        if ((dVal < dValBef) && (!bFirst))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        dValBef = dVal;
                        bFirst = false;
                    }
                }
                // Same normalisation as X: line breaks as spaces, ends trimmed.
                boundaries.Specifications.YBoundaryText = strBoundaries;
            }
            
            
            var window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }
        
        /// <summary>
        /// Opens the Y boundary dialog on the same parameters object; the Y OK handler above closes
        /// it.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, System.EventArgs e)
        {
            var parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)((ViewModelEventArgs)e).Parameters;

            var window = new YHistogramBoundary() { DataContext = parameters, Owner = FindParent<Window>((FrameworkElement)sender) };
            window.ShowDialog(HWNDParent, this);
        }
        
        /// <summary>
        /// Picks case-label variables in the host one-list dialog. It loops until a non-null
        /// selection or cancel, and stores the choice as variable names.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            // This handler casts the event parameters to BarColumnPlots2D, so it works only when
            // the event carries that type.
            AlreRen.DataMinerNodes.ViewModel.BarColumnPlots2D currentParameters = (AlreRen.DataMinerNodes.ViewModel.BarColumnPlots2D)((ViewModelEventArgs)e).Parameters;

            bool SpreadsheetChanged = false;
            InputSpreadsheet InputSpreadsheetTempVal;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    InputSpreadsheetTempVal = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out SpreadsheetChanged);
                }
                catch (Exception)
                {
                    InputSpreadsheetTempVal = null;
                }

                if (InputSpreadsheetTempVal == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int NumberOfVariables = InputSpreadsheetTempVal.NumberOfVariables;

                object varNamesObj = currentParameters.Specifications.CaseLabelVariableList;

                IntPtr ptr = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // A true return means OK; a false return (cancel) leaves the stored list
                // unchanged.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, ptr.ToInt32(), (short)SelectionType.IncludeOnlySelectedVariables, null,
                        Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref varNamesObj))
                {
                    // An OK with nothing selected shows the dialog again.
                    if (varNamesObj == null)
                    {
                        continue;
                    }
                    else
                    {
                        // The dialog returns variable indexes; they are turned into names against
                        // the input structure before being stored.
                        int[] variablesArray = SupportFunctions.ConvertToArray<int>(varNamesObj);
                        int nVarSelected = variablesArray.Length;

                        currentParameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(variablesArray, InputSpreadsheetTempVal, 0);
                        break;
                    }
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Runs the main settings dialog on a copy. Commands are wired to this node so the dialog's
        /// buttons reach the handlers above. On cancel the copy is dropped and the node is
        /// unchanged. On OK the copy replaces Parameters and both flags report a change.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Working on a copy means edits made through the sub-dialogs are discarded together
            // with it if the main dialog is cancelled.
            var parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)Parameters.CreateCopy();
            parameters.WireCommands(this);

            var dialog = new AlreRen.DataMinerNodes.View.BivariateHistograms3D();
            dialog.DataContext = parameters;

            var result = dialog.ShowDialog(HWNDParent, this);
            if (result == true)
            {
                // The settings are taken back from DataContext, so whatever object the dialog ends
                // with becomes the node's settings.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.BivariateHistograms3D)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Creates the 3D histogram analysis on the input and sets its X and Y intervals from the
        /// settings. It applies the shared options and adds the graphs to the result documents.
        /// </summary>
        public override void ExecuteModelBase(
            IDMNodeHelper DataMiner, 
            DataMinerNode pThisNode, 
            object inputDescriptorArray, 
            StaDocCollection pResultsDocs, 
            out InputDescriptor ppOutputData)
        {
            // The node adds graphs to the results and produces no output data, so the out value
            // stays null.
            ppOutputData = null;

            // A non-array input returns with no results; single-dimension arrays such as object[]
            // have Array as their base type and pass.
            if (inputDescriptorArray == null || !(inputDescriptorArray.GetType().BaseType == typeof(Array))) return;

            InputDescriptor inputDescriptor = null;
            // Only an array of exactly one element supplies a descriptor; with any other length
            // inputDescriptor stays null and the analysis is created with null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads at the lower bound, so arrays that do not start at index 0 also work.
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            var pStatistica = pThisNode.Application;
            Analysis pAnalysis = pStatistica.Analysis(Histogram3DAnalysisID, inputDescriptor);
            Histogram3D Dialog = (Histogram3D)pAnalysis.Dialog;

            // Each variable string gets one trailing space before it is set, e.g. "3" becomes "3
            // ".
            string StrXYZVars = string.Format("{0} ", this.Parameters.Specifications.FirstVariableString);
            string StrXYZVars2 = string.Format("{0} ", this.Parameters.Specifications.SecondVariableString);

            // This autmatically removes whitespace from both variable names spec and variables names
            CaseWeight(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, (bool)Parameters.Specifications.UsePreviousVariableSelection);
            // Case selection, does not clean up whitespace like legacy DataMiner
            SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, (bool)Parameters.Specifications.UsePreviousVariableSelection);

            // Variables are set after the weight and selection conditions have been applied to the
            // analysis.
            Dialog.IntervalsX.Variable = StrXYZVars;
            Dialog.IntervalsY.Variable = StrXYZVars2;

            // new statements for 3D histograms
            Dialog.DisplayTotalCount = Parameters.Specifications.TotalCount;
            Dialog.DisplayChiSquare = Parameters.Specifications.ChiSquare;

            // X Interval Histogram
            Dialog.IntervalsX.EnableCategory = true;
            // The auto flag is set first. The category blocks below are not exclusive: each true
            // flag overwrites CategoryType, so with several set the last one wins, in the order
            // integer, unique, categories, boundaries, codes, subsets.
            if (Parameters.Specifications.HistIntervalAuto) { Dialog.IntervalsX.AutoCategory = true; } else { Dialog.IntervalsX.AutoCategory = false; }
            //unique integer values
            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.IntegerValue;
                if (Parameters.Specifications.HistIntervalAuto) { Dialog.IntervalsX.AutoCategory = true; } else { Dialog.IntervalsX.AutoCategory = false; }
            }
            //unique values
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.UniqueValue;

                // With more than one sort flag true, Descending beats Ascending beats Unsorted;
                // with none true the analysis default stays.
                if (Parameters.Specifications.XUnsorted) Dialog.IntervalsX.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                if (Parameters.Specifications.XAsc) Dialog.IntervalsX.CatUniqueSort = CatUniqueSortOrder.Ascending;
                if (Parameters.Specifications.XDesc) Dialog.IntervalsX.CatUniqueSort = CatUniqueSortOrder.Descending;
            }
            //category values
            if (Parameters.Specifications.XIntervalsCategories)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.Category;
                // The category values go to the analysis exactly as stored in the settings.
                Dialog.IntervalsX.set_Categories(Parameters.Specifications.XCategories);
            }
            //boundaries
            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.Boundaries;

                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double dBoundaryMin, dBoundaryInterval, dBoundaryMax;
                    dBoundaryMin = Parameters.Specifications.BoundaryMin;
                    dBoundaryInterval = Parameters.Specifications.BoundaryInterval;
                    dBoundaryMax = Parameters.Specifications.BoundaryMax;

                    // Range mode sends "min/interval/max" formatted with the current culture, e.g.
                    // 0, 5 and 50 give "0/5/50".
                    string strBoundary = String.Format("{0}/{1}/{2}", dBoundaryMin, dBoundaryInterval, dBoundaryMax);
                    Dialog.IntervalsX.Boundary = strBoundary;
                }
                else {
                    // List mode sends the text stored by the boundary OK handler.
                    Dialog.IntervalsX.Boundary = Parameters.Specifications.BoundaryText;
                }

                // Index 0 selects lower-boundary definition; any other index selects upper.
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0) { Dialog.IntervalsX.BoundaryDefinition = TypeBoundaryDef.LowerBoundary; } else { Dialog.IntervalsX.BoundaryDefinition = TypeBoundaryDef.UpperBoundary; }

            }
            //codes
            if (Parameters.Specifications.XIntervalsCodes)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.Code;
                // Code text as returned by the codes dialog.
                Dialog.IntervalsX.Codes = Parameters.Specifications.FirstVariableCode;
            }
            //conditions
            if (Parameters.Specifications.XIntervalsSubsets)
            {
                Dialog.IntervalsX.CategoryType = TypeOfCategory.Subset;
                // With no condition object, or no conditions inside it, the subset type is set but
                // no subset entries are sent.
                if (Parameters.Specifications.XIntervalMultipleSubsets != null && Parameters.Specifications.XIntervalMultipleSubsets.Conditions != null)
                {
                    // The index advances for every element, so slots keep the array positions; an
                    // element of another type leaves its slot unset, e.g. Condition, other, Cases
                    // fills slots 0 and 2.
                    int index = 0;
                    foreach (SubsetSelectionCondition con in Parameters.Specifications.XIntervalMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (con.Type == TypeOfSubset.Condition || con.Type == TypeOfSubset.ConditionSubsample)
                        {
                            Dialog.IntervalsX.set_MultipleSubsetsType(index, con.Type);
                            Dialog.IntervalsX.set_MultipleSubsets(index, con.ConditionInPlainString);
                        }
                        else if (con.Type == TypeOfSubset.Cases || con.Type == TypeOfSubset.CasesSubsample)
                        {
                            Dialog.IntervalsX.set_MultipleSubsetsType(index, con.Type);
                            Dialog.IntervalsX.set_MultipleSubsets(index, con.CaseNumberInPlainString);
                        }
                        index++;
                    }
                }
            }

            // Y Interval histogram
            Dialog.IntervalsY.EnableCategory = true;
            // Y axis follows the same sequence as X: auto flag first, then each true flag
            // overwrites the category type, the last one winning.
            if (Parameters.Specifications.YHistIntervalAuto) { Dialog.IntervalsY.AutoCategory = true; } else { Dialog.IntervalsY.AutoCategory = false; }
            
            //unique integer values
            if (Parameters.Specifications.YIntervalsIntegerMode)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.IntegerValue;
                if (Parameters.Specifications.YHistIntervalAuto) { Dialog.IntervalsY.AutoCategory = true; } else { Dialog.IntervalsY.AutoCategory = false; }
            }
            //unique values
            if (Parameters.Specifications.YIntervalsUniqueValues)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.UniqueValue;

                // Same precedence as X: Descending beats Ascending beats Unsorted.
                if (Parameters.Specifications.YUnsorted) Dialog.IntervalsY.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                if (Parameters.Specifications.YAsc) Dialog.IntervalsY.CatUniqueSort = CatUniqueSortOrder.Ascending;
                if (Parameters.Specifications.YDesc) Dialog.IntervalsY.CatUniqueSort = CatUniqueSortOrder.Descending;
            }
            //category values
            if (Parameters.Specifications.YIntervalsCategories)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.Category;
                Dialog.IntervalsY.set_Categories(Parameters.Specifications.YCategories);
            }
            //boundaries
            if (Parameters.Specifications.YIntervalsBoundaries)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.Boundaries;

                if (Parameters.Specifications.YSpecifyBoundaryRange)
                {
                    double dBoundaryMin, dBoundaryInterval, dBoundaryMax;
                    dBoundaryMin = Parameters.Specifications.YBoundaryMin;
                    dBoundaryInterval = Parameters.Specifications.YBoundaryInterval;
                    dBoundaryMax = Parameters.Specifications.YBoundaryMax;

                    // Same "min/interval/max" form as X, built from the Y range fields.
                    string strBoundary = String.Format("{0}/{1}/{2}", dBoundaryMin, dBoundaryInterval, dBoundaryMax);
                    Dialog.IntervalsY.Boundary = strBoundary;
                }
                else {
                    Dialog.IntervalsY.Boundary = Parameters.Specifications.YBoundaryText;
                }

                if (Parameters.Specifications.YBoundariesDefinitionIndex == 0) { Dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LowerBoundary; } else { Dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.UpperBoundary; }

            }
            //codes
            if (Parameters.Specifications.YIntervalsCodes)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.Code;
                Dialog.IntervalsY.Codes = Parameters.Specifications.SecondVariableCode;
            }
            //conditions
            if (Parameters.Specifications.YIntervalsSubsets)
            {
                Dialog.IntervalsY.CategoryType = TypeOfCategory.Subset;
                // Same rules as X: no entries without conditions, and slot numbers follow array
                // positions.
                if (Parameters.Specifications.YIntervalMultipleSubsets != null && Parameters.Specifications.YIntervalMultipleSubsets.Conditions != null)
                {
                    int index = 0;
                    foreach (SubsetSelectionCondition con in Parameters.Specifications.YIntervalMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (con.Type == TypeOfSubset.Condition || con.Type == TypeOfSubset.ConditionSubsample)
                        {
                            Dialog.IntervalsY.set_MultipleSubsetsType(index, con.Type);
                            Dialog.IntervalsY.set_MultipleSubsets(index, con.ConditionInPlainString);
                        }
                        else if (con.Type == TypeOfSubset.Cases || con.Type == TypeOfSubset.CasesSubsample)
                        {
                            Dialog.IntervalsY.set_MultipleSubsetsType(index, con.Type);
                            Dialog.IntervalsY.set_MultipleSubsets(index, con.CaseNumberInPlainString);
                        }
                        index++;
                    }
                }
            }

            // The shared options are applied after the interval settings; each helper reads
            // Parameters.Specifications.
            GraphicsCommon(Dialog);
            AxisWithOrderTypeAdvanced(Dialog);
            ProgressBar(Dialog);
            RandomSampling(Dialog);

            // The analysis graphs are the node's only product.
            pResultsDocs.Add(Dialog.Graphs);

            // KeepAlive keeps the analysis reachable until the graphs are added; the forced
            // collection and finalizer wait then let unreachable objects, COM wrappers included,
            // be finalized before the method returns.
            System.GC.KeepAlive(pAnalysis);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        private void ProgressBar(Histogram3D Dialog)
        {
            // Index 0 turns the progress bar on; any other index turns it off.
            Dialog.Options.DisplayProgressBar = Parameters.Specifications.DisplayProgressBarIndex == 0;
        }

        /// <summary>
        /// Styles, title, footnote, title position and text labels, as the other graph nodes set
        /// them. The footnote text is sent only when the footnote is on.
        /// </summary>
        private void GraphicsCommon(Histogram3D Dialog)
        {
            Dialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            Dialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            // The title text is always sent; whether the default title shows is set separately.
            Dialog.Options.Title = Parameters.Specifications.DisplayTitleText;
            Dialog.Options.DisplayDefaultTitle = Parameters.Specifications.HistDisplayDefaultTitle;
            Dialog.Options.DisplayDefaultFootnote = Parameters.Specifications.HistDisplayFootnote;
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                Dialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            // The four title positions follow the list order; any other index keeps the default.
            if (Parameters.Specifications.TitleLocationIndex >= 0 && Parameters.Specifications.TitleLocationIndex <= 3)
            {
                // The index is cast straight to the enum, so the list order must match the enum
                // order.
                Dialog.Options.TitlePosition = (PositionOfTitle)Parameters.Specifications.TitleLocationIndex;
            }
            Dialog.Options.DisplayTextValuesAsAxisValues = Parameters.Specifications.HistDisplayTextLabels;
        }

        /// <summary>
        /// X and Y take their scale type from the settings and the Z axes stay linear; coordinate
        /// system, X/Y axis position, fit expression, polynomial order and log base follow their
        /// list indexes. An index outside its list leaves that option at the analysis default.
        /// </summary>
        private void AxisWithOrderTypeAdvanced(Histogram3D Dialog)
        {
            Dialog.Options.set_AxisType(ScaleAxis.XAxis, Parameters.Specifications.AxisTypesX);
            Dialog.Options.set_AxisType(ScaleAxis.YAxis, Parameters.Specifications.AxisTypesY);
            Dialog.Options.set_AxisType((ScaleAxis)2, (ScaleType)0);
            Dialog.Options.set_AxisType((ScaleAxis)3, (ScaleType)0);

            // Each list index is cast directly to its enum, so the list order must match the enum
            // order, e.g. index 1 becomes enum value 1.
            int listIndex = Parameters.Specifications.CoordinateSystemIndex;
            if (listIndex == 0 || listIndex == 1)
                Dialog.Options.CoordinateSystem = (PlotCoordinate)listIndex;
            listIndex = Parameters.Specifications.XYAxisPositionIndex;
            if (listIndex == 0 || listIndex == 1)
                Dialog.Options.XYAxisPosition = (PlotOrientation)listIndex;
            listIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            if (listIndex >= 0 && listIndex <= 2)
                Dialog.Options.DisplayFitExpressionInTitle = (FitExpressionOption)listIndex;
            listIndex = Parameters.Specifications.PolynomialOrderIndex;
            if (listIndex >= 0 && listIndex <= 3)
                Dialog.Options.PolynomialOrder = (PolynomialOrderType)listIndex;
            listIndex = Parameters.Specifications.LogBaseIndex;
            if (listIndex == 0 || listIndex == 1)
                Dialog.Options.LogBase = (LogOption)listIndex;
        }

        /// <summary>
        /// With sampling on, the approximate-number flag chooses between a case count and a
        /// percentage, as the other graph nodes name them; only the matching size is sent.
        /// </summary>
        private void RandomSampling(Histogram3D Dialog)
        {
            // The flag is always sent, so turning sampling off reaches the analysis; the method
            // and size are sent only when sampling is on.
            Dialog.Options.RandomSampling = Parameters.Specifications.HistSamplingEnable;
            if (Parameters.Specifications.HistSamplingEnable)
            {
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    Dialog.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximateNumberOfCases;
                    Dialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    Dialog.Options.RandomSamplingMethod = MethodOfSubSampling.PercentOfAllCases;
                    Dialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
        }
    }
}
