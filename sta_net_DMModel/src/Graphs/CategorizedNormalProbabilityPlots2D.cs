/*
 * Builds a categorized probability plot through the STATISTICA automation objects, as a data-miner
 * node. The dialog event handlers edit the parameter object carried by their event. They pick
 * variables, category codes, multiple-subset conditions and case-label variables, and they check
 * boundary lists before the boundary dialog closes. Edit shows the main dialog on a copy of
 * Parameters and commits that copy only when the user accepts. ExecuteModelBase then reads the
 * committed Parameters, opens a CNPlot2 analysis on the single input descriptor, copies each
 * specification onto the plot's dialog object, and adds the resulting graphs to the results
 * collection.
 */
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICADataMiner;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    using Statistica = global::STATISTICA;
    /// <summary>
    /// The Guid in this attribute and the string returned by CLSID hold the same value. If one is
    /// changed, the other must change with it, or the two identities will disagree.
    /// </summary>
    [ComVisible(true), Guid("c9e2a41e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedNormalProbabilityPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedNormalProbabilityPlots2DModel
    {
        // Positions in the dialog's lists, in the order the cases use; not confirmed.
        private enum TypeProbabilityPlot { NDIST, LDIST, EXDIST }
        /// <summary>
        /// The switch in ExecuteModelBase compares CoordinateSystemIndex with these members cast to
        /// int, so Cartesian is 0 and Polar is 1. Reordering the members changes which option each
        /// index selects.
        /// </summary>
        private enum CoordinateSystem { Cartesian, Polar }
        /// <summary>
        /// Matches DisplayFitExpressionInTitleIndex by position: 0 is None, 1 is Automatic, 2 is
        /// BelowGraph. An index outside 0 to 2 matches no case, and the plot keeps its own setting.
        /// </summary>
        private enum FitExpressionOption { None, Automatic, BelowGraph }
        /// <summary>
        /// Matches PolynomialOrderIndex by position, from 0 for Linear to 3 for Fourth. These
        /// private enums share names with the Statistica enums, which is why the switches name the
        /// library ones with the Statistica prefix.
        /// </summary>
        private enum PolynomialOrderType { Linear, Quadratic, Cubic, Fourth }
        /// <summary>
        /// Matches LogBaseIndex: 0 selects base ten and 1 selects e.
        /// </summary>
        private enum LogOption { Ten, E }

        /// <summary>
        /// Typed view of the _Parameters field kept by the base class. The getter casts, so it
        /// throws InvalidCastException if the field holds a different view-model type. The setter
        /// stores whatever it is given.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters { get => (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)_Parameters; set => _Parameters = value; }
        /// <summary>
        /// Each read returns a new, separate parameter object. Callers that need one shared
        /// instance must keep the result themselves.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get => new AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D(); }
        public DMNodePlacement Placement { get => DMNodePlacement.scDMPlacementAnalysis; }
        public string CLSID { get => "{c9e2a41e-3d45-11d4-9ff4-00c04fa0d540}"; }
        /// <summary>
        /// Shows the three-list variable dialog and stores the chosen variable strings in the
        /// specifications. When e.Parameters derives from GraphsCommonSpecifications it is used as
        /// the specification itself. Otherwise its Specifications property is read by reflection.
        /// Both branches cast the result to CategorizedNormalProbabilityPlots2DSpec, so any other
        /// type throws InvalidCastException.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type type;
            type = e.Parameters.GetType();
            CategorizedNormalProbabilityPlots2DSpec Specifications;
            if (type.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                Specifications = (CategorizedNormalProbabilityPlots2DSpec)e.Parameters;
            }
            else
            {
                Specifications = (CategorizedNormalProbabilityPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            bool bChanged = false;
            // Without an input data source there is no structure to list, so the else branch shows
            // the same error as a failed structure read.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                Statistica.InputSpreadsheet iss;
                // Any exception from the structure read is turned into null, so the one null check
                // below covers both a throw and a null result.
                try { iss = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bChanged); }
                catch(Exception) { iss = null; }
                if (iss == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count is passed as a limit for the first list in the dialog call.
                int nVariables = iss.NumberOfVariables;

                // The WPF window that contains the sender supplies the native owner handle, so the
                // dialog opens modal to that window.
                IntPtr owner = new WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
                // The current selections seed the dialog. They are passed by ref, so the dialog
                // writes the user's new choices back into these locals.
                object varX = Specifications.FirstVariableString;
                object varY = Specifications.SecondVariableString;
                object varYCat = Specifications.ThirdVariableString;
                // The dialog reopens until both the first and second lists name at least one
                // variable. The third list is not checked, so it may stay empty. Cancelling
                // returns at once and leaves the specifications untouched.
                do
                {
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)owner, FLAGFOR_VARIABLE_DIALOG, true, null,
                        Resource.ID_SELECT_CATEGORIZEDNORMALPROBABILITYPLOTSVARS,
                        Resource.ID_VARIABLESVAR, 2, 1, nVariables, ref varX, Resource.ID_XCATEGORYVAR, 1, 1, 1, ref varY,
                        Resource.ID_YCATEGORYVAR, 1, 0, 1, ref varYCat) == false)
                        return;
                } while (NumberOfVariablesSpecifiedBy(varX) <= 0 || NumberOfVariablesSpecifiedBy(varY) <= 0);
                // Runs before the new strings are stored, so the reset sees the old selection and
                // cannot overwrite the new one.
                Specifications.ResetDisplayOnVariableSelection();
                // The as cast yields null if the dialog returned something other than a string,
                // and null is then stored.
                Specifications.FirstVariableString = varX as string;
                Specifications.SecondVariableString = varY as string;
                Specifications.ThirdVariableString = varYCat as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Opens the multiple-subset editor for the first category and stores its text in
        /// XMultipleSubsets. The local Parameters shadows the property, so this edits the object
        /// carried by the event, not the committed node parameters.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            bool changed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                Statistica.InputSpreadsheet input;
                try { input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out changed); }
                catch(Exception){ input = null; }
                if (input == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var Specifications = Parameters.Specifications;

                // The empty string is the starting value when no condition exists yet. An existing
                // condition supplies its TextFileString instead, which may itself be null.
                object previousSelection = "";
                if (Specifications.XMultipleSubsets != null)
                {
                    previousSelection = Specifications.XMultipleSubsets.TextFileString;
                }

                // The helper takes its arguments by ref as objects, so the spreadsheet and text
                // are boxed first. Whatever the helper writes into fp is not read afterwards.
                object spreadSheet = input;
                object fp = string.Empty;
                SupportFunctions.MultSubsetDataMinerNode(ref spreadSheet, ref previousSelection, ref fp);
                // A non-empty result creates the condition object on first use and replaces its
                // text. A null or empty result clears XMultipleSubsets, so afterwards
                // ExecuteModelBase finds no subsets for this category.
                if (previousSelection != null && (string)previousSelection != "")
                {
                    if (Specifications.XMultipleSubsets == null)
                    {
                        Specifications.XMultipleSubsets = new MultipleSubsetCondition();
                    }
                    Specifications.XMultipleSubsets.TextFileString = (string)previousSelection;
                }
                else
                {
                    Specifications.XMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            
        }
        /// <summary>
        /// Same flow as the first-category handler, but it reads and writes YMultipleSubsets, which
        /// ExecuteModelBase uses only while YCategoriesOn is set.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            bool changed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                Statistica.InputSpreadsheet input;
                try { input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out changed); }
                catch (Exception) { input = null; }
                if (input == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var Specifications = Parameters.Specifications;

                object previousSelection = "";
                if (Specifications.YMultipleSubsets != null)
                {
                    previousSelection = Specifications.YMultipleSubsets.TextFileString;
                }

                object spreadSheet = input;
                object fp = string.Empty;
                SupportFunctions.MultSubsetDataMinerNode(ref spreadSheet, ref previousSelection, ref fp);
                if (previousSelection != null && (string)previousSelection != "")
                {
                    if (Specifications.YMultipleSubsets == null)
                    {
                        Specifications.YMultipleSubsets = new MultipleSubsetCondition();
                    }
                    Specifications.YMultipleSubsets.TextFileString = (string)previousSelection;
                }
                else
                {
                    Specifications.YMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

        }
        /// <summary>
        /// Lets the user pick category codes for the first category variable, which is
        /// SecondVariableString, and stores them in SecondVariableCode. The structure call only
        /// fills its out flag, and its return value is discarded. This handler does not check the
        /// data-source count.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            bool changed = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out changed);
            // The current codes seed the dialog and are written back only if the dialog is
            // accepted.
            string codeSelection = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableCode;

            System.Windows.Window parent = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            IntPtr owner = new WindowInteropHelper(parent).Handle;

            int[] varry;
            try
            {
                // Only the first index is kept. If the string yields {4, 7}, varry becomes {4}. A
                // null or empty result throws into the catch below. The catch also takes any
                // exception from the conversion and shows both messages, one per line.
                var varIndexes = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableString);
                varry = varIndexes != null && varIndexes.Length > 0 ? new int[] { varIndexes[0] } : null;
                if (varry == null || varry.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(parent, message);
                return;
            }
            SupportFunctions.Populate(new int[varry.Length], 2);
            // One slot for each entry in varry, which is always one slot here, filled by Populate
            // with 500 and passed to the dialog together with varry.
            var codesMAXCount = new int[varry.Length];
            SupportFunctions.Populate(codesMAXCount, 500);

            // The code range runs from int.MinValue to int.MaxValue. When the dialog returns
            // false, codeSelection is thrown away and SecondVariableCode keeps its old value.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)owner, Resource.ID_CATEGORYCODES_TITLE,
            (short)AlreRen.DataMinerNodes.Model.Support.EditorOptions.None, varry, 1, codesMAXCount,
            int.MinValue, int.MaxValue, ref codeSelection))
            {
                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableCode = codeSelection;
            }
        }
        /// <summary>
        /// Same as the first-category codes handler, but it draws on ThirdVariableString and writes
        /// ThirdVariableCode for the second category.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            bool changed = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out changed);
            string codeSelection = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableCode;

            System.Windows.Window parent = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            IntPtr owner = new WindowInteropHelper(parent).Handle;

            int[] varry;   
            try
            {
                var varIndexes = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableString);
                varry = varIndexes != null && varIndexes.Length > 0 ? new int[] { varIndexes[0] }: null;
                if (varry == null || varry.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(parent, message);
                return;
            }
            SupportFunctions.Populate(new int[varry.Length], 2);
            var codesMAXCount = new int[varry.Length];
            SupportFunctions.Populate(codesMAXCount, 500);

            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)owner, Resource.ID_CATEGORYCODES_TITLE,
            (short)AlreRen.DataMinerNodes.Model.Support.EditorOptions.None, varry, 1, codesMAXCount,
            int.MinValue, int.MaxValue, ref codeSelection))
            {
                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableCode = codeSelection;
            }
        }
        /// <summary>
        /// OK handler of the first-category boundary dialog. It checks the entries, closes the
        /// owning window and records the display text. A failed check shows a message and returns
        /// early. In that case the window stays open and AdvPreviousBoundaryDisplay keeps its old
        /// value.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            // In range mode this is the display text. With min 0, interval 5 and max 100 it reads
            // "0 / 5 / 100". In list mode it is replaced by the list text further down.
            string previousDisplay = string.Format("{0} / {1} / {2}", Parameters.Specifications.BoundaryMin, Parameters.Specifications.BoundaryInterval, Parameters.Specifications.BoundaryMax);
            // In range mode only min and max are compared, and equal values pass. Whatever is in
            // BoundaryText stays unchanged.
            if (Parameters.Specifications.SpecifyBoundaryRange)
            {
                // Error message for min / max boundary range.
                if (Parameters.Specifications.BoundaryMin > Parameters.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // Validate the user entries for custom-defined boundaries.
                string boundaryEntries = Parameters.Specifications.BoundaryText;

                // If there are no user entries, show error message.
                if (string.IsNullOrEmpty(boundaryEntries))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Read the line breaks, if any, as spaces.
                boundaryEntries = boundaryEntries.Replace("\n", " ").Replace("\r", " ");

                // The split runs on the text with line breaks read as spaces but before Trim,
                // so a leading or trailing space only adds empty entries, which the loop skips.
                string[] values = boundaryEntries.Split(' ');
                // firstValue keeps the first number from being compared with the starting 0, so a
                // list may begin with a negative value such as "-5 0 5".
                double currentValue = 0;
                double lastValue = 0;
                bool firstValue = true;
                // Before going any further, let us strip off the trailing blank space.
                boundaryEntries = boundaryEntries.Trim();

                // Check whether each value in the String are proper numbers.
                foreach (string value in values)
                {
                    // This check is required since our split can include an empty value.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Check the format of the numeric value.
                        if (!Regex.IsMatch(value, "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$"))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        else
                        {
                            currentValue = double.Parse(value);
                            // Equal neighbours pass, but a drop fails. For "10 20 20 15", 20
                            // equals 20 and passes, then 15 is less than 20, so the message is
                            // shown and nothing is stored.
                            if (currentValue < lastValue && !firstValue)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            lastValue = currentValue;
                            firstValue = false;
                        }
                    }
                }

                // Update the boundaryEntries with the trimmed version and set it to the specifications.
                previousDisplay = boundaryEntries;
                // Only a list that passes every check reaches this point. Both the stored text and
                // the display use the trimmed version.
                Parameters.Specifications.BoundaryText = boundaryEntries;
            }
            // Close the dialog.
            System.Windows.Window parent = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // If no window is found, nothing is closed, but the line after this block still
            // records the display text.
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
            // Save the display in the specifications.
            Parameters.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(previousDisplay, previousDisplay, previousDisplay);
        }
        /// <summary>
        /// Opens the first-category boundary dialog bound to the same parameter object, so its
        /// fields edit that object directly. The result of ShowDialog is not used here.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            System.Windows.Window parentWindow = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            var boundaryDialog = new HistogramBoundary
            {
                DataContext = Parameters,
                Owner = parentWindow
            };
            boundaryDialog.ShowDialog(HWNDParent, this);
        }
        /// <summary>
        /// Second-category twin of the boundary OK handler. It applies the same checks to
        /// YSpecifyBoundaryRange, YBoundaryMin, YBoundaryMax and YBoundaryText, and records
        /// YAdvPreviousBoundaryDisplay.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            // Range-mode display, built in the same "min / interval / max" form from the Y
            // boundary fields.
            string previousDisplay = string.Format("{0} / {1} / {2}", Parameters.Specifications.YBoundaryMin, Parameters.Specifications.YBoundaryInterval, Parameters.Specifications.YBoundaryMax);
            if (Parameters.Specifications.YSpecifyBoundaryRange)
            {
                // Error message for min / max boundary range.
                if (Parameters.Specifications.YBoundaryMin > Parameters.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // Validate the user entries for custom-defined boundaries.
                string boundaryEntries = Parameters.Specifications.YBoundaryText;

                // If there are no user entries, show error message.
                if (string.IsNullOrEmpty(boundaryEntries))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Read the line breaks, if any, as spaces.
                boundaryEntries = boundaryEntries.Replace("\n", " ").Replace("\r", " ");

                // Same parsing rules as the first-category boundary list: line breaks are read as
                // spaces, empty entries from repeated spaces are skipped, and
                // equal neighbours are allowed.
                string[] values = boundaryEntries.Split(' ');
                // As in the first-category handler, firstValue exempts the first number from the
                // order check.
                double currentValue = 0;
                double lastValue = 0;
                bool firstValue = true;
                // Before going any further, let us strip off the trailing blank space.
                boundaryEntries = boundaryEntries.Trim();

                // Check whether each value in the String are proper numbers.
                foreach (string value in values)
                {
                    // This check is required since our split can include an empty value.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Check the format of the numeric value.
                        if (!Regex.IsMatch(value, "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$"))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        else
                        {
                            // For example, "1 3 2" fails at 2 because 2 is less than 3. "1 1 2"
                            // passes because equal neighbours are allowed.
                            currentValue = double.Parse(value);
                            if (currentValue < lastValue && !firstValue)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            lastValue = currentValue;
                            firstValue = false;
                        }
                    }
                }

                // Update the boundaryEntries with the trimmed version and set it to the specifications.
                previousDisplay = boundaryEntries;
                // Stored only after every token has passed, so a rejected list leaves
                // YBoundaryText unchanged.
                Parameters.Specifications.YBoundaryText = boundaryEntries;
            }
            // Close the dialog.
            System.Windows.Window parent = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
            // Save the display in the specifications.
            Parameters.Specifications.YAdvPreviousBoundaryDisplay = new TextDisplay(previousDisplay, previousDisplay, previousDisplay);
        }
        /// <summary>
        /// Opens the second-category boundary dialog with the event's parameter object as its data
        /// context and the sender's window as owner.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;
            System.Windows.Window parentWindow = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            var boundaryDialog = new YHistogramBoundary
            {
                DataContext = Parameters,
                Owner = parentWindow
            };
            boundaryDialog.ShowDialog(HWNDParent, this);
        }
        /// <summary>
        /// Lets the user pick one case-label variable and stores it as a variable name in
        /// CaseLabelVariableList.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.BarColumnPlots2D Parameters = (AlreRen.DataMinerNodes.ViewModel.BarColumnPlots2D)((ViewModelEventArgs)e).Parameters;
            bool changed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Read variables from data source.
                Statistica.InputSpreadsheet iss;
                try { iss = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out changed); }
                catch(Exception){ iss = null; }
                if (iss == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int totalVariables = iss.NumberOfVariables;

                // The current list seeds the dialog, and the dialog writes the new choice back
                // through the ref argument.
                object selectedVariables = Parameters.Specifications.CaseLabelVariableList;
                IntPtr parent = new WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
                // The dialog reopens while the selection comes back null. Cancelling returns and
                // keeps the old list.
                do
                {
                    // The DM_VSFLAG_INCCASENAMES flag is passed along with the selection limits
                    // for this single list.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)parent, (short)Statistica.DMVarSelFlags.DM_VSFLAG_INCCASENAMES,
                        null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                        1, 0, 1, ref selectedVariables))
                        return;
                } while (selectedVariables == null);

                // The dialog returns an object, so it is converted to an int array of indexes
                // before the indexes are turned into names against the same spreadsheet structure.
                int[] varry = SupportFunctions.ConvertToArray<int>(selectedVariables);

                Parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(
                    varry,
                    iss,
                    0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Both out flags start false, so closing or cancelling the dialog reports no change.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog works on a copy, so edits made before a cancel never reach the committed
            // Parameters.
            AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D CopyParameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)Parameters.CreateCopy();
            // WireCommands receives this model before the copy is bound to the dialog.
            CopyParameters.WireCommands(this);
            AlreRen.DataMinerNodes.View.CategorizedNormalProbabilityPlots2D dlg = new AlreRen.DataMinerNodes.View.CategorizedNormalProbabilityPlots2D();
            dlg.DataContext = CopyParameters;
            bool? result = dlg.ShowDialog(HWNDParent, this);
            // A null or false result counts as a cancel. On acceptance, the dialog's data context
            // becomes Parameters, and both flags report that the node and its output changed.
            if (result.HasValue && result.Value)
            {
                Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedNormalProbabilityPlots2D)dlg.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        /// <summary>
        /// Turns the committed specifications into a CNPlot2 analysis and adds its graphs to
        /// pResultsDocs. ppOutputData is set to null first and never reassigned. An input that is
        /// null or not an array makes the method return before any analysis is created.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, Statistica.StaDocCollection pResultsDocs, out Statistica.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            Statistica.InputDescriptor inputData = null;
            // Only an array of exactly one descriptor supplies inputData. Any other length leaves
            // it null, and null is what goes to the analysis and helper calls.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at GetLowerBound(0) rather than at 0, so an array that does
                // not start at index 0 still works.
                inputData = (Statistica.InputDescriptor)(((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }

            Statistica.Analysis _analysis = (Statistica.Analysis)pThisNode.Application.Analysis(Statistica.AnalysisIdentifier.CNPlot2, inputData);
            var plot = (Statistica.ProbabilityPlot)_analysis.Dialog;
            // Each variable string gets one trailing space. For example, "3" becomes "3 ". The
            // first list is plotted, and the second list drives CategoryOne.
            string vars = string.Format("{0} ", ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString);
            string varCat = string.Format("{0} ", ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableString);
            plot.set_Variables(vars);
            //input parameter
            CaseWeight(_analysis, DataMiner, pThisNode, inputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(_analysis, DataMiner, pThisNode, inputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            //Graphtype
            switch ((int)Parameters.Specifications.GraphTypesIndex)
            {
                // GraphTypesIndex 0, 1 or 2 picks NDIST, LDIST or EXDIST. Any other index sets no
                // graph type, and the plot keeps its own.
                case (int)TypeProbabilityPlot.NDIST:
                    plot.GraphType = Statistica.TypeProbabilityPlot.NDIST;
                    break;
                case (int)TypeProbabilityPlot.LDIST:
                    plot.GraphType = Statistica.TypeProbabilityPlot.LDIST;
                    break;
                case (int)TypeProbabilityPlot.EXDIST:
                    plot.GraphType = Statistica.TypeProbabilityPlot.EXDIST;
                    break;
            }

            //Layouts
            if (Parameters.Specifications.LayoutOverlaid)
            {
                // OverlaidCat is set both ways, so the plot always matches LayoutOverlaid.
                plot.OverlaidCat = true;
            }
            else
            {
                plot.OverlaidCat = false;
            }

            //Options
            if (Parameters.Specifications.DoNotAssignAverageRanks)
            {
                // These options are switched on only when set. A false value leaves the analysis's
                // own setting in place rather than forcing false.
                plot.NoAvgRanks = true;
            }

            if (Parameters.Specifications.ShapiroWilkTest)
            {
                plot.DisplayShapiroWilkTest = true;
            }

            // The band flag and level are copied as they stand, even when bands are off.
            plot.DisplayConfBands = Parameters.Specifications.DisplayConfBands;
            plot.ConfBandsLevel = Parameters.Specifications.ConfBandsLevel;

            //Variable x
            plot.CategoryOne.EnableCategory = true;
            // CategoryOne is always enabled and uses the second variable list, followed by the
            // trailing space added above.
            plot.CategoryOne.Variable = varCat;
            if (Parameters.Specifications.HistIntervalAuto)
            {
                plot.CategoryOne.AutoCategory = true;
            }
            else
            {
                plot.CategoryOne.AutoCategory = false;
            }

            //Integer Mode.
            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                // The interval-mode flags below are separate ifs, not else-ifs. If several are
                // true, the last one applied sets CategoryType, in the order integer, unique
                // values, category names, boundaries, codes, subsets. If none is true,
                // CategoryType is not set here.
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.INTEGER_MODE;
                if (Parameters.Specifications.HistIntervalAuto)
                {
                    plot.CategoryOne.AutoCategory = true;
                }
                else
                {
                    plot.CategoryOne.AutoCategory = false;
                }
            }

            //Unique Values.
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.UNIQUE_VALUES;
                // The three sort flags are checked in turn, so if more than one is true the last
                // wins: descending over ascending over as-encountered.
                if (Parameters.Specifications.XUnsorted)
                {
                    plot.CategoryOne.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_AS_ENCOUNTERED;
                }
                if (Parameters.Specifications.XAsc)
                {
                    plot.CategoryOne.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_ASCENDING;
                }
                if (Parameters.Specifications.XDesc)
                {
                    plot.CategoryOne.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_DESCENDING;
                }
            }

            //Category Names.
            if (Parameters.Specifications.XIntervalsCategories)
            {
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.CATEGORIES;
                // Category names are passed as stored in XCategories, without any change.
                plot.CategoryOne.set_Categories(Parameters.Specifications.XCategories);
            }

            //Use Boundaries
            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                // Range mode sends "min/interval/max" with no spaces. For example, 0, 10 and 100
                // become "0/10/100". List mode sends BoundaryText as the OK handler stored it.
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.BOUNDARIES;
                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double boundaryMin = Parameters.Specifications.BoundaryMin;
                    double boundaryInterval = Parameters.Specifications.BoundaryInterval;
                    double boundaryMax = Parameters.Specifications.BoundaryMax;
                    string myBoundaryStr = string.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                    plot.CategoryOne.Boundary = myBoundaryStr;
                }
                else
                {
                    plot.CategoryOne.Boundary = Parameters.Specifications.BoundaryText;
                }
                // Index 0 selects ENDPOINTS, and every other index selects MIDPOINTS.
                if (Parameters.Specifications.BoundariesDefinitionIndex != 0)
                {
                    plot.CategoryOne.BoundaryDefinition = Statistica.TypeBoundaryDef.MIDPOINTS;
                }
                else
                {
                    plot.CategoryOne.BoundaryDefinition = Statistica.TypeBoundaryDef.ENDPOINTS;
                }
            }

            //Use Codes.
            if (Parameters.Specifications.XIntervalsCodes)
            {
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.CODES;
                // Takes the codes saved by the first-category codes handler.
                plot.CategoryOne.Codes = Parameters.Specifications.SecondVariableCode;
            }

            //Use Multiple Subsets.
            if (Parameters.Specifications.XIntervalsSubsets)
            {
                plot.CategoryOne.CategoryType = Statistica.TypeOfCategory.MULTIPLE_SUBSETS;
                // Subsets are sent only when both the condition object and its Conditions exist.
                // Otherwise the category type is set to multiple subsets with no subsets given.
                if (Parameters.Specifications.XMultipleSubsets != null && Parameters.Specifications.XMultipleSubsets.Conditions != null)
                {
                    // i advances for every condition, including those of other types, so each slot
                    // number follows the position in the array. For types [Condition, other,
                    // CaseNumbers], slots 0 and 2 are set and slot 1 is left alone.
                    int i = 0;
                    foreach (SubsetSelectionCondition condition in Parameters.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (condition.Type == Statistica.TypeOfSubset.Condition || condition.Type == Statistica.TypeOfSubset.Spreadsheet)
                        {
                            plot.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            plot.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == Statistica.TypeOfSubset.CaseNumbers || condition.Type == Statistica.TypeOfSubset.CaseNumbersSpreadsheet)
                        {
                            plot.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            plot.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }

            //Category Two
            //Check if Y Categories is on.
            if (Parameters.Specifications.YCategoriesOn)
            {
                // CategoryTwo uses the third variable list with the same trailing space. All of
                // its settings follow the same rules as CategoryOne, using the Y fields.
                string varCat_Y = string.Format("{0} ", ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableString);
                plot.CategoryTwo.EnableCategory = true;
                plot.CategoryTwo.Variable = varCat_Y;
                if (Parameters.Specifications.YHistIntervalAuto)
                {
                    plot.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    plot.CategoryTwo.AutoCategory = false;
                }

                //Integer Mode.
                if (Parameters.Specifications.YIntervalsIntegerMode)
                {
                    // As for CategoryOne, the interval-mode ifs run in sequence and the last true
                    // flag sets CategoryType.
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.INTEGER_MODE;
                    if (Parameters.Specifications.YHistIntervalAuto)
                    {
                        plot.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        plot.CategoryTwo.AutoCategory = false;
                    }
                }

                //Unique Values.
                if (Parameters.Specifications.YIntervalsUniqueValues)
                {
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.UNIQUE_VALUES;
                    // Of the three sort flags, the last true one wins.
                    if (Parameters.Specifications.YUnsorted)
                    {
                        plot.CategoryTwo.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_AS_ENCOUNTERED;
                    }
                    if (Parameters.Specifications.YAsc)
                    {
                        plot.CategoryTwo.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_ASCENDING;
                    }
                    if (Parameters.Specifications.YDesc)
                    {
                        plot.CategoryTwo.CatUniqueSort = Statistica.CatUniqueSortOrder.CATEGORIES_DESCENDING;
                    }
                }

                //Category Names.
                if (Parameters.Specifications.YIntervalsCategories)
                {
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.CATEGORIES;
                    plot.CategoryTwo.set_Categories(Parameters.Specifications.YCategories);
                }

                //Use Boundaries
                if (Parameters.Specifications.YIntervalsBoundaries)
                {
                    // Boundaries come either from the Y range fields in "min/interval/max" form or
                    // from YBoundaryText.
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.BOUNDARIES;
                    if (Parameters.Specifications.YSpecifyBoundaryRange)
                    {
                        double boundaryMin = Parameters.Specifications.YBoundaryMin;
                        double boundaryInterval = Parameters.Specifications.YBoundaryInterval;
                        double boundaryMax = Parameters.Specifications.YBoundaryMax;
                        string myBoundaryStr = string.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                        plot.CategoryTwo.Boundary = myBoundaryStr;
                    }
                    else
                    {
                        plot.CategoryTwo.Boundary = Parameters.Specifications.YBoundaryText;
                    }
                    // Index 0 selects ENDPOINTS, and any other value selects MIDPOINTS.
                    if (Parameters.Specifications.YBoundariesDefinitionIndex != 0)
                    {
                        plot.CategoryTwo.BoundaryDefinition = Statistica.TypeBoundaryDef.MIDPOINTS;
                    }
                    else
                    {
                        plot.CategoryTwo.BoundaryDefinition = Statistica.TypeBoundaryDef.ENDPOINTS;
                    }
                }

                // Use Codes.
                if (Parameters.Specifications.YIntervalsCodes)
                {
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.CODES;
                    // Takes the codes saved by the second-category codes handler.
                    plot.CategoryTwo.Codes = Parameters.Specifications.ThirdVariableCode;
                }

                // Use Multiple Subsets.
                if (Parameters.Specifications.YIntervalsSubsets)
                {
                    plot.CategoryTwo.CategoryType = Statistica.TypeOfCategory.MULTIPLE_SUBSETS;
                    if (Parameters.Specifications.YMultipleSubsets != null && Parameters.Specifications.YMultipleSubsets.Conditions != null)
                    {
                        // Slot numbers follow the position in the array, as for CategoryOne, so
                        // condition types that are skipped still use up a slot number.
                        int i = 0;
                        foreach (SubsetSelectionCondition condition in Parameters.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == Statistica.TypeOfSubset.Condition || condition.Type == Statistica.TypeOfSubset.Spreadsheet)
                            {
                                plot.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                plot.CategoryTwo.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == Statistica.TypeOfSubset.CaseNumbers || condition.Type == Statistica.TypeOfSubset.CaseNumbersSpreadsheet)
                            {
                                plot.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                plot.CategoryTwo.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                // Turning YCategoriesOn off disables CategoryTwo outright, whatever the Y fields
                // hold.
                plot.CategoryTwo.EnableCategory = false;
            }

            // Runs after both categories are configured and before the style and option settings
            // below.
            LowPriorityGraph(_analysis, DataMiner, pThisNode, inputData);

            //Input parameter 2
            plot.GraphStyle = Parameters.Specifications.UseGraphStyle;
            // The graph style and document style are copied as stored in the specifications.
            plot.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            //Options
            plot.Options.Title = Parameters.Specifications.DisplayTitleText;
            // The title text is always copied. This flag only decides whether the default title is
            // shown.
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                plot.Options.DisplayDefaultTitle = true;
            }
            else
            {
                plot.Options.DisplayDefaultTitle = false;
            }

            if (Parameters.Specifications.HistDisplayFootnote)
            {
                // The footnote text is copied only when footnotes are on. Otherwise the plot's
                // footnote text is left as it was.
                plot.Options.DisplayDefaultFootnote = true;
                plot.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                plot.Options.DisplayDefaultFootnote = false;
            }

            switch ((int)Parameters.Specifications.TitleLocationIndex)
            {
                // TitleLocationIndex is compared with Statistica.TitlePosition values and mapped
                // to the matching PositionOfTitle member. An index that matches no case leaves the
                // title position unchanged.
                case (int)Statistica.TitlePosition.AUTO_TITLE:
                    plot.Options.TitlePosition = Statistica.PositionOfTitle.AUTO_TITLE;
                    break;
                case (int)Statistica.TitlePosition.ABOVE_GRAPH:
                    plot.Options.TitlePosition = Statistica.PositionOfTitle.ABOVE_GRAPH;
                    break;
                case (int)Statistica.TitlePosition.BELOW_GRAPH:
                    plot.Options.TitlePosition = Statistica.PositionOfTitle.BELOW_GRAPH;
                    break;
                case (int)Statistica.TitlePosition.THROUGH_GRAPH:
                    plot.Options.TitlePosition = Statistica.PositionOfTitle.THROUGH_GRAPH;
                    break;
            }

            // AxisTypesX already holds a ScaleType. The switch passes on the five listed kinds
            // only, so any other value leaves the X axis as it was.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case Statistica.ScaleType.LINEAR:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.X_AXIS, Statistica.ScaleType.LINEAR);
                    break;
                case Statistica.ScaleType.EXPONENTIAL:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.X_AXIS, Statistica.ScaleType.EXPONENTIAL);
                    break;
                case Statistica.ScaleType.PROBABILITY:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.X_AXIS, Statistica.ScaleType.PROBABILITY);
                    break;
                case Statistica.ScaleType.LOGARITHMIC:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.X_AXIS, Statistica.ScaleType.LOGARITHMIC);
                    break;
                case Statistica.ScaleType.LOG_PROBABILITY:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.X_AXIS, Statistica.ScaleType.LOG_PROBABILITY);
                    break;
            }

            // Same rule for the Y axis: only the five listed scale types are applied.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case Statistica.ScaleType.LINEAR:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.Y_AXIS, Statistica.ScaleType.LINEAR);
                    break;
                case Statistica.ScaleType.EXPONENTIAL:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.Y_AXIS, Statistica.ScaleType.EXPONENTIAL);
                    break;
                case Statistica.ScaleType.PROBABILITY:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.Y_AXIS, Statistica.ScaleType.PROBABILITY);
                    break;
                case Statistica.ScaleType.LOGARITHMIC:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.Y_AXIS, Statistica.ScaleType.LOGARITHMIC);
                    break;
                case Statistica.ScaleType.LOG_PROBABILITY:
                    plot.Options.set_AxisType(Statistica.ScaleAxis.Y_AXIS, Statistica.ScaleType.LOG_PROBABILITY);
                    break;
            }

            // Both Z axes are always set to linear, whatever the specifications hold.
            plot.Options.set_AxisType(Statistica.ScaleAxis.Z_AXIS, Statistica.ScaleType.LINEAR);
            plot.Options.set_AxisType(Statistica.ScaleAxis.Z_AXIS_CAT_2, Statistica.ScaleType.LINEAR);

            switch ((int)Parameters.Specifications.CoordinateSystemIndex)
            {
                // CoordinateSystemIndex 0 selects Cartesian and 1 selects Polar, through the
                // private enum above.
                case (int)CoordinateSystem.Cartesian:
                    plot.Options.CoordinateSystem = Statistica.PlotCoordinate.Cartesian;
                    break;
                case (int)CoordinateSystem.Polar:
                    plot.Options.CoordinateSystem = Statistica.PlotCoordinate.Polar;
                    break;
            }

            switch ((int)Parameters.Specifications.XYAxisPositionIndex)
            {
                // XYAxisPositionIndex is compared with Statistica.XYAxisPosition values, Default
                // or Origin. No other value is handled.
                case (int)Statistica.XYAxisPosition.Default:
                    plot.Options.XYAxisPosition = Statistica.PlotOrientation.DefaultPosition;
                    break;
                case (int)Statistica.XYAxisPosition.Origin:
                    plot.Options.XYAxisPosition = Statistica.PlotOrientation.OriginPosition;
                    break;
            }

            switch ((int)Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                // Index 0, 1 or 2 selects None, Automatic or BelowGraph for the fit expression.
                case (int)FitExpressionOption.None:
                    plot.Options.DisplayFitExpressionInTitle = Statistica.FitExpressionOption.None;
                    break;
                case (int)FitExpressionOption.Automatic:
                    plot.Options.DisplayFitExpressionInTitle = Statistica.FitExpressionOption.Automatic;
                    break;
                case (int)FitExpressionOption.BelowGraph:
                    plot.Options.DisplayFitExpressionInTitle = Statistica.FitExpressionOption.BelowGraph;
                    break;
            }

            switch ((int)Parameters.Specifications.PolynomialOrderIndex)
            {
                // Indexes 0 through 3 select polynomial orders one through four.
                case (int)PolynomialOrderType.Linear:
                    plot.Options.PolynomialOrder = Statistica.PolynomialOrderType.Linear;
                    break;
                case (int)PolynomialOrderType.Quadratic:
                    plot.Options.PolynomialOrder = Statistica.PolynomialOrderType.Quadratic;
                    break;
                case (int)PolynomialOrderType.Cubic:
                    plot.Options.PolynomialOrder = Statistica.PolynomialOrderType.Cubic;
                    break;
                case (int)PolynomialOrderType.Fourth:
                    plot.Options.PolynomialOrder = Statistica.PolynomialOrderType.Fourth;
                    break;
            }

            switch ((int)Parameters.Specifications.LogBaseIndex)
            {
                // Index 0 selects base ten and 1 selects base e. Other values leave the log base
                // unchanged.
                case (int)LogOption.Ten:
                    plot.Options.LogBase = Statistica.LogOption.Ten;
                    break;
                case (int)LogOption.E:
                    plot.Options.LogBase = Statistica.LogOption.E;
                    break;
            }

            // DisplayProgressBarIndex is compared with Statistica.BooleanOption On and Off. Any
            // other value leaves the progress bar setting alone.
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                case (int)Statistica.BooleanOption.On:
                    plot.Options.DisplayProgressBar = true;
                    break;
                case (int)Statistica.BooleanOption.Off:
                    plot.Options.DisplayProgressBar = false;
                    break;
            }

            // With sampling on, HistAppxNumCases picks between an approximate case count
            // (METHOD_N, using HistAppNumCases) and a percentage (METHOD_P, using
            // HistAppPercentCases). Only the field for the chosen method is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                plot.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    plot.Options.RandomSamplingMethod = Statistica.MethodOfSubSampling.METHOD_N;
                    plot.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    plot.Options.RandomSamplingMethod = Statistica.MethodOfSubSampling.METHOD_P;
                    plot.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                plot.Options.RandomSampling = false;
            }

            // Only plot.Graphs is added to the results. The node returns no output dataset.
            pResultsDocs.Add(plot.Graphs);

            // Occassionally STATISTICA does not "release" a reference to an open spreadsheet 
            // prior to returning control for Garbage Collection. To be assured
            // that the reference is released, we order another garbage collection after the
            // the method is exixted.
            // This order does not damage anything, since garbage collection happens at the 
            // exit of this method anyway.
            GC.KeepAlive(_analysis);
            // KeepAlive holds _analysis reachable up to the line before this one. After that the
            // analysis is unreachable, so this forced collection and the wait for finalizers that
            // follows can release it.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
    }
}
