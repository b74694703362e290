/*
 * Configures and runs a matrix plot analysis as a COM-visible data-miner node. Several handlers
 * answer view-model events. They read the structure of input dataset 1, open the host's dialogs
 * for variables, codes, subsets and case labels, check the histogram boundary input, and write the
 * choices into the specifications of the node's MatrixPlots parameters. Edit shows the node's
 * window on a copy of those parameters and keeps the copy only when the window returns true.
 * ExecuteModelBase turns the stored specifications into properties of a graph matrix analysis,
 * mostly through index-to-enumeration switches, and adds the resulting graphs to the results
 * collection.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using System.Runtime.InteropServices;
using Interopt = STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Graphs;
using STATISTICADataMiner;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using Sta = STATISTICA;
using System.Text.RegularExpressions;
using AlreRen.DataMinerNodes.View;
namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid here and the CLSID string below hold the same value, so the identifier the node
    /// reports matches the one it is registered under. ClassInterfaceType.None means no class
    /// interface is generated, so COM clients reach the node only through its implemented
    /// interfaces.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a428-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class MatrixPlots: GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.IMatrixPlotsModel
    {
        
        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter uses a direct cast, so a
        /// field holding another type throws InvalidCastException instead of giving null.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.MatrixPlots Parameters
        {
           get
           {
                return (AlreRen.DataMinerNodes.ViewModel.MatrixPlots) _Parameters;
           }
           set
           {
                _Parameters = value;
           }
        }
      
        /// <summary>
        /// Each read builds a new default parameters object rather than returning the current one.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.MatrixPlots(); }
        }
        
        /// <summary>
        /// Tells the host to place this node among the analysis nodes.
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        
        public string CLSID { get { return "{c9e2a428-3d45-11d4-9ff4-00c04fa0d540}"; } }
        
        /// <summary>
        /// Lets the user pick the plot variables from input dataset 1 and stores them as strings in
        /// the specifications. The event arguments carry either the specifications themselves or an
        /// object that exposes them through a property named Specifications.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            MatrixPlotsSpec mpModel;

        Type tParametrs = e.Parameters.GetType();

        // IsSubclassOf is false for the base type itself, so an argument whose type is exactly
        // GraphsCommonSpecifications takes the reflection path below.
        if (tParametrs.IsSubclassOf(typeof(GraphsCommonSpecifications)))
        {

            mpModel = (MatrixPlotsSpec)e.Parameters;
        }
        else
        {

            // Reflection reads the specifications from a wrapper whose type is not known here. If
            // the wrapper has no public Specifications property, GetProperty returns null and the
            // GetValue call throws.
            mpModel = (MatrixPlotsSpec)tParametrs.GetProperty("Specifications").GetValue(e.Parameters, null);
        }


            bool bIsFileInput = false;
            // With no input connected there is no structure to choose variables from, so the else
            // branch only reports an error.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet spreadsheet;
                // A read that throws is folded into the null case, so both end with the same error
                // message and no dialog opens.
                try
                {
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr,1, out bIsFileInput);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }
                if (null == spreadsheet)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var varCount = spreadsheet.NumberOfVariables;
                // The selection dialogs need a native owner handle. It comes from the WPF window
                // that contains the sender and is cast to int for the call.
                IntPtr handle = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement)).Handle;
                // The current strings seed the dialog so earlier choices appear preselected. The
                // dialog returns the new selection through the same ref objects.
                var select1 = mpModel.FirstVariableString as object;
                var select2 = mpModel.SecondVariableString as object;

                // Graph types 1 and 3, which ExecuteModelBase maps to grouped and scatterplot
                // matrices, take two lists, one per axis. Every other type takes a single list.
                if (mpModel.GraphTypesIndex == 1 || mpModel.GraphTypesIndex == 3)
                {
                    // The dialog reopens until both lists hold at least one variable, and a false
                    // return leaves the specifications unchanged. Example: picking X variables but
                    // no Y variables shows the dialog again.
                    do
                    {
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_SELECT_MATRIXPLOTSVARS, Resource.ID_XLABEL, 2, 1, varCount, ref select1, Resource.ID_YLABEL, 2, 1, varCount, ref select2))
                        {

                            if (NumberOfVariablesSpecifiedBy(select1) > 0 && NumberOfVariablesSpecifiedBy(select2) > 0)
                                break;
                        }
                        else
                            return;
                    } while (true);

                    // The display is reset, and the new strings stored, only after a selection
                    // with both lists non-empty.
                    mpModel.ResetDisplayOnVariableSelection();
                    mpModel.FirstVariableString = select1 as string;
                    mpModel.SecondVariableString = select2 as string;

                }
                else
                {
                    // Single-list case: the specifications change only when the dialog returns
                    // true, and there is no retry loop.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_MATRIXPLOTSVARS, Resource.ID_VARIABLESVAR, 2, 2, varCount, ref select1))
                    {
                        mpModel.ResetDisplayOnVariableSelection();
                        mpModel.FirstVariableString = select1 as string;
                    }
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        
        /// <summary>
        /// Opens the code selection dialog for the first variable in FirstVariableString and stores
        /// the chosen codes in FirstVariableCode. ExecuteModelBase sends those codes when the codes
        /// interval mode is on.
        /// </summary>
        public void _Parameters__SelectFirstVariableCode(object sender, System.EventArgs e)
        {
            var modelCommonGraph = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)((ViewModelEventArgs)e).Parameters;

            bool bIsFileInput = false;
            DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1,out bIsFileInput);

            // The dialog is seeded from the quick-specification codes, not from
            // Specifications.FirstVariableCode, which is where the result is written.
            string strResults = modelCommonGraph.QuickSpecifications.FirstVariableCode;

            var window = FindParent<Window>(sender as FrameworkElement);

            IntPtr handle = new WindowInteropHelper(window).Handle;


                int[] iDependentVariableIndex;
                try
                {
                    // A missing or empty selection ends in the catch. It shows the resource text
                    // and the exception message on two lines, then returns without opening the
                    // dialog.
                    iDependentVariableIndex = VariablesStringToIntegerArray(modelCommonGraph.Specifications.FirstVariableString);
                    if (iDependentVariableIndex == null || iDependentVariableIndex.Length == 0)
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);

                }
                catch (Exception ex)
                {
                    string s = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ShowErrorMessage(window, s);

                    return;
                }

            // Only the first selected variable is kept, so codes are picked for one variable. If
            // the indexes come back as 4, 7 and 9, the dialog gets just 4.
            iDependentVariableIndex = new[] { iDependentVariableIndex[0] };

                var numberOfDependenVariable = iDependentVariableIndex.Length;

                var flagsOfSelectedvariables = new int[numberOfDependenVariable];
                SupportFunctions.Populate(flagsOfSelectedvariables, 2);
                var numOfCategoriesOfVars = new int[numberOfDependenVariable];
                SupportFunctions.Populate(numOfCategoriesOfVars, 500);

                // When the dialog returns false, the stored codes stay as they were.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)handle, Resource.ID_CATEGORYCODES_TITLE, 0, iDependentVariableIndex, 1, numOfCategoriesOfVars, int.MinValue, int.MaxValue, ref strResults))
                {
                    modelCommonGraph.Specifications.FirstVariableCode = strResults;
                }


        }

        /// <summary>
        /// Edits the multiple-subset conditions. The stored condition text and the input dataset
        /// structure go to the subset editor, and the text that comes back replaces the stored
        /// text.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, System.EventArgs e)
        {
            var modelCommonGraph = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)((ViewModelEventArgs)e).Parameters;

            // The input check matches event_SelectVariables: no source, or a structure that cannot
            // be read, shows an error and changes nothing.
            bool bIsFileInput = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet spreadsheet;
                try
                {
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsFileInput);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }
                if (null == spreadsheet)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The condition starts empty when no conditions exist yet, so the editor opens
                // blank.
                object condition = "";
                if (modelCommonGraph.Specifications.MultipleSubsets != null)
                {
                    condition = modelCommonGraph.Specifications.MultipleSubsets.TextFileString;
                }

                object oSpreadsheet = spreadsheet;
                object oMacroString = "";
                // All three arguments are passed by ref as objects, and only the returned
                // condition is read afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref oSpreadsheet, ref condition, ref oMacroString);
                // A non-empty result is stored, and the holder object is created on first use. A
                // null or empty result removes the holder, so ExecuteModelBase then sends no
                // subset entries.
                if (null != condition && (string)condition != "")
                {
                    if (modelCommonGraph.Specifications.MultipleSubsets == null)
                    {
                        modelCommonGraph.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    }
                    modelCommonGraph.Specifications.MultipleSubsets.TextFileString = (string)condition;

                }
                else
                    modelCommonGraph.Specifications.MultipleSubsets = null;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
       
        /// <summary>
        /// Runs when OK is pressed in the boundary dialog. It validates the input, closes the
        /// dialog with a true result on success, and records a summary of the boundaries. Any
        /// failed check shows a message and returns with the dialog still open and nothing stored.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, System.EventArgs e)
        {
            var modelCommonGraph = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)((ViewModelEventArgs)e).Parameters;

            // Summary for range mode: min 0, interval 5 and max 100 give "0 / 5 / 100". Text mode
            // replaces this value further down.
            string strBoundaries = string.Format("{0} / {1} / {2}", modelCommonGraph.Specifications.BoundaryMin,
                                                                    modelCommonGraph.Specifications.BoundaryInterval,
                                                                    modelCommonGraph.Specifications.BoundaryMax);

            string strTextBoundaries = modelCommonGraph.Specifications.BoundaryText;

            if (modelCommonGraph.Specifications.SpecifyBoundaryRange)
            {
                // Equal minimum and maximum pass; only a minimum above the maximum is rejected.
                if (modelCommonGraph.Specifications.BoundaryMin > modelCommonGraph.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(strTextBoundaries))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Each line break is read as a space, so "1\n2" gives the two values 1 and 2.
                strTextBoundaries = strTextBoundaries.Replace("\n", " ").Replace("\r", " ");
                // Consecutive spaces produce empty tokens, which the loop skips.
                var strNumber = strTextBoundaries.Split(' ');
                double dValuePrev = 0;
                double dValueNew = 0;
                bool bIsFirstValue = true;

                strTextBoundaries = strTextBoundaries.Trim();

                foreach (var s in strNumber)
                {
                    if (!string.IsNullOrEmpty(s))
                    {

                            // The pattern rejects tokens with other characters: "2.5" and "-3"
                            // pass, but "abc" fails. It also lets through tokens such as "." or
                            // "-", so TryParse still runs after it.
                            if (!Regex.IsMatch(s, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$"))
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                                return;
                            }

                            if (!double.TryParse(s, out dValueNew))
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                                return;
                            }

                            // Values must not decrease, but equal neighbours pass. "1 3 2" fails
                            // at 2 because 2 < 3, while "1 3 3" passes. The flag exempts the first
                            // value, so a negative first value such as -5 is not compared with the
                            // initial 0.
                            if (dValueNew < dValuePrev && !bIsFirstValue)
                            {
                                ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                                return;
                            }

                            dValuePrev = dValueNew;
                            bIsFirstValue = false;

                    }
                }
                // In text mode the summary is the trimmed text, with line breaks already turned
                // into spaces.
                strBoundaries = strTextBoundaries;

            }

            // If no window contains the sender, nothing is closed, but the summary is still
            // stored.
            var window = FindParent<Window>(sender as FrameworkElement);
            if (window != null)
             {
                window.DialogResult = true;
                window.Close();
            }
            // The same string fills all three parts of the TextDisplay.
            modelCommonGraph.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(strBoundaries,strBoundaries,strBoundaries);
        }
          
        /// <summary>
        /// Opens the boundary dialog bound to the same parameters object, so edits made there land
        /// directly in the view model being edited.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, System.EventArgs e)
        {
            var modelCommonGraph = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)((ViewModelEventArgs)e).Parameters;

            // The dialog is owned by the window holding the sender, and it is shown modally
            // against the host window handle.
            var view = FindParent<Window>(sender as FrameworkElement);
            var dlgBoundaries = new HistogramBoundary
            {
                DataContext = modelCommonGraph,
                Owner = view
            };

            dlgBoundaries.ShowDialog(HWNDParent, (IModelUnitTesting)this);
        }

        /// <summary>
        /// Lets the user choose the case-label variable and stores its name, not its index, in
        /// CaseLabelVariableList. ExecuteModelBase turns that name back into a macro string when
        /// case labels come from a variable.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            var mpModel = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)((ViewModelEventArgs)e).Parameters;

            bool bIsFileInput = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet spreadsheet;
                try
                {
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsFileInput);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }
                if (null == spreadsheet)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var varCount = spreadsheet.NumberOfVariables;
                var select = mpModel.Specifications.CaseLabelVariableList as object;
                IntPtr handle = new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement)).Handle;

                // The dialog repeats until it returns true with a non-null selection. A false
                // return leaves the list unchanged.
                do
                {
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)handle, 1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref select))
                    {
                        if (null != select)
                            break;
                    }
                    else
                        return;
                } while (true);

                // The selection comes back as an object. It is converted to an int array of
                // variable numbers, which are then mapped to names in the spreadsheet.
                var varnums = SupportFunctions.ConvertToArray<int>(select);
                var numOfVariables = varnums.Length;
                mpModel.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(varnums, spreadsheet, 0);

            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        /// <summary>
        /// Invoked when user requests to change model's parameters. Implementation of IDMNode
        /// </summary>
        /// <param name="bChangesMade">[in,out] True if changes were made, else false</param>
        /// <param name="bOutputDatasetChanged">[in,out] True if output dataset was changed, else false</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The window edits a copy, so cancelling leaves the stored parameters untouched. The
            // copy is passed to WireCommands with this node before the window is shown.
            var tmpModelClone = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)Parameters.CreateCopy();
            tmpModelClone.WireCommands(this);

            var winFunc = new View.MatrixPlots { DataContext = tmpModelClone };

            bool? bDlgResult = winFunc.ShowDialog(HWNDParent, this);

            // Only an explicit true result commits; false, or null when the window was closed,
            // keeps the old parameters. On commit both flags report a change, whether or not any
            // value differs.
            if (bDlgResult.HasValue && bDlgResult.Value)
            {
                // The window's DataContext, the edited copy, becomes the node's parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.MatrixPlots)winFunc.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        
        /// <summary>
        /// Builds the matrix plot for one input. A graph matrix analysis is created on the input
        /// descriptor, its dialog object is filled from the specifications, and its graphs are
        /// added to pResultsDocs. ppOutputData stays null, so the node produces no output dataset.
        /// </summary>
        public override void ExecuteModelBase(Interopt.IDMNodeHelper DataMiner, Interopt.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // A null argument, or one that is not an array, ends the run with no graphs added.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) 
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when the array holds exactly one element. It is read at
            // the lower bound, so non-zero-based arrays also work. With any other length, null is
            // passed to Analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            
            // The analysis's Dialog object is cast to MatrixPlot, and the properties set below on
            // that object configure the plot.
            var analysisObject = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.STA_LIB_ANALYSIS_GRAPH_MATRIX, inputDescriptor);
            var analysisResult = (MatrixPlot)analysisObject.Dialog;

            string vars;
            // The variable string ends with a space, and for the two-list types the second list
            // follows a bar. Example: "1-3" and "4" give "1-3  | 4 ".
            vars = vars = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            
            if (Parameters.Specifications.GraphTypesIndex == 1 || Parameters.Specifications.GraphTypesIndex == 3)
            {
                vars = string.Format("{0} | {1} ", vars, Parameters.Specifications.SecondVariableString);
            }

            analysisResult.Variables = vars;
            // Case weights and selection conditions are applied to the analysis object before its
            // options are set, and both receive the UsePreviousVariableSelection flag.
            CaseWeight(analysisObject, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysisObject, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            var iType = Parameters.Specifications.GraphTypesIndex;
            // Each index switch maps a dialog choice to an enumeration value; an index not listed
            // leaves the analysis's own setting in place. Here 0 to 3 map to raw data, grouped,
            // correlation and scatterplot.
            switch (iType)
            {
                case 0:
                    analysisResult.GraphType = TypeOfMatrix.tmRawData;
                    break;
                case 1:
                    analysisResult.GraphType = TypeOfMatrix.tmGrouped;
                    break;
                case 2:
                    analysisResult.GraphType = TypeOfMatrix.tmCorrelation;
                    break;
                case 3:
                    analysisResult.GraphType = TypeOfMatrix.tmScatterplot;
                    break;
            }

            // Fit indexes 0 to 9 each select one fit type, in the order of the cases below.
            iType = Parameters.Specifications.FitTypeIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.FitType = TypeOfFit.ftPlain;
                    break;
                case 1:
                    analysisResult.FitType = TypeOfFit.ftLinear;
                    break;
                case 2:
                    analysisResult.FitType = TypeOfFit.ftLog;
                    break;
                case 3:
                    analysisResult.FitType = TypeOfFit.ftPolynomial;
                    break;
                case 4:
                    analysisResult.FitType = TypeOfFit.ftPotential;
                    break;
                case 5:
                    analysisResult.FitType = TypeOfFit.ftQuadratic;
                    break;
                case 6:
                    analysisResult.FitType = TypeOfFit.ftExponential;
                    break;
                case 7:
                    analysisResult.FitType = TypeOfFit.ftSpline;
                    break;
                case 8:
                    analysisResult.FitType = TypeOfFit.ftMovingAverage;
                    break;
                case 9:
                    analysisResult.FitType = TypeOfFit.ftOrder3Spline;
                    break;
            }
            
            if (Parameters.Specifications.DisplayHistogram)
            {
                analysisResult.MatrixDisplay = TypeOfMatrixDisplay.tmdHistogram;
            }
            else
            {
                //tmdScatterplot represents when the histogram is OFF in node, and it is the default 
                //when histograms are not selected.                 
                analysisResult.MatrixDisplay = TypeOfMatrixDisplay.tmdScatterplot;
            }

            if (Parameters.Specifications.Pairwise)
            {
                analysisResult.MissingDataDeletion = MatrixPlotStyle.mpsPairwise;
            }
            else
            {
                //mpsCasewise is the default value when pairwise is not selected
                analysisResult.MissingDataDeletion = MatrixPlotStyle.mpsCasewise;
            }


            // R-squared is requested only for fit types 0 and 1, plain and linear; for other fits
            // the flag has no effect. A false flag is not sent explicitly, here or for the two
            // flags below.
            if (Parameters.Specifications.FitTypeIndex == 0 || Parameters.Specifications.FitTypeIndex == 1)
            {
                if (Parameters.Specifications.RSquare)
                {
                    analysisResult.DisplayRSquare = true;
                }
            }

            if (Parameters.Specifications.CorrAndP)
            {
                analysisResult.DisplayCorrelationAndP = true;
            }

            if (Parameters.Specifications.RegressionFitEq)
            {
                analysisResult.DisplayRegressionEquation = true;
            }

          
            // Histogram interval settings apply only when histograms are on. Otherwise the else
            // branch sets the middle-point, jitter and raw-data options instead.
            if (Parameters.Specifications.DisplayHistogram)
            {
                analysisResult.Intervals.EnableCategory = true;

                if (Parameters.Specifications.CommonScales)
                {
                    analysisResult.IntervalCommonScale = true;
                }
                // The interval flags are checked one after another, and each overwrites
                // CategoryType. If several are true, the last one checked, codes, wins.
                if (Parameters.Specifications.IntervalsIntegerMode)
                {
                    analysisResult.Intervals.CategoryType = TypeOfCategory.tcIntervalIntegers;

                    if (Parameters.Specifications.IntervalAuto)
                    {
                        analysisResult.Intervals.AutoCategory = true;
                    }
                    else
                    {
                        analysisResult.Intervals.AutoCategory = false;
                    }
                }

                if (Parameters.Specifications.IntervalsUniqueValues)
                {
                    analysisResult.Intervals.CategoryType = TypeOfCategory.tcIntervalUnique;

                    // Sort order works the same way: the last true flag among unsorted, ascending
                    // and descending decides.
                    if (Parameters.Specifications.QuickUnsorted)
                    {
                        analysisResult.Intervals.CatUniqueSort = CatUniqueSortOrder.csoUnsorted;
                    }
                    if (Parameters.Specifications.QuickAsc)
                    {
                        analysisResult.Intervals.CatUniqueSort = CatUniqueSortOrder.csoSortAscending;
                    }
                    if (Parameters.Specifications.QuickDesc)
                    {
                        analysisResult.Intervals.CatUniqueSort = CatUniqueSortOrder.csoSortDescending;
                    }
                }

                if (Parameters.Specifications.IntervalsCategories)
                {
                    analysisResult.Intervals.CategoryType = TypeOfCategory.tcIntervalCategories;
                    analysisResult.Intervals.Categories = Parameters.Specifications.CategoriesNumUpDown;
                }

                if (Parameters.Specifications.IntervalsBoundaries)
                {
                    analysisResult.Intervals.CategoryType = TypeOfCategory.tcIntervalBoundaries;

                    if (Parameters.Specifications.SpecifyBoundaryRange)
                    {
                        double dMin = Parameters.Specifications.BoundaryMin;
                        double dInterval = Parameters.Specifications.BoundaryInterval;
                        double dMax = Parameters.Specifications.BoundaryMax;

                        // Range boundaries are sent as "min/interval/max" without spaces, so 0, 5
                        // and 100 give "0/5/100". In text mode the boundary text is sent as
                        // entered.
                        string strBoundary = string.Format("{0}/{1}/{2}", dMin, dInterval, dMax);
                        analysisResult.Intervals.Boundary = strBoundary;
                        
                    }
                    else
                    {
                        analysisResult.Intervals.Boundary = Parameters.Specifications.BoundaryText;
                    }

                    // Index 0 selects include-lowest, and any other index selects include-highest.
                    if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                    {
                        analysisResult.Intervals.BoundaryDefinition = TypeBoundaryDef.bmdIncludeLowest;
                    }
                    else 
                    {
                        analysisResult.Intervals.BoundaryDefinition = TypeBoundaryDef.bmdIncludeHighest;
                    }
                }

                if (Parameters.Specifications.IntervalsCodes)
                {
                    analysisResult.Intervals.CategoryType = TypeOfCategory.tcIntervalCodes;
                    // The codes picked in the code selection dialog for the first variable are
                    // sent here.
                    analysisResult.Intervals.Codes = Parameters.Specifications.FirstVariableCode;

                }
                if (Parameters.Specifications.MultipleSubsetSelectionOn)
                {
                    analysisResult.EnableMultipleSubsets = true;

                    // Multiple subsets are enabled even when no conditions are stored. Entries are
                    // sent only when both MultipleSubsets and its Conditions exist.
                    if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        foreach (var sel in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Condition entries send their condition text, and case-number entries
                            // send their case-number text, each together with its type. Entries of
                            // any other type send nothing.
                            if (sel.Type == TypeOfSubset.tsCondition || sel.Type == TypeOfSubset.tsConditionIF)
                            {
                                analysisResult.set_MultipleSubsetsType(i, sel.Type);
                                analysisResult.set_MultipleSubsets(i, sel.ConditionInPlainString);
                            }
                            else if (sel.Type == TypeOfSubset.tsCaseNumber || sel.Type == TypeOfSubset.tsCaseNumberIF)
                            {
                                analysisResult.set_MultipleSubsetsType(i, sel.Type);
                                analysisResult.set_MultipleSubsets(i, sel.CaseNumberInPlainString);
                            }

                            // The index advances for every entry, including unsent ones, so each
                            // sent entry keeps its array position. For types condition, other and
                            // case number, slots 0 and 2 are filled.
                            i++;
                        }

    
                    }
                    
                }
            }

            else
            {
                // Index 0 selects the mean and any other index the median. The style below follows
                // the same 0-or-else rule.
                if (Parameters.Specifications.ColumnValueIndex == 0)
                {
                    analysisResult.MiddlePointValue = MidPoint.mpMean;
                }
                else
                {
                    analysisResult.MiddlePointValue = MidPoint.mpMedian;
                }

                if (Parameters.Specifications.ColumnStyleIndex == 0)
                {
                    analysisResult.MiddlePointStyle = MidPointStyle.mpBox;
                }
                else
                {
                    analysisResult.MiddlePointStyle = MidPointStyle.mpLines;
                }

                iType = Parameters.Specifications.JitterIndex;
                switch (iType)
                {
                    case 0:
                        analysisResult.Jitter = BoxJitterOption.bjoDefault;
                        break;
                    case 1:
                        analysisResult.Jitter = BoxJitterOption.bjoNormal;
                        break;
                    case 2:
                        analysisResult.Jitter = BoxJitterOption.bjoUniform;
                        break;
                }
             
                // The jitter width is sent whichever jitter option was chosen.
                analysisResult.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;

                if (Parameters.Specifications.DisplayRawData)
                {
                    analysisResult.ShowRawData = true;
                }
                else
                {
                    analysisResult.ShowRawData = false;
                }

                if (Parameters.Specifications.PooledVariance)
                {
                    analysisResult.MiddlePointPooledVariance = true;
                }
                else
                {
                    analysisResult.MiddlePointPooledVariance = false;
                }
            }

            // From here on, the options apply whether or not histograms are on.
            analysisResult.GraphStyle = Parameters.Specifications.UseGraphStyle;
            analysisResult.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            analysisResult.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                analysisResult.Options.DisplayDefaultTitle = true;
            }
            else
            {
                analysisResult.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is sent only when the footnote is on.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                analysisResult.Options.DisplayDefaultFootnote = true;
                analysisResult.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                analysisResult.Options.DisplayDefaultFootnote = false;
            }

            iType = Parameters.Specifications.TitleLocationIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.TitlePosition = PositionOfTitle.toLeft;
                    break;
                case 1:
                    analysisResult.Options.TitlePosition = PositionOfTitle.toRight;
                    break;
                case 2:
                    analysisResult.Options.TitlePosition = PositionOfTitle.toCenter;
                    break;
                case 3:
                    analysisResult.Options.TitlePosition = PositionOfTitle.toMultipleighbored;
                    break;
            }


            // Index 0 labels cases by number, 1 by a variable and 2 not at all.
            iType = Parameters.Specifications.CaseLabelTypeIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.DisplayCaseLabels = CaseLabelType.clcCaseNumbers;
                    break;
                case 1:
                    analysisResult.Options.DisplayCaseLabels = CaseLabelType.clcVariable;
                    // Only when labels come from a variable is the stored variable name converted
                    // back to a macro string for the analysis.
                    analysisResult.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    analysisResult.Options.DisplayCaseLabels = CaseLabelType.clcNone;
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                analysisResult.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                analysisResult.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                analysisResult.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                analysisResult.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Only the five listed scale types are forwarded for the X axis; any other value
            // leaves the axis type as the analysis has it. The Y switch below follows the same
            // rule.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.stCenterZero:
                    analysisResult.Options.set_AxisType(ScaleAxis.siX, ScaleType.stCenterZero);
                    break;
                case ScaleType.stRange:
                    analysisResult.Options.set_AxisType(ScaleAxis.siX, ScaleType.stRange);
                    break;
                case ScaleType.stLogScale:
                    analysisResult.Options.set_AxisType(ScaleAxis.siX, ScaleType.stLogScale);
                    break;
                case ScaleType.stPercentageOfRange:
                    analysisResult.Options.set_AxisType(ScaleAxis.siX, ScaleType.stPercentageOfRange);
                    break;
                case ScaleType.stPercent:
                    analysisResult.Options.set_AxisType(ScaleAxis.siX, ScaleType.stPercent);
                    break;
            }


            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.stCenterZero:
                    analysisResult.Options.set_AxisType(ScaleAxis.siY, ScaleType.stCenterZero);
                    break;
                case ScaleType.stRange:
                    analysisResult.Options.set_AxisType(ScaleAxis.siY, ScaleType.stRange);
                    break;
                case ScaleType.stLogScale:
                    analysisResult.Options.set_AxisType(ScaleAxis.siY, ScaleType.stLogScale);
                    break;
                case ScaleType.stPercentageOfRange:
                    analysisResult.Options.set_AxisType(ScaleAxis.siY, ScaleType.stPercentageOfRange);
                    break;
                case ScaleType.stPercent:
                    analysisResult.Options.set_AxisType(ScaleAxis.siY, ScaleType.stPercent);
                    break;
            }

            
            // The Z and D axes are always set to center-zero, whatever the specifications hold.
            analysisResult.Options.set_AxisType(ScaleAxis.siZ, ScaleType.stCenterZero);
            analysisResult.Options.set_AxisType(ScaleAxis.siD, ScaleType.stCenterZero);

            iType = Parameters.Specifications.CoordinateSystemIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.CoordinateSystem = PlotCoordinate.pcCartesian;
                    break;
                case 1:
                    analysisResult.Options.CoordinateSystem = PlotCoordinate.pcPolar;
                    break;
            }


            iType = Parameters.Specifications.XYAxisPositionIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.XYAxisPosition = PlotOrientation.poVertical;
                    break;
                case 1:
                    analysisResult.Options.XYAxisPosition = PlotOrientation.poHorizontal;
                    break;
            }

            iType = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.DisplayFitExpressionInTitle = FitExpressionOption.fexBestFit;
                    break;
                case 1:
                    analysisResult.Options.DisplayFitExpressionInTitle = FitExpressionOption.fexOptimalPolynomial;
                    break;
                case 2:
                    analysisResult.Options.DisplayFitExpressionInTitle = FitExpressionOption.fexNone;
                    break;
            }

            iType = Parameters.Specifications.PolynomialOrderIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.PolynomialOrder = PolynomialOrderType.otAuto;
                    break;
                case 1:
                    analysisResult.Options.PolynomialOrder = PolynomialOrderType.otOrder3;
                    break;
                case 2:
                    analysisResult.Options.PolynomialOrder = PolynomialOrderType.otOrder4;
                    break;
                case 3:
                    analysisResult.Options.PolynomialOrder = PolynomialOrderType.otOrder5;
                    break;
            }

            iType = Parameters.Specifications.LogBaseIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.LogBase = LogOption.loe;
                    break;
                case 1:
                    analysisResult.Options.LogBase = LogOption.lo10;
                    break;
            }

            // Index 0 shows the progress bar and 1 hides it; other values leave it unchanged.
            iType = Parameters.Specifications.DisplayProgressBarIndex;
            switch (iType)
            {
                case 0:
                    analysisResult.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    analysisResult.Options.DisplayProgressBar = false;
                    break;
            }

            // Sampling uses either an approximate number of cases or a percentage of cases, chosen
            // by HistAppxNumCases. The size value for the other method is not sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                analysisResult.Options.RandomSampling = true;

                if (Parameters.Specifications.HistAppxNumCases)
                {
                    analysisResult.Options.RandomSamplingMethod = MethodOfSubSampling.msmK_Cases;
                    analysisResult.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    analysisResult.Options.RandomSamplingMethod = MethodOfSubSampling.msmPerc_Cases;
                    analysisResult.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
            analysisResult.Options.RandomSampling = false;
            }

            // The graphs are added to the results before the analysis object is released for
            // collection.
            pResultsDocs.Add(analysisResult.Graphs);
                // KeepAlive keeps the analysis object reachable up to this point. The forced
                // collection and the wait then run the finalizers of objects no longer referenced,
                // before the method returns.
                GC.KeepAlive(analysisObject);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                
        }
    }
}
