/*
 * Defines a data-mining node that sets up and runs a categorized 2D line plot. Edit shows a dialog
 * on a copy of the node's view-model. Handlers called from that dialog open variable, code, subset
 * and boundary dialogs and write the results into the view-model's Specifications.
 * ExecuteModelBase turns those Specifications into settings on a LinePlot2D analysis and adds its
 * graphs to the results collection. The first variable is plotted, the second drives CategoryOne
 * (the X category), and the third drives CategoryTwo only when YCategoriesOn is set; X and Y
 * handlers come in mirrored pairs that differ only in the fields they use.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;

using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so callers reach it
    /// through its implemented interfaces; the CLSID property returns the same GUID in braces.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a423-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedLinePlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, ICategorizedLinePlots2DModel
    {
        /// <summary>
        /// Typed view of the base class's _Parameters field; the getter's cast throws
        /// InvalidCastException if that field holds any other view-model type.
        /// </summary>
        ViewModel.CategorizedLinePlots2D Parameters
        {
            get { return (ViewModel.CategorizedLinePlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        #region IDMNode
        /// <summary>
        /// The node's placement is fixed to the analysis group and does not depend on its
        /// parameters.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public string CLSID
        {
            get { return "{c9e2a423-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #region ModelBase
        /// <summary>
        /// Returns a new default view-model on each read, so callers never share an instance
        /// through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new ViewModel.CategorizedLinePlots2D(); } }
        /// <summary>
        /// Lets the user pick the plotted variables and the X and Y category variables, then stores
        /// them as strings in the specifications. It does this only when the node has at least one
        /// input source whose structure can be read; otherwise it shows an error and changes
        /// nothing.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type Mtype = e.Parameters.GetType();
            CategorizedLinePlots2DSpec spec;

            // The event may carry the specifications object itself or a view-model that holds it;
            // the second case is read through reflection below.
            if (Mtype.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                spec = (CategorizedLinePlots2DSpec)e.Parameters;
            }
            else
            {
                // Reflection lookup of a public property named Specifications; the cast fails if
                // the value is not a CategorizedLinePlots2DSpec.
                spec = (CategorizedLinePlots2DSpec)Mtype.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool filterUsed = false;

            // Without an input source there is no variable list for the dialog, so the else branch
            // reports the same error as a failed structure read.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spread;
                // Any exception from reading the structure is treated like a null result, so the
                // user sees one error message instead of an unhandled exception.
                try
                {
                    spread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out filterUsed);
                }
                catch (Exception)
                {
                    spread = null;
                }
                if (spread == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numVars = spread.NumberOfVariables;

                // The selection dialog is native and needs the Win32 handle of the WPF window that
                // contains the sender.
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement)).Handle;

                // The current selections seed the dialog; they are boxed as object because the
                // dialog returns its results through ref parameters.
                object firstVariableSelected = spec.FirstVariableString;
                object secondVariableSelected = spec.SecondVariableString;
                object thirdVariableSelected = spec.ThirdVariableString;

                // Cancelling the dialog returns at once and leaves the specifications untouched.
                // The loop reopens the dialog while the first or the second selection names no
                // variables; the third selection is not checked, so it may stay empty.
                do
                {
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)(windowHandle),
                                        FLAGFOR_VARIABLE_DIALOG,
                                        true,
                                        null,
                                        Resource.ID_SELECT_CATEGORIZEDLINEPLOTSVARS,
                                        Resource.ID_VARIABLESVAR,
                                        2,
                                        1,
                                        numVars,
                                        ref firstVariableSelected,
                                        Resource.ID_XCATEGORYVAR,
                                        1,
                                        1,
                                        1,
                                        ref secondVariableSelected,
                                        Resource.ID_YCATEGORYVAR,
                                        1,
                                        0,
                                        1,
                                        ref thirdVariableSelected))
                        return;
                }
                while (NumberOfVariablesSpecifiedBy(firstVariableSelected) <= 0 || NumberOfVariablesSpecifiedBy(secondVariableSelected) <= 0);

                // The reset runs before the new strings are written. The as-casts give null if the
                // dialog returned something other than a string.
                spec.ResetDisplayOnVariableSelection();
                spec.FirstVariableString = firstVariableSelected as string;
                spec.SecondVariableString = secondVariableSelected as string;
                spec.ThirdVariableString = thirdVariableSelected as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        #endregion

        #region CategorizedLinePlots2D
        /// <summary>
        /// Edits the multiple-subset description for the X category through the shared subset
        /// dialog. The existing description text seeds the dialog, and the text it returns replaces
        /// the stored condition.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            bool filterUsed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spread;
                try
                {
                    spread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out filterUsed);
                }
                catch (Exception)
                {
                    spread = null;
                }
                if (spread == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // An empty string is passed when no condition exists yet, so the dialog opens with
                // no subsets defined.
                object multDescription = "";

                if (context.Specifications.XMultipleSubsets != null)
                {
                    multDescription = context.Specifications.XMultipleSubsets.TextFileString;
                }

                object tempSpread = spread;
                object names = "";
                // All three arguments are passed by ref; only the returned description is used
                // afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref tempSpread, ref multDescription, ref names);

                // A non-empty result creates the condition object if needed and stores the text.
                // An empty or null result sets XMultipleSubsets to null, which ExecuteModelBase
                // then skips.
                if (multDescription != null && (string)multDescription != "")
                {
                    if (context.Specifications.XMultipleSubsets == null)
                    {
                        context.Specifications.XMultipleSubsets = new MultipleSubsetCondition();
                    }
                    context.Specifications.XMultipleSubsets.TextFileString = (string)multDescription;
                }
                else
                {
                    context.Specifications.XMultipleSubsets = null;
                }

                return;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Same steps as the X handler above, but reads and writes YMultipleSubsets.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            bool filterUsed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spread;
                try
                {
                    spread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out filterUsed);
                }
                catch (Exception)
                {
                    spread = null;
                }
                if (spread == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object multDescription = "";

                if (context.Specifications.YMultipleSubsets != null)
                {
                    multDescription = context.Specifications.YMultipleSubsets.TextFileString;
                }

                object tempSpread = spread;
                object names = "";
                SupportFunctions.MultSubsetDataMinerNode(ref tempSpread, ref multDescription, ref names);

                if (multDescription != null && (string)multDescription != "")
                {
                    if (context.Specifications.YMultipleSubsets == null)
                    {
                        context.Specifications.YMultipleSubsets = new MultipleSubsetCondition();
                    }
                    context.Specifications.YMultipleSubsets.TextFileString = (string)multDescription;
                }
                else
                {
                    context.Specifications.YMultipleSubsets = null;
                }

                return;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Opens the code selection dialog for the X category, whose variable is
        /// SecondVariableString, and stores the chosen codes in SecondVariableCode.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            bool filterUsed = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out filterUsed);

            // Existing codes seed the dialog and are overwritten only if the dialog returns true.
            string codeString = context.Specifications.SecondVariableCode;

            var owner = FindParent<Window>(sender as FrameworkElement);
            IntPtr windowHandle = new WindowInteropHelper(owner).Handle;

            int[] firstVariableSelected;
            try
            {
                // Only the first index is kept. For example, a string that yields indexes {4, 7}
                // sends just {4} to the dialog.
                int[] arr = VariablesStringToIntegerArray(context.Specifications.SecondVariableString);
                firstVariableSelected = (arr != null && arr.Length > 0) ? new int[] { arr[0] } : null;

                // An empty selection is routed through the catch below, so it gets the same
                // message as a parse failure, with the exception text added.
                if (firstVariableSelected == null || firstVariableSelected.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }

            catch (Exception exc)
            {
                String message = String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);

                ShowErrorMessage(owner, message);
                return;
            }

            // Maximum length of variable name
            int[] maxNamesLength = new int[firstVariableSelected.Length];
            // One entry per selected variable; since only one index is kept, this is a single 500.
            SupportFunctions.Populate(maxNamesLength, 500);

            // The two Int32 limits are passed so that no code value is rejected for its size.
            if (DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr,
                1,
                (int)windowHandle,
                Resource.ID_CATEGORYCODES_TITLE,
                0,
                firstVariableSelected,
                1,
                maxNamesLength,
                Int32.MinValue,//Super real min
                Int32.MaxValue,//Super real max
                ref codeString))

            {
                context.Specifications.SecondVariableCode = codeString;
            }
        }

        /// <summary>
        /// Same steps as the X handler above, but uses ThirdVariableString and ThirdVariableCode
        /// for the Y category.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            bool filterUsed = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out filterUsed);

            string codeString = context.Specifications.ThirdVariableCode;

            var owner = FindParent<Window>(sender as FrameworkElement);
            IntPtr windowHandle = new WindowInteropHelper(owner).Handle;

            int[] firstVariableSelected;
            try
            {
                int[] arr = VariablesStringToIntegerArray(context.Specifications.ThirdVariableString);
                firstVariableSelected = (arr != null && arr.Length > 0) ? new int[] { arr[0] } : null;

                if (firstVariableSelected == null || firstVariableSelected.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }

            catch (Exception exc)
            {
                String message = String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);

                ShowErrorMessage(owner, message);
                return;
            }

            // Maximum length of variable name
            int[] maxNamesLength = new int[firstVariableSelected.Length];
            SupportFunctions.Populate(maxNamesLength, 500);

            if (DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr,
                1,
                (int)windowHandle,
                Resource.ID_CATEGORYCODES_TITLE,
                0,
                firstVariableSelected,
                1,
                maxNamesLength,
                Int32.MinValue,//Super real min
                Int32.MaxValue,//Super real max
                ref codeString))

            {
                context.Specifications.ThirdVariableCode = codeString;
            }
        }

        /// <summary>
        /// OK handler of the X boundary dialog. It validates either the min/interval/max range or
        /// the free list of boundary values. On success it closes the dialog with a true result and
        /// records a display string. Any failed check shows an error and returns, leaving the
        /// dialog open.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            // Default display text for range mode, for example "0 / 5 / 20".
            String previousDisplay = String.Format("{0} / {1} / {2}",
                    context.Specifications.BoundaryMin,
                    context.Specifications.BoundaryInterval,
                    context.Specifications.BoundaryMax);

            String boundaryCategories = context.Specifications.BoundaryText;

            // Range mode checks only that min is not above max; min equal to max passes.
            if (context.Specifications.SpecifyBoundaryRange)
            {
                if (context.Specifications.BoundaryMin > context.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // In list mode an empty or null text is rejected before parsing.
                if (String.IsNullOrEmpty(boundaryCategories))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // Line breaks are read as spaces before splitting on single spaces; repeated
                // spaces produce empty items, which the loop skips.
                boundaryCategories = boundaryCategories.Replace("\n", " ").Replace("\r", " ");

                String[] splittedBoundaryCategories = boundaryCategories.Split(' ');
                Double number = 0.0;
                Double previousNumber = 0.0;
                // firstValue stops the first number from being compared with the starting 0.0, so
                // a list such as "-5 -2" passes.
                Boolean firstValue = true;

                // Trimming after the split only changes the text that is stored; the split already
                // ran on the untrimmed string.
                boundaryCategories = boundaryCategories.Trim();

                foreach (String item in splittedBoundaryCategories)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        // The pattern also matches strings such as "." or "E", which Double.TryParse
                        // then rejects in the same test. TryParse uses the current culture, which
                        // may not match the '.' decimal separator the pattern expects.
                        if (!Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out number))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        // Only a strict decrease fails, so repeated values such as "1 1 2" pass,
                        // while "3 1" fails.
                        if ((number < previousNumber) && !firstValue)
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        previousNumber = number;
                        firstValue = false;
                    }
                }

                // In list mode the display shows the cleaned list. For example, "1\r\n2" is stored
                // as "1  2" with two spaces, because each break character became a space.
                previousDisplay = boundaryCategories;

                context.Specifications.BoundaryText = boundaryCategories;
            }

            // The dialog is closed with a true result only after every check passed.
            var window = FindParent<Window>(sender as FrameworkElement);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }

            // All three parts of the TextDisplay get the same string.
            context.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(previousDisplay, previousDisplay, previousDisplay);
        }

        /// <summary>
        /// Opens the X boundary dialog bound to the view-model from the event, owned by the window
        /// that contains the sender.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            var owner = FindParent<Window>(sender as FrameworkElement);

            var dlg = new HistogramBoundary
            {
                DataContext = context,
                Owner = owner,
            };

            dlg.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Mirror of the X boundary OK handler that reads and writes the Y boundary fields and
        /// YAdvPreviousBoundaryDisplay.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            String previousDisplay = String.Format("{0} / {1} / {2}",
                    context.Specifications.YBoundaryMin,
                    context.Specifications.YBoundaryInterval,
                    context.Specifications.YBoundaryMax);

            String boundaryCategories = context.Specifications.YBoundaryText;

            if (context.Specifications.YSpecifyBoundaryRange)
            {
                if (context.Specifications.YBoundaryMin > context.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(boundaryCategories))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }

                // As in the X handler, breaks become spaces and the empty items they create are
                // skipped during validation.
                boundaryCategories = boundaryCategories.Replace("\n", " ").Replace("\r", " ");

                String[] splittedBoundaryCategories = boundaryCategories.Split(' ');
                Double number = 0.0;
                Double previousNumber = 0.0;
                Boolean firstValue = true;

                boundaryCategories = boundaryCategories.Trim();

                foreach (String item in splittedBoundaryCategories)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        if (!Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out number))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }

                        if ((number < previousNumber) && !firstValue)
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }

                        previousNumber = number;
                        firstValue = false;
                    }
                }

                previousDisplay = boundaryCategories;

                context.Specifications.YBoundaryText = boundaryCategories;
            }

            var window = FindParent<Window>(sender as FrameworkElement);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }

            context.Specifications.YAdvPreviousBoundaryDisplay = new TextDisplay(previousDisplay, previousDisplay, previousDisplay);
        }

        /// <summary>
        /// Opens the Y boundary dialog the same way as the X one.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            var owner = FindParent<Window>(sender as FrameworkElement);

            var dlg = new YHistogramBoundary
            {
                DataContext = context,
                Owner = owner,
            };

            dlg.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Lets the user pick case-label variables and stores their names, converted from the
        /// dialog's indexes, in CaseLabelVariableList.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)((ViewModelEventArgs)e).Parameters;

            bool filterUsed = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spread;
                try
                {
                    spread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out filterUsed);
                }
                catch (Exception)
                {
                    spread = null;
                }
                if (spread == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The current list seeds the dialog through the ref argument.
                object selectedVariables = context.Specifications.CaseLabelVariableList;

                // The loop below reopens the dialog while it returns true but gives null. A false
                // result ends the loop, and the method returns without changing the list.
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement)).Handle;

                // getting the selected variales
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                    (int)(windowHandle),
                                    1,
                                    null,
                                    Resource.ID_SELECTVARIABLES,
                                    Resource.ID_SELECTVARIABLES,
                                    1,
                                    0,
                                    1,
                                    ref selectedVariables))
                {
                    if (selectedVariables == null)
                        continue;

                    // The dialog returns index values; these are mapped to names against the
                    // structure read above before they are stored.
                    int[] temp_array = selectedVariables.ConvertToArray<int>();

                    context.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(temp_array, spread, 0);
                    return;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        #endregion

        #region IModel
        /// <summary>
        /// Shows the main dialog on a copy of the parameters, so cancelling throws away every edit
        /// made in it, including edits made by the handlers above.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Both out flags start false, so cancelling or closing the dialog reports no changes.
            ViewModel.CategorizedLinePlots2D context = (ViewModel.CategorizedLinePlots2D)Parameters.CreateCopy();

            // The copy gets this model before the dialog is shown, so any wiring it sets up is in
            // place while the dialog runs.
            context.WireCommands(this);

            View.CategorizedLinePlots2D dlg = new View.CategorizedLinePlots2D();
            dlg.DataContext = context;

            bool? result = dlg.ShowDialog(HWNDParent, this);

            // On OK the edited copy becomes the node's parameters, and both flags report that the
            // node and its output changed.
            if (result.HasValue && result.Value == true)
            {
                Parameters = ((ViewModel.CategorizedLinePlots2D)dlg.DataContext);
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }

        }
        #endregion

        #region MDM
        /// <summary>
        /// Builds and runs the LinePlot2D analysis from the stored specifications, then adds its
        /// graphs to pResultsDocs. ppOutputData is null on every path, so this node produces no
        /// output dataset.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            ViewModel.CategorizedLinePlots2D context = Parameters;

            // Input that is null or not an array ends the method with no graphs added.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor arrayElement = null;
            // With anything other than exactly one input descriptor, arrayElement stays null and
            // is passed to the analysis as null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                arrayElement = (InputDescriptor)(((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }



            // The Dialog object of the analysis is the LinePlot2D interface used to set every
            // option below.
            Analysis analysis = pThisNode.Application.Analysis((AnalysisIdentifier)AnalysisIdentifierConstants.ANALYSIS_IDENTIFIER_LINE_PLOT_2D, arrayElement);
            LinePlot2D historam = (LinePlot2D)analysis.Dialog;

            // Each variable string gets a trailing space before it is passed on.
            String firstVariable = String.Format("{0} ", context.Specifications.FirstVariableString);
            String secondVariable = String.Format("{0} ", context.Specifications.SecondVariableString);

            historam.set_Variables(firstVariable);


            // Case weights and selection conditions are applied to the analysis before the plot
            // options are set.
            CaseWeight(analysis, DataMiner, pThisNode, arrayElement, context.WeightVariable, context.Specifications.UsePreviousVariableSelection);

            SelectionConditions(analysis, DataMiner, pThisNode, arrayElement, context.SelectionConditions, context.Specifications.UsePreviousVariableSelection);

            // An index outside 0 to 2 leaves DisplayPoint at the analysis's value; the same holds
            // for each index switch below.
            int selectedIndex = context.Specifications.DisplayPoints;

            switch (selectedIndex)
            {
                case 0:
                    historam.DisplayPoint = Line2DPlotStyle.DISPLAYLINE;
                    break;
                case 1:
                    historam.DisplayPoint = Line2DPlotStyle.DISPLAYPOINT;
                    break;
                case 2:
                    historam.DisplayPoint = Line2DPlotStyle.DISPLAYPOINTANDLINE;
                    break;
            }

            if (context.Specifications.LayoutOverlaid)
            {
                historam.OverlaidCat = true;
            }
            else
            {
                historam.OverlaidCat = false;
            }

            // CategoryOne is always enabled and bound to the second variable, while CategoryTwo
            // depends on YCategoriesOn.
            historam.CategoryOne.EnableCategory = true;
            historam.CategoryOne.Variable = secondVariable;

            if (context.Specifications.HistIntervalAuto)
            {
                historam.CategoryOne.AutoCategory = true;
            }
            else
            {
                historam.CategoryOne.AutoCategory = false;
            }

            // The category-type checks run in a fixed order: integer mode, unique values,
            // categories, boundaries, codes, subsets. If more than one flag is set, the last one
            // that matches decides CategoryType.
            if (context.Specifications.XIntervalsIntegerMode)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALLINTEGER;
                if (context.Specifications.HistIntervalAuto)
                {
                    historam.CategoryOne.AutoCategory = true;
                }
                else
                {
                    historam.CategoryOne.AutoCategory = false;
                }
            }

            // Among the sort flags, the later checks win in the same way: descending over
            // ascending over unsorted.
            if (context.Specifications.XIntervalsUniqueValues)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALUNIQUEVALUE;
                if (context.Specifications.XUnsorted)
                {
                    historam.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_NOSORT;
                }
                if (context.Specifications.XAsc)
                {
                    historam.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_ASCENDING;
                }
                if (context.Specifications.XDesc)
                {
                    historam.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_DESCENDING;
                }
            }

            if (context.Specifications.XIntervalsCategories)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALCATEGORIES;
                historam.CategoryOne.set_Categories(context.Specifications.XCategories);
            }

            if (context.Specifications.XIntervalsBoundaries)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALBOUNDARIES;
                if (context.Specifications.SpecifyBoundaryRange)
                {
                    Double bmin = context.Specifications.BoundaryMin;
                    Double bint = context.Specifications.BoundaryInterval;
                    Double bmax = context.Specifications.BoundaryMax;
                    // Range boundaries are joined with '/' and no spaces, for example min 0,
                    // interval 5, max 20 gives "0/5/20". Each number is formatted in the current
                    // culture.
                    String bText = String.Format("{0}/{1}/{2}", bmin, bint, bmax);

                    historam.CategoryOne.Boundary = bText;
                }
                else
                {
                    historam.CategoryOne.Boundary = context.Specifications.BoundaryText;
                }

                // An index of 0 selects left-excluded boundaries; any other value selects
                // right-excluded.
                if (context.Specifications.BoundariesDefinitionIndex == 0)
                {
                    historam.CategoryOne.BoundaryDefinition = TypeBoundaryDef.BOUNDARY_LEFTEXCLUDED;
                }
                else
                {
                    historam.CategoryOne.BoundaryDefinition = TypeBoundaryDef.BOUNDARY_RIGHTEXCLUDED;
                }
            }

            if (context.Specifications.XIntervalsCodes)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALCODES;
                historam.CategoryOne.Codes = context.Specifications.SecondVariableCode;
            }

            // Subsets are sent only when a condition object exists and its Conditions are not
            // null.
            if (context.Specifications.XIntervalsSubsets)
            {
                historam.CategoryOne.CategoryType = TypeOfCategory.INTERVALSUBSETS;
                if (context.Specifications.XMultipleSubsets != null)
                {
                    if (context.Specifications.XMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        // The index advances for every item, including items whose type matches
                        // neither pair, so those slots are skipped. For example, types condition,
                        // other, case number set slots 0 and 2.
                        foreach (var item in context.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (item.Type == TypeOfSubset.SUBSETCONDITION || item.Type == TypeOfSubset.SUBSETCONDITIONEXCLUDED)
                            {
                                historam.CategoryOne.set_MultipleSubsetsType(i, item.Type);
                                historam.CategoryOne.set_MultipleSubsets(i, item.ConditionInPlainString);
                            }
                            else if (item.Type == TypeOfSubset.SUBSETCASENUMBER || item.Type == TypeOfSubset.SUBSETCASENUMBEREXCLUDED)
                            {
                                historam.CategoryOne.set_MultipleSubsetsType(i, item.Type);
                                historam.CategoryOne.set_MultipleSubsets(i, item.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }

            // The Y category repeats the X category logic for CategoryTwo, using the Y fields and
            // the third variable; when YCategoriesOn is false, CategoryTwo is not touched.
            if (context.Specifications.YCategoriesOn)
            {
                historam.CategoryTwo.EnableCategory = true;
                String id = String.Format("{0} ", context.Specifications.ThirdVariableString);
                historam.CategoryTwo.Variable = id;

                if (context.Specifications.YHistIntervalAuto)
                {
                    historam.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    historam.CategoryTwo.AutoCategory = false;
                }

                if (context.Specifications.YIntervalsIntegerMode)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALLINTEGER;
                    if (context.Specifications.YHistIntervalAuto)
                    {
                        historam.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        historam.CategoryTwo.AutoCategory = false;
                    }
                }

                if (context.Specifications.YIntervalsUniqueValues)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALUNIQUEVALUE;
                    if (context.Specifications.YUnsorted)
                    {
                        historam.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_NOSORT;
                    }
                    if (context.Specifications.YAsc)
                    {
                        historam.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_ASCENDING;
                    }
                    if (context.Specifications.YDesc)
                    {
                        historam.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CATUNIQUESORT_DESCENDING;
                    }
                }

                if (context.Specifications.YIntervalsCategories)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALCATEGORIES;
                    historam.CategoryTwo.set_Categories(context.Specifications.YCategories);
                }

                if (context.Specifications.YIntervalsBoundaries)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALBOUNDARIES;
                    if (context.Specifications.YSpecifyBoundaryRange)
                    {
                        Double bmin = context.Specifications.YBoundaryMin;
                        Double bint = context.Specifications.YBoundaryInterval;
                        Double bmax = context.Specifications.YBoundaryMax;
                        String bText = String.Format("{0}/{1}/{2}", bmin, bint, bmax);

                        historam.CategoryTwo.Boundary = bText;
                    }
                    else
                    {
                        historam.CategoryTwo.Boundary = context.Specifications.YBoundaryText;
                    }

                    if (context.Specifications.YBoundariesDefinitionIndex == 0)
                    {
                        historam.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.BOUNDARY_LEFTEXCLUDED;
                    }
                    else
                    {
                        historam.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.BOUNDARY_RIGHTEXCLUDED;
                    }
                }

                if (context.Specifications.YIntervalsCodes)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALCODES;
                    historam.CategoryTwo.Codes = context.Specifications.ThirdVariableCode;
                }

                if (context.Specifications.YIntervalsSubsets)
                {
                    historam.CategoryTwo.CategoryType = TypeOfCategory.INTERVALSUBSETS;
                    if (context.Specifications.YMultipleSubsets != null)
                    {
                        if (context.Specifications.YMultipleSubsets.Conditions != null)
                        {
                            int j = 0;
                            foreach (var item in context.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
                            {
                                if (item.Type == TypeOfSubset.SUBSETCONDITION || item.Type == TypeOfSubset.SUBSETCONDITIONEXCLUDED)
                                {
                                    historam.CategoryTwo.set_MultipleSubsetsType(j, item.Type);
                                    historam.CategoryTwo.set_MultipleSubsets(j, item.ConditionInPlainString);
                                }
                                else if (item.Type == TypeOfSubset.SUBSETCASENUMBER || item.Type == TypeOfSubset.SUBSETCASENUMBEREXCLUDED)
                                {
                                    historam.CategoryTwo.set_MultipleSubsetsType(j, item.Type);
                                    historam.CategoryTwo.set_MultipleSubsets(j, item.CaseNumberInPlainString);
                                }
                                j++;
                            }
                        }
                    }
                }

            }

            // Graph and document styles come straight from the specifications.
            historam.GraphStyle = context.Specifications.UseGraphStyle;
            historam.DocumentStyle = context.Specifications.UseDocumentStyle;



            // The title text is set in all cases, while the footnote text is set only when the
            // footnote option is on.
            historam.Options.Title = context.Specifications.DisplayTitleText;

            if (context.Specifications.HistDisplayDefaultTitle)
            {
                historam.Options.DisplayDefaultTitle = true;
            }
            else
            {
                historam.Options.DisplayDefaultTitle = false;
            }

            if (context.Specifications.HistDisplayFootnote)
            {
                historam.Options.DisplayDefaultFootnote = true;
                historam.Options.Footnote = context.Specifications.DisplayFootnoteText;
            }
            else
            {
                historam.Options.DisplayDefaultFootnote = false;
            }

            // Indexes 0 to 3 map to left, center, right and align-to-plot.
            selectedIndex = context.Specifications.TitleLocationIndex;

            switch (selectedIndex)
            {
                case 0:
                    {
                        historam.Options.TitlePosition = PositionOfTitle.POSITIONLEFT;
                        break;
                    }
                case 1:
                    {
                        historam.Options.TitlePosition = PositionOfTitle.POSITIONCENTER;
                        break;
                    }
                case 2:
                    {
                        historam.Options.TitlePosition = PositionOfTitle.POSITIONRIGHT;
                        break;
                    }
                case 3:
                    {
                        historam.Options.TitlePosition = PositionOfTitle.POSITIONALIGNTOPLOT;
                        break;
                    }
            }

            // Each listed scale type maps to the same value on the X axis; any other value leaves
            // the axis type unchanged. The Y switch below works the same way.
            switch (context.Specifications.AxisTypesX)
            {
                case ScaleType.SCALETYPE_AUTOMATIC:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_X, ScaleType.SCALETYPE_AUTOMATIC);
                        break;
                    }
                case ScaleType.SCALETYPE_LINEAR:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_X, ScaleType.SCALETYPE_LINEAR);
                        break;
                    }
                case ScaleType.SCALETYPE_LOGARITHMIC:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_X, ScaleType.SCALETYPE_LOGARITHMIC);
                        break;
                    }
                case ScaleType.SCALETYPE_POLYNOMIAL:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_X, ScaleType.SCALETYPE_POLYNOMIAL);
                        break;
                    }
                case ScaleType.SCALETYPE_SQUARED:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_X, ScaleType.SCALETYPE_SQUARED);
                        break;
                    }
            }

            switch (context.Specifications.AxisTypesY)
            {
                case ScaleType.SCALETYPE_AUTOMATIC:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Y, ScaleType.SCALETYPE_AUTOMATIC);
                        break;
                    }
                case ScaleType.SCALETYPE_LINEAR:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Y, ScaleType.SCALETYPE_LINEAR);
                        break;
                    }
                case ScaleType.SCALETYPE_LOGARITHMIC:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Y, ScaleType.SCALETYPE_LOGARITHMIC);
                        break;
                    }
                case ScaleType.SCALETYPE_POLYNOMIAL:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Y, ScaleType.SCALETYPE_POLYNOMIAL);
                        break;
                    }
                case ScaleType.SCALETYPE_SQUARED:
                    {
                        historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Y, ScaleType.SCALETYPE_SQUARED);
                        break;
                    }
            }

            // The C and Z axes are always set to automatic, whatever the specifications hold.
            historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_C, ScaleType.SCALETYPE_AUTOMATIC);
            historam.Options.set_AxisType(ScaleAxis.SCALEAXIS_Z, ScaleType.SCALETYPE_AUTOMATIC);


            // The following switches map list indexes to enum values in list order; an index with
            // no case leaves that option as the analysis set it.
            selectedIndex = context.Specifications.CoordinateSystemIndex;
            switch (selectedIndex)
            {
                case 0:
                    historam.Options.CoordinateSystem = PlotCoordinate.COORDINATECARTESIAN;
                    break;
                case 1:
                    historam.Options.CoordinateSystem = PlotCoordinate.COORDINATEPOLAR;
                    break;
            }

            selectedIndex = context.Specifications.XYAxisPositionIndex;
            switch (selectedIndex)
            {
                case 0:
                    historam.Options.XYAxisPosition = PlotOrientation.WITHINPLOTAREA;
                    break;
                case 1:
                    historam.Options.XYAxisPosition = PlotOrientation.ATRIGHTEDGE;
                    break;
            }

            selectedIndex = context.Specifications.DisplayFitExpressionInTitleIndex;
            switch (selectedIndex)
            {
                case 0:
                    historam.Options.DisplayFitExpressionInTitle = FitExpressionOption.NEVER;
                    break;
                case 1:
                    historam.Options.DisplayFitExpressionInTitle = FitExpressionOption.ALWAYS;
                    break;
                case 2:
                    historam.Options.DisplayFitExpressionInTitle = FitExpressionOption.WHENAUTOTITLE;
                    break;
            }

            selectedIndex = context.Specifications.PolynomialOrderIndex;
            switch (selectedIndex)
            {
                case 0:
                    historam.Options.PolynomialOrder = PolynomialOrderType.LINEAR;
                    break;
                case 1:
                    historam.Options.PolynomialOrder = PolynomialOrderType.QUADRATIC;
                    break;
                case 2:
                    historam.Options.PolynomialOrder = PolynomialOrderType.CUBIC;
                    break;
                case 3:
                    historam.Options.PolynomialOrder = PolynomialOrderType.QUARTIC;
                    break;
            }

            selectedIndex = context.Specifications.LogBaseIndex;
            switch (selectedIndex)
            {
                case 0:
                    historam.Options.LogBase = LogOption.BASEE;
                    break;
                case 1:
                    historam.Options.LogBase = LogOption.BASE10;
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off.
            selectedIndex = context.Specifications.DisplayProgressBarIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        historam.Options.DisplayProgressBar = true;
                        break;
                    }
                case 1:
                    {
                        historam.Options.DisplayProgressBar = false;
                        break;
                    }
            }

            // When sampling is on, HistAppxNumCases picks a fixed case count; otherwise a
            // percentage of the cases is used.
            if (context.Specifications.HistSamplingEnable)
            {
                historam.Options.RandomSampling = true;

                if (context.Specifications.HistAppxNumCases)
                {
                    historam.Options.RandomSamplingMethod = MethodOfSubSampling.NUMBEROFCASES;
                    historam.Options.RandomSamplingSubsetSize = context.Specifications.HistAppNumCases;
                }
                else
                {
                    historam.Options.RandomSamplingMethod = MethodOfSubSampling.NUMBEROFCASESASPERCENT;
                    historam.Options.RandomSamplingSubsetPercent = context.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                historam.Options.RandomSampling = false;
            }

            // The graph collection of the analysis becomes the node's result documents.
            pResultsDocs.Add(historam.Graphs);

            // Keeps the analysis object reachable until its graphs have been added, so the forced
            // collection below cannot finalize it any earlier.
            GC.KeepAlive(analysis);

            //Deubug - Use explicit finalizer calls to kill the analysis objects as soon as we done with them.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
