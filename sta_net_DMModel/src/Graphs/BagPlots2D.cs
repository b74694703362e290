/*
 * Configures and runs a two-dimensional bagplot as a COM-visible data miner node. The three dialog
 * handlers read the structure of input 1 and open selection dialogs, and each writes its result
 * back into the specifications held by the node's view model. Edit shows those parameters in a WPF
 * window and keeps the edited copy only when the dialog returns true. ExecuteModelBase then opens
 * a bagplot analysis on the single input descriptor, copies the stored settings onto the analysis
 * dialog one group at a time, and adds the resulting graphs to the results collection.
 */
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.View;
using System;
using System.Windows;
using System.Windows.Interop;
using Newtonsoft.Json;
using System.Linq;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The GUID here and the string returned by CLSID are the same value, one bare and one in
    /// braces, so changing one means changing the other.
    /// </summary>
    [Guid("c9e2a256-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BagPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, IBagPlots2DModel
    {
        /// <summary>
        /// Hides the base Parameters with a typed view of the shared _Parameters field, so the rest
        /// of the class reads bagplot settings without casting each time.
        /// </summary>
        private new ViewModel.BagPlots2D Parameters
        {
            // The cast throws InvalidCastException if _Parameters holds any other view-model type,
            // so whatever fills it must store a ViewModel.BagPlots2D.
            get { return (ViewModel.BagPlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Gets a new version of bagplot node properties.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.BagPlots2D();

        /// <summary>
        /// Fixed value: this node always reports analysis placement, whatever its settings.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Returned as a string with braces so it matches the Guid attribute on the class.
        /// </summary>
        public string CLSID { get { return "{c9e2a256-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Lets the user pick the X and Y variables, plus a right-hand Y when the graph type is
        /// Brushing. The spec is changed only after a selection is accepted; a cancel, a missing
        /// input or an unreadable input structure returns with the stored variables unchanged.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // e.Parameters can carry either the spec object itself or a view model that exposes it
            // through a Specifications property; the runtime type decides which.
            Type type = e.Parameters.GetType();
            BagPlots2DSpec scatterPlotSpec;
            if (type.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                scatterPlotSpec = (BagPlots2DSpec)e.Parameters;
            }
            else
            {
                // Reflection reads the Specifications property by name. If that property is
                // missing, GetProperty returns null and the GetValue call throws.
                scatterPlotSpec = (BagPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            
            bool valuesLabels = false;
            // The dialog needs a connected input to list variables from, so a node with no input
            // data source shows the same error as an unreadable structure.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    // Any exception while reading the structure of input 1 is turned into null, so
                    // both failure kinds reach the single error path below.
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out valuesLabels);
                }
                catch (Exception)
                {
                    inputSpreadsheet = null;
                }

                if (inputSpreadsheet == null)
                {
                    // Both the missing-input case and the unreadable-structure case end with this
                    // message and leave the spec unchanged.
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numberOfVariables = inputSpreadsheet.NumberOfVariables;
                // The dialog's owner is the WPF window that contains the control that raised the
                // event, so sender must be a FrameworkElement placed inside a Window.
                IntPtr parentHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                object firstVar = scatterPlotSpec.FirstVariableString;
                object secondVar = scatterPlotSpec.SecondVariableString;

                // Brushing uses an X axis and two Y axes, so it needs a third variable list; every
                // other graph type takes only X and Y.
                if (scatterPlotSpec.GraphType != TypeOfScatterPlot.Brushing)
                {
                    // The dialog reopens until each list names at least one variable. Returning
                    // false, which is treated as a cancel, leaves the loop and the method at once.
                    do
                    {
                        // Node, input, parent window handle, flagfor (selecting variables), sample [already set to TRUE],
                        // current variables, question head, following question, min, max, 
                        // maximum number of variables, new variables.
                        if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)parentHandle, FLAGFOR_VARIABLE_DIALOG, true, null,
                            Resource.ID_SELECT_BAGPLOTS2DVARS, Resource.ID_XLABEL, 2, 1, 1, ref firstVar,
                            Resource.ID_YLABEL, 2, 1, numberOfVariables, ref secondVar))
                        {
                            return;
                        }
                    } while ((NumberOfVariablesSpecifiedBy(firstVar) <= 0) || (NumberOfVariablesSpecifiedBy(secondVar) <= 0));

                    // Only reached once the loop has accepted a selection, so the display reset
                    // and the new variable strings are always applied together.
                    scatterPlotSpec.ResetDisplayOnVariableSelection();
                    // The as-cast yields null if the dialog handed back something other than a
                    // string.
                    scatterPlotSpec.FirstVariableString = firstVar as string;
                    scatterPlotSpec.SecondVariableString = secondVar as string;
                }
                else //Brushing graph consists of X axis and two Y axes
                {
                    // Seeded from the stored third list so the dialog opens with the current
                    // right-Y selection.
                    object thirdVar = scatterPlotSpec.ThirdVariableString;
                    // Same retry rule as the two-variable case, but here all three lists must be
                    // non-empty before the loop ends.
                    do
                    {
                        // Node, input, parent window handle, flagfor (selecting variables), sample [already set to TRUE],
                        // current variables, question head, following question, min, max, 
                        // maximum number of variables, new variables.
                        if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)parentHandle, FLAGFOR_VARIABLE_DIALOG, true, null,
                            Resource.ID_SELECT_BAGPLOTS2DVARS, Resource.ID_XLABEL, 0, 1, 1, ref firstVar,
                            Resource.ID_LEFTY, 0, 1, numberOfVariables, ref secondVar,
                            Resource.ID_RIGHTY, 0, 1, numberOfVariables, ref thirdVar))
                        {
                            return;
                        }
                    } while ((NumberOfVariablesSpecifiedBy(firstVar) <= 0)
                          || (NumberOfVariablesSpecifiedBy(secondVar) <= 0)
                          || (NumberOfVariablesSpecifiedBy(thirdVar) <= 0));

                    scatterPlotSpec.ResetDisplayOnVariableSelection();
                    scatterPlotSpec.FirstVariableString = firstVar as string;
                    scatterPlotSpec.SecondVariableString = secondVar as string;
                    scatterPlotSpec.ThirdVariableString = thirdVar as string;
                }
            }
            else
            {
                // Reached when the node has no input data source at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits the multiple-subset conditions. The current condition text goes into the support
        /// dialog, and the text that comes back either replaces it or clears the conditions
        /// completely.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.BagPlots2D)((ViewModelEventArgs)e).Parameters;
            bool valuesLabels = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out valuesLabels);
                }
                catch (Exception)
                {
                    inputSpreadsheet = null;
                }

                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // An empty string stands for "no existing conditions" when MultipleSubsets is
                // null.
                object conditions = "";
                if (parameters.Specifications.MultipleSubsets != null)
                {
                    conditions = parameters.Specifications.MultipleSubsets.TextFileString;
                }

                object masterInputDescriptorObj = inputSpreadsheet;
                object maDescParams = "";

                // The input structure and the conditions are passed by reference so the dialog can
                // replace them; maDescParams is passed as well, but its returned value is not used
                // afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref masterInputDescriptorObj, ref conditions, ref maDescParams);

                // A non-empty result is stored as text. A MultipleSubsetCondition is created first
                // if none exists, so a first-time selection has an object to hold it.
                if (conditions != null && (string)conditions != "")
                {
                    if (parameters.Specifications.MultipleSubsets == null)
                    {
                        parameters.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    }
                    // The cast assumes the dialog returned a string; any other non-null object
                    // would throw here.
                    parameters.Specifications.MultipleSubsets.TextFileString = (string)conditions;
                }
                else
                {
                    // A null or empty result clears the subsets, which turns a cleared dialog into
                    // "no conditions" rather than an empty condition object.
                    parameters.Specifications.MultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Picks the case-label variable. The dialog works with variable indexes, and the choice is
        /// stored as variable names, so the setting keeps referring to the same variables by name
        /// rather than by position.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            var parameters = (ViewModel.BagPlots2D)((ViewModelEventArgs)e).Parameters;
            var valuesLabels = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out valuesLabels);
                }
                catch (Exception)
                {
                    inputSpreadsheet = null;
                }

                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var nVars = inputSpreadsheet.NumberOfVariables;

                object vars = parameters.Specifications.CaseLabelVariableList;

                IntPtr hWndParent = new WindowInteropHelper(
                    ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // A false return (cancel) leaves the method with the old list kept; a true return
                // with a null selection reopens the dialog.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, 1, null,
                            Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref vars))
                    {
                        return;
                    }
                } while (vars == null);
                // The dialog result arrives as a loosely typed object and is converted to an int
                // array of variable indexes before lookup.
                var iVariableList = SupportFunctions.ConvertToArray<int>(vars);
                nVars = iVariableList.Length;
                // The indexes are turned into names against the same input structure that was read
                // above, so names and indexes refer to one snapshot of the input.
                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(iVariableList, inputSpreadsheet);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Runs the settings dialog. Both out flags stay false unless the user confirms, and then
        /// both become true together, because the graph output depends on every setting.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog edits a copy, so cancelling or closing the window leaves the node's live
            // Parameters untouched.
            var viewModel = (ViewModel.BagPlots2D)Parameters.CreateCopy();
            // Connects the copy's commands to this node, which is how the variable and subset
            // handlers in this class receive the copy through ViewModelEventArgs.
            viewModel.WireCommands(this);

            var view = new View.BagPlots2D { DataContext = viewModel };
            var dialogResult = view.ShowDialog(this.HWNDParent, this);
            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance.
            if (dialogResult != null && (bool) dialogResult)
            {
                // The edited copy is read back from the view's DataContext and becomes the node's
                // parameters.
                this.Parameters = (ViewModel.BagPlots2D)view.DataContext;
                
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds the bagplot from the stored settings. Each switch and flag chain below writes one
        /// dialog property, and any index or enum value outside the listed cases leaves that
        /// property as the analysis set it.
        /// </summary>
        public override void ExecuteModelBase(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            ppOutputData = null; //output data is not supported for BagPlots2D
            // Only an array passes this check; a null or non-array input ends the run with no
            // graph and no output.
            if (inputDescriptorArray == null ||
                    inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;//do nothing
            }

            InputDescriptor masterInputDescriptor = null;
            // A descriptor is taken only when exactly one input is connected, read at the array's
            // lower bound; otherwise masterInputDescriptor stays null and is passed on as null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                masterInputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The Dialog of this analysis is cast to Bagplot, and every later setting goes through
            // that object.
            var bagplotAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_BagPlot, masterInputDescriptor);
            var bagplot = (Bagplot)bagplotAnalysis.Dialog;

            // Variable lists are joined with " | ". For example, with first "V1", second "V2" and
            // third "V3", variables2 is "V1  | V2 " and variables3 is "V1  | V2  | V3 ", with a
            // double space because each piece keeps its trailing space.
            string variables1 = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string variables2 = string.Format("{0} | {1} ",variables1, Parameters.Specifications.SecondVariableString);
            string variables3;
            // The variable string is chosen by Specifications.GraphType, while the dialog's graph
            // type further down is set from GraphTypeIndex.
            if (Parameters.Specifications.GraphType != TypeOfScatterPlot.Brushing)
            {
                bagplot.Variables = variables2;
            }
            else
            {
                variables3 = string.Format("{0} | {1} ", variables2, Parameters.Specifications.ThirdVariableString);
                bagplot.Variables = variables3;
            }

            // Weighting and selection conditions are applied to the analysis before any graph
            // option is set, and both receive the UsePreviousVariableSelection flag.
            CaseWeight(bagplotAnalysis, DataMiner, pThisNode, masterInputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(bagplotAnalysis, DataMiner, pThisNode, masterInputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Index 0, 1 and 2 map to Regular, Multiple and Brushing; any other index sets no
            // graph type.
            var index = Parameters.Specifications.GraphTypeIndex;
            switch (index)
            {
                case 0: //Regular
                    bagplot.GraphType = TypeOfScatterPlot.Regular;
                    break;
                case 1: //Multiple
                    bagplot.GraphType = TypeOfScatterPlot.Multiple;
                    break;
                case 2: //Brushing
                    bagplot.GraphType = TypeOfScatterPlot.Brushing;
                    break;
            }

            // The first true flag wins, checked in the order Off, Normal, Range; if none is set,
            // Ellipse is not written.
            if (Parameters.Specifications.EllipseOff)
            {
                bagplot.Ellipse = EllipseOption.Off;
            }
            else if (Parameters.Specifications.EllipseNormal)
            {
                bagplot.Ellipse = EllipseOption.Normal;
                // The coefficient is sent only for Normal and Interquartile ellipses, so it is
                // never written when ellipses are off.
                bagplot.EllipseCoefficient = Parameters.Specifications.EllipseCoefficientNumUpDown;
            }
            else if (Parameters.Specifications.EllipseRange)
            {
                bagplot.Ellipse = EllipseOption.Interquartile;
                bagplot.EllipseCoefficient = Parameters.Specifications.EllipseCoefficientNumUpDown;
            }

            // Copies the flag straight through; PointsInBag is written on every run, true or
            // false.
            if(Parameters.Specifications.ShowPointsInBag)
            {
                bagplot.PointsInBag = true;
            }
            else
            {
                bagplot.PointsInBag = false;
            }
            // ShowOutliers is likewise always written, so a previous analysis state cannot carry
            // over.
            if(Parameters.Specifications.ShowOutliers)
            {
                bagplot.ShowOutliers = true;
            }
            else
            {
                bagplot.ShowOutliers = false;
            }

            // Index 0, 1 and 2 map to Normal, Range and Off whiskers.
            index = Parameters.Specifications.WhiskerTypeIndex;
            switch (index)
            {
                case 0: //Normal
                    bagplot.WhiskerType = TGTypeBagWhisker.Normal;
                    break;
                case 1: //Range
                    bagplot.WhiskerType = TGTypeBagWhisker.Range;
                    break;
                case 2: //Off
                    bagplot.WhiskerType = TGTypeBagWhisker.Off;
                    break;
            }

            // Fence and bag coefficients are written on every run, whatever the graph type.
            bagplot.FenceCoefficient = Parameters.Specifications.FenceCoefficientNumUpDown;
            bagplot.BagCoefficient = Parameters.Specifications.BagCoefficientNumUpDown;

            //Multiple Subset Selection
            if (Parameters.Specifications.MultipleSubsetSelectionOn)
            {
                // Subsets are enabled even when no conditions are stored; in that case no subset
                // slots are filled.
                bagplot.EnableMultipleSubsets = true;
                // The null check is on Conditions, but the slots are filled from
                // MultipleSubsetConditionsArray.
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    int index1 = 0;
                    // Slot k of the dialog gets the k-th stored condition, so the order of the
                    // array sets the order of the subsets.
                    foreach (var subsetSelectionCondition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        // Condition and selection subsets are sent as their condition text, while
                        // case-number and exclusion subsets are sent as their case-number text.
                        if (subsetSelectionCondition.Type == TypeOfSubset.Conditions || subsetSelectionCondition.Type == TypeOfSubset.Selection)
                        {
                            bagplot.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                            bagplot.MultipleSubsets[index1] = subsetSelectionCondition.ConditionInPlainString;
                        }
                        else if (subsetSelectionCondition.Type == TypeOfSubset.CaseNumbers ||
                                    subsetSelectionCondition.Type == TypeOfSubset.Exclusion)
                        {
                            bagplot.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                            bagplot.MultipleSubsets[index1] = subsetSelectionCondition.CaseNumberInPlainString;
                        }

                        // The index advances for every entry, including types matched by neither
                        // branch, so such an entry leaves its slot empty and later entries keep
                        // their array positions.
                        index1++;
                    }
                }
            }
            else
            {
                bagplot.EnableMultipleSubsets = false;
            }

            // Graph and document style flags are copied unchanged.
            bagplot.GraphStyle = Parameters.Specifications.UseGraphStyle;
            bagplot.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            //Variable One (X-Category) when "Regular" is chosen. Use "XCat" prefix for variables that apply to both "xcategory and y-category".
            if (Parameters.Specifications.HistXCatOn && Parameters.Specifications.GraphType == TypeOfScatterPlot.Regular)
            {
                // The X category is used only for the Regular graph type; for every other type it
                // is switched off in the else branch below.
                bagplot.CategoryOne.EnableCategory = true;
                // With no variable list stored, the category is enabled without a variable being
                // written.
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    string x = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    bagplot.CategoryOne.Variable = x;
                }

                // The category mode is chosen by the first true flag in the order interval,
                // unique, count, boundaries, codes, subsets; if none is true, no CategoryType is
                // written.
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.Automatic;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        bagplot.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        bagplot.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.Unique;
                    // Within unique categories the sort order also follows the first true flag;
                    // none true leaves the sort order unset.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        bagplot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.UnSorted;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        bagplot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        bagplot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.Number;
                    bagplot.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.Boundary;
                    // A boundary range is sent as "min / interval / max". For example, 0, 5 and 50
                    // become "0 / 5 / 50"; otherwise the free boundary text is sent as typed.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        string b = string.Format("{0} / {1} / {2}", Parameters.Specifications.XCatBoundaryMin, Parameters.Specifications.XCatBoundaryInterval, Parameters.Specifications.XCatBoundaryMax);
                        bagplot.CategoryOne.Boundary = b;
                    }
                    else
                    {
                        bagplot.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    // Index 0 selects lower-boundary definitions, and every other index selects
                    // midpoints.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        bagplot.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LowerBoundary;
                    }
                    else
                    {
                        bagplot.CategoryOne.BoundaryDefinition = TypeBoundaryDef.MidPoint;
                    }
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.Codes;
                    // The X category codes come from FifthVariableCode.
                    bagplot.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    bagplot.CategoryOne.CategoryType = TypeOfCategory.MultipleSubsets;
                    if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        // Fills the category subset slots with the same position and type rules as
                        // the main multiple subsets above.
                        int index1 = 0;
                        foreach (var subsetSelectionCondition in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (subsetSelectionCondition.Type == TypeOfSubset.Conditions || subsetSelectionCondition.Type == TypeOfSubset.Selection)
                            {
                                bagplot.CategoryOne.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                                bagplot.CategoryOne.MultipleSubsets[index1] = subsetSelectionCondition.ConditionInPlainString;
                            }
                            else if (subsetSelectionCondition.Type == TypeOfSubset.CaseNumbers ||
                                    subsetSelectionCondition.Type == TypeOfSubset.Exclusion)
                            {
                                bagplot.CategoryOne.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                                bagplot.CategoryOne.MultipleSubsets[index1] = subsetSelectionCondition.CaseNumberInPlainString;
                            }

                            index1++;
                        }
                    }
                }
            }
            else
            {
                // Also reached when HistXCatOn is true but the graph type is not Regular.
                bagplot.CategoryOne.EnableCategory = false;
            }

            //Variable Two (Y-Category) when "Regular" is chosen
            if (Parameters.Specifications.HistYCatOn && Parameters.Specifications.GraphType == TypeOfScatterPlot.Regular)
            {
                // Mirrors the X category rules for the Y category, again only for the Regular
                // graph type.
                bagplot.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    string y = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    bagplot.CategoryTwo.Variable = y;
                }

                if (Parameters.Specifications.HistYCatIntMode)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.Automatic;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        bagplot.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        bagplot.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.Unique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        bagplot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.UnSorted;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        bagplot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        bagplot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                    }
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.Number;
                    bagplot.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.Boundary;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        string b = string.Format("{0} / {1} / {2}", Parameters.Specifications.YCatBoundaryMin, Parameters.Specifications.YCatBoundaryInterval, Parameters.Specifications.YCatBoundaryMax);
                        bagplot.CategoryTwo.Boundary = b;
                    }
                    else
                    {
                        bagplot.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        bagplot.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LowerBoundary;
                    }
                    else
                    {
                        bagplot.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.MidPoint;
                    }
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.Codes;
                    // The Y category codes come from SixthVariableCode.
                    bagplot.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    bagplot.CategoryTwo.CategoryType = TypeOfCategory.MultipleSubsets;
                    if (Parameters.Specifications.YCatMultipleSubsets != null && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int index1 = 0;
                        foreach (var subsetSelectionCondition in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (subsetSelectionCondition.Type == TypeOfSubset.Conditions || subsetSelectionCondition.Type == TypeOfSubset.Selection)
                            {
                                bagplot.CategoryTwo.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                                bagplot.CategoryTwo.MultipleSubsets[index1] = subsetSelectionCondition.ConditionInPlainString;
                            }
                            else if (subsetSelectionCondition.Type == TypeOfSubset.CaseNumbers ||
                                    subsetSelectionCondition.Type == TypeOfSubset.Exclusion)
                            {
                                bagplot.CategoryTwo.MultipleSubsetsType[index1] = subsetSelectionCondition.Type;
                                bagplot.CategoryTwo.MultipleSubsets[index1] = subsetSelectionCondition.CaseNumberInPlainString;
                            }

                            index1++;
                        }
                    }
                }
            }
            else
            {
                // Also reached when HistYCatOn is true but the graph type is not Regular.
                bagplot.CategoryTwo.EnableCategory = false;
            }
            // The title text is always written, even when the default title flag below is set.
            bagplot.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                bagplot.Options.DisplayDefaultTitle = true;
            }
            else
            {
                bagplot.Options.DisplayDefaultTitle = false;
            }
            // The footnote text is sent only when the footnote is shown, so a hidden footnote
            // keeps whatever text the analysis already had.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                bagplot.Options.DisplayDefaultFootnote = true;
                bagplot.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                bagplot.Options.DisplayDefaultFootnote = false;
            }

            // Index 0 to 3 map to Center, Left, Right and External title positions.
            index = Parameters.Specifications.TitleLocationIndex;
            switch (index)
            {
                case 0: //Center
                    bagplot.Options.TitlePosition = PositionOfTitle.Center;
                    break;
                case 1: //Left
                    bagplot.Options.TitlePosition = PositionOfTitle.Left;
                    break;
                case 2: //Right
                    bagplot.Options.TitlePosition = PositionOfTitle.Right;
                    break;
                case 3:
                    bagplot.Options.TitlePosition = PositionOfTitle.External;
                    break;
            }

            // Index 0 to 2 map to outliers, selected outliers and outliers including whiskers.
            index = Parameters.Specifications.CaseLabelTypeIndex;
            switch (index)
            {
                case 0: //Case Numbers
                    bagplot.Options.DisplayCaseLabels = CaseLabelType.AllOutliers;
                    break;
                case 1: //Selected Variable
                    bagplot.Options.DisplayCaseLabels = CaseLabelType.SelectedOutliers;
                    // Only the selected-outliers option needs a label variable; the stored names
                    // are turned into a macro string for the input of this node.
                    bagplot.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: //Case Numbers All Incl Whiskers
                    bagplot.Options.DisplayCaseLabels = CaseLabelType.AllOutliersIncludeWhiskers;
                    break;
            }

            // The on/off flag is separate from the label type above, so a label type can be stored
            // while labels are switched off.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                bagplot.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                bagplot.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                bagplot.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                bagplot.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each axis type is copied to the same enum value; a value not listed leaves that axis
            // as it was.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.ContinuousScale:
                    bagplot.Options.AxisType[ScaleAxis.XAxis] = ScaleType.ContinuousScale;
                    break;
                case ScaleType.Nominal:
                    bagplot.Options.AxisType[ScaleAxis.XAxis] = ScaleType.Nominal;
                    break;
                case ScaleType.Percentile:
                    bagplot.Options.AxisType[ScaleAxis.XAxis] = ScaleType.Percentile;
                    break;
                case ScaleType.Probability:
                    bagplot.Options.AxisType[ScaleAxis.XAxis] = ScaleType.Probability;
                    break;
                case ScaleType.WilkonksonNormalScores:
                    bagplot.Options.AxisType[ScaleAxis.XAxis] = ScaleType.WilkonksonNormalScores;
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.ContinuousScale:
                    bagplot.Options.AxisType[ScaleAxis.YAxis] = ScaleType.ContinuousScale;
                    break;
                case ScaleType.Nominal:
                    bagplot.Options.AxisType[ScaleAxis.YAxis] = ScaleType.Nominal;
                    break;
                case ScaleType.Percentile:
                    bagplot.Options.AxisType[ScaleAxis.YAxis] = ScaleType.Percentile;
                    break;
                case ScaleType.Probability:
                    bagplot.Options.AxisType[ScaleAxis.YAxis] = ScaleType.Probability;
                    break;
                case ScaleType.WilkonksonNormalScores:
                    bagplot.Options.AxisType[ScaleAxis.YAxis] = ScaleType.WilkonksonNormalScores;
                    break;
            }

            // The Z1 and Z2 axes are always set to a continuous scale; no setting in the spec
            // controls them.
            bagplot.Options.AxisType[ScaleAxis.Z1Axis] = ScaleType.ContinuousScale;
            bagplot.Options.AxisType[ScaleAxis.Z2Axis] = ScaleType.ContinuousScale;

            // Index 0 selects Cartesian and 1 selects polar coordinates.
            index = Parameters.Specifications.CoordinateSystemIndex;
            switch (index)
            {
                case 0: //Cartesian 
                    bagplot.Options.CoordinateSystem = PlotCoordinate.Cartesian;
                    break;
                case 1: //Polar
                    bagplot.Options.CoordinateSystem = PlotCoordinate.Polar;
                    break;
            }

            switch (Parameters.Specifications.XYAxisPosition)
            {
                case PlotOrientation.Horizontal:
                    bagplot.Options.XYAxisPosition = PlotOrientation.Horizontal;
                    break;
                case PlotOrientation.Vertical:
                    bagplot.Options.XYAxisPosition = PlotOrientation.Vertical;
                    break;
            }

            // Index 0 to 2 map to none, the regression equation, or all regression equations in
            // the title.
            index = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0: //None
                    bagplot.Options.DisplayFitExpressionInTitle = FitExpressionOption.None;
                    break;
                case 1: //Regression Equation
                    bagplot.Options.DisplayFitExpressionInTitle = FitExpressionOption.RegressionEquation;
                    break;
                case 2: //All Regression Eqns
                    bagplot.Options.DisplayFitExpressionInTitle = FitExpressionOption.AllRegressionEquations;
                    break;
            }

            // Index 0 to 3 map to linear through fourth-order polynomial fits.
            index = Parameters.Specifications.PolynomialOrderIndex;
            switch (index)
            {
                case 0: //Linear Fit
                    bagplot.Options.PolynomialOrder = PolynomialOrderType.LinearFit;
                    break;
                case 1: //Quadratic Fit
                    bagplot.Options.PolynomialOrder = PolynomialOrderType.QuadraticFit;
                    break;
                case 2: //Cubic Fit
                    bagplot.Options.PolynomialOrder = PolynomialOrderType.CubicFit;
                    break;
                case 3: //Fourth Order Fit
                    bagplot.Options.PolynomialOrder = PolynomialOrderType.FourthOrderFit;
                    break;
            }

            // Index 0 selects the natural logarithm and 1 selects base 10.
            index = Parameters.Specifications.LogBaseIndex;
            switch (index)
            {
                case 0: //Natural (Base e)
                    bagplot.Options.LogBase = LogOption.NaturalBaseE;
                    break;
                case 1: //(Base 10)
                    bagplot.Options.LogBase = LogOption.Base10;
                    break;
            }

            // Index 0 shows the progress bar; any other index hides it.
            if (Parameters.Specifications.DisplayProgressBarIndex == 0)
            {
                bagplot.Options.DisplayProgressBar = true;
            }
            else
            {
                bagplot.Options.DisplayProgressBar = false;
            }

            if (Parameters.Specifications.HistSamplingEnable)
            {
                bagplot.Options.RandomSampling = true;

                // A fixed approximate case count is used when HistAppxNumCases is set; otherwise a
                // percentage of cases is used.
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    bagplot.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximateFixed;
                    bagplot.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    bagplot.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximatePercent;
                    bagplot.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                bagplot.Options.RandomSampling = false;
            }

            // The graphs become this node's results; no output dataset is produced.
            pResultsDocs.Add(bagplot.Graphs);
            GC.KeepAlive(bagplotAnalysis);	// Prevent garbage collection from destroying our analysis prematurely
            // Forces a collection and waits for finalizers, so the runtime wrappers for COM
            // objects that became unreachable during this run are finalized before the method
            // returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
