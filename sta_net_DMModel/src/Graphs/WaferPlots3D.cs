/*
 * Configures a three-dimensional XYZ graph node: two dialog handlers let the user pick the X, Y
 * and Z variables and a case-label variable from the node's input spreadsheet, Edit shows the
 * settings window on a copy of the stored parameters, and ExecuteModelBase turns the stored
 * specifications into settings on an XYZPlot3D analysis and adds its graphs to the results
 * collection. The handlers and Edit only change the parameter object, and nothing reaches the
 * graph until ExecuteModelBase reads those parameters at run time. Execution sets the variable
 * list first, then weights and selection conditions, then the two category definitions, labels,
 * axes and sampling, and finally hands the graphs over and forces a garbage collection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// ClassInterfaceType.None means COM generates no class interface, so COM callers reach this
    /// object only through the interfaces it implements; the Guid attribute fixes its class
    /// identifier, which CLSID below repeats in braced form.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a3e2-3d45-11d4-9ff4-00c04fa0d540")]
    public class WaferPlots3D : GraphsModelBase, IModelUnitTesting, IDMNode, IWaferPlots3DModel
    {
        #region Properties

        /// <summary>
        /// The parameters/settings for the node.   
        /// </summary>
        private new ViewModel.WaferPlots3D Parameters { get => (ViewModel.WaferPlots3D)_Parameters; set => _Parameters =  value; }

        /// <summary>
        /// A nex node needs new parameters/settings, this is the function by which the node as
        /// an IDMNode is able to access these parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.WaferPlots3D();

        /// <summary>
        /// Determines the menu in which the node will be placed.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// Gives the same value as the class's Guid attribute, wrapped in braces.
        /// </summary>
        public string CLSID => "{c9e2a3e2-3d45-11d4-9ff4-00c04fa0d540}";
        #endregion

        #region Public Methods

        /// <summary>
        /// Required for dialog interaction, if dialog requirements change, this is where they
        /// should be implmented.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The event arguments can carry either the specification object itself or an object
            // that wraps one; the runtime type decides which path extracts the WaferPlots3DSpec.
            var parameterType = e.Parameters.GetType();
            WaferPlots3DSpec wpparameters;
            // IsSubclassOf is true only for strict descendants, so an object whose type is exactly
            // GraphsCommonSpecifications goes to the reflection branch.
            if (parameterType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                wpparameters = (WaferPlots3DSpec)e.Parameters;
            }
            else
            {
                // Reflection reads a public property named Specifications from whatever object was
                // passed, so the wrapper type does not have to be known here; the value is then
                // cast to WaferPlots3DSpec.
                wpparameters =
                    (WaferPlots3DSpec)parameterType.GetProperty("Specifications")
                    .GetValue(e.Parameters, null);
            }
            var propertyChanged = false;

            // With no connected input there is no spreadsheet to pick variables from, so the else
            // branch shows the structure error and leaves the specification unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The same index goes to the structure read and to the selection dialog so both
                // refer to the same input.
                const int index = 1;

                global::STATISTICA.InputSpreadsheet dataset;
                try
                {
                    // Reads the input's variable layout; any exception is treated like a null
                    // result below, so one error message covers both cases.
                    dataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, index,
                        out propertyChanged);
                }
                catch (Exception)
                {
                    dataset = null;
                    /* the error is already known */
                }
                // Returning here leaves the stored variable strings untouched.
                if (dataset == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                    

                // The variable count is handed to the dialog only for the third list.
                var varCount = dataset.NumberOfVariables;

                // The dialog needs a native owner window: the WPF Window that contains the sender
                // is found and its HWND is passed as an int.
                var handle = new WindowInteropHelper(
                    FindParent<Window>(((FrameworkElement)sender)))
                    .Handle;

                // The current strings seed the dialog so it opens with the previous choice; they
                // are held as object because the dialog reads and replaces them by reference.
                object xVarListSelected = wpparameters.FirstVariableString;
                object yVarListSelected = wpparameters.SecondVariableString;
                object zVarListSelected = wpparameters.ThirdVariableString;

                // Declared outside the loop because they are assigned on each dialog pass and the
                // loop decides from them whether to end.
                int nXLength;
                int nYLength;

                // Reopens the dialog until the selection passes the length check; cancelling is
                // the only other way out and returns without touching the specification.
                while (true)
                {
                    // Three labelled lists, one per axis, each with a label resource, numeric
                    // arguments passed as they stand, and a by-reference selection that the dialog
                    // overwrites.
                    var ret = DataMinerHelper.VarSelDialog3(ThisNodePtr, index, (int)handle,
                        FLAGFOR_VARIABLE_DIALOG,
                        true, null,
                        Resource.ID_SELECT_WAFERPLOTS3DVARS,
                        Resource.ID_XLABEL,
                        2,
                        1,
                        1,
                        ref xVarListSelected,
                        Resource.ID_YLABEL,
                        2,
                        1,
                        1,
                        ref yVarListSelected,
                        Resource.ID_ZLABEL,
                        2,
                        1,
                        varCount,
                        ref zVarListSelected
                        );
                    // A false return means the user cancelled, so nothing chosen in this session
                    // is kept.
                    if (ret == false) return;

                    // Each returned value is cast back to string and measured with
                    // NumberOfVariablesSpecifiedBy; a count of zero for X or for Y sends control
                    // back to the top of the loop and reopens the dialog.
                    nXLength = NumberOfVariablesSpecifiedBy((string)xVarListSelected);
                    nYLength = NumberOfVariablesSpecifiedBy((string)yVarListSelected);
                    var nCategLength = NumberOfVariablesSpecifiedBy((string)zVarListSelected);

                    if (nXLength > 0 && nYLength > 0 && nXLength > 0)
                        break;

                }

                // Display settings are reset before the new strings are stored, once per accepted
                // selection rather than once per dialog pass.
                wpparameters.ResetDisplayOnVariableSelection();
                // The as cast stores null if the dialog handed back something other than a string.
                wpparameters.FirstVariableString = xVarListSelected as string;
                wpparameters.SecondVariableString = yVarListSelected as string;
                wpparameters.ThirdVariableString = zVarListSelected as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Case Selection Labels variable slection dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Casts straight to ViewModelEventArgs and to the WaferPlots3D view model; unlike the
            // X/Y/Z handler there is no reflection path, so other argument types throw
            // InvalidCastException.
            var param = (ViewModel.WaferPlots3D)((ViewModelEventArgs)e).Parameters;

            var propertyChanged = false;

            // As in the X/Y/Z handler, a missing input means an error message and no change.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                const int index = 1;

                global::STATISTICA.InputSpreadsheet dataset;
                try
                {
                    // Any failure while reading the structure is folded into the null check that
                    // follows.
                    dataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, index,
                    out propertyChanged);
                }
                catch (Exception)
                {
                    dataset = null;
                    /* the error is already known */
                }

                if (dataset == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                    

                var varCount = dataset.NumberOfVariables;

                // The stored list seeds the dialog and is replaced by reference with the new
                // choice.
                object selectedVariableList =
                    param.Specifications.CaseLabelVariableList;

                var handle = new WindowInteropHelper(
                    FindParent<Window>(((FrameworkElement)sender)))
                    .Handle;
                // Loops until the dialog returns a non-null list or is cancelled; cancelling
                // leaves CaseLabelVariableList as it was.
                while (true)
                {
                    // Single-list dialog using the same input index and owner window as above; its
                    // numeric arguments are passed as they stand.
                    var ret = DataMinerHelper.VarSelDialog1
                    (ThisNodePtr,
                        index,
                        (int)handle,
                        1,
                        null,
                        Resource.ID_SELECTVARIABLES,
                        Resource.ID_SELECTVARIABLES,
                        1,
                        0,
                        1,
                        ref selectedVariableList);

                    if (ret == false)
                        return;

                    if (selectedVariableList != null)
                        break;
                }

                // The dialog's result comes back as an untyped object holding variable indexes; it
                // is converted to an int array before being mapped to names against the dataset
                // read above.
                var selectedVariableIndexArray = SupportFunctions.ConvertToArray<int>(selectedVariableList);
                var selectedVariableListLength = selectedVariableIndexArray.Length;

                // Names rather than indexes are stored, and ExecuteModelBase later turns this list
                // into a macro string when case labels come from a variable.
                param.Specifications.CaseLabelVariableList =
                VariableIndexesToVariableNames(selectedVariableIndexArray, dataset, 0);

                // When the mapping yields no list, FirstVariableCode is cleared together with it.
                if (param.Specifications.CaseLabelVariableList == null)
                    param.Specifications.FirstVariableCode = null;
            }
            else
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Runs the settings dialog; both out flags stay false unless the user accepts, in which
        /// case the node reports changed settings and a changed output dataset.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Works on a copy so a cancelled dialog leaves the stored parameters exactly as they
            // were; this local name hides the inherited field inside the method.
            var _Parameters = (ViewModel.WaferPlots3D)Parameters.CreateCopy();
            // Commands on the copy are wired to this node before the view binds to it.
            _Parameters.WireCommands(this);

            var dialog = new View.WaferPlots3D();
            dialog.DataContext = _Parameters;

            // ShowDialog returns a nullable bool; null and false both count as no change.
            var retChanges = dialog.ShowDialog(HWNDParent, this);
            var changes = retChanges != null && (Boolean)retChanges;

            if (changes)
            {
                // The accepted copy, taken back from the view's DataContext, replaces the stored
                // parameters outright.
                Parameters = (ViewModel.WaferPlots3D)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// This is the body of most every nodes code, it is what makes this a node.
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(
        IDMNodeHelper DataMiner,
        DataMinerNode pThisNode,
        object inputDescriptorArray,
        global::STATISTICA.StaDocCollection pResultsDocs,
        out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The node produces no output dataset; ppOutputData is set once here and not assigned
            // again.
            ppOutputData = null;

            // Returns before any analysis is created when the inputs are missing or not an array,
            // so no graph is added to the results in that case.
            if (inputDescriptorArray == null ||
                inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            // With exactly one input, its element at the array's lower bound becomes the
            // descriptor, which also works for arrays that do not start at zero; with zero or
            // several inputs the descriptor stays null and is passed to the analysis as null.
            global::STATISTICA.InputDescriptor inputDescriptor = null;
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor =
                    (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // Creates the XYZ 3D plot analysis over the chosen input; every setting below goes
            // through its Dialog object.
            var analysis = (global::STATISTICA.Analysis)
                    pThisNode.Application.Analysis(
                global::STATISTICA.AnalysisIdentifier.XYZPlot3D,
                inputDescriptor);

            // The cast gives access to the XYZPlot3D settings for this analysis.
            var graph3d = (global::STATISTICA.XYZPlot3D)analysis.Dialog;            

            // Builds the variable list as X, Y and Z separated by vertical bars; with stored
            // strings A, B and C the three steps give "A ", then "A  | B ", then "A  | B  | C ".
            var xVarStr = string.Format("{0} ",
                               ((ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString);
            var xyVarStr = string.Format("{0} | {1} ", xVarStr,
                               ((ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariableString);
            var xyzVarStr = string.Format("{0} | {1} ", xyVarStr,
                               ((ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).ThirdVariableString);

            // The three lists are assigned together as one string.
            graph3d.Variables = xyzVarStr;

            // Weight and selection conditions are read from the inherited _Parameters field while
            // the rest of the method uses the Parameters property; the property casts that same
            // field, so both see one object.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, _Parameters.WeightVariable,
                Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, _Parameters.SelectionConditions,
                Parameters.Specifications.UsePreviousVariableSelection);

            // ShowRawDataPoints lives on WaferPlots3DSpec, so Specifications is cast to that type
            // here.
            if (((WaferPlots3DSpec)Parameters.Specifications).ShowRawDataPoints)
            {
                graph3d.ShowRawDataPoints = true;
            }
            else
            {
                graph3d.ShowRawDataPoints = false;
            }

            graph3d.GraphStyle = Parameters.Specifications.UseGraphStyle;
            graph3d.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // For Category Definition on X
            if (Parameters.Specifications.HistXCatOn)
            {
                // The X category block runs only when HistXCatOn is set; otherwise the category is
                // disabled below and none of its other settings are touched.
                graph3d.CategoryOne.EnableCategory = true;

                // Variable Name Section
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    // The names become a macro string with a trailing space, like the main
                    // variable list; a null list leaves the analysis's category variable as it
                    // was.
                    var variableStr = string.Format("{0} ", VariableNamesToMacroString(
                        Parameters.Specifications.XCategoryVariableList,
                        DataMiner,
                        pThisNode));
                    graph3d.CategoryOne.Variable = variableStr;
                }

                // Category Section
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    // The mode flags are tested in a fixed order (interval, unique, categories,
                    // boundaries, codes, subsets) and the first one set wins; with none set,
                    // CategoryType keeps its previous value.
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Default;

                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        graph3d.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        graph3d.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Unique;

                    // Unsorted, ascending and descending are tried in that order; if none is set
                    // the sort order is left unchanged.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        graph3d.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Default;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        graph3d.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Asc;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        graph3d.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Desc;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Categories;
                    graph3d.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Boundaries;

                    // A range is sent as min/interval/max, so 0, 5 and 20 give "0/5/20";
                    // interpolation formats the doubles with the current culture, so 0.5 appears
                    // as 0,5 where the comma is the decimal separator.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        double minVal = Parameters.Specifications.XCatBoundaryMin;
                        double incr = Parameters.Specifications.XCatBoundaryInterval;
                        double maxVal = Parameters.Specifications.XCatBoundaryMax;

                        var boundaryStr = $"{minVal}/{incr}/{maxVal}";
                        graph3d.CategoryOne.Boundary = boundaryStr;
                    }
                    else
                    {
                        // Otherwise the user's boundary text is passed through unchanged.
                        graph3d.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }

                    // Index 0 includes the lower bound of each interval; any other index excludes
                    // it.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        graph3d.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryInclLowerBound;
                    }
                    else
                    {
                        graph3d.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryExclLowerBound;
                    }
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Codes;
                    // X category codes come from FifthVariableCode.
                    graph3d.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    graph3d.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Subsets;
                    // The loop runs only when the subset container and its Conditions are both
                    // non-null; it then walks MultipleSubsetConditionsArray.
                    if ((Parameters.Specifications.XCatMultipleSubsets != null) &&
                        (Parameters.Specifications.XCatMultipleSubsets.Conditions != null))
                    {
                        // i follows the position in the source array: it advances for every
                        // element, so an element of another subset type leaves its slot untouched
                        // and later elements keep their positions.
                        int i = 0;
                        foreach (var elem in
                        Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Condition entries send their condition text, case-number entries
                            // their case-number text.
                            if ((elem.Type == global::STATISTICA.TypeOfSubset.ConditionToAccept) ||
                                (elem.Type == global::STATISTICA.TypeOfSubset.ConditionToReject))
                            {
                                graph3d.CategoryOne.MultipleSubsetsType[i] = elem.Type;
                                graph3d.CategoryOne.MultipleSubsets[i] = elem.ConditionInPlainString;
                            }
                            else if ((elem.Type == global::STATISTICA.TypeOfSubset.CaseNumberToAccept) ||
                                (elem.Type == global::STATISTICA.TypeOfSubset.CaseNumberToReject))
                            {
                                graph3d.CategoryOne.MultipleSubsetsType[i] = elem.Type;
                                graph3d.CategoryOne.MultipleSubsets[i] = elem.CaseNumberInPlainString;
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                graph3d.CategoryOne.EnableCategory = false;
            }
            
            // For Category Definition on Y
            if (Parameters.Specifications.HistYCatOn)
            {
                // The Y block applies the same rules as the X block to CategoryTwo, using the Y
                // flags and fields.
                graph3d.CategoryTwo.EnableCategory = true;

                // Variable Name Section
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    var variableStr = string.Format("{0} ", VariableNamesToMacroString(
                        Parameters.Specifications.YCategoryVariableList,
                        DataMiner,
                        pThisNode));
                    graph3d.CategoryTwo.Variable = variableStr;
                }

                // Category Section
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    // Same first-set-wins order of mode flags as for X.
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Default;

                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        graph3d.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        graph3d.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Unique;

                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        graph3d.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Default;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        graph3d.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Asc;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        graph3d.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.Desc;
                    }
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Categories;
                    graph3d.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Boundaries;

                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        double minVal = Parameters.Specifications.YCatBoundaryMin;
                        double incr = Parameters.Specifications.YCatBoundaryInterval;
                        double maxVal = Parameters.Specifications.YCatBoundaryMax;

                        // Same min/interval/max format as for X, so 1, 2 and 9 give "1/2/9".
                        var boundaryStr = $"{minVal}/{incr}/{maxVal}";
                        graph3d.CategoryTwo.Boundary = boundaryStr;
                    }
                    else
                    {
                        graph3d.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }

                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        graph3d.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryInclLowerBound;
                    }
                    else
                    {
                        graph3d.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryExclLowerBound;
                    }
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Codes;
                    // Y category codes come from SixthVariableCode, not from the field the X block
                    // uses.
                    graph3d.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    graph3d.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Subsets;
                    if ((Parameters.Specifications.YCatMultipleSubsets != null) &&
                        (Parameters.Specifications.YCatMultipleSubsets.Conditions != null))
                    {
                        // Same position-keeping counter as for X.
                        int i = 0;
                        foreach (var elem in
                        Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if ((elem.Type == global::STATISTICA.TypeOfSubset.ConditionToAccept) ||
                                (elem.Type == global::STATISTICA.TypeOfSubset.ConditionToReject))
                            {
                                graph3d.CategoryTwo.MultipleSubsetsType[i] = elem.Type;
                                graph3d.CategoryTwo.MultipleSubsets[i] = elem.ConditionInPlainString;
                            }
                            else if ((elem.Type == global::STATISTICA.TypeOfSubset.CaseNumberToAccept) ||
                                (elem.Type == global::STATISTICA.TypeOfSubset.CaseNumberToReject))
                            {
                                graph3d.CategoryTwo.MultipleSubsetsType[i] = elem.Type;
                                graph3d.CategoryTwo.MultipleSubsets[i] = elem.CaseNumberInPlainString;
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                graph3d.CategoryTwo.EnableCategory = false;
            }

            // Label Section

            graph3d.Options.Title = Parameters.Specifications.DisplayTitleText;
            // The title text above is sent regardless of this flag; the flag only chooses whether
            // the default title is shown.
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                graph3d.Options.DisplayDefaultTitle = true;
            }
            else
            {
                graph3d.Options.DisplayDefaultTitle = false;
            }

            // Footnote text is sent only when the footnote is switched on.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                graph3d.Options.DisplayDefaultFootnote = true;
                graph3d.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                graph3d.Options.DisplayDefaultFootnote = false;
            }

            // Index 0 to 3 maps to Both, Normal, Presentation and None; any other index leaves the
            // analysis's existing title position.
            var index = Parameters.Specifications.TitleLocationIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.TitlePosition = global::STATISTICA.PositionOfTitle.Both;
                    break;
                case 1:
                    graph3d.Options.TitlePosition = global::STATISTICA.PositionOfTitle.Normal;
                    break;
                case 2:
                    graph3d.Options.TitlePosition = global::STATISTICA.PositionOfTitle.Presentation;
                    break;
                case 3:
                    graph3d.Options.TitlePosition = global::STATISTICA.PositionOfTitle.None;
                    break;
            }

            // Only index 1 also sets the label variable, converted from the stored names into a
            // macro string; 0 and 2 leave CaseLabelsVariable untouched, and other indexes change
            // nothing.
            index = Parameters.Specifications.CaseLabelTypeIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.Automatic;
                    break;
                case 1:
                    graph3d.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.Variable;
                    graph3d.Options.CaseLabelsVariable = VariableNamesToMacroString(
                        Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    graph3d.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.Numbers;
                    break;
            }

            // Turning labels on or off is set separately from the label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                graph3d.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                graph3d.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                graph3d.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                graph3d.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each case copies the stored ScaleType to the X axis; a value not listed leaves the
            // axis scale unchanged.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case global::STATISTICA.ScaleType.Default:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.XAxis] = global::STATISTICA.ScaleType.Default;
                    break;
                case global::STATISTICA.ScaleType.Logarithmic:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.XAxis] = global::STATISTICA.ScaleType.Logarithmic;
                    break;
                case global::STATISTICA.ScaleType.Probability:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.XAxis] = global::STATISTICA.ScaleType.Probability;
                    break;
                case global::STATISTICA.ScaleType.Reciprocal:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.XAxis] = global::STATISTICA.ScaleType.Reciprocal;
                    break;
                case global::STATISTICA.ScaleType.Logit:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.XAxis] = global::STATISTICA.ScaleType.Logit;
                    break;
            }
            // Same mapping for the Y axis.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.Default:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.YAxis] = global::STATISTICA.ScaleType.Default;
                    break;
                case global::STATISTICA.ScaleType.Logarithmic:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.YAxis] = global::STATISTICA.ScaleType.Logarithmic;
                    break;
                case global::STATISTICA.ScaleType.Probability:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.YAxis] = global::STATISTICA.ScaleType.Probability;
                    break;
                case global::STATISTICA.ScaleType.Reciprocal:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.YAxis] = global::STATISTICA.ScaleType.Reciprocal;
                    break;
                case global::STATISTICA.ScaleType.Logit:
                    graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.YAxis] = global::STATISTICA.ScaleType.Logit;
                    break;
            }

            // Axes three and four are set to the default scale whatever the settings hold.
            graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.AxisThree] = global::STATISTICA.ScaleType.Default;
            graph3d.Options.AxisType[global::STATISTICA.ScaleAxis.AxisFour] = global::STATISTICA.ScaleType.Default;
            // 0 selects Cartesian, 1 Barycentric; other values change nothing.
            index = Parameters.Specifications.CoordinateSystemIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Cartesian;
                    break;
                case 1:
                    graph3d.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Barycentric;
                    break;
            }

            // 0 gives Vertical, 1 Horizontal.
            index = Parameters.Specifications.XYAxisPositionIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.Vertical;
                    break;
                case 1:
                    graph3d.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.Horizontal;
                    break;
            }

            // 0 gives None, 1 Calculated, 2 PositionedInChart.
            index = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.None;
                    break;
                case 1:
                    graph3d.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.Calculated;
                    break;
                case 2:
                    graph3d.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.PositionedInChart;
                    break;
            }

            // Index 0 to 3 selects Linear, Quadratic, Cubic and Qualtric in that order.
            index = Parameters.Specifications.PolynomialOrderIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.Linear;
                    break;
                case 1:
                    graph3d.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.Quadratic;
                    break;
                case 2:
                    graph3d.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.Cubic;
                    break;
                case 3:
                    graph3d.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.Qualtric;
                    break;
            }

            // 0 gives base 10, 1 base e.
            index = Parameters.Specifications.LogBaseIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.LogBase = global::STATISTICA.LogOption.Ten;
                    break;
                case 1:
                    graph3d.Options.LogBase = global::STATISTICA.LogOption.E;
                    break;
            }

            // The index is turned into a flag: 0 shows the progress bar, 1 hides it.
            index = Parameters.Specifications.DisplayProgressBarIndex;
            switch (index)
            {
                case 0:
                    graph3d.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    graph3d.Options.DisplayProgressBar = false;
                    break;
            }

            // With sampling on, HistAppxNumCases chooses a fixed number of random cases taken from
            // HistAppNumCases; otherwise a percentage from HistAppPercentCases is used, and the
            // size field of the other method is not sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                graph3d.Options.RandomSampling = true;

                if (Parameters.Specifications.HistAppxNumCases)
                {
                    graph3d.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.CasesRandom;
                    graph3d.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    graph3d.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.PercentCasesRandom;
                    graph3d.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                graph3d.Options.RandomSampling = false;
            }

            // The finished graphs go into the results collection; this is the node's only product.
            pResultsDocs.Add(graph3d.Graphs);

            // Keeps the analysis reachable until the graphs have been added, since graph3d and its
            // graphs were obtained from it.
            GC.KeepAlive(analysis);
            // A forced collection followed by waiting for finalizers lets finalizers of the
            // objects this method no longer holds, including the COM wrappers it created, run
            // before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
