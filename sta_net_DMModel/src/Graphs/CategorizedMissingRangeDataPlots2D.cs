/*
 * Configures and runs a categorized missing-data-and-range plot as a COM-visible data-mining node.
 * Parameters holds the committed view model. Edit clones it, wires the handlers in this class to
 * the clone through WireCommands, and shows the editing dialog. Most handlers open a host
 * selection dialog and write the chosen variable names, codes, subset text or boundaries back into
 * the clone's Specifications; the deselection handlers only clear a list. Edit keeps the clone
 * only when the dialog returns true. ExecuteModelBase later reads the committed Parameters,
 * creates the analysis for a single input descriptor, copies each setting onto its dialog object
 * and adds the resulting graphs to the results collection.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Graphs
{
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.View;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
    using System;
    using System.Runtime.InteropServices;
    using Window = System.Windows.Window;
    using MessageBox = System.Windows.MessageBox;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using System.Windows;

    using STATISTICA;

    using System.Windows.Interop;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The Guid here and the string returned by CLSID carry the same value, so a change to one
    /// needs the same change to the other. With ClassInterfaceType.None no class interface is
    /// generated, so COM clients reach this object only through the interfaces it implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a450-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedMissingRangeDataPlots2D : GraphsModelBase, STATISTICADataMiner.IDMNode, IModelUnitTesting, ICategorizedMissingRangeDataPlots2DModel
    {
        #region Properties

        /// <summary>
        /// Cast for easy accessibility to the Paremeters object of this node
        /// </summary>
        private ViewModel.CategorizedMissingRangeDataPlots2D Parameters
        {
            // A plain cast of the base field: reading it throws InvalidCastException if
            // _Parameters holds any other view model type, and returns null when the field is
            // null.
            get { return (ViewModel.CategorizedMissingRangeDataPlots2D)this._Parameters; }
            // Stores without a type check; Edit uses this setter to commit the accepted copy of
            // the parameters.
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Every read builds a new default view model, so two reads never return the same instance
        /// and nothing here is cached.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.CategorizedMissingRangeDataPlots2D(); }
        }


        /// <summary>
        /// Get the node placement (analysis) where the Node should be placed in the Data Miner Recipe tree
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            // The placement is fixed: the node always reports the transform placement, whatever
            // its settings.
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform; }
        }

        public string CLSID
        {
            // Same value as the Guid attribute, written in the braced form.
            get { return "{c9e2a450-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        #region methods

        // select variables method for loading from files in separate domain
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // e.Parameters can arrive either as the specifications object itself or as an object
            // that carries it in a Specifications property; the type test below picks between the
            // two paths.
            Type typeOfParams = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.CategorizedMissingRangeDataPlots2DSpec specs;

            // IsSubclassOf is false for GraphsCommonSpecifications itself, so only derived types
            // take the direct cast, and that cast then needs the object to be a
            // CategorizedMissingRangeDataPlots2DSpec.
            if (typeOfParams.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
                specs = (AlreRen.DataMinerNodes.ViewModel.CategorizedMissingRangeDataPlots2DSpec)e.Parameters;
            else
            {
                // Otherwise the specifications are read through reflection, so the parameter
                // object must expose a public property named Specifications holding a
                // CategorizedMissingRangeDataPlots2DSpec.
                var tmp = typeOfParams.GetProperty("Specifications").GetValue(e.Parameters);
                specs = (AlreRen.DataMinerNodes.ViewModel.CategorizedMissingRangeDataPlots2DSpec)tmp;
            }

            // Only a place for the out argument below; its value is not consulted afterwards in
            // this handler.
            bool hasMissingVariables = false;
            // With no connected input data source there is no structure to select from, so the
            // handler reports an error and leaves the specifications unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // Input index 1 is read; any exception collapses to null so that a throw and a
                // null result both end at the same error message below.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The variable count of the input is passed as one of the limits of the first list in
            // the selection dialog.
            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            // sender must be a FrameworkElement, otherwise the explicit cast throws; the enclosing
            // WPF window is used as the owner of the native dialog.
            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            // The native handle of the WPF window is what the host dialog needs as its parent; it
            // is passed on as an int.
            var hwindow = new WindowInteropHelper(window).Handle;

            // The current selections seed the dialog and, being passed by ref, also receive what
            // the user picks.
            object variableArrayVal = specs.FirstVariableString;
            object codeCategoryVal = specs.SecondVariableString;

            // The dialog reopens for as long as it returns true but the check below fails; a false
            // return ends the loop and leaves the specifications as they were.
            while (DataMinerHelper.VarSelDialog2(this.ThisNodePtr, 1, (int)hwindow,
                FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_VARIABLESVAR,
                2, 1, totalVarCount, ref variableArrayVal, Resource.ID_XCATEGORYVAR, 1, 1,
                1, ref codeCategoryVal))
            {

                // Both lists must name at least one variable; if either is empty the loop shows
                // the dialog again, seeded with the values it just returned.
                if (NumberOfVariablesSpecifiedBy(variableArrayVal) > 0 && NumberOfVariablesSpecifiedBy(codeCategoryVal) > 0)
                {

                    // The display is reset before the new strings are stored, so whatever the
                    // reset clears never overwrites the new selection.
                    specs.ResetDisplayOnVariableSelection();

                    // do necessary stuff when variables are selected
                    specs.FirstVariableString = variableArrayVal as string;
                    // The as operator yields null when the dialog hands back something other than
                    // a string, so a non-string result clears the stored selection instead of
                    // throwing.
                    specs.SecondVariableString = codeCategoryVal as string;

                    // Leaves the loop after the first selection that passes the check.
                    break;
                }
            }
        }


        /// <summary>
        /// Lets the user define multiple subsets on the input dataset, stores the resulting text in
        /// Specifications.MultipleSubsets, or clears MultipleSubsets when nothing comes back.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            var modelParams = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            // Same guard as the variable selection handlers: no input source means no dataset to
            // build subsets on.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputDataset;
            try
            {
                // Any exception from reading the structure is turned into null and handled by the
                // single error path below.
                inputDataset = DataMinerHelper.GetInputDatasetStructure2(
                    this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputDataset = null;
            }


            if (inputDataset == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }


            // Starts as an empty string so the helper always receives a string, even when no
            // subsets were defined before.
            object th = "";
            // Existing subset text seeds the helper, so the user edits the earlier definitions
            // instead of starting again.
            if (modelParams.Specifications.MultipleSubsets != null)
            {
                th = modelParams.Specifications.MultipleSubsets.TextFileString;
            }

            // The helper takes object parameters by ref, so the dataset and the file identifier
            // are boxed into locals first; the identifier is passed as an empty string and its
            // returned value is not read.
            object myDataset = inputDataset;
            object myFileIdentifier = "";

            // When th comes back null or empty, MultipleSubsets is set to null, and
            // ExecuteModelBase then sets no subset conditions because it tests MultipleSubsets for
            // null.
            SupportFunctions.MultSubsetDataMinerNode(ref myDataset, ref th, ref myFileIdentifier);

            // if subset defs returned successfully
            if (th != null && ((string)th) != "")
            {
                // A new condition object is created only when none exists; an existing one is kept
                // and just has its text replaced.
                if (modelParams.Specifications.MultipleSubsets == null)
                    modelParams.Specifications.MultipleSubsets = new MultipleSubsetCondition();

                // The stored text is what ExecuteModelBase later reaches through MultipleSubsets
                // when the subsets category mode is on.
                modelParams.Specifications.MultipleSubsets.TextFileString = (String)th;
            }
            else // empty
                modelParams.Specifications.MultipleSubsets = null;
        }


        // method for selecting First variable
        public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
        {
            // Despite the method name, it reads SecondVariableString and writes
            // SecondVariableCode, so it edits the codes of the category variable used in
            // ExecuteModelBase.
            var modelParams = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;
            bool hasMissingVariables = false;

            // This handler reads the structure with GetInputDatasetStructure, not the variant used
            // elsewhere, and has no data-source count check or try block around the call.
            InputSpreadsheet inputSpreadsheet = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(
                this.ThisNodePtr, 1, out hasMissingVariables);

            // The current code list seeds the codes dialog and receives the edited codes by ref.
            string codeList = (modelParams.Specifications.SecondVariableCode);

            // sender must be a FrameworkElement; its window is the owner for the error message and
            // the dialog.
            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
            var hwindow = new WindowInteropHelper(window).Handle;

            // input variables for the Category codes dialog
            int[] selectedVariable;
            try
            {
                // Only the first parsed index is kept; if the string yields the indexes {3, 7},
                // selectedVariable becomes {3}.
                int[] ISelectedVariables = VariablesStringToIntegerArray(modelParams.Specifications.SecondVariableString);

                if (ISelectedVariables != null && ISelectedVariables.Length > 0)
                    selectedVariable = new int[] { ISelectedVariables[0] };
                else
                    selectedVariable = null;

                // Both a null and an empty selection raise an exception so that they share the
                // catch below with any exception thrown while parsing the string.
                if (selectedVariable == null || selectedVariable.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                // The message has two lines: the resource text first, then the text of whichever
                // exception was caught.
                string errorMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);

                // After the message the handler returns, leaving SecondVariableCode unchanged.
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(window, errorMessage);

                return;
            }

            // Both arrays have one slot per selected variable, which is always one here; Populate
            // fills every slot with the given value.
            int[] ConnectType = new int[selectedVariable.Length];
            SupportFunctions.Populate(ConnectType, 2); // 2 = CustomCategories

            int[] NumOfCatVal = new int[selectedVariable.Length];
            // Each slot of NumOfCatVal is filled with 500 and passed to the codes dialog.
            SupportFunctions.Populate(NumOfCatVal, 500);

            // The two bounds passed are int.MinValue and int.MaxValue, the widest values an int
            // allows. Only a true return stores the edited list; on false the earlier codes stay
            // as they were.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwindow,
                Resource.ID_CATEGORYCODES_TITLE, (short)0, selectedVariable,
                1, NumOfCatVal, int.MinValue, int.MaxValue, ref codeList))
            {
                modelParams.Specifications.SecondVariableCode = codeList;
            }

        }

        


        // method for pushing OK button in histogram Advanced Mode dialog
        // method for histogram boundary OK button
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            // Handles acceptance of the boundary dialog: it checks either the min/interval/max
            // range or the free list of boundaries, stores the list, closes the dialog and records
            // the text shown for the boundaries.
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            // Default display for range mode; with min 0, interval 5 and max 20 it reads "0 / 5 /
            // 20". In text mode it is replaced by the checked text.
            var AdvDisp = String.Format("{0} / {1} / {2}",
                        modelSpecs.Specifications.BoundaryMin,
                        modelSpecs.Specifications.BoundaryInterval,
                        modelSpecs.Specifications.BoundaryMax);

            var AdvModeText = modelSpecs.Specifications.BoundaryText;

            // In range mode the only check is on the order of the ends: min above max is refused,
            // min equal to max passes.
            if (modelSpecs.Specifications.SpecifyBoundaryRange)
            {
                if (modelSpecs.Specifications.BoundaryMin > modelSpecs.Specifications.BoundaryMax)
                {
                    // Returning here leaves the boundary dialog open so the user can correct the
                    // values.
                    AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // In text mode an empty or null list is refused before any parsing.
                if (String.IsNullOrEmpty(AdvModeText))
                {
                    AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                else
                {
                    // Line breaks are read as spaces before the split, so they separate the values
                    // as spaces do.
                    AdvModeText = AdvModeText.Replace("\n", " ");
                    AdvModeText = AdvModeText.Replace("\r", " ");

                    // Splitting on a single space leaves empty tokens between repeated separators;
                    // "1  2\r\n3" becomes "1  2  3" and then the tokens "1", "", "2", "", "3", and
                    // the empty ones are skipped below.
                    string[] data = AdvModeText.Split(' ');
                    // prevNum holds the last accepted value, and first lets the first token
                    // through without an order comparison.
                    double num = 0;
                    double prevNum = 0;
                    bool first = true;


                    // Trim runs after the split, so it changes only the text that will be stored,
                    // not the tokens being checked; the stored text keeps its interior spaces and
                    // the converted line breaks.
                    AdvModeText = AdvModeText.Trim();
                    foreach (string str in data)
                    {
                        // Empty tokens from repeated separators are skipped without affecting the
                        // order check.
                        if (!String.IsNullOrEmpty(str))
                        {

                            // Each token must be an optional sign, digits, an optional point and
                            // an optional exponent. Any token that fails stops the whole check
                            // before anything is stored.
                            // double.TryParse reads the token with the current culture's number
                            // format.
                            if (!Regex.IsMatch(str, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(str, out num))
                            {
                                // Returning here leaves the text unstored and the dialog open.
                                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                                return;
                            }

                            // Values must not decrease, and equal neighbours pass: "1 3 3 5" is
                            // accepted, while "1 3 2" fails at 2 because 2 is below 3.
                            if (num < prevNum && !first)
                            {
                                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }

                            // Only tokens that passed both checks become the reference for the
                            // next comparison.
                            prevNum = num;
                            first = false;
                        }
                    }

                    // Reached only after every token passed, so a partly valid list is never
                    // stored.
                    modelSpecs.Specifications.BoundaryText = AdvModeText;

                    // In text mode the display shows the list itself instead of the min / interval
                    // / max form.
                    AdvDisp = AdvModeText;
                }
            }

            // close advanced mode dialog
            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
            // The window is closed only when a parent window was found; DialogResult is set to
            // true first so the close counts as acceptance.
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }


            // The display is updated after the window closes and in both modes; the same string
            // fills all three TextDisplay arguments.
            modelSpecs.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(AdvDisp, AdvDisp, AdvDisp);
            return;
        }


        /// <summary>
        /// Opens the boundary dialog on the same parameter object it was given, with no copy made
        /// here; when called from Edit's dialog that object is Edit's clone, so these values are
        /// committed or discarded with the rest.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            // The owner is the window that contains sender, which keeps the boundary dialog above
            // the editing dialog.
            var ad = new View.HistogramBoundary()
            {
                DataContext = modelSpecs,
                Owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)
            };

            // The dialog's return value is ignored; acceptance and validation happen in
            // _Parameters_HistogramBoundaryOK.
            ad.ShowDialog(this.HWNDParent, this);
        }

        /// <summary>
        /// Chooses the variable whose values label cases; ExecuteModelBase uses the stored names
        /// only when CaseLabelTypeIndex is 1.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            // Without an input data source there are no variables to offer, so the handler reports
            // an error and returns.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // Input index 1 is read; an exception is treated as a null structure.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The variable count is read here but is not among the arguments of this handler's
            // dialog call.
            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // The current list seeds the dialog and receives the selection by ref.
            object variableArrayVal = modelSpecs.Specifications.CaseLabelVariableList;

            // The loop runs while the dialog returns true; a false return leaves
            // CaseLabelVariableList unchanged.
            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_HISTOGRAMVARS, Resource.ID_SELECT_HISTOGRAMVARS, 1, 0, 1, ref variableArrayVal))
            {

                // A null value after a true return reopens the dialog instead of clearing the
                // selection.
                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // The returned indexes are turned into names against the structure read at the
                // start of this handler, so the stored list holds names, not positions.
                modelSpecs.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                // The first non-null selection ends the loop.
                break;
            }
        }

        /// <summary>
        /// Chooses the variables for the first range slot; ExecuteModelBase only tests
        /// OutliersVariable1List for null and fills slot 0 from OutliersDisplay1, Min1NumUpDown and
        /// Max1NumUpDown.
        /// </summary>
        public void _Parameters__Outliers1Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            // Same guard as the other selection handlers: no input source ends the handler with an
            // error message.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // Failure to read the structure is folded into a null result and handled below.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // Passed as the last limit of the dialog call below.
            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // The current list seeds the dialog and receives the new selection by ref.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable1List;

            // Same dialog as the case-label handler, but with a different first resource and with
            // totalVarCount instead of 1 as its last limit.
            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                // A null value after a true return reopens the dialog.
                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Stored as names resolved against this handler's structure; any non-null list
                // switches slot 0 on in ExecuteModelBase.
                modelSpecs.Specifications.OutliersVariable1List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }

      
        /// <summary>
        /// Second range slot: same steps as the first, writing OutliersVariable2List, which enables
        /// slot 1 in ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers2Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-2 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable2List;

            // The loop ends on a false return or after the first non-null selection.
            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list here makes ExecuteModelBase fill slot 1 from OutliersDisplay2
                // and its min and max.
                modelSpecs.Specifications.OutliersVariable2List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }


        /// <summary>
        /// Third range slot: same steps, writing OutliersVariable3List, which enables slot 2 in
        /// ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers3Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-3 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable3List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 2 from OutliersDisplay3 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable3List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }



        /// <summary>
        /// Fourth range slot: same steps, writing OutliersVariable4List, which enables slot 3 in
        /// ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers4Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-4 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable4List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 3 from OutliersDisplay4 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable4List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }


        /// <summary>
        /// Fifth range slot: same steps, writing OutliersVariable5List, which enables slot 4 in
        /// ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers5Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-5 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable5List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 4 from OutliersDisplay5 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable5List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }



        /// <summary>
        /// Sixth range slot: same steps, writing OutliersVariable6List, which enables slot 5 in
        /// ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers6Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-6 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable6List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 5 from OutliersDisplay6 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable6List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }



        /// <summary>
        /// Seventh range slot: same steps, writing OutliersVariable7List, which enables slot 6 in
        /// ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers7Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-7 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable7List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 6 from OutliersDisplay7 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable7List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }



        /// <summary>
        /// Eighth and last range slot: same steps, writing OutliersVariable8List, which enables
        /// slot 7 in ExecuteModelBase.
        /// </summary>
        public void _Parameters__Outliers8Selection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            bool hasMissingVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputSpreadsheet;
            try
            {
                // A throw while reading the structure gives null and the shared error message.
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasMissingVariables);
            }
            catch (Exception)
            {
                inputSpreadsheet = null;
            }


            if (inputSpreadsheet == null)
            {
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int totalVarCount = inputSpreadsheet.NumberOfVariables;

            Window window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

            var hwindow = new WindowInteropHelper(window).Handle;

            // Seeds the dialog with the current slot-8 list.
            object variableArrayVal = modelSpecs.Specifications.OutliersVariable8List;

            while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwindow,
                (short)1, null, Resource.ID_SELECT_CATEGORIZEDMDPLOTVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, totalVarCount, ref variableArrayVal))
            {

                if (variableArrayVal == null)
                {
                    continue;
                }

                // do necessary stuff when variables are selected
                int[] localindxarray = SupportFunctions.ConvertToArray<int>(variableArrayVal);

                int numindexes = localindxarray.Length;

                // Any non-null list makes ExecuteModelBase fill slot 7 from OutliersDisplay8 and
                // its min and max.
                modelSpecs.Specifications.OutliersVariable8List = VariableIndexesToVariableNames(localindxarray, inputSpreadsheet);


                break;
            }
        }


        /// <summary>
        /// Clearing the list to null is what turns slot 0 off, because ExecuteModelBase tests only
        /// this list for null before setting that slot.
        /// </summary>
        public void _Parameters__Outliers1DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            // Only the list is cleared; OutliersDisplay1 and the min and max values are left as
            // they are.
            modelSpecs.Specifications.OutliersVariable1List = null;

        }

        /// <summary>
        /// Null turns slot 1 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers2DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable2List = null;

        }

        /// <summary>
        /// Null turns slot 2 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers3DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable3List = null;

        }

        /// <summary>
        /// Null turns slot 3 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers4DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable4List = null;

        }

        /// <summary>
        /// Null turns slot 4 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers5DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable5List = null;

        }
        /// <summary>
        /// Null turns slot 5 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers6DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable6List = null;

        }

        /// <summary>
        /// Null turns slot 6 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers7DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable7List = null;

        }

        /// <summary>
        /// Null turns slot 7 off in ExecuteModelBase; its display and limits are kept.
        /// </summary>
        public void _Parameters__Outliers8DeSelection(object sender, EventArgs e)
        {
            var modelSpecs = (ViewModel.CategorizedMissingRangeDataPlots2D)((ViewModelEventArgs)e).Parameters;

            modelSpecs.Specifications.OutliersVariable8List = null;

        }






        /// <summary>
        /// Show the dialog to edit settings and spreadsheet columns
        /// </summary>
        /// <param name="bChangesMade">Flags Changes were Made to Settings, requires Recalc to see results</param>
        /// <param name="bOutputDatasetChanged">Flags Changes were Made to Spreadsheet columns, output schema has changed</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so a cancelled or failed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog works on a copy, so the committed Parameters stay untouched until the
            // user accepts; WireCommands connects the copy's commands to the handlers of this
            // object.
            var clonedParams = (ViewModel.CategorizedMissingRangeDataPlots2D)this.Parameters.CreateCopy();
            clonedParams.WireCommands(this);

            var wnd = new View.CategorizedMissingRangeDataPlots2D
            {
                DataContext = clonedParams
            };

            // The result is a nullable bool, and only true commits: false and null both discard
            // the copy.
            var retval = wnd.ShowDialog(this.HWNDParent, this);

            if (retval == true)
            {
                // The committed value is read back from the window's DataContext, which is the
                // clone unless the view replaced it.
                this.Parameters = (ViewModel.CategorizedMissingRangeDataPlots2D)wnd.DataContext;
                bChangesMade = true;
                // Both flags are raised on every acceptance, even if no setting actually changed.
                bOutputDatasetChanged = true;
            }
        }

        #endregion methods


        #region Execute

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
          object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // ppOutputData stays null on every path, so the node passes no output dataset on.
            ppOutputData = null;

            // Every array type has System.Array as its BaseType, so any array passes; null or a
            // non-array input ends the run silently with no graphs.
            if (inputDescriptorArray == null ||
                inputDescriptorArray.GetType().BaseType != typeof(System.Array)
                )
            {
                return;
            }


            InputDescriptor input_desc = null;

            // Only an array of exactly one element supplies a descriptor; with zero or several
            // elements input_desc stays null and null is passed to the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound(0) instead of 0 also handles arrays that do not start
                // at zero; with a lower bound of 1 the single element is read at index 1.
                input_desc = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            var ana = pThisNode.Application.Analysis(AnalysisIdentifier.STA_ModelMissingDataRangePlot, input_desc); // 11059

            // The analysis dialog must be a MissingDataRangePlot, otherwise the cast throws before
            // any setting is applied.
            var ID1 = (global::STATISTICA.MissingDataRangePlot)ana.Dialog;

            // A space is appended to the stored variable string; for "1-3" the dialog receives
            // "1-3 ".
            var variables = string.Format("{0} ", this.Parameters.Specifications.FirstVariableString);
            ID1.Variables = variables;

            // Case weights and selection conditions are applied to the analysis first, both
            // honouring UsePreviousVariableSelection.
            CaseWeight(ana, DataMiner, pThisNode, input_desc, this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(ana, DataMiner, pThisNode, input_desc, this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);

            // Layout
            if (this.Parameters.Specifications.LayoutOverlaid)
                ID1.OverlaidCat = true;
            else
                ID1.OverlaidCat = false;

            // Index is reused by each switch below; a value with no case leaves that dialog
            // setting at whatever the analysis already holds.
            int Index = this.Parameters.Specifications.MissingDataComboBoxIndex;
            switch (Index)
            {
                case 0: //Mean and mean +- values

                    ID1.GraphType = TypeOfMissingDataAndRangePlot.TypeOfMissingDataAndRangePlotMean;
                    break;
                case 1: //Median and min-max
                    ID1.GraphType = TypeOfMissingDataAndRangePlot.TypeOfMissingDataAndRangePlotMedian;
                    break;
                case 2: //Median and 10%-90%
                    ID1.GraphType = TypeOfMissingDataAndRangePlot.TypeOfMissingDataAndRangePlotMedian1090;
                    break;
                default:
                    break;
            }

            // Range slots are set only when the combo index is not 0; with index 0 every slot is
            // left untouched whatever the lists hold.
            if (this.Parameters.Specifications.MissingDataComboBoxIndex != 0)
            {

                if (this.Parameters.Specifications.OutliersVariable1List != null)
                {
                    // Slot 0 takes its variables from the display text, not from
                    // OutliersVariable1List, which serves only as the on/off test.
                    ID1.set_RangeVariables(0, this.Parameters.Specifications.OutliersDisplay1.DefaultText);
                    ID1.set_MinRange(0, this.Parameters.Specifications.Min1NumUpDown);
                    ID1.set_MaxRange(0, this.Parameters.Specifications.Max1NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable2List != null)
                {
                    // Slot 1 is filled the same way from the second display and limits.
                    ID1.set_RangeVariables(1, this.Parameters.Specifications.OutliersDisplay2.DefaultText);
                    ID1.set_MinRange(1, this.Parameters.Specifications.Min2NumUpDown);
                    ID1.set_MaxRange(1, this.Parameters.Specifications.Max2NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable3List != null)
                {
                    // Slot 2 from the third display and limits.
                    ID1.set_RangeVariables(2, this.Parameters.Specifications.OutliersDisplay3.DefaultText);
                    ID1.set_MinRange(2, this.Parameters.Specifications.Min3NumUpDown);
                    ID1.set_MaxRange(2, this.Parameters.Specifications.Max3NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable4List != null)
                {
                    // Slot 3 from the fourth display and limits.
                    ID1.set_RangeVariables(3, this.Parameters.Specifications.OutliersDisplay4.DefaultText);
                    ID1.set_MinRange(3, this.Parameters.Specifications.Min4NumUpDown);
                    ID1.set_MaxRange(3, this.Parameters.Specifications.Max4NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable5List != null)
                {
                    // Slot 4 from the fifth display and limits.
                    ID1.set_RangeVariables(4, this.Parameters.Specifications.OutliersDisplay5.DefaultText);
                    ID1.set_MinRange(4, this.Parameters.Specifications.Min5NumUpDown);
                    ID1.set_MaxRange(4, this.Parameters.Specifications.Max5NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable6List != null)
                {
                    // Slot 5 from the sixth display and limits.
                    ID1.set_RangeVariables(5, this.Parameters.Specifications.OutliersDisplay6.DefaultText);
                    ID1.set_MinRange(5, this.Parameters.Specifications.Min6NumUpDown);
                    ID1.set_MaxRange(5, this.Parameters.Specifications.Max6NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable7List != null)
                {
                    // Slot 6 from the seventh display and limits.
                    ID1.set_RangeVariables(6, this.Parameters.Specifications.OutliersDisplay7.DefaultText);
                    ID1.set_MinRange(6, this.Parameters.Specifications.Min7NumUpDown);
                    ID1.set_MaxRange(6, this.Parameters.Specifications.Max7NumUpDown);
                }

                if (this.Parameters.Specifications.OutliersVariable8List != null)
                {
                    // Slot 7 from the eighth display and limits.
                    ID1.set_RangeVariables(7, this.Parameters.Specifications.OutliersDisplay8.DefaultText);
                    ID1.set_MinRange(7, this.Parameters.Specifications.Min8NumUpDown);
                    ID1.set_MaxRange(7, this.Parameters.Specifications.Max8NumUpDown);
                }

            }

            // The category block runs whenever the string is non-null, including an empty string.
            if (this.Parameters.Specifications.SecondVariableString != null)
            {

                // As with the plotted variables, a trailing space is appended before the string is
                // passed on.
                var codeVariables = string.Format("{0} ", this.Parameters.Specifications.SecondVariableString);

                ID1.CategoryOne.Variable = codeVariables;
                ID1.CategoryOne.EnableCategory = true;

                // 0 INTEGERS; 1 UNIQUE; 2 INTERVALS; 3 BOUNDARIES; 4 CODES; 5 SUBSETS
                if (this.Parameters.Specifications.IntervalsIntegerMode)
                {
                    // The six mode flags below are tested one after another, not as alternatives;
                    // if several are true, the last one in the order integers, unique, categories,
                    // boundaries, codes, subsets decides CategoryType.
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryStandardIntegers;

                    if (this.Parameters.Specifications.IntervalAuto)
                    {
                        ID1.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        ID1.CategoryOne.AutoCategory = false;
                    }
                }

                if (this.Parameters.Specifications.IntervalsUniqueValues)
                {
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryStandardUnique;

                    // The three sort flags are also independent: if several are true, descending
                    // wins over ascending, which wins over unsorted; if none is true the sort
                    // order is not set.
                    if (this.Parameters.Specifications.QuickUnsorted)
                    {
                        ID1.CategoryOne.CatUniqueSort = CatUniqueSortOrder.NoSort;
                    }

                    if (this.Parameters.Specifications.QuickAsc)
                    {
                        ID1.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }

                    if (this.Parameters.Specifications.QuickDesc)
                    {
                        ID1.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }

                }

                if (this.Parameters.Specifications.IntervalsCategories)
                {
                    // The number of categories comes from CategoriesNumUpDown.
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryStandardSpecifiedNo;
                    ID1.CategoryOne.Categories = this.Parameters.Specifications.CategoriesNumUpDown;
                }

                if (this.Parameters.Specifications.IntervalsBoundaries)
                {
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryCustomBoundaries;

                    if (this.Parameters.Specifications.SpecifyBoundaryRange)
                    {
                        double min = this.Parameters.Specifications.BoundaryMin;
                        double interval = this.Parameters.Specifications.BoundaryInterval;
                        double max = this.Parameters.Specifications.BoundaryMax;

                        // Unlike the display text, this boundary string has no spaces: min 0,
                        // interval 5 and max 20 give "0/5/20". string.Format uses the current
                        // culture, so a fractional value is written with that culture's decimal
                        // separator.
                        string boundary = string.Format("{0}/{1}/{2}", min, interval, max);

                        ID1.CategoryOne.Boundary = boundary;

                    }
                    else
                    {
                        // Text mode passes on the list exactly as _Parameters_HistogramBoundaryOK
                        // stored it.
                        ID1.CategoryOne.Boundary = this.Parameters.Specifications.BoundaryText;
                    }

                    if (this.Parameters.Specifications.BoundariesDefinitionIndex == 0) // 0 - upper, 1 - lower
                    {
                        ID1.CategoryOne.BoundaryDefinition = TypeBoundaryDef.TypeBoundaryDefUpper;
                    }
                    else
                    {
                        ID1.CategoryOne.BoundaryDefinition = TypeBoundaryDef.TypeBoundaryDefLower;
                    }
                }

                if (this.Parameters.Specifications.IntervalsCodes)
                {
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryCustomCodes;

                    // The codes are those edited by _Parameters__SelectFirstVariableCode.
                    ID1.CategoryOne.Codes = this.Parameters.Specifications.SecondVariableCode;
                }

                if (this.Parameters.Specifications.IntervalsSubsets)
                {
                    ID1.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryCustomSubsets;

                    // The null test is on Conditions, while the loop walks
                    // MultipleSubsetConditionsArray.
                    if (this.Parameters.Specifications.MultipleSubsets != null &&
                        this.Parameters.Specifications.MultipleSubsets.Conditions != null)
                    {

                        // counter rises for every element, including skipped ones, so each
                        // condition's slot equals its position: types [CaseOpen, Auto, Variable]
                        // fill slots 0 and 2 and leave slot 1 unset.
                        int counter = 0;

                        foreach (SubsetSelectionCondition s in this.Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (s.Type == TypeOfSubset.TypeOfSubsetCaseOpenCondition ||
                                s.Type == TypeOfSubset.TypeOfSubsetVariableCondition) // s.Type == TypeOfSubset.TypeOfSubsetAuto or default value (unchanged), than do nothing
                            {
                                // Case and variable conditions pass their condition text.
                                ID1.CategoryOne.set_MultipleSubsetsType(counter, s.Type);
                                ID1.CategoryOne.set_MultipleSubsets(counter, s.ConditionInPlainString);
                            }
                            else if (s.Type == TypeOfSubset.TypeOfSubsetRandomNumberOfCases ||
                                     s.Type == TypeOfSubset.TypeOfSubsetRandomPercentCases) // s.Type == TypeOfSubset.TypeOfSubsetAuto or default value (unchanged), than do nothing
                            {
                                // Random-sample subsets pass their case-number text instead of a
                                // condition.
                                ID1.CategoryOne.set_MultipleSubsetsType(counter, s.Type);
                                ID1.CategoryOne.set_MultipleSubsets(counter, s.CaseNumberInPlainString);
                            }

                            counter++;
                        }
                    }
                }

            }

            // Graphs
            ID1.GraphStyle = this.Parameters.Specifications.UseGraphStyle;
            // Graph and document styles are copied as they are.
            ID1.DocumentStyle = this.Parameters.Specifications.UseDocumentStyle;

            // Plot titles
            ID1.Options.Title = this.Parameters.Specifications.DisplayTitleText;
            // The title text is set in every case; this flag only decides whether the default
            // title is shown.
            if (this.Parameters.Specifications.HistDisplayDefaultTitle)
            {
                ID1.Options.DisplayDefaultTitle = true;
            }
            else
            {
                ID1.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is set only when the footnote is turned on; otherwise the analysis
            // keeps its earlier footnote text.
            if (this.Parameters.Specifications.HistDisplayFootnote)
            {
                ID1.Options.DisplayDefaultFootnote = true;
                ID1.Options.Footnote = this.Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                ID1.Options.DisplayDefaultFootnote = false;
            }

            // Title position: an index outside 0 to 3 leaves the position unchanged.
            Index = this.Parameters.Specifications.TitleLocationIndex;
            switch (Index)
            {
                case 0: // Left top
                    ID1.Options.TitlePosition = PositionOfTitle.LeftTop;
                    break;
                case 1: // Central top
                    ID1.Options.TitlePosition = PositionOfTitle.CentralTop;
                    break;
                case 2: // Right top
                    ID1.Options.TitlePosition = PositionOfTitle.RightTop;
                    break;
                case 3: // Aligned with axis of orhogonality
                    ID1.Options.TitlePosition = PositionOfTitle.AlignedWithAxisOfOrthogonality;
                    break;
                default:
                    break;
            }

            // Graph label elements
            Index = this.Parameters.Specifications.CaseLabelTypeIndex;
            switch (Index)
            {
                case 0: // case number
                    ID1.Options.DisplayCaseLabels = CaseLabelType.CaseLabelTypeCaseNumber;
                    break;
                case 1: //  variable value
                    ID1.Options.DisplayCaseLabels = CaseLabelType.CaseLabelTypeVariableValue;
                    // The stored variable names are turned into the form the analysis expects with
                    // help from DataMiner and the node.
                    ID1.Options.CaseLabelsVariable = VariableNamesToMacroString(this.Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: // no display
                    ID1.Options.DisplayCaseLabels = CaseLabelType.CaseLabelTypeNoDisplay;
                    break;
                default:
                    break;
            }

            // Turns the case labels on or off independently of the label type chosen above.
            if (this.Parameters.Specifications.HistDisplayCaseLabels)
            {
                ID1.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                ID1.Options.DisplayCaseLabelsOnOff = false;
            }

            // Controls whether text values are shown as axis values.
            if (this.Parameters.Specifications.HistDisplayTextLabels)
            {
                ID1.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                ID1.Options.DisplayTextValuesAsAxisValues = false;
            }

            // The X scale type is passed through unchanged; a value outside the five listed cases
            // sets nothing.
            switch (this.Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.ScaleTypeDefault:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisXAxis, ScaleType.ScaleTypeDefault);
                    break;
                case ScaleType.ScaleTypeLinear:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisXAxis, ScaleType.ScaleTypeLinear);
                    break;
                case ScaleType.ScaleTypeLogOrdinary:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisXAxis, ScaleType.ScaleTypeLogOrdinary);
                    break;
                case ScaleType.ScaleTypeLogNormal:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisXAxis, ScaleType.ScaleTypeLogNormal);
                    break;
                case ScaleType.ScaleTypeProbability:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisXAxis, ScaleType.ScaleTypeProbability);
                    break;
            }

            // Same pass-through for the Y axis.
            switch (this.Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.ScaleTypeDefault:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisYAxis, ScaleType.ScaleTypeDefault);
                    break;
                case ScaleType.ScaleTypeLinear:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisYAxis, ScaleType.ScaleTypeLinear);
                    break;
                case ScaleType.ScaleTypeLogOrdinary:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisYAxis, ScaleType.ScaleTypeLogOrdinary);
                    break;
                case ScaleType.ScaleTypeLogNormal:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisYAxis, ScaleType.ScaleTypeLogNormal);
                    break;
                case ScaleType.ScaleTypeProbability:
                    ID1.Options.set_AxisType(ScaleAxis.ScaleAxisYAxis, ScaleType.ScaleTypeProbability);
                    break;
            }

            // not accessbile in 2D graphs (hidden), only 3D
            ID1.Options.set_AxisType(ScaleAxis.ScaleAxisZAxis, ScaleType.ScaleTypeDefault);

            // The category axis is always set to the default scale.
            ID1.Options.set_AxisType(ScaleAxis.ScaleAxisCategory, ScaleType.ScaleTypeDefault);

            // Coordinate system: 0 cartesian, 1 polar, anything else leaves it unchanged.
            Index = this.Parameters.Specifications.CoordinateSystemIndex;
            switch (Index)
            {
                case 0: // Cartesian
                    ID1.Options.CoordinateSystem = PlotCoordinate.PlotCoordinateCartesian;
                    break;
                case 1: // Polar
                    ID1.Options.CoordinateSystem = PlotCoordinate.PlotCoordinatePolar;
                    break;
                default:
                    break;
            }

            // Axis position: only indexes 0 and 1 change it.
            Index = this.Parameters.Specifications.XYAxisPositionIndex;
            switch (Index)
            {
                case 0: // XY Axes in the middle
                    ID1.Options.XYAxisPosition = PlotOrientation.IthOrientaionXYAxisInMiddle;
                    break;
                case 1: // XY Axes on the bottom
                    ID1.Options.XYAxisPosition = PlotOrientation.IthOrientaionXYAxisOnBottom;
                    break;
                default:
                    break;
            }

            // Fit expression in the title: indexes 0 to 2 map to none, equation, equation with
            // r-squared.
            Index = this.Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (Index)
            {
                case 0: // None
                    ID1.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionOptionNoFitExpression;
                    break;
                case 1: // Equation only
                    ID1.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionOptionOnlyEqation;
                    break;
                case 2: // Equation + r-sqr
                    ID1.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionOptionEqutaionAndR2;
                    break;
                default:
                    break;
            }


            // Polynomial order: indexes 0 to 3 map to linear up to quartic; others leave it
            // unchanged.
            Index = this.Parameters.Specifications.PolynomialOrderIndex;
            switch (Index)
            {
                case 0: // Linear
                    ID1.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderLinear;
                    break;
                case 1: // Quadratic
                    ID1.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderQuadratic;
                    break;
                case 2: // Cubic
                    ID1.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderCubic;
                    break;
                case 3: // Quartic
                    ID1.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderQuartic;
                    break;
                default:
                    break;
            }

            // Log base: 0 gives base e, 1 base 10.
            Index = this.Parameters.Specifications.LogBaseIndex;
            switch (Index)
            {
                case 0: // Base e
                    ID1.Options.LogBase = LogOption.LogOptionBaseE;
                    break;
                case 1: // Base 10
                    ID1.Options.LogBase = LogOption.LogOptionBase10;
                    break;
                default:
                    break;
            }

            // Index 0 turns the progress bar on and 1 turns it off; any other value leaves it as
            // it was.
            Index = this.Parameters.Specifications.DisplayProgressBarIndex;
            switch (Index)
            {
                case 0:  // Display on
                    ID1.Options.DisplayProgressBar = true;
                    break;
                case 1:  // Display off
                    ID1.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // With sampling on, HistAppxNumCases picks a size in cases; otherwise a percentage of
            // cases is used. With sampling off, neither size is set.
            if (this.Parameters.Specifications.HistSamplingEnable)
            {
                ID1.Options.RandomSampling = true;
                if (this.Parameters.Specifications.HistAppxNumCases)
                {
                    ID1.Options.RandomSamplingMethod = MethodOfSubSampling.MethodOfSubSamplingApproximateNo;
                    ID1.Options.RandomSamplingSubsetSize = this.Parameters.Specifications.HistAppNumCases;
                }
                else // if percentage
                {
                    ID1.Options.RandomSamplingMethod = MethodOfSubSampling.MethodOfSubSamplingPercent;
                    ID1.Options.RandomSamplingSubsetPercent = this.Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                ID1.Options.RandomSampling = false;
            }


            // Set the Results Destinations
            pResultsDocs.Add(ID1.Graphs);
            // KeepAlive keeps the analysis object reachable until after its graphs have been added
            // to the results, so it cannot be collected earlier in the method.
            GC.KeepAlive(ana);

            // A forced collection followed by waiting for finalizers lets runtime callable
            // wrappers that are no longer referenced release their COM objects before the method
            // returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        #endregion Execute
    }
}
