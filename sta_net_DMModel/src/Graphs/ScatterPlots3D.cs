/*
 * Defines a COM-visible Data Miner node that draws a 3D XYZ scatterplot from one input dataset.
 * The event handlers query the structure of the node's input and open native selection dialogs.
 * They write the chosen axis variables, subset conditions and case-label variable into the
 * specification object. Edit shows the node's WPF dialog on a copy of the parameters and keeps
 * that copy only if the user confirms. ExecuteModelBase then creates the XYZ plot analysis on the
 * input descriptor, copies every stored setting onto the analysis dialog object section by
 * section, and adds the resulting graphs to the results collection. The handlers, Edit and
 * execution share state only through the Parameters object held by the base class.
 */
using STATISTICADataMiner;
using STATISTICA;
using System;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.View;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// A class for the 3D Scatterplots node
    /// </summary>
    [ComVisible(true),
    Guid("c9e2a405-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]    
    public class ScatterPlots3D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.Graphs.IScatterPlots3DModel
    {

        /// <summary>
        /// Sets and gets the Parameters for the Scatterplots node.
        /// </summary>
        private ViewModel.ScatterPlots3D Parameters
        {
            get
            {
                // Casts the shared base-class field to this node's parameter type. If the field
                // holds some other type the cast throws InvalidCastException, and a null field
                // yields null.
                return (ViewModel.ScatterPlots3D)_Parameters;
            }

            set
            {
                // Stores into the shared base field, so base-class code that reads _Parameters
                // sees the same object that Edit replaces and ExecuteModelBase reads.
                _Parameters = value;
            }
        }

        /// <summary>
        /// Creates and gets a new instance of Parameters for the Scatterplots analysis dialog.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {

            // Each read builds a fresh, separate parameter object. A caller that needs one
            // instance must keep the returned reference rather than read the property twice.
            get { return new ViewModel.ScatterPlots3D(); }
        }

        /// <summary>
        /// Read-only and constant: every call returns the same placement value, whatever the node's
        /// state.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement  
        {   get
            {
                return DMNodePlacement.scDMPlacementAnalysis;  //מ Specifies if the node bar in the ribbon or within STATISTICA
            }
        }

        /// <summary>
        /// Returns the class identifier in braced form. It is the same GUID as the Guid attribute
        /// on the class, so the two must change together or the node reports an identity that
        /// differs from its COM registration.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a405-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        
        #region ViewModel.DataMiningAnalysis_Events
        /// <summary>
        /// Handles the request to pick the X, Y and Z variables. It finds the specification object,
        /// checks that the node has an input, reads the input's variable structure, and opens a
        /// three-list dialog. The chosen lists are written back only when the user confirms with at
        /// least one variable in each list.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)

        {
            ViewModel.ScatterPlots3DSpec tempParameters = null;

            // The event may carry the specification object itself or a container that exposes it
            // through a property named Specifications. The first branch applies when the parameter
            // type derives from GraphsCommonSpecifications.
            if (e.Parameters.GetType().IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                tempParameters = (ViewModel.ScatterPlots3DSpec)e.Parameters;
            }
            else
            {
                // Reflection lets any container with a Specifications property work. If that
                // property is missing, GetProperty returns null and the GetValue call throws, and
                // the value found must still cast to ScatterPlots3DSpec.
                tempParameters = (ViewModel.ScatterPlots3DSpec)e.Parameters.GetType().GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            var modalResult = false;
            // The flag comes from the base-class constant for variable dialogs and is passed
            // unchanged on every retry of the dialog.
            int flag = FLAGFOR_VARIABLE_DIALOG;
            var previousSpec = false;
            // Without at least one connected input there are no variables to choose from, so the
            // else branch shows the structure error and leaves the specification untouched.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet sourceSpreadsheet;

                try { sourceSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out previousSpec); }   //מ Use second input returned only variable names for graph.
                catch (Exception) { sourceSpreadsheet = null; }
                // Any exception from the structure query becomes null here. Both failure paths
                // then end with the same error message and an early return, without changing the
                // specification.
                if (sourceSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The input's variable count is passed with the Z-list arguments of the dialog
                // call below.
                int nVars = sourceSpreadsheet.NumberOfVariables;
                // Finds the WPF window that contains the sender and takes its Win32 handle, which
                // is passed to the native dialog. The sender must be a FrameworkElement or the
                // cast throws.
                IntPtr windowHandle = new WindowInteropHelper(FindParent<System.Windows.Window>((FrameworkElement)sender)).Handle;

                //מ Converting between datatypes to avoid type mismatch.
                object firstVariableString = tempParameters.FirstVariableString;
                object secondVariableString = tempParameters.SecondVariableString;
                object thirdVariableString = tempParameters.ThirdVariableString;

                // The dialog reopens while the user confirms but any list names no variables. For
                // example, X = A, Y = B and an empty Z list loops back to the dialog. Cancel ends
                // the loop with modalResult false, and the ref values carry the previous choice
                // into each new round.
                do
                {
                    modalResult = DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)windowHandle, flag, true, null, Resource.ID_SELECT_SCATTERPLOTS3DVARS, Resource.ID_XLABEL, 2,
                        (short)1, 1, ref firstVariableString, Resource.ID_YLABEL, 2, 1, 1, ref secondVariableString,
                        Resource.ID_ZLABEL, 2, 1, nVars, ref thirdVariableString);
                }
                while (modalResult && (this.NumberOfVariablesSpecifiedBy(firstVariableString) <= 0 || this.NumberOfVariablesSpecifiedBy(secondVariableString) <= 0 || this.NumberOfVariablesSpecifiedBy(thirdVariableString) <= 0));

                // On cancel the method returns before touching the specification, so the earlier
                // variable choices survive.
                if (!modalResult)
                {
                    return;
                }

                // Display settings tied to the old variables are reset before the new lists are
                // stored. The "as string" conversions give null if the dialog handed back a
                // non-string value.
                tempParameters.ResetDisplayOnVariableSelection();
                tempParameters.FirstVariableString = firstVariableString as string;
                tempParameters.SecondVariableString = secondVariableString as string;
                tempParameters.ThirdVariableString = thirdVariableString as string;

            }
            else
            {
                // Reached when the node has no connected input at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

        }

        /// <summary>
        /// Opens the multiple-subset editor for the whole plot. It seeds the editor with the stored
        /// subset text, lets the support routine rewrite that text by reference, and then stores,
        /// creates or clears the MultipleSubsets condition from the result.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
          
            // The event arguments must be ViewModelEventArgs whose Parameters is the whole
            // ScatterPlots3D object. Unlike the variable handler, there is no fallback for other
            // shapes, and a mismatch throws InvalidCastException.
            ViewModel.ScatterPlots3D parameters = (ViewModel.ScatterPlots3D)((ViewModel.ViewModelEventArgs)e).Parameters;


           var previousSpec = false;
            // Same input and structure checks as the variable handler. No input or a failed
            // structure query shows the error and returns with the subsets unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet sourceSpreadsheet;

                try { sourceSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out previousSpec); }   //מ Use second input returned only variable names for graph.
                catch (Exception) { sourceSpreadsheet = null; }
                if (sourceSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Starts from an empty string when no subsets exist yet, so the editor always
                // receives a string rather than null.
                object entireMultipleSubsets = "";

                if (parameters.Specifications.MultipleSubsets != null)
                {
                    entireMultipleSubsets = parameters.Specifications.MultipleSubsets.TextFileString;
                }
                // Holds the input spreadsheet structure for the by-reference call below. The
                // support routine may replace all three values.
                object thisNodePtr = sourceSpreadsheet;
                object entireSourceStringFilePath = "";
                SupportFunctions.MultSubsetDataMinerNode(ref thisNodePtr, ref entireMultipleSubsets, ref entireSourceStringFilePath);
                // A non-empty result is stored, and the condition object is created on first use.
                // A null or empty result clears MultipleSubsets entirely, so deleting every
                // condition in the editor removes the object instead of keeping an empty one.
                if (entireMultipleSubsets != null && ((string)entireMultipleSubsets) != "")
                {
                    if (parameters.Specifications.MultipleSubsets == null)
                    {
                        parameters.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    }
                    parameters.Specifications.MultipleSubsets.TextFileString = (string)entireMultipleSubsets;
                }
                else
                {
                    parameters.Specifications.MultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
         }

        /// <summary>
        /// Lets the user choose the case-label variable. The stored list seeds a single-list
        /// dialog, the dialog returns variable indexes, and those indexes are turned into names
        /// against the input structure before they are stored.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {

            ViewModel.ScatterPlots3D parameters = (ViewModel.ScatterPlots3D)((ViewModel.ViewModelEventArgs)e).Parameters;


           var previousSpec = false;
            // Same input and structure checks as the other two handlers, with the same
            // error-and-return behaviour.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet sourceSpreadsheet;

                try { sourceSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out previousSpec); }   //מ Use second input returned only variable names for graph.
                catch (Exception) { sourceSpreadsheet = null; }
                if (sourceSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The stored label list is passed by reference as the dialog's starting selection
                // and is replaced by the dialog's result.
                object indexStringArray = parameters.Specifications.CaseLabelVariableList;
                IntPtr windowHandle = new WindowInteropHelper(FindParent<System.Windows.Window>((FrameworkElement)sender)).Handle;
                var modalResult = false;
                // Repeats while the user confirms without selecting anything, which leaves the
                // result null. Cancel returns at once and keeps the old list.
                do
                {
                    modalResult = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowHandle, (short)(VarSelectVariablesFlags.VARIABLE_LIST),
                                                              null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, (int)VariableTypeIdentifier.AllVars, ref indexStringArray);
                }
                while (modalResult && (indexStringArray == null));

                if (!modalResult)
                {
                    return;
                }

                // The dialog yields indexes, so they become an int array and are mapped to names
                // through the source structure. ExecuteModelBase later turns these stored names
                // into a macro string for the case-label option.
                int[] indexArray = indexStringArray.ConvertToArray<int>();

                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(indexArray, sourceSpreadsheet, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        #endregion

        #region GUI

        /// <summary>
        /// Edits a copy so that a cancelled dialog leaves Parameters exactly as it was. The copy's
        /// commands are wired to this node before the view binds to it as its DataContext.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var specsClone = (ViewModel.ScatterPlots3D)Parameters.CreateCopy();
            specsClone.WireCommands(this);
            View.ScatterPlots3D specifications = new View.ScatterPlots3D();
            specifications.DataContext = specsClone;
            // Only an explicit true result commits. A false or null result keeps the original
            // parameters and leaves both out flags false.
            Nullable<bool> modal = specifications.ShowDialog(HWNDParent, this);
            if (modal.HasValue && (bool)modal)
            {
                // The committed object is whatever the view's DataContext holds when the dialog
                // closes. Both flags report a change even if the user altered nothing.
                Parameters = (ViewModel.ScatterPlots3D)specifications.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        #endregion

        #region ExecuteModelBase

        /// <summary>
        /// Runs the node. It validates the descriptor array, creates a 3D XYZ plot analysis on the
        /// single input, copies the stored specifications onto the procedure object, and adds the
        /// resulting graphs to the results. No output dataset is produced, and ppOutputData is
        /// always null on return.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            //מ Validate input data
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return; //מ...if we're being called because someone hit Ok on the dialog
            }

            //מ The first input descriptor of the array of input descriptors is all that this node is concerned with at this time...
            InputDescriptor sourceDescriptor = null;
            // With zero inputs or several, sourceDescriptor stays null and the analysis is created
            // without a descriptor. With exactly one, the element at the array's lower bound is
            // read, so non-zero-based COM arrays are handled too.
            if (((Array)inputDescriptorArray).Length == 1) //מ ...unless connected to "Select Data Source"
                sourceDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            /////מ...by way of summary...      
            Analysis analysisObj = pThisNode.Application.Analysis(AnalysisIdentifier.STA3DXYZPlot, sourceDescriptor);
            // Every setting below is written to this dialog object. The cast throws if the
            // analysis returns a dialog of a different type.
            XYZPlot3D statProcedure = (XYZPlot3D)analysisObj.Dialog;//מ   XYZPlot3D  

            // Builds the variable macro as X | Y | Z, each part followed by a space. For example,
            // X = A, Y = B and Z = C D give "A  | B  | C D ", with two spaces before each bar
            // because every stage appends its own space.
            string varMacroX = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string varMacroXY = string.Format("{0} | {1} ", varMacroX, Parameters.Specifications.SecondVariableString);
            string varMacroXYZ = string.Format("{0} | {1} ", varMacroXY, Parameters.Specifications.ThirdVariableString);

            statProcedure.Variables = varMacroXYZ;

            // Case weights and selection conditions are applied to the analysis object, not to the
            // dialog. The previous-selection flag is passed through to both helpers.
            CaseWeight(analysisObj, DataMiner, pThisNode, sourceDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            //מ Selection Conditions
            SelectionConditions(analysisObj, DataMiner, pThisNode, sourceDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Graph type indexes 0 to 4 map in the order shown. An index outside that range leaves
            // the procedure's existing graph type in place, and the same holds for every index
            // switch below.
            switch (Parameters.Specifications.GraphTypesIndex)
            {
                case 0:
                    statProcedure.GraphType = TypeOf3DScatterPlot.stScatter;
                    break;
                case 1:
                    statProcedure.GraphType = TypeOf3DScatterPlot.stErrorBars;
                    break;
                case 2:
                    statProcedure.GraphType = TypeOf3DScatterPlot.stPieCharts;
                    break;
                case 3:
                    statProcedure.GraphType = TypeOf3DScatterPlot.stARScatter;
                    break;
                case 4:
                    statProcedure.GraphType = TypeOf3DScatterPlot.stPlanar;
                    break;
            }
            //מ Error bars
            statProcedure.DeviationLevel = Parameters.Specifications.DeviationLevelNumUpDown;

            // Boolean options here and below are copied through if/else pairs, so each run writes
            // true or false explicitly instead of relying on the procedure's defaults.
            if (Parameters.Specifications.StatisticsMultiple)
            {
                statProcedure.DisplayMultiple_r_z_xy_p = true;
            }
            else
            {
                statProcedure.DisplayMultiple_r_z_xy_p = false;
            }

            // The plane count is written on every run, whatever graph type was chosen.
            statProcedure.NumberOfPlane = Parameters.Specifications.NumberOfPlanesNumUpDown;

            //מ Multiple Subset Selection
            if (Parameters.Specifications.MultipleSubsetSelectionOn)
            {
                // Subsets are enabled even when no conditions are stored. Conditions are sent only
                // when both the container and its Conditions are non-null.
                statProcedure.EnableMultipleSubsets = true;
                if (Parameters.Specifications.MultipleSubsets != null &&
                    Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    // i is the slot index on the procedure and advances for every stored
                    // condition, so the n-th condition always goes to slot n. Case-number and
                    // string-array types send their condition text, while not-array and
                    // exclude-case-number types send their case-number text. Any other type leaves
                    // its slot unset but still uses up an index, so types [case numbers, other,
                    // exclude] fill slots 0 and 2.
                    int i = 0;
                    foreach (var aSubset in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (aSubset.Type == TypeOfSubset.stCaseNumbers || aSubset.Type == TypeOfSubset.stStringArray)
                        {
                            statProcedure.set_MultipleSubsetsType(i, aSubset.Type);
                            statProcedure.set_MultipleSubsets(i, aSubset.ConditionInPlainString);

                        }
                        else if (aSubset.Type == TypeOfSubset.stStringNotArray || aSubset.Type == TypeOfSubset.stExcludeCaseNumbers)
                        {
                            statProcedure.set_MultipleSubsetsType(i, aSubset.Type);
                            statProcedure.set_MultipleSubsets(i, aSubset.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }
            else
            {
                statProcedure.EnableMultipleSubsets = false;
            }

            //מ Graph Style
            if (Parameters.Specifications.HistOverlaid)
            {
                statProcedure.OverlaidCat = true;
            }
            else
            {
                statProcedure.OverlaidCat = false;
            }

            // Graph and document style values are passed through exactly as stored.
            statProcedure.GraphStyle = Parameters.Specifications.UseGraphStyle;

            statProcedure.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            //מ Category X
            if (Parameters.Specifications.HistXCatOn)
            {
                // Category One is driven by the X-category settings. The variable is sent only
                // when a list is stored, converted from names to a macro string with a trailing
                // space. The mode flags form a priority chain: the first true flag among integer,
                // unique, categories, boundaries, codes and subsets decides the type. If none is
                // true, the category type is not written.
                statProcedure.CategoryOne.EnableCategory = true;
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    string macrostring = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    statProcedure.CategoryOne.Variable = macrostring;
                }
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stInteger;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        statProcedure.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        statProcedure.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stUnique;
                    // In unique mode the sort flags are checked in the order unsorted, ascending,
                    // descending. If none is set, CatUniqueSort is not written.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        statProcedure.CategoryOne.CatUniqueSort = CatUniqueSortOrder.stOriginal;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        statProcedure.CategoryOne.CatUniqueSort = CatUniqueSortOrder.stAscending;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        statProcedure.CategoryOne.CatUniqueSort = CatUniqueSortOrder.stDescending;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stCategories;
                    statProcedure.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stBoundaries;
                    // A range is sent as min/interval/max, so min 0, interval 5 and max 20 give
                    // the macro 0/5/20. Otherwise the free boundary text is passed on as typed.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        var min = Parameters.Specifications.XCatBoundaryMin;
                        var interval = Parameters.Specifications.XCatBoundaryInterval;
                        var max = Parameters.Specifications.XCatBoundaryMax;
                        var macro = string.Format("{0}/{1}/{2}", min, interval, max);
                        statProcedure.CategoryOne.Boundary = macro;
                    }
                    else
                    {
                        statProcedure.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    // Index 0 selects ends and every other value selects midpoints, so unlike the
                    // switch statements this choice always writes a value.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        statProcedure.CategoryOne.BoundaryDefinition = TypeBoundaryDef.stEnds;
                    }
                    else
                    {
                        statProcedure.CategoryOne.BoundaryDefinition = TypeBoundaryDef.stMidpoints;
                    }
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stCategory;
                    // Codes for the X category are read from FifthVariableCode; the Y block below
                    // reads SixthVariableCode.
                    statProcedure.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    statProcedure.CategoryOne.CategoryType = TypeOfCategory.stSubsets;

                    if (Parameters.Specifications.XCatMultipleSubsets != null &&
                        Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        // Same slot rule as the plot-level subsets above: i advances for every
                        // condition, but the slots belong to Category One rather than to the
                        // procedure.
                        int i = 0;
                        foreach (var aSubset in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (aSubset.Type == TypeOfSubset.stCaseNumbers || aSubset.Type == TypeOfSubset.stStringArray)
                            {
                                statProcedure.CategoryOne.set_MultipleSubsetsType(i, aSubset.Type);
                                statProcedure.CategoryOne.set_MultipleSubsets(i, aSubset.ConditionInPlainString);

                            }
                            else if (aSubset.Type == TypeOfSubset.stStringNotArray || aSubset.Type == TypeOfSubset.stExcludeCaseNumbers)
                            {
                                statProcedure.CategoryOne.set_MultipleSubsetsType(i, aSubset.Type);
                                statProcedure.CategoryOne.set_MultipleSubsets(i, aSubset.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                statProcedure.CategoryOne.EnableCategory = false;
            }


            //מ Category Y
            if (Parameters.Specifications.HistYCatOn)
            {
                // Category Two mirrors the X block step for step, reading the Y-named settings.
                // Keep the two blocks in step when editing either one.
                statProcedure.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    string macrostring = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    statProcedure.CategoryTwo.Variable = macrostring;
                }
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stInteger;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        statProcedure.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        statProcedure.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stUnique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        statProcedure.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.stOriginal;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        statProcedure.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.stAscending;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        statProcedure.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.stDescending;
                    }
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stCategories;
                    statProcedure.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stBoundaries;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        var min = Parameters.Specifications.YCatBoundaryMin;
                        var interval = Parameters.Specifications.YCatBoundaryInterval;
                        var max = Parameters.Specifications.YCatBoundaryMax;
                        // Same range format as X, so min 1, interval 2 and max 9 give 1/2/9.
                        var macro = string.Format("{0}/{1}/{2}", min, interval, max);
                        statProcedure.CategoryTwo.Boundary = macro;
                    }
                    else
                    {
                        statProcedure.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        statProcedure.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.stEnds;
                    }
                    else
                    {
                        statProcedure.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.stMidpoints;
                    }
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stCategory;
                    statProcedure.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    statProcedure.CategoryTwo.CategoryType = TypeOfCategory.stSubsets;

                    if (Parameters.Specifications.YCatMultipleSubsets != null &&
                        Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        // Slot numbering for Category Two follows the same rule: one index per
                        // stored condition, whether or not its type is sent.
                        int i = 0;
                        foreach (var aSubset in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (aSubset.Type == TypeOfSubset.stCaseNumbers || aSubset.Type == TypeOfSubset.stStringArray)
                            {
                                statProcedure.CategoryTwo.set_MultipleSubsetsType(i, aSubset.Type);
                                statProcedure.CategoryTwo.set_MultipleSubsets(i, aSubset.ConditionInPlainString);

                            }
                            else if (aSubset.Type == TypeOfSubset.stStringNotArray || aSubset.Type == TypeOfSubset.stExcludeCaseNumbers)
                            {
                                statProcedure.CategoryTwo.set_MultipleSubsetsType(i, aSubset.Type);
                                statProcedure.CategoryTwo.set_MultipleSubsets(i, aSubset.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                statProcedure.CategoryTwo.EnableCategory = false;
            }

            // The title text is always written, independently of the default-title flag checked
            // next.
            statProcedure.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                statProcedure.Options.DisplayDefaultTitle = true;
            }
            else
            {
                statProcedure.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is assigned only while footnotes are on. Otherwise only the
            // display flag is cleared and Footnote is not written.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                statProcedure.Options.DisplayDefaultFootnote = true;
                statProcedure.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                statProcedure.Options.DisplayDefaultFootnote = false;
            }

            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case 0:
                    statProcedure.Options.TitlePosition = PositionOfTitle.stCenter;
                    break;
                case 1:
                    statProcedure.Options.TitlePosition = PositionOfTitle.stLeft;
                    break;
                case 2:
                    statProcedure.Options.TitlePosition = PositionOfTitle.stRight;
                    break;
                case 3:
                    statProcedure.Options.TitlePosition = PositionOfTitle.stNone;
                    break;
            }

            // Only case 1 also names the label variable, converted from the stored names. Cases 0
            // and 2 do not touch CaseLabelsVariable, and the on/off flag below is set separately
            // from the label type.
            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case 0:
                    statProcedure.Options.DisplayCaseLabels = CaseLabelType.stCaseNumbers;
                    break;
                case 1:
                    statProcedure.Options.DisplayCaseLabels = CaseLabelType.stVariable;
                    statProcedure.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    statProcedure.Options.DisplayCaseLabels = CaseLabelType.stShowTextValues;
                    break;
            }
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                statProcedure.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                statProcedure.Options.DisplayCaseLabelsOnOff = false;
            }
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                statProcedure.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                statProcedure.Options.DisplayTextValuesAsAxisValues = false;
            }

            // The X-axis scale is stored as a ScaleType value and forwarded unchanged for the five
            // listed values; any other value sets nothing. The Y switch that follows uses the same
            // rule for the first Y axis.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.stPlotDefault:
                    statProcedure.Options.set_AxisType(ScaleAxis.stXAxis1, ScaleType.stPlotDefault);
                    break;
                case ScaleType.stLinear:
                    statProcedure.Options.set_AxisType(ScaleAxis.stXAxis1, ScaleType.stLinear);
                    break;
                case ScaleType.stLogarithmic:
                    statProcedure.Options.set_AxisType(ScaleAxis.stXAxis1, ScaleType.stLogarithmic);
                    break;
                case ScaleType.stProbability:
                    statProcedure.Options.set_AxisType(ScaleAxis.stXAxis1, ScaleType.stProbability);
                    break;
                case ScaleType.stProbit:
                    statProcedure.Options.set_AxisType(ScaleAxis.stXAxis1, ScaleType.stProbit);
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.stPlotDefault:
                    statProcedure.Options.set_AxisType(ScaleAxis.stYAxis1, ScaleType.stPlotDefault);
                    break;
                case ScaleType.stLinear:
                    statProcedure.Options.set_AxisType(ScaleAxis.stYAxis1, ScaleType.stLinear);
                    break;
                case ScaleType.stLogarithmic:
                    statProcedure.Options.set_AxisType(ScaleAxis.stYAxis1, ScaleType.stLogarithmic);
                    break;
                case ScaleType.stProbability:
                    statProcedure.Options.set_AxisType(ScaleAxis.stYAxis1, ScaleType.stProbability);
                    break;
                case ScaleType.stProbit:
                    statProcedure.Options.set_AxisType(ScaleAxis.stYAxis1, ScaleType.stProbit);
                    break;
            }

            // The secondary axes are always reset to the plot default, whatever the stored
            // settings are.
            statProcedure.Options.set_AxisType(ScaleAxis.stXAxis2, ScaleType.stPlotDefault);
            statProcedure.Options.set_AxisType(ScaleAxis.stYAxis2, ScaleType.stPlotDefault);

            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case 0:
                    statProcedure.Options.CoordinateSystem = PlotCoordinate.stCartesian;
                    break;
                case 1:
                    statProcedure.Options.CoordinateSystem = PlotCoordinate.stPolar;
                    break;
            }

            switch (Parameters.Specifications.XYAxisPositionIndex)
            {
                case 0:
                    statProcedure.Options.XYAxisPosition = PlotOrientation.stDefault;
                    break;
                case 1:
                    statProcedure.Options.XYAxisPosition = PlotOrientation.stTransposed;
                    break;
            }

            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case 0:
                    statProcedure.Options.DisplayFitExpressionInTitle = FitExpressionOption.stDoNotDisplay;
                    break;
                case 1:
                    statProcedure.Options.DisplayFitExpressionInTitle = FitExpressionOption.stDisplay;
                    break;
                case 2:
                    statProcedure.Options.DisplayFitExpressionInTitle = FitExpressionOption.stDisplayAndNumber;
                    break;
            }

            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case 0:
                    statProcedure.Options.PolynomialOrder = PolynomialOrderType.stFirst;
                    break;
                case 1:
                    statProcedure.Options.PolynomialOrder = PolynomialOrderType.stSecond;
                    break;
                case 2:
                    statProcedure.Options.PolynomialOrder = PolynomialOrderType.stThird;
                    break;
                case 3:
                    statProcedure.Options.PolynomialOrder = PolynomialOrderType.stFourth;
                    break;
            }

            switch (Parameters.Specifications.LogBaseIndex)
            {
                case 0:
                    statProcedure.Options.LogBase = LogOption.stLogBaseE;
                    break;
                case 1:
                    statProcedure.Options.LogBase = LogOption.stLogBase10;
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off. Any other index leaves
            // the setting as it was.
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                case 0:
                    statProcedure.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    statProcedure.Options.DisplayProgressBar = false;
                    break;
            }
            if (Parameters.Specifications.HistSamplingEnable)
            {
                statProcedure.Options.RandomSampling = true;
                // HistAppxNumCases picks between the two sampling methods, and only the size field
                // of the chosen method is written. In percentage mode, RandomSamplingSubsetPercent
                // is set and the case-count size is not written.
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    statProcedure.Options.RandomSamplingMethod = MethodOfSubSampling.stApproximateNumberOfCases;
                    statProcedure.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    statProcedure.Options.RandomSamplingMethod = MethodOfSubSampling.stPercentageOfCases;
                    statProcedure.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                statProcedure.Options.RandomSampling = false;
            }


            ////מ ...and finally, the icing!
            pResultsDocs.Add(statProcedure.Graphs);
            // KeepAlive keeps the analysis object reachable until the graphs have been added,
            // because after creation only its dialog is used. The forced collection and the wait
            // for pending finalizers then complete before the method returns, so COM wrappers no
            // longer referenced from this run can be finalized.
            System.GC.KeepAlive(analysisObj);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        #endregion
    }
}
