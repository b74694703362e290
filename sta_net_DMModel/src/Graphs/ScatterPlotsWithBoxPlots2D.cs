/*
 * Builds 2D scatterplots with box plots as a COM-visible data-mining node. The settings live in
 * the base class's _Parameters. The two selection handlers read the input spreadsheet structure,
 * show a variable dialog for the window that holds the sender, and write the chosen variables back
 * into the specification. Edit opens the view on a copy of the parameters and swaps that copy in
 * only when the dialog is accepted. ExecuteModelBase creates the analysis on the single connected
 * input, maps each stored option index onto the matching dialog property, and adds the dialog's
 * graphs to the node's results.
 */
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using ErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using Helper = AlreRen.DataMinerNodes.Model.Support.Resource;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// This Guid must stay equal to the CLSID string below. It is the COM identity under which the
    /// node is registered and created.
    /// </summary>
    [Guid("c9e2a441-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterPlotsWithBoxPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.Graphs.IScatterPlotsWithBoxPlots2DModel
    {
        /// <summary>
        /// This is a typed view of the base class's _Parameters. The getter throws if that field
        /// holds another view model type.
        /// </summary>
        private ViewModel.ScatterPlotsWithBoxPlots2D Parameters
        {
            get => (ViewModel.ScatterPlotsWithBoxPlots2D)_Parameters;
            // The setter stores any value without a type check. After Edit assigns the accepted
            // copy here, every later read through Parameters, including the many reads in
            // ExecuteModelBase, sees that copy rather than the earlier object.
            set => _Parameters = value;
        }

        /// <summary>
        ///     Creates definition for this node visible in parent VM
        /// </summary>
        /// <returns>ViewModel instance used in external calls.</returns>
        public override ViewModelMainBase NewParameters => new ViewModel.ScatterPlotsWithBoxPlots2D();

        #region IDMNode interface

        /// <summary>
        ///     Specifies the node interface type for the IDMNode interface.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        ///     Identifies this DLL with a global unique identifier. This value should not
        ///     be changed after the DLL has been release. This method is part of the IDMNode
        ///     interface.
        /// </summary>
        public string CLSID => "{c9e2a441-3d45-11d4-9ff4-00c04fa0d540}";

        #endregion

        /// <summary>
        /// Handles the request to choose the X and Y variable lists. It first resolves the
        /// specification carried by the event. It then requires at least one connected input, reads
        /// the input spreadsheet structure, and loops on a two-list selection dialog. If no input
        /// is connected or the structure cannot be read, it shows the same error message and
        /// returns with the specification unchanged.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The runtime type found here decides which of the two ways below is used to reach the
            // specification. It is also reused for the reflection lookup.
            var sType = e.Parameters.GetType();
            ScatterPlotsWithBoxPlots2DSpec Specification;

            // The event may carry either the specification object itself or a view model exposing
            // a "Specifications" property, which is read by reflection. In both cases the cast
            // throws if the object is not a ScatterPlotsWithBoxPlots2DSpec.
            if (sType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                Specification = (ScatterPlotsWithBoxPlots2DSpec)e.Parameters;
            }
            else
            {
                // If the object has no public property named Specifications, GetProperty returns
                // null and the GetValue call throws a NullReferenceException, so the handler ends
                // before any dialog opens.
                Specification = (ScatterPlotsWithBoxPlots2DSpec)sType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool isMissingDataPatternCurrentlyAnalyzed = false;

            // With no connected data source there is no variable list to choose from. That case
            // goes to the else branch, which shows the same message as a failed read.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet pInputSpreadsheetr;

                try
                {
                    // Any exception from reading the structure is caught and turned into null.
                    // Both a thrown error and a null result then reach the single error report
                    // below instead of escaping the event handler.
                    pInputSpreadsheetr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isMissingDataPatternCurrentlyAnalyzed);   //Make sure you call it with index 1, if it's 0 the missing data node gets messed up.
                }
                catch (Exception)
                {
                    pInputSpreadsheetr = null;
                }

                // Returning here happens before any dialog is shown and before the specification
                // is touched, so a failed read never clears an existing selection.
                if (pInputSpreadsheetr == null)    
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int iNumVars = pInputSpreadsheetr.NumberOfVariables;
                // FindParent<Window> is given the sender cast to FrameworkElement, and that cast
                // throws if the sender is some other kind of object. The Win32 handle of the
                // window found this way is passed to the selection dialog as an int.
                IntPtr handle = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The stored X and Y strings are copied into object locals because the dialog call
                // takes them by ref and may write new values into them. The specification itself
                // is only written after the loop ends, so a cancelled dialog leaves it as it was.
                object varNames1 = Specification.FirstVariableString;
                object varNames2 = Specification.SecondVariableString;

                // The selection dialog is shown again until at least one X variable is chosen.
                // Cancelling returns at once and leaves the specification as it was.
                do
                {
                    // One call shows both lists: the first under the ID_XLABEL text writes to
                    // varNames1, and the second under ID_YLABEL writes to varNames2. A false
                    // return is treated as cancel and ends the handler.
                    if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, handle.ToInt32(), FLAGFOR_VARIABLE_DIALOG, true, null
                            , Helper.ID_SELECT_SCATTERPLOTSWITHBOXPLOTS2DVARS, Helper.ID_XLABEL, 2, 1, 1, ref varNames1
                            , Helper.ID_YLABEL, 2, 0, 1, ref varNames2))
                        return;

                } while (NumberOfVariablesSpecifiedBy(varNames1) <= 0);

                // The display state is reset before the new variable strings are stored.
                Specification.ResetDisplayOnVariableSelection();
                // The as cast yields null if the dialog returned anything other than a string, and
                // that null is then stored as the X list.
                Specification.FirstVariableString = varNames1 as string;

                // An empty Y selection keeps the previously stored Y list instead of clearing it.
                if (NumberOfVariablesSpecifiedBy(varNames2) > 0)
                {
                    // Only a Y selection that names at least one variable replaces the stored Y
                    // list. For example, a stored Y of "5" and a new selection naming no variables
                    // leave "5" in place.
                    Specification.SecondVariableString = varNames2 as string;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }


        /// <summary>
        /// This handler lets the user choose the variable whose values label cases in the graph.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Unlike event_SelectVariables, this handler casts e straight to ViewModelEventArgs
            // and its Parameters straight to the node's view model type, so either cast throws if
            // the event carries anything else. The case-label list is then written on that view
            // model, not on this node's Parameters.
            ViewModel.ScatterPlotsWithBoxPlots2D sParameters = (ViewModel.ScatterPlotsWithBoxPlots2D)((ViewModelEventArgs)e).Parameters;
            bool isMissingDataPatternCurrentlyAnalyzed = false;

            // The input checks mirror event_SelectVariables. A missing input or an unreadable
            // structure shows the same error and returns before any dialog opens.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet pInputSpreadsheetr;

                try
                {
                    pInputSpreadsheetr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isMissingDataPatternCurrentlyAnalyzed);   //Make sure you call it with index 1, if it's 0 the missing data node gets messed up.
                }
                catch (Exception)
                {
                    // Exceptions are turned into null so that they are reported by the shared null
                    // check below.
                    pInputSpreadsheetr = null;
                }

                if (pInputSpreadsheetr == null)    
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var iNumVars = pInputSpreadsheetr.NumberOfVariables;
                // The current case-label list is passed to the dialog by ref, so the dialog can
                // overwrite this local. The stored list is only replaced after a selection has
                // been made.
                object varNamesIn = sParameters.Specifications.CaseLabelVariableList;
                IntPtr handle = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The dialog repeats until it returns a non-null selection. Cancelling returns
                // without changing CaseLabelVariableList.
                do
                {
                    // A single list is requested here, and the Helper.ID_SELECTVARIABLES text is
                    // passed for both text arguments. A false return ends the handler.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, handle.ToInt32(), 1, null, Helper.ID_SELECTVARIABLES, Helper.ID_SELECTVARIABLES
                            , 1, 0, 1, ref varNamesIn))
                        return;

                } while (varNamesIn == null);

                // The dialog returns variable indexes. They are converted to names so the stored
                // list stays readable.
                var selection = SupportFunctions.ConvertToArray<int>(varNamesIn);
                var variableCount = selection.Length;
                // The converted names replace the whole stored list. The spreadsheet structure
                // read above is passed along so that each index can be resolved against the
                // current input.
                sParameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(selection, pInputSpreadsheetr, 0);
            }
            else
            {
                // Without a connected input, the case-label list is left untouched and the user
                // sees the same error as for a failed structure read.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Editing works on a copy of Parameters, so cancelling the dialog leaves the stored
        /// settings untouched. Both out flags become true only when the dialog returns true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so a dialog closed without acceptance reports no change to
            // the caller.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // CreateCopy produces the working object that the view edits. The cast expects the
            // copy to have the node's own view model type.
            var parameters = (ViewModel.ScatterPlotsWithBoxPlots2D)Parameters.CreateCopy();
            // The copy is given this node through WireCommands before the view is built, so it is
            // set up before the view first uses it.
            parameters.WireCommands(this);
            // The view binds to the copy, so edits in the dialog never reach the stored Parameters
            // until acceptance.
            var view = new View.ScatterPlotsWithBoxPlots2D {DataContext = parameters};

            // ShowDialog gets HWNDParent and this node. It returns a nullable bool, and both null
            // and false count as not accepted.
            var result = view.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // The view's DataContext is the edited copy, and it replaces the stored parameters
                // as a whole.
                Parameters = (ViewModel.ScatterPlotsWithBoxPlots2D)view.DataContext; ;

                // Any accepted dialog reports both a change and a changed output dataset, even if
                // no field was altered.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        ///     ExecuteModelBase called by the framework in order to build the graphs.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The out parameter is assigned first because C# requires it on every path, including
            // the early return below.
            ppOutputData = null;

            // Anything other than an array of input descriptors yields no output and no graphs.
            // ppOutputData stays null in every path.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // Returning here skips analysis creation entirely, so no graphs are added to
                // pResultsDocs.
                return;
            }

            global::STATISTICA.InputDescriptor inputDescriptor = null;

            // A descriptor is taken only when exactly one input is connected. With zero or several
            // inputs, null is passed to the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // GetLowerBound(0) is used instead of index 0 because arrays arriving through COM
                // may start at an index other than zero. Reading from the lower bound takes the
                // first and only element in either case.
                inputDescriptor = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The analysis is created with the chosen descriptor, which is null whenever the input
            // count was not exactly one.
            var mainAnalysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.STA_ScatterPlotsWithBoxPlots2DStatBase, inputDescriptor);
            // The cast throws if the analysis dialog is not a ScatterWithBox, and in that case no
            // options are sent and no graphs are added.
            var dialog = (global::STATISTICA.ScatterWithBox)mainAnalysis.Dialog;

            // The X and Y lists are joined with " | " into one variable string. For example, X
            // "1-3" and Y "5" give "1-3 | 5 ".
            string VariablesActual = $"{Parameters.Specifications.FirstVariableString} | {Parameters.Specifications.SecondVariableString} ";

            // The variables are set on the dialog before weights, selection conditions and graph
            // options.
            dialog.Variables = VariablesActual;
            // Case weights and selection conditions are applied to the analysis before any graph
            // option is set on the dialog.
            CaseWeight(mainAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // CaseWeight and SelectionConditions both receive UsePreviousVariableSelection along
            // with the node, the helper and the descriptor.
            SelectionConditions(mainAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            if (Parameters.Specifications.BoxCoefficientNumUpDown == 0.15)
            {
                Parameters.Specifications.BoxCoefficientNumUpDown = 0.15;
            }

            if (Parameters.Specifications.WhiskerCoefficientNumUpDown == 0.15)
            {
                Parameters.Specifications.WhiskerCoefficientNumUpDown = 0.15;
            }

            // The local graphTypesIndex is reused for each option switch in turn, and no value
            // carries from one switch to the next.
            var graphTypesIndex = Parameters.Specifications.GraphTypesIndex;
            // Each option switch sets the dialog only for a known index. An index that matches no
            // case leaves the dialog's own default in place.
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.VerticalOneSidedBoxPlotsGraphTypeOptionIndex:
                    dialog.BoxGraphType = global::STATISTICA.TypeOfBoxPlot.STA_BoxType_Vertical;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.VerticalTwoSidedBoxPlotsGraphTypeOptionIndex:
                    dialog.BoxGraphType = global::STATISTICA.TypeOfBoxPlot.STA_BoxType_Both;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.HorizontalTwoSidedBoxPlotsGraphTypeOptionIndex:
                    dialog.BoxGraphType = global::STATISTICA.TypeOfBoxPlot.STA_BoxType_BothHorizontal;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.HorizontalOneSidedBoxPlotsGraphTypeOptionIndex:
                    dialog.BoxGraphType = global::STATISTICA.TypeOfBoxPlot.STA_BoxType_Horizontal;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.WhiskerPlotsGraphTypeOptionIndex:
                    dialog.BoxGraphType = global::STATISTICA.TypeOfBoxPlot.STA_BoxType_Whisker;
                    break;
            }

            // The fit type is sent independently of the box graph type chosen above. An index
            // matching none of the ten cases leaves the dialog's fit setting unchanged.
            graphTypesIndex = Parameters.Specifications.FitTypeIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.NoFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_None;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.RobustFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Robust;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.PolynomialFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Polynomial;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.ExponentialFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Exponential;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.PowerFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Power;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.LogFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Log;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.LowessFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Lowess;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.LinearFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Linear;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.GammaFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Gamma;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.SplineFittingFitTypeOptionIndex:
                    dialog.ScatterPlotFitType = global::STATISTICA.TypeOfFit.STA_FT_Spline;
                    break;
            }

            // The mean branch sets the mean whisker and box types. Every other middle-point choice
            // falls to the median branch. Only the chosen branch's whisker and box settings are
            // sent.
            if (Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MeanMiddlePointPlotChoiceOptionIndex || Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MeanAndMedianMiddlePointPlotChoiceOptionIndex)
            {
                // Inside this branch ColumnValueIndex equals one of exactly the two mean options,
                // so one of these two assignments always runs.
                if (Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MeanMiddlePointPlotChoiceOptionIndex)
                {
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.STA_MP_Mean;
                }
                else if (Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MeanAndMedianMiddlePointPlotChoiceOptionIndex)
                {
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.STA_MP_MeanMedian;
                }


                // Only the mean whisker property is set in this branch. MedianWhiskerValue is
                // never touched when a mean option is chosen.
                graphTypesIndex = Parameters.Specifications.WhiskerIndexMean;
                switch (graphTypesIndex)
                {
                    case Constants.ScatterPlotsWithBoxPlots2D.SDMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_SD;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.SEMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_SE;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.ConficenceIntervalMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_CI;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.MinMaxMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_MinMax;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.MSTATTMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_MSTAT;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.NoWhiskersMeanWhiskerTypeIndex:
                        dialog.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.STA_MWV_None;
                        break;
                }

                // Whisker and box coefficients are stored per middle-point kind, so they must be
                // keyed to the same kind as the branch.
                dialog.set_WhiskerCoefficient(global::STATISTICA.MidPoint.STA_MP_Mean, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                // The mean box switch has five cases, one fewer than the mean whisker switch. An
                // index outside them leaves MeanBoxValue at the dialog default.
                graphTypesIndex = Parameters.Specifications.BoxIndexMean;
                switch (graphTypesIndex)
                {
                    case Constants.ScatterPlotsWithBoxPlots2D.SDMeanBoxTypeIndex:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.STA_MBV_SD;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.SEMeanBoxTypeIndex:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.STA_MBV_SE;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.ConficenceIntervalMeanBoxTypeIndex:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.STA_MBV_CI;
                        break;
                        case Constants.ScatterPlotsWithBoxPlots2D.MinMaxMeanBoxTypeIndex:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.STA_MBV_MinMax;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.NoBoxesMeanBoxTypeIndex:
                        dialog.MeanBoxValue = global::STATISTICA.MeanBoxValueType.STA_MBV_None;
                        break;
                }

                // The single BoxCoefficientNumUpDown value serves both branches, and only the
                // middle-point key it is stored under differs.
                dialog.set_BoxCoefficient(global::STATISTICA.MidPoint.STA_MP_Mean, Parameters.Specifications.BoxCoefficientNumUpDown);
            }
            else
            {
                // In this branch an index that matches neither median option leaves
                // MiddlePointValue unset. The median whisker and box settings and both
                // coefficients below are still sent.
                if (Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MedianMiddlePointPlotChoiceOptionIndex)
                {
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.STA_MP_Median;
                }
                else if (Parameters.Specifications.ColumnValueIndex == Constants.ScatterPlotsWithBoxPlots2D.MedianAndMeanMiddlePointPlotChoiceOptionIndex)
                {
                    dialog.MiddlePointValue = global::STATISTICA.MidPoint.STA_MP_MedianMean;
                }

                // Only the median whisker property is set here, with four possible cases. An
                // unmatched index keeps the dialog's default.
                graphTypesIndex = Parameters.Specifications.WhiskerIndexMedian;
                switch (graphTypesIndex)
                {
                    case Constants.ScatterPlotsWithBoxPlots2D.QuartileMedianWhiskerTypeIndex:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.STA_MeWV_IQR;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.VertileMedianWhiskerTypeIndex:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.STA_MeWV_SD;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.ConficenceIntervalMedianWhiskerTypeIndex:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.STA_MeWV_CI;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.NoWhiskersMedianWhiskerTypeIndex:
                        dialog.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.STA_MeWV_None;
                        break;
                }

                // This is the same WhiskerCoefficientNumUpDown value used by the mean branch,
                // keyed here to the median.
                dialog.set_WhiskerCoefficient(global::STATISTICA.MidPoint.STA_MP_Median, Parameters.Specifications.WhiskerCoefficientNumUpDown);

                // The median box switch has three cases. Any other index leaves MedianBoxValue
                // unchanged while the coefficient below is still sent.
                graphTypesIndex = Parameters.Specifications.BoxIndexMedian;
                switch (graphTypesIndex)
                {
                    case Constants.ScatterPlotsWithBoxPlots2D.QuartileMedianBoxTypeIndex:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.STA_MdBV_IQR;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.VertileMedianBoxTypeIndex:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.STA_MdBV_SD;
                        break;
                    case Constants.ScatterPlotsWithBoxPlots2D.NoBoxesMedianBoxTypeIndex:
                        dialog.MedianBoxValue = global::STATISTICA.MedianBoxValueType.STA_MdBV_None;
                        break;
                }

                // Keyed to STA_MP_Median, to match the branch that was taken.
                dialog.set_BoxCoefficient(global::STATISTICA.MidPoint.STA_MP_Median, Parameters.Specifications.BoxCoefficientNumUpDown);
            }

            // Any style index other than the per-category colour one gives black categories.
            if (Parameters.Specifications.ColumnStyleIndex == Constants.ScatterPlotsWithBoxPlots2D.ColouredForEachCategoryMiddlePointStyleIndex)
            {
                // Unlike the index switches, this choice always sets MiddlePointStyle, because the
                // else branch catches every other index.
                dialog.MiddlePointStyle = global::STATISTICA.MidPointStyle.STA_MPS_DifferentColorEachCategory;
            }
            else
            { 
                dialog.MiddlePointStyle = global::STATISTICA.MidPointStyle.STA_MPS_BlackCategories;
            }

            // An outlier index outside the four cases leaves the dialog's outlier mode as it was.
            graphTypesIndex = Parameters.Specifications.OutliersIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.WithinWhiskersOutliersIndex:
                    dialog.Outliers = global::STATISTICA.Outlier.STA_O_WithinWhiskers;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.WithinMeanWhiskerOutliersIndex:
                    dialog.Outliers = global::STATISTICA.Outlier.STA_O_WithinMean;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.WithinMeanAndMedianWhiskerOutliersIndex:
                    dialog.Outliers = global::STATISTICA.Outlier.STA_O_WithinMeanMedian;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.NoOutliersOutliersIndex:
                    dialog.Outliers = global::STATISTICA.Outlier.STA_O_None;
                    break;
            }

            // The coefficient is sent on every run, even when the switch above chose no outliers.
            dialog.OutliersCoefficient = Parameters.Specifications.OutliersCoefficientNumUpDown;

            if (Parameters.Specifications.DisplayRawData)
            {
                // Both branches assign ShowRawData, so the stored flag always overrides the dialog
                // default.
                dialog.ShowRawData = true;
            }
            else
            {
                dialog.ShowRawData = false;
            }

            // The jitter mode comes from the stored index. An unmatched value keeps the default
            // jitter.
            graphTypesIndex = Parameters.Specifications.JitterIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.LinearJitterTypeIndex:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.STA_BJTO_LinearHorizontal;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.BeanJitterTypeIndex:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.STA_BJTO_BeanPlot;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.NoneJitterTypeIndex:
                    dialog.Jitter = global::STATISTICA.BoxJitterOption.STA_BJTO_None;
                    break;

            }

            // The jitter width is sent regardless of the jitter mode, including STA_BJTO_None.
            dialog.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;

            // This flag and the two below are each copied to the dialog on every run. They do not
            // depend on whether a fit type was chosen.
            if (Parameters.Specifications.RSquare)
            {
                dialog.DisplayRSquare = true;
            }
            else
            {
                dialog.DisplayRSquare = false;
            }

            if (Parameters.Specifications.CorrAndP)
            {
                dialog.DisplayCorrelationAndP = true;
            }
            else
            {
                dialog.DisplayCorrelationAndP = false;
            }


            
            if (Parameters.Specifications.RegressionFitEq)
            {
                dialog.DisplayRegressionEquation = true;
            }
            else
            {
                dialog.DisplayRegressionEquation = false;
            }

            // The X and Y box plot sizes are copied straight from the stored numeric values, with
            // no range check here.
            dialog.XBoxPlotSize = Parameters.Specifications.XAxisNumUpDown;
            dialog.YBoxPlotSize = Parameters.Specifications.YAxisNumUpDown;

            // The graph and document style settings are forwarded exactly as stored.
            dialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            dialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // The title text is sent every time, whether or not the default-title flag below is
            // set.
            dialog.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                dialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                dialog.Options.DisplayDefaultTitle = false;
            }
            // The footnote text is sent only when the footnote flag is on. When the flag is off,
            // only DisplayDefaultFootnote is set to false and the Footnote property is left as it
            // was.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                dialog.Options.DisplayDefaultFootnote = true;
                dialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                dialog.Options.DisplayDefaultFootnote = false;
            }

            // An index outside the four placements leaves the title position at the dialog
            // default.
            graphTypesIndex = Parameters.Specifications.TitleLocationIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.LefthandFlushTitlePlacementIndex:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.STA_PT_LefthandFlush;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.CenteredTitlePlacementIndex:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.STA_PT_Centered;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.RighthandFlushTitlePlacementIndex:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.STA_PT_RighthandFlush;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.InsideGraphFrameTitlePlacementIndex:
                    dialog.Options.TitlePosition = global::STATISTICA.PositionOfTitle.STA_PT_Inside;
                    break;
            }

            // Only the variable option fills CaseLabelsVariable. The case-number and
            // no-specific-case options set only the label type.
            graphTypesIndex = Parameters.Specifications.CaseLabelTypeIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.CaseNumberForLabelsIndex:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.STA_CLT_CaseNumber;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.UseAVariableForLabelsIndex:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.STA_CLT_CaseName;
                    // The stored case-label names are turned into a macro variable string only
                    // when labels come from a variable.
                    dialog.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.DontLabelAnySpiecificCasesIndex:
                    dialog.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.STA_CLT_Invariably;
                    break;
            }

            // Whether case labels are shown at all is set from a separate flag, independent of the
            // label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels)   
            {
                dialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                dialog.Options.DisplayCaseLabelsOnOff = false;
            }

            // This flag is copied to DisplayTextValuesAsAxisValues unchanged on every run.
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                dialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                dialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each axis switch passes the stored ScaleType through unchanged. A value outside the
            // listed cases leaves that axis at the dialog default.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case global::STATISTICA.ScaleType.STA_ST_Linear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_XAxis, global::STATISTICA.ScaleType.STA_ST_Linear);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Log:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_XAxis, global::STATISTICA.ScaleType.STA_ST_Log);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Sqrt:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_XAxis, global::STATISTICA.ScaleType.STA_ST_Sqrt);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Raw:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_XAxis, global::STATISTICA.ScaleType.STA_ST_Raw);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Cat:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_XAxis, global::STATISTICA.ScaleType.STA_ST_Cat);
                    break;
            }

            // The Y switch mirrors the X switch with STA_SA_YAxis, and the two axes are set
            // independently of each other.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.STA_ST_Linear:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_YAxis, global::STATISTICA.ScaleType.STA_ST_Linear);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Log:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_YAxis, global::STATISTICA.ScaleType.STA_ST_Log);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Sqrt:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_YAxis, global::STATISTICA.ScaleType.STA_ST_Sqrt);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Raw:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_YAxis, global::STATISTICA.ScaleType.STA_ST_Raw);
                    break;
                case global::STATISTICA.ScaleType.STA_ST_Cat:
                    dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_YAxis, global::STATISTICA.ScaleType.STA_ST_Cat);
                    break;
            }

            // The Z axes are always set to linear, whatever the X and Y choices are.
            dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_ZAxis, global::STATISTICA.ScaleType.STA_ST_Linear);
            // Both Z axes get the same fixed linear type, so no stored setting changes them.
            dialog.Options.set_AxisType(global::STATISTICA.ScaleAxis.STA_SA_ZAxis2, global::STATISTICA.ScaleType.STA_ST_Linear);

            // Only two coordinate systems are mapped. Any other index keeps the dialog's
            // coordinate system.
            graphTypesIndex = Parameters.Specifications.CoordinateSystemIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.LinearCoordinateSystermIndexIndex:
                    dialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.STA_PC_Cart;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.PolarCoordinateSystermIndexIndex:
                    dialog.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.STA_PC_Polar;
                    break;
            }

            // The axis position is set only for the normal and rotated indexes.
            graphTypesIndex = Parameters.Specifications.XYAxisPositionIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.NormalSideBySideXYAxisPositionIndex:
                    dialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.STA_PO_Normal;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.RotatedXYAxisPositionIndex:
                    dialog.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.STA_PO_Rotated;
                    break;
            }

            // The fit expression can be placed in the title, in a footnote, or nowhere. An
            // unmatched index sends nothing.
            graphTypesIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.GraphTitleDispayFitExpressionInTitleIndex:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.STA_FEO_InTitle;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.NoneDispayFitExpressionInTitleIndex:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.STA_FEO_None;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.AsGraphFootnoteDispayFitExpressionInTitleIndex:
                    dialog.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.STA_FEO_AsFootnote;
                    break;
            }

            // The polynomial order is sent on every run, even when the fit type chosen above is
            // not polynomial. Orders one to four are mapped.
            graphTypesIndex = Parameters.Specifications.PolynomialOrderIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.FirstOrderPolynomialOrderIndex:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.STA_POT_Order1;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.SecondOrderPolynomialOrderIndex:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.STA_POT_Order2;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.ThirdOrderPolynomialOrderIndex:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.STA_POT_Order3;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.FourthOrderPolynomialOrderIndex:
                    dialog.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.STA_POT_Order4;
                    break;
            }

            // The log base is set only for the two listed indexes, whatever fit type was chosen.
            graphTypesIndex = Parameters.Specifications.LogBaseIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.EBaseLogBaseIndex:
                    dialog.Options.LogBase = global::STATISTICA.LogOption.STA_LO_E;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.BetweenZeroAndOneLogBaseIndex:
                    dialog.Options.LogBase = global::STATISTICA.LogOption.STA_LO_0to1;
                    break;
            }

            // The progress bar flag is written only for the two known indexes. Any other index
            // keeps the dialog's current setting.
            graphTypesIndex = Parameters.Specifications.DisplayProgressBarIndex;
            switch (graphTypesIndex)
            {
                case Constants.ScatterPlotsWithBoxPlots2D.DisplayProgressBarDisplayProgressBarIndex:
                    dialog.Options.DisplayProgressBar = true;
                    break;
                case Constants.ScatterPlotsWithBoxPlots2D.DontDisplayProgressBarDisplayProgressBarIndex:
                    dialog.Options.DisplayProgressBar = false;
                    break;
            }


            // When sampling is enabled, only the setting for the chosen method is sent: a case
            // count or a percentage. When it is disabled, neither size is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                dialog.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.STA_SMS_NumberOfCases;
                    // HistAppxNumCases is the flag that picks the count method, and
                    // HistAppNumCases holds the count itself.
                    dialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dialog.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.STA_SMS_Percentage;
                    // The percentage is sent only when the count method is not chosen. The count
                    // is then left unset.
                    dialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                // With sampling disabled, neither the method nor a subset size is sent.
                dialog.Options.RandomSampling = false;
            }
            // The graphs are added to the node's results before the analysis reference is
            // released.
            pResultsDocs.Add(dialog.Graphs);
            // GC.KeepAlive keeps the analysis object reachable until its graphs are added to the
            // results. The forced collection and the wait for finalizers then let the runtime
            // release the COM wrappers for the analysis and dialog objects right away, rather than
            // at some later collection.
            GC.KeepAlive(mainAnalysis);
            GC.Collect();
            // Waiting for pending finalizers after the collection blocks this call until the
            // finalizers queued by that collection have run, before ExecuteModelBase returns.
            GC.WaitForPendingFinalizers();
        }
    }
}
