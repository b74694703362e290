/*
 * Acts as the model of a COM-visible Data Miner node that draws categorized box plots through the
 * STATISTICA analysis library. Edit shows the settings dialog on a copy of Parameters, and the
 * public handlers open the variable, code, multiple-subset and boundary sub-dialogs, storing what
 * the user picks in that parameters object's Specifications. ExecuteModelBase later reads the
 * accepted Parameters, creates a categorized box plot analysis on the single input dataset, maps
 * each specification flag and index onto the analysis, and adds the resulting graphs to the
 * results collection. Three category slots line up across the handlers and execution: the
 * unprefixed/V settings with the second variable drive Intervals, the X settings with the third
 * variable drive CategoryOne, and the Y settings with the fourth variable drive CategoryTwo.
 * Handlers and execution share ThisNodePtr, HWNDParent and the base field behind Parameters.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Class representing model for the node: "CategorizedBoxPlots"
    /// </summary>
    #region ComAttributes

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a43c-3d45-11d4-9ff4-00c04fa0d540")]
    #endregion
    public class CategorizedBoxPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, ICategorizedBoxPlots2DModel
    {
        #region Properties

        /// <summary>
        /// Typed view of the base field _Parameters; the getter uses an explicit cast, so a
        /// non-null value of another type throws InvalidCastException, while null passes through as
        /// null.
        /// </summary>
        private ViewModel.CategorizedBoxPlots2D Parameters
        {
            get { return (ViewModel.CategorizedBoxPlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Creates a new instance of the node's definition.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a separate new instance, so callers never get the object
                // currently held in Parameters.
                return new ViewModel.CategorizedBoxPlots2D();
            }
        }

        /// <summary>
        /// Gets the node placement type.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                // Places this node among analysis nodes rather than data or output nodes.
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Gets GUID of this class.
        /// </summary>
        public string CLSID
        {
            get
            {
                // Same GUID as the Guid attribute on the class, written here in braced form; the
                // two literals have to change together.
                return "{c9e2a43c-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when user clicks button 'Variables'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The handler accepts two shapes of e.Parameters: the specification object itself, or
            // a parameters object that exposes it through a property named Specifications.
            ViewModel.CategorizedBoxPlots2DSpec specifications;
            // IsSubclassOf is false when the type equals GraphsCommonSpecifications itself, so
            // only derived types take the direct cast; everything else goes through the reflection
            // lookup below.
            if (e.Parameters.GetType().IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                specifications = (ViewModel.CategorizedBoxPlots2DSpec)e.Parameters;
            }
            else
            {
                // Reads the Specifications property by name through reflection and casts the
                // result to the box-plot specification type.
                specifications = (ViewModel.CategorizedBoxPlots2DSpec)(e.Parameters.GetType()).GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            var useCurrentValues = false;

            // The variable dialog needs the structure of the first input, so with no connected
            // data source the handler only shows an error.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSp = null;

                // Any exception from the structure lookup is swallowed so that every failure ends
                // in the single null check and error message below.
                try
                {
                    inputSp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out useCurrentValues);
                }
                catch (Exception)
                {
                }

                if (inputSp == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Number of variables in the input dataset; it is passed as the third count for
                // the first selection list.
                int parentVarCount = inputSp.NumberOfVariables;
                // The native handle of the WPF window holding the clicked control becomes the
                // owner of the native selection dialog.
                var windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The four current selections are boxed into object variables because the dialog
                // takes them by ref; it opens showing them and writes the user's choice back.
                object firstVariableSelection = specifications.FirstVariableString; // dependent variable
                object secondVariableSelection = specifications.SecondVariableString; // region variable
                object thirdVariableSelection = specifications.ThirdVariableString;
                object fourthVariableSelection = specifications.FourthVariableString;

                // The dialog is reopened until both the first and third lists name at least one
                // variable; the second and fourth lists may stay empty.
                do
                {
                    // VarSelDialog4 returns false when the user cancels, and the handler then
                    // returns before anything is written, so the stored selections stay as they
                    // were.
                    if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)windowHandle, FLAGFOR_VARIABLE_DIALOG, true, null,
                        Resource.ID_SELECT_CATEGORIZEDBOXPLOTSVARS,
                        Resource.ID_DEPENDENTVARS_TITLE, 2, 1, parentVarCount, ref firstVariableSelection,
                        Resource.ID_GROUPINGVAR_TITLE, 1, 0, 1, ref secondVariableSelection,
                        Resource.ID_XCATEGORYVAR, 1, 1, 1, ref thirdVariableSelection,
                        Resource.ID_YCATEGORYVAR, 1, 0, 1, ref fourthVariableSelection))

                    {
                        return;
                    }
                }
                while (NumberOfVariablesSpecifiedBy(firstVariableSelection) <= 0 || NumberOfVariablesSpecifiedBy(thirdVariableSelection) <= 0);

                // Runs only after an accepted selection and before the four strings are replaced.
                specifications.ResetDisplayOnVariableSelection();
                // The as-casts store null for any selection the dialog returned as a non-string
                // value, which clears that slot.
                specifications.FirstVariableString = firstVariableSelection as string;
                specifications.SecondVariableString = secondVariableSelection as string;
                specifications.ThirdVariableString = thirdVariableSelection as string;
                specifications.FourthVariableString = fourthVariableSelection as string;
            }
            else
            {
                // No input data source is connected, so there is no structure to select from.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // The cast requires e to be a ViewModelEventArgs whose Parameters is the whole
            // box-plot parameters object; anything else throws InvalidCastException.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Like the variable dialog, the subset dialog needs the input structure, so nothing
            // opens without a connected data source.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSp = null;

                // Failures are swallowed here and reported once through the null check below.
                try
                {
                    inputSp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out useCurrentValues);
                }
                catch (Exception)
                {
                }

                if (inputSp == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The dialog is seeded with the stored condition text, or with an empty string
                // when no X subset condition exists yet.
                object pVar = "";
                if (parameters.Specifications.XMultipleSubsets != null)
                    pVar = parameters.Specifications.XMultipleSubsets.TextFileString;

                // The spreadsheet is boxed into an object so it can be passed by ref to the subset
                // dialog.
                var obj = (object)inputSp;
                object DialogText = "";
                // The dialog reads pVar as its starting text and replaces it with the edited text;
                // DialogText is also passed by ref.
                SupportFunctions.MultSubsetDataMinerNode(ref obj, ref pVar, ref DialogText);

                // A non-empty result is stored, creating the condition object on first use; a null
                // or empty result sets XMultipleSubsets to null, which ExecuteModelBase reads as
                // no X subsets.
                if (pVar != null && (string)pVar != "")
                {
                    if (parameters.Specifications.XMultipleSubsets == null)
                        parameters.Specifications.XMultipleSubsets = new MultipleSubsetCondition();

                    parameters.Specifications.XMultipleSubsets.TextFileString = (string)pVar;
                }
                else
                {
                    parameters.Specifications.XMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Same flow as the X subset handler, but it reads and writes YMultipleSubsets, which
            // feeds CategoryTwo during execution.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Without a connected data source there is no structure to pass to the dialog.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSp = null;

                try
                {
                    inputSp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out useCurrentValues);
                }
                catch (Exception)
                {
                }

                if (inputSp == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Seeded from the stored Y condition text, or an empty string when none exists.
                object pVar = "";
                if (parameters.Specifications.YMultipleSubsets != null)
                    pVar = parameters.Specifications.YMultipleSubsets.TextFileString;

                var obj = (object)inputSp;
                object DialogText = "";
                // pVar comes back holding the edited condition text.
                SupportFunctions.MultSubsetDataMinerNode(ref obj, ref pVar, ref DialogText);

                // Empty or null text removes the Y condition object; any other text is stored,
                // creating the object first when needed.
                if (pVar != null && (string)pVar != "")
                {
                    if (parameters.Specifications.YMultipleSubsets == null)
                        parameters.Specifications.YMultipleSubsets = new MultipleSubsetCondition();

                    parameters.Specifications.YMultipleSubsets.TextFileString = (string)pVar;
                }
                else
                {
                    parameters.Specifications.YMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Same flow as the X subset handler, but it reads and writes VMultipleSubsets, which
            // feeds the Intervals grouping during execution.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Without a connected data source there is no structure to pass to the dialog.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSp = null;

                try
                {
                    inputSp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out useCurrentValues);
                }
                catch (Exception)
                {
                }

                if (inputSp == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Seeded from the stored V condition text, or an empty string when none exists.
                object pVar = "";
                if (parameters.Specifications.VMultipleSubsets != null)
                    pVar = parameters.Specifications.VMultipleSubsets.TextFileString;

                var obj = (object)inputSp;
                object DialogText = "";
                // pVar comes back holding the edited condition text.
                SupportFunctions.MultSubsetDataMinerNode(ref obj, ref pVar, ref DialogText);

                // Empty or null text removes the V condition object; any other text is stored,
                // creating the object first when needed.
                if (pVar != null && (string)pVar != "")
                {
                    if (parameters.Specifications.VMultipleSubsets == null)
                        parameters.Specifications.VMultipleSubsets = new MultipleSubsetCondition();

                    parameters.Specifications.VMultipleSubsets.TextFileString = (string)pVar;
                }
                else
                {
                    parameters.Specifications.VMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            // Edits ThirdVariableCode, the code list that ExecuteModelBase passes to CategoryOne
            // when X codes mode is on.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Unlike the variable and subset handlers, this lookup is not inside a try block, so
            // an exception from it leaves the handler.
            var inputSp = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out useCurrentValues);

            // The stored codes, possibly null, seed the dialog and are replaced only when the user
            // accepts.
            var currentCodes = parameters.Specifications.ThirdVariableCode; // if any

            var window = FindParent<Window>((FrameworkElement)sender);

            // The native handle of the WPF window holding the clicked control becomes the owner of
            // the codes dialog.
            var hwnd = new WindowInteropHelper(window).Handle;

            int[] variables;
            int[] Pairs;

            try
            {
                // Only the first variable index is kept; for example, if ThirdVariableString
                // yields {4, 7}, variables becomes {4}.
                var variableIndexes = VariablesStringToIntegerArray(parameters.Specifications.ThirdVariableString);
                variables = variableIndexes != null && variableIndexes.Length > 0 ? new [] { variableIndexes[0] } : null;

                // An empty or missing selection is turned into an exception so it shares the catch
                // below with any parse failure of the variable string.
                if (variables == null || variables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                // The message joins the resource text and the exception message with a line break.
                string messageText = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ex.Message}";
                ShowErrorMessage(window, messageText);
                return;
            }

            SupportFunctions.Populate(new int[variables.Length], 2);

            // Pairs holds one entry per variable passed to the dialog, here always one.
            Pairs = new int[variables.Length];
            SupportFunctions.Populate(Pairs, 500);

            // The codes are stored only when CodesSelectionDialog returns true, so a cancelled
            // dialog keeps the old codes.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, 0, variables, 1, Pairs, int.MinValue, int.MaxValue, ref currentCodes))
            {
                parameters.Specifications.ThirdVariableCode = currentCodes;
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            // Edits FourthVariableCode, the code list that ExecuteModelBase passes to CategoryTwo
            // when Y codes mode is on.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Called outside a try block, so an exception from the lookup leaves the handler.
            var inputSp = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out useCurrentValues);

            // The stored codes, possibly null, seed the dialog.
            var currentCodes = parameters.Specifications.FourthVariableCode; // if any

            var window = FindParent<Window>((FrameworkElement)sender);

            var hwnd = new WindowInteropHelper(window).Handle;

            int[] variables;
            int[] Pairs;

            try
            {
                // Here the whole index array is checked first and narrowed to its first element
                // only after validation, which gives the same single-variable result as the X
                // handler.
                variables = VariablesStringToIntegerArray(parameters.Specifications.FourthVariableString);

                // Missing or empty selections are reported through the catch together with parse
                // failures.
                if (variables == null || variables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                string messageText = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ex.Message}";
                ShowErrorMessage(window, messageText);
                return;
            }

            // Keeps only the first selected variable; for example, {2, 9} becomes {2}.
            variables = new [] { variables[0] };

            SupportFunctions.Populate(new int[variables.Length], 2);

            // One entry per variable, so a single entry here.
            Pairs = new int[variables.Length];
            SupportFunctions.Populate(Pairs, 500);

            // FourthVariableCode is replaced only when the user accepts the dialog.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, 0, variables, 1, Pairs, int.MinValue, int.MaxValue, ref currentCodes))
            {
                parameters.Specifications.FourthVariableCode = currentCodes;
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__VCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            // Edits SecondVariableCode, the code list that ExecuteModelBase passes to the
            // Intervals grouping when V codes mode is on.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var useCurrentValues = false;

            // Called outside a try block, so an exception from the lookup leaves the handler.
            var inputSp = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out useCurrentValues);

            // The stored codes, possibly null, seed the dialog.
            var currentCodes = parameters.Specifications.SecondVariableCode; // if any

            var window = FindParent<Window>((FrameworkElement)sender);

            var hwnd = new WindowInteropHelper(window).Handle;

            int[] variables;
            int[] Pairs;

            try
            {
                // Unlike the X and Y handlers, the full index list is kept, so every variable in
                // SecondVariableString is passed to the dialog.
                variables = VariablesStringToIntegerArray(parameters.Specifications.SecondVariableString);

                // Missing or empty selections are reported through the catch together with parse
                // failures.
                if (variables == null || variables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                string messageText = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ex.Message}";
                ShowErrorMessage(window, messageText);
                return;
            }

            SupportFunctions.Populate(new int[variables.Length], 2);

            // Pairs gets one entry for each grouping variable; for example, two selected variables
            // give an array of length two.
            Pairs = new int[variables.Length];
            SupportFunctions.Populate(Pairs, 500);

            // SecondVariableCode is replaced only when the user accepts the dialog.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, 0, variables, 1, Pairs, int.MinValue, int.MaxValue, ref currentCodes))
            {
                parameters.Specifications.SecondVariableCode = currentCodes;
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            // OK handler of the boundary dialog for the Intervals grouping; it checks the
            // unprefixed Boundary settings that ExecuteModelBase sends to analysis.Intervals.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            string boundaryMinMaxIntervalStr = String.Format("{0} / {1} / {2}",
                parameters.Specifications.BoundaryMin,
                parameters.Specifications.BoundaryInterval,
                parameters.Specifications.BoundaryMax);

            string boundaryText = parameters.Specifications.BoundaryText;

            // In range mode only the order of minimum and maximum is checked; equal values pass,
            // and min 10 with max 5 is rejected while the dialog stays open.
            if (parameters.Specifications.SpecifyBoundaryRange)
            {
                if (parameters.Specifications.BoundaryMin > parameters.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // In list mode at least one character of boundary text is required.
                if (string.IsNullOrEmpty(boundaryText))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks are read as spaces before splitting, so the list is split on single
                // spaces only.
                boundaryText = boundaryText.Replace("\n", " ").Replace("\r", " ");

                // Splitting on single spaces leaves empty entries for repeated spaces; for
                // example, "1  2" splits into "1", "", "2", and the empty entry is skipped below.
                String[] boundaryArray = boundaryText.Split(' ');
                double boundary = 0;
                double previousBoundary = 0;
                bool first = true;

                // The trimmed text is what gets stored; inner spaces, including those that
                // replaced line breaks, stay in place.
                boundaryText = boundaryText.Trim();

                foreach (String boundaryStr in boundaryArray)
                {
                    if (!string.IsNullOrEmpty(boundaryStr))
                    {
                        // Each value must pass both the pattern and double.TryParse; "1.5", "2e5"
                        // and "-.5" pass, "+" matches the pattern but fails the parse, and "1.5e3"
                        // fails the pattern.
                        if (!Regex.IsMatch(boundaryStr, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(boundaryStr, out boundary))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Values must not decrease; equal neighbours pass, while "1 3 2" is
                        // rejected when 2 follows 3, and the first value has nothing to compare
                        // with.
                        if ((boundary < previousBoundary) && (!first))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        previousBoundary = boundary;
                        first = false;
                    }
                }

                // Stored only in list mode; in range mode the text is left as it was.
                parameters.Specifications.BoundaryText = boundaryText;
            }

            // Reached only when validation succeeds, so every error above leaves the boundary
            // dialog open for correction.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                // The dialog is closed with a positive result.
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Opens the Intervals boundary dialog bound to the same parameters object this handler
            // received, so its fields edit that object.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var window = FindParent<Window>((FrameworkElement)sender);

            // Owner ties the new dialog to the window containing the clicked control.
            var boundaryDlg = new HistogramBoundary
            {
                DataContext = parameters,
                Owner = window
            };

            var intPtr = HWNDParent;
            // The dialog's result is not read here; validation and storing happen in the matching
            // OK handler.
            boundaryDlg.ShowDialog(intPtr, this);
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            // OK handler for the CategoryTwo boundary dialog; it applies the same checks as the
            // Intervals version to the Y-prefixed settings.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            string boundaryMinMaxIntervalStr = String.Format("{0} / {1} / {2}",
                parameters.Specifications.YBoundaryMin,
                parameters.Specifications.YBoundaryInterval,
                parameters.Specifications.YBoundaryMax);

            string boundaryText = parameters.Specifications.YBoundaryText;

            // In range mode YBoundaryMin may equal YBoundaryMax but must not exceed it.
            if (parameters.Specifications.YSpecifyBoundaryRange)
            {
                if (parameters.Specifications.YBoundaryMin > parameters.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // List mode needs non-empty text before any parsing.
                if (string.IsNullOrEmpty(boundaryText))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks become spaces, so values on separate lines split like values on one
                // line.
                boundaryText = boundaryText.Replace("\n", " ").Replace("\r", " ");

                // Runs of spaces give empty entries that the loop skips.
                String[] boundaryArray = boundaryText.Split(' ');
                double boundary = 0;
                double previousBoundary = 0;
                bool first = true;

                // Stored text is trimmed only at its ends.
                boundaryText = boundaryText.Trim();

                foreach (String boundaryStr in boundaryArray)
                {
                    if (!string.IsNullOrEmpty(boundaryStr))
                    {
                        // Every entry must match the number pattern and also parse as a double.
                        if (!Regex.IsMatch(boundaryStr, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(boundaryStr, out boundary))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Values must not decrease; a repeated value is accepted.
                        if ((boundary < previousBoundary) && (!first))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        previousBoundary = boundary;
                        first = false;
                    }
                }

                // YBoundaryText is replaced only in list mode.
                parameters.Specifications.YBoundaryText = boundaryText;
            }

            // Any validation error returned earlier and leaves the dialog open.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Opens the CategoryTwo boundary dialog bound to the received parameters object;
            // YHistogramBoundaryOK validates its input.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var window = FindParent<Window>((FrameworkElement)sender);

            // Owner ties the dialog to the window of the clicked control.
            var boundaryDlg = new YHistogramBoundary
            {
                DataContext = parameters,
                Owner = window
            };

            var intPtr = HWNDParent;
            // The returned dialog result is not used here.
            boundaryDlg.ShowDialog(intPtr, this);
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e)
        {
            // OK handler for the CategoryOne boundary dialog; it applies the same checks as the
            // Intervals version to the X-prefixed settings.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            string boundaryMinMaxIntervalStr = String.Format("{0} / {1} / {2}",
                parameters.Specifications.XBoundaryMin,
                parameters.Specifications.XBoundaryInterval,
                parameters.Specifications.XBoundaryMax);

            string boundaryText = parameters.Specifications.XBoundaryText;

            // In range mode XBoundaryMin may equal XBoundaryMax but must not exceed it.
            if (parameters.Specifications.XSpecifyBoundaryRange)
            {
                if (parameters.Specifications.XBoundaryMin > parameters.Specifications.XBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // List mode needs non-empty text before any parsing.
                if (string.IsNullOrEmpty(boundaryText))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks become spaces before the split.
                boundaryText = boundaryText.Replace("\n", " ").Replace("\r", " ");

                // Runs of spaces give empty entries that the loop skips.
                String[] boundaryArray = boundaryText.Split(' ');
                double boundary = 0;
                double previousBoundary = 0;
                bool first = true;

                // Stored text is trimmed only at its ends.
                boundaryText = boundaryText.Trim();

                foreach (String boundaryStr in boundaryArray)
                {
                    if (!string.IsNullOrEmpty(boundaryStr))
                    {
                        // Every entry must match the number pattern and also parse as a double.
                        if (!Regex.IsMatch(boundaryStr, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(boundaryStr, out boundary))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Values must not decrease; a repeated value is accepted.
                        if ((boundary < previousBoundary) && (!first))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        previousBoundary = boundary;
                        first = false;
                    }
                }

                // XBoundaryText is replaced only in list mode.
                parameters.Specifications.XBoundaryText = boundaryText;
            }

            // Any validation error returned earlier and leaves the dialog open.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Opens the CategoryOne boundary dialog bound to the received parameters object;
            // XHistogramBoundaryOK validates its input.
            var parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            var window = FindParent<Window>((FrameworkElement)sender);

            // Owner ties the dialog to the window of the clicked control.
            var boundaryDlg = new XHistogramBoundary
            {
                DataContext = parameters,
                Owner = window
            };

            var intPtr = HWNDParent;
            // The returned dialog result is not used here.
            boundaryDlg.ShowDialog(intPtr, this);
        }

        /// <summary>
        /// Called when user selects the menu item corresponding to the definition
        /// parameter associated with this custom dialog.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Lets the user choose the variable whose contents label cases, used by
            // ExecuteModelBase when CaseLabelTypeIndex is 1.
            ViewModel.CategorizedBoxPlots2D parameters = (ViewModel.CategorizedBoxPlots2D)((ViewModelEventArgs)e).Parameters;

            bool useCurrentValues = false;

            // Without a connected data source there is no structure to choose variables from.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSp = null;

                try
                {
                    // Failures are swallowed and reported once through the null check below.
                    inputSp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out useCurrentValues);
                }
                catch (Exception)
                {
                }

                if (inputSp == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int parentVarCount = inputSp.NumberOfVariables;

                // The stored list seeds the dialog and receives the new selection by ref.
                object currentList = parameters.Specifications.CaseLabelVariableList;
                Window window = FindParent<Window>((FrameworkElement)sender);
                var windowHandle = new WindowInteropHelper(window).Handle;

                // The dialog is reopened while it returns a null selection; a cancel returns at
                // once and keeps the stored list.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowHandle, 1, null,
                            Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1,
                            0, 1, ref currentList))
                    {
                        return;
                    }
                } while (currentList == null);

                // The selection comes back as an object and is converted to an int array of
                // variable indexes.
                int[] variables = SupportFunctions.ConvertToArray<int>(currentList);

                int numVariables = variables.Length;

                // The list is stored as variable names taken from the input structure, not as
                // indexes.
                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(variables, inputSp, 0);

                // When no names result, FirstVariableCode is cleared as well.
                if (parameters.Specifications.CaseLabelVariableList == null)
                {
                    parameters.Specifications.FirstVariableCode = null;
                }
            }
            else
            {
                // Same error as when the structure lookup fails.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Edits the node parameters by the means of the associated custom form (modal dialog).
        /// </summary>
        /// <param name="bChangesMade">If Edit operation conducted without errors, and this parameter is set to <b>true</b>, this indicates that some changes were made to the Properties of the node.</param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Default assignments
            bChangesMade = false;
            // Both flags start false, so a cancelled or failed dialog reports no change.
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves Parameters untouched.
            ViewModel.CategorizedBoxPlots2D tempParams = (ViewModel.CategorizedBoxPlots2D)Parameters.CreateCopy();
            // Runs on the copy before the view opens, and receives this model.
            tempParams.WireCommands(this);

            // The view's DataContext is the copy, so its bindings and command handlers work on the
            // copy.
            View.CategorizedBoxPlots2D view = new View.CategorizedBoxPlots2D();
            
            // Attach CopyModel to DataContext of View.
            view.DataContext = tempParams;

            // Show form with CopyModels
            bool? dialogResult = view.ShowDialog(HWNDParent, this);

            // Take actions based on the result
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Apply properties
                Parameters = (ViewModel.CategorizedBoxPlots2D)view.DataContext;

                // Set the return parameters
                bChangesMade = bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Main executable method.
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            object inputDescriptorArray,
            StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            // The node produces graphs only, so no output dataset is ever handed downstream.
            ppOutputData = null;

            // Input that is null or not an array ends execution silently with no graphs; for
            // single-dimensional and multi-dimensional arrays the base type is System.Array.
            if (inputDescriptorArray == null ||
                (inputDescriptorArray.GetType().BaseType != typeof(Array)))
                return;

            InputDescriptor pInputData = null;

            // Only exactly one input is used; with zero or several entries pInputData stays null
            // and the analysis is created with no input descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound keeps this correct for arrays whose first index is not
                // zero.
                pInputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Creates the categorized box plot analysis on the chosen input.
            var baseAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.staCategorizedBoxPlots, pInputData);

            // The analysis's Dialog object carries every box-plot setting below; the cast throws
            // if it is a different type.
            var analysis = (BoxPlot2D)baseAnalysis.Dialog;

            // The variable string gets a trailing space; for example, "3 5" becomes "3 5 ", and a
            // null string becomes a single space.
            var dv = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            analysis.DependentVariable = dv;

            // Case weights and selection conditions are applied to the analysis before the
            // box-plot settings; both take the UsePreviousVariableSelection flag.
            CaseWeight(baseAnalysis,DataMiner, pThisNode, pInputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(baseAnalysis, DataMiner, pThisNode, pInputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Boxplot Type
            var graphTypesIndex = Parameters.Specifications.GraphTypesIndex;
            // Indices 0 to 4 choose the graph type; any other index leaves GraphType as the
            // analysis created it, and the same holds for every index switch below.
            switch (graphTypesIndex)
            {
                case 0:
                    analysis.GraphType = TypeOfBoxPlot.oneVarBox;
                    break;
                case 1:
                    analysis.GraphType = TypeOfBoxPlot.regionalBox;
                    break;
                case 2:
                    analysis.GraphType = TypeOfBoxPlot.oneVarBoxDoubleY;
                    break;
                case 3:
                    analysis.GraphType = TypeOfBoxPlot.oneVarBoxStdErr;
                    break;
                case 4:
                    analysis.GraphType = TypeOfBoxPlot.oneVarBoxStdDev;
                    break;
            }


            // V Intervals
            if (Parameters.Specifications.SecondVariableString != null)
            {
                // Grouping Variable
                string gp = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
                // Intervals is set up only when a grouping variable string exists.
                analysis.Intervals.Variable = gp;
                // CategoryOne is switched on here and again unconditionally in the X section.
                analysis.CategoryOne.EnableCategory = true;

                // AutoCategory follows VIntervalAuto whatever the category mode.
                if (Parameters.Specifications.VIntervalAuto)
                {
                    analysis.Intervals.AutoCategory = true;
                }
                else
                {
                    analysis.Intervals.AutoCategory = false;
                }


                // The mode flags are applied in a fixed order: integer, unique, numeric
                // categories, boundaries, codes, subsets. If several are true, the last one
                // decides CategoryType, although earlier branches still set their own values such
                // as the category list.
                if (Parameters.Specifications.VIntervalsIntegerMode)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.IntegerCategories;

                    // Integer mode sets AutoCategory from VIntervalAuto again, matching the value
                    // already set above.
                    if (Parameters.Specifications.VIntervalAuto)
                    {
                        analysis.Intervals.AutoCategory = true;
                    }
                    else
                    {
                        analysis.Intervals.AutoCategory = false;
                    }
                }

                // Among the sort flags the last true one wins: Desc over Asc over Unsorted.
                if (Parameters.Specifications.VIntervalsUniqueValues)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.UniqueCategories;

                    if (Parameters.Specifications.VUnsorted)
                    {
                        analysis.Intervals.CatUniqueSort = CatUniqueSortOrder.Unsort;
                    }
                    if (Parameters.Specifications.VAsc)
                    {
                        analysis.Intervals.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    if (Parameters.Specifications.VDesc)
                    {
                        analysis.Intervals.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                if (Parameters.Specifications.VIntervalsCategories)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.NumericCategories;
                    // The numeric category list comes from VCategories.
                    analysis.Intervals.set_Categories(Parameters.Specifications.VCategories);
                }

                if (Parameters.Specifications.VIntervalsBoundaries)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.Boundaries;

                    // In range mode the boundary is sent as "min/interval/max"; for example min 0,
                    // interval 10, max 100 gives "0/10/100".
                    if (Parameters.Specifications.SpecifyBoundaryRange)
                    {
                        var boundaryMin = Parameters.Specifications.BoundaryMin;
                        var boundaryInterval = Parameters.Specifications.BoundaryInterval;
                        var boundaryMax = Parameters.Specifications.BoundaryMax;

                        string boundaryMinMaxIntervalStr = String.Format("{0}/{1}/{2}",
                            boundaryMin,
                            boundaryInterval,
                            boundaryMax);

                        analysis.Intervals.Boundary = boundaryMinMaxIntervalStr;
                    }
                    else
                    {
                        // In list mode the validated, space-separated text from the Intervals
                        // boundary dialog is sent as stored.
                        analysis.Intervals.Boundary = Parameters.Specifications.BoundaryText;
                    }

                    // Index 0 selects upper bounds; every other index selects lower bounds.
                    if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                    {
                        analysis.Intervals.BoundaryDefinition = TypeBoundaryDef.UpperBounds;
                    }
                    else
                    {
                        analysis.Intervals.BoundaryDefinition = TypeBoundaryDef.LowerBounds;
                    }
                }

                if (Parameters.Specifications.VIntervalsCodes)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.Codes;
                    // Codes come from the V code handler, which stores them in SecondVariableCode.
                    analysis.Intervals.Codes = Parameters.Specifications.SecondVariableCode;
                }

                if (Parameters.Specifications.VIntervalsSubsets)
                {
                    analysis.Intervals.CategoryType = TypeOfCategory.Subsets;

                    // Subsets are sent only when a condition object with non-null Conditions
                    // exists; otherwise only the category type is set.
                    if (Parameters.Specifications.VMultipleSubsets != null &&
                        Parameters.Specifications.VMultipleSubsets.Conditions != null)
                    {
                        // The slot counter advances for every condition, so a condition of another
                        // subset type leaves its slot empty; for three conditions with an
                        // unhandled middle one, slots 0 and 2 are set.
                        int i = 0;

                        foreach (var condition in Parameters.Specifications.VMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Selection-based conditions, and their inverse, send the condition
                            // expression text.
                            if (condition.Type == TypeOfSubset.subsetBySelection || // array of conditions
                                        condition.Type == TypeOfSubset.inverSubset)
                            {
                                analysis.Intervals.set_MultipleSubsetsType(i, condition.Type);
                                analysis.Intervals.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.subsetByCaseNum ||
                                     condition.Type == TypeOfSubset.inverByCaseNum)
                            {
                                analysis.Intervals.set_MultipleSubsetsType(i, condition.Type);
                                analysis.Intervals.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }

                            ++i;
                        }
                    }
                }
            }

            // X Categories Variable
            analysis.CategoryOne.EnableCategory = true;

            // CategoryOne is always enabled and always gets the third variable string; a null
            // string is formatted as a single space.
            string cv = string.Format("{0} ", Parameters.Specifications.ThirdVariableString);
            analysis.CategoryOne.Variable = cv;

            // AutoCategory for CategoryOne follows HistIntervalAuto.
            if (Parameters.Specifications.HistIntervalAuto)
            {
                analysis.CategoryOne.AutoCategory = true;
            }
            else
            {
                analysis.CategoryOne.AutoCategory = false;
            }

            // Integer mode sets AutoCategory from HistIntervalAuto again, matching the value
            // already set above.
            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.IntegerCategories;

                if (Parameters.Specifications.HistIntervalAuto)
                {
                    analysis.CategoryOne.AutoCategory = true;
                }
                else
                {
                    analysis.CategoryOne.AutoCategory = false;
                }
            }

            // The last true sort flag wins: Desc over Asc over Unsorted.
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.UniqueCategories;

                if (Parameters.Specifications.XUnsorted)
                {
                    analysis.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Unsort;
                }
                if (Parameters.Specifications.XAsc)
                {
                    analysis.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                }
                if (Parameters.Specifications.XDesc)
                {
                    analysis.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                }
            }

            // As with Intervals, later true mode flags overwrite CategoryType set by earlier ones.
            if (Parameters.Specifications.XIntervalsCategories)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.NumericCategories;
                analysis.CategoryOne.set_Categories(Parameters.Specifications.XCategories);
            }

            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.Boundaries;

                // Range mode sends "min/interval/max"; for example 1, 0.5 and 3 give "1/0.5/3".
                if (Parameters.Specifications.XSpecifyBoundaryRange)
                {
                    var boundaryMin = Parameters.Specifications.XBoundaryMin;
                    var boundaryInterval = Parameters.Specifications.XBoundaryInterval;
                    var boundaryMax = Parameters.Specifications.XBoundaryMax;

                    string boundaryMinMaxIntervalStr = String.Format("{0}/{1}/{2}",
                        boundaryMin,
                        boundaryInterval,
                        boundaryMax);

                    analysis.CategoryOne.Boundary = boundaryMinMaxIntervalStr;
                }
                else
                {
                    // List mode sends XBoundaryText, which XHistogramBoundaryOK stored trimmed.
                    analysis.CategoryOne.Boundary = Parameters.Specifications.XBoundaryText;
                }

                // Index 0 selects upper bounds; every other index selects lower bounds.
                if (Parameters.Specifications.XBoundariesDefinitionIndex == 0)
                {
                    analysis.CategoryOne.BoundaryDefinition = TypeBoundaryDef.UpperBounds;
                }
                else
                {
                    analysis.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LowerBounds;
                }
            }

            if (Parameters.Specifications.XIntervalsCodes)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.Codes;
                // Codes come from the X code handler, which stores them in ThirdVariableCode.
                analysis.CategoryOne.Codes = Parameters.Specifications.ThirdVariableCode;
            }

            if (Parameters.Specifications.XIntervalsSubsets)
            {
                analysis.CategoryOne.CategoryType = TypeOfCategory.Subsets;

                // Subsets are sent only when an X condition object with non-null Conditions
                // exists.
                if (Parameters.Specifications.XMultipleSubsets != null &&
                    Parameters.Specifications.XMultipleSubsets.Conditions != null)
                {
                    // The slot counter advances for every condition, including ones of an
                    // unhandled type, so later conditions keep their positions.
                    int i = 0;

                    foreach (var condition in Parameters.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (condition.Type == TypeOfSubset.subsetBySelection || // array of conditions
                                    condition.Type == TypeOfSubset.inverSubset)
                        {
                            analysis.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            analysis.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == TypeOfSubset.subsetByCaseNum ||
                                 condition.Type == TypeOfSubset.inverByCaseNum)
                        {
                            analysis.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            analysis.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                        }

                        ++i;
                    }
                }
            }


            // Y Categories Variable
            if (Parameters.Specifications.YCategoriesOn)
            {
                // CategoryTwo is configured only when YCategoriesOn is set; otherwise it keeps
                // whatever state the analysis created.
                analysis.CategoryTwo.EnableCategory = true;

                string yv = string.Format("{0} ", Parameters.Specifications.FourthVariableString);
                // The fourth variable string gets a trailing space; a null string becomes a single
                // space.
                analysis.CategoryTwo.Variable = yv;

                // AutoCategory follows YIntervalAuto.
                if (Parameters.Specifications.YIntervalAuto)
                {
                    analysis.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    analysis.CategoryTwo.AutoCategory = false;
                }

                // Integer mode sets AutoCategory from YIntervalAuto again, matching the value
                // already set above.
                if (Parameters.Specifications.YIntervalsIntegerMode)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.IntegerCategories;

                    if (Parameters.Specifications.YIntervalAuto)
                    {
                        analysis.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        analysis.CategoryTwo.AutoCategory = false;
                    }
                }

                // The last true sort flag wins: Desc over Asc over Unsorted.
                if (Parameters.Specifications.YIntervalsUniqueValues)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.UniqueCategories;

                    if (Parameters.Specifications.YUnsorted)
                    {
                        analysis.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Unsort;
                    }
                    if (Parameters.Specifications.YAsc)
                    {
                        analysis.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    if (Parameters.Specifications.YDesc)
                    {
                        analysis.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                // Later true mode flags overwrite CategoryType set by earlier ones.
                if (Parameters.Specifications.YIntervalsCategories)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.NumericCategories;
                    analysis.CategoryTwo.set_Categories(Parameters.Specifications.YCategories);
                }

                if (Parameters.Specifications.YIntervalsBoundaries)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.Boundaries;

                    // Range mode sends "min/interval/max" built from the Y values.
                    if (Parameters.Specifications.YSpecifyBoundaryRange)
                    {
                        var boundaryMin = Parameters.Specifications.YBoundaryMin;
                        var boundaryInterval = Parameters.Specifications.YBoundaryInterval;
                        var boundaryMax = Parameters.Specifications.YBoundaryMax;

                        string boundaryMinMaxIntervalStr = String.Format("{0}/{1}/{2}",
                            boundaryMin,
                            boundaryInterval,
                            boundaryMax);

                        analysis.CategoryTwo.Boundary = boundaryMinMaxIntervalStr;
                    }
                    else
                    {
                        // List mode sends YBoundaryText, which YHistogramBoundaryOK stored
                        // trimmed.
                        analysis.CategoryTwo.Boundary = Parameters.Specifications.YBoundaryText;
                    }

                    // Index 0 selects upper bounds; every other index selects lower bounds.
                    if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
                    {
                        analysis.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.UpperBounds;
                    }
                    else
                    {
                        analysis.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LowerBounds;
                    }
                }

                if (Parameters.Specifications.YIntervalsCodes)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.Codes;
                    // Codes come from the Y code handler, which stores them in FourthVariableCode.
                    analysis.CategoryTwo.Codes = Parameters.Specifications.FourthVariableCode;
                }

                if (Parameters.Specifications.YIntervalsSubsets)
                {
                    analysis.CategoryTwo.CategoryType = TypeOfCategory.Subsets;

                    // Subsets are sent only when a Y condition object with non-null Conditions
                    // exists.
                    if (Parameters.Specifications.YMultipleSubsets != null &&
                        Parameters.Specifications.YMultipleSubsets.Conditions != null)
                    {
                        // The slot counter advances for every condition, including ones of an
                        // unhandled type.
                        int i = 0;

                        foreach (var condition in Parameters.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.subsetBySelection || // array of conditions
                                        condition.Type == TypeOfSubset.inverSubset)
                            {
                                analysis.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                analysis.CategoryTwo.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.subsetByCaseNum ||
                                     condition.Type == TypeOfSubset.inverByCaseNum)
                            {
                                analysis.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                analysis.CategoryTwo.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }

                            ++i;
                        }
                    }
                }
            }


            // Fit Type
            var fitTypeIndex = Parameters.Specifications.FitTypeIndex;
            // Indices 0 to 9 choose the fitted curve; index 0 means no fit, and any other index
            // leaves FitType unchanged.
            switch (fitTypeIndex)
            {
                case 0:
                    analysis.FitType = TypeOfFit.fitNone;
                    break;
                case 1:
                    analysis.FitType = TypeOfFit.fitNormal;
                    break;
                case 2:
                    analysis.FitType = TypeOfFit.fitLine;
                    break;
                case 3:
                    analysis.FitType = TypeOfFit.fitPolynomial;
                    break;
                case 4:
                    analysis.FitType = TypeOfFit.fitSpline;
                    break;
                case 5:
                    analysis.FitType = TypeOfFit.fitWeibull;
                    break;
                case 6:
                    analysis.FitType = TypeOfFit.fitLog;
                    break;
                case 7:
                    analysis.FitType = TypeOfFit.fitExponential;
                    break;
                case 8:
                    analysis.FitType = TypeOfFit.fitPower;
                    break;
                case 9:
                    analysis.FitType = TypeOfFit.fitBeta;
                    break;
            }


            // Column Value
            if ((Parameters.Specifications.ColumnValueIndex == 0) ||
                (Parameters.Specifications.ColumnValueIndex == 2))
            {
                // Indices 0 and 2 select the mean branch; index 1 or any other value goes to the
                // median branch, so for example index 1 configures median whiskers and boxes.
                analysis.MiddlePointValue = MidPoint.mean;

                // Mean Whiskers
                var whiskerIndexMean = Parameters.Specifications.WhiskerIndexMean;
                // Indices 4 and 5 both select percentileRange.
                switch (whiskerIndexMean)
                {
                    case 0:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.poop95percConfidInterval;
                        break;
                    case 1:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.stdErrMult;
                        break;
                    case 2:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.stdDevMult;
                        break;
                    case 3:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.minMax;
                        break;
                    case 4:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.percentileRange;
                        break;
                    case 5:
                        analysis.MeanWhiskerValue = MeanWhiskerValueType.percentileRange;
                        break;
                }
                // The whisker coefficient is set for the mean mid-point only, so the median
                // coefficient keeps its prior value in this branch.
                analysis.set_WhiskerCoefficient(MidPoint.mean, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                // Mean Box
                var boxIndexMean = Parameters.Specifications.BoxIndexMean;
                // Index 3 here means no mean box is drawn.
                switch (boxIndexMean)
                {
                    case 0:
                        analysis.MeanBoxValue = MeanBoxValueType.poop95percConfidInterval;
                        break;
                    case 1:
                        analysis.MeanBoxValue = MeanBoxValueType.stdErrMult;
                        break;
                    case 2:
                        analysis.MeanBoxValue = MeanBoxValueType.stdDevMult;
                        break;
                    case 3:
                        analysis.MeanBoxValue = MeanBoxValueType.noBox;
                        break;
                    case 4:
                        analysis.MeanBoxValue = MeanBoxValueType.percentileRange;
                        break;
                }
                // The box coefficient is set for the mean mid-point only.
                analysis.set_BoxCoefficient(MidPoint.mean, Parameters.Specifications.BoxCoefficientNumUpDown);
            }
            else
            {
                // Median Whiskers
                var whiskerIndexMedian = Parameters.Specifications.WhiskerIndexMedian;
                // Indices 2 and 3 both select minMax.
                switch (whiskerIndexMedian)
                {
                    case 0:
                        analysis.MedianWhiskerValue = MedianWhiskerValueType.outlierStar;
                        break;
                    case 1:
                        analysis.MedianWhiskerValue = MedianWhiskerValueType.percentileRange;
                        break;
                    case 2:
                        analysis.MedianWhiskerValue = MedianWhiskerValueType.minMax;
                        break;
                    case 3:
                        analysis.MedianWhiskerValue = MedianWhiskerValueType.minMax;
                        break;
                }
                // The same WhiskerCoefficientNumUpDown value is used as in the mean branch, but
                // keyed to the median mid-point.
                analysis.set_WhiskerCoefficient(MidPoint.median, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                // Median Box
                var boxIndexMedian = Parameters.Specifications.BoxIndexMedian;
                // Indices 0 and 1 both select percentileRange; index 2 draws no box.
                switch (boxIndexMedian)
                {
                    case 0:
                        analysis.MedianBoxValue = MedianBoxValueType.percentileRange;
                        break;
                    case 1:
                        analysis.MedianBoxValue = MedianBoxValueType.percentileRange;
                        break;
                    case 2:
                        analysis.MedianBoxValue = MedianBoxValueType.noBox;
                        break;
                }
                // The box coefficient is set for the median mid-point only.
                analysis.set_BoxCoefficient(MidPoint.median, Parameters.Specifications.BoxCoefficientNumUpDown);
            }

            // Column Style
            if (Parameters.Specifications.ColumnStyleIndex == 0)
            {
                // Index 0 draws the mid-point as a symbol; every other index draws columns.
                analysis.MiddlePointStyle = MidPointStyle.midPointSymbol;
            }
            else
            {
                analysis.MiddlePointStyle = MidPointStyle.midPointColumns;
            }


            // Pooled Variance
            if (Parameters.Specifications.PooledVariance)
            {
                // Pooled variance is copied straight from its flag.
                analysis.MiddlePointPooledVariance = true;
            }
            else
            {
                analysis.MiddlePointPooledVariance = false;
            }


            // Multiple Boxplot Layout
            if (Parameters.Specifications.LayoutOverlaid)
            {
                // Overlaid when the flag is set, superimposed otherwise.
                analysis.MultipleBoxLayout = MultiPlot.overlaid;
            }
            else
            {
                analysis.MultipleBoxLayout = MultiPlot.superimposed;
            }

            // Whiskers Trim Dist Extremes
            analysis.TrimDistribExtremes = Parameters.Specifications.TrimDistExtrNumUpDown;

            // Outliers
            var outliersIndex = Parameters.Specifications.OutliersIndex;
            // Indices 0 to 3 choose how outliers are found; any other index leaves Outliers
            // unchanged.
            switch (outliersIndex)
            {
                case 0:
                    analysis.Outliers = Outlier.noOutliers;
                    break;
                case 1:
                    analysis.Outliers = Outlier.outlierByStdErrOfMean;
                    break;
                case 2:
                    analysis.Outliers = Outlier.outlierByStdDevOfMean;
                    break;
                case 3:
                    analysis.Outliers = Outlier.outlierByIQRange;
                    break;
            }

            // The coefficient is sent whatever outlier method was chosen, including none.
            analysis.OutliersCoefficient = Parameters.Specifications.OutliersCoefficientNumUpDown;

            // Connect Midpoints
            if (Parameters.Specifications.ConnectMiddlePoints)
            {
                analysis.ConnectMiddlePoint = true;
            }
            else
            {
                analysis.ConnectMiddlePoint = false;
            }


            // Display Raw Data
            if (Parameters.Specifications.DisplayRawData)
            {
                analysis.ShowRawData = true;
            }
            else
            {
                analysis.ShowRawData = false;
            }

            // Jitter Raw Data
            var jitterIndex = Parameters.Specifications.JitterIndex;
            // Indices 0 to 2 choose the jitter direction of raw data points.
            switch (jitterIndex)
            {
                case 0:
                    analysis.Jitter = BoxJitterOption.jitterNone;
                    break;
                case 1:
                    analysis.Jitter = BoxJitterOption.jitterVertical;
                    break;
                case 2:
                    analysis.Jitter = BoxJitterOption.jitterHorizontal;
                    break;
            }

            // The jitter width is sent even when jitter is off.
            analysis.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;


            // Graph and document styles are copied directly from the specification.
            analysis.GraphStyle = Parameters.Specifications.UseGraphStyle;
            analysis.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // The title text is always sent; DisplayDefaultTitle below decides whether the default
            // title is shown.
            analysis.Options.Title = Parameters.Specifications.DisplayTitleText;


            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                analysis.Options.DisplayDefaultTitle = true;
            }
            else
            {
                analysis.Options.DisplayDefaultTitle = false;
            }

            // Footnote text is sent only when the footnote is switched on; otherwise the analysis
            // keeps its existing footnote text.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                analysis.Options.DisplayDefaultFootnote = true;
                analysis.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                analysis.Options.DisplayDefaultFootnote = false;
            }

            // Title Position
            var titleLocationIndex = Parameters.Specifications.TitleLocationIndex;
            // Indices 0 to 3 map to top, left, right and bottom.
            switch (titleLocationIndex)
            {
                case 0:
                    analysis.Options.TitlePosition = PositionOfTitle.TitleTop;
                    break;
                case 1:
                    analysis.Options.TitlePosition = PositionOfTitle.TitleLeft;
                    break;
                case 2:
                    analysis.Options.TitlePosition = PositionOfTitle.TitleRight;
                    break;
                case 3:
                    analysis.Options.TitlePosition = PositionOfTitle.TitleBottom;
                    break;
            }

            // Case Label
            var caseLabelTypeIndex = Parameters.Specifications.CaseLabelTypeIndex;
            // Only index 1 also sends a variable, converting the stored variable names to a macro
            // string for this node and input.
            switch (caseLabelTypeIndex)
            {
                case 0:
                    analysis.Options.DisplayCaseLabels = CaseLabelType.CaseNumbers;
                    break;
                case 1:
                    analysis.Options.DisplayCaseLabels = CaseLabelType.ContentsOfVariable;
                    analysis.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    analysis.Options.DisplayCaseLabels = CaseLabelType.CaseLabelsWarr;
                    break;
            }


            // Whether case labels are shown at all is set apart from the label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                analysis.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                analysis.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                analysis.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                analysis.Options.DisplayTextValuesAsAxisValues = false;
            }

            // X-Axis Scale
            switch (Parameters.Specifications.AxisTypesX)
            {
                // Each listed ScaleType maps to the same value on the X axis; any other value
                // leaves the X axis type unchanged.
                case ScaleType.linear:
                    analysis.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.linear);
                    break;
                case ScaleType.semiLogarithmic:
                    analysis.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.semiLogarithmic);
                    break;
                case ScaleType.reciprocal:
                    analysis.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.reciprocal);
                    break;
                case ScaleType.probability:
                    analysis.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.probability);
                    break;
                case ScaleType.logProbability:
                    analysis.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.logProbability);
                    break;
            }

            // Y-Axis Scale
            switch (Parameters.Specifications.AxisTypesY)
            {
                // Each listed ScaleType maps to the same value on the Y axis; any other value
                // leaves the Y axis type unchanged.
                case ScaleType.linear:
                    analysis.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.linear);
                    break;
                case ScaleType.semiLogarithmic:
                    analysis.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.semiLogarithmic);
                    break;
                case ScaleType.reciprocal:
                    analysis.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.reciprocal);
                    break;
                case ScaleType.probability:
                    analysis.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.probability);
                    break;
                case ScaleType.logProbability:
                    analysis.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.logProbability);
                    break;
            }

            // Z-Axis Scale
            analysis.Options.set_AxisType(ScaleAxis.ZAxis, ScaleType.linear);

            // Right-Axis Scale
            analysis.Options.set_AxisType(ScaleAxis.RightAxis, ScaleType.linear);


            var coordinateSystemIndex = Parameters.Specifications.CoordinateSystemIndex;
            // Index 0 selects rectangular coordinates and index 1 polar; other values change
            // nothing.
            switch (coordinateSystemIndex)
            {
                case 0:
                    analysis.Options.CoordinateSystem = PlotCoordinate.rectangular;
                    break;
                case 1:
                    analysis.Options.CoordinateSystem = PlotCoordinate.polar;
                    break;
            }

            var xyAxisPositionIndex = Parameters.Specifications.XYAxisPositionIndex;
            // Index 0 keeps the plot vertical and index 1 turns it horizontal.
            switch (xyAxisPositionIndex)
            {
                case 0:
                    analysis.Options.XYAxisPosition = PlotOrientation.vertical;
                    break;
                case 1:
                    analysis.Options.XYAxisPosition = PlotOrientation.horizontal;
                    break;
            }

            var displayFitExpressionInTitleIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            // Index 0 shows no fit expression in the title, index 1 the equations and index 2 the
            // coefficients.
            switch (displayFitExpressionInTitleIndex)
            {
                case 0:
                    analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayResultsFitNone;
                    break;
                case 1:
                    analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayResultsFitEquations;
                    break;
                case 2:
                    analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayResultsFitCoefficients;
                    break;
            }

            var polynomialOrderIndex = Parameters.Specifications.PolynomialOrderIndex;
            // Indices 0 to 3 give fit polynomial orders one to four.
            switch (polynomialOrderIndex)
            {
                case 0:
                    analysis.Options.PolynomialOrder = PolynomialOrderType.ordLinear;
                    break;
                case 1:
                    analysis.Options.PolynomialOrder = PolynomialOrderType.ord2;
                    break;
                case 2:
                    analysis.Options.PolynomialOrder = PolynomialOrderType.ord3;
                    break;
                case 3:
                    analysis.Options.PolynomialOrder = PolynomialOrderType.ord4;
                    break;
            }

            var logBaseIndex = Parameters.Specifications.LogBaseIndex;
            // Index 0 selects natural logarithms and index 1 base 10.
            switch (logBaseIndex)
            {
                case 0:
                    analysis.Options.LogBase = LogOption.NaturalLog;
                    break;
                case 1:
                    analysis.Options.LogBase = LogOption.Base10;
                    break;
            }

            var displayProgressBarIndex = Parameters.Specifications.DisplayProgressBarIndex;
            // The mapping is inverted: index 0 shows the progress bar and index 1 hides it.
            switch (displayProgressBarIndex)
            {
                case 0:
                    analysis.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    analysis.Options.DisplayProgressBar = false;
                    break;
            }

            // With sampling on, either an approximate case count or a percentage is sent, never
            // both.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                analysis.Options.RandomSampling = true;

                if (Parameters.Specifications.HistAppxNumCases)
                {
                    analysis.Options.RandomSamplingMethod = MethodOfSubSampling.NumberOfCasesApx;
                    analysis.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    analysis.Options.RandomSamplingMethod = MethodOfSubSampling.PercentOfAllCases;
                    analysis.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                analysis.Options.RandomSampling = false;
            }


            // The box plot graphs are the only results this node returns.
            pResultsDocs.Add(analysis.Graphs);
            // Keeps baseAnalysis reachable until this point, so it cannot be collected while its
            // Dialog object is still being configured.
            GC.KeepAlive(baseAnalysis);
            // Forces a collection and waits for finalizers, so wrappers left unreachable by this
            // run are finalized before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
