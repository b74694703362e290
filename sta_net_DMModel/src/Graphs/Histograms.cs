/*
 * Runs a histogram node for a data-mining workflow. It keeps one ViewModel.Histograms parameter
 * object in the base class field _Parameters. Its dialog handlers write variable lists, category
 * codes, multiple-subset text and interval boundaries into whichever parameter object arrives in
 * the event arguments. Edit hands a copy of Parameters to the main dialog and keeps the copy only
 * when the dialog returns true, so a cancelled edit leaves the stored settings as they were.
 * ExecuteModelBase reads Parameters.Specifications, copies each setting onto the STATISTICA
 * Histogram2D analysis object, and adds the resulting graphs to the results document collection.
 */
using Window = System.Windows.Window;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.View;

using STATISTICADataMiner;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid attribute and the CLSID property below hold the same identifier, so a change to one
    /// has to be made to the other as well. With ClassInterfaceType.None, COM clients reach the
    /// class only through the interfaces it implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a24c-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Histograms : GraphsModelBase, IModelUnitTesting, IDMNode, IHistogramsModel
    {
        #region properties

        /// <summary>
        /// Casts the base class field _Parameters to the histogram parameter type. A null field
        /// reads as null, and a field that holds any other type throws InvalidCastException, so
        /// _Parameters has to be a ViewModel.Histograms whenever this node is edited or executed.
        /// </summary>
        private ViewModel.Histograms Parameters
        {
            get
            {
                return (ViewModel.Histograms)this._Parameters;
            }
            set
            {
                this._Parameters = value;
            }
        }

        /// <summary>
        /// Builds a new default ViewModel.Histograms on each read, so callers never share this
        /// instance with the stored Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new ViewModel.Histograms(); } }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// The same GUID as the class attribute, written in the braced registry form.
        /// </summary>
        public string CLSID { get { return "{c9e2a24c-3d45-11d4-9ff4-00c04fa0d540}"; } }


        #endregion


        #region public commands

        /// <summary>
        /// Asks the user for the histogram variables and stores the chosen lists on the
        /// specification. It opens one list dialog for most graph types and two lists for graph
        /// type 2. Cancelling any dialog returns before the specification is touched, so earlier
        /// selections survive a cancel.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The event can carry either the specification itself or a wrapper object around it. A
            // wrapper has to expose a public property named Specifications, because GetProperty
            // returns null otherwise and the GetValue call then throws.
            Type isPlotsType = e.Parameters.GetType();
            HistogramsSpec parameters;
            if (isPlotsType.IsSubclassOf(typeof(GraphsCommonSpecifications))) // check properties for analyses dialogs with tabs
                parameters = (HistogramsSpec)e.Parameters;
            else
                parameters = (HistogramsSpec)isPlotsType.GetProperty("Specifications").GetValue(e.Parameters, null);

            bool hasOuterVariables = false;
            // Without at least one input data source there is no spreadsheet structure to pick
            // variables from, so the else branch only reports an error.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet iSpreadsheet;

                // Any exception while reading the structure is turned into null, so it takes the
                // same error-message path as a null result.
                try
                {
                    iSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasOuterVariables);
                }
                catch (Exception)
                {
                    iSpreadsheet = null;
                }

                if (iSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count is passed to the selection dialogs as the number of variables
                // the user can choose from.
                int nVars = iSpreadsheet.NumberOfVariables;
                // The current selection is passed by ref, so the dialog opens with the existing
                // variables already marked and returns the new list in the same object.
                object variables = parameters.FirstVariableString;
                // The owner handle comes from the WPF window that contains the sender, so the
                // sender has to be a FrameworkElement inside a Window.
                IntPtr parentWindowHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // Index 2 is the graph type that ExecuteModelBase maps to
                // TypeOfHistogram.CategorizedTwo, which takes two variable lists. Every other
                // index uses one list.
                if (parameters.GraphTypeIndex != 2)
                {
                    // The dialog is shown again whenever it returns a null list. A false return
                    // from VarSelDialog1 ends the handler without changing anything.
                    do
                    {
                        if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)parentWindowHandle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_HISTOGRAMVARS, Resource.ID_SELECT_HISTOGRAMVARS, 0, 0, nVars, ref variables))
                            return;
                    } while (variables == null);


                    // The display reset runs only after a selection has been confirmed, just
                    // before the new list is stored.
                    parameters.ResetDisplayOnVariableSelection();
                    // The "as" cast stores null if the dialog hands back something other than a
                    // string.
                    parameters.FirstVariableString = variables as string;

                }
                else
                {
                    // Both current lists are passed in, so the two-list dialog opens with the left
                    // and right selections already filled in.
                    object t1Variables = parameters.FirstVariableString;
                    object t2Variables = parameters.SecondVariableString;

                    // The dialog reopens until NumberOfVariablesSpecifiedBy reports at least one
                    // variable in both lists. Leaving either list empty brings the dialog back,
                    // and cancelling returns with the old lists kept.
                    do
                    {
                        if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)parentWindowHandle, FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_VARIABLESELECTION_TITLE,
                            Resource.ID_LEFTY, 0, 1, nVars, ref t1Variables, Resource.ID_RIGHTY, 0, 1, nVars, ref t2Variables))
                            return;
                    } while (this.NumberOfVariablesSpecifiedBy(t1Variables) <= 0 || this.NumberOfVariablesSpecifiedBy(t2Variables) <= 0);

                    // Both lists are written only after both have passed the check above, so the
                    // specification never holds a new first list paired with an old second list.
                    parameters.ResetDisplayOnVariableSelection();
                    parameters.FirstVariableString = t1Variables as string;
                    parameters.SecondVariableString = t2Variables as string;
                }
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Lets the user edit the multiple-subset conditions in a support dialog. The condition's
        /// TextFileString goes into MultSubsetDataMinerNode and the text it returns is written
        /// back. A null or empty result removes the condition object altogether, so
        /// ExecuteModelBase then has no subsets to send.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // The event arguments have to be ViewModelEventArgs whose Parameters is a
            // ViewModel.Histograms, or these casts throw.
            ViewModel.Histograms parameters = (ViewModel.Histograms)((ViewModelEventArgs)e).Parameters;

            bool hasOuterVariables = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet iSpreadsheet;

                try
                {
                    iSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasOuterVariables);
                }
                catch (Exception)
                {
                    iSpreadsheet = null;
                }

                if (iSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // With no existing condition the dialog starts from an empty string.
                object boundaryString = "";
                if (parameters.Specifications.MultipleSubsets != null)
                    boundaryString = parameters.Specifications.MultipleSubsets.TextFileString;
                object iSpread = iSpreadsheet;
                object iData = "";
                // boundaryString is passed by ref and carries the edited condition text back out.
                SupportFunctions.MultSubsetDataMinerNode(ref iSpread, ref boundaryString, ref iData);

                // A non-empty result either updates the existing condition or creates one first,
                // so the text is never written to a null MultipleSubsets.
                if (boundaryString != null && (string)boundaryString != "")
                {
                    if (parameters.Specifications.MultipleSubsets == null)
                        parameters.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    parameters.Specifications.MultipleSubsets.TextFileString = (string)boundaryString;
                }
                else
                    parameters.Specifications.MultipleSubsets = null;
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Opens the category-codes dialog for the first selected variable and stores the codes it
        /// returns. The codes shown at the start are the display's default text, and
        /// FirstVariableCode changes only when the dialog returns true.
        /// </summary>
        public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.Histograms parameters = (ViewModel.Histograms)((ViewModelEventArgs)e).Parameters;

            bool hasOuterVariables = false;
            DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out hasOuterVariables);

            string codes = parameters.Specifications.FirstVariableCodeDisplay.DefaultText;
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr parentWindowHandle = new WindowInteropHelper(parentWindow).Handle;
            int[] currentVariables = null;
            int[] selectedVariables = null;

            // Any failure to parse the variable string, and an empty selection, end up in the same
            // catch. The user sees the invalid-selection message followed by the exception text,
            // and the handler returns without opening the codes dialog.
            try
            {
                currentVariables = VariablesStringToIntegerArray(parameters.Specifications.FirstVariableString);
                // Only the first parsed variable is used, even when several are selected. A null
                // or empty parse result leaves selectedVariables null, which the next check turns
                // into the "not selected" exception.
                selectedVariables = currentVariables != null && currentVariables.Length > 0 ? new int[] { currentVariables[0] } : null;
                if (selectedVariables == null || selectedVariables.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, msg);
                return;
            }
            SupportFunctions.Populate(new int[selectedVariables.Length], 2);
            // Holds one entry per selected variable, here exactly one. After Populate is given 500
            // for it, the array goes to the codes dialog together with the int.MinValue and
            // int.MaxValue bounds.
            int[] combineMaxValues = new int[selectedVariables.Length];
            SupportFunctions.Populate(combineMaxValues, 500);
            if (DataMinerHelper.CodesSelectionDialog(this.ThisNodePtr, 1, (int)parentWindowHandle, Resource.ID_CATEGORYCODES_TITLE, 0, selectedVariables, 1, combineMaxValues, int.MinValue, int.MaxValue, ref codes))
                parameters.Specifications.FirstVariableCode = codes;
        }

        /// <summary>
        /// Validates the boundary dialog before closing it. In range mode the minimum may not
        /// exceed the maximum, and equal values are accepted. In list mode the text has to be
        /// non-empty, and each space-separated token has to match a number pattern and be no
        /// smaller than the token before it. Any failure shows a message and returns, leaving the
        /// window open. Only a valid entry sets DialogResult to true.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.Histograms parameters = (ViewModel.Histograms)((ViewModelEventArgs)e).Parameters;
            string msg = string.Format("{0} / {1} / {2}",
              parameters.Specifications.BoundaryMin, parameters.Specifications.BoundaryInterval, parameters.Specifications.BoundaryMax);

            string boundaryText = parameters.Specifications.BoundaryText;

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
                // A null or empty list is rejected before any parsing.
                if (String.IsNullOrEmpty(boundaryText))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks become spaces so that a list typed on several lines splits the same
                // way as a list on one line.
                boundaryText = boundaryText.Replace("\n", " ").Replace("\r", " ");
                // Runs of spaces produce empty tokens, which the loop skips.
                string[] values = boundaryText.Split(' ');

                // isFirst exempts the first token from the ordering check, so a negative first
                // value is not compared against the starting 0.
                double current = 0;
                double lastest = 0;
                bool isFirst = true;

                // Trimming affects only the text stored back at the end. The tokens were already
                // split from the untrimmed text.
                boundaryText = boundaryText.Trim();

                foreach (var boundaryValue in values)
                {
                    if (!String.IsNullOrEmpty(boundaryValue))
                    {
                        // The pattern accepts an optional sign, digits, an optional decimal
                        // separator, an optional E or e, a second optional sign, then digits. When
                        // the culture's separator is not a period, the period in the pattern is
                        // replaced by it, and Double.Parse below also uses the current culture, so
                        // the check and the parse agree.
                        string decSep = "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$";
                        if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
                            decSep = decSep.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                        if (!Regex.IsMatch(boundaryValue, decSep))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        current = Double.Parse(boundaryValue);
                        // The comparison uses strict less-than, so repeated values pass. For "1
                        // 2.5 4" the values 1, 2.5 and 4 are accepted, while "3 1" fails on 1 < 3
                        // with the ascending-order message.
                        if (current < lastest && !isFirst)
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        lastest = current;
                        isFirst = false;
                    }
                }
                // The stored text has its line breaks replaced and its ends trimmed. For example,
                // "1\n2 " is stored as "1 2".
                parameters.Specifications.BoundaryText = boundaryText;
            }

            // Setting DialogResult on a window opened with ShowDialog also ends that modal call.
            // If no parent window is found, nothing is closed.
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            if (parentWindow != null)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }
        }

        /// <summary>
        /// Opens the boundary editor modally, owned by the calling window. Its DataContext is the
        /// parameter object itself rather than a copy, and the OK handler above validates the
        /// values and closes it.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.Histograms parameters = (ViewModel.Histograms)((ViewModelEventArgs)e).Parameters;
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            Window boundaryWindow = new View.HistogramBoundary() { DataContext = parameters, Owner = parentWindow };
            boundaryWindow.ShowDialog();
        }

        /// <summary>
        /// Edits a copy made by CreateCopy, and WireCommands(this) connects that copy to this
        /// model's handlers. Only a true dialog result replaces Parameters and reports that both
        /// the settings and the output dataset changed. Any other result leaves Parameters and both
        /// flags as they were.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            ViewModel.Histograms node = (ViewModel.Histograms)Parameters.CreateCopy();
            node.WireCommands(this);

            View.Histograms dialog = new View.Histograms();
            dialog.DataContext = node;

            // This ShowDialog overload receives the host window handle and this model.
            bool? results = dialog.ShowDialog(this.HWNDParent, this);

            if (results.HasValue && results.Value)
            {
                // The stored value is read back from the dialog's DataContext rather than from the
                // local copy, which keeps the stored parameters equal to what the dialog finally
                // held.
                this.Parameters = (ViewModel.Histograms)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds and runs the STATISTICA histogram analysis from Parameters.Specifications. Each
        /// dialog setting is mapped onto the Histogram2D object in turn, and the produced graphs
        /// are added to pResultsDocs. ppOutputData is set to null at the start and never reassigned
        /// here, so this node hands no output dataset downstream.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs,
                                                out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Input that is null, or whose type does not derive directly from Array, returns
            // without running anything.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            InputDescriptor input = null;
            // The input descriptor is used only when the array holds exactly one element. It is
            // read at the array's lower bound, which need not be zero for arrays that come from
            // COM. With zero or several elements, the analysis is created with a null input.
            if (((Array)inputDescriptorArray).Length == 1)
                input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            global::STATISTICA.Analysis histogramsAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.Histograms,
                                                                                              input);
            global::STATISTICA.Histogram2D histograms = (global::STATISTICA.Histogram2D)histogramsAnalysis.Dialog;

            // A trailing space is appended to the variable list. For example, "1 2" becomes "1 2
            // ".
            string variables = string.Format("{0} ", this.Parameters.Specifications.FirstVariableString);

            if (this.Parameters.Specifications.GraphTypeIndex != 2)
                histograms.set_Variables(variables);
            else
            {
                string variablesT1 = string.Format("{0} ", this.Parameters.Specifications.SecondVariableString);
                // Graph type 2 sends both lists joined by a bar. First "1 2" and second "3"
                // produce "1 2  | 3 ".
                string variablesT2 = string.Format("{0} | {1}", variables, variablesT1);
                histograms.set_Variables(variablesT2);
            }


            // Both the case weight call and the selection conditions call receive
            // UsePreviousVariableSelection alongside their own settings.
            this.CaseWeight(histogramsAnalysis, DataMiner, pThisNode, input,
                this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);

            this.SelectionConditions(histogramsAnalysis, DataMiner, pThisNode, input,
                this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);


            int index = this.Parameters.Specifications.GraphTypeIndex;
            // Indices outside 0–2 match no case, so GraphType keeps the analysis default. The
            // other index switches below behave the same way for values they don't list.
            switch (index)
            {
                case 0:
                    histograms.GraphType = global::STATISTICA.TypeOfHistogram.Simple;
                    break;
                case 1:
                    histograms.GraphType = global::STATISTICA.TypeOfHistogram.CategorizedVertical;
                    break;
                case 2:
                    histograms.GraphType = global::STATISTICA.TypeOfHistogram.CategorizedTwo;
                    break;
            }

            index = this.Parameters.Specifications.ShowingTypesIndex;

            switch (index)
            {
                case 0:
                    histograms.ShowingType = global::STATISTICA.TypeOfHistogramShowing.Single;
                    break;
                case 1:
                    histograms.ShowingType = global::STATISTICA.TypeOfHistogramShowing.Staggered;
                    break;
                case 2:
                    histograms.ShowingType = global::STATISTICA.TypeOfHistogramShowing.Stacked;
                    break;
                case 3:
                    histograms.ShowingType = global::STATISTICA.TypeOfHistogramShowing.ZIndependence;
                    break;
            }

            // Flags handled with both branches always overwrite the analysis default, unlike the
            // statistics flags further down, which only ever set true.
            if (this.Parameters.Specifications.HistParetoChart)
            {
                histograms.Pareto = true;
            }
            else
            {
                histograms.Pareto = false;
            }

            if (this.Parameters.Specifications.HistBreaks)
            {
                histograms.BreakBetweenColumns = true;
            }
            else
            {
                histograms.BreakBetweenColumns = false;
            }

            if (this.Parameters.Specifications.HistShowPercentages)
            {

                histograms.ShowPercentages = true;
            }
            else
            {

                histograms.ShowPercentages = false;
            }
            if (this.Parameters.Specifications.ShowCountsAdvanced)
            {
                histograms.ShowCounts = true;
            }
            else
            {
                histograms.ShowCounts = false;
            }

            // FitTypeIndex values 0 to 13 map one-to-one to the STATISTICA fit types, in the order
            // listed.
            index = this.Parameters.Specifications.FitTypeIndex;

            switch (index)
            {

                case 0:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.None;
                    break;
                case 1:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Normal;
                    break;
                case 2:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Poisson;
                    break;
                case 3:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Exponential;
                    break;
                case 4:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Chi2;
                    break;
                case 5:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Lognormal;
                    break;
                case 6:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Cauchy;
                    break;
                case 7:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Gamma;
                    break;
                case 8:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Weibull;
                    break;
                case 9:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.LogisticDist;
                    break;
                case 10:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.ExtremeMax;
                    break;
                case 11:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Beta;
                    break;
                case 12:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.ExtremeMin;
                    break;
                case 13:
                    histograms.FitType = global::STATISTICA.TypeOfHistogramFit.Rayleigh;
                    break;
            }

            // The interval category is switched on before its type is chosen. The interval blocks
            // below are separate ifs rather than an else-if chain, so when several mode flags are
            // true, the last matching block sets CategoryType. The order is Integer, Unique,
            // Categories, Boundaries, Codes, Subsets.
            histograms.Intervals.EnableCategory = true;

            if (this.Parameters.Specifications.HistIntervalsIntegerMode)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Integer;

                if (this.Parameters.Specifications.HistIntervalAuto)
                {
                    histograms.Intervals.AutoCategory = true;
                }
                else
                {
                    histograms.Intervals.AutoCategory = false;
                }
            }

            // The three sort flags are also checked with separate ifs, so Descending wins over
            // Ascending, and Ascending wins over Unsorted, when more than one is true.
            if (this.Parameters.Specifications.HistIntervalsUniqueValues)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Unique;

                if (this.Parameters.Specifications.HistUnsorted)
                {
                    histograms.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Unsorted;

                }
                if (this.Parameters.Specifications.HistAsc)
                {
                    histograms.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Ascending;

                }
                if (this.Parameters.Specifications.HistDesc)
                {
                    histograms.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Descending;

                }
            }

            if (this.Parameters.Specifications.HistIntervalsCategories)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Categories;
                // HistQuickCategories is sent as the category count for the Categories mode.
                histograms.Intervals.set_Categories(this.Parameters.Specifications.HistQuickCategories);
            }

            if (this.Parameters.Specifications.HistAdvIntervalsBoundaries)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Boundaries;

                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double min = Parameters.Specifications.BoundaryMin;
                    double interval = Parameters.Specifications.BoundaryInterval;
                    double max = Parameters.Specifications.BoundaryMax;

                    // The range is sent as "min/interval/max", formatted with the current culture.
                    // For example, 0, 0.5 and 10 give "0/0.5/10" where the decimal separator is a
                    // period.
                    string beforesend = string.Format("{0}/{1}/{2}", min, interval, max);
                    histograms.Intervals.Boundary = beforesend;
                }
                else
                    histograms.Intervals.Boundary = Parameters.Specifications.BoundaryText;


                // Index 0 selects end-point boundaries, and any other value selects step size.
                if (this.Parameters.Specifications.BoundariesDefinitionIndex == 0)
                    histograms.Intervals.BoundaryDefinition = TypeBoundaryDef.ByEndPoints;
                else
                    histograms.Intervals.BoundaryDefinition = TypeBoundaryDef.ByStepSize;
            }

            if (this.Parameters.Specifications.HistIntervalsCodes)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Codes;
                histograms.Intervals.Codes = this.Parameters.Specifications.FirstVariableCode;
            }

            if (this.Parameters.Specifications.HistAdvIntervalsSubsets)
            {
                histograms.Intervals.CategoryType = TypeOfCategory.Subsets;

                // The null check covers Conditions, while the loop walks
                // MultipleSubsetConditionsArray. cnt advances for every condition, including types
                // sent nowhere, so each slot index sent to STATISTICA equals the condition's
                // position in the array.
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    int cnt = 0;
                    foreach (var condition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        // Subset and exclusion conditions are sent as condition text.
                        // Selected-case conditions are sent as case-number text.
                        if (condition.Type == TypeOfSubset.Subset || condition.Type == TypeOfSubset.Exclusion)
                        {
                            histograms.Intervals.set_MultipleSubsetsType(cnt, condition.Type);
                            histograms.Intervals.set_MultipleSubsets(cnt, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == TypeOfSubset.SelectedCases || condition.Type == TypeOfSubset.SelectedCasesExcl)
                        {
                            histograms.Intervals.set_MultipleSubsetsType(cnt, condition.Type);
                            histograms.Intervals.set_MultipleSubsets(cnt, condition.CaseNumberInPlainString);
                        }
                        cnt++;
                    }
                }
            }

            // These four test and statistics options are only ever set to true here. When a flag
            // is off, the analysis keeps whatever value it already had.
            if (this.Parameters.Specifications.HistSharpiro_Wilk)
            {
                histograms.DisplayShapiroWilkTest = true;
            }

            if (this.Parameters.Specifications.HistDescStatistics)
            {
                histograms.DisplayDescriptiveStatistics = true;
            }
            if (this.Parameters.Specifications.HistTotalCount)
            {
                histograms.DisplayTotalCount = true;
            }
            if (this.Parameters.Specifications.HistKolmogorovSmimov)
            {
                histograms.DisplayKolmogorovSmirnovTest = true;
            }

            index = this.Parameters.Specifications.Y_axisIndex;
            switch (index)
            {
                case 0:
                    histograms.YAxisOption = global::STATISTICA.HistogramYAxisOption.Frequency;

                    break;
                case 1:
                    histograms.YAxisOption = global::STATISTICA.HistogramYAxisOption.Percent;

                    break;
                case 2:
                    histograms.YAxisOption = global::STATISTICA.HistogramYAxisOption.CumulativeFrequency;
                    break;
                case 3:
                    histograms.YAxisOption = global::STATISTICA.HistogramYAxisOption.CumulativePercent;
                    break;
            }


            if (this.Parameters.Specifications.HistOverlaid)
            {
                histograms.OverlaidCat = true;
            }
            else
            {
                histograms.OverlaidCat = false;
            }

            // The graph and document style settings are copied across unchanged.
            histograms.GraphStyle = this.Parameters.Specifications.UseGraphStyle;
            histograms.DocumentStyle = this.Parameters.Specifications.UseDocumentStyle;

            // The X category applies only to graph type 0, which maps to the simple histogram. Any
            // other graph type, or the flag being off, disables CategoryOne.
            if (this.Parameters.Specifications.HistXCatOn && this.Parameters.Specifications.GraphTypeIndex == 0)
            {
                histograms.CategoryOne.EnableCategory = true;

                // Without a variable list the category's Variable is left as it was. A list is
                // converted to the macro string form, with a trailing space appended.
                if (this.Parameters.Specifications.XCategoryVariableList != null)
                {
                    string catXNameVars = string.Format("{0} ", this.VariableNamesToMacroString(this.Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    histograms.CategoryOne.Variable = catXNameVars;
                }

                // Unlike the interval blocks, the X category modes form an else-if chain, so the
                // first true flag decides. If no mode flag is true, the category is enabled with
                // its type left unchanged.
                if (this.Parameters.Specifications.HistXCatIntMode)
                {
                    histograms.CategoryOne.CategoryType = TypeOfCategory.Integer;

                    if (this.Parameters.Specifications.HistXCatAuto)
                    {
                        histograms.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        histograms.CategoryOne.AutoCategory = false;
                    }

                }
                else if (this.Parameters.Specifications.HistXCatUnique)
                {

                    histograms.CategoryOne.CategoryType = TypeOfCategory.Unique;

                    if (this.Parameters.Specifications.HistXCatUnsorted)
                    {
                        histograms.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Unsorted;
                    }
                    else if (this.Parameters.Specifications.HistXCatAsc)
                    {

                        histograms.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Ascending;

                    }
                    else if (this.Parameters.Specifications.HistXCatDesc)
                    {
                        histograms.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Descending;

                    }
                }
                else if (this.Parameters.Specifications.HistXCatCategories)
                {

                    histograms.CategoryOne.CategoryType = TypeOfCategory.Categories;
                    histograms.CategoryOne.set_Categories(this.Parameters.Specifications.HistNumXCatCategories);

                }
                else if (this.Parameters.Specifications.HistXCatBoundaries)
                {
                    histograms.CategoryOne.CategoryType = TypeOfCategory.Boundaries;

                    if (this.Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {

                        double min = Parameters.Specifications.XCatBoundaryMin;
                        double interval = Parameters.Specifications.XCatBoundaryInterval;
                        double max = Parameters.Specifications.XCatBoundaryMax;

                        // Same "min/interval/max" form as the interval boundaries, built from the
                        // X category range fields.
                        string sendtotax = string.Format("{0}/{1}/{2}", min, interval, max);
                        histograms.CategoryOne.Boundary = sendtotax;
                    }

                    else
                        histograms.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;


                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)

                        histograms.CategoryOne.BoundaryDefinition = TypeBoundaryDef.ByEndPoints;

                    else
                        histograms.CategoryOne.BoundaryDefinition = TypeBoundaryDef.ByStepSize;
                }
                else if (this.Parameters.Specifications.HistXCatCodes)
                {
                    histograms.CategoryOne.CategoryType = TypeOfCategory.Codes;
                    // The X category codes come from FifthVariableCode, and the Y category below
                    // uses SixthVariableCode.
                    histograms.CategoryOne.Codes = this.Parameters.Specifications.FifthVariableCode;
                }
                else if (this.Parameters.Specifications.HistXCatSubsets)
                {

                    histograms.CategoryOne.CategoryType = TypeOfCategory.Subsets;

                    // Slot numbering follows the same rule as the interval subsets. cnt counts
                    // every condition, so skipped types leave gaps in the slot indices.
                    if (this.Parameters.Specifications.XCatMultipleSubsets != null && this.Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        int cnt = 0;
                        foreach (var condition in this.Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.Subset || condition.Type == TypeOfSubset.Exclusion)
                            {
                                histograms.CategoryOne.set_MultipleSubsetsType(cnt, condition.Type);
                                histograms.CategoryOne.set_MultipleSubsets(cnt, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.SelectedCases || condition.Type == TypeOfSubset.SelectedCasesExcl)
                            {
                                histograms.CategoryOne.set_MultipleSubsetsType(cnt, condition.Type);
                                histograms.CategoryOne.set_MultipleSubsets(cnt, condition.CaseNumberInPlainString);
                            }
                            cnt++;
                        }
                    }
                }
            }


            else
                histograms.CategoryOne.EnableCategory = false;


            // Mirrors the X category for CategoryTwo. It too applies only to graph type 0, checks
            // its mode flags in the same first-true-wins order, and is disabled otherwise.
            if (this.Parameters.Specifications.HistYCatOn && this.Parameters.Specifications.GraphTypeIndex == 0)
            {
                histograms.CategoryTwo.EnableCategory = true;

                if (this.Parameters.Specifications.YCategoryVariableList != null)
                {
                    string catYNameVars = string.Format("{0} ", this.VariableNamesToMacroString(this.Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    histograms.CategoryTwo.Variable = catYNameVars;
                }
                if (this.Parameters.Specifications.HistYCatIntMode)
                {
                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Integer;

                    if (this.Parameters.Specifications.HistYCatAuto)
                    {
                        histograms.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        histograms.CategoryTwo.AutoCategory = false;
                    }

                }
                else if (this.Parameters.Specifications.HistYCatUnique)
                {

                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Unique;

                    if (this.Parameters.Specifications.HistYCatUnsorted)
                    {
                        histograms.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Unsorted;
                    }
                    else if (this.Parameters.Specifications.HistYCatAsc)
                    {

                        histograms.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Ascending;

                    }
                    else if (this.Parameters.Specifications.HistYCatDesc)
                    {
                        histograms.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Descending;

                    }
                }
                else if (this.Parameters.Specifications.HistYCatCategories)
                {

                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Categories;
                    histograms.CategoryTwo.set_Categories(this.Parameters.Specifications.HistNumYCatCategories);

                }
                else if (this.Parameters.Specifications.HistYCatBoundaries)
                {
                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Boundaries;

                    if (this.Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        double min = Parameters.Specifications.YCatBoundaryMin;
                        double interval = Parameters.Specifications.YCatBoundaryInterval;
                        double max = Parameters.Specifications.YCatBoundaryMax;

                        string sendtotay = string.Format("{0}/{1}/{2}", min, interval, max);
                        histograms.CategoryTwo.Boundary = sendtotay;
                    }

                    else
                        histograms.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;


                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)

                        histograms.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.ByEndPoints;

                    else
                        histograms.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.ByStepSize;
                }
                else if (this.Parameters.Specifications.HistYCatCodes)
                {
                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Codes;
                    histograms.CategoryTwo.Codes = this.Parameters.Specifications.SixthVariableCode;
                }
                else if (this.Parameters.Specifications.HistYCatSubsets)
                {

                    histograms.CategoryTwo.CategoryType = TypeOfCategory.Subsets;

                    if (this.Parameters.Specifications.YCatMultipleSubsets != null && this.Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int cnt = 0;
                        foreach (var condition in this.Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.Subset || condition.Type == TypeOfSubset.Exclusion)
                            {
                                histograms.CategoryTwo.set_MultipleSubsetsType(cnt, condition.Type);
                                histograms.CategoryTwo.set_MultipleSubsets(cnt, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.SelectedCases || condition.Type == TypeOfSubset.SelectedCasesExcl)
                            {
                                histograms.CategoryTwo.set_MultipleSubsetsType(cnt, condition.Type);
                                histograms.CategoryTwo.set_MultipleSubsets(cnt, condition.CaseNumberInPlainString);
                            }
                            cnt++;
                        }
                    }

                }
            }
            else
                histograms.CategoryTwo.EnableCategory = false;

            // The title text is always assigned. Whether the default title is shown instead is
            // controlled separately below.
            histograms.Options.Title = this.Parameters.Specifications.DisplayTitleText;

            if (this.Parameters.Specifications.HistDisplayDefaultTitle)
            {
                histograms.Options.DisplayDefaultTitle = true;
            }
            else
            {
                histograms.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is assigned only when the footnote flag is on. When it is off,
            // only the default-footnote switch is cleared.
            if (this.Parameters.Specifications.HistDisplayFootnote)
            {
                histograms.Options.DisplayDefaultFootnote = true;
                histograms.Options.Footnote = this.Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                histograms.Options.DisplayDefaultFootnote = false;
            }


            index = this.Parameters.Specifications.TitleLocationIndex;
            switch (index)
            {

                case 0:
                    histograms.Options.TitlePosition = global::STATISTICA.PositionOfTitle.CenterOverPlot;

                    break;

                case 1:
                    histograms.Options.TitlePosition = global::STATISTICA.PositionOfTitle.CenterOverPage;
                    break;

                case 2:
                    histograms.Options.TitlePosition = global::STATISTICA.PositionOfTitle.LeftAligned;
                    break;

                case 3:
                    histograms.Options.TitlePosition = global::STATISTICA.PositionOfTitle.RightAligned;
                    break;
            }

            index = this.Parameters.Specifications.CaseLabelTypeIndex;
            switch (index)

            {
                case 0:

                    histograms.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.Number;

                    break;
                case 1:
                    histograms.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.Variable;
                    // A case-label variable is sent only for case 1. Cases 0 and 2 leave
                    // CaseLabelsVariable as it was.
                    histograms.Options.CaseLabelsVariable = this.VariableNamesToMacroString(this.Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);

                    break;
                case 2:
                    histograms.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.None;
                    break;
            }

            if (this.Parameters.Specifications.HistDisplayCaseLabels)
            {
                histograms.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                histograms.Options.DisplayCaseLabelsOnOff = false;
            }

            if (this.Parameters.Specifications.HistDisplayTextLabels)
            {
                histograms.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                histograms.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each value of the specification's ScaleType is mapped by name to the STATISTICA
            // ScaleType, case by case, for the X axis. The next switch does the same for the Y
            // axis.
            switch (this.Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.Default:
                    histograms.Options.set_AxisType(ScaleAxis.AxisX, global::STATISTICA.ScaleType.Default);

                    break;
                case ScaleType.Linear:
                    histograms.Options.set_AxisType(ScaleAxis.AxisX, global::STATISTICA.ScaleType.Linear);

                    break;
                case ScaleType.Log:
                    histograms.Options.set_AxisType(ScaleAxis.AxisX, global::STATISTICA.ScaleType.Log);
                    break;
                case ScaleType.Probability:
                    histograms.Options.set_AxisType(ScaleAxis.AxisX, global::STATISTICA.ScaleType.Probability);
                    break;
                case ScaleType.DateTime:
                    histograms.Options.set_AxisType(ScaleAxis.AxisX, global::STATISTICA.ScaleType.DateTime);
                    break;
            }

            switch (this.Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.Default:
                    histograms.Options.set_AxisType(ScaleAxis.AxisY, global::STATISTICA.ScaleType.Default);

                    break;
                case ScaleType.Linear:
                    histograms.Options.set_AxisType(ScaleAxis.AxisY, global::STATISTICA.ScaleType.Linear);

                    break;
                case ScaleType.Log:
                    histograms.Options.set_AxisType(ScaleAxis.AxisY, global::STATISTICA.ScaleType.Log);
                    break;
                case ScaleType.Probability:
                    histograms.Options.set_AxisType(ScaleAxis.AxisY, global::STATISTICA.ScaleType.Probability);
                    break;
                case ScaleType.DateTime:
                    histograms.Options.set_AxisType(ScaleAxis.AxisY, global::STATISTICA.ScaleType.DateTime);
                    break;
            }

            // The Z and V axes are always reset to the default scale, whatever the settings say.
            histograms.Options.set_AxisType(ScaleAxis.AxisZ, global::STATISTICA.ScaleType.Default);
            histograms.Options.set_AxisType(ScaleAxis.AxisV, global::STATISTICA.ScaleType.Default);


            index = this.Parameters.Specifications.CoordinateSystemIndex;
            switch (index)
            {

                case 0:
                    histograms.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Cartesian;

                    break;

                case 1:
                    histograms.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Polar;
                    break;
            }

            index = this.Parameters.Specifications.XYAxisPositionIndex;
            switch (index)
            {

                case 0:
                    histograms.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.Default;

                    break;

                case 1:
                    histograms.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.Reversed;
                    break;
            }

            index = this.Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0:
                    histograms.Options.DisplayFitExpressionInTitle = FitExpressionOption.Ignore;

                    break;
                case 1:
                    histograms.Options.DisplayFitExpressionInTitle = FitExpressionOption.Above;
                    break;
                case 2:
                    histograms.Options.DisplayFitExpressionInTitle = FitExpressionOption.Below;
                    break;
            }

            index = this.Parameters.Specifications.PolynomialOrderIndex;
            switch (index)
            {
                case 0:
                    histograms.Options.PolynomialOrder = PolynomialOrderType.Linear;

                    break;
                case 1:
                    histograms.Options.PolynomialOrder = PolynomialOrderType.Quadratic;
                    break;
                case 2:
                    histograms.Options.PolynomialOrder = PolynomialOrderType.Cubic;
                    break;
                case 3:
                    histograms.Options.PolynomialOrder = PolynomialOrderType.Customized;
                    break;
            }

            index = this.Parameters.Specifications.LogBaseIndex;
            switch (index)
            {
                case 0:
                    histograms.Options.LogBase = LogOption.LogeBase;

                    break;
                case 1:
                    histograms.Options.LogBase = LogOption.Log_10_Base;
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off. Any other value leaves
            // the default.
            index = this.Parameters.Specifications.DisplayProgressBarIndex;
            switch (index)
            {
                case 0:
                    histograms.Options.DisplayProgressBar = true;

                    break;
                case 1:
                    histograms.Options.DisplayProgressBar = false;
                    break;
            }


            // When sampling is enabled, HistAppxNumCases chooses between a fixed number of cases
            // and a fixed percentage of cases. Only the size field for the chosen method is set.
            if (Parameters.Specifications.HistSamplingEnable)
            {

                histograms.Options.RandomSampling = true;

                if (this.Parameters.Specifications.HistAppxNumCases)


                {
                    histograms.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.FixedNumber;
                    histograms.Options.RandomSamplingSubsetSize = this.Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    histograms.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.FixedProportion;
                    histograms.Options.RandomSamplingSubsetPercent = this.Parameters.Specifications.HistAppPercentCases;

                }


            }
            else
            {
                histograms.Options.RandomSampling = false;
            }

            // The graphs are added to the results only after every option has been applied.
            pResultsDocs.Add(histograms.Graphs);

            #region clearing unused COM objects

            // KeepAlive keeps the analysis wrapper reachable up to this point. The forced
            // collection, followed by the wait for pending finalizers, then lets COM wrappers that
            // are no longer referenced release their objects before the method returns.
            System.GC.KeepAlive(histogramsAnalysis);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            #endregion


        }
        #endregion
    }
}
