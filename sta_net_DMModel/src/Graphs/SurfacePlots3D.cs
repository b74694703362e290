/*
 * Defines a data-mining graph node that lets a user pick X, Y and Z variables plus display options
 * for a 3D surface plot, then builds that plot from the node's input data. The two selection
 * handlers read the input dataset's structure and open variable-selection dialogs parented to the
 * WPF window. They write the chosen names into the specifications object of the view model they
 * receive. Edit runs the node's settings dialog on a copy of Parameters and keeps the copy only
 * when the dialog returns true. ExecuteModelBase then reads Parameters.Specifications, creates the
 * surface-plot analysis, copies each setting onto its dialog object, and adds the resulting graphs
 * to the results collection.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Controls;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>Surface Plots (3D)</summary>
    [ComVisible(true)]
    [Guid("c9e2a3e7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SurfacePlots3D : GraphsModelBase, IModelUnitTesting, IDMNode, ISurfacePlots3DModel
    {
        #region ================== Properties ==================
        /// <summary>
        /// Typed view over the base field _Parameters. The getter casts, so it throws
        /// InvalidCastException if _Parameters holds any other view-model type. The setter stores
        /// whatever it is given without a check.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D Parameters { get => (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D)_Parameters; set => _Parameters = value; }
        /// <summary>
        /// Builds a new, empty view model on every read; nothing is cached.
        /// </summary>
        public override ViewModelMainBase NewParameters { get => new AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D(); }
        public DMNodePlacement Placement { get => DMNodePlacement.scDMPlacementAnalysis; }
        /// <summary>
        /// Same GUID as the Guid attribute on the class, written in braced string form.
        /// </summary>
        public string CLSID { get => "{c9e2a3e7-3d45-11d4-9ff4-00c04fa0d540}"; }
        #endregion

        #region ================== Methods ==================
        /// <summary>
        /// e.Parameters may be the surface-plot specifications object itself or a view model that
        /// exposes it through a property named Specifications; both shapes are handled below.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The runtime type decides which shape arrived.
            System.Type graphType = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.SurfacePlots3DSpec SPECIFICATIONS;
            // IsSubclassOf is false for GraphsCommonSpecifications itself, so only derived types
            // are cast directly. Any other type goes through reflection. If that type has no
            // Specifications property, GetProperty returns null and the call throws
            // NullReferenceException.
            if (graphType.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
                SPECIFICATIONS = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3DSpec)e.Parameters;
            else
                SPECIFICATIONS = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3DSpec)(graphType.GetProperty("Specifications").GetValue(e.Parameters));

            bool getStructErr;
            object varNameObj;
            // With no input data source there is no structure to select from. The else branch
            // reports an error and leaves the specifications unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet STATISTICA_SPREADSHEET;
                // Any exception while reading the structure is folded into the null case, so both
                // failures give the same message.
                try
                {
                    STATISTICA_SPREADSHEET = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out getStructErr);
                }
                catch (Exception)
                {
                    STATISTICA_SPREADSHEET = null;
                }

                // A null structure ends the handler before any dialog opens, so the stored
                // selections are never partly updated.
                if (STATISTICA_SPREADSHEET == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count is passed as the last count argument of the Z slot below.
                int numVars = STATISTICA_SPREADSHEET.NumberOfVariables;
                // The dialog needs a native owner window. The sender must be a FrameworkElement
                // hosted in a Window, or the cast or the handle lookup fails.
                IntPtr PARENTHWND = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current selections seed the dialog, so it opens showing what was chosen
                // before; the refs carry the user's new choices back out.
                varNameObj = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).FirstVariableString;
                object varNameObj2 = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).SecondVariableString;
                object varNameObj3 = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).ThirdVariableString;
                // The dialog reopens until each of the three lists names at least one variable.
                // Cancelling at any point returns with the specifications untouched, because they
                // are only written after the loop.
                do
                {
                    // The last count argument is 1 for the X and Y slots but numVars for the Z
                    // slot, so only the Z limit depends on the dataset's width.
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)PARENTHWND, FLAGFOR_VARIABLE_DIALOG, true, (object)null, Resource.ID_SELECT_SURFACEPLOTS3DVARS, Resource.ID_XLABEL, 2, 1, 1,
                                                      ref varNameObj, Resource.ID_YLABEL, 2, 1, 1, ref varNameObj2, Resource.ID_ZLABEL, 2, 1, numVars, ref varNameObj3))
                        return;
                } while (NumberOfVariablesSpecifiedBy(varNameObj) <= 0 || NumberOfVariablesSpecifiedBy(varNameObj2) <= 0 || NumberOfVariablesSpecifiedBy(varNameObj3) <= 0);

                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).ResetDisplayOnVariableSelection();
                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).FirstVariableString = varNameObj as String;
                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).SecondVariableString = varNameObj2 as String;
                ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)SPECIFICATIONS).ThirdVariableString = varNameObj3 as String;
            }
            else
            {
                // Same message as a failed structure read, so a missing input and an unreadable
                // input look alike to the user.
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Case-label variable picker. e must be a ViewModelEventArgs whose Parameters is the
        /// surface-plot view model. Otherwise the as-cast yields null and reading Parameters
        /// throws.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D PARAMS = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D)(e as ViewModelEventArgs).Parameters;
            // Fills the same input-structure path as event_SelectVariables, including the error
            // path on no input or a failed read.
            bool getStructErr;
            object inVariables;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet STATISTICA_SPREADSHEET;
                try
                {
                    STATISTICA_SPREADSHEET = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out getStructErr);
                }
                catch (Exception)
                {
                    STATISTICA_SPREADSHEET = null;
                }

                if (STATISTICA_SPREADSHEET == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numVars = STATISTICA_SPREADSHEET.NumberOfVariables;
                // The existing case-label list seeds the dialog; a later VarSelDialog1 call
                // replaces it through the ref.
                inVariables = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)PARAMS.Specifications).CaseLabelVariableList;
                IntPtr PARENTHWND = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Loop rule: OK with a null selection reopens the dialog, OK with a selection
                // stores it and exits, and Cancel exits with the list unchanged.
                do
                {
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)(IntPtr)PARENTHWND, 1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref inVariables))
                    {
                        if (inVariables != null)
                        {
                            // The dialog returns variable indexes. They are converted to an int
                            // array, then to names, so the specifications always hold names rather
                            // than positions.
                            int[] inputVarArray = SupportFunctions.ConvertToArray<int>(inVariables);
                            int j = inputVarArray.Length;
                            ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)PARAMS.Specifications).CaseLabelVariableList = VariableIndexesToVariableNames(inputVarArray, STATISTICA_SPREADSHEET, 0);
                            break;
                        }
                    }
                    else
                        break;
                } while (true);
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Both out flags start false, so a cancelled dialog reports no change to the caller.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so a cancel leaves Parameters exactly as it was.
            AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D CLONED = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D)Parameters.CreateCopy();
            // Wires the copy's commands to this model. The selection handlers above then run
            // against the copy's specifications, not the live ones.
            CLONED.WireCommands(this);

            // The dialog binds to the copy through DataContext, and that DataContext is what is
            // read back on OK.
            AlreRen.DataMinerNodes.View.WindowBaseForNode SurfacePlots3Ddlg = new AlreRen.DataMinerNodes.View.SurfacePlots3D();
            SurfacePlots3Ddlg.DataContext = CLONED;

            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance.
            var bDialogResult = SurfacePlots3Ddlg.ShowDialog(HWNDParent, this);

            if (bDialogResult.HasValue && bDialogResult.Value)
            {
                // On OK the edited copy replaces Parameters. Both flags are set true even if the
                // user changed nothing, so the output is always treated as changed after OK.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D)(SurfacePlots3Ddlg.DataContext as AlreRen.DataMinerNodes.ViewModel.SurfacePlots3D);
                bChangesMade = bOutputDatasetChanged = true;
            }

        }

        /// <summary>
        /// Runs the node: builds the analysis, configures it from Parameters, and appends its
        /// graphs to pResultsDocs. ppOutputData is always left null, so this node passes no dataset
        /// downstream.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Only a CLR array is accepted. Null or any other object returns silently with no
            // graph produced.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            Array INPUTS = (Array)inputDescriptorArray;
            InputDescriptor INPUTDESCRIPTOR = null;
            // A descriptor is taken only when exactly one input is present; with zero or several,
            // the analysis is created with a null descriptor. GetLowerBound covers arrays that are
            // not zero-based, as arrays from COM callers can be.
            if (INPUTS.Length == 1)
                INPUTDESCRIPTOR = (InputDescriptor)INPUTS.GetValue(INPUTS.GetLowerBound(0));

            // The analysis is created for the surface-plot identifier, and its dialog object is
            // cast to XYZPlot3D. Every setting below is written to that dialog before the graphs
            // are read.
            Analysis ANALYSIS = pThisNode.Application.Analysis(AnalysisIdentifier.scSurfacePlot3D, INPUTDESCRIPTOR);
            XYZPlot3D DIALOG = (XYZPlot3D)ANALYSIS.Dialog;

            // One specifications object is viewed through three types. It must be a
            // SurfacePlots3DSpec that is also a Specifications and a GraphsCommonSpecifications,
            // or one of these casts throws.
            var VARSPECS = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications;
            var SPECS = (AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications;
            var SURFACESPECS = (AlreRen.DataMinerNodes.ViewModel.SurfacePlots3DSpec)Parameters.Specifications;

            // Builds the variable list with "|" between the X, Y and Z lists. For X = "A", Y =
            // "B", Z = "C" the steps give "A ", then "A  | B ", then "A  | B  | C ".
            string VARIABLES = string.Format("{0} ", VARSPECS.FirstVariableString);
            VARIABLES = string.Format("{0} | {1} ", VARIABLES, VARSPECS.SecondVariableString);
            VARIABLES = string.Format("{0} | {1} ", VARIABLES, VARSPECS.ThirdVariableString);
            DIALOG.Variables = VARIABLES;

            // Case weights and selection conditions are applied to the analysis after the
            // variables are set. Both receive the UsePreviousVariableSelection flag.
            CaseWeight(ANALYSIS, DataMiner, pThisNode, INPUTDESCRIPTOR, Parameters.WeightVariable, VARSPECS.UsePreviousVariableSelection);
            SelectionConditions(ANALYSIS, DataMiner, pThisNode, INPUTDESCRIPTOR, Parameters.SelectionConditions, VARSPECS.UsePreviousVariableSelection);

            // Maps the fit index to a fit type in the order linear, quadratic, least squares,
            // distance weighted, negative exponential weighted, spline. An index outside 0 to 5
            // leaves the dialog's own fit type in place.
            switch (SURFACESPECS.FitTypesIndex)
            {
                case 0: DIALOG.FitType = TypeOf3DXYZFit.scFitLinear; break;
                case 1: DIALOG.FitType = TypeOf3DXYZFit.scFitQuadratic; break;
                case 2: DIALOG.FitType = TypeOf3DXYZFit.scFitLeastSquares; break;
                case 3: DIALOG.FitType = TypeOf3DXYZFit.scFitDistanceWeightedLeastSquares; break;
                case 4: DIALOG.FitType = TypeOf3DXYZFit.scFitNegativeExponentialWeightedLeastSquares; break;
                case 5: DIALOG.FitType = TypeOf3DXYZFit.scFitSpline; break;
            }

            DIALOG.ShowRawDataPoints = SURFACESPECS.ShowRawDataPoints;
            DIALOG.GraphStyle = SPECS.UseGraphStyle;
            DIALOG.DocumentStyle = SPECS.UseDocumentStyle;

            // First categorization (X)
            if (SPECS.HistXCatOn)
            {
                // The category variable is set only when a list exists. A null list enables
                // categorization with no variable assigned.
                DIALOG.CategoryOne.EnableCategory = true;
                if (SPECS.XCategoryVariableList != null)
                    DIALOG.CategoryOne.Variable = string.Format("{0} ", VariableNamesToMacroString(SPECS.XCategoryVariableList, DataMiner, pThisNode));

                // Exactly one category type is applied. The first true flag wins, in the order
                // integer mode, unique values, categories, boundaries, codes, subsets. If none is
                // set, the category type keeps the dialog's value.
                if (SPECS.HistXCatIntMode)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scIntegerMode;
                    DIALOG.CategoryOne.AutoCategory = SPECS.HistXCatAuto;
                }
                else if (SPECS.HistXCatUnique)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scUniqueValues;
                    // If none of the three sort flags is true, the unique-values sort order is
                    // left as the dialog had it.
                    if (SPECS.HistXCatUnsorted)
                        DIALOG.CategoryOne.CatUniqueSort = CatUniqueSortOrder.scUnsorted;
                    else if (SPECS.HistXCatAsc)
                        DIALOG.CategoryOne.CatUniqueSort = CatUniqueSortOrder.scAscending;
                    else if (SPECS.HistXCatDesc)
                        DIALOG.CategoryOne.CatUniqueSort = CatUniqueSortOrder.scDescending;
                }
                else if (SPECS.HistXCatCategories)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scCategories;
                    DIALOG.CategoryOne.Categories = SPECS.HistNumXCatCategories;
                }
                else if (SPECS.HistXCatBoundaries)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scBoundaries;
                    // A range is sent as "min/interval/max"; for example min 0, interval 5, max 20
                    // gives "0/5/20". Otherwise the boundary text is passed through as typed.
                    if (SPECS.XCatSpecifyBoundaryRange)
                        DIALOG.CategoryOne.Boundary = string.Format("{0}/{1}/{2}", SPECS.XCatBoundaryMin, SPECS.XCatBoundaryInterval, SPECS.XCatBoundaryMax);
                    else
                        DIALOG.CategoryOne.Boundary = SPECS.XCatBoundaryText;

                    // Index 0 selects a less-than boundary; every other index, not just 1, selects
                    // less-or-equal.
                    DIALOG.CategoryOne.BoundaryDefinition = SPECS.XCatBoundariesDefinitionIndex == 0 ? TypeBoundaryDef.scBoundaryLessThan : TypeBoundaryDef.scBoundaryLessOrEqual;
                }
                else if (SPECS.HistXCatCodes)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scCodes;
                    // X codes come from FifthVariableCode; the Y block below reads
                    // SixthVariableCode instead.
                    DIALOG.CategoryOne.Codes = VARSPECS.FifthVariableCode;
                }
                else if (SPECS.HistXCatSubsets)
                {
                    DIALOG.CategoryOne.CategoryType = TypeOfCategory.scMultipleSubsets;
                    if (SPECS.XCatMultipleSubsets != null && SPECS.XCatMultipleSubsets.Conditions != null)
                    {
                        // subsetIndex advances for every condition, including those whose type
                        // matches neither branch. A skipped condition leaves its slot unset, and
                        // later conditions keep their positions. For example, IncludeIf, an
                        // unmatched type, then ExcludeCases write slots 0 and 2.
                        int subsetIndex = 0;
                        foreach (AlreRen.DataMinerNodes.ViewModel.SubsetSelectionCondition CONDITION in SPECS.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Condition-based subsets send the condition text.
                            if (CONDITION.Type == TypeOfSubset.scIncludeIf || CONDITION.Type == TypeOfSubset.scExcludeIf)
                            {
                                DIALOG.CategoryOne.set_MultipleSubsetsType(subsetIndex, CONDITION.Type);
                                DIALOG.CategoryOne.set_MultipleSubsets(subsetIndex, CONDITION.ConditionInPlainString);
                            }
                            else if (CONDITION.Type == TypeOfSubset.scIncludeCases || CONDITION.Type == TypeOfSubset.scExcludeCases)
                            {
                                DIALOG.CategoryOne.set_MultipleSubsetsType(subsetIndex, CONDITION.Type);
                                DIALOG.CategoryOne.set_MultipleSubsets(subsetIndex, CONDITION.CaseNumberInPlainString);
                            }
                            subsetIndex++;
                        }
                    }
                }
            }
            else
                DIALOG.CategoryOne.EnableCategory = false;

            // Second categorization (Y)
            if (SPECS.HistYCatOn)
            {
                // Mirrors the X categorization exactly but uses the Y fields and CategoryTwo. A
                // change to one block usually needs the same change in the other.
                DIALOG.CategoryTwo.EnableCategory = true;
                if (SPECS.YCategoryVariableList != null)
                    DIALOG.CategoryTwo.Variable = string.Format("{0} ", VariableNamesToMacroString(SPECS.YCategoryVariableList, DataMiner, pThisNode));

                if (SPECS.HistYCatIntMode)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scIntegerMode;
                    DIALOG.CategoryTwo.AutoCategory = SPECS.HistYCatAuto;
                }
                else if (SPECS.HistYCatUnique)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scUniqueValues;
                    if (SPECS.HistYCatUnsorted)
                        DIALOG.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.scUnsorted;
                    else if (SPECS.HistYCatAsc)
                        DIALOG.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.scAscending;
                    else if (SPECS.HistYCatDesc)
                        DIALOG.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.scDescending;
                }
                else if (SPECS.HistYCatCategories)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scCategories;
                    DIALOG.CategoryTwo.Categories = SPECS.HistNumYCatCategories;
                }
                else if (SPECS.HistYCatBoundaries)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scBoundaries;
                    if (SPECS.YCatSpecifyBoundaryRange)
                        DIALOG.CategoryTwo.Boundary = string.Format("{0}/{1}/{2}", SPECS.YCatBoundaryMin, SPECS.YCatBoundaryInterval, SPECS.YCatBoundaryMax);
                    else
                        DIALOG.CategoryTwo.Boundary = SPECS.YCatBoundaryText;

                    DIALOG.CategoryTwo.BoundaryDefinition = SPECS.YCatBoundariesDefinitionIndex == 0 ? TypeBoundaryDef.scBoundaryLessThan : TypeBoundaryDef.scBoundaryLessOrEqual;
                }
                else if (SPECS.HistYCatCodes)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scCodes;
                    DIALOG.CategoryTwo.Codes = VARSPECS.SixthVariableCode;
                }
                else if (SPECS.HistYCatSubsets)
                {
                    DIALOG.CategoryTwo.CategoryType = TypeOfCategory.scMultipleSubsets;
                    if (SPECS.YCatMultipleSubsets != null && SPECS.YCatMultipleSubsets.Conditions != null)
                    {
                        int subsetIndex = 0;
                        // Same slot rule as the X block: the index advances even for unmatched
                        // condition types.
                        foreach (AlreRen.DataMinerNodes.ViewModel.SubsetSelectionCondition CONDITION in SPECS.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (CONDITION.Type == TypeOfSubset.scIncludeIf || CONDITION.Type == TypeOfSubset.scExcludeIf)
                            {
                                DIALOG.CategoryTwo.set_MultipleSubsetsType(subsetIndex, CONDITION.Type);
                                DIALOG.CategoryTwo.set_MultipleSubsets(subsetIndex, CONDITION.ConditionInPlainString);
                            }
                            else if (CONDITION.Type == TypeOfSubset.scIncludeCases || CONDITION.Type == TypeOfSubset.scExcludeCases)
                            {
                                DIALOG.CategoryTwo.set_MultipleSubsetsType(subsetIndex, CONDITION.Type);
                                DIALOG.CategoryTwo.set_MultipleSubsets(subsetIndex, CONDITION.CaseNumberInPlainString);
                            }
                            subsetIndex++;
                        }
                    }
                }
            }
            else
                DIALOG.CategoryTwo.EnableCategory = false;

            // Titles and footnote
            DIALOG.Options.Title = SPECS.DisplayTitleText;
            // The footnote text is assigned only when the footnote is on. When it is off, only the
            // flag is cleared and any earlier text on the dialog is left alone.
            DIALOG.Options.DisplayDefaultTitle = SPECS.HistDisplayDefaultTitle;
            if (SPECS.HistDisplayFootnote)
            {
                DIALOG.Options.DisplayDefaultFootnote = true;
                DIALOG.Options.Footnote = SPECS.DisplayFootnoteText;
            }
            else
                DIALOG.Options.DisplayDefaultFootnote = false;

            // Index order is top, bottom, left, right. Other values keep the dialog's title
            // position.
            switch (SPECS.TitleLocationIndex)
            {
                case 0: DIALOG.Options.TitlePosition = PositionOfTitle.scTitleTop; break;
                case 1: DIALOG.Options.TitlePosition = PositionOfTitle.scTitleBottom; break;
                case 2: DIALOG.Options.TitlePosition = PositionOfTitle.scTitleLeft; break;
                case 3: DIALOG.Options.TitlePosition = PositionOfTitle.scTitleRight; break;
            }

            // Case labels
            switch (SPECS.CaseLabelTypeIndex)
            {
                // Case numbers need nothing more than the label type.
                case 0:
                    DIALOG.Options.DisplayCaseLabels = CaseLabelType.scCaseLabelCaseNumbers;
                    break;
                case 1:
                    // Only the variable mode converts and sends the case-label list. The other
                    // modes ignore CaseLabelVariableList.
                    DIALOG.Options.DisplayCaseLabels = CaseLabelType.scCaseLabelVariable;
                    DIALOG.Options.CaseLabelsVariable = VariableNamesToMacroString(SPECS.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    // Case names need nothing more than the label type.
                    DIALOG.Options.DisplayCaseLabels = CaseLabelType.scCaseLabelCaseNames;
                    break;
            }
            // The on/off switch is set separately from the label type, so a label type can be
            // stored while labels stay hidden.
            DIALOG.Options.DisplayCaseLabelsOnOff = SPECS.HistDisplayCaseLabels;
            DIALOG.Options.DisplayTextValuesAsAxisValues = SPECS.HistDisplayTextLabels;

            // Axis scaling
            switch (SPECS.AxisTypesX)
            {
                // Only these five scale types are forwarded for X. Any other value leaves the X
                // axis type as the dialog had it.
                case ScaleType.scScaleLinear:
                case ScaleType.scScaleLog:
                case ScaleType.scScaleProbability:
                case ScaleType.scScaleNormalProbability:
                case ScaleType.scScaleCustom:
                    DIALOG.Options.set_AxisType(ScaleAxis.scAxisX, SPECS.AxisTypesX);
                    break;
            }
            // Same filter as the X axis, applied to Y.
            switch (SPECS.AxisTypesY)
            {
                case ScaleType.scScaleLinear:
                case ScaleType.scScaleLog:
                case ScaleType.scScaleProbability:
                case ScaleType.scScaleNormalProbability:
                case ScaleType.scScaleCustom:
                    DIALOG.Options.set_AxisType(ScaleAxis.scAxisY, SPECS.AxisTypesY);
                    break;
            }
            // Z and V axes are always forced to linear, whatever the specifications hold.
            DIALOG.Options.set_AxisType(ScaleAxis.scAxisZ, ScaleType.scScaleLinear);
            DIALOG.Options.set_AxisType(ScaleAxis.scAxisV, ScaleType.scScaleLinear);

            // 0 is Cartesian and 1 is polar; other values keep the dialog's setting. The
            // orientation, fit expression, polynomial order, log base and progress bar switches
            // below follow the same rule.
            switch (SPECS.CoordinateSystemIndex)
            {
                case 0: DIALOG.Options.CoordinateSystem = PlotCoordinate.scCartesian; break;
                case 1: DIALOG.Options.CoordinateSystem = PlotCoordinate.scPolar; break;
            }

            switch (SPECS.XYAxisPositionIndex)
            {
                case 0: DIALOG.Options.XYAxisPosition = PlotOrientation.scXYStandard; break;
                case 1: DIALOG.Options.XYAxisPosition = PlotOrientation.scXYReversed; break;
            }

            switch (SPECS.DisplayFitExpressionInTitleIndex)
            {
                case 0: DIALOG.Options.DisplayFitExpressionInTitle = FitExpressionOption.scFitExpressionNone; break;
                case 1: DIALOG.Options.DisplayFitExpressionInTitle = FitExpressionOption.scFitExpressionTitle; break;
                case 2: DIALOG.Options.DisplayFitExpressionInTitle = FitExpressionOption.scFitExpressionFootnote; break;
            }

            // Index 0 maps to order 2, so the order is the index plus 2, up to order 5 at index 3.
            switch (SPECS.PolynomialOrderIndex)
            {
                case 0: DIALOG.Options.PolynomialOrder = PolynomialOrderType.scOrder2; break;
                case 1: DIALOG.Options.PolynomialOrder = PolynomialOrderType.scOrder3; break;
                case 2: DIALOG.Options.PolynomialOrder = PolynomialOrderType.scOrder4; break;
                case 3: DIALOG.Options.PolynomialOrder = PolynomialOrderType.scOrder5; break;
            }

            switch (SPECS.LogBaseIndex)
            {
                case 0: DIALOG.Options.LogBase = LogOption.scLogBase10; break;
                case 1: DIALOG.Options.LogBase = LogOption.scLogBaseE; break;
            }

            switch (SPECS.DisplayProgressBarIndex)
            {
                // The index is inverted: 0 shows the progress bar and 1 hides it.
                case 0: DIALOG.Options.DisplayProgressBar = true; break;
                case 1: DIALOG.Options.DisplayProgressBar = false; break;
            }

            // Random sampling
            if (SPECS.HistSamplingEnable)
            {
                DIALOG.Options.RandomSampling = true;
                // Sampling takes either an approximate case count or a percentage, never both.
                // Only the chosen method's size field is written.
                if (SPECS.HistAppxNumCases)
                {
                    DIALOG.Options.RandomSamplingMethod = MethodOfSubSampling.scSubSampleApproxNumber;
                    DIALOG.Options.RandomSamplingSubsetSize = SPECS.HistAppNumCases;
                }
                else
                {
                    DIALOG.Options.RandomSamplingMethod = MethodOfSubSampling.scSubSamplePercent;
                    DIALOG.Options.RandomSamplingSubsetPercent = SPECS.HistAppPercentCases;
                }
            }
            else
                DIALOG.Options.RandomSampling = false;

            // Reading Graphs after all settings are written produces the plots, which are added to
            // the caller's result documents.
            pResultsDocs.Add(DIALOG.Graphs);
            // Keeps the analysis object reachable until the graphs have been taken, so its wrapper
            // is not collected while its dialog is still in use.
            GC.KeepAlive(ANALYSIS);
            // Forces a collection and waits for finalizers, so COM wrappers no longer referenced
            // after this run are released before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

    }
}
