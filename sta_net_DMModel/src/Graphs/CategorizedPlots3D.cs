/*
 * Defines a Data Miner graph node that collects settings for a categorized 3D XYZ plot in dialogs
 * and then builds that plot from its input data. Edit opens the main view on a copy of the node's
 * parameters. The handlers below are given that copy through ViewModelEventArgs.Parameters, read
 * the structure of input 1, and write variable lists, codes, subsets and boundaries into its
 * Specifications. When the main dialog is accepted, the copy replaces Parameters. ExecuteModelBase
 * later reads Parameters.Specifications, maps each index and flag onto an XYZPlot3D dialog, and
 * adds the resulting graphs to the results documents.
 */
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Graphs;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;
using static AlreRen.DataMinerNodes.Model.ModelBase;
using static AlreRen.DataMinerNodes.Model.SupportFunctions;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// CategorizedPlots3D
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a40f-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedPlots3D : GraphsModelBase, IModelUnitTesting, IDMNode, ICategorizedPlots3DModel
    {
        /// <summary>
        /// Typed view of the base class's _Parameters. The getter uses an explicit cast, so it
        /// throws InvalidCastException if _Parameters holds any other type. The setter stores the
        /// value without checking it.
        /// </summary>
        private ViewModel.CategorizedPlots3D Parameters
        {
            get { return (ViewModel.CategorizedPlots3D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each access returns a new, default instance. Callers that need the node's current
        /// settings read Parameters instead.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.CategorizedPlots3D();
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        /// <summary>
        /// Holds the same GUID as the Guid attribute on the class, written in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a40f-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Lets the user pick X, Y and Z variables and one category variable, seeding the dialog
        /// with the current selection. The spec is replaced only when the dialog is accepted with
        /// all four slots filled. e.Parameters may be the spec itself or an object that exposes it
        /// through a Specifications property, so both shapes are handled.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
        {
            Type et = e.Parameters.GetType();
            CategorizedPlots3DSpec CurrentSpec;
            // IsSubclassOf is false for GraphsCommonSpecifications itself, so only derived types
            // are cast directly. Any other type is read through reflection.
            if (et.IsSubclassOf(typeof(GraphsCommonSpecifications)))
                CurrentSpec = (CategorizedPlots3DSpec)e.Parameters;
            else
                CurrentSpec = (CategorizedPlots3DSpec)et.GetProperty("Specifications").GetValue(e.Parameters, null);

            bool bUnsupportedSTAVersionDetected = false;
            // Without at least one input data source there is no spreadsheet to choose from, so
            // the else branch shows the same error as a failed read.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet InputData;
                try
                {
                    // Any exception while reading the structure of input 1 is turned into null, so
                    // a failed read and a null result both end in the same error message.
                    InputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUnsupportedSTAVersionDetected);
                }
                catch (Exception e1)
                {
                    InputData = null;
                }
                if (InputData == null ) 
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int NumberOfVariables = InputData.NumberOfVariables;
                // Handle of the window that contains the clicked control. It is passed to the
                // native dialog as its owner, cast to int.
                IntPtr wih = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Boxed as object because the dialog call takes each slot by ref and hands back
                // the new selection in the same variables.
                object FirstSelectedVariable = CurrentSpec.FirstVariableString;
                object SecondSelectedVariable = CurrentSpec.SecondVariableString;
                object ThirdSelectedVariable = CurrentSpec.ThirdVariableString;
                object FourthSelectedVariable = CurrentSpec.FourthVariableString;
                // The dialog reopens until every one of the four slots names at least one
                // variable. If the user cancels at any point, the method returns and the spec
                // keeps its old strings.
                do
                {
                    if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)wih, FLAGFOR_VARIABLE_DIALOG, true, null,
                        Resource.ID_SELECT_CATEGORIZEDPLOTS3DVARS,
                        Resource.ID_XLABEL, 2, 1, 1, ref FirstSelectedVariable,
                        Resource.ID_YLABEL, 2, 1, 1, ref SecondSelectedVariable,
                        Resource.ID_ZLABEL, 2, 1, 1, ref ThirdSelectedVariable,
                        Resource.ID_CATEGORYVAR, 1, 1, 1, ref FourthSelectedVariable))
                    { return; }
                }
                while (NumberOfVariablesSpecifiedBy(FirstSelectedVariable) <= 0 ||
                        NumberOfVariablesSpecifiedBy(SecondSelectedVariable) <= 0 ||
                        NumberOfVariablesSpecifiedBy(ThirdSelectedVariable) <= 0 ||
                        NumberOfVariablesSpecifiedBy(FourthSelectedVariable) <= 0);

                // Reached only after an accepted, complete selection, and called before the new
                // strings are stored.
                CurrentSpec.ResetDisplayOnVariableSelection();

                // The as operator yields null if the dialog returned a value that is not a string,
                // so the spec then holds null for that slot.
                CurrentSpec.FirstVariableString = FirstSelectedVariable as string;
                CurrentSpec.SecondVariableString = SecondSelectedVariable as string;
                CurrentSpec.ThirdVariableString = ThirdSelectedVariable as string;
                CurrentSpec.FourthVariableString = FourthSelectedVariable as string;
            }
            else  
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits the category codes of the fourth (category) variable, not the first, and stores
        /// them in FourthVariableCode. Only the first variable listed in FourthVariableString is
        /// passed to the codes dialog.
        /// </summary>
        public void _Parameters__SelectFirstVariableCode(Object sender, EventArgs e)
        {
            ViewModel.CategorizedPlots3D CurrentParameters = (ViewModel.CategorizedPlots3D)((ViewModelEventArgs)e).Parameters;

            bool bUnsupportedSTAVersionDetected = false;
            // Unlike the other handlers, this one reads the structure without first checking the
            // input data source count.
            InputSpreadsheet Spreadsheet = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1,
              out bUnsupportedSTAVersionDetected);

            // The existing codes seed the dialog. They are passed by ref and overwritten only when
            // the dialog returns true.
            string code = CurrentParameters.Specifications.FourthVariableCode;
            Window sender_Window = FindParent<Window>((FrameworkElement)sender);
            IntPtr wih = new WindowInteropHelper(sender_Window).Handle;

            int[] variablelist, caseslist;
            try
            {
                // A parse failure and an empty selection both end in the catch block below. There
                // the resource text and the exception message are shown on two lines, and the
                // method returns before any dialog opens.
                int[] CatVars = VariablesStringToIntegerArray(CurrentParameters.Specifications.FourthVariableString);
                variablelist = CatVars != null && CatVars.Length > 0? new int[] { CatVars[0] } : null;
                if (variablelist == null || variablelist.Length == 0) { throw new Exception(ErrorMessages.DependetVariableNotSelected); }
            }
            catch (Exception ee)
            {
                string seterrmsg = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ee.Message}";
                ShowErrorMessage(sender_Window, seterrmsg);
                return;
            }

            int[] topsides = new int[variablelist.Length]; topsides.Populate(2);
            // One entry per variable passed to the dialog. With a single category variable, each
            // array here has length 1.
            caseslist = new int[variablelist.Length];
            caseslist.Populate(500); //Limit NumberOfCodes to 500

            // On cancel (false), FourthVariableCode keeps its previous value.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)wih, Resource.ID_CATEGORYCODES_TITLE, 0, variablelist, 1, caseslist, int.MinValue, int.MaxValue, ref code))
            {
                CurrentParameters.Specifications.FourthVariableCode = code;
            }
        }

        /// <summary>
        /// Opens the multiple-subset editor for input 1, seeded with the current subset text. A
        /// non-empty result is stored, creating the MultipleSubsetCondition if needed. A null or
        /// empty result removes MultipleSubsets entirely.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(Object sender, EventArgs e)
        {
            ViewModel.CategorizedPlots3D CurrentParameters = (ViewModel.CategorizedPlots3D)((ViewModelEventArgs)e).Parameters;

            bool bUnsupportedSTAVersionDetected = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet InputData;
                try
                {
                    InputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUnsupportedSTAVersionDetected);
                }
                catch (Exception e1)
                {
                    InputData = null;
                }
                if (InputData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Starts as an empty string so the editor opens blank when no subsets are defined
                // yet.
                object strSubset = "";
                if (CurrentParameters.Specifications.MultipleSubsets != null)
                {
                    strSubset = CurrentParameters.Specifications.MultipleSubsets.TextFileString;
                }

                object DMInputData = InputData;
                object wndHandle = "";
                // All three arguments are passed by ref. The subset text comes back through
                // strSubset and is the only one read afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref DMInputData, ref strSubset, ref wndHandle);

                // Both null and "" count as "no subsets". In that case MultipleSubsets is set to
                // null rather than kept with empty text.
                if (strSubset != null && (string)strSubset != "")
                {
                    if (CurrentParameters.Specifications.MultipleSubsets == null)
                        CurrentParameters.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    CurrentParameters.Specifications.MultipleSubsets.TextFileString = (string)strSubset;
                }
                else
                {
                    CurrentParameters.Specifications.MultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// OK handler of the boundary dialog. It validates the boundaries in whichever mode is
        /// active and closes the dialog only if they pass. Any failure shows a message and returns
        /// with the dialog still open.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(Object sender, EventArgs e)
        {
            ViewModel.CategorizedPlots3D CurrentParameters = (ViewModel.CategorizedPlots3D)((ViewModelEventArgs)e).Parameters;

            // Display text for range mode, for example "0 / 5 / 20" for min 0, interval 5 and max
            // 20. In list mode it is replaced by the validated list text.
            string SimpleString = $"{CurrentParameters.Specifications.BoundaryMin} / {CurrentParameters.Specifications.BoundaryInterval} / {CurrentParameters.Specifications.BoundaryMax}";
            string bl = CurrentParameters.Specifications.BoundaryText;

            // In range mode only min <= max is checked, so min equal to max is accepted, and
            // BoundaryText is left as it was.
            if (CurrentParameters.Specifications.SpecifyBoundaryRange)
            {
                if (CurrentParameters.Specifications.BoundaryMin > CurrentParameters.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY); return;
                }
            }
            else
            {
                // In list mode an empty or null list is rejected before any parsing.
                if (string.IsNullOrEmpty(bl))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES); return;
                }
                else
                {
                    // Each line break is read as a space, so a value that ends one line stays apart
                    // from the first value on the next line.
                    bl = bl.Replace("\n", " ").Replace("\r", " ");
                    // Splitting on single spaces yields empty tokens wherever spaces repeat. The
                    // IsNullOrEmpty check below skips those tokens.
                    string[] strResVal = bl.Split(' ');
                    // The first value is never compared with the initial 0, so a list can start
                    // with a negative number. For example, "-3 0 4" passes.
                    double val = 0, previousval = 0;
                    bool isFirst = true;
                    // Trimming affects only the text stored and displayed below, not the tokens
                    // already split.
                    bl = bl.Trim();
                    foreach (string s in strResVal)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            // The pattern also accepts tokens such as "." or "E" that double.TryParse
                            // rejects. Parsing uses the current culture.
                            Regex decimalFormat = new Regex(@"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$");
                            if (!decimalFormat.IsMatch(s) || !double.TryParse(s, out val))
                            {
                                ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                                return;
                            }
                            // Equal neighbours pass because only a strict decrease is rejected. "1
                            // 2 2 5" is accepted. "1 3 2" fails when 2 is compared with 3.
                            if (val< previousval && !isFirst)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }
                            previousval = val;
                            isFirst = false;
                        }
                    }
                    // The normalized list, with line breaks turned into spaces and outer spaces
                    // trimmed, becomes both the display text and the stored BoundaryText.
                    SimpleString = bl;
                    CurrentParameters.Specifications.BoundaryText = bl;
                }
            }
            // If no owning window is found, nothing is closed, but the display text is still
            // updated.
            Window sender_Window = FindParent<Window>((FrameworkElement)sender);
            if (sender_Window != null)
            {
                sender_Window.DialogResult = true;
                sender_Window.Close();
            }
            // The same string is used for all three parts of the display.
            CurrentParameters.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(SimpleString, SimpleString, SimpleString);
        }

        /// <summary>
        /// Opens the boundary dialog on the same parameters object this handler received, so edits
        /// go straight into it. The OK handler above decides whether the dialog closes. The
        /// returned result is not used here.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(Object sender, EventArgs e)
        {
            ViewModel.CategorizedPlots3D CurrentParameters = (ViewModel.CategorizedPlots3D)((ViewModelEventArgs)e).Parameters;

            HistogramBoundary view = new HistogramBoundary()
            {
                DataContext = CurrentParameters,
                Owner = FindParent<Window>((FrameworkElement)sender)

            };
            var dialogResult = view.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Lets the user choose the case-label variables for input 1. The chosen column indexes are
        /// converted to variable names and stored in CaseLabelVariableList.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(Object sender, EventArgs e)
        {
            ViewModel.CategorizedPlots3D CurrentParameters = (ViewModel.CategorizedPlots3D)((ViewModelEventArgs)e).Parameters;
            bool bUnsupportedSTAVersionDetected = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet InputData;
                try
                {
                    InputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUnsupportedSTAVersionDetected);
                }
                catch (Exception e1)
                {
                    InputData = null;
                }
                if (InputData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int NumberOfVariables = InputData.NumberOfVariables;
                object FirstSelectedVariable = CurrentParameters.Specifications.CaseLabelVariableList;
                IntPtr wih = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // The selection dialog reopens while it returns a null selection. Cancel returns
                // and keeps the previous list.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)wih, 1, null,
                        Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref FirstSelectedVariable))
                    { return; }
                }
                while (FirstSelectedVariable == null);
                // The dialog's result is turned into an int array of column indexes, and those
                // indexes are then converted to names with offset 0.
                int[] variablelist = SupportFunctions.ConvertToArray<int>(FirstSelectedVariable);
                int numvars = variablelist.Length;
                CurrentParameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(variablelist, InputData, 0);

                // When the names come back null, FirstVariableCode is also cleared before
                // returning.
                if (CurrentParameters.Specifications.CaseLabelVariableList == null)
                {
                    CurrentParameters.Specifications.FirstVariableCode = null;
                    return;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Works on a copy, so cancelling the dialog leaves Parameters untouched and both out flags
        /// false. Only an explicit true result replaces Parameters with the dialog's DataContext
        /// and sets both flags.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            ViewModel.CategorizedPlots3D modelParameters = (ViewModel.CategorizedPlots3D)Parameters.CreateCopy();
            // Called before the view is created, so the copy is wired to this node before the
            // dialog can raise any of the handlers above.
            modelParameters.WireCommands(this);

            View.CategorizedPlots3D pg = new View.CategorizedPlots3D();

            pg.DataContext = modelParameters;

            var dialogResult = pg.ShowDialog(HWNDParent, this);
            if (dialogResult.HasValue && dialogResult.Value)
            {
                Parameters = ((ViewModel.CategorizedPlots3D)pg.DataContext);
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds the plot from Parameters. Non-array input leaves ppOutputData null and returns at
        /// once. Graphs are added to pResultsDocs, but no output dataset is produced.
        /// </summary>
        override public void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Every array type has System.Array as its BaseType, so any array passes this check
            // whatever its element type.
            if (inputDescriptorArray == null || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when exactly one input is given. With zero or several
            // inputs, null is passed on to the analysis and helpers.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads at GetLowerBound(0) instead of index 0, so arrays whose lower bound is not
                // zero also work.
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(
                    ((Array)inputDescriptorArray).GetLowerBound(0));
            }

            Analysis analysis = (Analysis)this.GetNewAnalysis(pThisNode, 11035, inputDescriptor);

            XYZPlot3D GraphDialog = (XYZPlot3D)analysis.Dialog;

            // Joins the X, Y and Z variable strings with " | " and adds a trailing space. For
            // example, "1", "2" and "3" give "1 | 2 | 3 ".
            string strVariables = string.Format("{0} | {1} | {2} ",
                Parameters.Specifications.FirstVariableString, 
                Parameters.Specifications.SecondVariableString, 
                Parameters.Specifications.ThirdVariableString);
            GraphDialog.Variables = strVariables;
            string strcategory = string.Format("{0} ", Parameters.Specifications.FourthVariableString);
            GraphDialog.CategoryOne.Variable = strcategory;
            // Case weights and selection conditions are applied to the analysis before any graph
            // options are set.
            this.CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            this.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Only indexes 0 to 6 set a graph type. Any other value leaves the dialog's own
            // default.
            switch (Parameters.Specifications.GraphTypeIndex)
            {
                case 0:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DScatterPlot;
                    break;
                case 1:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DDeviationFromLine;
                    break;
                case 2:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DPlaneLines;
                    break;
                case 3:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DBallon;
                    break;
                case 4:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DProjRadial;
                    break;
                case 5:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DPlane;
                    break;
                case 6:
                    GraphDialog.GraphType = global::STATISTICA.TypeOf3DScatterPlot.tof3DBubble;
                    break;
                default:
                    break;
            }

            // A fit is set only for graph indexes 2, 5 and 6. Fit index 0, and any index outside 1
            // to 6, leaves FitType unset.
            if (Parameters.Specifications.GraphTypeIndex == 2 || Parameters.Specifications.GraphTypeIndex == 5 || Parameters.Specifications.GraphTypeIndex == 6)
            {
                switch (Parameters.Specifications.FitTypeIndex)
                {
                    case 0:
                        break;
                    case 1:
                        GraphDialog.FitType = TypeOf3DXYZFit.tofplanar;
                        break;
                    case 2:
                        GraphDialog.FitType = TypeOf3DXYZFit.toflinear;
                        break;
                    case 3:
                        GraphDialog.FitType = TypeOf3DXYZFit.toflog;
                        break;
                    case 4:
                        GraphDialog.FitType = TypeOf3DXYZFit.tofexp;
                        break;
                    case 5:
                        GraphDialog.FitType = TypeOf3DXYZFit.toflowess;
                        break;
                    case 6:
                        GraphDialog.FitType = TypeOf3DXYZFit.tofspline;
                        break;
                    default:
                        break;
                }
            }

            // Categorization is always enabled, because this node always has a category variable.
            GraphDialog.CategoryOne.EnableCategory = true;

            // Each interval flag below sets CategoryType in turn, so if several are true the last
            // one wins. The order runs integer, unique, categories, boundaries, codes, subsets. If
            // none is true, CategoryType keeps the dialog's default.
            if (Parameters.Specifications.IntervalsIntegerMode)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocInteger;
                if (Parameters.Specifications.IntervalAuto)
                {
                    GraphDialog.CategoryOne.AutoCategory = true;
                }
                else
                {
                    GraphDialog.CategoryOne.AutoCategory = false;
                }
            }

            if (Parameters.Specifications.IntervalsUniqueValues)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocUnique;
                // If more than one sort flag is true, descending overrides ascending, which
                // overrides original order.
                if (Parameters.Specifications.QuickUnsorted)
                {
                    GraphDialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.tosOriginal;
                }
                if (Parameters.Specifications.QuickAsc)
                {
                    GraphDialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.tosAscending;
                }
                if (Parameters.Specifications.QuickDesc)
                {
                    GraphDialog.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.tosDescending;
                }
            }

            if (Parameters.Specifications.IntervalsCategories)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocEqualSize;
                GraphDialog.CategoryOne.Categories = Parameters.Specifications.CategoriesNumUpDown;
            }

            if (Parameters.Specifications.IntervalsBoundaries)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocBoundaries;
                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double min = Parameters.Specifications.BoundaryMin,
                    interval = Parameters.Specifications.BoundaryInterval,
                    max = Parameters.Specifications.BoundaryMax;
                    // Unlike the spaced display string built in the OK handler, this string has no
                    // spaces. Values 0, 5 and 20 give "0/5/20", formatted with the current
                    // culture.
                    string bound = $"{min}/{interval}/{max}";
                    GraphDialog.CategoryOne.Boundary = bound;
                }
                else
                {
                    GraphDialog.CategoryOne.Boundary = Parameters.Specifications.BoundaryText;
                }
                // Index 0 selects default intervals. Every other value selects enumerated
                // intervals.
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                {
                    GraphDialog.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.boundaryDefaultIntv;
                }
                else
                {
                    GraphDialog.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.boundaryEnumerateIntv;
                }
            }

            if (Parameters.Specifications.IntervalsCodes)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocCodes;
                GraphDialog.CategoryOne.Codes = Parameters.Specifications.FourthVariableCode;
            }

            if (Parameters.Specifications.IntervalsSubsets)
            {
                GraphDialog.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.tocSubsets;
                // Conditions is checked for null, but the loop walks
                // MultipleSubsetConditionsArray.
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    int numsubsets = 0;
                    // numsubsets advances for every entry, even those of another type that set
                    // nothing. Entries [condition, other, case number] therefore fill slots 0 and
                    // 2 and leave slot 1 unset.
                    foreach (SubsetSelectionCondition subset in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (subset.Type == global::STATISTICA.TypeOfSubset.tosCondition ||
                            subset.Type == global::STATISTICA.TypeOfSubset.tosExcluded)
                        {
                            GraphDialog.CategoryOne.set_MultipleSubsetsType(numsubsets, subset.Type);
                            GraphDialog.CategoryOne.set_MultipleSubsets(numsubsets, subset.ConditionInPlainString);
                        }
                        else if (subset.Type == global::STATISTICA.TypeOfSubset.tosCaseNumber ||
                            subset.Type == global::STATISTICA.TypeOfSubset.tosCaseNumberExcluded)
                        {
                            GraphDialog.CategoryOne.set_MultipleSubsetsType(numsubsets, subset.Type);
                            GraphDialog.CategoryOne.set_MultipleSubsets(numsubsets, subset.CaseNumberInPlainString);
                        }
                        numsubsets++;
                    }
                }
            }

            if (Parameters.Specifications.StatisticsMultiple)
            {
                GraphDialog.DisplayMultiple_r_z_xy_p = true;
            }
            else
            {
                GraphDialog.DisplayMultiple_r_z_xy_p = false;
            }

            // The number of planes applies only to graph index 3.
            if (Parameters.Specifications.GraphTypeIndex == 3)
            {
                GraphDialog.NumberOfPlane = Parameters.Specifications.NumberOfPlanesNumUpDown;
            }

            // The deviation level applies only to graph indexes 1 and 4.
            if (Parameters.Specifications.GraphTypeIndex == 1 || Parameters.Specifications.GraphTypeIndex == 4)
            {
                GraphDialog.DeviationLevel = Parameters.Specifications.DeviationLevelNumUpDown;
            }

            // For graph indexes 2, 5 and 6, overlaid categories are forced off whatever
            // LayoutOverlaid holds.
            if (Parameters.Specifications.GraphTypeIndex == 2 || Parameters.Specifications.GraphTypeIndex == 5 || Parameters.Specifications.GraphTypeIndex == 6)
            {
                GraphDialog.OverlaidCat = false;
            }
            else
            {
                if (Parameters.Specifications.LayoutOverlaid)
                {
                    GraphDialog.OverlaidCat = true;
                }
                else
                {
                    GraphDialog.OverlaidCat = false;
                }
            }

            GraphDialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            GraphDialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // The title text is always set. The footnote text below is set only when the footnote
            // is shown.
            GraphDialog.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                GraphDialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                GraphDialog.Options.DisplayDefaultTitle = false;
            }
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                GraphDialog.Options.DisplayDefaultFootnote = true;
                GraphDialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                GraphDialog.Options.DisplayDefaultFootnote = false;
            }

            // Out-of-range indexes here and in the later index switches leave the dialog's
            // existing setting in place.
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case 0:
                    GraphDialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.toptInside;
                    break;
                case 1:
                    GraphDialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.toptOutside;
                    break;
                case 2:
                    GraphDialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.toptStatistica;
                    break;
                case 3:
                    GraphDialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.toptOSystem;
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case 0:
                    GraphDialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.clUseRowNumbers;
                    break;
                case 1:
                    // Only the variable-value mode needs a variable. The stored names are
                    // converted into the macro form the dialog expects.
                    GraphDialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.clUseVariableValue;
                    GraphDialog.Options.CaseLabelsVariable = this.VariableNamesToMacroString(
                        Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    GraphDialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.clUseRowNames;
                    break;
                default:
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                GraphDialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                GraphDialog.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                GraphDialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                GraphDialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Any scale other than the five listed leaves the X axis type unchanged. The Y switch
            // below works the same way.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case global::STATISTICA.ScaleType.stLinear:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asXaxis, global::STATISTICA.ScaleType.stLinear);
                    break;
                case global::STATISTICA.ScaleType.stLog10:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asXaxis, global::STATISTICA.ScaleType.stLog10);
                    break;
                case global::STATISTICA.ScaleType.stReciprocal:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asXaxis, global::STATISTICA.ScaleType.stReciprocal);
                    break;
                case global::STATISTICA.ScaleType.stProbability:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asXaxis, global::STATISTICA.ScaleType.stProbability);
                    break;
                case global::STATISTICA.ScaleType.stContext:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asXaxis, global::STATISTICA.ScaleType.stContext);
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.stLinear:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asYaxis, global::STATISTICA.ScaleType.stLinear);
                    break;
                case global::STATISTICA.ScaleType.stLog10:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asYaxis, global::STATISTICA.ScaleType.stLog10);
                    break;
                case global::STATISTICA.ScaleType.stReciprocal:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asYaxis, global::STATISTICA.ScaleType.stReciprocal);
                    break;
                case global::STATISTICA.ScaleType.stProbability:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asYaxis, global::STATISTICA.ScaleType.stProbability);
                    break;
                case global::STATISTICA.ScaleType.stContext:
                    GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asYaxis, global::STATISTICA.ScaleType.stContext);
                    break;
                default:
                    break;
            }

            // The Z and H axes are always linear. No specification value controls them.
            GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asZaxis, global::STATISTICA.ScaleType.stLinear);
            GraphDialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.asHAxis, global::STATISTICA.ScaleType.stLinear);

            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case 0:
                    GraphDialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.pcCartesian;
                    break;
                case 1:
                    GraphDialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.pcHalf;
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.XYAxisPositionIndex)
            {
                case 0:
                    GraphDialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.poNormal;
                    break;
                case 1:
                    GraphDialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.poReversed;
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case 0:
                    GraphDialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.fetNone;
                    break;
                case 1:
                    GraphDialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.fetYX;
                    break;
                case 2:
                    GraphDialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.fetXY;
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case 0:
                    GraphDialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.ptLinear;
                    break;
                case 1:
                    GraphDialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.ptQuad;
                    break;
                case 2:
                    GraphDialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.ptCubic;
                    break;
                case 3:
                    GraphDialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.ptQuartic;
                    break;
                default:
                    break;
            }

            switch (Parameters.Specifications.LogBaseIndex)
            {
                case 0:
                    GraphDialog.Options.LogBase = global::STATISTICA.LogOption.lgNatural;
                    break;
                case 1:
                    GraphDialog.Options.LogBase = global::STATISTICA.LogOption.lgDecimal;
                    break;
                default:
                    break;
            }

            // Index 0 turns the progress bar on, index 1 turns it off, and other values leave the
            // default.
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                case 0:
                    GraphDialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    GraphDialog.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // When sampling is on, the dialog takes either an approximate case count or a
            // percentage, never both.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                GraphDialog.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    GraphDialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.mossNCases;
                    GraphDialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    GraphDialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.mossNPercent;
                    GraphDialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                GraphDialog.Options.RandomSampling = false;
            }
            // The graphs are added before the analysis is released, and KeepAlive below keeps the
            // analysis reachable until after this call.
            pResultsDocs.Add(GraphDialog.Graphs);

            GC.KeepAlive(analysis);
            // Forces a collection and waits for finalizers, so objects created in this call that
            // are no longer referenced, including runtime wrappers for COM objects, are finalized
            // before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
