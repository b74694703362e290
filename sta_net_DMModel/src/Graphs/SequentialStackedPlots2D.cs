/*
 * Turns a Data Miner node into a sequential stacked 2D plot analysis: interactive handlers pick
 * variables, an edit dialog changes parameters, and execution builds the graphs. The variable and
 * case-label handlers run while the edit dialog is open, and they write into the specification
 * object they receive through the event arguments. Edit works on a copy of the stored parameters
 * and keeps it only when the dialog returns true. ExecuteModelBase then reads the committed
 * Parameters, sets every option on a STATISTICA StackedPlot dialog, and adds the resulting graphs
 * to the results collection; it never produces an output dataset.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// This COM identity must match the braced string returned by CLSID, so the two values have to
    /// change together.
    /// </summary>
    [Guid("c9e2a3f6-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SequentialStackedPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ISequentialStackedPlots2DModel
    {
        /// <summary>
        /// A typed view of the base class field _Parameters. The getter casts, so it throws
        /// InvalidCastException if the base field holds any other view-model type.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D)this._Parameters; ;
            }

            set
            {
                this._Parameters = value;
            }
        }

        /// <summary>
        /// Each read returns a new default parameter object, so callers never share an instance
        /// through this property.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D();
            }
        }

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// This is the same GUID as the Guid attribute, written in braces.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a3f6-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Handles the variable-selection command raised from the edit dialog. It finds the
        /// specification object, checks that an input dataset structure can be read, and picks
        /// dialog labels from the graph type. It then shows a one-list or two-list selection dialog
        /// and stores the chosen lists in the specification.
        /// </summary>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            System.Type ptype = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2DSpec mSpec;
            // The event may carry the specification object itself, or a parameters object that
            // exposes it through a property named Specifications. That property is read by
            // reflection, so renaming it breaks this path.
            if (ptype.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                mSpec = (SequentialStackedPlots2DSpec)e.Parameters;
            }
            else
            {
                System.Reflection.PropertyInfo prop = ptype.GetProperty("Specifications");
                mSpec = (SequentialStackedPlots2DSpec)prop.GetValue(e.Parameters, null);
            }

            Boolean isZTrans = false;
            // Without an attached input data source there is nothing to choose from, so the
            // handler shows the same error as an unreadable structure and returns.
            if (this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet zSpread = null;
                // Any exception while reading the structure is turned into null, so failures and
                // null results reach the single error branch below.
                try
                {
                    zSpread = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out isZTrans);
                }
                catch (Exception)
                {
                    zSpread = null;
                }
                if (zSpread == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                else
                {
                    // The variable count is the upper bound passed to the selection dialogs.
                    int nNumVars = zSpread.NumberOfVariables;
                    // The owner handle comes from the WPF window that contains the sender, so the
                    // native dialog is parented to the edit dialog.
                    IntPtr hWnd = new WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
                    string firstVariableDisplayName = null;
                    string secondVariableDisplayName = null;
                    // Only the label text depends on the graph type. Indices 2 and 5 also get a
                    // second label because they need two variable lists. For example, index 5
                    // gives a step label for the first list and an area label for the second. Any
                    // index outside 0 to 6 leaves both labels null.
                    switch (mSpec.GraphTypesIndex)
                    {
                        case (0):
                            firstVariableDisplayName = Resource.ID_LINE;
                            break;
                        case (1):
                            firstVariableDisplayName = Resource.ID_AREA;
                            break;
                        case (2):
                            firstVariableDisplayName = Resource.ID_LINE;
                            secondVariableDisplayName = Resource.ID_AREA;
                            break;
                        case (3):
                            firstVariableDisplayName = Resource.ID_STEP;
                            break;
                        case (4):
                            firstVariableDisplayName = Resource.ID_STEP;
                            break;
                        case (5):
                            firstVariableDisplayName = Resource.ID_STEP;
                            secondVariableDisplayName = Resource.ID_AREA;
                            break;
                        case (6):
                            firstVariableDisplayName = Resource.ID_XVariables;
                            break;
                    }
                    // Every graph type except 2 and 5 uses one variable list.
                    if ((mSpec.GraphTypesIndex != 2) && (mSpec.GraphTypesIndex != 5))
                    {
                        object firstVarList = mSpec.FirstVariableString;
                        // The current list is passed by ref as the starting selection. The
                        // specification changes only when the dialog reports acceptance, so on
                        // cancel the previous selection stays.
                        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE, firstVariableDisplayName,
                            0, 0, nNumVars, ref firstVarList))
                        {
                            // The display reset runs before the new list is stored, matching the
                            // order used in the two-list branch.
                            mSpec.ResetDisplayOnVariableSelection();
                            mSpec.FirstVariableString = firstVarList as string;
                        }
                    }
                    else
                    {
                        bool variablesValid = true;
                        object firstVarList = mSpec.FirstVariableString;
                        object secondVarList = mSpec.SecondVariableString;
                        // The two-list dialog reopens until both lists specify at least one
                        // variable. Cancelling returns at once. The edited lists are only locals,
                        // so a cancel leaves the specification untouched.
                        do
                        {
                            if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_VARIABLESELECTION_TITLE,
                           firstVariableDisplayName, 0, 1, nNumVars, ref firstVarList, secondVariableDisplayName, 0, 1, nNumVars, ref secondVarList))
                            {
                                variablesValid = (NumberOfVariablesSpecifiedBy(firstVarList) > 0 && NumberOfVariablesSpecifiedBy(secondVarList) > 0);  //prevent zero numbers of X and Y vars
                            }
                            else
                            {
                                return;
                            }
                        } while (!variablesValid);
                        // Both lists are stored together, only after a validated acceptance.
                        mSpec.ResetDisplayOnVariableSelection();
                        mSpec.FirstVariableString = firstVarList as string;
                        mSpec.SecondVariableString = secondVarList as string;
                    }
                }
            }
            else
            {
                ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Handles selection of the case-label variable from the edit dialog. It repeats the
        /// input-structure checks of event_SelectVariables, then stores the chosen variables as
        /// names rather than column indexes. ExecuteModelBase later turns those names back into a
        /// macro string through VariableNamesToMacroString.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            // The event arguments must be ViewModelEventArgs whose Parameters is this node's view
            // model; otherwise the casts throw.
            AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D parameters = (AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
            Boolean isZTrans = false;
            if (this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet zSpread = null;
                try
                {
                    zSpread = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out isZTrans);
                }
                catch (Exception)
                {
                    zSpread = null;
                }
                if (zSpread == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                else
                {
                    int nNumVars = zSpread.NumberOfVariables;
                    // The stored list seeds the dialog and receives its result through the ref
                    // argument.
                    object varSelObj = parameters.Specifications.CaseLabelVariableList;
                    IntPtr hWnd = new WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

                    // The dialog reopens while it returns a null selection; cancelling returns
                    // without changing the stored list.
                    do
                    {
                        if (!(this.DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hWnd, 1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1,
                                    ref varSelObj)))
                            return;
                    }
                    while (varSelObj == null); //must specify at least one variable
                    // The selection object is converted to integer variable indexes before they
                    // are mapped to names from the input structure.
                    int[] iVars = SupportFunctions.ConvertToArray<int>(varSelObj);
                    int nSelected = iVars.Length;

                    parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(iVars, zSpread, 0);
                }
            }
            else
            {
                ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }


        /// <summary>
        /// Shows the node's WPF edit dialog on a copy of the parameters, so cancelling discards
        /// every change, including those made by the selection handlers above. Both flags are false
        /// unless the dialog returns true.
        /// </summary>
        protected override void Edit(out Boolean bChangesMade, out Boolean bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;


            AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D paramsCopy = (AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D)Parameters.CreateCopy();

            ((ViewModelMainBase)paramsCopy).WireCommands(this);
            View.SequentialStackedPlots2D aView = new View.SequentialStackedPlots2D();
            ((System.Windows.FrameworkElement)aView).DataContext = paramsCopy;

            // ShowDialog returns a nullable bool; null and false are both treated as no change.
            Nullable<bool> isOK = ((AlreRen.DataMinerNodes.View.WindowBaseForNode)aView).ShowDialog(HWNDParent, (ViewModel.IModelUnitTesting)this);

            if ((isOK.HasValue) && (isOK.Value == true))
            {
                //get final model
                this.Parameters = (AlreRen.DataMinerNodes.ViewModel.SequentialStackedPlots2D)((System.Windows.FrameworkElement)aView).DataContext;
                // An accepted dialog always reports that the output dataset changed too, even when
                // no value was edited.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Builds the graph from the committed Parameters. ppOutputData is always left null, so
        /// this node passes no dataset downstream. It returns early unless the input is an array.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
   StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            //Verify data source was attached
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
                return;

            //Get an input descriptor from the input descriptors
            InputDescriptor inpSrc = null;
            // Only exactly one descriptor is used; with zero or several, inpSrc stays null and is
            // passed to Analysis as is. GetLowerBound handles arrays that do not start at zero.
            if (((System.Array)inputDescriptorArray).Length == 1)
                inpSrc = (InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));

            //Get a Graphs Sequential Stacked Plots 2D Analysis and dialog
            AnalysisIdentifier statType = AnalysisIdentifier.kGSeqPlots2D;
            Analysis _stAna = pThisNode.Application.Analysis(statType, inpSrc);
            // The analysis dialog is cast to StackedPlot, which every option setting below depends
            // on.
            global::STATISTICA.StackedPlot _stDlg = (global::STATISTICA.StackedPlot)(_stAna.Dialog);

            //Specify the variables
            string txtVar1 = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            // Graph types 2 and 5 join both lists with a bar. For example, first "1-3" and second
            // "5" give "1-3  | 5 ", because txtVar1 already ends with a space.
            if ((((ViewModel.SequentialStackedPlots2DSpec)Parameters.Specifications).GraphTypesIndex != 2) && (((ViewModel.SequentialStackedPlots2DSpec)Parameters.Specifications).GraphTypesIndex != 5))
                _stDlg.set_Variables(txtVar1);
            else
            {
                string txtVar2;
                txtVar2 = string.Format("{0} | {1} ", txtVar1, Parameters.Specifications.SecondVariableString);
                _stDlg.set_Variables(txtVar2);
            }

            //Specify case weight and variable specification options
            this.CaseWeight(_stAna, DataMiner, pThisNode, inpSrc, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            this.SelectionConditions(_stAna, DataMiner, pThisNode, inpSrc, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            //Specify the graph type
            switch (((ViewModel.SequentialStackedPlots2DSpec)Parameters.Specifications).GraphTypesIndex)
            {
                case (0): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotDefault; }
                    break;
                case (1): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotSTPLOT; }
                    break;
                case (2): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotAbreast; }
                    break;
                case (3): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotSHLOCSTEP; }
                    break;
                case (4): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotSTEPSYM; }
                    break;
                case (5): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotABREASTSTEP; }
                    break;
                case (6): { _stDlg.GraphType = global::STATISTICA.TypeOfSequentialStackedPlot.kSeqStackedPlotCUMPLT; }
                    break;
            }


            //Specify the Document Settings/Preferences radio button
            _stDlg.GraphStyle = Parameters.Specifications.UseGraphStyle;

            //Specify the Style - from Custom Style list
            _stDlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            //Specify the title specifications
            _stDlg.Options.Title = Parameters.Specifications.DisplayTitleText;

            // Specify the title options
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                _stDlg.Options.DisplayDefaultTitle = true;
            }
            else
            {
                _stDlg.Options.DisplayDefaultTitle = false;
            }

            // Specify the footnote options
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                _stDlg.Options.DisplayDefaultFootnote = true;
                _stDlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                _stDlg.Options.DisplayDefaultFootnote = false;
            }

            //Specify the position of the title
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case (0):
                    _stDlg.Options.TitlePosition = PositionOfTitle.kHistTitlePosOptionCenter;
                                        break;
                case (1):
                    _stDlg.Options.TitlePosition = PositionOfTitle.kHistTitlePosOptionLeft;
                                        break;
                case (2):
                    _stDlg.Options.TitlePosition = PositionOfTitle.kHistTitlePosOptionRight;
                                        break;
                case (3):
                    _stDlg.Options.TitlePosition = PositionOfTitle.kHistTitlePosOptionHidden;
                                        break;
            }

            //Case Label options
            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case (0):
                    _stDlg.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelTypeAuto;
                    break;
                case (1):
                    _stDlg.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelTypeVariable;
                    _stDlg.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case (2):
                    _stDlg.Options.DisplayCaseLabels = CaseLabelType.kCaseLabelTypeNone;
                    break;
            }

            // This switch is separate from the label-type choice above; both are sent to the
            // dialog.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                _stDlg.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                _stDlg.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                _stDlg.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                _stDlg.Options.DisplayTextValuesAsAxisValues = false;
            }
            // Each scale type is passed through unchanged; any value not listed leaves the X axis
            // at the dialog's default.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.kLinear:
                    _stDlg.Options.set_AxisType(ScaleAxis.kX, ScaleType.kLinear);
                    break;
                case ScaleType.kLog:
                    _stDlg.Options.set_AxisType(ScaleAxis.kX, ScaleType.kLog);
                    break;
                case ScaleType.kProbability:
                    _stDlg.Options.set_AxisType(ScaleAxis.kX, ScaleType.kProbability);
                    break;
                case ScaleType.kTime:
                    _stDlg.Options.set_AxisType(ScaleAxis.kX, ScaleType.kTime);
                    break;
                case ScaleType.kOrdinal:
                    _stDlg.Options.set_AxisType(ScaleAxis.kX, ScaleType.kOrdinal);
                    break;
            }

            // Same pass-through rule for the Y axis.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.kLinear:
                    _stDlg.Options.set_AxisType(ScaleAxis.kY, ScaleType.kLinear);
                    break;
                case ScaleType.kLog:
                    _stDlg.Options.set_AxisType(ScaleAxis.kY, ScaleType.kLog);
                    break;
                case ScaleType.kProbability:
                    _stDlg.Options.set_AxisType(ScaleAxis.kY, ScaleType.kProbability);
                    break;
                case ScaleType.kTime:
                    _stDlg.Options.set_AxisType(ScaleAxis.kY, ScaleType.kTime);
                    break;
                case ScaleType.kOrdinal:
                    _stDlg.Options.set_AxisType(ScaleAxis.kY, ScaleType.kOrdinal);
                    break;
            }

            // The secondary axes are always set to linear; no specification value controls them.
            _stDlg.Options.set_AxisType(ScaleAxis.kX2, ScaleType.kLinear);
            _stDlg.Options.set_AxisType(ScaleAxis.kY2, ScaleType.kLinear);


            // Unlisted index values leave the coordinate system, axis position, fit expression,
            // polynomial order and log base at the dialog defaults.
            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case (0):
                    _stDlg.Options.CoordinateSystem = PlotCoordinate.kCoordsCartesian;
                    break;
                case (1):
                    _stDlg.Options.CoordinateSystem = PlotCoordinate.kCoordsPolar;
                    break;
            }

            switch (Parameters.Specifications.XYAxisPositionIndex)
            {
                case (0):
                    _stDlg.Options.XYAxisPosition = PlotOrientation.kDefault;
                    break;
                case (1):
                    _stDlg.Options.XYAxisPosition = PlotOrientation.kCorner;
                    break;
            }

            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case (0):
                    _stDlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.kDisplayFitExpressionNone;
                    break;
                case (1):
                    _stDlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.kDisplayFitExpressionName;
                    break;
                case (2):
                    _stDlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.kDisplayFitExpressionEquation;
                    break;
            }

            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case (0):
                    _stDlg.Options.PolynomialOrder = PolynomialOrderType.kPolyFit1st;
                    break;
                case (1):
                    _stDlg.Options.PolynomialOrder = PolynomialOrderType.kPolyFit2nd;
                    break;
                case (2):
                    _stDlg.Options.PolynomialOrder = PolynomialOrderType.kPolyFit3rd;
                    break;
                case (3):
                    _stDlg.Options.PolynomialOrder = PolynomialOrderType.kPolyFit4th;
                    break;
            }

            switch (Parameters.Specifications.LogBaseIndex)
            {
                case (0):
                    _stDlg.Options.LogBase = LogOption.kLogBase10;
                    break;
                case (1):
                    _stDlg.Options.LogBase = LogOption.kNaturalLog;
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off; any other value leaves
            // it unchanged.
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                case (0):
                    _stDlg.Options.DisplayProgressBar = true;
                    break;
                case (1):
                    _stDlg.Options.DisplayProgressBar = false;
                    break;
            }

            // When sampling is on, HistAppxNumCases chooses between an approximate case count and
            // a percentage. Only the matching size value is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                _stDlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    _stDlg.Options.RandomSamplingMethod = MethodOfSubSampling.kSubsampleNumber;
                    _stDlg.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    _stDlg.Options.RandomSamplingMethod = MethodOfSubSampling.kSubsamplePercent;
                    _stDlg.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                _stDlg.Options.RandomSampling = false;
            }

            //Collect the resulting graphs
            pResultsDocs.Add(_stDlg.Graphs);

            //Clean up
            GC.KeepAlive(_stAna);
            // GC.KeepAlive holds the analysis object reachable until the graphs are collected. The
            // forced collection and the finalizer wait then let the released COM wrappers free
            // their references before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
