/*
 * Defines a COM-visible Data Miner node model that configures and runs a two-dimensional box plot
 * analysis with mean or median middle points and whiskers. The public handlers respond to commands
 * from the node's view. They query the input dataset structure, open native selection dialogs that
 * are modal to the WPF window, and write the choices back into the view-model Specifications. Edit
 * edits a copy of Parameters and keeps it only when the dialog returns true. ExecuteModelBase then
 * reads those Specifications and maps each index and flag onto the BoxPlot2D dialog object before
 * adding the produced graphs to the results collection.
 */
using Window = System.Windows.Window;
using System;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using System.ComponentModel;
using System.Windows;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Text.RegularExpressions;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Node-specific model
    /// </summary>
    /// <seealso cref="AlreRen.DataMinerNodes.Model.GraphsModelBase" />
    /// <seealso cref="AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.IMeansWithErrorPlots2DModel" />
    [ComVisible(true)]
    [Guid("c9e2a25b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MeansWithErrorPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, IMeansWithErrorPlots2DModel
    {
        /// <summary>
        /// Gets the parameters (type-specific).
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        private new AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D Parameters
        {
            // Casts the shared base field to the node-specific view-model type, so an object of
            // any other type stored in _Parameters throws InvalidCastException here. The setter
            // writes the same base field, so the base class and this class always see one object.
            get { return (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)this._Parameters; }
            set { this._Parameters = value; }
        }


        /// <summary>
        /// Gets the new parameters.
        /// </summary>
        /// <value>
        /// The new parameters.
        /// </value>
        public override ViewModelMainBase NewParameters
        {
            // Every read builds a new default view-model, so callers never share state through
            // this property.
            get { return new AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D(); }
        }


        #region IDMNode Members

        /// <summary>
        /// Gets the placement of the node in the Data Miner workspace tree.
        /// </summary>
        public DMNodePlacement Placement
        {
            // Graph nodes are preferably placed at End.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Gets the Class Identifier (CLSID).
        /// </summary>
        public String CLSID
        {
            // The braced GUID text is identical to the Guid attribute on the class, so the
            // registered class id and the reported CLSID agree.
            get { return "{c9e2a25b-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        /// <summary>
        /// Select variables dialog.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // e.Parameters arrives in two shapes: either the specification object itself, or a
            // container that exposes it through a property named Specifications.
            Type eType = e.Parameters.GetType();
            MeansWithErrorPlots2DSpec meansSpecifications;
            // Only a type that derives from GraphsCommonSpecifications is cast directly. Any other
            // type goes through reflection, and a missing Specifications property makes
            // GetProperty return null, which then throws.
            if (eType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
                meansSpecifications = (MeansWithErrorPlots2DSpec)e.Parameters;
            else
                meansSpecifications = (MeansWithErrorPlots2DSpec)eType.GetProperty("Specifications").GetValue(e.Parameters, null);

            // The helper requires this out flag; the handler only needs the structure it returns.
            bool hasCaseWeight = false;
            // With no connected input data source, no structure can be read, so the else branch
            // reports the error and the specifications stay unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputData;
                int varsCount;
                try
                {
                    // Any exception from the structure query is turned into null, so a thrown
                    // error and a null result both reach the same error message below.
                    inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasCaseWeight);
                }
                catch (Exception)
                {
                    inputData = null;
                }
                
                if (inputData == null)
                {
                    // Returning here leaves FirstVariableString and SecondVariableString exactly
                    // as they were.
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                else
                    varsCount = inputData.NumberOfVariables;

                // FindParent walks up from the clicked element to its Window, and the window's
                // native handle is cast to int so the native dialog can use that window as its
                // owner.
                var hwnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));

                // The current selections are boxed into objects because the dialog takes them by
                // ref and writes the user's new choice back into the same variables.
                object firstVar = meansSpecifications.FirstVariableString;
                object secondVar = meansSpecifications.SecondVariableString;
                // A false return (cancel) exits without touching the specifications. Otherwise the
                // dialog is shown again for as long as the first list specifies no variables, so
                // the user cannot confirm an empty dependent selection.
                do
                {
                    if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hwnd.Handle, FLAGFOR_VARIABLE_DIALOG, true,
                            null,
                            Resource.ID_SELECT_MEANSWITHERRORPLOTS2DVARS, Resource.ID_DEPENDENTVARS_TITLE,
                            2, 1, varsCount,
                            ref firstVar,
                            Resource.ID_GROUPINGVAR_TITLE,
                            1, 0, 1, ref secondVar))
                        return;
                } while (NumberOfVariablesSpecifiedBy(firstVar) <= 0);

                // The display state is reset before the new strings are stored. The 'as string'
                // casts turn any non-string result into null, which clears that selection.
                meansSpecifications.ResetDisplayOnVariableSelection(); //Set Variable.
                meansSpecifications.FirstVariableString = firstVar as string;
                meansSpecifications.SecondVariableString = secondVar as string;
            }
            else
            {
                // Reached only when the node has no input data source.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Defines actions for "Display Multi Subsets" in View
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // The event args must be ViewModelEventArgs carrying this node's view-model; any other
            // type throws InvalidCastException.
            var caller = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasCaseWeight = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputData;
                try
                {
                    // As in event_SelectVariables, a thrown exception and a null structure both
                    // lead to the same error message.
                    inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasCaseWeight);
                }
                catch (Exception)
                {
                    inputData = null;
                }

                if (inputData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                else
                {
                    // The dialog is seeded with the stored subset text, or with an empty string
                    // when no MultipleSubsets object exists yet, so it opens on the current
                    // conditions.
                    object resultString = "";
                    if (caller.Specifications.MultipleSubsets != null)
                        resultString = caller.Specifications.MultipleSubsets.TextFileString;
                    // The structure is boxed because MultSubsetDataMinerNode takes each of its
                    // arguments by ref.
                    object inputD = inputData;
                    object kpiString = "";
                    // The subset dialog reads resultString and writes the edited condition text
                    // back into it through the ref argument.
                    SupportFunctions.MultSubsetDataMinerNode(ref inputD, ref resultString, ref kpiString);
                    // A non-empty result creates the container if needed and stores the text. A
                    // null or empty result sets MultipleSubsets to null, so ExecuteModelBase skips
                    // the subset loop for the intervals.
                    if (resultString != null && (String)resultString != "")
                    {
                        if (caller.Specifications.MultipleSubsets == null)
                            caller.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                        caller.Specifications.MultipleSubsets.TextFileString = (String)resultString;
                    }
                    else
                    {
                        caller.Specifications.MultipleSubsets = null;
                    }
                }

            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Defines actions for "Select" (Variable codes) in View
        /// </summary>
        public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
        {
            // Same cast contract as the other handlers: ViewModelEventArgs carrying this node's
            // view-model.
            var caller = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)((ViewModelEventArgs)e).Parameters;
            
            bool hasCaseWeight = false;
            // Unlike the other handlers, this call is neither preceded by a data-source count
            // check nor wrapped in try/catch, so an exception here leaves the handler.
            InputSpreadsheet inputData = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out hasCaseWeight);

            // The existing grouping codes seed the dialog, which writes the new codes back through
            // the ref argument.
            var codes = caller.Specifications.SecondVariableCode;
            var window = FindParent<Window>((FrameworkElement)sender);
            // The native handle of the owning window makes the codes dialog modal to it.
            var hwnd = new WindowInteropHelper(window);
            int[] indexes;

            try
            {
                // Only the first parsed index is kept. For example, a string that parses to {3, 7}
                // yields indexes {3}. A null or empty result throws, and so does any failure
                // inside the parse; both are caught below.
                var temp = VariablesStringToIntegerArray(caller.Specifications.SecondVariableString);
                indexes = (temp != null && temp.Length > 0) ? new int[1] { temp[0] } : null;
                
                if (indexes == null || indexes.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception exc)
            {
                // The message is the resource text, a newline, and then the exception text, for
                // example the message about a missing dependent variable.
                string msg = String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);
                ShowErrorMessage(window, msg);
                return;
            }

            //Populate dependant variable types - Continuous
            SupportFunctions.Populate(new int[indexes.Length], 2);

            // One slot per selected index (so one slot), set to 500 by Populate before being
            // passed to the codes dialog.
            var numberOfCategories = new int[indexes.Length];
            SupportFunctions.Populate(numberOfCategories, 500);
            // Only a true return stores the codes. Cancelling keeps the previous
            // SecondVariableCode. The dialog is given int.MinValue and int.MaxValue as bounds.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd.Handle,
                Resource.ID_CATEGORYCODES_TITLE, 0, indexes, 1, numberOfCategories,
                int.MinValue, int.MaxValue, ref codes))
            {
                caller.Specifications.SecondVariableCode = (string) codes;
            }
        }



        /// <summary>
        /// Defines actions for "OK" in Histogram Boundary Dialog View
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            // Same cast contract as the other handlers; the boundary dialog shares this view-model
            // as its DataContext.
            var caller = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)((ViewModelEventArgs)e).Parameters;

            var x = string.Format("{0} / {1} / {2}", caller.Specifications.BoundaryMin,
                caller.Specifications.BoundaryInterval, caller.Specifications.BoundaryMax);
            // The raw text is captured before validation, because it is reformatted below.
            var enteredBoundary = caller.Specifications.BoundaryText;

            // Range mode checks only that min does not exceed max; equal values pass, and the
            // interval is not checked here. Text mode parses the list instead.
            if (caller.Specifications.SpecifyBoundaryRange)
            {
                // For example, min 10 and max 5 shows the error, and the early return keeps the
                // dialog open for correction.
                if (caller.Specifications.BoundaryMin > caller.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // A null or empty list is rejected. Returning before the close code below leaves
                // the dialog open.
                if (string.IsNullOrEmpty(enteredBoundary))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                else
                {
                    // validate the input for numbers
                    enteredBoundary = enteredBoundary.Replace("\n", " ").Replace("\r", " ");
                    // Line breaks have already become spaces, and splitting on single spaces
                    // leaves empty tokens wherever spaces repeat. For example, "1  2\r\n3" becomes
                    // "1  2  3", which splits into "1", "", "2", "", "3"; the empty tokens are
                    // skipped below.
                    var boundaryArray = enteredBoundary.Split(' ');
                    // prevNum holds the last accepted value. 'first' suppresses the order check
                    // for the first token.
                    double num = 0;
                    double prevNum = 0;
                    bool first = true;

                    // Remove exceeding whitespaces
                    enteredBoundary = enteredBoundary.Trim();

                    foreach (var number in boundaryArray)
                    {
                        if (!string.IsNullOrEmpty(number))
                        {
                            // Each token must match the numeric pattern and also parse with
                            // double.TryParse, which uses the current culture. For example,
                            // "1.5e3" passes both and gives 1500, while "abc" fails and stops
                            // validation with an error.
                            if (!Regex.IsMatch(number, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(number, out num))
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                                return;
                            }
                            // If the number is not in ascending order display an error message until the user rectify the error
                            if (num < prevNum && !first)
                            {
                                // Only a strictly smaller value fails, so repeated values are
                                // accepted. For example, "1 1 2" passes, but "1 3 2" fails at 2.
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            else
                            {
                                // The accepted value becomes the reference for the next token, and
                                // the first-token exemption ends.
                                prevNum = num;
                                first = false;
                            }
                        }
                    }
                    // The stored text is the trimmed string with line breaks replaced by spaces,
                    // so ExecuteModelBase passes it to the analysis in that form.
                    caller.Specifications.BoundaryText = enteredBoundary;
                }
            }

            // The dialog is closed with a true result only after validation has passed. If no
            // parent window is found, nothing closes, although BoundaryText may already have been
            // updated.
            var view = FindParent<Window>((FrameworkElement)sender);
            if (view != null)
            {
                view.DialogResult = true;
                view.Close();
            }
            return;
        }

        /// <summary>
        /// Defines actions for "Boundaries" in View
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Same cast contract as the other handlers.
            var caller = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)((ViewModelEventArgs)e).Parameters;

            var view = FindParent<Window>((FrameworkElement)sender);
            // The boundary dialog is bound to the same view-model object, so anything typed into
            // it updates caller.Specifications directly, and _Parameters_HistogramBoundaryOK
            // validates it there.
            var dialog = new HistogramBoundary { DataContext = caller, Owner = view };
            // The dialog is shown modally through an overload that takes the host window handle
            // and this node.
            dialog.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Defines actions for "Case Labels Variable Selection" in Graph Options View
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Same cast contract as the other handlers.
            var caller = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasCaseWeight = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputData;
                try
                {
                    // As in the other handlers, a thrown exception and a null structure both lead
                    // to the same error message.
                    inputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasCaseWeight);
                }
                catch (Exception)
                {
                    inputData = null;
                }

                if (inputData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int varsCount = inputData.NumberOfVariables;

                // The stored case-label selection seeds the dialog, which writes the new selection
                // back through the ref argument.
                object varIndexes = caller.Specifications.CaseLabelVariableList;
                var hwnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                // A false return (cancel) exits with no change. Otherwise the dialog repeats while
                // it hands back null, so a confirmed empty selection is never stored.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd.Handle,
                            1, null,
                            Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                            1, 0, 1,
                            ref varIndexes)) //if cancel is clicked do not assing the variable to varIndexes as it will generate exceptions.
                        return;
                } while (varIndexes == null);

                // The dialog returns an untyped object, which ConvertToArray turns into int
                // indexes before they are mapped to names.
                int[] newMinVarSelection = SupportFunctions.ConvertToArray<int>(varIndexes);
                int inputVarsSelected = newMinVarSelection.Length;

                // The indexes are converted to variable names against the current input structure,
                // so the stored list holds names rather than positions.
                caller.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(newMinVarSelection, inputData, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Invokes the edit dialog to update the property values.
        /// </summary>
        /// <param name="bChangesMade">Indicates whether changes were made to the node properties.</param>
        /// <param name="bOutputDatasetChanged">Indicates whether changes were made that would alter the output data set structure.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {

            // Both flags start false, so a cancelled or closed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The view edits a copy, so cancelling discards every edit. WireCommands connects the
            // copy's commands to this node's handlers before the window is shown.
            var parameters = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)this.Parameters.CreateCopy();
            parameters.WireCommands(this);
            var wnd = new AlreRen.DataMinerNodes.View.MeansWithErrorPlots2D();

            wnd.DataContext = parameters;

            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance.
            System.Nullable<bool> dialogRslt = wnd.ShowDialog(HWNDParent, this);

            if (dialogRslt.HasValue && dialogRslt.Value)
            {
                // The edited copy, taken from the window's DataContext, replaces the node's
                // parameters.
                this.Parameters = (AlreRen.DataMinerNodes.ViewModel.MeansWithErrorPlots2D)wnd.DataContext;

                // The user presses OK and the specs have changed from before.
                bChangesMade = true;
                // Both flags are set on every OK, whether or not any value actually differs from
                // before.
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Executes the Graph analysis.
        /// </summary>
        /// <param name="DataMiner">The data miner.</param>
        /// <param name="pThisNode">This node.</param>
        /// <param name="inputDescriptorArray">Array of input descriptor objects.</param>
        /// <param name="pResultsDocs">Results documents.</param>
        /// <param name="ppOutputData">Output input descriptor.</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The node never produces an output dataset, so every path, including the early
            // return, leaves this null.
            ppOutputData = null;

            // Null input, or an object whose direct base type is not System.Array, makes the
            // method return without running any analysis.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            // The input is taken only when the array holds exactly one descriptor, read at its
            // lower bound so arrays that do not start at zero also work. Any other count leaves
            // input null, and null is still passed to Analysis.
            InputDescriptor input = null;
            if (((Array)inputDescriptorArray).Length == 1)
                input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // The analysis is created as a 2D box plot, and its Dialog object is cast to
            // BoxPlot2D; every setting below is written to that object.
            var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.BoxPlot2DAnalysis, input);
            var graphType = (BoxPlot2D)analysis.Dialog;

            #region Variable Selection
            // A trailing space is appended to the variable text, so "1-3" becomes "1-3 ". The
            // grouping variable is set only when a second selection exists.
            var newDependent = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            graphType.DependentVariable = newDependent;
            if (Parameters.Specifications.SecondVariableString != null)
            {
                var newIntervals = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
                graphType.Intervals.Variable = newIntervals;
            }
            #endregion

            // Case weights and selection conditions are applied to the analysis before any of the
            // graph settings below.
            CaseWeight(analysis, DataMiner, pThisNode, input, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, input, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            #region Graph Types
            // In this and every following index switch, a value outside the listed cases assigns
            // nothing, so that property keeps the analysis default.
            int index = Parameters.Specifications.GraphTypesIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.GraphType = TypeOfBoxPlot.PlotAndBox;
                        break;
                    }
                case 1:
                    {
                        graphType.GraphType = TypeOfBoxPlot.PlotOnly;
                        break;
                    }
                case 2:
                    {
                        graphType.GraphType = TypeOfBoxPlot.BoxPlotOnly;
                        break;
                    }
            }

            // Index 0 selects the middle box mode and 1 selects the whisker mode.
            index = Parameters.Specifications.GraphTypes2Index;
            switch (index)
            {
                case 0:
                    {
                        graphType.BoxMode = BoxPlotMode.Middle;
                        break;
                    }
                case 1:
                    {
                        graphType.BoxMode = BoxPlotMode.Whisker;
                        break;
                    }
            }
            #endregion

            #region Intervals
            // Intervals categorisation is always enabled; the flags below choose its category
            // type.
            graphType.Intervals.EnableCategory = true;
            #region Integer Mode
            // These blocks are separate if statements, not an else-if chain, so when several flags
            // are true the last one in the order integer, unique, categories, boundaries, codes,
            // subsets sets CategoryType.
            if (Parameters.Specifications.IntervalsIntegerMode)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.IntegerMode;
                if (Parameters.Specifications.IntervalAuto)
                {
                    graphType.Intervals.AutoCategory = true;
                }
                else
                {
                    graphType.Intervals.AutoCategory = false;
                }
            }
            #endregion

            #region Unique Values
            if (Parameters.Specifications.IntervalsUniqueValues)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.UniqueValues;
                // The three sort checks are also independent, so if more than one flag is true,
                // Descending takes precedence over Ascending, and Ascending over unsorted.
                if (Parameters.Specifications.QuickUnsorted)
                    graphType.Intervals.CatUniqueSort = CatUniqueSortOrder.Vertical;

                if (Parameters.Specifications.QuickAsc)
                    graphType.Intervals.CatUniqueSort = CatUniqueSortOrder.Ascending;

                if (Parameters.Specifications.QuickDesc)
                    graphType.Intervals.CatUniqueSort = CatUniqueSortOrder.Descending;
            }
            #endregion

            #region Categories
            if (Parameters.Specifications.IntervalsCategories)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.kCategory;
                // The category count is taken from the numeric control value.
                graphType.Intervals.set_Categories(Parameters.Specifications.CategoriesNumUpDown);
            }
            #endregion

            #region Boundaries
            if (Parameters.Specifications.IntervalsBoundaries)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.UserSpecifiedBoundary;
                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double min = Parameters.Specifications.BoundaryMin;
                    double interval = Parameters.Specifications.BoundaryInterval;
                    double max = Parameters.Specifications.BoundaryMax;

                    // The boundary range is sent as min/interval/max; for example, 0, 5 and 20
                    // become "0/5/20". string.Format uses the current culture, so 0.5 may be
                    // written with a comma in some locales.
                    String boundaryRange = string.Format("{0}/{1}/{2}", min, interval, max);
                    graphType.Intervals.Boundary = boundaryRange;
                }
                else
                {
                    // The validated, space-separated list from the boundary dialog is passed
                    // through unchanged.
                    graphType.Intervals.Boundary = Parameters.Specifications.BoundaryText;
                }
                // Index 0 selects left-included boundaries; any other index selects right-included
                // ones.
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                {
                    graphType.Intervals.BoundaryDefinition = TypeBoundaryDef.LeftIncluded;
                }
                else
                {
                    graphType.Intervals.BoundaryDefinition = TypeBoundaryDef.RightIncluded;
                }
            }
            #endregion

            #region Variable Codes
            if (Parameters.Specifications.IntervalsCodes)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.kCode;
                // The codes come from SecondVariableCode, which
                // _Parameters__SelectFirstVariableCode fills.
                graphType.Intervals.Codes = Parameters.Specifications.SecondVariableCode;
            }
            #endregion

            #region Sbusets
            if (Parameters.Specifications.IntervalsSubsets)
            {
                graphType.Intervals.CategoryType = TypeOfCategory.MultipleSubsets;
                // Without stored conditions the category type is still set to MultipleSubsets, but
                // no subset is defined.
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    int i = 0;
                    // i advances for every condition, including types that set nothing, so each
                    // subset slot keeps the condition's position in the list. For example, the
                    // types [Inclusion, other, GroupingVar] fill slots 0 and 2.
                    foreach (SubsetSelectionCondition condition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (condition.Type == TypeOfSubset.SubsetFromFileGroupingVar || condition.Type == TypeOfSubset.SubsetFromFileCreateSubGroups)
                        {
                            // Grouping-variable and sub-group types pass the condition expression
                            // text.
                            graphType.Intervals.set_MultipleSubsetsType(i, condition.Type);
                            graphType.Intervals.set_MultipleSubsets(i, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == TypeOfSubset.Inclusion || condition.Type == TypeOfSubset.SubsetFromFileExclusion)
                        {
                            // Inclusion and exclusion types pass the case-number text instead of
                            // the expression.
                            graphType.Intervals.set_MultipleSubsetsType(i, condition.Type);
                            graphType.Intervals.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }
            #endregion
            #endregion

            #region Fit Types
            // Indexes 0 to 9 map one-to-one onto the fit types in the order listed.
            index = Parameters.Specifications.FitTypeIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.FitType = TypeOfFit.NoFit;
                        break;
                    }
                case 1:
                    {
                        graphType.FitType = TypeOfFit.LeastSquares;
                        break;
                    }
                case 2:
                    {
                        graphType.FitType = TypeOfFit.ULSRobust;
                        break;
                    }
                case 3:
                    {
                        graphType.FitType = TypeOfFit.LMSRobust;
                        break;
                    }
                case 4:
                    {
                        graphType.FitType = TypeOfFit.Exponential;
                        break;
                    }
                case 5:
                    {
                        graphType.FitType = TypeOfFit.Logistic;
                        break;
                    }
                case 6:
                    {
                        graphType.FitType = TypeOfFit.Lowess;
                        break;
                    }
                case 7:
                    {
                        graphType.FitType = TypeOfFit.ULSAfterDataRotation;
                        break;
                    }
                case 8:
                    {
                        graphType.FitType = TypeOfFit.LMSAfterDataRotation;
                        break;
                    }
                case 9:
                    {
                        graphType.FitType = TypeOfFit.Log;
                        break;
                    }
            }
            #endregion

            #region Plot Statistic (Column Value)
            // Indexes 0 to 3 select the mean, median, percentile or box middle point.
            index = Parameters.Specifications.ColumnValueIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.MiddlePointValue = MidPoint.Mean;
                        break;
                    }
                case 1:
                    {
                        graphType.MiddlePointValue = MidPoint.Median;
                        break;
                    }
                case 2:
                    {
                        graphType.MiddlePointValue = MidPoint.Percentile;
                        break;
                    }
                case 3:
                    {
                        graphType.MiddlePointValue = MidPoint.Box;
                        break;
                    }
            }
            // Column value 0 (mean) or 2 (percentile) uses the mean whisker list and stores the
            // coefficient under MidPoint.Mean. Every other value, including 1 and 3, uses the
            // median list and MidPoint.Median; for example, index 3 (box) goes to the median
            // branch.
            if (Parameters.Specifications.ColumnValueIndex == 0 || Parameters.Specifications.ColumnValueIndex == 2)
            {
                index = Parameters.Specifications.WhiskerIndexMean;
                switch (index)
                {
                    case 0:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.StandardDeviation;
                            break;
                        }
                    case 1:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.PlusMinusStandardDeviation;
                            break;
                        }
                    case 2:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.StandardErrorOfMean;
                            break;
                        }
                    case 3:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.PlusMinusStandardErrorMean;
                            break;
                        }
                    case 4:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.ConfidenceInterval;
                            break;
                        }
                    case 5:
                        {
                            graphType.MeanWhiskerValue = MeanWhiskerValueType.LeastSignificantDifference;
                            break;
                        }
                }
                // The same numeric control value supplies the whisker coefficient in both
                // branches; only the MidPoint key differs.
                graphType.set_WhiskerCoefficient(MidPoint.Mean, Parameters.Specifications.WhiskerCoefficientNumUpDown);
            }
            else
            {
                index = Parameters.Specifications.WhiskerIndexMedian;
                switch (index)
                {
                    case 0:
                        {
                            graphType.MedianWhiskerValue = MedianWhiskerValueType.QuartileRange;
                            break;
                        }
                    case 1:
                        {
                            graphType.MedianWhiskerValue = MedianWhiskerValueType.Range;
                            break;
                        }
                    case 2:
                        {
                            graphType.MedianWhiskerValue = MedianWhiskerValueType.PlusMinusMAD;
                            break;
                        }
                    case 3:
                        {
                            graphType.MedianWhiskerValue = MedianWhiskerValueType.PlusMinusMAD;
                            break;
                        }
                }
                // The coefficient is stored under the median key to match the median whisker type
                // chosen above.
                graphType.set_WhiskerCoefficient(MidPoint.Median, Parameters.Specifications.WhiskerCoefficientNumUpDown);
            }

            #endregion

            #region Plot Statistic (Column Style)
            // Index 0 plots an individual point; any other value plots a bar.
            if (Parameters.Specifications.ColumnStyleIndex == 0)
            {
                graphType.MiddlePointStyle = MidPointStyle.IndividualPoint;
            }
            else
            {
                graphType.MiddlePointStyle = MidPointStyle.Bar;
            }
            #endregion
            #region Plot Statistic (Use Pooled Variances)
            if (Parameters.Specifications.PooledVariance)
            {
                graphType.MiddlePointPooledVariance = true;
            }
            else
            {
                graphType.MiddlePointPooledVariance = false;
            }
            #endregion

            #region Layout
            // When the overlaid flag is false, the individual layout is used.
            if (Parameters.Specifications.LayoutOverlaid)
            {
                graphType.MultipleBoxLayout = MultiPlot.OverlaidMiddlePoints;
            }
            else
            {
                graphType.MultipleBoxLayout = MultiPlot.IndividualMiddlePoints;
            }
            #endregion

            #region Trim Distribution Extremes
            // The trim amount is taken directly from the numeric control without conversion.
            graphType.TrimDistribExtremes = Parameters.Specifications.TrimDistExtrNumUpDown;
            #endregion

            #region Outliers
            // Indexes 0 to 3 select no outliers, outliers, extremes and outliers, or extremes with
            // names.
            index = Parameters.Specifications.OutliersIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Outliers = Outlier.None;
                        break;
                    }
                case 1:
                    {
                        graphType.Outliers = Outlier.Outlier;
                        break;
                    }
                case 2:
                    {
                        graphType.Outliers = Outlier.ExtremesAndOutliers;
                        break;
                    }
                case 3:
                    {
                        graphType.Outliers = Outlier.ExtremesAndOutliersWithExtremeNames;
                        break;
                    }
            }
            // The outlier coefficient is set whichever outlier mode was chosen, including None.
            graphType.OutliersCoefficient = Parameters.Specifications.OutliersCoefficientNumUpDown;
            #endregion

            #region Frequency Severity Plot
            if (Parameters.Specifications.FrequencySeverityPlot)
            {
                graphType.FrequencySeverityPlot = true;
            }
            else
            {
                graphType.FrequencySeverityPlot = false;
            }
            #endregion

            #region Kruskal-Wallis
            if (Parameters.Specifications.KruskalWallis)
            {
                graphType.DisplayKruskalWallisTest = true;
            }
            else
            {
                graphType.DisplayKruskalWallisTest = false;
            }
            #endregion

            #region F Test p-value
            if (Parameters.Specifications.FTestp)
            {
                graphType.DisplayFTestAndP = true;
            }
            else
            {
                graphType.DisplayFTestAndP = false;
            }
            #endregion

            #region Connect individual middle points
            if (Parameters.Specifications.ConnectMiddlePoints)
            {
                graphType.ConnectMiddlePoint = true;
            }
            else
            {
                graphType.ConnectMiddlePoint = false;
            }
            #endregion

            #region Display Raw Data
            if (Parameters.Specifications.DisplayRawData)
            {
                graphType.ShowRawData = true;
            }
            else
            {
                graphType.ShowRawData = false;
            }
            #endregion

            #region Jitter
            // Indexes 0 to 2 select no jitter, uniform jitter or Gaussian jitter.
            index = Parameters.Specifications.JitterIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Jitter = BoxJitterOption.None;
                        break;
                    }
                case 1:
                    {
                        graphType.Jitter = BoxJitterOption.Uniform;
                        break;
                    }
                case 2:
                    {
                        graphType.Jitter = BoxJitterOption.Gaussian;
                        break;
                    }
            }
            // The jitter width is assigned even when jitter is off.
            graphType.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;
            #endregion

            #region X/Top Category

            #region Histogram Category Overlaid
            if (Parameters.Specifications.HistOverlaid)
            {
                graphType.OverlaidCat = true;
            }
            else
            {
                graphType.OverlaidCat = false;
            }

            #endregion

            // The graph and document style settings are passed through unchanged from the
            // specifications.
            graphType.GraphStyle = Parameters.Specifications.UseGraphStyle;
            graphType.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            #region X-Category - On
            // When the X category is on, the else-if chain below means the first true mode flag
            // decides its type, unlike the independent ifs used for Intervals.
            if (Parameters.Specifications.HistXCatOn)
            {
                graphType.CategoryOne.EnableCategory = true;

                #region Variable selected to populate the X-Category

                // The stored variable names are converted to a macro string with a trailing space.
                // If the list is null, the category variable is left unchanged.
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    object varName = VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode);
                    string newVarName = string.Format("{0} ", varName);
                    graphType.CategoryOne.Variable = newVarName;
                }

                #endregion
                #region X-Category - Integer Mode
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.IntegerMode;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        graphType.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        graphType.CategoryOne.AutoCategory = false;
                    }
                }
                #endregion
                #region X-Category - Unique Values
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.UniqueValues;
                    // Here the first true sort flag wins, so unsorted takes precedence over
                    // ascending and descending.
                    if (Parameters.Specifications.HistXCatUnsorted)
                        graphType.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Vertical;
                    else if (Parameters.Specifications.HistXCatAsc)
                        graphType.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    else if (Parameters.Specifications.HistXCatDesc)
                        graphType.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                }
                #endregion
                #region X-Category - Categories
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.kCategory;
                    // The category count for the X category comes from its own numeric control.
                    graphType.CategoryOne.set_Categories(Parameters.Specifications.HistNumXCatCategories);
                }
                #endregion
                #region X-Category - Boundaries
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.UserSpecifiedBoundary;
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        double min = Parameters.Specifications.XCatBoundaryMin;
                        double interval = Parameters.Specifications.XCatBoundaryInterval;
                        double max = Parameters.Specifications.XCatBoundaryMax;

                        // The same min/interval/max format and culture behaviour as for the
                        // Intervals boundaries, using the X-category fields.
                        String boundaryRange = string.Format("{0}/{1}/{2}", min, interval, max);
                        graphType.CategoryOne.Boundary = boundaryRange;
                    }
                    else
                    {
                        graphType.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    // Index 0 selects left-included boundaries; any other index selects
                    // right-included ones.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        graphType.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LeftIncluded;
                    }
                    else
                    {
                        graphType.CategoryOne.BoundaryDefinition = TypeBoundaryDef.RightIncluded;
                    }
                }
                #endregion
                #region Xcat - Variable Codes
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.kCode;
                    // The X category takes its codes from FifthVariableCode.
                    graphType.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                #endregion
                #region X-Category - Subsets
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    graphType.CategoryOne.CategoryType = TypeOfCategory.MultipleSubsets;
                    if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        // As for Intervals, the slot index follows the list position even when a
                        // condition's type sets nothing.
                        foreach (var condition in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.SubsetFromFileGroupingVar || condition.Type == TypeOfSubset.SubsetFromFileCreateSubGroups)
                            {
                                graphType.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                graphType.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.Inclusion || condition.Type == TypeOfSubset.SubsetFromFileExclusion)
                            {
                                graphType.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                graphType.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
                #endregion
            }
            #endregion
            #region X-Category - Off
            else
            {
                // When the X category is off, it is disabled and none of its other settings are
                // written.
                graphType.CategoryOne.EnableCategory = false;
            }
            #endregion
            #endregion

            #region Y/Right Category

            #region Y-Category - On
            // The Y category mirrors the X-category logic, using the Y fields and CategoryTwo.
            if (Parameters.Specifications.HistYCatOn)
            {
                graphType.CategoryTwo.EnableCategory = true;

                #region Variable selected to populate the Y-Category

                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    // The same name-to-macro conversion and trailing space as for the X category.
                    object varName = VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode);
                    string newVarName = string.Format("{0} ", varName);
                    graphType.CategoryTwo.Variable = newVarName;
                }

                #endregion
                #region Y-Category - Integer Mode
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.IntegerMode;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        graphType.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        graphType.CategoryTwo.AutoCategory = false;
                    }
                }
                #endregion
                #region Y-Category - Unique Values
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.UniqueValues;
                    // The first true sort flag wins here as well.
                    if (Parameters.Specifications.HistYCatUnsorted)
                        graphType.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Vertical;
                    else if (Parameters.Specifications.HistYCatAsc)
                        graphType.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    else if (Parameters.Specifications.HistYCatDesc)
                        graphType.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                }
                #endregion
                #region Y-Category - Categories
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.kCategory;
                    graphType.CategoryTwo.set_Categories(Parameters.Specifications.HistNumYCatCategories);
                }
                #endregion
                #region Y-Category - Boundaries
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.UserSpecifiedBoundary;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        double min = Parameters.Specifications.YCatBoundaryMin;
                        double interval = Parameters.Specifications.YCatBoundaryInterval;
                        double max = Parameters.Specifications.YCatBoundaryMax;

                        // The same min/interval/max format as the other boundary ranges, using the
                        // Y-category fields.
                        String boundaryRange = string.Format("{0}/{1}/{2}", min, interval, max);
                        graphType.CategoryTwo.Boundary = boundaryRange;
                    }
                    else
                    {
                        graphType.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        graphType.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LeftIncluded;
                    }
                    else
                    {
                        graphType.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.RightIncluded;
                    }
                }
                #endregion
                #region Ycat - Variable Codes
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.kCode;
                    // The Y category takes its codes from SixthVariableCode.
                    graphType.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                #endregion
                #region Y-Category - Subsets
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    graphType.CategoryTwo.CategoryType = TypeOfCategory.MultipleSubsets;
                    if (Parameters.Specifications.YCatMultipleSubsets != null && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        // Slot indexes follow the list position, as in the other subset loops.
                        foreach (var condition in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.SubsetFromFileGroupingVar || condition.Type == TypeOfSubset.SubsetFromFileCreateSubGroups)
                            {
                                graphType.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                graphType.CategoryTwo.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.Inclusion || condition.Type == TypeOfSubset.SubsetFromFileExclusion)
                            {
                                graphType.CategoryTwo.set_MultipleSubsetsType(i, condition.Type);
                                graphType.CategoryTwo.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
                #endregion
            }
            #endregion
            #region Y-Category - Off
            else
            {
                graphType.CategoryTwo.EnableCategory = false;
            }
            #endregion
            #endregion

            #region Chart Title
            // The title text is always assigned, even when the default title is switched on.
            graphType.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                graphType.Options.DisplayDefaultTitle = true;
            }
            else
            {
                graphType.Options.DisplayDefaultTitle = false;
            }
            #endregion

            #region Footnote
            // The footnote text is written only when the footnote is enabled; otherwise the
            // previous footnote text stays on the analysis.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                graphType.Options.DisplayDefaultFootnote = true;
                graphType.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                graphType.Options.DisplayDefaultFootnote = false;
            }
            #endregion

            // Indexes 0 to 3 select left, center or right placement, or hide the title.
            index = Parameters.Specifications.TitleLocationIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.TitlePosition = PositionOfTitle.Left;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.TitlePosition = PositionOfTitle.Center;
                        break;
                    }
                case 2:
                    {
                        graphType.Options.TitlePosition = PositionOfTitle.Right;
                        break;
                    }
                case 3:
                    {
                        graphType.Options.TitlePosition = PositionOfTitle.HideTitle;
                        break;
                    }
            }
            // Only index 1 also sets the case-label variable, converted from the names chosen in
            // _Parameters__CaseLabelsVariableSelection.
            index = Parameters.Specifications.CaseLabelTypeIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.DisplayCaseLabels = CaseLabelType.CaseLabelFromCaseNumber;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.DisplayCaseLabels = CaseLabelType.CaseLabelsFromVariables;
                        graphType.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                        break;
                    }
                case 2:
                    {
                        graphType.Options.DisplayCaseLabels = CaseLabelType.NoCaseLabelsDisplayed;
                        break;
                    }
            }

            // Switches the display of case labels on or off, separately from the label source
            // chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                graphType.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                graphType.Options.DisplayCaseLabelsOnOff = false;
            }
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                graphType.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                graphType.Options.DisplayTextValuesAsAxisValues = false;
            }
            // Each ScaleType value is passed through to the X axis unchanged; a value outside
            // these five leaves the axis type as it was.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.Auto:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.X, ScaleType.Auto);
                        break;
                    }
                case ScaleType.Linear:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.X, ScaleType.Linear);
                        break;
                    }
                case ScaleType.Log:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.X, ScaleType.Log);
                        break;
                    }
                case ScaleType.Angular:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.X, ScaleType.Angular);
                        break;
                    }
                case ScaleType.Probability:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.X, ScaleType.Probability);
                        break;
                    }
            }

            // The same pass-through for the Y axis.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.Auto:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.Y, ScaleType.Auto);
                        break;
                    }
                case ScaleType.Linear:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.Y, ScaleType.Linear);
                        break;
                    }
                case ScaleType.Log:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.Y, ScaleType.Log);
                        break;
                    }
                case ScaleType.Angular:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.Y, ScaleType.Angular);
                        break;
                    }
                case ScaleType.Probability:
                    {
                        graphType.Options.set_AxisType(ScaleAxis.Y, ScaleType.Probability);
                        break;
                    }
            }

            // The Z and Q axes are always reset to automatic scaling, because this node offers no
            // setting for them.
            graphType.Options.set_AxisType(ScaleAxis.Z, ScaleType.Auto);
            graphType.Options.set_AxisType(ScaleAxis.Q, ScaleType.Auto);
            
            // Index 0 selects rectangular coordinates and 1 selects polar.
            index = Parameters.Specifications.CoordinateSystemIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.CoordinateSystem = PlotCoordinate.Rectangular;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.CoordinateSystem = PlotCoordinate.Polar;
                        break;
                    }
            }
            index = Parameters.Specifications.XYAxisPositionIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.XYAxisPosition = PlotOrientation.Horizontal;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.XYAxisPosition = PlotOrientation.Vertical;
                        break;
                    }
            }
            // Index 2 turns off the fit expression in the title; 0 and 1 choose how much fit
            // detail is shown.
            index = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionR2;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionR2SigmaRMS;
                        break;
                    }
                case 2:
                    {
                        graphType.Options.DisplayFitExpressionInTitle = FitExpressionOption.DoNotDisplayFitExpressionInTitle;
                        break;
                    }

            }
            // Indexes 0 to 3 select polynomial orders one to four.
            index = Parameters.Specifications.PolynomialOrderIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.PolynomialOrder = PolynomialOrderType.Linear;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.PolynomialOrder = PolynomialOrderType.Quadradic;
                        break;
                    }
                case 2:
                    {
                        graphType.Options.PolynomialOrder = PolynomialOrderType.Cubic;
                        break;
                    }
                case 3:
                    {
                        graphType.Options.PolynomialOrder = PolynomialOrderType.Quartic;
                        break;
                    }
            }
            // Index 0 selects log base 2 and 1 selects base 10.
            index = Parameters.Specifications.LogBaseIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.LogBase = LogOption.Base2;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.LogBase = LogOption.Base10;
                        break;
                    }
            }
            // Index 0 shows the progress bar and 1 hides it.
            index = Parameters.Specifications.DisplayProgressBarIndex;
            switch (index)
            {
                case 0:
                    {
                        graphType.Options.DisplayProgressBar = true;
                        break;
                    }
                case 1:
                    {
                        graphType.Options.DisplayProgressBar = false;
                        break;
                    }
            }
            #region Histogram Sampling
            // With sampling enabled, either an approximate case count or an approximate percentage
            // is sent, chosen by HistAppxNumCases; the other value is not written.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                graphType.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    graphType.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximateNumberOfCases;
                    graphType.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    graphType.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximatePercentageOfCases;
                    graphType.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                graphType.Options.RandomSampling = false;
            }
            #endregion
            // The produced graphs are added to the results collection. GC.KeepAlive keeps the
            // analysis object reachable up to this point, and the forced collection and wait then
            // let finalizers of unreferenced runtime callable wrappers run before the method
            // returns.
            pResultsDocs.Add(graphType.Graphs);
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
