/*
 * Builds 2D line plots of variables as a data miner node that COM can create. Edit shows a copy of
 * the stored parameters in a modal WPF view and adopts that copy only when the view returns true.
 * Two event handlers read the structure of input 1 and open native variable-selection dialogs.
 * They write the accepted lists into the parameter object carried by the event. ExecuteModelBase
 * reads the stored parameters, starts a quick 2D plot analysis on the single input descriptor and
 * copies each setting onto that analysis's dialog. It then adds the resulting graphs to the
 * results collection. The Parameters property is the state shared by Edit and ExecuteModelBase.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using STATISTICADataMiner;
using Analysis = STATISTICA.Analysis;
using System.Windows.Interop;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// This is the COM class identity. CLSID below returns the same GUID wrapped in braces, so the
    /// two must be changed together.
    /// </summary>
    [Guid("c9e2a278-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LinePlotsVariables2D : GraphsModelBase, IModelUnitTesting, IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ILinePlotsVariables2DModel
    {
        /// <summary>
        /// Only the integer values of this enum are used here. They are cast to int and passed as
        /// the varSelMode arguments of the picker helpers.
        /// </summary>
        private static class NtHelper
        {
            // Variable kinds offered by the selection dialog; values not confirmed.
            public enum VarSelectionMode { VarSel_AnyVariable = 0, VarSel_VariablesOnly2 = 2 }
        }

        /// <summary>
        /// Gives a typed view of the base-class _Parameters field. The getter casts, so it throws
        /// InvalidCastException if the field holds any other parameter type. Edit and
        /// ExecuteModelBase both rely on this cast.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D)_Parameters;
            }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default parameter object on every read rather than a cached one, so each
        /// caller gets its own instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D() ;
            }
        }

        /// <summary>
        /// A fixed placement value reported to the host. It does not depend on the parameters.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Must match the Guid attribute on the class character for character, apart from the
        /// surrounding braces.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a278-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Handles a variable-selection request. It recovers the line-plot specification and checks
        /// that input 1 has a readable spreadsheet structure. It then opens a one-list or a
        /// two-list picker depending on GraphTypesIndex, and writes back only an accepted choice.
        /// Indexes 0, 1 and 4 use one list, and 2 and 3 use two. Any other index ends the method
        /// without opening a dialog.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The event may carry either the specification itself or a parameter object that
            // exposes it through a Specifications property. The type test below decides which case
            // applies.
            System.Type _typeOfParameters = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec specs;
            // A carried type derived from GraphsCommonSpecifications is cast directly. Anything
            // else has its Specifications property read by reflection.
            if (_typeOfParameters.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                specs = (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)e.Parameters;
            }
            else
            {
                specs = (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)_typeOfParameters.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            bool bOvrExist = false;
            // With no input data source there is no structure to choose from. The else branch then
            // reports the same error used when the structure cannot be read.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSpreadsheet;
                // Any exception while reading the structure of input 1 becomes null, so both
                // failure modes end in one error message and an early return.
                try { inSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bOvrExist); } catch (System.Exception) { inSpreadsheet = null; };
                if (inSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count is passed as the upper "Var to" bound of the pickers below.
                int numVar = inSpreadsheet.NumberOfVariables;
                // The native picker needs an owner window handle. It is found by walking up from
                // the sender, which must be a FrameworkElement inside a WPF Window, and the handle
                // is narrowed to int for the call.
                IntPtr hTopWindow = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                if (specs.GraphTypesIndex == 0 || specs.GraphTypesIndex == 1 || specs.GraphTypesIndex == 4)
                {
                    // Seeded with the current selection so the picker opens on it. The ref
                    // argument brings back the user's choice.
                    object varlist_sel1 = specs.FirstVariableString;
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                       1, // Input "Node"
                                                       (int)hTopWindow,
                                                       FLAGFOR_VARIABLE_DIALOG,
                                                       null,
                                                       Resource.ID_SELECT_LINEPLOTS2DVARS,
                                                       Resource.ID_VARIABLESVAR,
                                                       (int)NtHelper.VarSelectionMode.VarSel_VariablesOnly2, // varSelMode
                                                       0, // Var from
                                                       numVar, // Var to
                                                       ref varlist_sel1))
                    {
                        // Only if user accepted the values
                        specs.ResetDisplayOnVariableSelection();
                        // ResetDisplayOnVariableSelection runs before the new list is stored. The
                        // as-cast stores null if the picker hands back something other than a
                        // string.
                        specs.FirstVariableString = varlist_sel1 as string;
                        // On cancel the if body is skipped and the method falls through to its end
                        // with specs unchanged.
                        return;
                    }
                }
                else if (specs.GraphTypesIndex == 2 || specs.GraphTypesIndex == 3)
                {
                    // Both lists are seeded from the stored strings so the two-list picker opens
                    // on the current choice.
                    object varlist_sel1 = specs.FirstVariableString;
                    object varlist_sel2 = specs.SecondVariableString;
                    // relativeStart is the upper bound of the first list. For index 2 it is
                    // numVar, so with 8 variables the first list is bounded 1 to 8. For index 3 it
                    // is 1, so the first list is bounded 1 to 1.
                    int relativeStart = 0;
                    if (specs.GraphTypesIndex == 2)
                        relativeStart = numVar;
                    else if (specs.GraphTypesIndex == 3)
                        relativeStart = 1;
                    string xlab1;
                    string xlab2;
                    // Index 2 labels the two lists with the left and right Y resources, and index
                    // 3 with the X and Y resources.
                    if (specs.GraphTypesIndex == 2)
                    {
                        xlab1 = Resource.ID_LEFTY;
                        xlab2 = Resource.ID_RIGHTY;
                    }
                    else
                    {
                        xlab1 = Resource.ID_XLABEL;
                        xlab2 = Resource.ID_YLABEL;
                    }
                    // The picker reopens until both lists name at least one variable, as counted
                    // by NumberOfVariablesSpecifiedBy. Each round starts from the previous answers
                    // because the ref values carry over. A cancel in any round returns without
                    // touching specs.
                    do
                    {
                        if (!DataMinerHelper.VarSelDialog2(ThisNodePtr,
                                                       1, // Input "Node"
                                                       (int)hTopWindow,
                                                       FLAGFOR_VARIABLE_DIALOG,
                                                       true,
                                                       null,
                                                       Resource.ID_SELECT_LINEPLOTS2DVARS,
                                                       xlab1,
                                                       (int)NtHelper.VarSelectionMode.VarSel_VariablesOnly2, // varSelMode1
                                                       1, // Var from 1
                                                       relativeStart, // Var to 1
                                                       ref varlist_sel1,
                                                       xlab2,
                                                       (int)NtHelper.VarSelectionMode.VarSel_VariablesOnly2, // varSelMode2
                                                       1, // Var from 2
                                                       numVar, // Var to 2
                                                       ref varlist_sel2))
                        {
                            // Cancelling leaves FirstVariableString and SecondVariableString as
                            // they were, even after earlier rounds that returned empty lists.
                            return;
                        }
                    } while (NumberOfVariablesSpecifiedBy(varlist_sel1) <= 0 || NumberOfVariablesSpecifiedBy(varlist_sel2) <= 0);
                    // Only if user accepted the values
                    specs.FirstVariableString = varlist_sel1 as string;
                    // Both strings are stored together only after the loop has seen a non-empty
                    // count for each. Unlike the single-list path, ResetDisplayOnVariableSelection
                    // is not called here.
                    specs.SecondVariableString = varlist_sel2 as string;
                    return;
                }
            }
            else
            {
                // Reached when the node has no input data source at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Lets the user choose the case-label variable. It reads the structure of input 1 and
        /// opens a single-list picker seeded with the stored CaseLabelVariableList, bounded 0 to 1.
        /// The accepted variable indexes are then converted to names before they are stored.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Unlike event_SelectVariables, this handler needs the event to carry the full
            // LinePlotsVariables2D parameters. Any other type throws InvalidCastException here.
            AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D specs = (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D)((ViewModelEventArgs)e).Parameters;
            bool bOvrExist = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inSpreadsheet;
                // As in event_SelectVariables, an exception while reading the structure is treated
                // like a missing structure.
                try { inSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bOvrExist); } catch (System.Exception) { inSpreadsheet = null; };
                if (inSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Holds the latest accepted answer across loop rounds. It starts as the stored
                // list so the first picker opens on it.
                object varlist_sel = specs.Specifications.CaseLabelVariableList;
                IntPtr hTopWindow = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Loops until the picker is accepted with a non-null selection. An accepted null
                // is copied into varlist_sel and the picker reopens seeded with null. Cancel
                // returns and leaves the stored list unchanged.
                do
                {
                    object varlist_sel1 = varlist_sel;
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                   1, // Input "Node"
                                                   (int)hTopWindow,
                                                   (short)1, // Graph dialog,
                                                   null,
                                                   Resource.ID_SELECTVARIABLES,
                                                   Resource.ID_SELECTVARIABLES,
                                                   (int)NtHelper.VarSelectionMode.VarSel_AnyVariable, // varSelMode
                                                   0, // Var from
                                                   1, // Var to
                                                   ref varlist_sel1))
                    {
                        // Only if user accepted the values
                        varlist_sel = varlist_sel1;
                        if (varlist_sel != null)
                        {
                            break;
                        }
                    }
                    else return;
                } while (true);
                // The selection is turned into an int array of indexes and then mapped to names
                // through the structure of input 1. The stored list therefore holds names, which
                // ExecuteModelBase later turns into a macro string for the case-label option.
                int[] varIdx = SupportFunctions.ConvertToArray<int>(varlist_sel);
                int totVariablesSelected = varIdx.Length;
                specs.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(varIdx, inSpreadsheet, 0);
            }
            else
            {
                // Reached when the node has no input data source at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }


        /// <summary>
        /// Edits a copy of the parameters in a modal WPF view, so cancelling leaves Parameters
        /// untouched. Both out flags start false. They become true together only when the view
        /// returns true, and then the view's DataContext becomes the node's parameters.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // CreateCopy keeps edits away from the stored parameters until the user accepts.
            AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D local_Parameters =
                (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D)Parameters.CreateCopy();

            // set commands
            local_Parameters.WireCommands(this);

            // launch view
            View.LinePlotsVariables2D view = new View.LinePlotsVariables2D();
            // The copy is the view's data context, so bindings in the view change the copy only.
            view.DataContext = local_Parameters;
            bool? res = view.ShowDialog(HWNDParent, this);

            // ShowDialog returns a nullable bool, and only an explicit true counts as acceptance.
            // False and null both keep the old parameters.
            if (res == true)
            {
                // DataContext is read back rather than local_Parameters. If the view replaced its
                // data context, that replacement is what gets stored, and the cast requires it to
                // be LinePlotsVariables2D.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2D)view.DataContext;
                bChangesMade = true;
                // Every accepted edit is reported as changing the output too, even when the values
                // match the previous ones.
                bOutputDatasetChanged = true;
            }
        }

#region ExecuteModelBase
        /// <summary>
        /// You can reuse whatever STATISTICA analysis is required here
        /// Use pResultsDocs to store result documents i.e. graphs or spreadsheets
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner,
            [MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, // read only COM, will marshall (come down) as IDispatch
            [MarshalAs(UnmanagedType.Interface)] [In]  object inputDescriptorArray, // array of InputDescriptors
            [MarshalAs(UnmanagedType.Interface)] [In, Out] StaDocCollection pResultsDocs, // GM can be cast to DataMinerResults
            [MarshalAs(UnmanagedType.Interface)] [Out] out InputDescriptor ppOutputData)
        {
            // Assigned first so every early return leaves the out parameter set. In this method it
            // stays null, and the node's results are the graphs added to pResultsDocs.
            ppOutputData = null;

            // Nothing is plotted unless the argument is some array type, whose base type is
            // System.Array. A null argument returns at once.
            if (((inputDescriptorArray == null) ||
                 (inputDescriptorArray.GetType().BaseType != typeof(System.Array))))
                return;

            InputDescriptor inDesc = null;
            // Only a one-element array yields a descriptor. With zero or several elements inDesc
            // stays null and the analysis below is still started with null.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at GetLowerBound(0) rather than at 0 because arrays passed
                // in through COM may start at a non-zero index.
                inDesc = (InputDescriptor)((System.Array)inputDescriptorArray)
                                                    .GetValue(((System.Array)inputDescriptorArray)
                                                    .GetLowerBound(0));
            }

            // Starts the quick 2D plot analysis on the input. Its Dialog is cast to LinePlot2D,
            // and every later setting is written to that dialog before its graphs are taken at the
            // end.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.Quick_Plot_2D, inDesc);
            LinePlot2D linePlot2Ddialog = (LinePlot2D)analysis.Dialog;
            // FirstVariableString "1-3" becomes "1-3 " here. For graph types 2 and 3 the second
            // list is appended after a bar, so with a second list of "5" the variables string is
            // "1-3  | 5 ". Types 0, 1 and 4 send only the first list, matching the one-list picker
            // used for them.
            string tempV1 = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 0 ||
                ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 1 ||
                ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 4)
            {
                linePlot2Ddialog.set_Variables(tempV1);
            }
            else
            {
                var tempV2 = string.Format("{0} | {1} ", tempV1, Parameters.Specifications.SecondVariableString);
                linePlot2Ddialog.set_Variables(tempV2);
            }

            // Case weights and selection conditions are applied after the variables are set. Both
            // receive the input descriptor and the UsePreviousVariableSelection flag.
            CaseWeight(analysis, DataMiner, pThisNode, inDesc, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inDesc, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            int gTypeIdx = ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex;
            // The stored index is used directly as the enum value. An index outside 0 to 4 assigns
            // nothing and leaves the dialog's own graph type.
            switch (gTypeIdx)
            {
                case 0:
                    linePlot2Ddialog.GraphType = (TypeOfLinePlot)0; //Point2D
                    break;
                case 1:
                    linePlot2Ddialog.GraphType = (TypeOfLinePlot)1; //Profile2D
                    break;
                case 2:
                    linePlot2Ddialog.GraphType = (TypeOfLinePlot)2; //Columns_Profile
                    break;
                case 3:
                    linePlot2Ddialog.GraphType = (TypeOfLinePlot)3; //Stacked_Column
                    break;
                case 4:
                    linePlot2Ddialog.GraphType = (TypeOfLinePlot)4; //Aggregated_Profiles
                    break;
            }
            
            int method2Idx = ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).FitTypeIndex;
            // The fit index maps directly to the enum value 0 to 10. Any other index leaves the
            // dialog's fit type unchanged.
            switch (method2Idx)
            {
                case 0:
                    linePlot2Ddialog.FitType = (TypeOfFit)0; //None
                    break;
                case 1:
                    linePlot2Ddialog.FitType = (TypeOfFit)1; //Lowess
                    break;
                case 2:
                    linePlot2Ddialog.FitType = (TypeOfFit)2; //Lowess_Inverse
                    break;
                case 3:
                    linePlot2Ddialog.FitType = (TypeOfFit)3; //MeanConf
                    break;
                case 4:
                    linePlot2Ddialog.FitType = (TypeOfFit)4; //MeanConf_Inverse
                    break;
                case 5:
                    linePlot2Ddialog.FitType = (TypeOfFit)5; //Median
                    break;
                case 6:
                    linePlot2Ddialog.FitType = (TypeOfFit)6; //Polynomial
                    break;
                case 7:
                    linePlot2Ddialog.FitType = (TypeOfFit)7; //Polynomial_Inverse
                    break;
                case 8:
                    linePlot2Ddialog.FitType = (TypeOfFit)8; //Curv_Segs
                    break;
                case 9:
                    linePlot2Ddialog.FitType = (TypeOfFit)9; //Curv_Segs_Inverse
                    break;
                case 10:
                    linePlot2Ddialog.FitType = (TypeOfFit)10; //User_Defined
                    break;

            }

            // IgnoreMissingData and IgnoreOutOfFramePoints are always assigned, so the dialog's
            // starting values never remain for these two options.
            if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).IgnoreMissingData)
            {
                linePlot2Ddialog.IgnoreMissingData = true;
            }
            else
            {
                linePlot2Ddialog.IgnoreMissingData = false;
            }



            if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).IgnoreOutOfFramePoints)
            {
                linePlot2Ddialog.IgnoreOutOfFramePoints = true;
            }
            else
            {
                linePlot2Ddialog.IgnoreOutOfFramePoints = false;
            }

            // Span and range bars are sent only for graph type 4. For other types they keep
            // whatever the analysis dialog starts with.
            if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 4)
            {

                // SpanNumUpDown is passed unchanged as the aggregation span.
                linePlot2Ddialog.AggregateSpan = ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).SpanNumUpDown;

              
                if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).ValueRangeBars)
                {
                    linePlot2Ddialog.AggregateValueRangeBar = true;
                }
                else
                {
                    linePlot2Ddialog.AggregateValueRangeBar = false;
                }
            }
            int optionsDisplayPointIdx = ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).DisplayPointIndex;
            // Display point index 0 to 2 maps directly to the enum. Other values leave the dialog
            // setting.
            switch (optionsDisplayPointIdx)
            {
                case 0:
                    linePlot2Ddialog.DisplayPoint = (Line2DPlotStyle)0; //All_Points
                    break;
                case 1:
                    linePlot2Ddialog.DisplayPoint = (Line2DPlotStyle)1; //Displayed_Points_Only
                    break;
                case 2:
                    linePlot2Ddialog.DisplayPoint = (Line2DPlotStyle)2; //No_Points
                    break;
                
            }



            // Overlaid categories and the two style names are sent for every graph type. The style
            // names are passed exactly as stored.
            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistOverlaid)
            {
                linePlot2Ddialog.OverlaidCat = true;
            }
            else
            {
                linePlot2Ddialog.OverlaidCat = false;
            }
            linePlot2Ddialog.GraphStyle = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).UseGraphStyle;
            linePlot2Ddialog.DocumentStyle = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).UseDocumentStyle;

            // Categorized by:


            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatOn)
            {
                // The first category is enabled only for graph types 0, 3 and 4. For types 1 and 2
                // it is switched off even when HistXCatOn is set.
                if (((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 0 ||
                    ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 3 ||
                    ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 4)
                {
                
                    linePlot2Ddialog.CategoryOne.EnableCategory = true;

                    // Without a stored category variable list, the category is still enabled but
                    // its Variable is not assigned.
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCategoryVariableList != null)
                    {
                        string catVariable = string.Format("{0} ", VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCategoryVariableList, DataMiner, pThisNode));

                        linePlot2Ddialog.CategoryOne.Variable = catVariable;
                    }
         
                    // The mode flags are tested in a fixed order: integer mode, unique values,
                    // categories, boundaries, codes, subsets. The first true one wins. If none is
                    // set, the category stays enabled with the dialog's current type.
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatIntMode)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)0; //Integer_Mode

                        if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatAuto)
                        {
                            linePlot2Ddialog.CategoryOne.AutoCategory = true;
                        }
                        else
                        {
                            linePlot2Ddialog.CategoryOne.AutoCategory = false;
                        }

                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatUnique)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)1; //Unique_Values

                        // In unique-values mode, if none of the three sort flags is set,
                        // CatUniqueSort is not assigned.
                        if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatUnsorted)
                        {
                            linePlot2Ddialog.CategoryOne.CatUniqueSort = (CatUniqueSortOrder)0; //Unsorted
                        }
                        else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatAsc)
                        {
                            linePlot2Ddialog.CategoryOne.CatUniqueSort = (CatUniqueSortOrder)1; //Ascending
                        }
                        else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatDesc)
                        {
                            linePlot2Ddialog.CategoryOne.CatUniqueSort = (CatUniqueSortOrder)2; //Descending
                        }
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatCategories)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)2; //Categories
                        linePlot2Ddialog.CategoryOne.set_Categories(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistNumXCatCategories);
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatBoundaries)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)3; //Boundaries
                        if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatSpecifyBoundaryRange)
                        {
                            double boundaryMin = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryMin;
                            double boundaryInterval = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryInterval;
                            double boundaryMax = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryMax;
                            // With min 0, interval 2.5 and max 10 this gives "0/2.5/10".
                            // string.Format uses the current culture, so a comma decimal separator
                            // would produce "0/2,5/10".
                            string tempStr = string.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                            linePlot2Ddialog.CategoryOne.Boundary = tempStr;
                        }
                        else
                        {
                            // Without a range, the free boundary text is passed exactly as typed.
                            linePlot2Ddialog.CategoryOne.Boundary = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatBoundaryText;
                        }
                        // Index 0 selects the first boundary definition and any other index
                        // selects the second.
                        if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatBoundariesDefinitionIndex == 0)
                        {
                            linePlot2Ddialog.CategoryOne.BoundaryDefinition = (TypeBoundaryDef)0; // At_Boundaries
                        }
                        else
                        {
                            linePlot2Ddialog.CategoryOne.BoundaryDefinition = (TypeBoundaryDef)1; // Between_Boundaries
                        }
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatCodes)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)4; //Codes
                        // Codes are read from FifthVariableCode through a cast to
                        // DataMiningAnalysis.Specifications, so the stored specification must also
                        // be of that type.
                        linePlot2Ddialog.CategoryOne.Codes = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FifthVariableCode;
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistXCatSubsets)
                    {
                        linePlot2Ddialog.CategoryOne.CategoryType = (TypeOfCategory)5; //Subsets
                        if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets != null &&
                            ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets.Conditions != null)
                        {
                            // r is the subset slot on the dialog. It advances for every condition,
                            // including types that set nothing, so slot numbers follow array
                            // positions and skipped types leave gaps.
                            int r = 0;
                            foreach (AlreRen.DataMinerNodes.ViewModel.SubsetSelectionCondition cond in
                                ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XCatMultipleSubsets.MultipleSubsetConditionsArray)
                            {
                                // Condition-type entries send their condition text, and
                                // case-number entries send their case numbers, each together with
                                // their own subset type.
                                if ((cond.Type == TypeOfSubset.Case_Condition) || (cond.Type == TypeOfSubset.Last_Case_Condition))
                                {
                                    linePlot2Ddialog.CategoryOne.set_MultipleSubsetsType(r, cond.Type);
                                    linePlot2Ddialog.CategoryOne.set_MultipleSubsets(r, cond.ConditionInPlainString);
                                }
                                else if ((cond.Type == TypeOfSubset.Case_Numbers) || (cond.Type == TypeOfSubset.Last_Case_Numbers))
                                {
                                    linePlot2Ddialog.CategoryOne.set_MultipleSubsetsType(r, cond.Type);
                                    linePlot2Ddialog.CategoryOne.set_MultipleSubsets(r, cond.CaseNumberInPlainString);
                                }
                                r++;
                            }
                        }
                    }
                }
                else
                {
                    // Graph types 1 and 2 always plot without the first category.
                    linePlot2Ddialog.CategoryOne.EnableCategory = false;
                }
            }
            else
            {
                // The first category is also off whenever HistXCatOn is false.
                linePlot2Ddialog.CategoryOne.EnableCategory = false;
            }

            // Size/Color/Symbol by:
            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatOn)
            {
                // The second category is enabled whenever HistYCatOn is set, with no graph-type
                // check, unlike the first category.
                linePlot2Ddialog.CategoryTwo.EnableCategory = true;
                if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCategoryVariableList != null)
                {
                    string catVariable = string.Format("{0} ", VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCategoryVariableList, DataMiner, pThisNode));

                    linePlot2Ddialog.CategoryTwo.Variable = catVariable;
                }
         
                // The same first-true-wins order as the first category, using the Y flags.
                if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatIntMode)
                {
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)0; //Integer_Mode
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatAuto)
                    {
                        linePlot2Ddialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        linePlot2Ddialog.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatUnique)
                {
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)1; //Unique_Values
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatUnsorted)
                    {
                        linePlot2Ddialog.CategoryTwo.CatUniqueSort = (CatUniqueSortOrder)0; //Unsorted
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatAsc)
                    {
                        linePlot2Ddialog.CategoryTwo.CatUniqueSort = (CatUniqueSortOrder)1; //Ascending
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatDesc)
                    {
                        linePlot2Ddialog.CategoryTwo.CatUniqueSort = (CatUniqueSortOrder)2; //Descending
                    }
                }
                else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatCategories)
                {
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)2; //Categories
                    linePlot2Ddialog.CategoryTwo.set_Categories(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistNumYCatCategories);
                }
                else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatBoundaries)
                {
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)3; //Boundaries
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatSpecifyBoundaryRange)
                    {
                        double boundaryMin = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryMin;
                        double boundaryInterval = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryInterval;
                        double boundaryMax = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryMax;
                        string tempStr = string.Format("{0}/{1}/{2}", boundaryMin, boundaryInterval, boundaryMax);
                        linePlot2Ddialog.CategoryTwo.Boundary = tempStr;
                    }
                    else
                    {
                        linePlot2Ddialog.CategoryTwo.Boundary = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatBoundaryText;
                    }
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatBoundariesDefinitionIndex == 0)
                    {
                        linePlot2Ddialog.CategoryTwo.BoundaryDefinition = (TypeBoundaryDef)0; // At_Boundaries
                    }
                    else
                    {
                        linePlot2Ddialog.CategoryTwo.BoundaryDefinition = (TypeBoundaryDef)1; // Between_Boundaries
                    }

                }
                else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatCodes && ((AlreRen.DataMinerNodes.ViewModel.LinePlotsVariables2DSpec)Parameters.Specifications).GraphTypesIndex == 0)
                {
                    // Codes mode for the second category applies only with graph type 0. For other
                    // types a set HistYCatCodes falls through to the subsets test. The codes come
                    // from SixthVariableCode via the DataMiningAnalysis.Specifications cast.
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)4; //Codes
                    linePlot2Ddialog.CategoryTwo.Codes = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SixthVariableCode;
                }
                else if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistYCatSubsets)
                {
                    linePlot2Ddialog.CategoryTwo.CategoryType = (TypeOfCategory)5; //Subsets
                    if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets != null &&
                        ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets.Conditions != null)
                    {
                        // Slots are numbered by array position, as for the first category, so
                        // skipped condition types leave gaps.
                        int r = 0;
                        foreach (AlreRen.DataMinerNodes.ViewModel.SubsetSelectionCondition cond in
                            ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if ((cond.Type == TypeOfSubset.Case_Condition) || (cond.Type == TypeOfSubset.Last_Case_Condition))
                            {
                                linePlot2Ddialog.CategoryTwo.set_MultipleSubsetsType(r, cond.Type);
                                linePlot2Ddialog.CategoryTwo.set_MultipleSubsets(r, cond.ConditionInPlainString);
                            }
                            else if ((cond.Type == TypeOfSubset.Case_Numbers) || (cond.Type == TypeOfSubset.Last_Case_Numbers))
                            {
                                linePlot2Ddialog.CategoryTwo.set_MultipleSubsetsType(r, cond.Type);
                                linePlot2Ddialog.CategoryTwo.set_MultipleSubsets(r, cond.CaseNumberInPlainString);
                            }
                            r++;
                        }
                    }
                }
            }
            else
            {
                // The second category is off whenever HistYCatOn is false.
                linePlot2Ddialog.CategoryTwo.EnableCategory = false;
            }

            // Output:
            linePlot2Ddialog.Options.Title = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayTitleText;

            // The title text above is assigned in every case. This flag only controls whether the
            // default title is shown.
            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayDefaultTitle)
            {
                linePlot2Ddialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                linePlot2Ddialog.Options.DisplayDefaultTitle = false;
            }
         

            // Footnote text is sent only when the footnote flag is on. When it is off, the
            // dialog's footnote text is not assigned.
            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayFootnote)
            {
                linePlot2Ddialog.Options.DisplayDefaultFootnote = true;
                linePlot2Ddialog.Options.Footnote = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayFootnoteText;
            }
            else
            {
                linePlot2Ddialog.Options.DisplayDefaultFootnote = false;
            }
      

            // Title position index 0 to 3 maps directly to the enum. Any other index leaves the
            // dialog's position.
            int titleLocIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).TitleLocationIndex;
            switch (titleLocIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.TitlePosition = (PositionOfTitle)0; // Left
                    break;
                case 1:
                    linePlot2Ddialog.Options.TitlePosition = (PositionOfTitle)1; // Right
                    break;
                case 2:
                    linePlot2Ddialog.Options.TitlePosition = (PositionOfTitle)2; // Centered_Over_Graph
                    break;
                case 3:
                    linePlot2Ddialog.Options.TitlePosition = (PositionOfTitle)3; // Centered_Over_Page
                    break;
            }

            int caselabelTypeIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).CaseLabelTypeIndex;
            // The case-label index is shifted by one: stored 0 maps to enum value 1, 1 to 2, and 2
            // to 3. Index 1 also sends the stored case-label names, converted to a macro string,
            // as the label variable.
            switch (caselabelTypeIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.DisplayCaseLabels = (CaseLabelType)1; // Observation_Numbers
                    break;
                case 1:
                    linePlot2Ddialog.Options.DisplayCaseLabels = (CaseLabelType)2; // Variable
                    linePlot2Ddialog.Options.CaseLabelsVariable =
                        VariableNamesToMacroString(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.
                            Specifications).CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    linePlot2Ddialog.Options.DisplayCaseLabels = (CaseLabelType)3; // No_Case_Labels
                    break;
            }
            // Whether case labels are shown is set separately from their type, so a type can be
            // chosen while labels stay switched off.
            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayCaseLabels)
            {
                linePlot2Ddialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                linePlot2Ddialog.Options.DisplayCaseLabelsOnOff = false;
            }


            if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayTextLabels)
            {
                linePlot2Ddialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                linePlot2Ddialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Options is cast to PlotAxisOptions to reach set_AxisType. The X and Y variables
            // refer to the same object and differ only in the axis index they pass.
            PlotAxisOptions plotAxisOptionsAxesX = (PlotAxisOptions)linePlot2Ddialog.Options;
            // X scale goes to axis 0 and Y scale to axis 1. A ScaleType outside 0 to 4 leaves that
            // axis unchanged.
            switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesX)
            {
                case (ScaleType)0:
                    plotAxisOptionsAxesX.set_AxisType((ScaleAxis)0, (ScaleType)0);
                    break;
                case (ScaleType)1:
                    plotAxisOptionsAxesX.set_AxisType((ScaleAxis)0, (ScaleType)1);
                    break;
                case (ScaleType)2:
                    plotAxisOptionsAxesX.set_AxisType((ScaleAxis)0, (ScaleType)2);
                    break;
                case (ScaleType)3:
                    plotAxisOptionsAxesX.set_AxisType((ScaleAxis)0, (ScaleType)3);
                    break;
                case (ScaleType)4:
                    plotAxisOptionsAxesX.set_AxisType((ScaleAxis)0, (ScaleType)4);
                    break;
            }

            PlotAxisOptions plotAxisOptionsAxesY = (PlotAxisOptions)linePlot2Ddialog.Options;
            switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesY)
            {
                case (ScaleType)0:
                    plotAxisOptionsAxesY.set_AxisType((ScaleAxis)1, (ScaleType)0);
                    break;
                case (ScaleType)1:
                    plotAxisOptionsAxesY.set_AxisType((ScaleAxis)1, (ScaleType)1);
                    break;
                case (ScaleType)2:
                    plotAxisOptionsAxesY.set_AxisType((ScaleAxis)1, (ScaleType)2);
                    break;
                case (ScaleType)3:
                    plotAxisOptionsAxesY.set_AxisType((ScaleAxis)1, (ScaleType)3);
                    break;
                case (ScaleType)4:
                    plotAxisOptionsAxesY.set_AxisType((ScaleAxis)1, (ScaleType)4);
                    break;
            }
            // Axes 2 and 3 are always set to scale type 0, whatever the parameters hold.
            linePlot2Ddialog.Options.set_AxisType((ScaleAxis)2, (ScaleType)0);
            linePlot2Ddialog.Options.set_AxisType((ScaleAxis)3, (ScaleType)0);

            // Coordinate system and axis position indexes map directly to enum values 0 and 1.
            // Other values assign nothing.
            int coordinateSysIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).CoordinateSystemIndex;
            switch (coordinateSysIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.CoordinateSystem = (PlotCoordinate)0; // Cartasian
                    break;
                case 1:
                    linePlot2Ddialog.Options.CoordinateSystem = (PlotCoordinate)1; // Polar
                    break;
                
            }
            int axisPosIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XYAxisPositionIndex;
            switch (axisPosIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.XYAxisPosition = (PlotOrientation)0; // Regular_XY
                    break;
                case 1:
                    linePlot2Ddialog.Options.XYAxisPosition = (PlotOrientation)1; // Exchange_XY
                    break;
                
            }

            // Fit expression placement index 0 to 2 maps directly to the enum.
            int displayFitExpIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayFitExpressionInTitleIndex;
            switch (displayFitExpIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.DisplayFitExpressionInTitle = (FitExpressionOption)0; // im_At_Top
                    break;
                case 1:
                    linePlot2Ddialog.Options.DisplayFitExpressionInTitle = (FitExpressionOption)1; // im_As_Footnote
                    break;
                case 2:
                    linePlot2Ddialog.Options.DisplayFitExpressionInTitle = (FitExpressionOption)2; // im_In_The_Graph
                    break;
            }

            // Polynomial order index 0 to 3 maps directly to the enum. Other values keep the
            // dialog's order.
            int polyOrderIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).PolynomialOrderIndex;
            switch (polyOrderIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.PolynomialOrder = (PolynomialOrderType)0; // Linear
                    break;
                case 1:
                    linePlot2Ddialog.Options.PolynomialOrder = (PolynomialOrderType)1; // Quadratic
                    break;
                case 2:
                    linePlot2Ddialog.Options.PolynomialOrder = (PolynomialOrderType)2; // Cubic
                    break;
                case 3:
                    linePlot2Ddialog.Options.PolynomialOrder = (PolynomialOrderType)3; // Quartic
                    break;
            }

            // Log base index 0 or 1 maps directly to the enum. Other values keep the dialog's
            // base.
            int logBaseIdx = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).LogBaseIndex;
            switch (logBaseIdx)
            {
                case 0:
                    linePlot2Ddialog.Options.LogBase = (LogOption)0; // Two
                    break;
                case 1:
                    linePlot2Ddialog.Options.LogBase = (LogOption)1; // Ten
                    break;
            }

            int displayProgressIdx =
                ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayProgressBarIndex;
            // Index 0 turns the progress bar on and 1 turns it off. Other values leave the
            // dialog's setting.
            switch (displayProgressIdx)
            {
                case 0:
                  linePlot2Ddialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    linePlot2Ddialog.Options.DisplayProgressBar = false;
                    break;
            }
            // With sampling on, HistAppxNumCases chooses between a case count and a percentage,
            // and only the matching size property is sent.
            if(((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistSamplingEnable)
            {
                linePlot2Ddialog.Options.RandomSampling = true;

                if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications) Parameters.Specifications).HistAppxNumCases)
                {
                    linePlot2Ddialog.Options.RandomSamplingMethod = (MethodOfSubSampling)0; // By_Number
                    linePlot2Ddialog.Options.RandomSamplingSubsetSize =
                        ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications) Parameters.Specifications).
                        HistAppNumCases;
                }
                else
                {
                    linePlot2Ddialog.Options.RandomSamplingMethod = (MethodOfSubSampling) 1; // By_Percentage
                    linePlot2Ddialog.Options.RandomSamplingSubsetPercent =
                        ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications) Parameters.Specifications).
                            HistAppPercentCases;
                }
            }
            else
            {
                linePlot2Ddialog.Options.RandomSampling = false;
            }
          
            // The graphs are added only after every option has been set on the dialog.
            pResultsDocs.Add(linePlot2Ddialog.Graphs);


            // KeepAlive keeps the analysis reachable until its graphs have been added. The forced
            // collection and WaitForPendingFinalizers then let finalizers of COM wrappers that are
            // no longer referenced run before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        #endregion
    }
}
