/*
 * Provides a Data Miner node that sets up and runs a two-dimensional range plot from one input
 * dataset. Two selection handlers read the structure of the node's first input, open variable
 * selection dialogs and write the chosen variables back into the view model's specifications. Edit
 * shows the node's settings dialog on a copy of the parameters and keeps that copy only when the
 * dialog returns true. ExecuteModelBase then creates the range plot analysis and copies the stored
 * specifications onto the graph and its options. It adds the resulting graphs to the results
 * documents and leaves the output descriptor null.
 */
using Window = System.Windows.Window;
using STATISTICA; using AlreRen.DataMinerNodes.ViewModel; using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis; 
using System; using System.Linq; using System.Data; using System.Collections; using System.Collections.Generic; 
using System.Runtime.InteropServices; using System.Windows; using System.Windows.Interop; 
using STATISTICADataMiner;
using Spotfire.Dxp.Data;
using AlreRen.DataMinerNodes.View;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The GUID here and the string returned by CLSID below hold the same value; keep them equal
    /// when either changes.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None),
    Guid("c9e2a265-3d45-11d4-9ff4-00c04fa0d540")]
    public class RangePlots2D : GraphsModelBase,
        IModelUnitTesting,
        IDMNode,
        ViewModel.Nodes.Graphs.IRangePlots2DModel
    {
        /// <summary>
        /// Typed view over the base _Parameters field; the getter is a direct cast, so it throws
        /// InvalidCastException if _Parameters holds any other view model type.
        /// </summary>
        private new ViewModel.RangePlots2D Parameters
        {
            get { return (ViewModel.RangePlots2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each read builds a new default view model, so callers get a fresh instance and no state
        /// carries over between reads.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.RangePlots2D(); }
        }

        /// <summary>
        /// Hides the base members with fixed values: this node is always placed as an analysis and
        /// always reports its own class ID.
        /// </summary>
        public new DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        public new string CLSID { get { return "{c9e2a265-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {            
            // The event can carry either the specification object itself or a view model that
            // holds it, so its type decides where the RangePlots2DSpec is read from.
            var parametersType = e.Parameters.GetType();
            RangePlots2DSpec parametersSpec;
            if (parametersType.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                parametersSpec = (RangePlots2DSpec)e.Parameters;
            }
            else
            {
                // In the view model case the spec comes from a public property named
                // Specifications, read through reflection.
                parametersSpec = (RangePlots2DSpec)parametersType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            bool bErrorOccurred = false;
            // Dialogs open only when the node has at least one input; otherwise the error below is
            // shown and the spec stays unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSS;
                // An exception while reading the structure is handled the same way as a null
                // result: one error message and an early return.
                try
                {
                    inputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bErrorOccurred);
                }
                catch (Exception)
                {
                    inputSS = null;
                }

                if (inputSS == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numVars = inputSS.NumberOfVariables;
                // The sender must be a FrameworkElement inside a WPF Window; that window's handle
                // becomes the owner of the native selection dialog.
                WindowInteropHelper interopHelper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender));
                IntPtr ownerWindowHandle = interopHelper.Handle;
                // The stored variable strings seed the three lists; the dialog updates these
                // objects by reference.
                object first = parametersSpec.FirstVariableString, second = parametersSpec.SecondVariableString, third = parametersSpec.ThirdVariableString;

                string secondParameter, thirdParameter;
                // The labels of the second and third lists follow the range mode: relative mode
                // asks for upper and lower errors, and absolute mode asks for maximum and minimum.
                if (parametersSpec.ModeRangeRelative)
                {
                    secondParameter = Resource.ID_UPPERERROR;
                    thirdParameter = Resource.ID_LOWERERROR;
                }
                else
                {
                    secondParameter = Resource.ID_MAX;
                    thirdParameter = Resource.ID_MIN;
                }

                // The dialog reopens until the three lists name the same positive number of
                // variables. For example, with 2, 2 and 1 variables an error appears and the
                // dialog reopens. With 0, 0 and 0 the counts match but are not positive, so it
                // reopens with no message.
                while (true)
                {
                    // A false result means the user cancelled; the method returns and the spec
                    // keeps its previous strings.
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)ownerWindowHandle, FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_SELECT_RANGEPLOTS2DVARS, Resource.ID_MIDPOINT, 2, 1, numVars, ref first, secondParameter, 2, 1, numVars, ref second, thirdParameter, 2, 1, numVars, ref third))
                    {
                        return;
                    }
                    else
                    {
                        int numVarsInFirst = NumberOfVariablesSpecifiedBy(first);
                        int numVarsInSecond = NumberOfVariablesSpecifiedBy(second);
                        int numVarsInThird = NumberOfVariablesSpecifiedBy(third);

                        if (numVarsInFirst != numVarsInSecond || numVarsInFirst != numVarsInThird)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMVARSLISTSAME);
                        }
                        else if (numVarsInFirst > 0 && numVarsInSecond > 0 && numVarsInThird > 0)
                        {
                            break;
                        }
                    }
                }

                // The display settings are reset before the new strings are stored; "as string"
                // stores null for any value the dialog returned that is not a string.
                parametersSpec.ResetDisplayOnVariableSelection();
                parametersSpec.FirstVariableString = first as string;
                parametersSpec.SecondVariableString = second as string;
                parametersSpec.ThirdVariableString = third as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        //Selects variables for case labels
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // e must be a ViewModelEventArgs whose Parameters is this node's view model, or the
            // casts throw.
            ViewModel.RangePlots2D vm = (ViewModel.RangePlots2D)((ViewModelEventArgs)e).Parameters;
            bool bErrorOccurred = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSS;
                try
                {
                    inputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bErrorOccurred);
                }
                catch (Exception)
                {
                    inputSS = null;
                }

                if (inputSS == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int numVars = inputSS.NumberOfVariables;


                // The current case label list seeds the dialog so the previous choice is shown.
                object variables = vm.Specifications.CaseLabelVariableList;
                WindowInteropHelper interopHelper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender));
                IntPtr ownerWindowHandle = interopHelper.Handle;
                // A selection that comes back null reopens the dialog, and Cancel leaves the
                // method with the list unchanged.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (int)ownerWindowHandle, (short)SpecialVariableTypes.ALLVARS, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref variables))
                        return;
                } while (variables == null);

                // The dialog returns the selection as variable indexes; these are converted to an
                // int array and then to names from the input structure before they are stored.
                int[] ssArray = SupportFunctions.ConvertToArray<int>(variables);
                int numSelVars = ssArray.Length;
                vm.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(ssArray, inputSS, 0);
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog edits a copy wired to this model, so cancelling leaves Parameters
            // untouched.
            ViewModel.RangePlots2D newVM = (ViewModel.RangePlots2D)Parameters.CreateCopy();
            newVM.WireCommands(this);
            View.RangePlots2D view = new View.RangePlots2D();
            view.DataContext = newVM;
            bool? bResult = view.ShowDialog(HWNDParent, this);
            // A null or false dialog result leaves both out flags false; true commits the edited
            // copy and reports both settings and output dataset as changed.
            if (bResult.HasValue && bResult.Value == true)
            {
                Parameters = (ViewModel.RangePlots2D)view.DataContext;
                bChangesMade = bOutputDatasetChanged = true;
            }
        }
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Without an array of input descriptors there is nothing to run, and the node returns
            // with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            InputDescriptor input = null;
            // An input is taken only when there is exactly one descriptor, read at the array's
            // lower bound so arrays that do not start at zero also work; otherwise the analysis is
            // created with a null input.
            if (((Array)inputDescriptorArray).Length == 1)
                input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.IDA_GRAPHS_RANGEPLOT_2D, input);
            RangePlot2D graph = (RangePlot2D)analysis.Dialog;
            bool bVarsFromInputSpreadsheet = input != null ? Parameters.Specifications.UsePreviousVariableSelection : false;
            // Builds the variable string as the three lists joined by "|". With "1-3", "4-6" and
            // "7-9" the result is "1-3  | 4-6  | 7-9 ", with the doubled spaces that the formats
            // produce.
            string sOutput = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string sOutput1 = string.Format("{0} | {1} ", sOutput, Parameters.Specifications.SecondVariableString);
            string sOutput2 = string.Format("{0} | {1} ", sOutput1, Parameters.Specifications.ThirdVariableString);
            graph.Variables = sOutput2;
            // Case weighting and selection conditions are applied to the analysis, each told
            // whether the previous variable selection is in use.
            CaseWeight(analysis, DataMiner, pThisNode, input, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, input, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Each index switch maps a list position in the dialog to an enum value; an index
            // outside the listed cases leaves that graph setting at the analysis default.
            int indx = Parameters.Specifications.GraphTypesIndex;
            switch (indx)
            {
                case 0: { graph.GraphType = TypeOfRangePlot.TRP_TYPE_X; break; }
                case 1: { graph.GraphType = TypeOfRangePlot.TRP_TYPE_Y; break; }
                case 2: { graph.GraphType = TypeOfRangePlot.TRP_TYPE_Z; break; }
                case 3: { graph.GraphType = TypeOfRangePlot.TRP_TYPE_V; break; }
            }

            indx = Parameters.Specifications.FitTypeIndex;
            switch (indx)
            {
                case 0: { graph.FitType = TypeOfFit.RP_FIT_REG; break; }
                case 1: { graph.FitType = TypeOfFit.RP_FIT_LIN; break; }
                case 2: { graph.FitType = TypeOfFit.RP_FIT_POL; break; }
                case 3: { graph.FitType = TypeOfFit.RP_FIT_EXP; break; }
                case 4: { graph.FitType = TypeOfFit.RP_FIT_POW; break; }
                case 5: { graph.FitType = TypeOfFit.RP_FIT_MOV; break; }
                case 6: { graph.FitType = TypeOfFit.RP_FIT_EXPDECAY1; break; }
                case 7: { graph.FitType = TypeOfFit.RP_FIT_EXPDECAY2; break; }
                case 8: { graph.FitType = TypeOfFit.RP_FIT_SPL3; break; }
            }

            // The plot mode is read from ModeRangeAbsolute, while the selection dialog labels are
            // chosen from ModeRangeRelative.
            if (Parameters.Specifications.ModeRangeAbsolute) { graph.RangeValueMode = ModeRange.RP_RANGE_ABS; }
            else { graph.RangeValueMode = ModeRange.RP_RANGE_REL; }

            if (Parameters.Specifications.MultiplePlotOverlaid) { graph.MultiplePlotLayout = MultiPlot.RP_MULTIPLOT_OVERLAID; }
            else { graph.MultiplePlotLayout = MultiPlot.RP_MULTIPLOT_SEPARATE; }

            if (Parameters.Specifications.DisplayRangeBorders) { graph.DisplayRangeBorders = true; }
            else { graph.DisplayRangeBorders = false; }

            // The style names and the title text are copied as they are, with no checks.
            graph.GraphStyle = Parameters.Specifications.UseGraphStyle;
            graph.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            graph.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle) { graph.Options.DisplayDefaultTitle = true; }
            else { graph.Options.DisplayDefaultTitle = false; }

            // The footnote text is passed on only when the footnote is turned on.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                graph.Options.DisplayDefaultFootnote = true;
                graph.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else { graph.Options.DisplayDefaultFootnote = false; }

            indx = Parameters.Specifications.TitleLocationIndex;
            switch (indx)
            {
                case 0: { graph.Options.TitlePosition = PositionOfTitle.LPT_TOP_LEFT; break; }
                case 1: { graph.Options.TitlePosition = PositionOfTitle.LPT_TOP_CENTER; break; }
                case 2: { graph.Options.TitlePosition = PositionOfTitle.LPT_TOP_RIGHT; break; }
                case 3: { graph.Options.TitlePosition = PositionOfTitle.LPT_BOTTOM_LEFT; break; }
            }

            indx = Parameters.Specifications.CaseLabelTypeIndex;
            switch (indx)
            {
                case 0: { graph.Options.DisplayCaseLabels = CaseLabelType.CLT_UN; break; }
                // Only the value label type needs a label variable; the stored names are converted
                // to a macro variable string for this node.
                case 1: { graph.Options.DisplayCaseLabels = CaseLabelType.CLT_VALUE; graph.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode); break; }
                case 2: { graph.Options.DisplayCaseLabels = CaseLabelType.CLT_NUC; break; }
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                graph.Options.DisplayCaseLabelsOnOff = true;
            } else { graph.Options.DisplayCaseLabelsOnOff = false; }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                graph.Options.DisplayTextValuesAsAxisValues = true;
            }
            else { graph.Options.DisplayTextValuesAsAxisValues = false; }

            // The X and Y axes take the stored scale type directly; any value outside the five
            // listed types leaves that axis at its default.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.AST_LINEAR: { graph.Options.set_AxisType(ScaleAxis.AXS_X, ScaleType.AST_LINEAR); break;}
                case ScaleType.AST_LOG: { graph.Options.set_AxisType(ScaleAxis.AXS_X, ScaleType.AST_LOG); break; }
                case ScaleType.AST_PROBABILITY: { graph.Options.set_AxisType(ScaleAxis.AXS_X, ScaleType.AST_PROBABILITY); break; }
                case ScaleType.AST_EXPECTEDNORMAL: { graph.Options.set_AxisType(ScaleAxis.AXS_X, ScaleType.AST_EXPECTEDNORMAL); break; }
                case ScaleType.AST_INDEXED: { graph.Options.set_AxisType(ScaleAxis.AXS_X, ScaleType.AST_INDEXED); break; }
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.AST_LINEAR: { graph.Options.set_AxisType(ScaleAxis.AXS_Y, ScaleType.AST_LINEAR); break; }
                case ScaleType.AST_LOG: { graph.Options.set_AxisType(ScaleAxis.AXS_Y, ScaleType.AST_LOG); break; }
                case ScaleType.AST_PROBABILITY: { graph.Options.set_AxisType(ScaleAxis.AXS_Y, ScaleType.AST_PROBABILITY); break; }
                case ScaleType.AST_EXPECTEDNORMAL: { graph.Options.set_AxisType(ScaleAxis.AXS_Y, ScaleType.AST_EXPECTEDNORMAL); break; }
                case ScaleType.AST_INDEXED: { graph.Options.set_AxisType(ScaleAxis.AXS_Y, ScaleType.AST_INDEXED); break; }
            }

            // The Z and V axes are always set to linear, whatever the specification holds.
            graph.Options.set_AxisType(ScaleAxis.AXS_Z, ScaleType.AST_LINEAR);
            graph.Options.set_AxisType(ScaleAxis.AXS_V, ScaleType.AST_LINEAR);

            indx = Parameters.Specifications.CoordinateSystemIndex;
            switch (indx)
            {
                case 0: { graph.Options.CoordinateSystem = PlotCoordinate.COORD_RECTANGULAR; break; }
                case 1: { graph.Options.CoordinateSystem = PlotCoordinate.COORD_POLAR; break; }
            }

            indx = Parameters.Specifications.XYAxisPositionIndex;
            switch (indx)
            {
                case 0: { graph.Options.XYAxisPosition = PlotOrientation.ORIENT_VERTICAL; break; }
                case 1: { graph.Options.XYAxisPosition = PlotOrientation.ORIENT_HORIZONTAL; break; }
            }

            indx = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (indx)
            {
                case 0: { graph.Options.DisplayFitExpressionInTitle = FitExpressionOption.SCT_FITLINE_ON; break; }
                case 1: { graph.Options.DisplayFitExpressionInTitle = FitExpressionOption.SCT_FITLINE_AB; break; }
                case 2: { graph.Options.DisplayFitExpressionInTitle = FitExpressionOption.SCT_FITLINE_YX; break; }
            }

            indx = Parameters.Specifications.PolynomialOrderIndex;
            switch (indx)
            {
                case 0: { graph.Options.PolynomialOrder = PolynomialOrderType.POLYNOMIAL_ORDER; break; }
                case 1: { graph.Options.PolynomialOrder = PolynomialOrderType.POLYNOMIAL_POLYNOMIAL; break; }
                case 2: { graph.Options.PolynomialOrder = PolynomialOrderType.POLYNOMIAL_LOWESS; break; }
                case 3: { graph.Options.PolynomialOrder = PolynomialOrderType.POLYNOMIAL_INTERPOLATION; break; }
            }

            indx = Parameters.Specifications.LogBaseIndex;
            switch (indx)
            {
                case 0: { graph.Options.LogBase = LogOption.LOG_OPT_NATURAL; break; }
                case 1: { graph.Options.LogBase = LogOption.LOG_OPT_10; break; }
            }

            // Index 0 shows the progress bar and index 1 hides it.
            indx = Parameters.Specifications.DisplayProgressBarIndex;
            switch (indx)
            {
                case 0: { graph.Options.DisplayProgressBar = true; break; }
                case 1: { graph.Options.DisplayProgressBar = false; break; }
            }

            // With sampling turned on, HistAppxNumCases chooses METHOD_1 with a number of cases;
            // otherwise METHOD_2 is used with a percentage of cases.
            if (Parameters.Specifications.HistSamplingEnable) //SUBSETS
            {
                graph.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    graph.Options.RandomSamplingMethod = MethodOfSubSampling.METHOD_1;
                    graph.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    graph.Options.RandomSamplingMethod = MethodOfSubSampling.METHOD_2;
                    graph.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }

            }
            else { graph.Options.RandomSampling = false; }

            // Only the graphs go into the results documents; the node produces no output dataset,
            // so ppOutputData stays null.
            pResultsDocs.Add(graph.Graphs);
            // Keeps the analysis reachable until its graphs have been added. The forced collection
            // and finalizer wait then let the finalizers of objects that are no longer referenced,
            // such as runtime wrappers of COM objects, run before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
