/*
 * Defines a data-miner graph node that turns saved settings into a two-variable scatterplot with
 * per-point images. Edit shows a WPF dialog bound to a copy of the node's parameters. While that
 * dialog is open, the event handlers here write the user's choices into the copy: X, Y and weight
 * variables, image files, case names and a case-label variable. ExecuteModelBase then reads the
 * stored Parameters and copies them one by one onto the host's 2D scatterplot analysis dialog. It
 * adds that analysis's graphs to the results collection and returns no output dataset.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using STATISTICA;
using SolteNor;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using IModel = AlreRen.DataMinerNodes.ViewModel.IModel;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Exposed to COM with no generated class interface. The host reaches the node through IDMNode
    /// and the GUID given here.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a4de-3d45-11d4-9ff4-00c04fa0d540")]
    public class ScatterImagePlots2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode,
        IScatterImagePlots2DModel
    {
        #region properties

        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter casts on every read, so it
        /// throws InvalidCastException if _Parameters holds any other view-model type.
        /// </summary>
        private ViewModel.ScatterImagePlots2D Parameters
        {
            get => (ViewModel.ScatterImagePlots2D) _Parameters;
            set => _Parameters = value;
        }

        /// <summary>
        /// Builds a fresh, unshared view-model on every access; callers that need the same instance
        /// must keep the reference.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.ScatterImagePlots2D();

        /// <summary>
        /// Places the node among analysis nodes rather than data-source nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// Returns the same GUID as the class's Guid attribute, wrapped in braces; the two values
        /// must stay equal.
        /// </summary>
        public string CLSID => "{c9e2a4de-3d45-11d4-9ff4-00c04fa0d540}";

        #endregion

        #region Commands

        /// <summary>
        /// Opens the host's variable picker for the X, Y and weight lists and stores the chosen
        /// lists back into the specification, only after a successful pick.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The event may carry the specification itself or a wrapper object that exposes it
            // through a property named "Specifications". The runtime type decides which path is
            // taken.
            var type = e.Parameters.GetType();
            ScatterImagePlots2DSpec parameters;
            // A type derived from GraphsCommonSpecifications is cast straight to
            // ScatterImagePlots2DSpec. Any other type is read through reflection, so it must
            // expose a public "Specifications" property holding that spec.
            if (type.IsSubclassOf(typeof(GraphsCommonSpecifications)))
                parameters = (ScatterImagePlots2DSpec) e.Parameters;
            else
                parameters = (ScatterImagePlots2DSpec)
                    type.GetProperty("Specifications").GetValue(e.Parameters, null);

            var fHaveHandle = false;

            // Without any input data source there is nothing to pick from, so the user only sees
            // the spreadsheet-structure error.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet thisSheet;
                try
                {
                    // Any exception while reading the first input's structure is turned into a
                    // null sheet. That null sheet then takes the same error path as a missing
                    // structure.
                    thisSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out fHaveHandle);
                }
                catch (Exception)
                {
                    thisSheet = null;
                }

                if (thisSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var varCount = thisSheet.NumberOfVariables;

                // The sender must be a FrameworkElement inside a WPF Window; that window's native
                // handle becomes the owner of the picker.
                var dialog = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender));
                // Boxed into object because the picker takes each list by ref and may replace it
                // with the user's new selection.
                object StartNames = parameters.FirstVariableString;
                object ToNames = parameters.SecondVariableString;
                object GroupNames = parameters.ThirdVariableString;

                // The picker is shown again until both the X and the Y list name at least one
                // variable. The weight list may stay empty. Cancelling returns at once and leaves
                // the specification unchanged.
                do
                {
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int) dialog.Handle,
                        FLAGFOR_VARIABLE_DIALOG, true, null,
                        Resource.ID_SELECT_SCATTERIMAGEPLOTS2DVARS,
                        Resource.ID_XLABEL, 2, 1, 1, ref StartNames,
                        Resource.ID_YLABEL, 2, 1, 1, ref ToNames,
                        Resource.ID_WEIGHTVARS, 2, 0, 1, ref GroupNames))
                        return;
                } while (NumberOfVariablesSpecifiedBy(StartNames) <= 0 || NumberOfVariablesSpecifiedBy(ToNames) <= 0);

                // The display reset runs only after a confirmed pick, and before the new lists are
                // stored.
                parameters.ResetDisplayOnVariableSelection();

                // The "as string" cast stores null if the picker hands back something other than a
                // string.
                parameters.FirstVariableString = StartNames as string;
                parameters.SecondVariableString = ToNames as string;
                parameters.ThirdVariableString = GroupNames as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Lets the user browse for an image file; the chosen path is stored in
        /// Specifications.FilePath.
        /// </summary>
        public void _Parameters__AddChangeImageFile(object sender, EventArgs e)
        {
            var parameters = (ViewModel.ScatterImagePlots2D) ((ViewModelEventArgs) e).Parameters;
            var dialogBox = new OpenFileDialog();
            dialogBox.DefaultExt = ".bmp";
            dialogBox.Filter = "Image files (*.wmf; *.bmp; *.png; *.jpg)|*.wmf; *.bmp; *.png; *.jpg";
            // An index of -1 means no row is selected in the image list. In that case the dialog
            // opens with its default folder and no preset file name.
            if (parameters.Specifications.GroupingIndexSelected != -1)
            {
                // The selected row's stored image path is used both as the starting folder and as
                // the preset file name.
                dialogBox.InitialDirectory =
                    parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected]
                        .ImageFileName;

                dialogBox.FileName =
                    parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected]
                        .ImageFileName;
            }

            // OpenFileDialog.ShowDialog returns a nullable bool, so only an explicit true (OK)
            // stores the path. Cancel leaves FilePath as it was.
            var result = dialogBox.ShowDialog();
            if (result == true)
            {
                parameters.Specifications.FilePath = dialogBox.FileName;
            }
        }

        /// <summary>
        /// Clears the image of the selected row; with no row selected (-1) it does nothing.
        /// </summary>
        public void _Parameters__RemoveImageFile(object sender, EventArgs e)
        {
            var parameters = (ViewModel.ScatterImagePlots2D) ((ViewModelEventArgs) e).Parameters;
            if (parameters.Specifications.GroupingIndexSelected == -1) return;
            // An empty string is what ExecuteModelBase treats as "no image", so that row is
            // skipped when images are sent to the analysis.
            parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected].ImageFileName =
                "";
        }

        /// <summary>
        /// Replaces the contents of the caller's list with every case name of the first input
        /// spreadsheet, in case order.
        /// </summary>
        public void _Parameters__AddCases(System.Collections.Generic.List<string> thisList)
        {
            var thisSheet = GetInputSpreadsheet(1);
            // If the spreadsheet cannot be obtained, the list is not cleared and keeps its old
            // entries.
            if (thisSheet != null)
            {
                thisList.Clear();
                // Case indexes are 1-based. With NumberOfCases = 3, names 1, 2 and 3 are added;
                // with zero cases the list ends up empty.
                for (var d = 1; d <= thisSheet.NumberOfCases; d++)
                    thisList.Add(thisSheet.get_CaseName(d));
            }
        }

        /// <summary>
        /// Lets the user pick the variable whose values label the points. The pick is stored as
        /// variable names, not indexes.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            var parameters = (ViewModel.ScatterImagePlots2D) ((ViewModelEventArgs) e).Parameters;
            var fHaveHandle = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet thisSheet;
                try
                {
                    // Uses the same structure lookup and error handling as event_SelectVariables,
                    // so both pickers see the same failure behaviour.
                    thisSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out fHaveHandle);
                }
                catch (Exception)
                {
                    thisSheet = null;
                }

                if (thisSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var varCount = thisSheet.NumberOfVariables;
                object temp = parameters.Specifications.CaseLabelVariableList;
                var dialog = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender));
                // The picker repeats until it returns a non-null selection. Cancelling returns
                // without touching CaseLabelVariableList.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int) dialog.Handle,
                        1, null,
                        Resource.ID_SELECTVARIABLES,
                        Resource.ID_SELECTVARIABLES,
                        1, 0, 1, ref temp))
                        return;
                } while (temp == null);

                // The picker returns variable indexes. They are converted to an int array and then
                // to names against the current sheet before being stored.
                var selected = SupportFunctions.ConvertToArray<int>(temp);
                var dim2Sel = selected.Length;
                parameters.Specifications.CaseLabelVariableList =
                    VariableIndexesToVariableNames(selected, thisSheet, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        #endregion

        #region Model Implementation

        /// <summary>
        /// Shows the node's settings dialog on a copy of Parameters. Both out flags stay false
        /// unless the user confirms with OK.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Working on a copy means Cancel discards every change the dialog and its handlers
            // made.
            var spec = (ViewModel.ScatterImagePlots2D) Parameters.CreateCopy();
            // Commands must be wired before the dialog is shown, so buttons in the view call this
            // model's handlers.
            spec.WireCommands(this);
            var dlg = new View.ScatterImagePlots2D();
            dlg.DataContext = spec;

            // ShowDialog returns a nullable bool; a null or false result is treated the same as
            // Cancel.
            var dlgResult = dlg.ShowDialog(HWNDParent, this);
            if (dlgResult.HasValue && dlgResult.Value)
            {
                // On OK the edited copy becomes the node's parameters. Any later run then rebuilds
                // the graph, so both flags are set.
                Parameters = (ViewModel.ScatterImagePlots2D) dlg.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds the scatterplot by writing every stored setting onto the host analysis dialog. It
        /// then adds the graphs to pResultsDocs and produces no output dataset.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
            STATISTICADataMiner.DataMinerNode pThisNode,
            object inputDescriptorArray, StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Input that is null or not an array causes a silent return with no graphs and a null
            // output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) return;

            InputDescriptor inputDescriptor = null;
            // Only a single-element array yields a descriptor, read at the array's own lower
            // bound. With zero or several inputs the analysis is created with a null descriptor.
            if (((Array) inputDescriptorArray).Length == 1)
                inputDescriptor = (InputDescriptor) ((Array) inputDescriptorArray).GetValue(((Array) inputDescriptorArray)
                    .GetLowerBound(0));


            var thisAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.SCATTERPLOT_2D, inputDescriptor);
            var dlg = (Scatterplots2D) thisAnalysis.Dialog;

            // The three variable lists are joined with " | " and end with a space. For example
            // "1", "2" and "3" give "1 | 2 | 3 ". A null weight list turns into an empty slot.
            var x = $"{Parameters.Specifications.FirstVariableString} | {Parameters.Specifications.SecondVariableString} | {Parameters.Specifications.ThirdVariableString} ";
            dlg.Variables = x;
            SelectionConditions(thisAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions,
                Parameters.Specifications.UsePreviousVariableSelection);

            if (Parameters.Specifications.ShowPointWithImage == true)
                dlg.ShowPointWithImage = true;
            else
                dlg.ShowPointWithImage = false;

            // Only index 0 (hide all images) and index 1 (show all images) are accepted; any other
            // index throws.
            switch (Parameters.Specifications.ImageUsageIndex)
            {
                case 0:
                    dlg.ImageUsage = TypeOfImageUsage.tiu_HideAll;
                    break;
                case 1:
                    dlg.ImageUsage = TypeOfImageUsage.tiu_ShowAll;
                    break;
                default:
                    throw new Exception();
            }

            // The index i advances for every item, including null or imageless ones. Each image
            // setting therefore goes to the slot that matches the item's position in
            // ItemCollection.
            var i = 0;
            foreach (var elem in Parameters.Specifications.ItemCollection)
            {
                if (elem != null)
                    if (elem.ImageFileName != "" && elem.ImageFileName != null)
                    {
                        dlg.set_ImageFileName(i, elem.ImageFileName);
                        // Each image must carry one of the three update modes; any other value
                        // throws and stops the run.
                        switch (elem.ImageUpdate)
                        {
                            case ImageUpdate.iu_WhenPointChanges:
                                dlg.set_ImageUpdate(i, TypeOfImageUpdate.tiu_WhenPointChanges);
                                break;
                            case ImageUpdate.iu_WhenPointIsSelectedOnly:
                                dlg.set_ImageUpdate(i, TypeOfImageUpdate.tiu_WhenPointIsSelectedOnly);
                                break;
                            case ImageUpdate.iu_WhenPointIsHoveredOver:
                                dlg.set_ImageUpdate(i, TypeOfImageUpdate.tiu_WhenPointIsHoveredOver);
                                break;
                            default:
                                throw new Exception();
                        }

                        if (elem.TransparentBackground == true)
                            dlg.set_ImageTransparentBackground(i, true);
                        else
                            dlg.set_ImageTransparentBackground(i, false);

                        // Common size takes precedence over native size. When neither flag is set,
                        // the option is marked invalid but the explicit sizes are still sent.
                        if (elem.UseCommonSize)
                        {
                            dlg.set_ImageSizeOption(i, TypeOfImageSize.tis_CommonSize);
                            // Stored sizes are multiplied by 20 before they are sent, so a stored
                            // 5 is passed as 100.
                            dlg.set_ImageHorizontalSize(i, elem.ImageHorizontalSize * 20);
                            dlg.set_ImageVerticalSize(i, elem.ImageVerticalSize * 20);
                        }
                        else if (elem.UseNativeSize)
                        {
                            dlg.set_ImageSizeOption(i, TypeOfImageSize.tis_NativeSize);
                        }
                        else
                        {
                            dlg.set_ImageSizeOption(i, TypeOfImageSize.tis_Invalid);
                            dlg.set_ImageHorizontalSize(i, elem.ImageHorizontalSize * 20);
                            dlg.set_ImageVerticalSize(i, elem.ImageVerticalSize * 20);
                        }
                    }

                i++;
            }

            if (Parameters.Specifications.HistOverlaid == true)
                dlg.OverlaidCat = true;
            else
                dlg.OverlaidCat = false;

            dlg.GraphStyle = Parameters.Specifications.UseGraphStyle;
            dlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // Sets up the first categorization. The category type is chosen by the first true
            // flag, checked in this order: intervals, unique values, a category count, boundaries,
            // codes, subsets.
            if (Parameters.Specifications.HistXCatOn == true)
            {
                //-----------category one------------
                dlg.CategoryOne.EnableCategory = true;
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    // The selected variable names are turned into the analysis's variable-string
                    // form, with a trailing space.
                    var categoricalX =
                        $"{VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode)} ";
                    dlg.CategoryOne.Variable = categoricalX;
                }

                if (Parameters.Specifications.HistXCatIntMode == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Intervals;
                    if (Parameters.Specifications.HistXCatAuto == true)
                        dlg.CategoryOne.AutoCategory = true;
                    else
                        dlg.CategoryOne.AutoCategory = false;
                }
                else if (Parameters.Specifications.HistXCatUnique == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Unique;
                    // For unique values the sort order is taken from the first set flag among
                    // unsorted, ascending and descending. If none is set, the dialog's current
                    // order is kept.
                    if (Parameters.Specifications.HistXCatUnsorted)
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cus_Unsorted;
                    else if (Parameters.Specifications.HistXCatAsc)
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cus_Ascending;
                    else if (Parameters.Specifications.HistXCatDesc)
                        dlg.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cus_Descending;
                }
                else if (Parameters.Specifications.HistXCatCategories == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Categories;
                    dlg.CategoryOne.set_Categories(Parameters.Specifications.HistNumXCatCategories);
                }
                else if (Parameters.Specifications.HistXCatBoundaries == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Boundaries;
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        // With a boundary range the string has the form "min / interval / max",
                        // for example "0 / 10 / 100". Otherwise the free-text boundary list is
                        // used as entered.
                        var boundary =
                            $"{Parameters.Specifications.XCatBoundaryMin} / {Parameters.Specifications.XCatBoundaryInterval} / {Parameters.Specifications.XCatBoundaryMax}";
                        dlg.CategoryOne.Boundary = boundary;
                    }
                    else
                    {
                        dlg.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }

                    // Index 0 counts a value equal to a boundary in the lower category (max
                    // included, min excluded). Every other index counts it in the upper category.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                        dlg.CategoryOne.BoundaryDefinition = TypeBoundaryDef.tbd_IncludeMaxAndExcludeMin;
                    else
                        dlg.CategoryOne.BoundaryDefinition = TypeBoundaryDef.tbd_ExcludeMaxAndIncludeMin;
                }
                else if (Parameters.Specifications.HistXCatCodes == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Codes;
                    // The first category takes its codes from FifthVariableCode; the second
                    // category uses SixthVariableCode.
                    dlg.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets == true)
                {
                    dlg.CategoryOne.CategoryType = TypeOfCategory.tc_Subsets;
                    // Subsets are sent only when the subset object and its Conditions exist;
                    // otherwise no subset entries are written.
                    if (Parameters.Specifications.XCatMultipleSubsets != null &&
                        Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        // p advances for every array element, even one whose type matches neither
                        // pair. Each entry therefore keeps its position in the array.
                        var p = 0;
                        foreach (var elem in Parameters.Specifications.XCatMultipleSubsets
                            .MultipleSubsetConditionsArray)
                        {
                            // Condition-type entries send their condition text; case-number
                            // entries send their case-number text.
                            if (elem.Type == TypeOfSubset.tos_SubsetConditions ||
                                elem.Type == TypeOfSubset.tos_ExclusionConditions)
                            {
                                dlg.CategoryOne.set_MultipleSubsetsType(p, elem.Type);
                                dlg.CategoryOne.set_MultipleSubsets(p, elem.ConditionInPlainString);
                            }
                            else if (elem.Type == TypeOfSubset.tos_SubsetCaseNumbers ||
                                     elem.Type == TypeOfSubset.tos_ExcludeCaseNumbers)
                            {
                                dlg.CategoryOne.set_MultipleSubsetsType(p, elem.Type);
                                dlg.CategoryOne.set_MultipleSubsets(p, elem.CaseNumberInPlainString);
                            }

                            p++;
                        }
                    }
                }
            }

            // Sets up the second categorization with the same rules and order as the first. When
            // it is off, the category is explicitly disabled.
            if (Parameters.Specifications.HistYCatOn == true)

            {
                //-----------category two------------
                dlg.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    var categoricalY =
                        $"{VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode)} ";
                    dlg.CategoryTwo.Variable = categoricalY;
                }


                if (Parameters.Specifications.HistYCatIntMode == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Intervals;
                    if (Parameters.Specifications.HistYCatAuto == true)
                        dlg.CategoryTwo.AutoCategory = true;
                    else
                        dlg.CategoryTwo.AutoCategory = false;
                }
                else if (Parameters.Specifications.HistYCatUnique == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Unique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                        dlg.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cus_Unsorted;
                    else if (Parameters.Specifications.HistYCatAsc)
                        dlg.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cus_Ascending;
                    else if (Parameters.Specifications.HistYCatDesc)
                        dlg.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cus_Descending;
                }
                else if (Parameters.Specifications.HistYCatCategories == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Categories;
                    dlg.CategoryTwo.set_Categories(Parameters.Specifications.HistNumYCatCategories);
                }
                else if (Parameters.Specifications.HistYCatBoundaries == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Boundaries;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        var boundary =
                            $"{Parameters.Specifications.YCatBoundaryMin} / {Parameters.Specifications.YCatBoundaryInterval} / {Parameters.Specifications.YCatBoundaryMax}";
                        dlg.CategoryTwo.Boundary = boundary;
                    }
                    else
                    {
                        dlg.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }

                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                        dlg.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.tbd_IncludeMaxAndExcludeMin;
                    else
                        dlg.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.tbd_ExcludeMaxAndIncludeMin;
                }
                else if (Parameters.Specifications.HistYCatCodes == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Codes;
                    dlg.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets == true)
                {
                    dlg.CategoryTwo.CategoryType = TypeOfCategory.tc_Subsets;
                    if (Parameters.Specifications.YCatMultipleSubsets != null &&
                        Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        var q = 0;
                        foreach (var elem in Parameters.Specifications.YCatMultipleSubsets
                            .MultipleSubsetConditionsArray)
                        {
                            if (elem.Type == TypeOfSubset.tos_SubsetConditions ||
                                elem.Type == TypeOfSubset.tos_ExclusionConditions)
                            {
                                dlg.CategoryTwo.set_MultipleSubsetsType(q, elem.Type);
                                dlg.CategoryTwo.set_MultipleSubsets(q, elem.ConditionInPlainString);
                            }
                            else if (elem.Type == TypeOfSubset.tos_SubsetCaseNumbers ||
                                     elem.Type == TypeOfSubset.tos_ExcludeCaseNumbers)
                            {
                                dlg.CategoryTwo.set_MultipleSubsetsType(q, elem.Type);
                                dlg.CategoryTwo.set_MultipleSubsets(q, elem.CaseNumberInPlainString);
                            }

                            q++;
                        }
                    }
                }
            }
            else
            {
                dlg.CategoryTwo.EnableCategory = false;
            }

            // The custom title is always written; the flag below decides whether the default title
            // is shown.
            dlg.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle == true)
                dlg.Options.DisplayDefaultTitle = true;
            else
                dlg.Options.DisplayDefaultTitle = false;

            // The footnote text is written only when footnotes are on.
            if (Parameters.Specifications.HistDisplayFootnote == true)
            {
                dlg.Options.DisplayDefaultFootnote = true;
                dlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                dlg.Options.DisplayDefaultFootnote = false;
            }

            // Index 0 places the title above the graph, 1 below it, 2 between graph and X axis, 3
            // between graph and Y axis. Any other index leaves the dialog's current position.
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case 0:
                    dlg.Options.TitlePosition = PositionOfTitle.tp_AboveGraph;
                    break;
                case 1:
                    dlg.Options.TitlePosition = PositionOfTitle.tp_BelowGraph;
                    break;
                case 2:
                    dlg.Options.TitlePosition = PositionOfTitle.tp_BetweenGraphAndXAxis;
                    break;
                case 3:
                    dlg.Options.TitlePosition = PositionOfTitle.tp_BetweenGraphAndYAxis;
                    break;
            }

            // Index 1 also needs the case-label variable, which is converted from names to the
            // analysis's variable string. Index 0 shows case numbers and index 2 shows no labels.
            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case 0:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.clt_CaseNumbers;
                    break;
                case 1:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.clt_Variable;
                    dlg.Options.CaseLabelsVariable =
                        VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner,
                            pThisNode);
                    break;
                case 2:
                    dlg.Options.DisplayCaseLabels = CaseLabelType.clt_None;
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels == true)
                dlg.Options.DisplayCaseLabelsOnOff = true;
            else
                dlg.Options.DisplayCaseLabelsOnOff = false;

            if (Parameters.Specifications.HistDisplayTextLabels == true)
                dlg.Options.DisplayTextValuesAsAxisValues = true;
            else
                dlg.Options.DisplayTextValuesAsAxisValues = false;

            // Each stored scale type is passed through unchanged for the X axis. Values outside
            // the five listed cases leave the axis as the dialog had it.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.st_Unscaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_XAxis, ScaleType.st_Unscaled);
                    break;
                case ScaleType.st_LogScaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_XAxis, ScaleType.st_LogScaled);
                    break;
                case ScaleType.st_Scaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_XAxis, ScaleType.st_Scaled);
                    break;
                case ScaleType.st_Categorized:
                    dlg.Options.set_AxisType(ScaleAxis.sa_XAxis, ScaleType.st_Categorized);
                    break;
                case ScaleType.st_ShowAsIs:
                    dlg.Options.set_AxisType(ScaleAxis.sa_XAxis, ScaleType.st_ShowAsIs);
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.st_Unscaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_YAxis, ScaleType.st_Unscaled);
                    break;
                case ScaleType.st_LogScaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_YAxis, ScaleType.st_LogScaled);
                    break;
                case ScaleType.st_Scaled:
                    dlg.Options.set_AxisType(ScaleAxis.sa_YAxis, ScaleType.st_Scaled);
                    break;
                case ScaleType.st_Categorized:
                    dlg.Options.set_AxisType(ScaleAxis.sa_YAxis, ScaleType.st_Categorized);
                    break;
                case ScaleType.st_ShowAsIs:
                    dlg.Options.set_AxisType(ScaleAxis.sa_YAxis, ScaleType.st_ShowAsIs);
                    break;
            }

            //Z-Axis
            dlg.Options.set_AxisType(ScaleAxis.sa_ZAxis, ScaleType.st_Unscaled);

            //4th axes
            dlg.Options.set_AxisType(ScaleAxis.sa_C1Axis, ScaleType.st_Unscaled);

            // Each of the following index switches maps its known indexes to a dialog option. An
            // unknown index leaves that option as the dialog had it.
            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case 0:
                    dlg.Options.CoordinateSystem = PlotCoordinate.tp_Cartesian;
                    break;
                case 1:
                    dlg.Options.CoordinateSystem = PlotCoordinate.tp_Polar;
                    break;
            }

            switch (Parameters.Specifications.XYAxisPosition)
            {
                case PlotOrientation.tp_XYAxisAutomatic:
                    dlg.Options.XYAxisPosition = PlotOrientation.tp_XYAxisAutomatic;
                    break;
                case PlotOrientation.tp_XYAxisSensitiveToOrigin:
                    dlg.Options.XYAxisPosition = PlotOrientation.tp_XYAxisSensitiveToOrigin;
                    break;
            }

            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case 0:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.tfe_None;
                    break;
                case 1:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.tfe_ByParameters;
                    break;
                case 2:
                    dlg.Options.DisplayFitExpressionInTitle = FitExpressionOption.tfe_BilinearCoefficients;
                    break;
            }

            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case 0:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.t_Linear;
                    break;
                case 1:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.t_Quadratic;
                    break;
                case 2:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.t_Cubic;
                    break;
                case 3:
                    dlg.Options.PolynomialOrder = PolynomialOrderType.t_Quartic;
                    break;
            }

            switch (Parameters.Specifications.LogBaseIndex)
            {
                case 0:
                    dlg.Options.LogBase = LogOption.tlog_Log;
                    break;
                case 1:
                    dlg.Options.LogBase = LogOption.tlog_Natural;
                    break;
            }

            // Index 0 turns the progress bar on; every other index turns it off.
            if (Parameters.Specifications.DisplayProgressBarIndex == 0)
                dlg.Options.DisplayProgressBar = true;
            else
                dlg.Options.DisplayProgressBar = false;

            // With sampling on, HistAppxNumCases selects sampling by a number of cases
            // (HistAppNumCases). Otherwise sampling uses a percentage of cases
            // (HistAppPercentCases).
            if (Parameters.Specifications.HistSamplingEnable == true)
            {
                dlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.mss_Cases;
                    dlg.Options.RandomSamplingSubsetSize =
                        Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dlg.Options.RandomSamplingMethod = MethodOfSubSampling.mss_Percent;
                    dlg.Options.RandomSamplingSubsetPercent =
                        Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                dlg.Options.RandomSampling = false;
            }

            // The graphs are handed to the results collection before the analysis reference is
            // released.
            pResultsDocs.Add(dlg.Graphs);

            // Keeps the analysis reachable until this point. The forced collection and finalizer
            // wait then finalize unreachable objects before the method returns.
            GC.KeepAlive(thisAnalysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
