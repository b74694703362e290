/*
 * A COM-visible DataMiner analysis node that lets the user pick variables and options for a 2D
 * bar/column plot, then has the host's bar/column plot analysis draw it. Edit shows a dialog bound
 * to a copy of the node's parameters. While that dialog is open, the two selection handlers read
 * the structure of the first input spreadsheet, show the host's variable picker and write the
 * choice back into that copy. Only when the dialog returns true does the copy replace Parameters.
 * ExecuteModelBase then reads Parameters.Specifications and turns each stored index or flag into a
 * setting on the analysis dialog before adding its graphs to the results.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.Model.Support;
using STAnalysis = STATISTICA.Analysis;
using STAnalysisIdentifier = STATISTICA.AnalysisIdentifier;
using STInputDescriptor = STATISTICA.InputDescriptor;
using STInputSpreadsheet = STATISTICA.InputSpreadsheet;
using STStaDocCollection = STATISTICA.StaDocCollection;
using STBarColumnPlot = STATISTICA.BarColumnPlot;
using STDataMinerNode = STATISTICADataMiner.DataMinerNode;
using STDMNodeHelper = STATISTICADataMiner.IDMNodeHelper;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The CLSID property returns this same GUID in braces, so the two must be changed together or
    /// they disagree.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a273-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class BarColumnPlots2D : GraphsModelBase, ViewModel.Nodes.Graphs.IBarColumnPlots2DModel, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Type
        /// <summary>
        /// Typed view over the base field _Parameters; the getter casts on every read, so the field
        /// must hold a ViewModel.BarColumnPlots2D or an InvalidCastException is thrown, and the
        /// setter stores the value without any check.
        /// </summary>
        private ViewModel.BarColumnPlots2D Parameters
        {
            get
            {
                return (ViewModel.BarColumnPlots2D)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }
        #endregion Type

        #region Methods
        /// <summary>
        /// Returns a new default parameter object on every call, not a shared instance.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.BarColumnPlots2D();
            }
        }

        /// <summary>
        /// Places the node with the analysis nodes rather than with data nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        public string CLSID { get { return "{c9e2a273-3d45-11d4-9ff4-00c04fa0d540}"; } }


        /// <summary>
        /// Picks the plotted variables. The event argument may carry the specification object
        /// itself or an object that exposes it through a Specifications property, and both shapes
        /// end up in Params.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            Type type = e.Parameters.GetType();

            // When e.Parameters derives from GraphsCommonSpecifications it is used directly;
            // otherwise its Specifications property is read through reflection.
            ViewModel.BarColumnPlots2DSpec Params = type.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)) ? (ViewModel.BarColumnPlots2DSpec)e.Parameters : (ViewModel.BarColumnPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);

            bool blnHasHeaderRow = false;
            // With no input data source there is no spreadsheet to choose from, so an error is
            // shown and the dialog is never opened.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                STInputSpreadsheet ispdInputDataset;
                // Any failure while reading the structure is turned into null, so it reaches the
                // same error message as a null result.
                try
                {
                    ispdInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out blnHasHeaderRow);
                }
                catch (Exception)
                {
                    ispdInputDataset = null;
                }

                if (ispdInputDataset == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int iSpreadsheetVarCount = ispdInputDataset.NumberOfVariables;

                // The picker gets the handle of the WPF window that contains the sender, so sender
                // must be a FrameworkElement inside a Window.
                IntPtr intptThisWindow_HWND = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The current selection seeds the picker, which replaces it through the ref
                // argument.
                object oStrSelectedVariables2 = Params.FirstVariableString;
                // While the picker returns true, an empty selection (zero or fewer variables)
                // reopens it. The first non-empty one is stored and the method returns. A false
                // return ends the loop and leaves FirstVariableString as it was.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (int)intptThisWindow_HWND, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_BARCOLUMNPLOTS2DVARS, Resource.ID_XVariables, 2, 0, iSpreadsheetVarCount, ref oStrSelectedVariables2))
                {
                    if (NumberOfVariablesSpecifiedBy(oStrSelectedVariables2) <= 0)
                    {
                        continue;
                    }
                    // The display is reset before the new variable string is stored, and only when
                    // a usable selection exists.
                    Params.ResetDisplayOnVariableSelection();
                    // The as cast yields null if the picker handed back something other than a
                    // string.
                    Params.FirstVariableString = oStrSelectedVariables2 as string;
                    return;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            return;
        }

        /// <summary>
        /// Picks the variable used for case labels. Unlike event_SelectVariables, this handler
        /// casts e.Parameters straight to the full parameter object, so it only accepts that shape.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            var parameters = (ViewModel.BarColumnPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;

            bool blnHasHeaderRow = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                STInputSpreadsheet ispdInputDataset;
                try
                {
                    ispdInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out blnHasHeaderRow);
                }
                catch (Exception)
                {
                    ispdInputDataset = null;
                }

                if (ispdInputDataset == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int iSpreadsheetVarCount = ispdInputDataset.NumberOfVariables;

                // The stored list seeds the picker and is replaced through the ref argument.
                object objCurrentSelection = parameters.Specifications.CaseLabelVariableList;
                IntPtr intptThisWindow_HWND = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // A null selection reopens the picker. Otherwise the returned indices are
                // converted and the loop stops. A false return leaves CaseLabelVariableList
                // unchanged.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (int)intptThisWindow_HWND, (short)1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref objCurrentSelection))
                {
                    if (objCurrentSelection == null)
                    {
                        continue;
                    }
                    int[] arrayOfIndices = SupportFunctions.ConvertToArray<int>(objCurrentSelection);

                    // Indices are turned into names through the spreadsheet structure read above,
                    // so the stored value is a list of names; ExecuteModelBase later turns those
                    // names into a macro string.
                    parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(arrayOfIndices, ispdInputDataset, flag:0);
                    break;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            return;
        }

        /// <summary>
        /// Both out flags stay false unless the dialog returns true. Because the dialog edits a
        /// copy, a cancel or a null result leaves Parameters exactly as it was.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.BarColumnPlots2D clonedParameters = (ViewModel.BarColumnPlots2D)Parameters.CreateCopy();
            // The copy, not the live Parameters, receives this node through WireCommands, so
            // changes made during the dialog only touch the copy.
            clonedParameters.WireCommands(this);

            View.BarColumnPlots2D dlgEdit = new View.BarColumnPlots2D();
            dlgEdit.DataContext = clonedParameters;
            bool? result = dlgEdit.ShowDialog(HWNDParent, this);
            if (result != null)
            {
                if ((bool)result)
                {
                    // The DataContext is read back, which is the copy bound earlier. Both flags
                    // are then set, so accepting the dialog always reports that the output
                    // changed, even if nothing was edited.
                    Parameters = (ViewModel.BarColumnPlots2D)dlgEdit.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
            }
        }

        /// <summary>
        /// Builds the plot from the current Parameters. ppOutputData is set to null on every path,
        /// so this node produces graphs but never an output dataset.
        /// </summary>
        public override void ExecuteModelBase(STDMNodeHelper DataMiner, STDataMinerNode pThisNode, object inputDescriptorArray, STStaDocCollection pResultsDocs, out STInputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // A null argument or one that is not an array ends the run before any analysis is
            // created.
            if (inputDescriptorArray == null || !(inputDescriptorArray.GetType().BaseType == typeof(Array)))
            {
                return;
            }
            STInputDescriptor pInputDescriptor = null;
            // A descriptor is taken only when there is exactly one. With zero or several,
            // pInputDescriptor stays null and the analysis is created with null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at GetLowerBound(0) instead of 0 because arrays from COM can
                // start at a nonzero index, such as 1.
                pInputDescriptor = (STInputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            STAnalysis SCclass = pThisNode.Application.Analysis(STAnalysisIdentifier.ANALYSISID_BARCOLUMNPLOT, pInputDescriptor);
            STBarColumnPlot pAnaDlg = (STBarColumnPlot)SCclass.Dialog;
            // The variable string gets a trailing space; for example "1-3" becomes "1-3 ".
            string variablesToBeAnalyzed = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            pAnaDlg.Variables = variablesToBeAnalyzed;
            // Case weights and selection conditions go onto the analysis before any graph option.
            // Both use the same UsePreviousVariableSelection flag.
            CaseWeight(SCclass, DataMiner, pThisNode, pInputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(SCclass, DataMiner, pThisNode, pInputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            int iTemp;
            iTemp = Parameters.Specifications.GraphTypeIndex;
            // Index 0 gives unstacked bars and index 1 stacked ones. Any other value leaves the
            // analysis default in place, as do the other index switches below.
            switch (iTemp)
            {
                case 0: pAnaDlg.GraphType = global::STATISTICA.TypeOfBarColumnPlot.TypeOfBarColumnPlotUnstacked;
                    break;
                case 1: pAnaDlg.GraphType = global::STATISTICA.TypeOfBarColumnPlot.TypeOfBarColumnPlotStacked;
                    break;
            }

            // Each reference line is switched on and then given its value. A line that is not
            // checked is left alone, not switched off.
            if (Parameters.Specifications.ReferenceLineY1)
            {
                pAnaDlg.set_RefLine(global::STATISTICA.RefLinePos.RefLinePos_Y1, true);
                pAnaDlg.set_RefLineValue(global::STATISTICA.RefLinePos.RefLinePos_Y1, Parameters.Specifications.Y1NumUpDown);
            }
            if (Parameters.Specifications.ReferenceLineY2)
            {
                pAnaDlg.set_RefLine(global::STATISTICA.RefLinePos.RefLinePos_Y2, true);
                pAnaDlg.set_RefLineValue(global::STATISTICA.RefLinePos.RefLinePos_Y2, Parameters.Specifications.Y2NumUpDown);
            }
            if (Parameters.Specifications.ReferenceLineX1)
            {
                pAnaDlg.set_RefLine(global::STATISTICA.RefLinePos.RefLinePos_X1, true);
                pAnaDlg.set_RefLineValue(global::STATISTICA.RefLinePos.RefLinePos_X1, Parameters.Specifications.X1NumUpDown);
            }
            if (Parameters.Specifications.ReferenceLineX2)
            {
                pAnaDlg.set_RefLine(global::STATISTICA.RefLinePos.RefLinePos_X2, true);
                pAnaDlg.set_RefLineValue(global::STATISTICA.RefLinePos.RefLinePos_X2, Parameters.Specifications.X2NumUpDown);
            }

            pAnaDlg.GraphStyle = Parameters.Specifications.UseGraphStyle;
            pAnaDlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // The title text is always assigned, even when the default title is shown.
            pAnaDlg.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                pAnaDlg.Options.DisplayDefaultTitle = true;
            }
            else
            {
                pAnaDlg.Options.DisplayDefaultTitle = false;
            }
            // The footnote text is only assigned when the footnote is switched on.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                pAnaDlg.Options.DisplayDefaultFootnote = true;
                pAnaDlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                pAnaDlg.Options.DisplayDefaultFootnote = false;
            }
            iTemp = Parameters.Specifications.TitleLocationIndex;
            switch (iTemp)
            {
                // Indexes 0 to 3 map in turn to bottom of graphic, bottom of page, top of graphic
                // and top of page.
                case 0: pAnaDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_BottomGraphic;
                    break;
                case 1: pAnaDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_BottomPage;
                    break;
                case 2: pAnaDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_TopGraphic;
                    break;
                case 3: pAnaDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_TopPage;
                    break;
            }

            iTemp = Parameters.Specifications.CaseLabelTypeIndex;
            switch (iTemp)
            {
                case 0: pAnaDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabelType_CaseNumber;
                    break;
                // Only the specific-variable case also passes the stored case-label names,
                // converted into a macro string for this node.
                case 1: pAnaDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabelType_SpecificVariable;
                    pAnaDlg.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: pAnaDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabelType_UnlabeledCases;
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                pAnaDlg.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                pAnaDlg.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                pAnaDlg.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                pAnaDlg.Options.DisplayTextValuesAsAxisValues = false;
            }
            ///Axes specific operations

            switch (Parameters.Specifications.AxisTypesX)
            {
                // The stored ScaleType is handed to the X axis unchanged. A value outside these
                // five cases leaves the axis setting as it was; the Y axis is handled the same way
                // below.
                case global::STATISTICA.ScaleType.ScaleType_Auto:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_XAxis, global::STATISTICA.ScaleType.ScaleType_Auto);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Normal:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_XAxis, global::STATISTICA.ScaleType.ScaleType_Normal);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Logarithmic:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_XAxis, global::STATISTICA.ScaleType.ScaleType_Logarithmic);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Probability:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_XAxis, global::STATISTICA.ScaleType.ScaleType_Probability);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Categorical:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_XAxis, global::STATISTICA.ScaleType.ScaleType_Categorical);
                    break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.ScaleType_Auto:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_YAxis, global::STATISTICA.ScaleType.ScaleType_Auto);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Normal:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_YAxis, global::STATISTICA.ScaleType.ScaleType_Normal);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Logarithmic:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_YAxis, global::STATISTICA.ScaleType.ScaleType_Logarithmic);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Probability:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_YAxis, global::STATISTICA.ScaleType.ScaleType_Probability);
                    break;
                case global::STATISTICA.ScaleType.ScaleType_Categorical:
                    pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_YAxis, global::STATISTICA.ScaleType.ScaleType_Categorical);
                    break;
            }



            // The left and right axes are always set to automatic, whatever the stored settings
            // say.
            pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_LeftAxis, global::STATISTICA.ScaleType.ScaleType_Auto);
            pAnaDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_RightAxis, global::STATISTICA.ScaleType.ScaleType_Auto);


            // Index 0 is Cartesian and index 1 is polar.
            iTemp = Parameters.Specifications.CoordinateSystemIndex;
            switch (iTemp)
            {
                case 0: pAnaDlg.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCoordinate_Cartesian;
                    break;
                case 1: pAnaDlg.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCoordinate_Polar;
                    break;
            }

            // Index 0 gives a vertical plot and index 1 a horizontal one.
            iTemp = Parameters.Specifications.XYAxisPositionIndex;
            switch (iTemp)
            {
                case 0: pAnaDlg.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PlotOrientation_Vertical;
                    break;
                case 1: pAnaDlg.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PlotOrientation_Horizontal;
                    break;
            }

            // Index 0 hides the fit expression, 1 uses the default and 2 uses a user-defined one.
            iTemp = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (iTemp)
            {
                case 0:
                    pAnaDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FitExpressionOption_DoNot;
                    break;
                case 1:
                    pAnaDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FitExpressionOption_Default;
                    break;
                case 2:
                    pAnaDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FitExpressionOption_UserDefined;
                    break;
            }

            // Indexes 0 to 3 give linear, quadratic, cubic and quartic fits.
            iTemp = Parameters.Specifications.PolynomialOrderIndex;
            switch (iTemp)
            {
                case 0:
                    pAnaDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrderType_Linear;
                    break;
                case 1:
                    pAnaDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrderType_Quadratic;
                    break;
                case 2:
                    pAnaDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrderType_Cubic;
                    break;
                case 3:
                    pAnaDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrderType_Quartic;
                    break;
            }

            // Index 0 is base 10 and index 1 is the natural log.
            iTemp = Parameters.Specifications.LogBaseIndex;
            switch (iTemp)
            {
                case 0:
                    pAnaDlg.Options.LogBase = global::STATISTICA.LogOption.LogOption_Base10;
                    break;
                case 1:
                    pAnaDlg.Options.LogBase = global::STATISTICA.LogOption.LogOption_BaseE;
                    break;
            }

            // The index is the reverse of a boolean: 0 shows the progress bar and 1 hides it.
            iTemp = Parameters.Specifications.DisplayProgressBarIndex;
            switch (iTemp)
            {
                case 0:
                    pAnaDlg.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    pAnaDlg.Options.DisplayProgressBar = false;
                    break;
            }

            // When sampling is on, the HistAppxNumCases flag chooses between a case count
            // (HistAppNumCases) and a percentage (HistAppPercentCases). Only the matching size is
            // set.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                pAnaDlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    pAnaDlg.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.MethodOfSubSampling_NumberOfCases;
                    pAnaDlg.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    pAnaDlg.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.MethodOfSubSampling_PercentOfCases;
                    pAnaDlg.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                pAnaDlg.Options.RandomSampling = false;
            }

            // The graphs are added to the results collection, which is the only output of this
            // run.
            pResultsDocs.Add(pAnaDlg.Graphs);
            // KeepAlive keeps the analysis wrapper reachable until its graphs have been added. The
            // forced collection and the wait then finalize unreferenced COM wrappers before the
            // method returns.
            System.GC.KeepAlive(SCclass);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            return;

        }


        #endregion Methods
    }
}
