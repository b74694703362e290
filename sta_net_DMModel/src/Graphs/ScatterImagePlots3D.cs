/*
 * Configures and runs a three-dimensional scatter image plot as a COM-visible data-miner node.
 * Edit shows a WPF dialog bound to a copy of the node's parameters, and stores that copy only when
 * the dialog is accepted. While the dialog is open, the handler methods take the view model from
 * their event arguments and update it: variable lists, per-group image files and case labels.
 * ExecuteModelBase later reads Parameters.Specifications and creates an image-plot analysis on the
 * single input descriptor. It copies every option onto the analysis's XYZPlot3D dialog object and
 * adds the resulting graphs to the results collection, so it depends on whatever Edit last stored
 * in Parameters.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
// the view model's All, NotAll, SelectedMarker, read as update all, only if blank, none (not confirmed)
using ImageUpdate = SolteNor.ImageUpdate;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The GUID here must match the string returned by CLSID, which is the same value wrapped in
    /// braces; COM registration and the data miner both identify the node by it.
    /// </summary>
    [Guid("c9e2a4ea-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterImagePlots3D : GraphsModelBase,
                                        ViewModel.IModelUnitTesting,
                                        STATISTICADataMiner.IDMNode,
                                        ViewModel.Nodes.Graphs.IScatterImagePlots3DModel
    {
        // Input the case names are read from; 1 as in ScatterImagePlots2D.
        private enum UserCode { ClientCode = 1 }

        /// <summary>
        /// Parameters moves the base Parameters type 
        /// </summary>
        private new ViewModel.ScatterImagePlots3D Parameters
        {
            get
            {
                // The stored base field is downcast on every read, so anything other than a
                // ViewModel.ScatterImagePlots3D in _Parameters raises InvalidCastException here
                // rather than when it was stored.
                return (ViewModel.ScatterImagePlots3D)_Parameters;
            }
            // Writes to the shared base field, so the instance accepted in Edit is the one
            // ExecuteModelBase reads on the next run.
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default view model on every read; callers that need a single instance must
        /// keep the one they got.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.ScatterImagePlots3D(); }
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                // Places the node among analysis nodes, which also suits it producing graphs but
                // no output dataset (ppOutputData stays null in ExecuteModelBase).
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        public string CLSID
        {
            get
            {
                // Must stay identical to the Guid attribute on the class, with braces added.
                return "{c9e2a4ea-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Handles the variable-selection button. It accepts either the specification object itself
        /// or an outer parameters object that carries it, and it only writes new variable strings
        /// after a confirmed dialog.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type theType = e.Parameters.GetType();
            ViewModel.ScatterImagePlots3DSpec tempSpecifications;
            // A type that derives from GraphsCommonSpecifications is taken to be the specification
            // itself; IsSubclassOf is false for GraphsCommonSpecifications exactly, so that case
            // would go to the reflection branch.
            if (theType.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                tempSpecifications = (ViewModel.ScatterImagePlots3DSpec)e.Parameters;
            }
            else
            {
                // For an outer parameters object, reflection reads its public Specifications
                // property; a type without such a property makes GetProperty return null and the
                // call throws.
                tempSpecifications = (ViewModel.ScatterImagePlots3DSpec)theType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool came_from_charts = false;
            // Without an input data source, no dialog is shown; the same structure error message
            // appears instead.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet iss;
                try
                {
                    // Input index 1 is the first input, the same index passed to VarSelDialog4
                    // below.
                    iss = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out came_from_charts);
                }
                catch (Exception)
                {	// Starting with Charts 12.1 having charts cause a problem
                    // Any exception while reading the structure is folded into the null case, so
                    // the user sees one message whatever failed.
                    iss = null;
                }
                if (iss == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nvars = iss.NumberOfVariables;

                // sender must be a FrameworkElement inside a WPF Window; its native handle is used
                // as the parent of the native selection dialog.
                IntPtr hParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current strings are boxed into objects so they can seed the dialog and
                // receive its result through the ref parameters.
                object xVars = tempSpecifications.FirstVariableString;
                object yVars = tempSpecifications.SecondVariableString;
                object zVars = tempSpecifications.ThirdVariableString;
                object weightVars = tempSpecifications.FourthVariableString;
                // The dialog is shown again until X, Y and Z each name at least one variable; the
                // weight list may stay empty. Cancelling returns at once and leaves the
                // specification unchanged.
                do
                {
                    if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, hParent.ToInt32(), FLAGFOR_VARIABLE_DIALOG,
                                                    optional: true,
                                                    categoriesSelectionPrompt: null,
                                                    title: Resource.ID_SELECT_SCATTERIMAGEPLOTS2DVARS,
                                                    x_label: Resource.ID_XLABEL,
                                                    x_min: 2,
                                                    x_max: 1,
                                                    x_sel: 1,
                                                    x_select: ref xVars,
                                                    y_label: Resource.ID_YLABEL,
                                                    y_min: 2,
                                                    y_max: 1,
                                                    y_sel: 1,
                                                    y_select: ref yVars,
                                                    cat_label: Resource.ID_ZLABEL,
                                                    cat_min: 2,
                                                    cat_max: 1,
                                                    cat_sel: 1,
                                                    cat_select: ref zVars,
                                                    weight: Resource.ID_WEIGHTVARS,
                                                    weight_cat_min: 2,
                                                    weight_cat_max: 0,
                                                    weight_cat_sel: 1,
                                                    weight_cat_select: ref weightVars))
                        return;
                } while (NumberOfVariablesSpecifiedBy(xVars) <= 0 ||
                            NumberOfVariablesSpecifiedBy(yVars) <= 0 ||
                            NumberOfVariablesSpecifiedBy(zVars) <= 0
                         );

                // Runs only after a confirmed selection, so a cancelled dialog never resets the
                // display settings.
                tempSpecifications.ResetDisplayOnVariableSelection();
                // The "as string" casts give null if the dialog hands back anything other than a
                // string, and that null is stored as it is.
                tempSpecifications.FirstVariableString = xVars as string;
                tempSpecifications.SecondVariableString = yVars as string;
                tempSpecifications.ThirdVariableString = zVars as string;
                tempSpecifications.FourthVariableString = weightVars as string;
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Lets the user pick an image file (wmf, bmp, png or jpg). When a grouping row is
        /// selected, the dialog is pre-filled from that row's current ImageFileName.
        /// </summary>
        public void _Parameters__AddChangeImageFile(object sender, EventArgs e)
        {
            ViewModel.ScatterImagePlots3D parameters = (ViewModel.ScatterImagePlots3D)((ViewModelEventArgs)e).Parameters;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".bmp";
            dialog.Filter = "Image files (*.wmf; *.bmp; *.png; *.jpg)|*.wmf; *.bmp; *.png; *.jpg";
            // GroupingIndexSelected of -1 means no row is selected; the dialog is still shown,
            // only without pre-filled values.
            if (parameters.Specifications.GroupingIndexSelected != -1)
            {
                dialog.InitialDirectory = parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected].ImageFileName;
                dialog.FileName = parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected].ImageFileName; // Default file name
            }
            // Show open file dialog box
            bool? result = dialog.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // The chosen path goes to Specifications.FilePath, not directly to the row's
                // ImageFileName; cancelling or closing the dialog leaves FilePath as it was.
                parameters.Specifications.FilePath = dialog.FileName;
            }
        }

        public void _Parameters__RemoveImageFile(object sender, EventArgs e)
        {
            ViewModel.ScatterImagePlots3D parameters = (ViewModel.ScatterImagePlots3D)((ViewModelEventArgs)e).Parameters;
            // With no selected row (GroupingIndexSelected at -1) there is nothing to clear.
            if (parameters.Specifications.GroupingIndexSelected == -1) return;
            // An empty string is treated in ExecuteModelBase, when GroupingCountIndex is 1, as "no
            // image", so that row's slot is skipped there.
            parameters.Specifications.ItemCollection[parameters.Specifications.GroupingIndexSelected].ImageFileName = "";
        }

        /// <summary>
        /// Lets the user choose the variable whose values label the cases. The result is stored as
        /// variable names, which ExecuteModelBase converts back with VariableNamesToMacroString
        /// when CaseLabelTypeIndex is 1.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.ScatterImagePlots3D parameters = (ViewModel.ScatterImagePlots3D)((ViewModelEventArgs)e).Parameters;
            bool came_from_charts = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet isc;
                try
                {
                    isc = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out came_from_charts);
                }
                catch (Exception)
                {	// Starting with Charts 12.1 having charts cause a problem
                    isc = null;
                }
                if (isc == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nvars = isc.NumberOfVariables;
                // The current list seeds the dialog so the earlier choice appears preselected.
                object selectedVars = parameters.Specifications.CaseLabelVariableList;
                IntPtr hParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The dialog is repeated while it yields no selection; a cancel returns and keeps
                // the old list.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, hParent.ToInt32(),
                                                        (short)1, //Number of variables that can be selected (1 = Choose from all variables 2 = choose n variables.
                                                        null, //optional heading on top of the variable list box
                                                        Resource.ID_SELECTVARIABLES,
                                                        Resource.ID_SELECTVARIABLES,
                                                        1, //minimum number of selected variables
                                                        0, //maximum number of selected variables
                                                        1, //You can only select unused or only used variables {1 = only unused, 2 = only used or 0 = no restriction)
                                                        ref selectedVars))
                        return;
                } while (selectedVars == null);

                // The dialog yields variable indexes; they are converted to an int array and then
                // to names, so the stored list does not depend on column positions.
                int[] temp = SupportFunctions.ConvertToArray<int>(selectedVars);
                int N = temp.Length;
                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(temp, isc, 0);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Fills thisList with the case names of input 1, in order. Case numbers are 1-based, so
        /// three cases give get_CaseName(1), (2) and (3). When no spreadsheet is available, the
        /// list is left as it was, not cleared.
        /// </summary>
        public void _Parameters__AddCases(List<string> thisList)
        {
            InputSpreadsheet iss = GetInputSpreadsheet((int)UserCode.ClientCode);
            if (iss != null)
            {
                thisList.Clear();
                for (int i = 1; i <= iss.NumberOfCases; i++)
                {
                    thisList.Add(iss.get_CaseName(i));
                }
            }
        }


        /// <summary>
        /// Edits a copy, so cancelling the dialog leaves Parameters untouched. On OK both flags are
        /// set, even if the user changed nothing.
        /// </summary>
        protected override void Edit(out bool bChangesMade,
                                      out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            ViewModel.ScatterImagePlots3D tempParams = (ViewModel.ScatterImagePlots3D)Parameters.CreateCopy();
            // The copy is wired to this node before the view is created, so the view's commands
            // reach this node's handlers while the dialog is open.
            tempParams.WireCommands(this);
            View.ScatterImagePlots3D dialog = new View.ScatterImagePlots3D();
            dialog.DataContext = tempParams;
            bool? result = dialog.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value == true)
            {
                // The DataContext is read back after the dialog closes and replaces Parameters,
                // which makes the edited copy the node's live parameters.
                Parameters = (ViewModel.ScatterImagePlots3D)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds and runs the plot from Parameters.Specifications. It writes no output dataset and
        /// returns early, adding no results, when the input is not an array.
        /// </summary>
        unsafe public override void  ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
                               STATISTICADataMiner.DataMinerNode pThisNode,
                               object inputDescriptorArray,
                               global::STATISTICA.StaDocCollection pResultsDocs,
                               out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null; // no output

            // A one-dimensional array such as object[] has System.Array as its base type; any
            // other argument ends the run before an analysis is created.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;

            InputDescriptor descriptor = null;
            // A descriptor is taken only when exactly one input is connected, read at the array's
            // lower bound; with two or more inputs, descriptor stays null and null is passed to
            // the analysis.
            if (((Array)inputDescriptorArray).Length == 1) // looking at first dataset only
                descriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // Create analysis object
            Analysis obj = pThisNode.Application.Analysis(
                                        AnalysisIdentifier.atImagePlot3DGraphs,
                                        descriptor);
            // The analysis dialog is cast to XYZPlot3D, which exposes the image, category and
            // option settings set below.
            XYZPlot3D dialog = (XYZPlot3D)obj.Dialog;

            // The four lists are joined with " | " and end in a space; x "A", y "B", z "C", weight
            // "D" give "A | B | C | D ". An empty weight still leaves its separator.
            string VariablesString = String.Format("{0} | {1} | {2} | {3} ",
                                                    Parameters.Specifications.FirstVariableString,
                                                    Parameters.Specifications.SecondVariableString,
                                                    Parameters.Specifications.ThirdVariableString,
                                                    Parameters.Specifications.FourthVariableString
                                                );
            dialog.Variables = VariablesString;

            // Selection conditions are applied after the variables are set and before the other
            // options, using the node's stored conditions and the previous-selection flag.
            SelectionConditions(obj, DataMiner, pThisNode, descriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            if (Parameters.Specifications.ShowPointWithImage)
                dialog.ShowPointWithImage = true;
            else
                dialog.ShowPointWithImage = false;

            // Choose option images usage for all groupings
            switch (Parameters.Specifications.ImageUsageIndex)
            {
                // Index 0 draws images by marker and 1 uses a specific image; any other index
                // throws and aborts the run.
                case 0:
                    dialog.ImageUsage = TypeOfImageUsage.kByMarker;
                    break;
                case 1:
                    dialog.ImageUsage = TypeOfImageUsage.kSpecificImage;
                    break;
                default:
                    throw new Exception();
            }

            // Add specification of each grouping, if there is no image to be plotted, this will be ignored
            switch (Parameters.Specifications.GroupingCountIndex)
            {
                // With GroupingCountIndex 0, only slot 0 is set, from ItemCollection[0]. Unlike
                // case 1, its file name is passed even when empty.
                case 0:
                    int _index_Null = 0;
                    if (Parameters.Specifications.ItemCollection[0] != null)
                    {
                        dialog.set_ImageFileName(_index_Null, Parameters.Specifications.ItemCollection[0].ImageFileName);
                        // Maps the view-model update choice to the analysis enum; an unknown value
                        // throws.
                        switch (Parameters.Specifications.ItemCollection[0].ImageUpdate)
                        {
                            case ImageUpdate.NotAll:
                                dialog.set_ImageUpdate(_index_Null, TypeOfImageUpdate.kAutomaticIfBlank);
                                break;
                            case ImageUpdate.All:
                                dialog.set_ImageUpdate(_index_Null, TypeOfImageUpdate.kAutomatic);
                                break;
                            case ImageUpdate.SelectedMarker:
                                dialog.set_ImageUpdate(_index_Null, TypeOfImageUpdate.kNoAutomatic);
                                break;
                            default:
                                throw new Exception();
                        }
                        if (Parameters.Specifications.ItemCollection[0].TransparentBackground)
                        {
                            dialog.set_ImageTransparentBackground(_index_Null, true);
                        }
                        else
                        {
                            dialog.set_ImageTransparentBackground(_index_Null, false);
                        }
                        // UseCommonSize is tested first, so it wins when both size flags are set.
                        // Native size sends no dimensions, while common and variable sizes both
                        // send the item's horizontal and vertical size.
                        if (Parameters.Specifications.ItemCollection[0].UseCommonSize)
                        {
                            dialog.set_ImageSizeOption(_index_Null, TypeOfImageSize.kCommonSize);
                            dialog.set_ImageHorizontalSize(_index_Null, Parameters.Specifications.ItemCollection[0].ImageHorizontalSize);
                            dialog.set_ImageVerticalSize(_index_Null, Parameters.Specifications.ItemCollection[0].ImageVerticalSize);
                        }
                        else if (Parameters.Specifications.ItemCollection[0].UseNativeSize)
                            dialog.set_ImageSizeOption(_index_Null, TypeOfImageSize.kNativeSize);
                        else
                        {
                            dialog.set_ImageSizeOption(_index_Null, TypeOfImageSize.kVariableSize);
                            dialog.set_ImageHorizontalSize(_index_Null, Parameters.Specifications.ItemCollection[0].ImageHorizontalSize);
                            dialog.set_ImageVerticalSize(_index_Null, Parameters.Specifications.ItemCollection[0].ImageVerticalSize);
                        }
                    }
                    break;
                // With GroupingCountIndex 1, every item is visited in order. Null items and items
                // without a file name are skipped, while the slot index still advances.
                case 1:
                    int _index_Two = 0;
                    foreach (DistributionsScatterImagePlots3D item in Parameters.Specifications.ItemCollection)
                    {
                        if (item != null)
                        {
                            if ((item.ImageFileName != "") && (item.ImageFileName != null))
                            {
                                dialog.set_ImageFileName(_index_Two, item.ImageFileName);
                                switch (item.ImageUpdate)
                                {
                                    case ImageUpdate.NotAll:
                                        dialog.set_ImageUpdate(_index_Two, TypeOfImageUpdate.kAutomaticIfBlank);
                                        break;
                                    case ImageUpdate.All:
                                        dialog.set_ImageUpdate(_index_Two, TypeOfImageUpdate.kAutomatic);
                                        break;
                                    case ImageUpdate.SelectedMarker:
                                        dialog.set_ImageUpdate(_index_Two, TypeOfImageUpdate.kNoAutomatic);
                                        break;
                                    default:
                                        throw new Exception();
                                }
                                if (item.TransparentBackground)
                                {
                                    dialog.set_ImageTransparentBackground(_index_Two, true);
                                }
                                else
                                {
                                    dialog.set_ImageTransparentBackground(_index_Two, false);
                                }
                                if (item.UseCommonSize)
                                {
                                    dialog.set_ImageSizeOption(_index_Two, TypeOfImageSize.kCommonSize);
                                    dialog.set_ImageHorizontalSize(_index_Two, item.ImageHorizontalSize);
                                    dialog.set_ImageVerticalSize(_index_Two, item.ImageVerticalSize);
                                }
                                else if (item.UseNativeSize)
                                    dialog.set_ImageSizeOption(_index_Two, TypeOfImageSize.kNativeSize);
                                else
                                {
                                    dialog.set_ImageSizeOption(_index_Two, TypeOfImageSize.kVariableSize);
                                    dialog.set_ImageHorizontalSize(_index_Two, item.ImageHorizontalSize);
                                    dialog.set_ImageVerticalSize(_index_Two, item.ImageVerticalSize);
                                }
                            }
                        }
                        // Advancing for skipped items too keeps slot numbers equal to collection
                        // positions: items [a, "", c] set slots 0 and 2 and leave slot 1 as it
                        // was.
                        _index_Two++;
                    }
                    break;
                // Any other grouping count throws, as the image-usage switch does.
                default:
                    throw new Exception();
            }


            if (Parameters.Specifications.HistOverlaid)
                dialog.OverlaidCat = true;
            else
                dialog.OverlaidCat = false;
            // Graph and document styles are copied as they are, with no check.
            dialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            dialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // X categorisation applies only when HistXCatOn is true. When it is false, CategoryOne
            // is left as the analysis created it; CategoryTwo below has an explicit else that
            // disables it.
            if (Parameters.Specifications.HistXCatOn)
            {
                dialog.CategoryOne.EnableCategory = true;
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    // The variable names become a macro string followed by a space, the same
                    // trailing-space form as the main variable string.
                    string VariableString = String.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    dialog.CategoryOne.Variable = VariableString;
                }
                // The mode flags are tested in a fixed order: integer, unique, categories,
                // boundaries, codes, subsets. The first true one wins, and if none is true,
                // CategoryType is not set.
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kInteger;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        dialog.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        dialog.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kUnique;
                    // If none of the three sort flags is true, CatUniqueSort keeps its current
                    // value.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kUnsorted;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kAscending;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.kDescending;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kInCategories;
                    dialog.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kInBoundaries;
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        // A boundary range is sent as "min / interval / max"; min 0, interval 5
                        // and max 20 give "0 / 5 / 20". Otherwise the free text is sent.
                        string BoundaryString = String.Format("{0} / {1} / {2}",
                                                                Parameters.Specifications.XCatBoundaryMin,
                                                                Parameters.Specifications.XCatBoundaryInterval,
                                                                Parameters.Specifications.XCatBoundaryMax
                                                                );
                        dialog.CategoryOne.Boundary = BoundaryString;
                    }
                    else
                    {
                        dialog.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }

                    // Only index 0 gives exclusive boundaries; every other index gives inclusive
                    // ones.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kExclusive;
                    }
                    else
                        dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kInclusive;
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kFromCodes;
                    // The X category codes come from FifthVariableCode (the Y side uses
                    // SixthVariableCode).
                    dialog.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    dialog.CategoryOne.CategoryType = TypeOfCategory.kMultipleSubsets;
                    // Subsets are sent only when both the subset object and its Conditions are
                    // non-null; the loop then walks MultipleSubsetConditionsArray.
                    if (Parameters.Specifications.XCatMultipleSubsets != null
                        && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        int idx = 0;
                        foreach (SubsetSelectionCondition item in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if ((item.Type == TypeOfSubset.kConditionsAND) || (item.Type == TypeOfSubset.kConditionsOR))
                            {
                                dialog.CategoryOne.set_MultipleSubsetsType(idx, item.Type);
                                dialog.CategoryOne.set_MultipleSubsets(idx, item.ConditionInPlainString);
                            }
                            else if ((item.Type == TypeOfSubset.kCasesAND) || (item.Type == TypeOfSubset.kCasesOR))
                            {
                                dialog.CategoryOne.set_MultipleSubsetsType(idx, item.Type);
                                dialog.CategoryOne.set_MultipleSubsets(idx, item.CaseNumberInPlainString);
                            }
                            // idx advances for every condition, including types that are neither
                            // condition nor case based. Such an entry leaves its slot unset, and
                            // the following ones keep their array positions.
                            idx++;
                        }
                    }
                }
            }


            // Mirrors the X block for CategoryTwo, using the Y flags, SixthVariableCode and
            // YCatMultipleSubsets; it adds the else that turns the category off.
            if (Parameters.Specifications.HistYCatOn)
            {
                dialog.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    string VariableString = String.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    dialog.CategoryTwo.Variable = VariableString;
                }
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kInteger;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        dialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        dialog.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kUnique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kUnsorted;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kAscending;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        dialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.kDescending;
                    }
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kInCategories;
                    dialog.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kInBoundaries;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        string BoundaryString = String.Format("{0} / {1} / {2}",
                                                                Parameters.Specifications.YCatBoundaryMin,
                                                                Parameters.Specifications.YCatBoundaryInterval,
                                                                Parameters.Specifications.YCatBoundaryMax
                                                                );
                        dialog.CategoryTwo.Boundary = BoundaryString;
                    }
                    else
                    {
                        dialog.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }

                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kExclusive;
                    }
                    else
                        dialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kInclusive;
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kFromCodes;
                    dialog.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    dialog.CategoryTwo.CategoryType = TypeOfCategory.kMultipleSubsets;
                    if (Parameters.Specifications.YCatMultipleSubsets != null
                        && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int idx = 0;
                        foreach (SubsetSelectionCondition item in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if ((item.Type == TypeOfSubset.kConditionsAND) || (item.Type == TypeOfSubset.kConditionsOR))
                            {
                                dialog.CategoryTwo.set_MultipleSubsetsType(idx, item.Type);
                                dialog.CategoryTwo.set_MultipleSubsets(idx, item.ConditionInPlainString);
                            }
                            else if ((item.Type == TypeOfSubset.kCasesAND) || (item.Type == TypeOfSubset.kCasesOR))
                            {
                                dialog.CategoryTwo.set_MultipleSubsetsType(idx, item.Type);
                                dialog.CategoryTwo.set_MultipleSubsets(idx, item.CaseNumberInPlainString);
                            }
                            idx++;
                        }
                    }
                }
            }
            else
            {
                dialog.CategoryTwo.EnableCategory = false;
            }
            // The title text is always copied; whether the default title is shown is controlled
            // separately below.
            dialog.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                dialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                dialog.Options.DisplayDefaultTitle = false;
            }
            // The footnote text is sent only when the footnote is enabled; otherwise only the flag
            // is cleared.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                dialog.Options.DisplayDefaultFootnote = true;
                dialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                dialog.Options.DisplayDefaultFootnote = false;
            }

            // Title positions 0 to 3 map to left, center, right and overall. An index outside that
            // range leaves the position unchanged rather than throwing, as do the other option
            // switches below.
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case 0:
                    dialog.Options.TitlePosition = PositionOfTitle.kLeftAllignOverPlot;
                    break;
                case 1:
                    dialog.Options.TitlePosition = PositionOfTitle.kCenterAllignOverPlot;
                    break;
                case 2:
                    dialog.Options.TitlePosition = PositionOfTitle.kRightAllignOverPlot;
                    break;
                case 3:
                    dialog.Options.TitlePosition = PositionOfTitle.kOverall;
                    break;
            }

            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case 0:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kOff;
                    break;
                case 1:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kVariable;
                    // Case labels from a variable need the names chosen in
                    // _Parameters__CaseLabelsVariableSelection, turned into a macro string for the
                    // analysis.
                    dialog.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    dialog.Options.DisplayCaseLabels = CaseLabelType.kCasenames;
                    break;
            }
            // This flag is sent in addition to the label type above, so a type can be chosen while
            // the labels are switched off.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                dialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                dialog.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                dialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                dialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each listed X scale type is passed through as it is; a value outside the five cases
            // leaves the axis type unset. The Y switch works the same way.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.None:
                    dialog.Options.set_AxisType(ScaleAxis.kX, ScaleType.None);
                    break;
                case ScaleType.LinearRounded:
                    dialog.Options.set_AxisType(ScaleAxis.kX, ScaleType.LinearRounded);
                    break;
                case ScaleType.Normal:
                    dialog.Options.set_AxisType(ScaleAxis.kX, ScaleType.Normal);
                    break;
                case ScaleType.Logarithmic:
                    dialog.Options.set_AxisType(ScaleAxis.kX, ScaleType.Logarithmic);
                    break;
                case ScaleType.LinearUnrounded:
                    dialog.Options.set_AxisType(ScaleAxis.kX, ScaleType.LinearUnrounded);
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.None:
                    dialog.Options.set_AxisType(ScaleAxis.kY, ScaleType.None);
                    break;
                case ScaleType.LinearRounded:
                    dialog.Options.set_AxisType(ScaleAxis.kY, ScaleType.LinearRounded);
                    break;
                case ScaleType.Normal:
                    dialog.Options.set_AxisType(ScaleAxis.kY, ScaleType.Normal);
                    break;
                case ScaleType.Logarithmic:
                    dialog.Options.set_AxisType(ScaleAxis.kY, ScaleType.Logarithmic);
                    break;
                case ScaleType.LinearUnrounded:
                    dialog.Options.set_AxisType(ScaleAxis.kY, ScaleType.LinearUnrounded);
                    break;
            }

            // The Z and W axes are always set to LinearRounded; the specification has no setting
            // for them.
            dialog.Options.set_AxisType(ScaleAxis.kZ, ScaleType.LinearRounded);
            dialog.Options.set_AxisType(ScaleAxis.kW, ScaleType.LinearRounded);

            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case 0:
                    dialog.Options.CoordinateSystem = PlotCoordinate.kCartesian;
                    break;
                case 1:
                    dialog.Options.CoordinateSystem = PlotCoordinate.kPolar;
                    break;
            }

            switch (Parameters.Specifications.XYAxisPosition)
            {
                case PlotOrientation.Left:
                    dialog.Options.XYAxisPosition = PlotOrientation.Left;
                    break;
                case PlotOrientation.Right:
                    dialog.Options.XYAxisPosition = PlotOrientation.Right;
                    break;
            }

            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case 0:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kNone;
                    break;
                case 1:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kSingle;
                    break;
                case 2:
                    dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.kPerIdentifier;
                    break;
            }

            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case 0:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kLinearFit;
                    break;
                case 1:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kQuadraticFit;
                    break;
                case 2:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kCubicFit;
                    break;
                case 3:
                    dialog.Options.PolynomialOrder = PolynomialOrderType.kQuarticFit;
                    break;
            }

            switch (Parameters.Specifications.LogBaseIndex)
            {
                case 0:
                    dialog.Options.LogBase = LogOption.kBase10;
                    break;
                case 1:
                    dialog.Options.LogBase = LogOption.kNaturalLog;
                    break;
            }

            // Index 0 shows the progress bar; every other index hides it.
            if (Parameters.Specifications.DisplayProgressBarIndex == 0)
            {
                dialog.Options.DisplayProgressBar = true;
            }
            else
            {
                dialog.Options.DisplayProgressBar = false;
            }
            // With sampling on, HistAppxNumCases picks a target case count; otherwise a percentage
            // is sent. Only the value for the chosen method is passed.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                dialog.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    dialog.Options.RandomSamplingMethod = MethodOfSubSampling.kApproximateNumberOfCases;
                    dialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dialog.Options.RandomSamplingMethod = MethodOfSubSampling.kApproximatePercentOfCases;
                    dialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                dialog.Options.RandomSampling = false;
            }

            // The graphs are added to the results collection, which is the node's only result,
            // since ppOutputData was set to null at the start.
            pResultsDocs.Add(dialog.Graphs);

            // clean up unmanaged Dispose()
            GC.KeepAlive(obj);

            // The forced collection and wait for finalizers run after obj has been kept alive past
            // the Add, so the COM wrappers of the analysis are released before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();


        }
    }
}
