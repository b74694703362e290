/*
 * Configures and runs a ternary-plot graph node in a data-mining workflow: editing dialogs gather
 * settings into a view-model, and execution passes those settings to a ternary plot analysis whose
 * graphs become the node's results. Edit shows the view on a copy of the parameters and keeps the
 * copy only when the user confirms. While the view is open, the variable, subset and case-label
 * handlers read the node's input spreadsheet structure and write the user's choices into the
 * copy's specifications. ExecuteModelBase later reads the stored parameters and maps each option
 * onto the analysis dialog before adding its graphs to the result documents.
 */
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Ternary Plots Three Dimensional Display Node
    /// </summary>
    [ComVisible(true),
     Guid("c9e2a40a-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class TernaryPlots3D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.Graphs.ITernaryPlots3DModel
    {
        #region Defaults
        private ViewModel.TernaryPlots3D Parameters
        {
            // Uses an `as` cast, so a stored parameter object of any other type reads back as null
            // rather than throwing.
            get { return this._Parameters as ViewModel.TernaryPlots3D; }
            set { this._Parameters = value; }
        }

        
        /// Parameters (Example)
        public override ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.TernaryPlots3D(); } }
        /// Placement
        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }

        /// Unique Identifier for this node - should be unique across all instances of a node.
        public String CLSID
        {
            // The same GUID as the class's Guid attribute, wrapped in braces; changing one without
            // the other leaves the node registered under two identities.
            get { return "{c9e2a40a-3d45-11d4-9ff4-00c04fa0d540}"; }
        }


        /// <summary>
        /// Lets the user pick the four ternary variables with a native selection dialog and stores
        /// the chosen variable strings in the specifications. On cancel or a missing input it
        /// returns without changing them.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModel.ViewModelEventArgs e)
        {
            Type paramsType = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.TernaryPlots3DSpec Specifications;
            // The event may carry the specifications object itself or a parent view-model; in the
            // second case its "Specifications" property is read through reflection.
            if (paramsType.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)) == true)
            {
                Specifications = (ViewModel.TernaryPlots3DSpec)e.Parameters;
            }
            else
            {
                Specifications = (ViewModel.TernaryPlots3DSpec)paramsType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool dspIsMacroType = false;
            // Needs at least one input data source; with none, the else branch reports that the
            // spreadsheet structure is unavailable.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                //GET INPUT SPREADSHEET STRUCTURE FOR CLIENT ANALYSIS INPUT - ITEM 0
                InputSpreadsheet pSpreadSheet = null;
                // Any exception while reading the input structure is turned into null, so it is
                // reported through the single error message below.
                try
                {
                    pSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dspIsMacroType);
                }
                catch (Exception)
                {
                    pSpreadSheet = null;
                }
                if (pSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Used below as the upper limit of the third selection list, which is the only
                // list allowed to take more than one variable.
                int nNumberOfVars = pSpreadSheet.NumberOfVariables;

                // Finds the WPF window that hosts the sender and takes its native handle to serve
                // as the owner of the native dialog.
                IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender)).Handle;

                object dspFirstVariable = Specifications.FirstVariableString; //STRING IF MACRO, OR 1ATA. IF NOT A MACRO.(ref or byref)
                object dspSecondVariable = Specifications.SecondVariableString;
                object dspThirdVariable = Specifications.ThirdVariableString;
                object dspFourthVariable = Specifications.FourthVariableString;
                // Each selection is seeded with the current specification string, so the dialog
                // opens with the previous choice already filled in.
                do
                {
                    // Four lists share one dialog: the first, second and fourth take exactly one
                    // variable (minimum 1, maximum 1); the third takes from 1 up to the number of
                    // variables in the input.
                    if (!(DataMinerHelper.VarSelDialog4(
                           ThisNodePtr,
                           1,
                           (int)windowHandle,         //WINDOWS HANDLE (ref)
                           FLAGFOR_VARIABLE_DIALOG,
                           true,                   // boolean TRUE DIALOG INPUT POINTER , FALSE MACRO INPUT POINTER
                           null,              // if  boolean TRUE pass pointer to structure given above. pCCDataInfo
                           Resource.ID_SELECT_TERNARYPLOTS3DVARS,  // short INPUT DIALOG TITLE SUPER MACRO
                           Resource.ID_XLABEL,   // short ID OF X label (static text Idlabel on left of list box control)
                           2,  // input descriptor source flag
                           1,    // short MinNumberOfVarsToSelect
                           1,  // short  (ref)   maxNumberOfVarsToSelect
                           ref dspFirstVariable,          // STRING IF MACRO, OR 1 IF NOT A MACRO. (ref or byref)
                           Resource.ID_YLABEL, // short  ID OF Y label (static text Idlabel on left of list box control)
                           2,  // input descriptor source flag
                           1,    // short MinNumberOfVarsToSelect
                           1,  // short  (ref)   maxNumberOfVarsToSelect
                           ref dspSecondVariable,          // STRING IF MACRO, OR 1 IF NOT A MACRO. (ref or byref)
                           Resource.ID_ZLABEL, // short  ID OF Z label (static text Idlabel on left of list box control)
                           2,  // input descriptor source flag
                           1,    // short MinNumberOfVarsToSelect
                           nNumberOfVars,  // short  (ref)   maxNumberOfVarsToSelect
                           ref dspThirdVariable,          // STRING IF MACRO, OR 1 IF NOT A MACRO. (ref or byref)
                           Resource.ID_VLABEL, // short  ID OF V label (static text Idlabel on left of list box control)
                           2,  // input descriptor source flag
                           1,    // short MinNumberOfVarsToSelect
                           1,  // short  (ref)   maxNumberOfVarsToSelect
                           ref dspFourthVariable          // STRING IF MACRO, OR 1 IF NOT A MACRO. (ref or byref)
                           ))) return;  // USER CANCELLED SELECTING VARS
                }
                // Shows the dialog again until every one of the four selections names at least one
                // variable; only cancelling ends the loop without a full selection.
                while (NumberOfVariablesSpecifiedBy(dspFirstVariable) <= 0 ||
                    NumberOfVariablesSpecifiedBy(dspSecondVariable) <= 0 ||
                    NumberOfVariablesSpecifiedBy(dspThirdVariable) <= 0 ||
                    NumberOfVariablesSpecifiedBy(dspFourthVariable) <= 0);

                // The display settings are reset first, then the new variable strings are written,
                // so the reset cannot clear the new selection.
                Specifications.ResetDisplayOnVariableSelection();
                // An `as string` conversion stores null if the dialog returned a value that is not
                // a string.
                Specifications.FirstVariableString = dspFirstVariable as string;
                Specifications.SecondVariableString = dspSecondVariable as string;
                Specifications.ThirdVariableString = dspThirdVariable as string;
                Specifications.FourthVariableString = dspFourthVariable as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        
        /// <summary>
        /// Opens the multiple-subset condition editor on the input spreadsheet and stores the
        /// resulting condition text in the specifications, or clears it.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(Object sender, System.EventArgs e)
        {
            // The event arguments must be a ViewModelEventArgs whose Parameters is the main
            // ternary view-model; anything else throws an invalid cast exception.
            ViewModel.TernaryPlots3D vmTP3SpecificationsMain = (ViewModel.TernaryPlots3D)((ViewModel.ViewModelEventArgs)e).Parameters;

            bool dspIsMacroType = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                //GET INPUT SPREADSHEET STRUCTURE FOR CLIENT ANALYSIS INPUT - ITEM 0
                InputSpreadsheet pInputSpreadSheet = null;
                try
                {
                    pInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dspIsMacroType);
                }
                catch (Exception)
                {
                    pInputSpreadSheet = null;
                }
                if (pInputSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Starts as an empty string so the editor opens with no conditions when none are
                // stored yet.
                object dspMultipleSubsets = "";//new subset conditions
                
                if (vmTP3SpecificationsMain.Specifications.MultipleSubsets != null)
                {
                    dspMultipleSubsets = vmTP3SpecificationsMain.Specifications.MultipleSubsets.TextFileString as string;
                }

                object dspVariableSheet = pInputSpreadSheet;

                object strMessage = "";
                SupportFunctions.MultSubsetDataMinerNode(ref dspVariableSheet, ref dspMultipleSubsets, ref strMessage);//inplace will only modify if below OK, cancel pressed.

                // A null or empty result clears MultipleSubsets to null. Otherwise the text is
                // stored, and a condition object is created first if none exists.
                if (dspMultipleSubsets != null && (string)dspMultipleSubsets != "")//^^not null. only update specifications from parameters if there are some
                {
                    if (vmTP3SpecificationsMain.Specifications.MultipleSubsets == null) vmTP3SpecificationsMain.Specifications.MultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    vmTP3SpecificationsMain.Specifications.MultipleSubsets.TextFileString = (string)dspMultipleSubsets;
                }
                else
                {
                    vmTP3SpecificationsMain.Specifications.MultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user choose the variable used for case labels and stores it as variable names
        /// rather than column indexes.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(Object sender, System.EventArgs e)
        {
            ViewModel.TernaryPlots3D vmTP3SpecificationsMain = (ViewModel.TernaryPlots3D)((ViewModel.ViewModelEventArgs)e).Parameters;

            bool dspIsMacroType = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                //GET INPUT SPREADSHEET STRUCTURE FOR CLIENT ANALYSIS INPUT - ITEM 0
                InputSpreadsheet pSpreadSheet = null;
                try
                {
                    pSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dspIsMacroType);
                }
                catch (Exception)
                {
                    pSpreadSheet = null;
                }
                if (pSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int NumberOfVars = pSpreadSheet.NumberOfVariables;

                // Seeds the dialog with the current case-label selection.
                object dspCaseLabelsVariable = vmTP3SpecificationsMain.Specifications.CaseLabelVariableList;
                IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender)).Handle;
                // Shows the dialog again until it returns a selection; a cancel returns with the
                // specifications unchanged.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(
                        ThisNodePtr,
                        1,
                        (int)windowHandle,
                        (short)1,
                        null,
                        Resource.ID_SELECTVARIABLES,
                        Resource.ID_SELECTVARIABLES,
                        1,
                        0,
                        1,
                        ref dspCaseLabelsVariable
                        )) return;
                }
                while (dspCaseLabelsVariable == null);
                // The dialog returns variable indexes. They are converted to names against this
                // spreadsheet, and ExecuteModelBase turns the names back into a macro string when
                // it runs.
                int[] arrayLabelVars = SupportFunctions.ConvertToArray<int>(dspCaseLabelsVariable);
                int lengthOfArray = arrayLabelVars.Length;
                vmTP3SpecificationsMain.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(arrayLabelVars, pSpreadSheet);
                
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        #endregion Defaults.

        /// Edit()
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false so a cancelled dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The view edits a copy, so cancelling the dialog leaves the node's stored parameters
            // untouched.
            ViewModel.TernaryPlots3D Copy = (ViewModel.TernaryPlots3D)this.Parameters.CreateCopy();
            // The copy is wired to this node before the view is shown.
            Copy.WireCommands(this);
            View.TernaryPlots3D Display = new View.TernaryPlots3D();
            Display.DataContext = Copy;

            // ShowDialog returns a nullable bool; only an explicit true counts as confirmation.
            bool? result = Display.ShowDialog(this.HWNDParent, this as ViewModel.IModelUnitTesting);
            if (result.HasValue && result.Value == true)
            {
                // The confirmed copy replaces the stored parameters, and the output is marked
                // changed along with the settings.
                this.Parameters = (ViewModel.TernaryPlots3D)Display.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Runs the ternary plot analysis on the single input and copies every stored option onto
        /// its dialog, then adds the produced graphs to pResultsDocs. ppOutputData is never
        /// assigned a dataset here, so it stays null.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            InputDescriptor ppID;
            // Set before any early return so the out parameter is always assigned.
            ppOutputData = null;
            /* refer to MSDN on arrays
             * http://msdn.microsoft.com/en-us/library/aa288453(VS.71).aspx#vcvrfarrays_topic3
             */
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) return;
            // Only a one-element array yields an input descriptor; zero or several inputs pass
            // null to the analysis.
            switch (((Array)inputDescriptorArray).Length)
            {
                case 1:
                    // Reads the element at the array's own lower bound, because arrays arriving
                    // through COM are not always zero-based.
                    ppID = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
                    break;
                default:
                    ppID = null;
                    break;
            }

            // The dialog is cast to TernaryPlot, and all later settings are applied through it.
            Analysis dataMiningGraph = pThisNode.Application.Analysis(AnalysisIdentifier.AnalysisIDTernaryPlots, ppID);
            TernaryPlot Dialog = (TernaryPlot)dataMiningGraph.Dialog;
            // The four variable strings are joined with " | "; for example "A", "B", "C" and "D"
            // give "A | B | C | D ".
            string VarList = (string.Format("{0} | {1} | {2} | {3} ", Parameters.Specifications.FirstVariableString,
                Parameters.Specifications.SecondVariableString, Parameters.Specifications.ThirdVariableString, Parameters.Specifications.FourthVariableString));
            Dialog.Variables = VarList;
            // Case weights
            CaseWeight(dataMiningGraph, DataMiner, pThisNode, ppID, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // Selection conditions
            SelectionConditions(dataMiningGraph, DataMiner, pThisNode, ppID, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            // Graph Types

            switch (Parameters.Specifications.GraphTypesIndex)
            {
                // Index 0 to 5 picks the graph type. An index outside that range leaves the
                // dialog's default type.
                case 0:
                    Dialog.GraphType = TypeOfTernary.One;
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistOverlaid == true)
                        Dialog.OverlaidCat = true;
                    else
                        Dialog.OverlaidCat = false;
                    break;
                case 1:
                    Dialog.GraphType = TypeOfTernary.Triangle;
                    break;
                case 2:
                    Dialog.GraphType = TypeOfTernary.Spinning;
                    break;
                case 3:
                    Dialog.GraphType = TypeOfTernary.Fixed;
                    break;
                case 4:
                    Dialog.GraphType = TypeOfTernary.Orthogonal;
                    break;
                case 5:
                    Dialog.GraphType = TypeOfTernary.Filled;
                    break;
            }
            if (Parameters.Specifications.GraphTypesIndex != 2 || Parameters.Specifications.GraphTypesIndex != 3 || Parameters.Specifications.GraphTypesIndex != 4)
            {
                if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistOverlaid == true)
                    Dialog.OverlaidCat = true;
                else
                    Dialog.OverlaidCat = false;
            }
            //Fit Types
            switch (Parameters.Specifications.FitTypesIndex)
            {
                // Index 0 to 4 picks plane, conic, quadratic, cubic or loess fitting; other values
                // keep the dialog default.
                case 0:
                    Dialog.FitType = TypeOfTernaryFit.TernaryFitPlane;
                    break;
                case 1:
                    Dialog.FitType = TypeOfTernaryFit.TernaryFitConic;
                    break;
                case 2:
                    Dialog.FitType = TypeOfTernaryFit.TernaryFitQuad;
                    break;
                case 3:
                    Dialog.FitType = TypeOfTernaryFit.TernaryFitCubic;
                    break;
                case 4:
                    Dialog.FitType = TypeOfTernaryFit.TernaryFitLoess;
                    break;
            }

            // Special Options
            if (Parameters.Specifications.PlotPseudoComponents == true)
            {
                // The expected sum is set by the pseudo-component option and also by the
                // invalid-sum option below. Both use the same value, so either option alone is
                // enough to supply it.
                Dialog.PlotPseudoComponent = true;
                Dialog.ExpectedSum = (double)(Parameters.Specifications.ExpectedSumNumUpDown); 
            }
            else
                Dialog.PlotPseudoComponent = false;

            if (Parameters.Specifications.IgnoreCases == true)
            {
                Dialog.IgnoreCaseWithInvalidSums = true;
                Dialog.ExpectedSum = (double)(Parameters.Specifications.ExpectedSumNumUpDown);  
            }
            else
                Dialog.IgnoreCaseWithInvalidSums = false;


            // Multiple subsets
            if (Parameters.Specifications.MultipleSubsetSelectionOn == true)
            {
                // Subsets are enabled even when no conditions are stored, in which case no subset
                // slots are filled.
                Dialog.EnableMultipleSubsets = true;
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    int i = 0;
                    // Only filter/subset conditions (plain expression) and case-number conditions
                    // (case-number text) are written. i still advances for any other type, so each
                    // slot index matches the condition's position and that slot is left unset.
                    foreach (SubsetSelectionCondition condition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (condition.Type == TypeOfSubset.Filter || condition.Type == TypeOfSubset.Subset)
                        {
                            Dialog.set_MultipleSubsetsType(i, condition.Type);
                            Dialog.set_MultipleSubsets(i, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == TypeOfSubset.FilterCaseNumber || condition.Type == TypeOfSubset.SubsetCaseNumber)
                        {
                            Dialog.set_MultipleSubsetsType(i, condition.Type);
                            Dialog.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }
            else
            {
                Dialog.EnableMultipleSubsets = false;
            }

            // Graph Style workbook
            Dialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            Dialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // display
            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatOn == true)
            {
                // The category variable is set only when a variable list exists; otherwise the
                // category stays enabled with the dialog's existing variable.
                Dialog.CategoryOne.EnableCategory = true;
                if ((this.Parameters.Specifications as GraphsCommonSpecifications).XCategoryVariableList != null)
                {
                    // The variable names are turned into a macro string for this node's input, and
                    // a trailing space is added.
                    string VarXCat = (string.Format("{0} ", VariableNamesToMacroString((this.Parameters.Specifications as GraphsCommonSpecifications).XCategoryVariableList, DataMiner, pThisNode)));
                    Dialog.CategoryOne.Variable = VarXCat;
                }
                // The category mode flags are tested in a fixed order (interval, unique,
                // specified, boundaries, codes, subsets), so the first true flag wins if several
                // are set.
                if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatIntMode == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Interval;
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatAuto == true)
                        Dialog.CategoryOne.AutoCategory = true;
                    else
                        Dialog.CategoryOne.AutoCategory = false;
                }
                else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatUnique == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Unique;
                    // If none of the three sort flags is true, the unique sort order is left
                    // unchanged.
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatUnsorted == true)
                        Dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CatUniqueSortNone;
                    else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatAsc == true)
                        Dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CatUniqueSortAsc;
                    else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatDesc == true)
                        Dialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CatUniqueSortDesc;
                }
                else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatCategories == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Specified;
                    Dialog.CategoryOne.Categories = (this.Parameters.Specifications as GraphsCommonSpecifications).HistNumXCatCategories;
                }
                else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatBoundaries == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Boundaries;
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).XCatSpecifyBoundaryRange == true)
                    {
                        // A range is sent as MINIMUM/INCREMENT/MAXIMUM; for example, min 0,
                        // interval 5 and max 100 give "0/5/100". The numbers are formatted with
                        // the current culture.
                        double min = (this.Parameters.Specifications as GraphsCommonSpecifications).XCatBoundaryMin;
                        double interval = (this.Parameters.Specifications as GraphsCommonSpecifications).XCatBoundaryInterval;
                        double max = (this.Parameters.Specifications as GraphsCommonSpecifications).XCatBoundaryMax;
                        string str = String.Format("{0}/{1}/{2}", min, interval, max); ////Syntax: MINIMUM/INCREMENT/MAXIMUM
                        Dialog.CategoryOne.Boundary = str;
                        
                    }
                    else
                    {
                        // Without a range, the boundary text typed by the user is passed through
                        // as it stands.
                        Dialog.CategoryOne.Boundary = (this.Parameters.Specifications as GraphsCommonSpecifications).XCatBoundaryText;
                    }

                    // Index 0 means cut points; any other index means center points.
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).XCatBoundariesDefinitionIndex == 0)
                    {
                        Dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.CutPoint;
                    }
                    else
                    {
                        Dialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.CenterPoint;
                    }
                }
                else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatCodes == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Codes;
                    // The category codes come from the fifth variable code field of the ternary
                    // specifications.
                    Dialog.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistXCatSubsets == true)
                {
                    Dialog.CategoryOne.CategoryType = TypeOfCategory.Subsets;
                    if ((this.Parameters.Specifications as GraphsCommonSpecifications).XCatMultipleSubsets != null && (this.Parameters.Specifications as GraphsCommonSpecifications).XCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        // Each condition is first written with its plain expression text, and then
                        // written again by the type-specific branch below.
                        foreach (SubsetSelectionCondition condition in (this.Parameters.Specifications as GraphsCommonSpecifications).XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            Dialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            Dialog.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);

                            if (condition.Type == TypeOfSubset.Filter || condition.Type == TypeOfSubset.Subset)
                            {
                                Dialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                Dialog.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.FilterCaseNumber || condition.Type == TypeOfSubset.SubsetCaseNumber)
                            {
                                Dialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                                Dialog.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }

            }
            else
            {
                // Disabling the category leaves its other settings on the dialog unused.
                Dialog.CategoryOne.EnableCategory = false;
            }

            // Basic options

            Dialog.Options.Title = (
                    this.Parameters.Specifications as GraphsCommonSpecifications
                ).DisplayTitleText;
            // The title text is passed above whether or not the default title is displayed.
            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistDisplayDefaultTitle == true)
            {
                Dialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                Dialog.Options.DisplayDefaultTitle = false;
            }
            // Bottom Display
            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistDisplayFootnote == true)
            {
                // The footnote text is sent only when the footnote is on; otherwise the dialog
                // keeps its previous text.
                Dialog.Options.DisplayDefaultFootnote = true;
                Dialog.Options.Footnote = (
                        this.Parameters.Specifications as GraphsCommonSpecifications
                    ).DisplayFootnoteText;
            }
            else
            {
                Dialog.Options.DisplayDefaultFootnote = false;
            }

            // Title location 
            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).TitleLocationIndex)
            {
                // Index 0 to 3 picks the title alignment; other values keep the dialog default.
                case 0:
                    Dialog.Options.TitlePosition = PositionOfTitle.RightAlignWithPlot;
                    break;
                case 1:
                    Dialog.Options.TitlePosition = PositionOfTitle.LeftAlignWithPlot;
                    break;
                case 2:
                    Dialog.Options.TitlePosition = PositionOfTitle.CenterWithPlot;
                    break;
                case 3:
                    Dialog.Options.TitlePosition = PositionOfTitle.OutsideLeftUpCorner;
                    break;
            }
            // Case Labels

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).CaseLabelTypeIndex)
            {
                // Index 1 also passes the label variable names, converted to a macro string;
                // indexes 0 and 2 need no variable.
                case 0:
                    Dialog.Options.DisplayCaseLabels = CaseLabelType.CaseLabelCaseNumber;
                    break;
                case 1:
                    Dialog.Options.DisplayCaseLabels = CaseLabelType.CaseLabelFromVariable;
                    Dialog.Options.CaseLabelsVariable = VariableNamesToMacroString((this.Parameters.Specifications as GraphsCommonSpecifications).CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    Dialog.Options.DisplayCaseLabels = CaseLabelType.CaseLabelNone;
                    break;
            }
            // Display label
            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistDisplayCaseLabels == true)
            {
                // Turns case labels on or off, separately from the label source chosen by the
                // switch above.
                Dialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                Dialog.Options.DisplayCaseLabelsOnOff = false;
            }

            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistDisplayTextLabels == true)
            {
                Dialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                Dialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Axis position
            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).AxisTypesX)
            {
                // Each scale type is passed through unchanged for the X axis. A value outside the
                // listed five leaves the axis type as it was.
                case (ScaleType.Auto):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisX, ScaleType.Auto);
                    }
                    break;
                case (ScaleType.Specified):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisX, ScaleType.Specified);
                    }
                    break;
                case (ScaleType.Inverted):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisX, ScaleType.Inverted);
                    }
                    break;
                case (ScaleType.Logarithmic):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisX, ScaleType.Logarithmic);
                    }
                    break;
                case (ScaleType.Probability):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisX, ScaleType.Probability);
                    }
                    break;
            }
            // Y uses the same one-to-one mapping as X.
            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).AxisTypesY)
            {
                case (ScaleType.Auto):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisY, ScaleType.Auto);
                    }
                    break;
                case (ScaleType.Specified):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisY, ScaleType.Specified);
                    }
                    break;
                case (ScaleType.Inverted):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisY, ScaleType.Inverted);
                    }
                    break;
                case (ScaleType.Logarithmic):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisY, ScaleType.Logarithmic);
                    }
                    break;
                case (ScaleType.Probability):
                    {
                        Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisY, ScaleType.Probability);
                    }
                    break;
            }
            // The W and V axes are set to automatic scaling in every run; no specification
            // controls them.
            Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisW, ScaleType.Auto);
            Dialog.Options.set_AxisType(ScaleAxis.ScaleAxisV, ScaleType.Auto);

            //coordinate system
            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).CoordinateSystemIndex)
            {
                // Index 0 is the normal ternary layout and 1 the rotated layout; other values keep
                // the dialog default.
                case 0:
                    Dialog.Options.CoordinateSystem = PlotCoordinate.NormalTernary;
                    break;
                case 1:
                    Dialog.Options.CoordinateSystem = PlotCoordinate.RotatedTernary;
                    break;
            }

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).XYAxisPositionIndex)
            {
                // Index 0 places the X axis at the top and 1 at the bottom.
                case 0:
                    Dialog.Options.XYAxisPosition = PlotOrientation.XAxisAtTop;
                    break;
                case 1:
                    Dialog.Options.XYAxisPosition = PlotOrientation.XAxisAtBottom;
                    break;

            }

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).DisplayFitExpressionInTitleIndex)
            {
                // Index 0 shows no fit expression, 1 shows it as text and 2 in pseudo-components.
                case 0:
                    Dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitNone;
                    break;
                case 1:
                    Dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.FitExpressionText;
                    break;
                case 2:
                    Dialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.PseudoComponents;
                    break;
            }

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).PolynomialOrderIndex)
            {
                // Index 0 to 3 picks linear, quadratic, cubic or partial cubic order.
                case 0:
                    Dialog.Options.PolynomialOrder = PolynomialOrderType.Linear;
                    break;
                case 1:
                    Dialog.Options.PolynomialOrder = PolynomialOrderType.Quadratic;
                    break;
                case 2:
                    Dialog.Options.PolynomialOrder = PolynomialOrderType.Cubic;
                    break;
                case 3:
                    Dialog.Options.PolynomialOrder = PolynomialOrderType.PartialCubic;
                    break;
            }

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).LogBaseIndex)
            {
                // Index 0 selects base 10 and 1 selects base 2 for logarithmic scaling.
                case 0:
                    Dialog.Options.LogBase = LogOption.Base10;
                    break;
                case 1:
                    Dialog.Options.LogBase = LogOption.Base2;
                    break;
            }

            switch ((this.Parameters.Specifications as GraphsCommonSpecifications).DisplayProgressBarIndex)
            {
                // The index is inverted: 0 shows the progress bar and 1 hides it.
                case 0:
                    Dialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    Dialog.Options.DisplayProgressBar = false;
                    break;
            }
            // Subsampling
            if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistSamplingEnable == true)
            {
                // When sampling is on, the approximate-count flag picks sampling by size using the
                // case count; otherwise the percentage is used.
                Dialog.Options.RandomSampling = true;
                if ((this.Parameters.Specifications as GraphsCommonSpecifications).HistAppxNumCases == true)
                {
                    Dialog.Options.RandomSamplingMethod = MethodOfSubSampling.BySize;
                    Dialog.Options.RandomSamplingSubsetSize = (this.Parameters.Specifications as GraphsCommonSpecifications).HistAppNumCases;
                }
                else
                {
                    Dialog.Options.RandomSamplingMethod = MethodOfSubSampling.ByPercent;
                    Dialog.Options.RandomSamplingSubsetPercent = (this.Parameters.Specifications as GraphsCommonSpecifications).HistAppPercentCases;
                }

            }
            else
            {
                Dialog.Options.RandomSampling = false;
            }

            // The graphs produced by the analysis become this node's result documents.
            pResultsDocs.Add(Dialog.Graphs);

            // Keeps the analysis object reachable until its graphs have been handed to the result
            // collection.
            System.GC.KeepAlive(dataMiningGraph);
            GC.Collect(); // necessary to stop GC for data transfer objects and leaving MSWORD in a bad state
            // Waits for the finalizers queued by the collection above, so released objects are
            // finalized before the method returns.
            GC.WaitForPendingFinalizers();
        }
    }
}
