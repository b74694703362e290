/*
 * Configures and runs a pie chart analysis as a COM-visible data miner node. Edit shows a WPF
 * dialog over a copy of the stored parameters. The public handlers take the view model from
 * ViewModelEventArgs, open selection dialogs for variables, codes, subsets, case labels and
 * boundaries, and write the user's picks back into its PieCharts2DSpec. The edited copy replaces
 * Parameters, the typed view of the shared _Parameters field, only when the dialog returns true.
 * ExecuteModelBase then reads that stored specification, opens the pie chart analysis on a single
 * input descriptor, copies each setting onto the analysis dialog and adds its graphs to the result
 * documents.
 */
using Window = System.Windows.Window;
using Newtonsoft.Json;
using System;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

using STATISTICA;
using Statistica.Spotfire;


namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid here and the string returned by CLSID name the same class and must be changed
    /// together. ClassInterfaceType.None means no class interface is generated, so COM callers
    /// reach the node only through the interfaces listed on the class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a400-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PieCharts2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.IPieCharts2DModel
    {
        #region ExecuteModelBase

        /// <summary>
        /// COM activation needs a public parameterless constructor. No state is set up here;
        /// _Parameters is filled by the base class or by Edit.
        /// </summary>
        public PieCharts2D()
        {
        }

        /// <summary>
        /// Typed view over the base class's _Parameters field. The getter's cast throws if
        /// _Parameters holds any other view model type; a null field comes back as null.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.PieCharts2D Parameters
        {
            get
            {
                // Every member below reads the specification through this cast, so Parameters must
                // already hold a PieCharts2D view model before Edit or ExecuteModelBase runs.
                return (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)_Parameters;
            }
            set
            {
                // The setter stores the reference as given. Edit relies on this to swap in the
                // edited copy as a whole, with no merge into the old instance.
                _Parameters = value;
            }
        }

        public override ViewModelMainBase NewParameters
        {
            // Each read builds a new, default view model and nothing is cached, so callers get an
            // independent object every time.
            get { return new AlreRen.DataMinerNodes.ViewModel.PieCharts2D(); }
        }

        public DMNodePlacement Placement
        {
            // The node is always placed as an analysis node.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public string CLSID
        {
            // Must equal the Guid attribute above, wrapped in braces.
            get { return "{c9e2a400-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Picks the pie chart variable through the variable selection dialog and stores it as
        /// FirstVariableString on the specification. Cancelling the dialog leaves the specification
        /// unchanged.
        /// </summary>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // The event may carry either the specification itself or a view model that wraps it.
            // The runtime type decides which.
            Type dataContextType = e.Parameters.GetType();
            PieCharts2DSpec vm;
            // IsSubclassOf is false for the type itself, so an object whose exact type is
            // GraphsCommonSpecifications takes the reflection branch. Objects on that branch must
            // expose a public Specifications property holding a PieCharts2DSpec.
            if (dataContextType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                vm = (PieCharts2DSpec)e.Parameters;
            }
            else
            {
                vm = (PieCharts2DSpec)dataContextType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }


            // Only filled as an out argument. This method does not read it afterwards.
            bool bHasMissingSet;

            // Without at least one input data source there is no structure to select from, so the
            // else branch shows the error instead.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSpreadSheet = null;
                // Any exception from reading the input structure is turned into null, so a failed
                // read and a missing structure end in the same error message.
                try
                {
                    inSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMissingSet);
                }
                catch (Exception)
                {
                    inSpreadSheet = null;
                }

                if (inSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                //select variable mode
                int varCount = inSpreadSheet.NumberOfVariables;

                // Seeding with the current variable string lets the dialog open on the previous
                // choice. The dialog hands its new selection back through the same ref argument.
                object varX = vm.FirstVariableString;
                // The owner window handle comes from the WPF window that contains sender, so
                // sender must be a FrameworkElement or the cast throws.
                IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // Loops while the dialog returns true. A false return, meaning the user cancelled,
                // ends the loop and leaves vm untouched. The upper count bound passed is the
                // number of variables in the input spreadsheet.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG
                    , null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECT_PIECHART2DVARS, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESVAR, 2
                    , 0, varCount, ref varX) == true)
                {
                    // Confirming with no variable specified reopens the dialog rather than storing
                    // an empty selection.
                    if (NumberOfVariablesSpecifiedBy(varX) <= 0)
                    {
                        continue;
                    }

                    // Both display resets run before the new variable is stored, so displays
                    // derived from the old variable are cleared first.
                    vm.ResetDisplayOnVariableSelection();
                    vm.ResetIntervalesDisplayOnVariableSelection();
                    // The as cast stores null if the dialog returned something other than a
                    // string.
                    vm.FirstVariableString = varX as string;
                    break;
                }
            }
            else
            {
                // Reached when the node has no input data source; the same structure error is
                // reported.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            return;
        }

        
        /// <summary>
        /// Edits the multiple subset conditions used when pie intervals come from subsets. The
        /// result lives in MultipleSubsets.TextFileString of the specification.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            
            // e must be a ViewModelEventArgs whose Parameters is a PieCharts2D view model; both
            // casts throw otherwise.
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModel = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)((ViewModelEventArgs)e).Parameters;

            bool bHasMissingSet;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSpreadSheet = null;
                // As in event_SelectVariables, any failure to read the input structure collapses
                // to null and one error message.
                try
                {
                    inSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMissingSet);
                }
                catch (Exception)
                {
                    inSpreadSheet = null;
                }
                if (inSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // set the mutual subsets dialog environment
                object textfileStr = "";
                // Seeds the dialog with the existing condition text, or an empty string when no
                // conditions exist yet.
                if (((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets != null)
                {
                    textfileStr = ((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets.TextFileString;
                }
                // The spreadsheet is boxed into an object local because the call takes it by
                // reference.
                object inputdataset = inSpreadSheet;

                object helpFile = "";
                // On return, textfileStr holds the text produced by the subset dialog.
                SupportFunctions.MultSubsetDataMinerNode(ref inputdataset, ref textfileStr, ref helpFile); // helpFile is not applicable in this case

                // output result
                if (textfileStr != null && (string)textfileStr != "")
                {
                    // Non-empty text is stored, and the condition object is created first when
                    // none exists. Null or empty text removes MultipleSubsets altogether, which
                    // ExecuteModelBase treats as having no subsets to send.
                    if (((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets == null)
                    {
                        ((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets = new MultipleSubsetCondition();
                    }
                    ((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets.TextFileString = (string)textfileStr;
                }
                else
                {
                    ((PieCharts2DSpec)viewModel.Specifications).MultipleSubsets = null;
                }
            }
            else
            {
                // No input data source: error shown and the specification is left as it was.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user choose category codes for the selected pie variable and stores them in
        /// FirstVariableCode, which ExecuteModelBase sends when intervals use codes. Unlike the
        /// other handlers, this one reads the input structure without first checking the input
        /// count.
        /// </summary>
        public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
        {
            InputDescriptor inputDescriptor;
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModel = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)((ViewModelEventArgs)e).Parameters;

            bool bHasMissingSet;
            inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bHasMissingSet);

            // The current codes seed the code dialog and come back through the same ref argument.
            string dependentVariableCodes = ((PieCharts2DSpec)viewModel.Specifications).FirstVariableCode;

            Window parentWindow = FindParent<Window>((FrameworkElement)sender);
            IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(parentWindow).Handle;

            int[] dependentVariableIndexes;
            try
            {
                // Only the first name in FirstVariableString is looked up. If the string yields no
                // names, a single null name is passed and the lookup is expected to produce no
                // index.
                string[] depVars = VariablesStringToArray(((PieCharts2DSpec)viewModel.Specifications).FirstVariableString);
                dependentVariableIndexes = VariableNamesToVariableIndexes(new string[] { ((depVars != null) && (depVars.Length > 0)) ? depVars[0] : null }
                                                                          , inputDescriptor.DataSource, false);
                // No matching index means no variable is chosen for codes. The throw sends this
                // case through the same catch as any lookup failure.
                if (dependentVariableIndexes == null || dependentVariableIndexes.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception x)
            {
                // The fixed message is followed on a new line by the specific reason, for example
                // the not-selected message raised above.
                string altMessage = String.Format("{0}\n{1}", AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, x.Message);
                ShowErrorMessage(parentWindow, altMessage);
                return;
            }
            // set select-code dialog environment

            SupportFunctions.Populate(new int[dependentVariableIndexes.Length], 2);
            // One entry per dependent variable index, passed to Populate with 500 and handed to
            // the code dialog together with the indexes.
            int[] variableSelected = new int[dependentVariableIndexes.Length];
            SupportFunctions.Populate(variableSelected, 500);

            // present custom code selection dialog
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, AlreRen.DataMinerNodes.Model.Support.Resource.ID_CATEGORYCODES_TITLE, (short)0,
                                                     dependentVariableIndexes, 1, variableSelected, int.MinValue, int.MaxValue,
                                                     ref dependentVariableCodes))
            {
                ((PieCharts2DSpec)viewModel.Specifications).FirstVariableCode = dependentVariableCodes;
            }
        }

        /// <summary>
        /// Runs when the boundary dialog is confirmed. It validates the boundary settings, closes
        /// the dialog and records the summary text shown for the chosen boundaries. Any validation
        /// failure shows a message and returns early, leaving the window open and the display
        /// unchanged.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModel = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)((ViewModelEventArgs)e).Parameters;


            // Default summary for range mode, with spaces around the slashes: for min 0, interval
            // 10 and max 100 it reads "0 / 10 / 100". List mode later replaces it with the
            // validated list text.
            string MinIncIntMaxText = string.Format("{0} / {1} / {2}", 
                ((PieCharts2DSpec)viewModel.Specifications).BoundaryMin, 
                ((PieCharts2DSpec)viewModel.Specifications).BoundaryInterval, 
                ((PieCharts2DSpec)viewModel.Specifications).BoundaryMax);
            string nIntervalText = ((PieCharts2DSpec)viewModel.Specifications).BoundaryText;
            // Range mode only requires min not greater than max, so equal values pass. The
            // interval value is not checked here.
            if (((PieCharts2DSpec)viewModel.Specifications).SpecifyBoundaryRange)
            {
                if (((PieCharts2DSpec)viewModel.Specifications).BoundaryMin > ((PieCharts2DSpec)viewModel.Specifications).BoundaryMax)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // validate boundaries and sort on the fly
                if (string.IsNullOrEmpty(nIntervalText))
                {
                    // List mode needs some text. A null or empty string is rejected before any
                    // parsing.
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                else
                {
                    // read new line characters as spaces
                    nIntervalText = nIntervalText.Replace("\n", " ").Replace("\r", " ");

                    string[] numbers = nIntervalText.Split(' ');
                    double currValue = 0;
                    double prevValue = 0;
                    bool firstValue = true;

                    // Trimming happens after the split; the split works on the untrimmed text, and
                    // the empty tokens from leading, trailing or repeated spaces are skipped in
                    // the loop. Text made only of spaces passes the empty check, yields no tokens
                    // and is stored as an empty string.
                    nIntervalText = nIntervalText.Trim();

                    foreach (string stringVal in numbers)
                    {
                        if (String.IsNullOrEmpty(stringVal)) continue;

                        // A token must pass both the pattern and Double.TryParse. For example,
                        // "1.5" and "-2e3" are accepted and "1,5" fails the pattern.
                        if (!Regex.IsMatch(stringVal, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(stringVal, out currValue))
                        {
                            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        // The first token is exempt because prevValue starts at 0. For "-5 3", -5
                        // is accepted as the first value and 3 is then compared with -5. Values
                        // must not decrease, so "1 2 2 5" passes and "3 1" fails; equal neighbours
                        // are allowed.
                        if (currValue < prevValue && !firstValue)
                        {
                            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        else
                        {
                            prevValue = currValue;
                            firstValue = false;
                        }
                    }

                    // The validated, trimmed list becomes both the summary text and the stored
                    // BoundaryText. In range mode BoundaryText is not touched.
                    MinIncIntMaxText = nIntervalText; //already trimmed
                    ((PieCharts2DSpec)viewModel.Specifications).BoundaryText = nIntervalText;
                }

            }

            // The dialog is closed with a true result only when a containing window is found. The
            // summary display is set in every case that reaches this point.
            Window parentWindow = FindParent<Window>((FrameworkElement)sender);

            if (parentWindow != null)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }

            ((PieCharts2DSpec)viewModel.Specifications).AdvPreviousBoundaryDisplay = new TextDisplay(MinIncIntMaxText, MinIncIntMaxText, MinIncIntMaxText);
        }

        /// <summary>
        /// Opens the boundary dialog bound directly to the view model from the event, not to a
        /// copy, so values typed there go straight into that view model.
        /// _Parameters_HistogramBoundaryOK then validates them when the user confirms.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModel = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)((ViewModelEventArgs)e).Parameters;

            Window parentWindow = FindParent<Window>((FrameworkElement)sender);

            HistogramBoundary window = new HistogramBoundary()
            {
                DataContext = viewModel,
                Owner = parentWindow
            };

            // Modal call. Ownership is set through Owner, and HWNDParent and this node are passed
            // to the project's ShowDialog overload.
            window.ShowDialog(HWNDParent, (IModelUnitTesting)this);
        }

        /// <summary>
        /// Chooses at most one case label variable and stores its name in CaseLabelVariableList.
        /// ExecuteModelBase reads it when the case label type index is 1.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Passed unchanged as the dialog mode argument.
            const int BEYOND_HISTOGRAM = 1;
            // Used as both the maximum count and the upper bound, with 0 as the lower bound, so
            // the user may pick none or one variable.
            const int nMaxVariablesCount = 1;
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModel = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)((ViewModelEventArgs)e).Parameters;

            bool bHasMissingSet;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSpreadSheet = null;
                try
                {
                    inSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMissingSet);
                }
                catch (Exception)
                {
                    inSpreadSheet = null;
                }
                if (inSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The current case label list seeds the dialog through the ref argument.
                object var = ((GraphsCommonSpecifications)viewModel.Specifications).CaseLabelVariableList;

                IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr // long nNodePtr
                                                     , 1 // short nInputIndex
                                                     , (int)hwnd // int hwnd
                                                     , BEYOND_HISTOGRAM // short nMode
                                                     , null // object pIn1
                                                     , AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES // string IDS_SPEC
                                                     , AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES // int TITLE_ID
                                                     , nMaxVariablesCount // int MAXVARCOUNT
                                                     , 0 // int minVarCount
                                                     , nMaxVariablesCount // int maxVarCount,
                                                     , ref var) == true)
                {
                    // A confirmed dialog with no selection reopens the dialog; only a false
                    // return, meaning cancel, exits without storing.
                    if (var == null)
                    {
                        continue;
                    }

                    // The dialog returns variable indexes. They are converted to an int array and
                    // mapped back to names so the specification stores names, not positions.
                    int[] varList = SupportFunctions.ConvertToArray<int>(var);

                    ((GraphsCommonSpecifications)viewModel.Specifications).CaseLabelVariableList = VariableIndexesToVariableNames(varList, inSpreadSheet, 0);

                    // When the names cannot be resolved the list is null, and FirstVariableCode is
                    // cleared at the same time.
                    if (((GraphsCommonSpecifications)viewModel.Specifications).CaseLabelVariableList == null)
                    {
                        ((ViewModel.DataMiningAnalysis.Specifications)viewModel.Specifications).FirstVariableCode = null;
                    }
                    break;
                }
            }
            else
            {
                // No input data source: error shown and nothing stored.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            return;
        }

        /// <summary>
        /// Shows the main pie chart dialog. Both flags stay false unless the user accepts the
        /// dialog.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves the stored parameters exactly as they
            // were.
            AlreRen.DataMinerNodes.ViewModel.PieCharts2D viewModelCopy = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)Parameters.CreateCopy();
            // The copy's commands are wired to this node before the dialog is shown, so the
            // handlers above receive the copy, not the stored parameters.
            viewModelCopy.WireCommands(this);

            var dialogWindow = new AlreRen.DataMinerNodes.View.PieCharts2D();

            dialogWindow.DataContext = viewModelCopy;

            bool? result = dialogWindow.ShowDialog(HWNDParent, (IModelUnitTesting)this);

            // A null result, which ShowDialog can return, counts as not accepted, just like false.
            if (result.HasValue && result.Value)
            {
                // The stored parameters are replaced by whatever object is the dialog's
                // DataContext at close, normally the copy created above.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.PieCharts2D)dialogWindow.DataContext;

                // Accepting marks both the node and its output as changed, even when no value was
                // actually edited.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds the pie chart from the stored specification. The graphs go to pResultsDocs, and
        /// ppOutputData is never set to anything but null, so this node passes no dataset
        /// downstream.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray
            , global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Returns with no output when the input is missing or is not a single-dimensional
            // array. Element arrays such as object[] have System.Array as their direct base type.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // Only an array of exactly one element supplies a descriptor. Any other length leaves
            // it null, and null is what the analysis receives.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Reading at the lower bound instead of 0 also works for arrays whose indexing
                // does not start at zero, such as one-based arrays from COM.
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The returned Dialog is cast to PieChart, so the analysis identifier must be the pie
            // chart one. All settings below are applied to this one dialog object.
            Analysis analPlugin = pThisNode.Application.Analysis((AnalysisIdentifier)global::STATISTICA.Constants.STA_PIECHARTS, inputDescriptor);
            global::STATISTICA.PieChart pieDialog = (global::STATISTICA.PieChart)analPlugin.Dialog;

            // The variable string is passed with a trailing space appended.
            string dependentVariableString = string.Format("{0} ", ((Specifications)Parameters.Specifications).FirstVariableString);
            pieDialog.Variables = dependentVariableString;

            // Case weights and selection conditions are applied before the chart settings. Both
            // honour the UsePreviousVariableSelection flag.
            CaseWeight(analPlugin, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, ((Specifications)Parameters.Specifications).UsePreviousVariableSelection);
            SelectionConditions(analPlugin, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, ((Specifications)Parameters.Specifications).UsePreviousVariableSelection);

            // In this switch and in every index switch below, an index without a case leaves the
            // corresponding dialog property as the analysis set it.
            int index = ((PieCharts2DSpec)Parameters.Specifications).GraphTypesIndex;
            switch (index)
            {
                case 0:
                    pieDialog.GraphType = TypeOfPiePlot.Count;
                    break;
                case 1:
                    pieDialog.GraphType = TypeOfPiePlot.Sum;
                    break;
                default:
                    break;
            }

            // The second graph type index picks standard or stacked pies.
            index = ((PieCharts2DSpec)Parameters.Specifications).GraphTypes2Index;
            switch (index)
            {
                case 0:
                    pieDialog.PieMode = PiePlotMode.Standard;
                    break;
                case 1:
                    pieDialog.PieMode = PiePlotMode.Stacked;
                    break;
                default:
                    break;
            }

            // Indexes 0 to 5 map one-to-one onto the six legend styles in the order listed.
            index = ((PieCharts2DSpec)Parameters.Specifications).PieLegendIndex;
            switch (index)
            {
                case 0:
                    pieDialog.PieLegend = PieLegendStyle.NoLegend;
                    break;
                case 1:
                    pieDialog.PieLegend = PieLegendStyle.SingleLegend;
                    break;
                case 2:
                    pieDialog.PieLegend = PieLegendStyle.MultipleLegends;
                    break;
                case 3:
                    pieDialog.PieLegend = PieLegendStyle.HorizontalSingleLegend;
                    break;
                case 4:
                    pieDialog.PieLegend = PieLegendStyle.Sorted;
                    break;
                case 5:
                    pieDialog.PieLegend = PieLegendStyle.Full;
                    break;
                default:
                    break;
            }

            // set pie chart dialog intervals
            if (((PieCharts2DSpec)Parameters.Specifications).GraphTypesIndex == 0)
            {
                // Interval settings are sent only for graph type index 0, which maps to counts.
                // For sums, none of the interval flags below are applied.
                pieDialog.Intervals.EnableCategory = true;

                // INTEGER MODE
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsIntegerMode)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.Integer;

                    // AutoCategory simply mirrors IntervalAuto.
                    if (((PieCharts2DSpec)Parameters.Specifications).IntervalAuto)
                    {
                        pieDialog.Intervals.AutoCategory = true;
                    }
                    else
                    {
                        pieDialog.Intervals.AutoCategory = false;
                    }
                }

                // UNIQUE MODE
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsUniqueValues)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.Unique;

                    // The three sort flags are also checked independently, so the last true one
                    // decides the sort order. If none is true, CatUniqueSort is left as it was.
                    if (((PieCharts2DSpec)Parameters.Specifications).QuickUnsorted)
                    {
                        pieDialog.Intervals.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                    }
                    if (((PieCharts2DSpec)Parameters.Specifications).QuickAsc)
                    {
                        pieDialog.Intervals.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    if (((PieCharts2DSpec)Parameters.Specifications).QuickDesc)
                    {
                        pieDialog.Intervals.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                // CATEGORIES
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsCategories)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.N;

                    // The category count comes straight from the numeric up-down value in the
                    // specification.
                    pieDialog.Intervals.Categories = ((PieCharts2DSpec)Parameters.Specifications).CategoriesNumUpDown;
                }

                // BOUNDARIES (Boundary min (incl) / interval / Boundary max (excl))
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsBoundaries)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.Boundaries;

                    double boundaryMin;
                    double boundaryInterval;
                    double boundaryMax;
                    string boundaries;
                    // Range mode builds "min/interval/max" without spaces; for example 0, 10 and
                    // 100 give "0/10/100". List mode sends the BoundaryText validated by
                    // _Parameters_HistogramBoundaryOK.
                    if (((PieCharts2DSpec)Parameters.Specifications).SpecifyBoundaryRange)
                    {
                        boundaryMin = ((PieCharts2DSpec)Parameters.Specifications).BoundaryMin;
                        boundaryInterval = ((PieCharts2DSpec)Parameters.Specifications).BoundaryInterval;
                        boundaryMax = ((PieCharts2DSpec)Parameters.Specifications).BoundaryMax;

                        boundaries = String.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                        pieDialog.Intervals.Boundary = boundaries;
                    }
                    else
                    {
                        pieDialog.Intervals.Boundary = ((PieCharts2DSpec)Parameters.Specifications).BoundaryText;
                    }

                    // Any non-zero definition index selects LtIntervalLe.
                    if (((PieCharts2DSpec)Parameters.Specifications).BoundariesDefinitionIndex == 0) //<=x<
                    {
                        pieDialog.Intervals.BoundaryDefinition = TypeBoundaryDef.LeIntervalLt;
                    }
                    else
                    {
                        pieDialog.Intervals.BoundaryDefinition = TypeBoundaryDef.LtIntervalLe;
                    }
                }

                // CODES
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsCodes)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.Codes;

                    // These codes come from FirstVariableCode, the value set by
                    // _Parameters__SelectFirstVariableCode.
                    pieDialog.Intervals.Codes = ((PieCharts2DSpec)Parameters.Specifications).FirstVariableCode;
                }

                // SUBSETS
                if (((PieCharts2DSpec)Parameters.Specifications).IntervalsSubsets)
                {
                    pieDialog.Intervals.CategoryType = TypeOfCategory.Subsets;

                    // Subsets are sent only when the condition object exists, its Conditions is
                    // not null and the condition array is not empty. Otherwise the category type
                    // is Subsets with no subsets defined.
                    if (((PieCharts2DSpec)Parameters.Specifications).MultipleSubsets != null &&
                        ((PieCharts2DSpec)Parameters.Specifications).MultipleSubsets.Conditions != null && ((PieCharts2DSpec)Parameters.Specifications).MultipleSubsets.MultipleSubsetConditionsArray.Length > 0)
                    {
                        // The counter advances for every condition, including types not handled
                        // below, so each dialog slot index equals the condition's array position.
                        // For types [Rules, other, ByCase], slots 0 and 2 are set and slot 1 is
                        // left alone.
                        int nSubsetCounter = 0;
                        foreach (SubsetSelectionCondition c in ((PieCharts2DSpec)Parameters.Specifications).MultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Rule and scripting conditions send their condition text. By-case and
                            // all-cases conditions send their case-number text instead.
                            if (c.Type == TypeOfSubset.Rules || c.Type == TypeOfSubset.Scripting)
                            {
                                pieDialog.Intervals.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.Intervals.set_MultipleSubsets(nSubsetCounter, c.ConditionInPlainString);
                            }
                            else if (c.Type == TypeOfSubset.ByCase || c.Type == TypeOfSubset.AllCases)
                            {
                                pieDialog.Intervals.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.Intervals.set_MultipleSubsets(nSubsetCounter, c.CaseNumberInPlainString);
                            }
                            nSubsetCounter++;
                        }
                    }
                }
            }



            // SHAPE TYPE
            if (((PieCharts2DSpec)Parameters.Specifications).ShapeCircle)
            {
                // Circle when ShapeCircle is set, otherwise oval.
                pieDialog.PieShape = PieStyle.Circle;
            }
            else
            {
                pieDialog.PieShape = PieStyle.Oval;
            }

            // PIE DIMENSION
            if (((PieCharts2DSpec)Parameters.Specifications).Type2D)
            {
                // Type2D chooses a flat pie; otherwise a 3D pie is requested.
                pieDialog.PieType = PieDimension.D2;
            }
            else
            {
                pieDialog.PieType = PieDimension.D3;
            }

            // When ExplodedSlice is false, neither explode property is written.
            if (((PieCharts2DSpec)Parameters.Specifications).ExplodedSlice)
            {
                pieDialog.PieExplodeSlice = true;
                pieDialog.PieExplodeSliceParam = ((PieCharts2DSpec)Parameters.Specifications).ExplodeSliceNumUpDown;
            }

            // set pie chart dialog graph style
            pieDialog.GraphStyle = ((GraphsCommonSpecifications)Parameters.Specifications).UseGraphStyle;

            // set pie chart dialog document style
            pieDialog.DocumentStyle = ((GraphsCommonSpecifications)Parameters.Specifications).UseDocumentStyle;

            // set pie chart dialog first category
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatOn)
            {
                // The first category pass, driven by the X properties. Unlike the interval section
                // above, this is an else-if chain, so the first true mode flag wins and later ones
                // are ignored.
                pieDialog.CategoryOne.EnableCategory = true;

                // dependent variable selection
                if (((GraphsCommonSpecifications)Parameters.Specifications).XCategoryVariableList != null)
                {
                    // Names are converted to the macro form and given a trailing space, the same
                    // way as the main variable. A null list leaves the category variable unset.
                    string dependentCategoryVariableString = string.Format("{0} ",
                                                                           VariableNamesToMacroString(((GraphsCommonSpecifications)Parameters.Specifications).XCategoryVariableList, 
                                                                           DataMiner, pThisNode));
                    pieDialog.CategoryOne.Variable = dependentCategoryVariableString;
                }

                // INTEGER MODE
                if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatIntMode)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.Integer;

                    // AutoCategory mirrors HistXCatAuto.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatAuto)
                    {
                        pieDialog.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        pieDialog.CategoryOne.AutoCategory = false;
                    }
                }

                // UNIQUE MODE
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatUnique)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.Unique;

                    // The first true sort flag wins. With none set, the sort order is left as it
                    // was.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatUnsorted)
                    {
                        pieDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                    }
                    else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatAsc)
                    {
                        pieDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatDesc)
                    {
                        pieDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                // CATEGORIES
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatCategories)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.N;

                    // The category count comes from HistNumXCatCategories.
                    pieDialog.CategoryOne.Categories = ((GraphsCommonSpecifications)Parameters.Specifications).HistNumXCatCategories;
                }

                // BOUNDARIES (Boundary min (incl) / interval / Boundary max (excl))
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatBoundaries)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.Boundaries;

                    double boundaryMin;
                    double boundaryInterval;
                    double boundaryMax;
                    string boundaries;
                    // Same two boundary forms as the interval section, read from the XCat
                    // properties: "min/interval/max" in range mode, otherwise XCatBoundaryText.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).XCatSpecifyBoundaryRange)
                    {
                        boundaryMin = ((GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryMin;
                        boundaryInterval = ((GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryInterval;
                        boundaryMax = ((GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryMax;

                        boundaries = String.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                        pieDialog.CategoryOne.Boundary = boundaries;
                    }
                    else
                    {
                        pieDialog.CategoryOne.Boundary = ((GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryText;
                    }

                    // Any non-zero index selects LtIntervalLe here too.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).XCatBoundariesDefinitionIndex == 0) //<=x<
                    {
                        pieDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LeIntervalLt;
                    }
                    else
                    {
                        pieDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LtIntervalLe;
                    }
                }

                // CODES
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatCodes)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.Codes;

                    // The first category takes its codes from FifthVariableCode; the second
                    // category below uses SixthVariableCode.
                    pieDialog.CategoryOne.Codes = ((ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FifthVariableCode;
                }

                // SUBSETS
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistXCatSubsets)
                {
                    pieDialog.CategoryOne.CategoryType = TypeOfCategory.Subsets;

                    if (((GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets != null &&
                       ((GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets.Conditions != null && ((GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets.MultipleSubsetConditionsArray.Length > 0)
                    {
                        // The slot index tracks array position exactly as in the interval subsets
                        // loop, so unhandled condition types leave gaps.
                        int nSubsetCounter = 0;
                        foreach (SubsetSelectionCondition c in ((GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (c.Type == TypeOfSubset.Rules || c.Type == TypeOfSubset.Scripting)
                            {
                                pieDialog.CategoryOne.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.CategoryOne.set_MultipleSubsets(nSubsetCounter, c.ConditionInPlainString);
                            }
                            else if (c.Type == TypeOfSubset.ByCase || c.Type == TypeOfSubset.AllCases)
                            {
                                pieDialog.CategoryOne.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.CategoryOne.set_MultipleSubsets(nSubsetCounter, c.CaseNumberInPlainString);
                            }
                            nSubsetCounter++;
                        }
                    }
                }
            }
            else
            {
                // With HistXCatOn false, only EnableCategory is written and the rest of
                // CategoryOne keeps its previous values.
                pieDialog.CategoryOne.EnableCategory = false;
            }

            // set pie chart dialog second category
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatOn)
            {
                // The second category pass mirrors the first one but reads the YCat properties,
                // with the same else-if precedence.
                pieDialog.CategoryTwo.EnableCategory = true;

                // independet variable selection
                if (((GraphsCommonSpecifications)Parameters.Specifications).YCategoryVariableList != null)
                {
                    string independentCategoryVariableString = string.Format("{0} ",
                                                                             VariableNamesToMacroString(((GraphsCommonSpecifications)Parameters.Specifications).YCategoryVariableList,
                                                                             DataMiner, pThisNode));
                    pieDialog.CategoryTwo.Variable = independentCategoryVariableString;
                }

                // INTEGER MODE
                if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatIntMode)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.Integer;

                    // AutoCategory mirrors HistYCatAuto.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatAuto)
                    {
                        pieDialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        pieDialog.CategoryTwo.AutoCategory = false;
                    }
                }

                // UNIQUE MODE
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatUnique)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.Unique;

                    // The first true flag decides the sort order; none set leaves it unchanged.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatUnsorted)
                    {
                        pieDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                    }
                    else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatAsc)
                    {
                        pieDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatDesc)
                    {
                        pieDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }

                // CATEGORIES
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatCategories)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.N;

                    // The category count comes from HistNumYCatCategories.
                    pieDialog.CategoryTwo.Categories = ((GraphsCommonSpecifications)Parameters.Specifications).HistNumYCatCategories;
                }

                // BOUNDARIES (Boundary min (incl) / interval / Boundary max (excl))
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatBoundaries)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.Boundaries;

                    double boundaryMin;
                    double boundaryInterval;
                    double boundaryMax;
                    string boundaries;
                    // Range mode formats the three YCat values as "min/interval/max"; otherwise
                    // YCatBoundaryText is sent as stored.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).YCatSpecifyBoundaryRange)
                    {
                        boundaryMin = ((GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryMin;
                        boundaryInterval = ((GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryInterval;
                        boundaryMax = ((GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryMax;

                        boundaries = String.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                        pieDialog.CategoryTwo.Boundary = boundaries;
                    }
                    else
                    {
                        pieDialog.CategoryTwo.Boundary = ((GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryText;
                    }

                    // Index 0 gives LeIntervalLt; any other value gives LtIntervalLe.
                    if (((GraphsCommonSpecifications)Parameters.Specifications).YCatBoundariesDefinitionIndex == 0) //<=x<
                    {
                        pieDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LeIntervalLt;
                    }
                    else
                    {
                        pieDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LtIntervalLe;
                    }
                }

                // CODES
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatCodes)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.Codes;

                    pieDialog.CategoryTwo.Codes = ((ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SixthVariableCode;
                }

                // SUBSETS
                else if (((GraphsCommonSpecifications)Parameters.Specifications).HistYCatSubsets)
                {
                    pieDialog.CategoryTwo.CategoryType = TypeOfCategory.Subsets;

                    if (((GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets != null &&
                       ((GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets.Conditions != null && ((GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets.MultipleSubsetConditionsArray.Length > 0)
                    {
                        // Slot numbering follows array position, so unhandled condition types
                        // leave empty slots.
                        int nSubsetCounter = 0;
                        foreach (SubsetSelectionCondition c in ((GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (c.Type == TypeOfSubset.Rules || c.Type == TypeOfSubset.Scripting)
                            {
                                pieDialog.CategoryTwo.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.CategoryTwo.set_MultipleSubsets(nSubsetCounter, c.ConditionInPlainString);
                            }
                            else if (c.Type == TypeOfSubset.ByCase || c.Type == TypeOfSubset.AllCases)
                            {
                                pieDialog.CategoryTwo.set_MultipleSubsetsType(nSubsetCounter, c.Type);
                                pieDialog.CategoryTwo.set_MultipleSubsets(nSubsetCounter, c.CaseNumberInPlainString);
                            }
                            nSubsetCounter++;
                        }
                    }
                }
            }
            else
            {
                // Only the enable flag is cleared; CategoryTwo's other properties are not reset.
                pieDialog.CategoryTwo.EnableCategory = false;
            }


            // set pie chart dialog general options

            // set pie chart dialog general options <Title>
            pieDialog.Options.Title = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayTitleText;

            // set pie chart dialog general options <Display default title>
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayDefaultTitle)
            {
                // The title text is set above whatever this flag holds; the flag only controls
                // whether the default title is shown.
                pieDialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                pieDialog.Options.DisplayDefaultTitle = false;
            }

            // set pie chart dialog general options <Footnote>
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayFootnote)
            {
                // The footnote text is sent only when the footnote is enabled. When it is
                // disabled, the previous footnote text on the dialog is left in place.
                pieDialog.Options.DisplayDefaultFootnote = true;
                pieDialog.Options.Footnote = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayFootnoteText;
            }
            else
            {
                pieDialog.Options.DisplayDefaultFootnote = false;
            }

            // set pie chart dialog general options <Location radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).TitleLocationIndex;
            // Indexes 0 to 3 map to left, center, right and out.
            switch (index)
            {
                case 0:
                    pieDialog.Options.TitlePosition = PositionOfTitle.Left;
                    break;
                case 1:
                    pieDialog.Options.TitlePosition = PositionOfTitle.Center;
                    break;
                case 2:
                    pieDialog.Options.TitlePosition = PositionOfTitle.Right;
                    break;
                case 3:
                    pieDialog.Options.TitlePosition = PositionOfTitle.Out;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Case Labels radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).CaseLabelTypeIndex;
            // Only index 1 sends a case label variable, converted from CaseLabelVariableList as
            // set by _Parameters__CaseLabelsVariableSelection.
            switch (index)
            {
                case 0:
                    pieDialog.Options.DisplayCaseLabels = CaseLabelType.No;
                    break;
                case 1:
                    pieDialog.Options.DisplayCaseLabels = CaseLabelType.Variable;
                    pieDialog.Options.CaseLabelsVariable = VariableNamesToMacroString(((GraphsCommonSpecifications)Parameters.Specifications).CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    pieDialog.Options.DisplayCaseLabels = CaseLabelType.Auto;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Display case labels checkbox>
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayCaseLabels)
            {
                // This on/off switch is separate from the case label type chosen above, and both
                // are sent.
                pieDialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                pieDialog.Options.DisplayCaseLabelsOnOff = false;
            }

            // set pie chart dialog general options <Display text values as axis values checkbox>
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistDisplayTextLabels)
            {
                // Mirrors HistDisplayTextLabels.
                pieDialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                pieDialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // set pie chart dialog general options <Display axis <Select Y frame> rb>
            switch (((GraphsCommonSpecifications)Parameters.Specifications).AxisTypesX)
            {
                // Each listed scale type is passed through unchanged to the primary X axis. A
                // ScaleType value without a case leaves that axis as the analysis had it.
                case ScaleType.Automatic:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisX1, ScaleType.Automatic);
                    break;
                case ScaleType.Linear:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisX1, ScaleType.Linear);
                    break;
                case ScaleType.Probability:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisX1, ScaleType.Probability);
                    break;
                case ScaleType.RotatedLogit:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisX1, global::STATISTICA.ScaleType.RotatedLogit);
                    break;
                case ScaleType.Log:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisX1, ScaleType.Log);
                    break;
            }

            switch (((GraphsCommonSpecifications)Parameters.Specifications).AxisTypesY)
            {
                // The same mapping applies to the primary Y axis from AxisTypesY.
                case ScaleType.Automatic:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisY1, ScaleType.Automatic);
                    break;
                case ScaleType.Linear:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisY1, ScaleType.Linear);
                    break;
                case ScaleType.Probability:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisY1, ScaleType.Probability);
                    break;
                case ScaleType.RotatedLogit:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisY1, global::STATISTICA.ScaleType.RotatedLogit);
                    break;
                case ScaleType.Log:
                    pieDialog.Options.set_AxisType(ScaleAxis.AxisY1, ScaleType.Log);
                    break;
            }

            //set second axes to automatic
            pieDialog.Options.set_AxisType(ScaleAxis.AxisX2, ScaleType.Automatic);
            // Like X2 on the previous line, Y2 is always set to Automatic, whatever the
            // specification says about axes.
            pieDialog.Options.set_AxisType(ScaleAxis.AxisY2, ScaleType.Automatic);

            // set pie chart dialog general options <Coordinate system radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).CoordinateSystemIndex;
            switch (index)
            {
                case 0:
                    // Index 0 is Cartesian and 1 is polar.
                    pieDialog.Options.CoordinateSystem = PlotCoordinate.Cartesian;
                    break;
                case 1:
                    pieDialog.Options.CoordinateSystem = PlotCoordinate.Polar;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <X-Y axis position radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).XYAxisPositionIndex;
            switch (index)
            {
                case 0:
                    // Index 0 is vertical and 1 is horizontal.
                    pieDialog.Options.XYAxisPosition = PlotOrientation.Vertical;
                    break;
                case 1:
                    pieDialog.Options.XYAxisPosition = PlotOrientation.Horizontal;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Display fit expression in title radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0:
                    // The order is short = 0, long = 1, none = 2.
                    pieDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.Short;
                    break;
                case 1:
                    pieDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.Long;
                    break;
                case 2:
                    pieDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.No;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Polynomial order radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).PolynomialOrderIndex;
            switch (index)
            {
                case 0:
                    // Indexes 0 to 3 select polynomial orders Y1 to Y4.
                    pieDialog.Options.PolynomialOrder = PolynomialOrderType.Y1;
                    break;
                case 1:
                    pieDialog.Options.PolynomialOrder = PolynomialOrderType.Y2;
                    break;
                case 2:
                    pieDialog.Options.PolynomialOrder = PolynomialOrderType.Y3;
                    break;
                case 3:
                    pieDialog.Options.PolynomialOrder = PolynomialOrderType.Y4;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Log base radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).LogBaseIndex;
            switch (index)
            {
                case 0:
                    // Index 0 is the natural logarithm and 1 the common (base 10) logarithm.
                    pieDialog.Options.LogBase = LogOption.Natural;
                    break;
                case 1:
                    pieDialog.Options.LogBase = LogOption.Common;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Display progress bar radio buttons>
            index = ((GraphsCommonSpecifications)Parameters.Specifications).DisplayProgressBarIndex;
            switch (index)
            {
                case 0:
                    // Index 0 turns the progress bar on and 1 turns it off.
                    pieDialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    pieDialog.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // set pie chart dialog general options <Use random information sampling checkbox>

            // SAMPLING (HistSamplingEnable)
            if (((GraphsCommonSpecifications)Parameters.Specifications).HistSamplingEnable)
            {
                // When sampling is on, HistAppxNumCases chooses between a fixed number of cases
                // (HistAppNumCases) and a percentage of all cases (HistAppPercentCases). Only the
                // size property for the chosen method is written.
                pieDialog.Options.RandomSampling = true;

                if (((GraphsCommonSpecifications)Parameters.Specifications).HistAppxNumCases)
                {
                    pieDialog.Options.RandomSamplingMethod = MethodOfSubSampling.NumberOfCases;
                    pieDialog.Options.RandomSamplingSubsetSize = ((GraphsCommonSpecifications)Parameters.Specifications).HistAppNumCases;
                }
                else
                {
                    pieDialog.Options.RandomSamplingMethod = MethodOfSubSampling.PercentOfAllCases;
                    pieDialog.Options.RandomSamplingSubsetPercent = ((GraphsCommonSpecifications)Parameters.Specifications).HistAppPercentCases;
                }
            }
            else
            {
                // Turning sampling off does not reset the method or size properties.
                pieDialog.Options.RandomSampling = false;
            }

            // Reading Graphs from the configured dialog supplies what is added to the result
            // documents; nothing is written to ppOutputData.
            pResultsDocs.Add(pieDialog.Graphs); 

            // KeepAlive keeps analPlugin reachable up to this point, so it cannot be finalized
            // while pieDialog, taken from it, is still in use. The forced collection and
            // WaitForPendingFinalizers then let finalizers of objects no longer reachable, such as
            // runtime-callable wrappers from this run, finish before the method returns.
            GC.KeepAlive(analPlugin);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
