/*
 * Turns a COM-registered Data Miner node into a categorized quantile-quantile plot: dialog
 * handlers collect variable lists, category codes, subsets, boundaries and case labels, and
 * ExecuteModelBase copies those settings onto a STATISTICA QuantileQuantilePlot analysis and adds
 * its graphs to the results. Edit works on a copy of Parameters and wires the view's commands back
 * to the handler methods here, so every handler edits the copy, not the stored Parameters. The
 * copy replaces Parameters only when the view closes with OK. Handlers that need the input dataset
 * read input 1 through ThisNodePtr, and each reports one shared error message when that input is
 * missing or unreadable.
 */
using Window = System.Windows.Window;
#region

using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using STATISTICA;
using STATISTICADataMiner;

#endregion

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    // This class implements the STATISTICA Data Miner "Categorized Probability Plots" node.
    // Input requirements:
    //      Input - input data.
    //      Spec - specifications.
    // Output results:
    //      Graph.

    [ComVisible(true)]
    [Guid("c9e2a45a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedQuantileQuantilePlots2D
        : GraphsModelBase,
        IModelUnitTesting,
        IDMNode,
        ICategorizedQuantileQuantilePlots2DModel

    {
        /// <summary>
        /// Hides the base Parameters with a typed view. The getter casts _Parameters, so it throws
        /// InvalidCastException if _Parameters holds any other type. The setter stores whatever it
        /// is given without checking its type.
        /// </summary>
        new ViewModel.CategorizedQuantileQuantilePlots2D
        Parameters
        {
            // A direct cast rather than "as", so a wrong type fails here instead of surfacing
            // later as a null.
            get { return (ViewModel.CategorizedQuantileQuantilePlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Builds a new default parameter object on every read, so callers never share one instance
        /// through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.CategorizedQuantileQuantilePlots2D(); }
        }

        // Properties from the IDMNode.
        public DMNodePlacement Placement
        {
            // Fixed value: the node is always placed among analysis nodes, whatever its settings
            // are.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Repeats the Guid attribute value in brace form. Changing one of the two without the
        /// other would make them disagree.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a45a-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #region CategorizedQuantileQuantilePlots2D node methods.

        // Variable Selection Dialog.
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // e.Parameters arrives in one of two shapes. Either it is the specification object
            // itself (a subclass of GraphsCommonSpecifications), or it is a wrapper whose
            // "Specifications" property is read through reflection. If a wrapper has no such
            // property, GetProperty returns null and the GetValue call throws.
            var parameterType = e.Parameters.GetType();
            CategorizedQuantileQuantilePlots2DSpec local_specifications = null;
            if (parameterType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
                local_specifications = (CategorizedQuantileQuantilePlots2DSpec)e.Parameters;
            else
                local_specifications = (CategorizedQuantileQuantilePlots2DSpec)parameterType.GetProperty("Specifications").GetValue(e.Parameters, null);

            var isSTDF = false;
            // The dialogs run only when the node has at least one input source. Otherwise control
            // falls through to the error message at the end of the method.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSS;
                try
                {
                    // Reads the structure of input 1. Any exception is turned into null so that
                    // failure and a null result share one error path.
                    inSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isSTDF);
                }
                catch (Exception)
                {
                    inSS = null;
                }
                if (inSS == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count of input 1 is passed as the last limit of the first list in
                // the dialog call below.
                var NumberOfFactors = inSS.NumberOfVariables;

                // The native dialog needs a window handle, so the WPF window that hosts the sender
                // is found and wrapped to get one.
                var ParentWnd = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement));
                var parentWnd = ParentWnd.Handle;
                // read the first and the second property from specification.
                object historigramVariableString = local_specifications.FirstVariableString;
                // The three current selections seed the dialog by ref, so it opens with the
                // previous choices and returns the edited ones in the same variables.
                object historigramYVariableString = local_specifications.SecondVariableString;
                object _xCategoricalGroupingVariable_Integer = local_specifications.ThirdVariableString;

                // Variable with categorical values selection - Html title and spreadsheet VARIABLE DIALOG type.
                do
                {
                    // VarSelDialog3 shows three lists in one dialog, each with its own resource
                    // label and limits. A false return (the dialog was dismissed) leaves the
                    // method with the specifications untouched. The loop shows the dialog again
                    // until the first and second lists each name at least one variable. The third
                    // list is not checked, so it may come back empty.
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, parentWnd.ToInt32(), FLAGFOR_VARIABLE_DIALOG, true, null,
                        Resource.ID_SELECT_CATEGORIZEDQUANTILEPROBABILITYPLOTSVARS, Resource.ID_VARIABLESVAR,
                        2, 1, NumberOfFactors,
                        ref historigramVariableString,
                        Resource.ID_XCATEGORYVAR, 1, 1, 1,
                        ref historigramYVariableString,
                        Resource.ID_YCATEGORYVAR, 1, 0, 1,
                        ref _xCategoricalGroupingVariable_Integer))
                        return;
                    // Check te Variable selection results.
                }
                while (NumberOfVariablesSpecifiedBy(historigramVariableString) <= 0 || NumberOfVariablesSpecifiedBy(historigramYVariableString) <= 0);

                // Reset the "Histogram Boundaries" panel.
                local_specifications.ResetDisplayOnVariableSelection();

                // "as string" yields null if the dialog returned a non-string object, and that
                // null is stored as the selection.
                local_specifications.FirstVariableString = historigramVariableString as string;
                local_specifications.SecondVariableString = historigramYVariableString as string;
                local_specifications.ThirdVariableString = _xCategoricalGroupingVariable_Integer as string;
                return;
            }
            // Reached only when the node has no input source.
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        #region Subset selection dialogs.

        /// <summary>
        /// Edits the multiple-subset condition text used by the first category. The cast of e to
        /// ViewModelEventArgs throws if the command is raised with any other argument type.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            var isSTDF = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSS;
                try
                {
                    // Same guarded read as in variable selection: an exception or a null structure
                    // both end in one error message and no change.
                    inSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isSTDF);
                }
                catch (Exception)
                {
                    inSS = null;
                }
                if (inSS == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Get the default values from the local specification.
                object TextFileString = "";
                // The dialog opens with the existing condition text, or with an empty string when
                // no condition object exists yet.
                if (local_specifications.Specifications.XMultipleSubsets != null)
                    TextFileString = local_specifications.Specifications.XMultipleSubsets.TextFileString;

                // Show the Multiple subsets selection dialog.
                object objectOfSpreadsheet = inSS;
                object TitleText = "";

                // MultSubsetDataMinerNode receives the spreadsheet as an object and returns the
                // edited condition text through the ref argument.
                SupportFunctions.MultSubsetDataMinerNode(ref objectOfSpreadsheet, ref TextFileString, ref TitleText);

                // Update the specifications.
                if (TextFileString != null && (string)TextFileString != "")
                {
                    // A non-empty result creates the condition object on first use and stores the
                    // text. A null or empty result clears XMultipleSubsets to null, which
                    // ExecuteModelBase reads as "no subset conditions" for the first category.
                    if (local_specifications.Specifications.XMultipleSubsets == null)
                        local_specifications.Specifications.XMultipleSubsets = new MultipleSubsetCondition();

                    local_specifications.Specifications.XMultipleSubsets.TextFileString = (string)TextFileString;
                }
                else
                {
                    local_specifications.Specifications.XMultipleSubsets = null;
                }
                return;
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Mirrors the first-category subset handler, but reads and writes YMultipleSubsets, the
        /// condition set ExecuteModelBase applies to the second category.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            var isSTDF = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSS;
                try
                {
                    inSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isSTDF);
                }
                catch (Exception)
                {
                    inSS = null;
                }
                if (inSS == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Get the default values from the local specification.
                object TextFileString = "";
                // The existing Y condition text becomes the dialog default, or an empty string
                // when none exists.
                if (local_specifications.Specifications.YMultipleSubsets != null)
                    TextFileString = local_specifications.Specifications.YMultipleSubsets.TextFileString;

                // Show the Multiple subsets selection dialog.
                object objectOfSpreadsheet = inSS;
                object TitleText = "";

                SupportFunctions.MultSubsetDataMinerNode(ref objectOfSpreadsheet, ref TextFileString, ref TitleText);

                // Update the specifications.
                if (TextFileString != null && (string)TextFileString != "")
                {
                    // Same rule as for X: a non-empty text creates or updates the Y condition, and
                    // an empty or null text removes it.
                    if (local_specifications.Specifications.YMultipleSubsets == null)
                        local_specifications.Specifications.YMultipleSubsets = new MultipleSubsetCondition();

                    local_specifications.Specifications.YMultipleSubsets.TextFileString = (string)TextFileString;
                }
                else
                {
                    local_specifications.Specifications.YMultipleSubsets = null;
                }
                return;
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        #endregion Subset selection dialogs.

        // Select Codes for first variable of the "X-Category".
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            // Chooses codes for the first selected variable of the second variable list.
            // ExecuteModelBase later sends that list as the first category.
            var isSTDF = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isSTDF);
            // The stored codes string is both the dialog's starting value and, through ref, the
            // place where the edited result is returned.
            var categoryVariable = local_specifications.Specifications.SecondVariableCode;

            // One parent window serves two purposes: it owns the error message, and it supplies
            // the native handle for the codes dialog.
            var parentWindow = FindParent<Window>(sender as FrameworkElement);
            var hwndOwner = new WindowInteropHelper(parentWindow);
            var parentHwd = hwndOwner.Handle;

            // Get the selected variables.
            int[] categoricalGroupingVariable_IntegerArray;
            try
            {
                // Any exception thrown while parsing the variable string is caught below and shown
                // after the resource text, separated by a newline.
                var selectedVariables = VariablesStringToIntegerArray(local_specifications.Specifications.SecondVariableString);

                // Use only the first selected variable.
                if (selectedVariables == null || 1 > selectedVariables.Length)
                    categoricalGroupingVariable_IntegerArray = null;
                else
                    categoricalGroupingVariable_IntegerArray = new int[] { selectedVariables[0] };

                // An empty or missing selection is raised as an exception so it reaches the same
                // catch block and message as a parse failure.
                if (categoricalGroupingVariable_IntegerArray == null || categoricalGroupingVariable_IntegerArray.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception exc)
            {
                var message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);
                ShowErrorMessage(parentWindow, message);
                return;
            }
            var defaultCategories = new int[categoricalGroupingVariable_IntegerArray.Length];
            SupportFunctions.Populate(defaultCategories, 2);

            // One colour default per variable in the array, so exactly one element here, filled
            // with 500 and passed to the dialog after the variable array.
            var defaultColors = new int[categoricalGroupingVariable_IntegerArray.Length];
            // The dialog call below accepts any code value in the full int range. A true result
            // replaces the stored codes string; a false result leaves it as it was.
            SupportFunctions.Populate(defaultColors, 500);

            // Show Select codes for "Histograms by" variables dialog.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1,
                                                    parentHwd.ToInt32(),
                                                    Resource.ID_CATEGORYCODES_TITLE,
                                                    0,
                                                    categoricalGroupingVariable_IntegerArray, 1, defaultColors,
                                                    int.MinValue, int.MaxValue,
                                                    ref categoryVariable))
            {
                // Change the encoded codes string: 2:456=Code1;457=Code2 456.111381:0=t4;1=5;
                local_specifications.Specifications.SecondVariableCode = categoryVariable;
            }
        }
        // Select Codes for first variable of the "Y-Category".
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            // Mirrors the first-category codes handler, but uses ThirdVariableString and
            // ThirdVariableCode, which ExecuteModelBase sends to the second category.
            var isSTDF = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isSTDF);
            var categoryVariable = local_specifications.Specifications.ThirdVariableCode;

            var parentWindow = FindParent<Window>(sender as FrameworkElement);
            var hwndOwner = new WindowInteropHelper(parentWindow);
            var parentHwd = hwndOwner.Handle;

            // Get the selected variables.
            int[] categoricalGroupingVariable_IntegerArray;
            try
            {
                // As for X, any parse error or an empty selection is reported with the
                // invalid-selection resource text, and the method then returns.
                var selectedVariables = VariablesStringToIntegerArray(local_specifications.Specifications.ThirdVariableString);

                // Use only the first selected variable.
                if (selectedVariables == null || 1 > selectedVariables.Length)
                    categoricalGroupingVariable_IntegerArray = null;
                else
                    categoricalGroupingVariable_IntegerArray = new int[] { selectedVariables[0] };

                if (categoricalGroupingVariable_IntegerArray == null || categoricalGroupingVariable_IntegerArray.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception exc)
            {
                var message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);
                ShowErrorMessage(parentWindow, message);
                return;
            }
            var defaultCategories = new int[categoricalGroupingVariable_IntegerArray.Length];
            SupportFunctions.Populate(defaultCategories, 2);

            var defaultColors = new int[categoricalGroupingVariable_IntegerArray.Length];
            // Single-element colour default filled with 500, sized to the one variable kept above.
            SupportFunctions.Populate(defaultColors, 500);

            // Show Select codes for "Histograms by" variables dialog.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1,
                                                    parentHwd.ToInt32(),
                                                    Resource.ID_CATEGORYCODES_TITLE,
                                                    0,
                                                    categoricalGroupingVariable_IntegerArray, 1, defaultColors,
                                                    int.MinValue, int.MaxValue,
                                                    ref categoryVariable))
            {
                // Change the encoded codes string: 2:456=Code1;457=Code2 456.111381:0=t4;1=5;
                local_specifications.Specifications.ThirdVariableCode = categoryVariable;
            }
        }
        // On OK button for "Dialog1: Enter Values".
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            // Preformatted "min / interval / max" text used for the panel display in range mode.
            // For example, values 0, 5 and 20 give "0 / 5 / 20".
            var local_boundaryText = string.Format("{0} / {1} / {2}",
                                        local_specifications.Specifications.BoundaryMin,
                                        local_specifications.Specifications.BoundaryInterval,
                                        local_specifications.Specifications.BoundaryMax);
            // Free-form boundary list used when range mode is off. It is validated below and then
            // normalized.
            var txtBoundary = local_specifications.Specifications.BoundaryText;

            // Range mode checks only that min does not exceed max. Equal values pass, and the
            // interval is not checked.
            if (local_specifications.Specifications.SpecifyBoundaryRange) // If the select range <-> if the custom values
            {
                // Check Min Max. 
                if (local_specifications.Specifications.BoundaryMin > local_specifications.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            // Check values counts; check that values all numbers; increase order, ...
            {
                // An empty list shows an error and returns before Close, so the dialog stays open
                // for correction.
                if (string.IsNullOrEmpty(txtBoundary))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Clear from unnecessary symbols
                txtBoundary = txtBoundary.Replace("\n", " ").Replace("\r", " ");
                // Line breaks were turned into spaces first, so splitting on spaces covers
                // multi-line input. "\r\n" becomes two spaces, and the empty tokens this produces
                // are skipped in the loop.
                var strBoundWords = txtBoundary.Split(' ');

                double curNum = 0;
                double prevNum = 0;

                var bFirst = true;
                // Trimming after the split changes only the text that is stored, not the tokens
                // being checked.
                txtBoundary = txtBoundary.Trim();
                foreach (var str in strBoundWords)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        // A token must match the numeric pattern and also parse as a double under
                        // the invariant culture. For example, "2.5" and "1e3" (parsed as 1000)
                        // pass, while "abc" and "2,5" fail and keep the dialog open.
                        if (!Regex.IsMatch(str, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out curNum))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        else
                        {
                            // Values must not decrease, and equal neighbours are allowed. The
                            // first token is exempt, so "-5 1" passes even though prevNum starts
                            // at 0. "1 3 2" fails when it reaches 2.
                            if (curNum < prevNum && !bFirst)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            prevNum = curNum;
                            bFirst = false;
                        }
                    }
                }
                // In list mode the display shows the normalized list instead of the
                // min/interval/max text, and the list is written back to the specifications.
                local_boundaryText = txtBoundary;
                local_specifications.Specifications.BoundaryText = txtBoundary;
            }
            // The window is closed with DialogResult true only after every check has passed. Every
            // error path above returns before this point.
            var parentWindow = FindParent<Window>(sender as FrameworkElement);
            if (parentWindow != null)
            {
                // The Close call comes before the panel display is updated. The update still
                // happens because it acts on the specification object, not on the window.
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }
            // Update display for the "Histogram Boundaries" panel.
            local_specifications.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(local_boundaryText, local_boundaryText, local_boundaryText);
        }
        // On "Advanced" button in the "Histogram Boundaries" panel.
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;
            // Opens the first-category boundary dialog bound to the same specification object that
            // the node dialog is editing. Values entered there therefore change that copy
            // directly.
            var parentWindow = FindParent<Window>(sender as FrameworkElement);

            // This is "Dialog1: Enter Values" view of the Categorized Probability Plots node.
            var notepadCategorizedHistogramPageView = new HistogramBoundary()
            {
                DataContext = local_specifications,
                Owner = parentWindow
            };
            // Modal. It uses the node's native parent handle, and the WPF Owner set above keeps
            // the dialog above the node dialog.
            notepadCategorizedHistogramPageView.ShowDialog(HWNDParent, this);
        }
        /// <summary>
        /// Same validation and closing steps as the first-category OK handler, applied to the Y
        /// boundary fields and the Y display.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            var local_boundaryText = string.Format("{0} / {1} / {2}",
                                        local_specifications.Specifications.YBoundaryMin,
                                        local_specifications.Specifications.YBoundaryInterval,
                                        local_specifications.Specifications.YBoundaryMax);
            var txtBoundary = local_specifications.Specifications.YBoundaryText;

            // In Y range mode only YBoundaryMin ≤ YBoundaryMax is required.
            if (local_specifications.Specifications.YSpecifyBoundaryRange) // If the select range <-> if the custom values
            {
                // Check Min Max. 
                if (local_specifications.Specifications.YBoundaryMin > local_specifications.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            // Check values counts; check that values all numbers; increase order, ...
            {
                if (string.IsNullOrEmpty(txtBoundary))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Clear from unnecessary symbols
                txtBoundary = txtBoundary.Replace("\n", " ").Replace("\r", " ");
                var strBoundWords = txtBoundary.Split(' ');

                double curNum = 0;
                double prevNum = 0;

                var bFirst = true;
                txtBoundary = txtBoundary.Trim();
                foreach (var str in strBoundWords)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Same per-token rule as for X. For example, "0 10 10 20" passes and "0 10
                        // 5" fails at 5.
                        if (!Regex.IsMatch(str, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out curNum))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        else
                        {
                            if (curNum < prevNum && !bFirst)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            prevNum = curNum;
                            bFirst = false;
                        }
                    }
                }
                // The normalized Y list becomes both the stored value and the display text.
                local_boundaryText = txtBoundary;
                local_specifications.Specifications.YBoundaryText = txtBoundary;
            }
            var parentWindow = FindParent<Window>(sender as FrameworkElement);
            if (parentWindow != null)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }
            // Update display for the "Histogram Boundaries" panel.
            local_specifications.Specifications.YAdvPreviousBoundaryDisplay = new TextDisplay(local_boundaryText, local_boundaryText, local_boundaryText);
        }
        /// <summary>
        /// Opens the Y boundary dialog. It shares the specification object with the node dialog, so
        /// its OK handler writes straight into the working copy.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;
            var parentWindow = FindParent<Window>(sender as FrameworkElement);

            // This is "Dialog1: Enter Values" view of the Categorized Probability Plots node.
            var notepadCategorizedHistogramPageView = new YHistogramBoundary()
            {
                DataContext = local_specifications,
                Owner = parentWindow
            };
            notepadCategorizedHistogramPageView.ShowDialog(HWNDParent, this);
        }
        // Select Case label variables dialog.
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Get the current specifications.
            ViewModel.CategorizedQuantileQuantilePlots2D local_specifications = (ViewModel.CategorizedQuantileQuantilePlots2D)((ViewModelEventArgs)e).Parameters;

            // Lets the user pick the case-label variable. The choice is stored as variable names,
            // not indexes.
            var isSTDF = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSS;
                try
                {
                    inSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isSTDF);
                }
                catch (Exception)
                {
                    inSS = null;
                }
                if (inSS == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var NumberOfFactors = inSS.NumberOfVariables;
                // The stored list seeds the dialog and returns the new choice through ref.
                object caseLabelVariableList = local_specifications.Specifications.CaseLabelVariableList;
                // Show Case label variables selection dialog.
                var ParentWnd = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement));
                var parentWnd = ParentWnd.Handle;
                do
                {
                    // Dismissing the dialog returns with no change. A null list reopens it. After
                    // the loop, the chosen indexes are converted to names against the input
                    // structure, and ExecuteModelBase turns those names back into a macro string.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, parentWnd.ToInt32(), 1, null,
                        Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                        1, 0, 1, ref caseLabelVariableList))
                        return;
                }
                while (caseLabelVariableList == null);
                // Get the selected variables.
                var varsInt = SupportFunctions.ConvertToArray<int>(caseLabelVariableList);
                var numOfVars = varsInt.Length;
                // Update the specifications.
                local_specifications.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(varsInt, inSS, 0);
                return;
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        #endregion CategorizedQuantileQuantilePlots2D node methods.

        #region ModelBase overrides.

        /// <summary>
        /// Both out flags stay false unless the view closes with OK. Cancel discards the copy, so
        /// Parameters is left exactly as it was.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = bOutputDatasetChanged = false;

            // Create a copy of the current specifications.
            var local_parameters = (ViewModel.CategorizedQuantileQuantilePlots2D)Parameters.CreateCopy();

            // Routes the view's commands to the handler methods of this node. Those handlers then
            // receive the copy through the event arguments.
            local_parameters.WireCommands(this);

            var view = new View.CategorizedQuantileQuantilePlots2D() { DataContext = local_parameters };
            // ShowDialog returns a nullable bool. Only an explicit true counts as OK.
            var result = view.ShowDialog(HWNDParent, this);
            if (result != null && (bool)result)
            {
                // The view's DataContext, which is the edited copy, becomes the stored parameters.
                // Both change flags are then raised together.
                Parameters = (ViewModel.CategorizedQuantileQuantilePlots2D)view.DataContext;
                bChangesMade = bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Never produces output data: ppOutputData is always null. The result of a run is the
        /// graph document added to pResultsDocs.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Returns without building an analysis unless the input is a one-dimensional array
            // object, because a one-dimensional array's BaseType is System.Array.
            if ((null == inputDescriptorArray) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
                return;

            // A descriptor is taken only when the array holds exactly one element, read at its
            // lower bound. Any other length leaves inputDescr null, and null is passed to
            // Analysis.
            InputDescriptor inputDescr = null;
            if (1 == ((Array)inputDescriptorArray).Length)
                inputDescr = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // Create the analysis of the type "Quantile / Quantile Plot (QuantileQuantP)".
            var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.anQuantileQuantilePlot, inputDescr);
            // The analysis dialog is cast to the quantile-quantile plot type so its specific
            // properties can be set below.
            var analysisDialog = (global::STATISTICA.QuantileQuantilePlot)analysis.Dialog;

            // A trailing space is appended to each variable string, so a selection text such as
            // "3" is sent as "3 ".
            var local_variable = $"{Parameters.Specifications.FirstVariableString} ";
            // The second variable list is not sent to Variables. It becomes the first category
            // variable further down.
            var local_yvariable = $"{Parameters.Specifications.SecondVariableString} ";

            // The wizard property.
            analysisDialog.Variables = local_variable;
            // ----------------- CALL COMMON exportComGeneralsInHistogramAndExploratoryBox methods -------------------
            // "Awgtvar_edit" COMMAND 3 variables.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescr, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            // "Aselcas_edit" COMMAND multiple subsets.
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescr, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            // ---------------- End COMMON ---------------------


            // "Fit_check" COMMAND 30000; 30002.
            if (Parameters.Specifications.ComputeFromData) // "Compute from Data"
            {
                // ComputeFromData also decides, in the distribution switch below, whether fixed
                // parameters or computed-parameter settings are sent.
                analysisDialog.ComputeFromData = true;
            }
            else
            {
                analysisDialog.ComputeFromData = false;
            }
            // "Fit_edit" COMMAND 30003.
            switch (Parameters.Specifications.FitTypesIndex)
            {
                // FitTypesIndex picks the distribution. An index outside 0 to 7 leaves the
                // analysis default unchanged.
                case 0: // "Normal Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribNormal;
                    break;
                case 1: // "Gamma Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribGamma;
                    // "Par1_num"/"Gamma_par1" COMMAND 30004;
                    // "Par2_num"/"Gamma_par2" COMMAND 30006;
                    // "Inpscale_num"/"Gamma_param3" COMMAND 30007; not used
                    if (!Parameters.Specifications.ComputeFromData)
                    {
                        // Fixed mode sends spin values 1 and 2 as the two gamma parameters.
                        // Compute mode sends values 3 and 4 through set_ComputeParameter and also
                        // sets the likelihood flag.
                        analysisDialog.set_Parameter(TypeOfDistribution.DistribGamma, ParameterIndex.Gamma_param1, (double)Parameters.Specifications.NumUpDownValue1);
                        analysisDialog.set_Parameter(TypeOfDistribution.DistribGamma, ParameterIndex.Gamma_param2, (double)Parameters.Specifications.NumUpDownValue2);
                    }
                    else if (Parameters.Specifications.ComputeFromData)
                    {
                        analysisDialog.set_ComputeParameter(TypeOfDistribution.DistribGamma, ComputeParameterIndex.ComputeGamma_param1, (double)Parameters.Specifications.NumUpDownValue3);
                        analysisDialog.set_ComputeParameter(TypeOfDistribution.DistribGamma, ComputeParameterIndex.ComputeGamma_param2, (double)Parameters.Specifications.NumUpDownValue4);

                        // "BNglik_rbt" COMMAND 30006.
                        if (Parameters.Specifications.UseMaxLikelihood == true)
                            analysisDialog.UseLikelihood = true;
                        else
                            analysisDialog.UseLikelihood = false;
                    }
                    break;
                // Rayleigh, Poisson and Binomial set only the distribution type, with no
                // parameters.
                case 2: // "Rayleigh Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribRayleigh;
                    break;
                case 3: // "Poisson Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribPoisson;
                    break;
                case 4: // "Exponential Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistrubExponential;
                    // "Par1_num"/"Expon_par1" COMMAND 30004;
                    // "Gamma_shape" COMMAND 30009;
                    // "Inpscale_num"/"Gamma_param3" COMMAND 30007; not used
                    if (!Parameters.Specifications.ComputeFromData)
                    {
                        // Exponential uses one parameter: spin value 1 in fixed mode, or value 3
                        // plus the likelihood flag in compute mode.
                        analysisDialog.set_Parameter(TypeOfDistribution.DistrubExponential, ParameterIndex.Expon_param1, (double)Parameters.Specifications.NumUpDownValue1);
                    }
                    else if (Parameters.Specifications.ComputeFromData)
                    {
                        analysisDialog.set_ComputeParameter(TypeOfDistribution.DistrubExponential, ComputeParameterIndex.ComputeExpon_param1, (double)Parameters.Specifications.NumUpDownValue3);
                        // "BNglik_rbt" COMMAND 30006.
                        if (Parameters.Specifications.UseMaxLikelihood == true)
                            analysisDialog.UseLikelihood = true;
                        else
                            analysisDialog.UseLikelihood = false;
                    }
                    break;
                case 5: // "Pareto Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribPareto;
                    // "Par1_num"/"Expon_par1" COMMAND 30004;
                    // "Gamma_shape" COMMAND 30009;
                    // "Inpscale_num"/"Gamma_param3" COMMAND 30007; not used
                    if (!Parameters.Specifications.ComputeFromData)
                    {
                        // Pareto follows the same one-parameter pattern, but its compute branch
                        // sends only the compute parameter and sets no likelihood flag.
                        analysisDialog.set_Parameter(TypeOfDistribution.DistribPareto, ParameterIndex.Pareto_param1, (double)Parameters.Specifications.NumUpDownValue1);
                    }
                    else if (Parameters.Specifications.ComputeFromData)
                    {
                        analysisDialog.set_ComputeParameter(TypeOfDistribution.DistribPareto, ComputeParameterIndex.ComputePareto_param1, (double)Parameters.Specifications.NumUpDownValue3);
                    }
                    break;
                case 6: // "Binomial Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribBinomial;
                    break;
                case 7: // "Weibull Distribution"
                    analysisDialog.Distribution = TypeOfDistribution.DistribWeibull;
                    // "Par1_num"/"Expon_par1" COMMAND 30004;
                    // "Gamma_shape" COMMAND 30009;
                    // "Inpscale_num"/"Gamma_param3" COMMAND 30007; not used
                    if (!Parameters.Specifications.ComputeFromData)
                    {
                        // Weibull uses the same one-parameter pattern as Exponential, including
                        // the likelihood flag in compute mode.
                        analysisDialog.set_Parameter(TypeOfDistribution.DistribWeibull, ParameterIndex.Weibull_param1, (double)Parameters.Specifications.NumUpDownValue1);
                    }
                    else if (Parameters.Specifications.ComputeFromData)
                    {
                        analysisDialog.set_ComputeParameter(TypeOfDistribution.DistribWeibull, ComputeParameterIndex.ComputeWeibull_param1, (double)Parameters.Specifications.NumUpDownValue3);
                        // "BNglik_rbt" COMMAND 30006.
                        if (Parameters.Specifications.UseMaxLikelihood == true)
                            analysisDialog.UseLikelihood = true;
                        else
                            analysisDialog.UseLikelihood = false;
                    }
                    break;
            }


            // "Fit_group" COMMAND 31000;
            if (Parameters.Specifications.DoNotAssignRanks)
            {
                // DoNotAssignRanks maps directly onto NoAvgRanks.
                analysisDialog.NoAvgRanks = true;
            }
            else
            {
                analysisDialog.NoAvgRanks = false;
            }

            // "Conf_check" COMMAND 31500;
            analysisDialog.DisplayConfBands = Parameters.Specifications.DisplayConfBands;
            // "Conf_edit" COMMAND 31501;
            analysisDialog.ConfBandsLevel = Parameters.Specifications.ConfBandsLevel;

            // "Lvgroup" COMMAND 31200;
            if (Parameters.Specifications.LayoutOverlaid)
            {
                // LayoutOverlaid true asks for overlaid categories. False sets OverlaidCat to
                // false.
                analysisDialog.OverlaidCat = true;
            }
            else
            {
                analysisDialog.OverlaidCat = false;
            }

            // "Scale_prob_rbt" COMMAND 33000;
            if (Parameters.Specifications.ProbabilityScale)
            {
                // The probability-scale values are joined with the invariant culture, each
                // followed by a space. For example, [0.1, 0.5, 0.9] becomes "0.1 0.5 0.9 ", and an
                // empty list gives "".
                analysisDialog.UseProbabilityScale = true;
                int i, js;
                string unstr;
                string resstr = "";
                js = Parameters.Specifications.RBBfProbabilityScaleFloats.Count;
                string[] buf_str = new string[js];
                for (i = 0; i < js; i++)
                {
                    var fl_num = Parameters.Specifications.RBBfProbabilityScaleFloats[i];
                    unstr = fl_num.ToString(CultureInfo.InvariantCulture);
                    buf_str[i] = unstr;
                    resstr += buf_str[i];
                    resstr += " ";
                }
                analysisDialog.ProbabilityScale = resstr;
            }
            else
            {
                analysisDialog.UseProbabilityScale = false;
            }

            // "Fit_check" COMMAND IDC_FIT_CHK;
            if (Parameters.Specifications.DisplayLinearFit)
            {
                // DisplayLinearFit maps directly onto DisplayFitLine.
                analysisDialog.DisplayFitLine = true;
            }
            else
            {
                analysisDialog.DisplayFitLine = false;
            }

            // "Custom_check" COMMAND 32500;
            if (Parameters.Specifications.CustomFit)
            {
                // The scale and threshold values are sent only when the custom line is on. When it
                // is off, both keep whatever the analysis holds.
                analysisDialog.DisplayCustomLine = true;
                // "Custom_scale_num"/"Custom_mean_num" COMMAND 32501;
                analysisDialog.CustomFitScale = Parameters.Specifications.CustomFitScaleUpDownValue;
                // "Custom_thresh_num" COMMAND 32502;
                analysisDialog.Threshold = Parameters.Specifications.CustomFitThresholdUpDownValue;
            }
            else
            {
                analysisDialog.DisplayCustomLine = false;
            }

            // "Rank_num" COMMAND 32000;
            analysisDialog.RankAdjustment = Parameters.Specifications.AdjustmentsRankUpDownValue;
            // "N_num" COMMAND 32001;
            analysisDialog.NAdjustment = Parameters.Specifications.AdjustmentsNUpDownValue;

            // ---------------- "Histogram by" COMMAND 1000 to 7000 ---------------- //
            // "By_rbt" COMMAND 1001 and 1002;
            analysisDialog.CategoryOne.EnableCategory = true;
            // "By_varlist" COMMAND IDC_BY_LIST;
            analysisDialog.CategoryOne.Variable = (object)local_yvariable;
            // The "Histogram by" category property.
            // "Intervals_num"/"Int_width_num" COMMAND 2000 to 2003;
            if (Parameters.Specifications.HistIntervalAuto)
            {
                // AutoCategory is set here and set again with the same value inside the Integer
                // branch below.
                analysisDialog.CategoryOne.AutoCategory = true;
            }
            else
            {
                analysisDialog.CategoryOne.AutoCategory = false;
            }
            // "Intervals_rbt" COMMAND 2004;
            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                // The six interval-mode blocks below are independent ifs, not an else chain. If
                // several flags are true, the last matching block sets CategoryType. The order is
                // Integer, UniqueValues, Categories, Boundaries, Codes, Subsets.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.Integer;
                if (Parameters.Specifications.HistIntervalAuto)
                {
                    analysisDialog.CategoryOne.AutoCategory = true;
                }
                else
                {
                    analysisDialog.CategoryOne.AutoCategory = false;
                }
            }


            // "Intervals_rbt" COMMAND 2005, 2006;
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                // The three sort flags are checked in turn, so Desc overrides Asc and Asc
                // overrides Unsorted. If none is set, the analysis keeps its default sort.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.UniqueValues;
                if (Parameters.Specifications.XUnsorted)
                {
                    // "Unsorted_rbt" COMMAND 2008;
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                }
                if (Parameters.Specifications.XAsc)
                {
                    // "Asc_rbt" COMMAND 2009;
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                }
                if (Parameters.Specifications.XDesc)
                {
                    // "Desc_rbt" COMMAND 2010;
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                }
            }


            // "Intervals_rbt" COMMAND 2011 and "Num_edit" COMMAND 2012;
            if (Parameters.Specifications.XIntervalsCategories)
            {
                // The category count comes from XCategories, a separate field from the Y count.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.Categories;
                analysisDialog.CategoryOne.Categories = Parameters.Specifications.XCategories;
            }


            // "Intervals_rbt" COMMAND 2013 and ("Order_num" COMMAND 2014 or "Width_num" COMMAND 2015);
            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                // The boundary source follows the same range/list switch as the boundary dialog.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.Boundaries;
                // "Boundary_edit" COMMAND 2017;
                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    var histBoundaryMin = Parameters.Specifications.BoundaryMin;
                    var histBoundaryIngedwent = Parameters.Specifications.BoundaryInterval;
                    var histBoundaryMax = Parameters.Specifications.BoundaryMax;
                    // The range is joined with "/" and no spaces. For example, 0, 5 and 20 give
                    // "0/5/20", unlike the spaced display text.
                    var str = string.Format("{0}/{1}/{2}", histBoundaryMin, histBoundaryIngedwent, histBoundaryMax);

                    analysisDialog.CategoryOne.Boundary = (object)str;
                }
                else
                {
                    analysisDialog.CategoryOne.Boundary = (object)Parameters.Specifications.BoundaryText;
                }

                // "Include_rbt" COMMAND 2018 and 2019;
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                {
                    // Index 0 selects DefLess. Any other index selects DefLessEqual.
                    analysisDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.DefLess;
                }
                else
                {
                    analysisDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.DefLessEqual;
                }

            }

            // "Codes_rbt" COMMAND 2020, 2021;
            // "Codes_edit" COMMAND 2022, 2023;
            if (Parameters.Specifications.XIntervalsCodes)
            {
                // Uses the codes string chosen for the second variable list, which is the variable
                // placed in this first category.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.Codes;
                analysisDialog.CategoryOne.Codes = (object)Parameters.Specifications.SecondVariableCode;
            }


            // "Subsets_rbt" COMMAND 2024, 2025;
            // "Multiple_edit" COMMAND 2026 and "Multiple_edit2" COMMAND 2027, no "Edit" COMMAND 2023 but PARAM 1 COMMAND.
            if (Parameters.Specifications.XIntervalsSubsets)
            {
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.Subsets;

                // Subsets are sent only when the condition object and its Conditions are both
                // non-null. Otherwise the category keeps the Subsets type with no conditions.
                if (Parameters.Specifications.XMultipleSubsets != null && Parameters.Specifications.XMultipleSubsets.Conditions != null)
                {
                    var p = 0;
                    //Loop over conditions, use indexer modifier.
                    foreach (var cond in Parameters.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (cond.Type == TypeOfSubset.PlainText || cond.Type == TypeOfSubset.EncodedPlainText)
                        {
                            // Plain-text conditions send their condition string. Case-number
                            // conditions send their case-number string. Any other condition type
                            // is skipped.
                            analysisDialog.CategoryOne.set_MultipleSubsetsType(p, cond.Type);
                            analysisDialog.CategoryOne.set_MultipleSubsets(p, cond.ConditionInPlainString);
                        }
                        else if (cond.Type == TypeOfSubset.CaseNumberList
                            || cond.Type == TypeOfSubset.EncodedCaseNumberList)
                        {
                            analysisDialog.CategoryOne.set_MultipleSubsetsType(p, cond.Type);
                            analysisDialog.CategoryOne.set_MultipleSubsets(p, cond.CaseNumberInPlainString);
                        }
                        // p advances for every condition, including skipped ones, so each
                        // condition keeps its array position as its index.
                        p++;
                    }
                }
            }
            // ("Intervals_num"/"Int_width_num" COMMAND 2001, 2003 & "Histbyrb" COMMAND 2005 to 2027) or "Codes_edit" COMMAND 2023 are categories variable properties.

            // ---------------- "Histogram by2" COMMAND 2100 to 3000 ---------------- //
            if (Parameters.Specifications.YCategoriesOn)
            {
                // "By2_rbt" COMMAND 2101 and 2102;
                analysisDialog.CategoryTwo.EnableCategory = true;
                // "By2_varlist" COMMAND IDC_BY2_LIST;

                var local_yvariablePerp = $"{Parameters.Specifications.ThirdVariableString} ";
                // The second category is set only when YCategoriesOn. Otherwise CategoryTwo is
                // left as the analysis created it. The third variable string gets the same
                // trailing space.
                analysisDialog.CategoryTwo.Variable = (object)local_yvariablePerp;
                // The property for "Histogram by 2" variable.
                // "Intervals_num"/"Int_width_num" COMMAND 2100 to 2103;
                if (Parameters.Specifications.YHistIntervalAuto)
                {
                    // Same auto-category handling as the first category, using the Y flag.
                    analysisDialog.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    analysisDialog.CategoryTwo.AutoCategory = false;
                }
                // "Intervals_rbt" COMMAND 2104;
                if (Parameters.Specifications.YIntervalsIntegerMode)
                {
                    // As for the first category, these interval modes are independent ifs, and the
                    // last true one sets CategoryType.
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.Integer;
                    if (Parameters.Specifications.YHistIntervalAuto)
                    {
                        analysisDialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        analysisDialog.CategoryTwo.AutoCategory = false;
                    }
                }

                // "Intervals_rbt" COMMAND 2105, 2106;
                if (Parameters.Specifications.YIntervalsUniqueValues)
                {
                    // Among the Y sort flags, the last true one wins, in the order Unsorted, Asc,
                    // Desc.
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.UniqueValues;
                    if (Parameters.Specifications.YUnsorted)
                    {
                        // "Unsorted_rbt" COMMAND 2108;
                        analysisDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                    }
                    if (Parameters.Specifications.YAsc)
                    {
                        // "Asc_rbt" COMMAND 2109;
                        analysisDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    if (Parameters.Specifications.YDesc)
                    {
                        // "Desc_rbt" COMMAND 2110;
                        analysisDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                // "Intervals_rbt" COMMAND 2111 and "Num_edit" COMMAND 2112;
                if (Parameters.Specifications.YIntervalsCategories)
                {
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.Categories;
                    // The category count comes from YCategories.
                    analysisDialog.CategoryTwo.Categories = Parameters.Specifications.YCategories;
                }


                // "Intervals_rbt" COMMAND 2113 and ("Order_num" COMMAND 2114 or "Width_num" COMMAND 2115);
                if (Parameters.Specifications.YIntervalsBoundaries)
                {
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.Boundaries;
                    // "Boundary_edit" COMMAND 2117;
                    if (Parameters.Specifications.YSpecifyBoundaryRange)
                    {
                        var histBoundaryMin = Parameters.Specifications.YBoundaryMin;
                        var histBoundaryIngedwent = Parameters.Specifications.YBoundaryInterval;
                        var histBoundaryMax = Parameters.Specifications.YBoundaryMax;
                        // The Y range is joined without spaces, in the same form as the first
                        // category's range.
                        var str = string.Format("{0}/{1}/{2}", histBoundaryMin, histBoundaryIngedwent, histBoundaryMax);

                        analysisDialog.CategoryTwo.Boundary = (object)str;
                    }
                    else
                    {
                        analysisDialog.CategoryTwo.Boundary = (object)Parameters.Specifications.YBoundaryText;
                    }

                    // "Include_rbt" COMMAND 2118 and 2119;
                    if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
                    {
                        // Index 0 selects DefLess, and any other index selects DefLessEqual.
                        analysisDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.DefLess;
                    }
                    else
                    {
                        analysisDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.DefLessEqual;
                    }

                }

                // "Codes_rbt" COMMAND 2120, 2121;
                // "Codes_edit" COMMAND 2122, 2123;
                if (Parameters.Specifications.YIntervalsCodes)
                {
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.Codes;
                    // Uses the codes string chosen for the third variable list.
                    analysisDialog.CategoryTwo.Codes = (object)Parameters.Specifications.ThirdVariableCode;
                }


                // "Subsets_rbt" COMMAND 2124, 2125;
                // "Multiple_edit" COMMAND 2126 and "Multiple_edit2" COMMAND 2127, no "Edit" COMMAND 2123 but PARAM 1 COMMAND.
                if (Parameters.Specifications.YIntervalsSubsets)
                {
                    analysisDialog.CategoryTwo.CategoryType = TypeOfCategory.Subsets;

                    // Same guard as for X: both the Y condition object and its Conditions must be
                    // non-null.
                    if (Parameters.Specifications.YMultipleSubsets != null && Parameters.Specifications.YMultipleSubsets.Conditions != null)
                    {
                        var p = 0;

                        //Loop over conditions, use indexer modifier.
                        foreach (var cond in Parameters.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (cond.Type == TypeOfSubset.PlainText
                                || cond.Type == TypeOfSubset.EncodedPlainText)
                            {
                                // Condition types are matched as for X, and the index again
                                // follows array position.
                                analysisDialog.CategoryTwo.set_MultipleSubsetsType(p, cond.Type);
                                analysisDialog.CategoryTwo.set_MultipleSubsets(p, cond.ConditionInPlainString);
                            }
                            else if (cond.Type == TypeOfSubset.CaseNumberList
                                || cond.Type == TypeOfSubset.EncodedCaseNumberList)
                            {
                                analysisDialog.CategoryTwo.set_MultipleSubsetsType(p, cond.Type);
                                analysisDialog.CategoryTwo.set_MultipleSubsets(p, cond.CaseNumberInPlainString);
                            }
                            // Counts skipped conditions as well, so the indexes stay aligned with
                            // the condition array.
                            p++;
                        }
                    }
                }
                // "By2_varlist" COMMAND 2101, 2103 & "Histbyrb" COMMAND 2105 to 2127 are categories variable properties.
            }

            // -------------- "Contextual Help Page Tags: Use Graph Style" COMMAND 4600 to 4700 ---------------- //
            analysisDialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            // -------------- "Contextual Help Page Tags: Use Document Style" COMMAND 5900 to 5900 ---------------- //
            analysisDialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            // -------------- "Graphics Options Dialogs" COMMAND 6200  ---------------- //

            // "Title_edit", "Title_rbt", "Ttl1_chk", "Ttl2_chk", "Ttl3_chk" COMMAND 7800 to 7911;
            analysisDialog.Options.Title = Parameters.Specifications.DisplayTitleText;
            // "Ttl1_chk" COMMAND 7900;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                // The title text is always sent. This flag decides only whether the default title
                // is shown.
                analysisDialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                analysisDialog.Options.DisplayDefaultTitle = false;
            }
            // "Ttl2_chk" COMMAND 7901;
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                // The footnote text is sent only when the footnote is enabled.
                analysisDialog.Options.DisplayDefaultFootnote = true;
                // "Edit2_edit" COMMAND 7902;
                analysisDialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                analysisDialog.Options.DisplayDefaultFootnote = false;
            }
            // "Ovrhght_rbt" COMMAND 7903 - 7910
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                // TitleLocationIndex 0 to 3 maps onto the four positions. Any other index leaves
                // the position unchanged.
                case 0: // "Over Graph"
                    analysisDialog.Options.TitlePosition = PositionOfTitle.OverGraph;
                    break;
                case 1: // "Behind Graph"
                    analysisDialog.Options.TitlePosition = PositionOfTitle.BehindGraph;
                    break;
                case 2: // "Within Top Axis"
                    analysisDialog.Options.TitlePosition = PositionOfTitle.WithinTopAxis;
                    break;
                case 3: // "Under Top"
                    analysisDialog.Options.TitlePosition = PositionOfTitle.UnderTopAxis;
                    break;
            }
            // "Case_rbt" COMMAND 7300/lbl_ocase_idx(1)
            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                // Only "Selected Variable" mode sends a variable. The stored names are turned into
                // a macro string against the current node before they are sent.
                case 0: // "Case Numbers"
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.CASE_NUM;
                    break;
                case 1: // "Selected Variable:"
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.LABELS_VAR;
                    analysisDialog.Options.CaseLabelsVariable = (object)VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: // "Custom Case Labels"
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.CUSTOM;
                    break;
            }
            // "DispDataLabels" COMMAND 7500
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                // Case labels are switched on or off separately from choosing the label type
                // above.
                analysisDialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                analysisDialog.Options.DisplayCaseLabelsOnOff = false;
            }
            // "DispText" COMMAND 6300/CHK_DISP_TXT
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                // HistDisplayTextLabels maps directly onto DisplayTextValuesAsAxisValues.
                analysisDialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                analysisDialog.Options.DisplayTextValuesAsAxisValues = false;
            }
            // "XAxisType" COMMAND 7800
            switch (Parameters.Specifications.AxisTypesX)
            {
                // Each scale type maps onto the same value for the X axis. Any other value leaves
                // that axis unchanged.
                case ScaleType.Linear: // "Linear" COMMAND 7801
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X, ScaleType.Linear);
                    break;
                case ScaleType.Logarithmic: // "Logarithmic" COMMAND 7802
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X, ScaleType.Logarithmic);
                    break;
                case ScaleType.Probability: // "Probability" COMMAND 7803
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X, ScaleType.Probability);
                    break;
                case ScaleType.Polynomial: // "Polynomial"COMMAND 7804
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X, ScaleType.Polynomial);
                    break;
                case ScaleType.Sqroot: // "Square Root" COMMAND 7805
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X, ScaleType.Sqroot);
                    break;
            }
            // "YAxisType" COMMAND 7900
            switch (Parameters.Specifications.AxisTypesY)
            {
                // Same mapping for the Y axis, driven by AxisTypesY.
                case ScaleType.Linear: // "Linear" COMMAND 7901
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y, ScaleType.Linear);
                    break;
                case ScaleType.Logarithmic: // "Logarithmic" COMMAND 7902
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y, ScaleType.Logarithmic);
                    break;
                case ScaleType.Probability: // "Probability" COMMAND 7903
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y, ScaleType.Probability);
                    break;
                case ScaleType.Polynomial: // "Polynomial"COMMAND 7904
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y, ScaleType.Polynomial);
                    break;
                case ScaleType.Sqroot: // "Square Root" COMMAND 7905
                    analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y, ScaleType.Sqroot);
                    break;
            }
            // "X1AxisType" COMMAND 8000
            analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_X1, ScaleType.Linear);
            // "Y1AxisType" COMMAND 8100
            analysisDialog.Options.set_AxisType(ScaleAxis.XAXIS_Y1, ScaleType.Linear);
            // "Coordinate" COMMAND 6700
            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                // The extra X1 and Y1 axes have just been fixed to linear whatever the
                // specifications say. Coordinate index 0 or 1 picks the system, and other values
                // leave it unchanged.
                case 0: // "Rectangular"
                    analysisDialog.Options.CoordinateSystem = PlotCoordinate.Rectangular;
                    break;
                case 1: // "Spherical"
                    analysisDialog.Options.CoordinateSystem = PlotCoordinate.Spherical;
                    break;
            }
            // "XYAxisPosition" COMMAND 6500
            switch (Parameters.Specifications.XYAxisPositionIndex)
            {
                // Only indexes 0 and 1 change the axis position.
                case 0: // "Normal" COMMAND 6501
                    analysisDialog.Options.XYAxisPosition = PlotOrientation.Normal;
                    break;
                case 1: // Reversed COMMAND 6502
                    analysisDialog.Options.XYAxisPosition = PlotOrientation.Reversed;
                    break;
            }
            // "FitExpression" COMMAND 8300
            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                // Indexes 0 to 2 select how the fit expression is shown, and other values leave it
                // unchanged.
                case 0: // "Display Fit Expression in Title" COMMAND 8301
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayExpressionInTitle;
                    break;
                case 1: // "Display Fit Expression as Expression" COMMAND 8302
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayExpressionAsExpression;
                    break;
                case 2: // "Display Fit Expression Graphically" COMMAND 8303
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayExpressionGraphically;
                    break;
            }
            // "SmoothingFit" COMMAND 6400
            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                // Indexes 0 to 3 select a polynomial order from linear to fourth. Other values
                // leave the order unchanged.
                case 0: // "Linear"
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.LinearOrder;
                    break;
                case 1: // "2nd Order"
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.SecondOrder;
                    break;
                case 2: // "3rd Order"
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.ThirdOrder;
                    break;
                case 3: // "4th Order"
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.FourthOrder;
                    break;
            }
            // "LogBase" COMMAND 8400
            switch (Parameters.Specifications.LogBaseIndex)
            {
                // Index 0 selects LogOption.BaseTen and index 1 selects LogOption.BaseTwo. Any
                // other index leaves the base unchanged.
                case 0: // "Base 10" COMMAND 8401
                    analysisDialog.Options.LogBase = LogOption.BaseTen;
                    break;
                case 1: // "Natural (base e)" COMMAND 8402
                    analysisDialog.Options.LogBase = LogOption.BaseTwo;
                    break;
            }
            // "ProgDisp" COMMAND 6900
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                // Index 0 shows the progress bar and index 1 hides it. Other values leave the
                // setting unchanged.
                case 0: // "Yes" COMMAND 6901
                    analysisDialog.Options.DisplayProgressBar = true;
                    break;
                case 1: // "No" COMMAND 6902
                    analysisDialog.Options.DisplayProgressBar = false;
                    break;
            }

            // "Rnd_sampl_edit"/"Subset_size_edit" COMMAND 3100
            if (Parameters.Specifications.HistSamplingEnable)
            {
                // When sampling is on, exactly one method is set: a case count, cast to long, or a
                // percentage, cast to double.
                analysisDialog.Options.RandomSampling = true;
                // "Rnd_sampl_edit1" COMMAND 3200
                if (Parameters.Specifications.HistAppxNumCases) // IDC_RND_SAMPL: check the specifications.HistAppxNumCases state (select type of subsetting); IDC_STATSUBSET_SIZE check the specifications.HistAppxNumCases state
                {
                    analysisDialog.Options.RandomSamplingMethod = MethodOfSubSampling.SubsetSize;
                    analysisDialog.Options.RandomSamplingSubsetSize = (long)Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    analysisDialog.Options.RandomSamplingMethod = MethodOfSubSampling.SubsetPercent;
                    analysisDialog.Options.RandomSamplingSubsetPercent = (double)Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                analysisDialog.Options.RandomSampling = false;
            }
            // ---------------- End COMMON Page tags ---------------------

            // Execute the analysis.
            pResultsDocs.Add(analysisDialog.Graphs);

            // Keeps the analysis reachable until its graphs have been added. The forced collection
            // and the wait for finalizers then release the runtime wrappers of the COM objects
            // used above before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion ModelBase overrides.
    }
}
