/*
 * Builds, edits and runs a two-dimensional box plot as a data-miner node. Edit shows a WPF dialog
 * bound to a copy of the parameters and wires that copy's commands to this object. It keeps the
 * copy only when the dialog returns true. The handlers that receive ViewModelEventArgs open native
 * selection dialogs or a boundary window and write their results into the view model's
 * Specifications. ExecuteModelBase then reads those Specifications, sets the matching properties
 * of the host's BoxPlot2D analysis dialog one group at a time, and adds the resulting graphs to
 * the results collection. All of this shares one state object: the view model held in _Parameters
 * and read through the Parameters property.
 */
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Interop;
using System.Windows;

using _Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using _ViewModelTitles = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface to COM, so COM clients reach
    /// the node only through the interfaces it implements. The Guid given here is returned again by
    /// the CLSID property, in lower case and wrapped in braces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("C9E2A260-3D45-11D4-9FF4-00C04FA0D540")]
    public class BoxPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, IBoxPlots2DModel
    {
        #region ModelBase Properties
        /// <summary>
        /// Narrows the base's _Parameters to this node's view model. The getter's cast throws
        /// InvalidCastException if _Parameters holds any other type, and the new modifier hides the
        /// base member of the same name inside this class only.
        /// </summary>
        private new ViewModel.BoxPlots2D Parameters            //Container for all analysis
        {
            get { return (ViewModel.BoxPlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default view model on every read, so two reads give two separate objects.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new ViewModel.BoxPlots2D(); } }
        #endregion

        #region IDMNode


        /// <summary>
        /// The node always reports the analysis placement; the value never changes.
        /// </summary>
        public DMNodePlacement Placement
        { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// Same GUID as the Guid attribute on the class, written in lower case with braces, so both
        /// name one identity.
        /// </summary>
        public string CLSID { get { return "{c9e2a260-3d45-11d4-9ff4-00c04fa0d540}"; } }
        #endregion

        #region overridden ModelBase event handlers

        /// <summary>
        /// Select input variables - (encapsulted in SelectVarsDialog).
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Accepts either the specification object itself or a view model that carries it. When
            // the runtime type derives from GraphsCommonSpecifications, it is cast straight to
            // BoxPlots2DSpec. Otherwise a public property named Specifications is read through
            // reflection; GetProperty returns null if no such property exists, which makes the
            // GetValue call throw NullReferenceException.
            Type typeOfParameters = e.Parameters.GetType();
            BoxPlots2DSpec Specifications;
            if (typeOfParameters.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
            {
                //Specifications class is casted directly when the sender parameter
                //is derived from the Specifications class
                Specifications = (BoxPlots2DSpec)e.Parameters;
            }
            else
            {
                //Specifications class has to be retrieved via Specification
                //property when the sender parameter is not derived from the
                //Specifications class
                Specifications = (BoxPlots2DSpec)typeOfParameters.GetProperty("Specifications").GetValue(e.Parameters, null);
            };
            bool IsDatasetOutput = false;
            // The dialog needs the structure of the first input, so a node with no input data
            // source gets the error message and nothing in Specifications changes.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet inputSpreadsheet;
                // Any exception from reading the structure is turned into null, so a throwing call
                // and a null result both lead to the same error message below.
                try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out IsDatasetOutput); }
                catch (Exception) { inputSpreadsheet = null; };
                if (inputSpreadsheet == null)
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                else
                { // a valid input
                    // The input's variable count is passed to the dialog below as the upper number
                    // for the first variable list.
                    int numberOfVariables = inputSpreadsheet.NumberOfVariables;
                    // The native dialog is owned by the WPF window that contains the sender, found
                    // by walking up from that element; its handle is passed to the dialog as an
                    // int.
                    IntPtr hwndParent = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle; ;
                    // Both current selections are passed by reference, so the dialog opens with
                    // them and writes the user's new choice back into the same objects.
                    object json = Specifications.FirstVariableString;
                    object json2 = Specifications.SecondVariableString;
                    // The dialog is shown again for as long as it returns true with an empty first
                    // list. When it returns false the loop ends and Specifications keep their
                    // earlier strings.
                    while (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hwndParent, FLAGFOR_VARIABLE_DIALOG,
                            true, null, _Resource.ID_SELECT_BOXPLOTS2DVARS, _Resource.ID_DEPENDENTVARS_TITLE,
                            2,
                            1, numberOfVariables, ref json, _Resource.ID_GROUPINGVAR_TITLE, 1, 0, 1, ref json2))
                    {
                        // Only a selection with at least one variable in the first list is
                        // accepted; choosing just a grouping variable, for example, reopens the
                        // dialog.
                        if (NumberOfVariablesSpecifiedBy(json) > 0)
                        {
                            // Display settings are reset on every accepted selection, even one
                            // identical to the previous one, and always before the two new strings
                            // are stored.
                            Specifications.ResetDisplayOnVariableSelection();
                            Specifications.FirstVariableString = json as string;
                            // The as cast gives null whenever the dialog returned something other
                            // than a string, and ExecuteModelBase skips the whole Intervals group
                            // when this string is null.
                            Specifications.SecondVariableString = json2 as string;
                            return;
                        }
                    }
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        public void _Parameters__MultipleSubsetSelectionDialog(object sender, System.EventArgs e)
        {
            // The handlers below cast e to ViewModelEventArgs and its Parameters to this node's
            // view model, so any other argument type throws InvalidCastException before a dialog
            // is shown.
            ViewModel.BoxPlots2D BoxPlots2DData = (ViewModel.BoxPlots2D)((ViewModelEventArgs)e).Parameters;

            // Goal of method: To invoke the native STA dialog window for selecting 
            // Multiple Subset Conditions and then, after the OK button has been pressed,
            // store the resulting conditions in the specifications.

            bool IsDatasetOutput = false;
            // Same input check as the variable selection: no input, or a structure that can't be
            // read, ends in the error message with the subsets left as they were.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet inputSpreadsheet;
                try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out IsDatasetOutput); }
                catch (Exception) { inputSpreadsheet = null; };
                if (inputSpreadsheet == null)
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                else
                { // a valid input

                    // An empty string is sent when no subset conditions exist yet; otherwise the
                    // stored text is sent so the dialog opens with the current conditions.
                    object TextFileString = "";
                    if (BoxPlots2DData.Specifications.MultipleSubsets != null)
                    {
                        TextFileString = BoxPlots2DData.Specifications.MultipleSubsets.TextFileString;
                    }

                    // The spreadsheet and prompt are held in object locals because the dialog call
                    // takes all three arguments by reference.
                    object inputSpreadsheetObj = inputSpreadsheet;
                    object Prompt = "";
                    SupportFunctions.MultSubsetDataMinerNode(ref inputSpreadsheetObj, ref TextFileString, ref Prompt);


                    // A non-empty result is stored, creating the MultipleSubsets holder on first
                    // use. A null or empty result removes the holder, and ExecuteModelBase then
                    // sets the subsets category type without sending any conditions.
                    if (TextFileString is not null && (string)TextFileString != "")
                    {
                        if (BoxPlots2DData.Specifications.MultipleSubsets == null)
                        {
                            BoxPlots2DData.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                        }
                        BoxPlots2DData.Specifications.MultipleSubsets.TextFileString = (string)TextFileString;
                    }
                    else
                    {
                        BoxPlots2DData.Specifications.MultipleSubsets = null;
                    }
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        public void _Parameters__SelectFirstVariableCode(object sender, System.EventArgs e)
        {
            ViewModel.BoxPlots2D BoxPlots2DData = (ViewModel.BoxPlots2D)((ViewModelEventArgs)e).Parameters;

            // Goal of method: To invoke the native STA dialog window for selecting 
            // the category codes of the grouping variable and then, after the OK
            // button has been pressed, store the selected codes in the specifications.

            bool IsDatasetOutput = false;
            DataMinerHelper.GetInputDatasetStructure(
                ThisNodePtr, 1, out IsDatasetOutput);

            // The current codes are passed by reference, so the dialog starts from them; only the
            // local changes, and Specifications are updated only if the dialog reports changes.
            string categoryCodes = BoxPlots2DData.Specifications.SecondVariableCode;

            // The window is kept in a local because it serves both as the source of the dialog
            // handle and as the owner of the error message.
            Window window = FindParent<Window>((FrameworkElement)sender);
            IntPtr hwndParent = new WindowInteropHelper(window).Handle;

            int[] dependentVariables;
            try
            {
                // A grouping variable must be chosen first. A null or empty index array is turned
                // into an exception here, and that or any conversion exception is shown as the
                // resource text on one line and the exception message on the next; the method then
                // returns without opening the dialog.
                dependentVariables = base.VariablesStringToIntegerArray(BoxPlots2DData.Specifications.SecondVariableString);
                if (dependentVariables == null || dependentVariables.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception exception)
            {
                string message = $"{AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES  }\n{exception.Message}";
                ShowErrorMessage(window, message);
                return;
            }
            // Codes are chosen for one variable only, the first selected index, so a selection of
            // {3, 7} becomes {3}.
            dependentVariables = new int[] { dependentVariables[0] };
            SupportFunctions.Populate<int>(new int[dependentVariables.Length], 2);
            int[] var_cnt = new int[dependentVariables.Length];
            // One count entry per kept variable, each set to 500 by Populate, is passed to the
            // codes dialog.
            SupportFunctions.Populate<int>(var_cnt, 500);

            //----------------------DataMinerHelper.CodesSelectionDialog------------------------
            bool changesMade = DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr, 1, (int)hwndParent, _Resource.ID_CATEGORYCODES_TITLE, 0, dependentVariables, 1,
                var_cnt, int.MinValue, int.MaxValue, ref categoryCodes);

            // The codes dialog receives the whole int range as its last two numeric arguments.
            // When it reports changes, the returned codes are stored, and ExecuteModelBase sends
            // them as the Intervals codes when IntervalsCodes is set.
            if (changesMade)
            {
                BoxPlots2DData.Specifications.SecondVariableCode = categoryCodes;
            }
        }

        public void _Parameters_HistogramBoundaryOK(object sender, System.EventArgs e)
        {
            // Runs when the boundary window is confirmed. It validates the boundary settings and
            // closes the window with a true DialogResult only when they pass; each failed check
            // shows a message and returns with the window still open.
            ViewModel.BoxPlots2D data = ((ViewModel.BoxPlots2D)((ViewModelEventArgs)e).Parameters);

            string.Format("{0} / {1} / {2}", data.Specifications.BoundaryMin, data.Specifications.BoundaryInterval, data.Specifications.BoundaryMax);
            // Read before the mode check because the list branch both validates and rewrites this
            // text.
            string strBoundary = data.Specifications.BoundaryText;

            // Range mode checks only the order of the two ends, so a minimum equal to the maximum
            // passes, and BoundaryText is left unchanged.
            if (data.Specifications.SpecifyBoundaryRange)
            {
                // validate boundary min and max values
                if (data.Specifications.BoundaryMin > data.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(_Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // List mode rejects an empty or null list before any parsing.
                if (string.IsNullOrEmpty(strBoundary))
                {
                    ShowErrorMessage(_Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Each line break is read as a space, so "1\n2" gives the two values 1 and 2.
                strBoundary = strBoundary.Replace("\n", " ").Replace("\r", " ");
                string[] delimiter = { " " };
                // Splitting on single spaces with StringSplitOptions.None keeps empty items for
                // runs of spaces, and the check inside the loop skips them.
                string[] splittedItem = strBoundary.Split(delimiter, StringSplitOptions.None);
                var first = true;
                double doubleVal = 0;
                double previousValue = 0;
                // Trim runs after the split, so it changes only the text stored below, not the
                // tokens. For example, "1\r\n2\n" is split as "1  2 " and stored as "1  2".
                strBoundary = strBoundary.Trim();

                foreach (string item in splittedItem)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // A token must match the pattern (optional sign, digits, optional point,
                        // optional exponent letter with sign and digits) and also pass
                        // Double.TryParse. "1.5e3" passes both, "1,5" fails the pattern, and "-"
                        // or "." match the pattern but fail TryParse.
                        if (!Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out doubleVal))
                        {
                            ShowErrorMessage(_Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        // Values must not decrease. "1 2 2 3" passes because equal neighbours are
                        // allowed, while "1 3 2" stops at 2. The first flag keeps the first value
                        // from being compared with the starting zero, so a negative first value as
                        // in "-5 0" passes.
                        if (doubleVal < previousValue && !first)
                        {
                            ShowErrorMessage(_Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        // previousValue changes only on non-empty tokens, so skipped blanks never
                        // break the order check.
                        previousValue = doubleVal;
                        first = false;
                    }
                }
                // The text is written back only after every token has passed, so a rejected list
                // leaves the stored BoundaryText as it was.
                data.Specifications.BoundaryText = strBoundary;
            }
            // if not cancel
            Window window = FindParent<Window>((FrameworkElement)sender);
            // Setting DialogResult to true tells the code that opened this window modally that the
            // user confirmed; when no parent window is found, nothing is closed.
            if (window is not null)
            {
                window.DialogResult = true;
                window.Close();
            }

            return;
        }

        public void _Parameters_GetHistogramBoundaryDialog(object sender, System.EventArgs e)
        {
            // The boundary window is bound to the same view model object it receives, not to a
            // copy. Its fields therefore write straight into that object's Specifications, which
            // _Parameters_HistogramBoundaryOK then checks.
            ViewModel.BoxPlots2D viewModel = (ViewModel.BoxPlots2D)((ViewModelEventArgs)e).Parameters;
            Window window = FindParent<Window>((FrameworkElement)sender);
            // Owner is the window holding the sender, so the boundary window stays in front of it.
            View.HistogramBoundary view = new View.HistogramBoundary() { DataContext = viewModel, Owner = window };
            view.ShowDialog(HWNDParent, (IModelUnitTesting)this);
        }

        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            ViewModel.BoxPlots2D BoxPlots2DData = (ViewModel.BoxPlots2D)((ViewModelEventArgs)e).Parameters;

            // Goal of method: To invoke the native STA dialog window for selecting 
            // the case label variable and then, after the OK button has been pressed,
            // store the selected variable in the specifications.

            bool isDatasetOutput = false;
            // Needs a readable input structure, because the selected indexes are turned into names
            // from it. Otherwise the error message is shown and the case label list is untouched.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet inputSpreadsheet;
                try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isDatasetOutput); }
                catch (Exception) { inputSpreadsheet = null; };
                if (inputSpreadsheet is null)
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                else
                { // a valid input
                    int troubleshooting = inputSpreadsheet.NumberOfVariables;
                    // The stored list is passed by reference, so the dialog opens with it and
                    // returns the new choice in the same object.
                    object CaseLabelVariableList = BoxPlots2DData.Specifications.CaseLabelVariableList;
                    IntPtr hwndParent = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle; ;
                    // The dialog is reopened while it returns true with a null list. A false
                    // result ends the loop and leaves the stored list unchanged.
                    while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwndParent, 
                        1,
                        null,
                        AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES, 
                        AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES,
                        1,
                        0, 1, ref CaseLabelVariableList))
                    {
                        if (CaseLabelVariableList != null)
                        {
                            // The returned indexes are converted to variable names of the input
                            // spreadsheet before storing. ExecuteModelBase turns these names into
                            // a macro string when the case label type index is 1.
                            int[] intArray = SupportFunctions.ConvertToArray<int>(CaseLabelVariableList);
                            int numTurtles;
                            numTurtles = intArray.Length;
                            BoxPlots2DData.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(intArray, inputSpreadsheet, 0);
                            // When no names can be produced, FirstVariableCode is cleared as well
                            // as the case label list.
                            if (BoxPlots2DData.Specifications.CaseLabelVariableList == null)
                            {
                                BoxPlots2DData.Specifications.FirstVariableCode = null;
                            }
                            break;
                        }
                    }
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        #endregion

        #region IModel Members

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so a cancelled or closed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, and Parameters is replaced only on OK, so a cancel leaves
            // the stored settings exactly as before.
            ViewModel.BoxPlots2D oCopiedParameters =
                (ViewModel.BoxPlots2D)Parameters.CreateCopy();
            // Commands are wired on the copy, so the handlers in this class receive the object the
            // dialog shows rather than the stored Parameters.
            oCopiedParameters.WireCommands(this);

            // A new view is created on every Edit call.
            View.BoxPlots2D viewBoxPlots2D = new View.BoxPlots2D();
            viewBoxPlots2D.DataContext = oCopiedParameters;
            bool? _result = viewBoxPlots2D.ShowDialog(HWNDParent,
                                                      (IModelUnitTesting)this);

            // ShowDialog returns a nullable bool. Only true counts; false or null leave Parameters
            // and both flags as they were.
            if (_result == true)
            {
                // Assign new values for parameters
                Parameters = (ViewModel.BoxPlots2D)viewBoxPlots2D.DataContext;
                // A confirmed edit always reports both a change and a changed output dataset, even
                // if no field was altered.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #endregion

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The output is set to null first so every return path, including the early one below,
            // leaves it assigned. The method never sets an output dataset, only graphs.
            ppOutputData = null;
            // The inputs must arrive as an array whose type derives directly from System.Array;
            // anything else ends the run without creating an analysis.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
                return;
            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // Only an array with exactly one element yields a descriptor, read at its lower bound
            // because an array from COM may start at a bound other than zero. With zero or several
            // elements, the analysis below is created with a null descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (global::STATISTICA.InputDescriptor)(((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));


            global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.scBoxPlot2D, inputDescriptor);
            // Every setting below goes into this BoxPlot2D dialog object of the analysis.
            global::STATISTICA.BoxPlot2D dialog = (global::STATISTICA.BoxPlot2D)analysis.Dialog;
            int integralIndex;


            //-----------------------GENERAL TAB
            // [Variables_List]: ---------------------------------------------------------

            string txheaderVarSelecVarList = $"{Parameters.Specifications.FirstVariableString} ";
            // The dependent variable string is sent with one space appended.
            dialog.DependentVariable = txheaderVarSelecVarList;
            // Case weights and selection conditions are applied through the base class, each told
            // whether to reuse the previous variable selection.
            base.CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            base.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // [Plot Type]: --------------------------------------------------------------

            integralIndex = Parameters.Specifications.GraphTypesIndex;
            // Plot type indexes don't follow the enum names in order: 0 gives boxPlot1, 1 gives
            // boxPlot4, 2 gives boxPlot2, 3 gives boxPlot3 and 4 gives boxPlot5. Any other index
            // leaves the dialog's own setting, as in most switches of this method.
            switch (integralIndex)
            {
                case 0:
                    dialog.GraphType = global::STATISTICA.TypeOfBoxPlot.boxPlot1;
                    break;
                case 1:
                    dialog.GraphType = global::STATISTICA.TypeOfBoxPlot.boxPlot4;
                    break;
                case 2:
                    dialog.GraphType = global::STATISTICA.TypeOfBoxPlot.boxPlot2;
                    break;
                case 3:
                    dialog.GraphType = global::STATISTICA.TypeOfBoxPlot.boxPlot3;
                    break;
                case 4:
                    dialog.GraphType = global::STATISTICA.TypeOfBoxPlot.boxPlot5;
                    break;
                default:
                    break;
            }

            // Index 0 gives vertical boxes and 1 horizontal boxes.
            integralIndex = Parameters.Specifications.GraphTypes2Index;
            switch (integralIndex)
            {
                case 0:
                    dialog.BoxMode = global::STATISTICA.BoxPlotMode.scVertical;
                    break;
                case 1:
                    dialog.BoxMode = global::STATISTICA.BoxPlotMode.scHorizontal;
                    break;
                default:
                    break;
            }

            // [Intervals] Group: --------------------------------------------------------

            if (Parameters.Specifications.SecondVariableString is not null)
            {
                // The Intervals group is filled only when a grouping variable string exists, sent
                // with one space appended; the flags below then choose the category type.
                string txAxisCatVarList = $"{Parameters.Specifications.SecondVariableString} ";
                dialog.Intervals.Variable = txAxisCatVarList;
                dialog.Intervals.EnableCategory = true;
                // The category flags are tested with separate if statements, not else-if, so when
                // several are true the last one assigned wins. The order is integral, unique,
                // categories, boundaries, codes, subsets; for example, with IntervalsUniqueValues
                // and IntervalsCodes both true, the codes type is set.
                if (Parameters.Specifications.IntervalsIntegerMode)
                {
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioIntegralCat;
                    if (Parameters.Specifications.IntervalAuto)
                        dialog.Intervals.AutoCategory = true;
                    else
                        dialog.Intervals.AutoCategory = false;
                }
                if (Parameters.Specifications.IntervalsUniqueValues)
                {
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioUniqueCat;
                    // The three sort flags are also separate ifs, so the last true one decides the
                    // sort order.
                    if (Parameters.Specifications.QuickUnsorted)
                        dialog.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_None;
                    if (Parameters.Specifications.QuickAsc)
                        dialog.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Higher2Lower;
                    if (Parameters.Specifications.QuickDesc)
                        dialog.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Lower2Higher;
                }
                if (Parameters.Specifications.IntervalsCategories)
                {
                    //get category value from user input and send it here
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioCategoryCat;
                    // Sends the number of categories taken from the numeric up-down.
                    dialog.Intervals.set_Categories(Parameters.Specifications.CategoriesNumUpDown);
                }
                if (Parameters.Specifications.IntervalsBoundaries)
                {
                    //get boundary again, must be boundary as some string
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioBoundaryCat;
                    // Range mode joins the three numbers with slashes and no spaces, so 0, 5 and
                    // 20 become "0/5/20". List mode sends the stored BoundaryText as it is.
                    if (Parameters.Specifications.SpecifyBoundaryRange)
                    {
                        double dBoundaryMin = Parameters.Specifications.BoundaryMin;
                        double dBoundaryInterval = Parameters.Specifications.BoundaryInterval;
                        double dBoundaryMax = Parameters.Specifications.BoundaryMax;
                        string sBoundary = $"{dBoundaryMin}/{dBoundaryInterval}/{dBoundaryMax}";
                        dialog.Intervals.Boundary = sBoundary;
                    }
                    else
                    {
                        dialog.Intervals.Boundary = Parameters.Specifications.BoundaryText;
                    }
                    // Index 0 selects ioZeroUnimportant and any other index selects
                    // ioExclUpperBounday.
                    if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                        dialog.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioZeroUnimportant;
                    else
                        dialog.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioExclUpperBounday;
                }
                if (Parameters.Specifications.IntervalsCodes)
                {
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioCodesCat;
                    // These codes are the ones the codes dialog handler stores in
                    // SecondVariableCode.
                    dialog.Intervals.Codes = Parameters.Specifications.SecondVariableCode;
                }
                if (Parameters.Specifications.IntervalsSubsets)
                {
                    dialog.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.ioSubsetsCat;
                    // Conditions are written only when both the holder and its Conditions are
                    // present; without them, the subsets type is set with no conditions.
                    if (Parameters.Specifications.MultipleSubsets != null &&
                        Parameters.Specifications.MultipleSubsets.Conditions != null)
                    {
                        // counter goes up for every condition, so slot numbers follow array
                        // positions. With types BySubset, an unlisted type, then ByCase, slots 0
                        // and 2 are written and slot 1 is skipped.
                        int counter = 0;
                        foreach (ViewModel.SubsetSelectionCondition condition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Subset-type conditions send their condition text, and case-type
                            // conditions send their case number string, each with its type in the
                            // same slot.
                            if (condition.Type == global::STATISTICA.TypeOfSubset.scBySubset ||
                                condition.Type == global::STATISTICA.TypeOfSubset.scSubsetByGroup)
                            {
                                dialog.Intervals.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.Intervals.set_MultipleSubsets(counter, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == global::STATISTICA.TypeOfSubset.scByCase ||
                                condition.Type == global::STATISTICA.TypeOfSubset.scCaseByGroup)
                            {
                                dialog.Intervals.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.Intervals.set_MultipleSubsets(counter, condition.CaseNumberInPlainString);
                            }
                            counter++;
                        }
                    }
                }
            }

            // [Fit Type] Combo Box: -----------------------------------------------------

            integralIndex = Parameters.Specifications.FitTypeIndex;
            // Fit indexes 0 to 8 map in the order of the cases below, from no fit to fit function.
            switch (integralIndex)
            {
                case 0:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioNoFit;
                    break;
                case 1:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioLinearFit;
                    break;
                case 2:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioExponential;
                    break;
                case 3:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioLogarithmic;
                    break;
                case 4:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioPower;
                    break;
                case 5:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioPolynomial;
                    break;
                case 6:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioGaussian;
                    break;
                case 7:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioBinomial;
                    break;
                case 8:
                    dialog.FitType = global::STATISTICA.TypeOfFit.ioFitFunction;
                    break;
                default:
                    break;
            }

            // ColumnValueIndex 0 or 2 uses the mean settings (0 mean with SE, 2 mean with CI).
            // Every other value goes to the median branch, where 1 is quartiles and 3 is range; a
            // value such as 4 sets the median whiskers and box but leaves MiddlePointValue unset.
            if (Parameters.Specifications.ColumnValueIndex == 0 ||
                    Parameters.Specifications.ColumnValueIndex == 2)
            {
                // [Mean/SE] Radio Button: ------------------------------------------------

                if (Parameters.Specifications.ColumnValueIndex == 0)
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.scMean_SE;
                else if (Parameters.Specifications.ColumnValueIndex == 2)
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.scMean_CI;

                // Mean whisker indexes 0 to 5 map in the order of the six cases below.
                integralIndex = Parameters.Specifications.WhiskerIndexMean;
                switch (integralIndex)
                {
                    case 0:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioNoWhisker;
                        break;
                    case 1:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioMaximumN;
                        break;
                    case 2:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioMaximum1Std;
                        break;
                    case 3:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioMaximump;
                        break;
                    case 4:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioMaximumSE;
                        break;
                    case 5:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ioMaximumCI;
                        break;
                    default:
                        break;
                }

                // The coefficient is stored under the scMean_SE key even when the middle point is
                // mean with CI.
                dialog.set_WhiskerCoefficient(global::STATISTICA.MidPoint.scMean_SE, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                // Mean box indexes 0 to 4 map in the order of the five cases below.
                integralIndex = Parameters.Specifications.BoxIndexMean;
                switch (integralIndex)
                {
                    case 0:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.ioNoBox;
                        break;
                    case 1:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.mbStdDev;
                        break;
                    case 2:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.mbStdErr;
                        break;
                    case 3:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.mbCI;
                        break;
                    case 4:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.mbNStdDev;
                        break;
                    default:
                        break;
                }

                dialog.set_BoxCoefficient(global::STATISTICA.MidPoint.scMean_SE, Parameters.Specifications.BoxCoefficientNumUpDown);
            }
            else
            {
                // [Median/Qrt/Rng] Radio Button: -----------------------------------------

                if (Parameters.Specifications.ColumnValueIndex == 1)
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.scMedian_Quartiles;
                else if (Parameters.Specifications.ColumnValueIndex == 3)
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.scMedian_Range;

                // Median whisker indexes 0 to 3, and box indexes 0 to 2 further down, follow the
                // same pattern as the mean ones.
                integralIndex = Parameters.Specifications.WhiskerIndexMedian;
                switch (integralIndex)
                {
                    case 0:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.dioNoWhisker;
                        break;
                    case 1:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.dioMaximumN;
                        break;
                    case 2:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.dioMaximum1Std;
                        break;
                    case 3:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.dioMaximump;
                        break;
                    default:
                        break;
                }

                // Stored under scMedian_Quartiles even when the middle point is median with range,
                // using the same up-down values as the mean branch.
                dialog.set_WhiskerCoefficient(global::STATISTICA.MidPoint.scMedian_Quartiles, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                integralIndex = Parameters.Specifications.BoxIndexMedian;
                switch (integralIndex)
                {
                    case 0:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.mb_NoBox;
                        break;
                    case 1:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.mb2ndQurt;
                        break;
                    case 2:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.mb2ndNonParSym;
                        break;
                    default:
                        break;
                }

                dialog.set_BoxCoefficient(global::STATISTICA.MidPoint.scMedian_Quartiles, Parameters.Specifications.BoxCoefficientNumUpDown);
            }

            // Only 0 selects points; any other value, not just 1, selects columns.
            integralIndex = Parameters.Specifications.ColumnStyleIndex;
            if (integralIndex == 0)
                dialog.MiddlePointStyle = global::STATISTICA.MidPointStyle.scPoint;
            else
                dialog.MiddlePointStyle = global::STATISTICA.MidPointStyle.scColumn;

            // This and the later on/off flags are copied one to one into the dialog's booleans.
            if (Parameters.Specifications.PooledVariance)
                dialog.MiddlePointPooledVariance = true;
            else
                dialog.MiddlePointPooledVariance = false;

            if (Parameters.Specifications.LayoutOverlaid)
                dialog.MultipleBoxLayout = global::STATISTICA.MultiPlot.scOverLaid;
            else
                dialog.MultipleBoxLayout = global::STATISTICA.MultiPlot.scSeparate;

            dialog.TrimDistribExtremes = Parameters.Specifications.TrimDistExtrNumUpDown;

            // [Outliners] Combo Box: ----------------------------------------------------

            integralIndex = Parameters.Specifications.OutliersIndex;
            // Outlier indexes 0 to 3 map to none, lower, upper and both sides; the coefficient
            // below is sent whatever the index.
            switch (integralIndex)
            {
                case 0:
                    dialog.Outliers = global::STATISTICA.Outlier.scNoOutliers;
                    break;
                case 1:
                    dialog.Outliers = global::STATISTICA.Outlier.scLowerOutliers;
                    break;
                case 2:
                    dialog.Outliers = global::STATISTICA.Outlier.scUpperOutliers;
                    break;
                case 3:
                    dialog.Outliers = global::STATISTICA.Outlier.scOutliersbothSides;
                    break;
                default:
                    break;
            }

            dialog.OutliersCoefficient = Parameters.Specifications.OutliersCoefficientNumUpDown;


            if (Parameters.Specifications.KruskalWallis)
                dialog.DisplayKruskalWallisTest = true;
            else
                dialog.DisplayKruskalWallisTest = false;

            if (Parameters.Specifications.FTestp)
                dialog.DisplayFTestAndP = true;
            else
                dialog.DisplayFTestAndP = false;

            if (Parameters.Specifications.ConnectMiddlePoints)
                dialog.ConnectMiddlePoint = true;
            else
                dialog.ConnectMiddlePoint = false;

            if (Parameters.Specifications.DisplayRawData)
                dialog.ShowRawData = true;
            else
                dialog.ShowRawData = false;

            // Jitter indexes 0 to 2 map in order; the width below is sent even when jitter is off.
            integralIndex = Parameters.Specifications.JitterIndex;
            switch (integralIndex)
            {
                case 0:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.scNo_Jitter;
                    break;
                case 1:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.Std_Jitter;
                    break;
                case 2:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.Random_Jitter;
                    break;
                default:
                    break;
            }

            dialog.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;

            // Histogram Radio button -- HistOverlaid to OverlaidCat ---------------------

            if (Parameters.Specifications.HistOverlaid)
                dialog.OverlaidCat = true;
            else
                dialog.OverlaidCat = false;

            // Graph Options Group: ------------------------------------------------------

            dialog.GraphStyle = Parameters.Specifications.UseGraphStyle;

            // Graph and document style values are passed through as stored.
            dialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // [X Categories] Group: -----------------------------------------------------

            if (Parameters.Specifications.HistXCatOn)
            {
                // Unlike Intervals, the X category mode uses an else-if chain, so the first true
                // flag wins. With HistXCatIntMode and HistXCatCodes both true, the integral type
                // is chosen.
                dialog.CategoryOne.EnableCategory = true;
                // The stored names are turned into a macro string through the node, with one space
                // appended. Without a list, the category variable isn't set here.
                if (Parameters.Specifications.XCategoryVariableList is not null)
                {
                    var iSomething = $"{VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode)} ";
                    dialog.CategoryOne.Variable = iSomething;
                }
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioIntegralCat;
                    if (Parameters.Specifications.HistXCatAuto)
                        dialog.CategoryOne.AutoCategory = true;
                    else
                        dialog.CategoryOne.AutoCategory = false;
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    // The sort flags form an else-if chain too, so the first true one decides.
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioUniqueCat;
                    if (Parameters.Specifications.HistXCatUnsorted)
                        dialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_None;
                    else if (Parameters.Specifications.HistXCatAsc)
                        dialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Higher2Lower;
                    else if (Parameters.Specifications.HistXCatDesc)
                        dialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Lower2Higher;
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioCategoryCat;
                    dialog.CategoryOne.set_Categories(Parameters.Specifications.HistNumXCatCategories);
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioBoundaryCat;
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        // The X and Y range forms put spaces around the slashes, so 1, 2 and 10
                        // become "1 / 2 / 10", unlike the Intervals form.
                        var iSomething = $"{Parameters.Specifications.XCatBoundaryMin} / {Parameters.Specifications.XCatBoundaryInterval} / {Parameters.Specifications.XCatBoundaryMax}";
                        dialog.CategoryOne.Boundary = iSomething;

                    }
                    else
                    {
                        dialog.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                        dialog.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioZeroUnimportant;
                    else
                        dialog.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioExclUpperBounday;
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioCodesCat;
                    // X codes come from FifthVariableCode; the Y group uses SixthVariableCode.
                    dialog.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    dialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.ioSubsetsCat;
                    // Same slot rule as Intervals: slot numbers follow array positions, and
                    // conditions of other types leave a gap.
                    if (Parameters.Specifications.XCatMultipleSubsets != null &&
                            Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        int counter = 0;
                        foreach (ViewModel.SubsetSelectionCondition condition
                            in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == global::STATISTICA.TypeOfSubset.scBySubset ||
                                    condition.Type == global::STATISTICA.TypeOfSubset.scSubsetByGroup)
                            {
                                dialog.CategoryOne.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.CategoryOne.set_MultipleSubsets(counter, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == global::STATISTICA.TypeOfSubset.scByCase ||
                                        condition.Type == global::STATISTICA.TypeOfSubset.scCaseByGroup)
                            {
                                dialog.CategoryOne.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.CategoryOne.set_MultipleSubsets(counter, condition.CaseNumberInPlainString);
                            }
                            counter++;
                        }
                    }
                }
            }
            else
            {
                // When the X group is off, the category is disabled outright rather than left at
                // the dialog's setting.
                dialog.CategoryOne.EnableCategory = false;
            }

            // [Y Categories] Group: -----------------------------------------------------

            if (Parameters.Specifications.HistYCatOn)
            {
                // Mirrors the X group field for field, with the Y settings and CategoryTwo.
                dialog.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList is not null)
                {
                    var iSomething = $"{VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode)} ";
                    dialog.CategoryTwo.Variable = iSomething;
                }
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioIntegralCat;
                    if (Parameters.Specifications.HistYCatAuto)
                        dialog.CategoryTwo.AutoCategory = true;
                    else
                        dialog.CategoryTwo.AutoCategory = false;
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioUniqueCat;
                    if (Parameters.Specifications.HistYCatUnsorted)
                        dialog.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_None;
                    else if (Parameters.Specifications.HistYCatAsc)
                        dialog.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Higher2Lower;
                    else if (Parameters.Specifications.HistYCatDesc)
                        dialog.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.scCatUniqueSort_Lower2Higher;
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioCategoryCat;
                    dialog.CategoryTwo.set_Categories(Parameters.Specifications.HistNumYCatCategories);
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioBoundaryCat;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        var iSomething = $"{Parameters.Specifications.YCatBoundaryMin} / {Parameters.Specifications.YCatBoundaryInterval} / {Parameters.Specifications.YCatBoundaryMax}";
                        dialog.CategoryTwo.Boundary = iSomething;
                    }
                    else
                    {
                        dialog.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                        dialog.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioZeroUnimportant;
                    else
                        dialog.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.ioExclUpperBounday;
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioCodesCat;
                    dialog.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    dialog.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.ioSubsetsCat;
                    if (Parameters.Specifications.YCatMultipleSubsets is not null &&
                            Parameters.Specifications.YCatMultipleSubsets.Conditions is not null)
                    {
                        int counter = 0;
                        foreach (ViewModel.SubsetSelectionCondition condition
                            in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == global::STATISTICA.TypeOfSubset.scBySubset ||
                                    condition.Type == global::STATISTICA.TypeOfSubset.scSubsetByGroup)
                            {
                                dialog.CategoryTwo.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.CategoryTwo.set_MultipleSubsets(counter, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == global::STATISTICA.TypeOfSubset.scByCase ||
                                        condition.Type == global::STATISTICA.TypeOfSubset.scCaseByGroup)
                            {
                                dialog.CategoryTwo.set_MultipleSubsetsType(counter, condition.Type);
                                dialog.CategoryTwo.set_MultipleSubsets(counter, condition.CaseNumberInPlainString);
                            }
                            counter++;
                        }
                    }
                }
            }
            else
            {
                dialog.CategoryTwo.EnableCategory = false;
            }

            // The title text is sent even when the default title is shown.
            dialog.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
                dialog.Options.DisplayDefaultTitle = true;
            else
                dialog.Options.DisplayDefaultTitle = false;

            // The footnote text is sent only when the footnote is on.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                dialog.Options.DisplayDefaultFootnote = true;
                dialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
                dialog.Options.DisplayDefaultFootnote = false;

            // Indexes 0 to 2 give top left, centre and right; 3 gives no title position.
            integralIndex = Parameters.Specifications.TitleLocationIndex;
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.scTopLeft;
                    break;
                case 1:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.scTopCenter;
                    break;
                case 2:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.scTopRight;
                    break;
                case 3:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.scNone;
                    break;
                default:
                    break;
            }

            // The case label variable is sent only for index 1, converted from the names stored by
            // _Parameters__CaseLabelsVariableSelection.
            integralIndex = Parameters.Specifications.CaseLabelTypeIndex;
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.scCaseNumber;
                    break;
                case 1:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.scCaseVariable;
                    dialog.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.scCaseName;
                    break;
                default:
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
                dialog.Options.DisplayCaseLabelsOnOff = true;
            else
                dialog.Options.DisplayCaseLabelsOnOff = false;

            if (Parameters.Specifications.HistDisplayTextLabels)
                dialog.Options.DisplayTextValuesAsAxisValues = true;
            else
                dialog.Options.DisplayTextValuesAsAxisValues = false;

            // [X] Axis Scaling Radio Button: --------------------------------------------

            switch (Parameters.Specifications.AxisTypesX)
            {
                // The stored value is already a ScaleType, so each case sends that same value for
                // the X axis; values not listed leave the axis as it is.
                case global::STATISTICA.ScaleType.scLinear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXAxis, global::STATISTICA.ScaleType.scLinear);
                    break;
                case global::STATISTICA.ScaleType.scLogarithmic:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXAxis, global::STATISTICA.ScaleType.scLogarithmic);
                    break;
                case global::STATISTICA.ScaleType.scProbability:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXAxis, global::STATISTICA.ScaleType.scProbability);
                    break;
                case global::STATISTICA.ScaleType.scRankLinear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXAxis, global::STATISTICA.ScaleType.scRankLinear);
                    break;
                case global::STATISTICA.ScaleType.scBreaksLinears:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXAxis, global::STATISTICA.ScaleType.scBreaksLinears);
                    break;
                default:
                    break;
            }

            // [Y] Axis Scaling Radio Button: --------------------------------------------

            switch (Parameters.Specifications.AxisTypesY)
            {
                // Same handling as the X axis, for the Y axis.
                case global::STATISTICA.ScaleType.scLinear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scYAxis, global::STATISTICA.ScaleType.scLinear);
                    break;
                case global::STATISTICA.ScaleType.scLogarithmic:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scYAxis, global::STATISTICA.ScaleType.scLogarithmic);
                    break;
                case global::STATISTICA.ScaleType.scProbability:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scYAxis, global::STATISTICA.ScaleType.scProbability);
                    break;
                case global::STATISTICA.ScaleType.scRankLinear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scYAxis, global::STATISTICA.ScaleType.scRankLinear);
                    break;
                case global::STATISTICA.ScaleType.scBreaksLinears:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scYAxis, global::STATISTICA.ScaleType.scBreaksLinears);
                    break;
                default:
                    break;
            }

            // The XY and origin axes are always set to linear, whatever the X and Y settings.
            dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scXYAxis, global::STATISTICA.ScaleType.scLinear);
            dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.scOriginAxis, global::STATISTICA.ScaleType.scLinear);

            // Coordinate System Radio Button: -------------------------------------------

            integralIndex = Parameters.Specifications.CoordinateSystemIndex;
            // 0 gives rectangular coordinates and 1 polar coordinates.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.scRectangular;
                    break;
                case 1:
                    dialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.scPolar;
                    break;
                default:
                    break;
            }

            // XY Axis Position Radio Button: --------------------------------------------

            integralIndex = Parameters.Specifications.XYAxisPositionIndex;
            // 0 places the axes lower left and 1 centre left.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.scLowerLeft;
                    break;
                case 1:
                    dialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.scCenterLeft;
                    break;
                default:
                    break;
            }

            // Display Fit Expression In Title Combo Box: --------------------------------

            integralIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            // 0 shows no expression, 1 all fits and 2 the current fit.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.scNoExpression;
                    break;
                case 1:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.scAllFits;
                    break;
                case 2:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.scCurrentFit;
                    break;
                default:
                    break;
            }

            // Polynomial Order Combo Box: -----------------------------------------------

            integralIndex = Parameters.Specifications.PolynomialOrderIndex;
            // Indexes 0 to 3 give polynomial orders from linear up to quartic.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.scLinearPoly;
                    break;
                case 1:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.scQuadtraticPoly;
                    break;
                case 2:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.scCubicPoly;
                    break;
                case 3:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.scQuarticPoly;
                    break;
                default:
                    break;
            }

            // Log Base Combo Box: -------------------------------------------------------

            integralIndex = Parameters.Specifications.LogBaseIndex;
            // 0 gives the default log base and 1 a fixed base.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.LogBase = global::STATISTICA.LogOption.scDefaultBased;
                    break;
                case 1:
                    dialog.Options.LogBase = global::STATISTICA.LogOption.scFixedBased;
                    break;
                default:
                    break;
            }

            // Display Progress Bar Combo Box: -------------------------------------------

            integralIndex = Parameters.Specifications.DisplayProgressBarIndex;
            // Index 0 shows the progress bar and 1 hides it, so the index runs opposite to a
            // true/false flag.
            switch (integralIndex)
            {
                case 0:
                    dialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    dialog.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // [Subsampling] Group:

            // [Enable] Check Box for Subsampling: ---------------------------------------

            if (Parameters.Specifications.HistSamplingEnable)
            {
                dialog.Options.RandomSampling = true;
                // HistAppxNumCases picks sampling by a subset size of HistAppNumCases; otherwise
                // sampling is by percent. Only the value for the chosen method is sent.
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.scBySize;
                    dialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.scByPercent;
                    dialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                // With subsampling off, the method and size values are not sent at all.
                dialog.Options.RandomSampling = false;
            }

            // The graphs of the configured dialog become the node's result documents, while
            // ppOutputData stays null.
            pResultsDocs.Add(dialog.Graphs);

            // KeepAlive keeps the analysis reachable until after the graphs have been added, so
            // the runtime can't collect its wrapper earlier in the method.
            GC.KeepAlive(analysis);
            // A full collection followed by WaitForPendingFinalizers runs the finalizers of
            // unreachable COM wrappers before the method returns, releasing their references to
            // the host objects.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
