/*
 * Defines a Data Miner analysis node that draws 3D sequential raw-data plots, exposed to COM. Edit
 * shows a WPF dialog on a copy of the node's parameters and commits them only when the dialog
 * returns true. While the dialog is open, the two variable-selection handlers read the structure
 * of the first input data source and store the user's picks in the specifications.
 * ExecuteModelBase later starts a 3D sequential plot analysis on the single input descriptor. It
 * copies each stored setting onto the analysis dialog and adds the resulting graphs to the results
 * documents.
 */
using Window = System.Windows.Window;
using System;
using STATISTICA;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// COM clients create this class through the fixed GUID below. ClassInterfaceType.None exposes
    /// only the interfaces the class implements explicitly, with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a3f1-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RawDataPlots3D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IRawDataPlots3DModel
    {
        /// <summary>
        /// Hides the base property with a typed view over the shared _Parameters field. The getter
        /// throws InvalidCastException if that field holds any other view-model type.
        /// ExecuteModelBase reads all settings through this property.
        /// </summary>
        new private ViewModel.RawDataPlots3D Parameters { get => (ViewModel.RawDataPlots3D)this._Parameters; set => this._Parameters = value; }
        /// <summary>
        /// Each access builds a new default view-model, so callers get independent instances.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.RawDataPlots3D();

        public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// Same GUID as the Guid attribute on the class, written in braced registry form.
        /// </summary>
        public string CLSID => "{c9e2a3f1-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Lets the user pick the plotted variables and stores them as FirstVariableString on the
        /// specification object resolved from the event arguments.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            System.Type genType = e.Parameters.GetType();
            ViewModel.RawDataPlots3DSpec spec;

            // IsSubclassOf is strict: an object whose type is exactly GraphsCommonSpecifications
            // takes the reflection branch. The cast below throws unless the object is a
            // RawDataPlots3DSpec.
            if (genType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                spec = ((ViewModel.RawDataPlots3DSpec)e.Parameters);
            }
            else
            {
                // GetProperty returns null when the type has no public property named
                // Specifications, so such an argument fails here with NullReferenceException.
                spec = (ViewModel.RawDataPlots3DSpec)((Type)genType).GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool bFormattingInfoAvailable = false;
            // Without any input source there is no structure to choose from, so the user sees the
            // same error as when reading the structure fails.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadSheet = null;
                // Any exception while reading the structure of input 1 is treated as a missing
                // structure, so the user gets one error message instead of an unhandled exception.
                try { inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bFormattingInfoAvailable); }
                catch (Exception) { inputSpreadSheet = null; }
                if (inputSpreadSheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var numberOfVariables = inputSpreadSheet.NumberOfVariables;
                // Gets the native handle of the WPF window that hosts the sender and passes it to
                // the native selection dialog as its owner. The cast throws if sender is not a
                // FrameworkElement.
                var windowPtr = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // The current selection pre-fills the dialog, and the same reference receives the
                // new one.
                object returnVariable = spec.FirstVariableString;
                do
                {
                    // A false return means the user cancelled, and the method leaves the
                    // specification unchanged. Otherwise the dialog reopens while
                    // NumberOfVariablesSpecifiedBy reports zero or fewer variables, so an empty
                    // selection cannot be confirmed.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowPtr, (short)FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_RAWDATAPLOTS3DVARS, Resource.ID_VARIABLESVAR, 2, 0, numberOfVariables, ref returnVariable))
                    {
                        return;
                    }
                } while (NumberOfVariablesSpecifiedBy(returnVariable) <= 0);

                // Reached only after a confirmed, non-empty selection.
                spec.ResetDisplayOnVariableSelection();
                // The as cast yields null if the dialog returned something other than a string.
                spec.FirstVariableString = returnVariable as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user pick one case-label variable and stores it as variable names, not indices,
        /// in the specifications.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {

            // Unlike event_SelectVariables, this handler requires a ViewModelEventArgs whose
            // Parameters is the whole RawDataPlots3D view-model. Any other argument type throws
            // InvalidCastException.
            ViewModel.RawDataPlots3D thisParameters = (ViewModel.RawDataPlots3D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bFormattingInfoAvailable = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadSheet = null;
                try { inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bFormattingInfoAvailable); }
                catch (Exception) { inputSpreadSheet = null; }
                if (inputSpreadSheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var numberOfVariables = inputSpreadSheet.NumberOfVariables;
                object returnVariable = thisParameters.Specifications.CaseLabelVariableList;
                var windowPtr = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                do
                {
                    // Cancelling returns without changing CaseLabelVariableList. A null result
                    // reopens the dialog.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowPtr, (short)1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref returnVariable))//1 is maximum number of variables
                    {
                        return;
                    }
                } while (returnVariable == null);
                // The returned value is read as an array of variable indices and turned into names
                // against the same spreadsheet structure. ExecuteModelBase later turns these names
                // into a macro string.
                var selectedVariableIndices = SupportFunctions.ConvertToArray<int>(returnVariable);
                int nSelectedVariables = selectedVariableIndices.Length;

                thisParameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(selectedVariableIndices, inputSpreadSheet, 0);
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Works on a copy so that cancelling leaves the node's parameters untouched. WireCommands
        /// binds the copy's commands to this model, and the handlers above take the copy from their
        /// event arguments.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var parameters = (ViewModel.RawDataPlots3D)Parameters.CreateCopy();
            parameters.WireCommands(this);
            var view = new View.RawDataPlots3D()
            {
                DataContext = parameters
            };
            // Only a true result commits. False or null leaves both flags false and discards the
            // copy. The dialog's DataContext is taken back as it stands when the dialog closes.
            if (view.ShowDialog(this.HWNDParent, this) == true)
            {
                this.Parameters = (ViewModel.RawDataPlots3D)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds the plot by driving the host's 3D sequential plot analysis. It applies every
        /// stored setting to the analysis dialog and adds the generated graphs to pResultsDocs.
        /// ppOutputData stays null, so the node produces no output dataset.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // With no descriptor array, or a value that is not an array, the method returns before
            // any analysis is created.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) return;
            InputDescriptor inputDescriptor = null;
            // Only an array of exactly one descriptor is used. It is read at the array's lower
            // bound because the marshalled array need not start at zero. For zero or several
            // descriptors, inputDescriptor stays null and the analysis starts with null input.
            if (((Array)inputDescriptorArray).Length == 1) inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            Analysis obj = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.sc3dSequentialPlots, (object)inputDescriptor);
            Sequential3D dlg = (Sequential3D)obj.Dialog;
            var usepreviousvars = inputDescriptor != null ? Parameters.Specifications.UsePreviousVariableSelection : false;
            // Appends a space to the stored variable string, for example "1-3" becomes "1-3 ".
            var strVariableNames = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            dlg.set_Variables(strVariableNames);
            // Case weights and selection conditions are applied to the analysis before any graph
            // options are set.
            CaseWeight(obj, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(obj, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            int w;
            // Indices 0 to 7 map in order to points, line, bar height, scaling fit, bubble, spike,
            // surface and contour; for example, 4 selects the bubble plot. Any other index leaves
            // the dialog's own graph type unchanged.
            w = ((ViewModel.RawDataPlots3DSpec)Parameters.Specifications).GraphTypesIndex;
            switch (w)
            {
                case 0:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_POINTS;
                    break;
                case 1:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_LINE;
                    break;
                case 2:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_BARHEIGHTPLOT;
                    break;
                case 3:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_SCALINGFIT;
                    break;
                case 4:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_BUBBLEPLOT;
                    break;
                case 5:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_SPIKEPLOT;
                    break;
                case 6:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_SURFACEPLOT;
                    break;
                case 7:
                    dlg.GraphType = TypeOf3DRawDataPlot.TYPEOF3DRAWDATAPLOT_CONTOURPLOT;
                    break;
            }

            // Style names and the title text are copied as stored, whether or not the default
            // title is shown.
            dlg.GraphStyle = Parameters.Specifications.UseGraphStyle;
            dlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            dlg.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
                dlg.Options.DisplayDefaultTitle = true;
            else
                dlg.Options.DisplayDefaultTitle = false;
            // The footnote text is sent only when footnotes are enabled; otherwise the stored text
            // is not applied.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                dlg.Options.DisplayDefaultFootnote = true;
                dlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
                dlg.Options.DisplayDefaultFootnote = false;

            // 0 is top, 1 left, 2 right, 3 bottom; an unmatched index keeps the dialog's default
            // position. The same rule holds for every index switch below.
            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).TitleLocationIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.TitlePosition = PositionOfTitle.POSITIONOFTITLE_TOP;
                    break;
                case 1:
                    dlg.Options.TitlePosition = PositionOfTitle.POSITIONOFTITLE_LEFT;
                    break;
                case 2:
                    dlg.Options.TitlePosition = PositionOfTitle.POSITIONOFTITLE_RIGHT;
                    break;
                case 3:
                    dlg.Options.TitlePosition = PositionOfTitle.POSITIONOFTITLE_BOTTOM;
                    break;
            }

            // Only the variable case (index 1) sets CaseLabelsVariable, converting the stored
            // names from the case-label handler into a macro string for this node.
            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).CaseLabelTypeIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_CASENUMBERS;
                    break;
                case 1:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_VARIABLE;
                    dlg.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_CURRENTCASENUMBER;
                    break;
            }
            // The on/off switch is set separately from the label type, so a label type can be
            // configured while labels are hidden.
            if (Parameters.Specifications.HistDisplayCaseLabels)
                dlg.Options.DisplayCaseLabelsOnOff = true;
            else
                dlg.Options.DisplayCaseLabelsOnOff = false;
            if (Parameters.Specifications.HistDisplayTextLabels)
                dlg.Options.DisplayTextValuesAsAxisValues = true;
            else
                dlg.Options.DisplayTextValuesAsAxisValues = false;

            // Only the five listed scale types are forwarded to X; any other value leaves the X
            // axis as the dialog set it. Y below follows the same rule.
            switch (((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesX)
            {
                case global::STATISTICA.ScaleType.SCALETYPE_LINEAR:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_XAXIS, ScaleType.SCALETYPE_LINEAR);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_LOG10:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_XAXIS, ScaleType.SCALETYPE_LOG10);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_LOGE:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_XAXIS, ScaleType.SCALETYPE_LOGE);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_PROBABILITY:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_XAXIS, ScaleType.SCALETYPE_PROBABILITY);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_SYMMETRICLOG10:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_XAXIS, ScaleType.SCALETYPE_SYMMETRICLOG10);
                    break;
            }
            switch (((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesY)
            {
                case global::STATISTICA.ScaleType.SCALETYPE_LINEAR:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_YAXIS, ScaleType.SCALETYPE_LINEAR);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_LOG10:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_YAXIS, ScaleType.SCALETYPE_LOG10);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_LOGE:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_YAXIS, ScaleType.SCALETYPE_LOGE);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_PROBABILITY:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_YAXIS, ScaleType.SCALETYPE_PROBABILITY);
                    break;
                case global::STATISTICA.ScaleType.SCALETYPE_SYMMETRICLOG10:
                    dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_YAXIS, ScaleType.SCALETYPE_SYMMETRICLOG10);
                    break;
            }
            // Z and colour axes are always linear, whatever the specifications hold.
            dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_ZAXIS, ScaleType.SCALETYPE_LINEAR);
            dlg.Options.set_AxisType(ScaleAxis.SCALEAXIS_COLORAXIS, ScaleType.SCALETYPE_LINEAR);

            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).CoordinateSystemIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.CoordinateSystem = PlotCoordinate.PLOTCOORDINATE_RECTANGULAR;
                    break;
                case 1:
                    dlg.Options.CoordinateSystem = PlotCoordinate.PLOTCOORDINATE_POLAR;
                    break;
            }

            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XYAxisPositionIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.XYAxisPosition = PlotOrientation.PLOTORIENTATION_ABSOLUTE;
                    break;
                case 1:
                    dlg.Options.XYAxisPosition = PlotOrientation.PLOTORIENTATION_WALLS;
                    break;
            }

            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayFitExpressionInTitleIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.FITEXPRESSIONOPTION_NONE;
                    break;
                case 1:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.FITEXPRESSIONOPTION_TEXT;
                    break;
                case 2:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.FITEXPRESSIONOPTION_EQUATION;
                    break;
            }

            // Index n selects polynomial order n+1; for example, index 2 gives order three.
            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).PolynomialOrderIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_ONE;
                    break;
                case 1:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_TWO;
                    break;
                case 2:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_THREE;
                    break;
                case 3:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_FOUR;
                    break;
            }

            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).LogBaseIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.LogBase = LogOption.LOGOPTION_LOGEBASE;
                    break;
                case 1:
                    dlg.Options.LogBase = LogOption.LOGOPTION_LOG10BASE;
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off.
            w = ((ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayProgressBarIndex;
            switch (w)
            {
                case 0:
                    dlg.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    dlg.Options.DisplayProgressBar = false;
                    break;
            }

            // When sampling is on, either an approximate case count or a percentage is sent, never
            // both. For example, with HistAppxNumCases false, only HistAppPercentCases reaches the
            // dialog.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                dlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.SAMPLING_NATTOAPPX;
                    dlg.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.SAMPLING_RANDOMPERCENT;
                    dlg.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
                dlg.Options.RandomSampling = false;

            // The graphs are added after all options are set, so they reflect the full
            // configuration.
            pResultsDocs.Add(dlg.Graphs);

            // Keeps the analysis wrapper reachable until its dialog is no longer used. The forced
            // collection and finalizer wait then release the COM wrappers created in this method
            // before returning.
            GC.KeepAlive(obj);
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

    }
}
