/*
 * Runs a stub-and-banner crosstabulation as a data-miner analysis node by driving the host's Basic
 * Statistics analysis. Edit shows a dialog over a copy of the parameters and keeps that copy only
 * if the user confirms. While the dialog is open, the view model calls the event handlers here,
 * which open host dialogs and write their results into the shared StubAndBannerTablesSpecs.
 * Choosing variables sets the two-way table count and clears earlier table choices, and the
 * table-selection dialog rebuilds the candidate tables from the chosen variables. ExecuteModelBase
 * configures and runs the analysis from the stored parameters, adds the requested result
 * documents, and turns any collected error into a COMException at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

using Newtonsoft.Json;
using STATISTICA;
using STATISTICADataMiner;
using STABasicStatistics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.StubAndBannerTables;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
    [
    ComVisible(true),
    ClassInterface(ClassInterfaceType.None),
    Guid("c9e2a1a9-3d45-11d4-9ff4-00c04fa0d540")
]
    public class StubAndBannerTables : BasicStatsModelBase, IModelUnitTesting, IDMNode, ITablesAndBanners
    {
        //
        // parameters class
        //
        BasStubAndBannerTables Parameters { get { return (BasStubAndBannerTables)_Parameters; } set { _Parameters = value; } }

        public string CLSID
        {
            get
            {
                // Registry-style brace form of the class GUID, identical to the Guid attribute
                // value.
                return "{c9e2a1a9-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Required to satisfy ModelBase abstract member base class contract.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // A new default parameter object is created on every read, so callers never share
                // an instance through this property.
                return new BasStubAndBannerTables();
            }
        }

        //
        // event handlers 
        //

        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Needs the helper, the node pointer and at least one connected input; if any is
            // missing, or the structure can't be read, control falls through to the error message
            // at the end.
            if (this.DataMinerHelper != null && ThisNodePtr != null && this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)e.Parameters;
                bool External_input;
                // Reads the structure of input 1 only; the external-input flag is returned but not
                // used here.
                global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out External_input);
                if (structInpVar != null)
                {
                    // The variable count serves as the upper limit for how many variables each
                    // list may hold.
                    int nVars = structInpVar.NumberOfVariables;

                    // The current selections go in by ref so the dialog starts with them and
                    // returns the new lists as objects.
                    object ToBeSelectedForInclusionInAnalysis = Specs.FirstVariableString;
                    object ToBeSelectedForGrouping = Specs.SecondVariableString;
                    // The native handle of the WPF window that hosts the sender becomes the owner
                    // of the host's modal dialog.
                    var mainWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
                    IntPtr ipMainWindow = new System.Windows.Interop.WindowInteropHelper(mainWindow).Handle;

                    // Two lists are requested, the first feeding FirstVariableString and the
                    // second SecondVariableString; if the dialog returns false, Specs is left
                    // untouched.
                    if (this.DataMinerHelper.VarSelDialog2(this.ThisNodePtr, 1, (int)ipMainWindow,
                        FLAGFOR_VARIABLE_DIALOG,
                        false,
                        null,
                        Resource.ID_STUB_BANNER_VARSEL_TITLE,
                        Resource.ID_FIRSTVARIABLE_LIST, 1, 1, nVars, ref ToBeSelectedForInclusionInAnalysis,
                        Resource.ID_SECONDVARIABLE_LIST2, 1, 1, nVars, ref ToBeSelectedForGrouping
                        ))
                    {
                        Specs.FirstVariableString = ToBeSelectedForInclusionInAnalysis as string;
                        Specs.SecondVariableString = ToBeSelectedForGrouping as string;
                        // The number of two-way tables is the product of the two list sizes, e.g.
                        // 3 stub variables and 4 banner variables give "12". Later code reads it
                        // back through DefaultText to size the selection list and to decide
                        // whether a table-selection dialog is needed.
                        string maxSelectedFactorTables = (Specs.FirstVariablesCount * Specs.SecondVariablesCount).ToString();
                        Specs.NumberofTwoWayTables = new TextDisplay(maxSelectedFactorTables, maxSelectedFactorTables, maxSelectedFactorTables);

                        // Earlier table names and choices refer to the old variable lists, so they
                        // are cleared. A null SpecifiedTables makes the selection dialog rebuild
                        // the combinations.
                        Specs.SpecifiedTables = null;
                        Specs.NSelectedFactorTables = 0;
                        Specs.SelectedFactorTablesList = null;

                        // Flags that variables have been chosen, so the view can react.
                        Specs.VarsSelected = true;
                    }
                    // Returns once the structure is read, whether or not the user confirmed; the
                    // error below is shown only when the input or its structure is unavailable.
                    return;
                }
            }
            // Reached when there is no usable input or the structure couldn't be read.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Opens the host's code-selection dialog for all stub and banner variables together and
        /// stores the edited code list.
        /// </summary>
        public void Parameters_event_SelectCodes(object sender, EventArgs e)
        {
            bool External_input;
            // Unlike variable selection, a missing structure here throws instead of showing a
            // message.
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

            StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

            // The stored code string is both the dialog's starting value and, by ref, its result.
            var InList = Specs.CodesforGroupingVars as string;

            var mainWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            IntPtr ipMainWindow = new System.Windows.Interop.WindowInteropHelper(mainWindow).Handle;

            int[] FindVars;
            try
            {
                // Both name lists are turned into column indexes and joined. Any exception from
                // the conversion, such as a name not found in the input, is caught below and shown
                // together with its message.
                FindVars = SupportFunctions.ConcatListsTwoWay(
                             VariableNamesToVariableIndexes(VariablesStringToArray(Specs.FirstVariableString), structInpVar, false),
                             VariableNamesToVariableIndexes(VariablesStringToArray(Specs.SecondVariableString), structInpVar, false));
                // With no variables chosen there is nothing to pick codes for, so the user is told
                // and no dialog opens.
                if (FindVars == null || FindVars.Length == 0)
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                    return;
                }
            }
            catch (Exception lex)
            {
                // Combines the resource text and the exception message on two lines, parented to
                // the hosting window.
                string err = string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, lex.Message);
                ModelBase.ShowErrorMessage(mainWindow, err);
                return;
            }

            // One entry per variable index, in the same order as FindVars. Every variable gets 2
            // in the first array and 500 in the second before both go to the dialog.
            int[] nCategoriesEachVar = new int[FindVars.Length];
            int[] maxLength = new int[FindVars.Length];
            SupportFunctions.Populate(nCategoriesEachVar, 2);
            SupportFunctions.Populate(maxLength, 500);

            // The call passes 1 for its default (all codes, per the inline note) and the full int
            // range as the two numeric arguments; a false return leaves the stored codes
            // unchanged.
            if (this.DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr, 1, (int)ipMainWindow
                    , Resource.ID_SELECTCODESFORGROUPINGFACTORS
                    , 1 // default: use all codes
                    , FindVars, nCategoriesEachVar, maxLength
                    , int.MinValue, int.MaxValue
                    , ref InList))
            {
                // ExecuteModelBase passes this string to set_Codes only when integer codes are off
                // and the string isn't empty.
                Specs.CodesforGroupingVars = InList;
            }
        }


        /// <summary>
        /// Shows the host's list dialog of candidate two-way tables and stores the chosen table
        /// numbers in Specs. It returns the dialog's result, or false when Specs is null.
        /// </summary>
        public bool Parameters_GetSelectionsDialog(object sender, EventArgs e)
        {

            bool returnValue = false;
            StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;
            if (Specs != null)
            {

                var mainWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
                IntPtr ipMainWindow = new System.Windows.Interop.WindowInteropHelper(mainWindow).Handle;


                // Combinations are built lazily from the two variable lists; choosing variables
                // resets them to null, which lands here again.
                if (Specs.SpecifiedTables == null)
                {
                    Specs.SpecifiedTables = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.CreateTwoWayFactorTableCombinationsFromVariableNameLists(
                            VariablesStringToArray(Specs.FirstVariableString),
                            VariablesStringToArray(Specs.SecondVariableString),
                            true);
                }
                // If Specified tables
                if (Specs.SpecifiedTables != null)
                {
                    var SpecifiedTablesAsString = "";
                    // Column width starts at 12 and grows to the longest table name, e.g. names of
                    // 5 and 15 characters give 15.
                    int gLineWidth = 12;

                    // Compute longest name for formatting string
                    for (int i = 0; i < Specs.SpecifiedTables.Length; i++)
                    {
                        if (gLineWidth < Specs.SpecifiedTables[i].Length)
                        {
                            gLineWidth = Specs.SpecifiedTables[i].Length;
                        }
                    }

                    for (int i = 0; i < Specs.SpecifiedTables.Length; i++)
                    {
                        // Each name is passed to string_Load with a blank buffer of gLineWidth
                        // characters, and the results are appended. The dialog receives this
                        // string together with gLineWidth and the table count.
                        var returnPadded = new string(' ', gLineWidth);
                        returnPadded
                            = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.string_Load(Specs.SpecifiedTables[i].ToArray(), returnPadded.ToArray());
                        SpecifiedTablesAsString += returnPadded;
                    }

                    short[] listResult = null;
                    // With more than one table the list has one slot more than the table count (12
                    // tables give 13 slots); otherwise it has 500 slots.
                    int maxListCount = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
                    if (maxListCount > 1)
                        listResult = new short[maxListCount + 1];
                    else
                        listResult = new short[500];
                    // Rebuilds the numeric list from the stored strings, counting non-empty
                    // entries and stopping after the first "1". For example, "3","1","" gives
                    // slots 3 and 1 and a count of 2. Empty entries leave a zero at their own
                    // position.
                    if (Specs.SelectedFactorTablesList != null)
                    {
                        Specs.NSelectedFactorTables = 0;
                        for (int i = 0; i < Specs.SelectedFactorTablesList.Length; i++)
                        {
                            if (Specs.SelectedFactorTablesList[i] != "")
                            {
                                listResult[i] = System.Convert.ToInt16(Specs.SelectedFactorTablesList[i]);
                                Specs.NSelectedFactorTables = (short)(Specs.NSelectedFactorTables + 1);
                                if (listResult[i] == 1)
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With no earlier choice, table 1 is preselected and the count is 1.
                        Specs.NSelectedFactorTables = 1;
                        listResult[0] = 1;
                    }

                    // Header text for the dialog, built from the arguments 2 and 1.
                    var htmlBasedDialogString
                        = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.MakeFactorsHeaderString(2, 1);

                    short dialogResult = Specs.NSelectedFactorTables;
                    int flag = 1332;
                    // The count and the list are boxed so the dialog can replace them through its
                    // ref parameters.
                    object oldresult = dialogResult;
                    object oldlistResult = listResult;
                    returnValue = this.DataMinerHelper.GetSelectionFromList(
                        this.ThisNodePtr
                        , (int)ipMainWindow
                        , (object)SpecifiedTablesAsString
                        , Specs.SpecifiedTables.Length
                        , gLineWidth
                        , 1
                        , AlreRen.DataMinerNodes.Model.Support.Resource.ID_GETSELECTIONSDIALOG_TITLE
                        , htmlBasedDialogString
                        , 0
                        , AlreRen.DataMinerNodes.Model.Support.Resource.ID_GETSELECTIONSDIALOG_WINDOWTITLE
                        , flag
                        , AlreRen.DataMinerNodes.Model.Support.Resource.ID_GETSELECTIONSDIALOG_HELPTEXT
                        , 1
                        , Specs.SpecifiedTables.Length - 1
                        , ref oldresult
                        , ref oldlistResult);

                    // Both values are taken from the dialog only when the list comes back as an
                    // array; otherwise the pre-dialog list and count stay in place.
                    if ((oldlistResult != null) && (oldlistResult.GetType().BaseType == typeof(System.Array)))
                    {
                        listResult = SupportFunctions.ConvertToArray<short>(oldlistResult);
                        dialogResult = SupportFunctions.ConvertToArray<short>(oldresult)[0];
                    }
                    // The count is stored whether it came from the dialog or from the values
                    // prepared before it.
                    Specs.NSelectedFactorTables = dialogResult;
                    if (listResult != null)
                    {
                        // Zero or negative slots become "", which the counting loops in this
                        // method and in ExecuteModelBase skip. For example, 3,1,0 becomes
                        // "3","1","".
                        Specs.SelectedFactorTablesList = new string[listResult.Length];
                        for (int i = 0; i < listResult.Length; i++)
                        {
                            Specs.SelectedFactorTablesList[i] = (listResult[i] > 0) ? listResult[i].ToString() : "";
                        }
                    }
                }
            }
            // True only when Specs was present and the host dialog reported success.
            return returnValue;
        }

        /// <summary>
        /// The table-selection dialog only appears when there is more than one two-way table. If
        /// the user cancels it, the summary-table option is switched off.
        /// </summary>
        public void Parameters_event_SelectReviewSummaryTables(object sender, EventArgs e)
        {
            bool External_input;
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

            StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int nSelectedFactor = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
            // With zero or one table, no selection is needed and the result counts as success.
            bool dialogResult = (nSelectedFactor > 1) ? Parameters_GetSelectionsDialog(sender, e) : true;
            if (nSelectedFactor > 1 && !dialogResult)
            {
                Specs.ReviewSummaryTables = false;
            }
        }

        public void Parameters_event_SelectReviewDeleteTables(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Parameters_event_ReviewDeleteTablesOK(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Parameters_event_ReviewDeleteTablesCancel(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");  
        }

        public void Parameters_event_ReviewDeleteTablesDelete(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");  
        }

        /// <summary>
        /// Same pattern as the summary-table handler: with more than one table, cancelling the
        /// selection dialog turns off 3D histograms.
        /// </summary>
        public void Parameters_event_Select3DHistograms (object sender, EventArgs e)
        {
            bool External_input;
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

            StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

            int nSelectedFactor = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
            bool dialogResult = (nSelectedFactor > 1) ? Parameters_GetSelectionsDialog(sender, e) : true;
            if (nSelectedFactor > 1 && !dialogResult)
            {
                Specs.ThreeDHistograms = false;
            }
        }

        /// <summary>
        /// With more than one table, cancelling the selection dialog turns off categorized
        /// histograms.
        /// </summary>
        public void Parameters_event_SelectCategorizedHistograms (object sender, EventArgs e)
        {
            bool External_input;
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

                StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

               
            int nSelectedFactor = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
            bool dialogResult = (nSelectedFactor > 1) ? Parameters_GetSelectionsDialog(sender, e) : true;
            if (nSelectedFactor > 1 && !dialogResult)
            {
                Specs.CategorizedHistograms = false;
            }
        }

        /// <summary>
        /// With more than one table, cancelling the selection dialog turns off detailed two-way
        /// tables.
        /// </summary>
        public void Parameters_event_SelectDetailedTwowayTables (object sender, EventArgs e)
        {
            bool External_input;
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

                StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

                int nSelectedFactor = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
                bool dialogResult = (nSelectedFactor > 1) ? Parameters_GetSelectionsDialog(sender, e) : true;
                if (nSelectedFactor > 1 && !dialogResult)
                {
                    Specs.DetailedTwoWayTables = false;
                }
        }

        /// <summary>
        /// With more than one table, cancelling the selection dialog turns off interaction plots of
        /// frequencies.
        /// </summary>
        public void Parameters_event_SelectInteractionPlotFrequencies (object sender, EventArgs e)
        {
            bool External_input;
            global::STATISTICA.InputSpreadsheet structInpVar = this.DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out External_input);

            if (structInpVar == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

                StubAndBannerTablesSpecs Specs = (StubAndBannerTablesSpecs)((ViewModelEventArgs)e).Parameters;

                int nSelectedFactor = System.Convert.ToInt32(Specs.NumberofTwoWayTables.DefaultText);
                bool dialogResult = (nSelectedFactor > 1) ? Parameters_GetSelectionsDialog(sender, e) : true;
                if (nSelectedFactor > 1 && !dialogResult)
                {
                    Specs.InteractionPlotFrequencies = false;
                }
        }

        //
        // ModelBase Abstract member
        //
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Cancelling the dialog reports no change and no new output dataset.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so Parameters stays as it was unless the user confirms.
            // Without stored parameters, a default object is edited instead.
            var viewModelCopy = new BasStubAndBannerTables();
            if (Parameters != null)
            {
                viewModelCopy = (BasStubAndBannerTables)Parameters.CreateCopy();
            }
            // Routes the copy's view-model commands to this node, which is how the
            // Parameters_event_ handlers above get called.
            viewModelCopy.WireCommands(this);

            // Weights count as selected if the input already has a case weight enabled, or else if
            // the node's own weight variable is enabled.
            if (Funcs.GetInputDescriptor(this.DataMinerHelper, this.ThisNodePtr).CaseWeight.Enabled)
            {
                viewModelCopy.Specifications.WtsSelected = true;
            }
            else if (viewModelCopy.WeightVariable != null && viewModelCopy.WeightVariable.Enabled)
            {
                viewModelCopy.Specifications.WtsSelected = true;
            }
            else
            {
                viewModelCopy.Specifications.WtsSelected = false;
            }

            var userInterface = new AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.StubAndBannerTables.Module();
            userInterface.DataContext = viewModelCopy;
            // The node passes itself for unit testing along with the parent window handle.
            Nullable<System.Boolean> dialogResult = userInterface.ShowDialog(HWNDParent, (IModelUnitTesting)this);
            if ((dialogResult.HasValue) && (dialogResult.Value == true))
            {
                // The confirmed copy replaces the stored parameters, and both out flags report a
                // change.
                Parameters = ((AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.StubAndBannerTables.Module)userInterface).DataContext as BasStubAndBannerTables;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        //
        // IDMNode interface
        //

        public DMNodeType NodeType
        {
            get
            {
                // Registers the node as an analysis node rather than a data node.
                return DMNodeType.scDMAnalysisNode;
            }
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Accepts a single input; ExecuteModelBase only uses a descriptor from a one-element
            // array.
            return 1;
        }

        public DMNodePlacement Placement
        {
            get
            {
                // Puts the node in the analysis area of the workspace.
                return (DMNodePlacement)(DMNodePlacement.scDMPlacementAnalysis);
            }
        }

        public override void ExecuteModelBase(
            IDMNodeHelper DataMiner
            , DataMinerNode pThisNode
            , object inputDescriptorArray
            , global::STATISTICA.StaDocCollection pResultsDocs
            , out InputDescriptor ppOutputData
            )
        {
            // No downstream document unless the stub-and-banner output type is chosen and the
            // analysis runs.
            ppOutputData = null;

            // Input that is missing or not an array ends the run silently, with no output and no
            // error.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputDescriptor = null;
            // The element is read at the array's lower bound, which need not be zero for COM
            // arrays. Any other length leaves the descriptor null, and null is passed to the
            // analysis.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((System.Array)inputDescriptorArray).GetValue(
                    ((System.Array)inputDescriptorArray).GetLowerBound(0)
                );
            }

            global::STATISTICA.Analysis Analysis = pThisNode.Application.Analysis(
                global::STATISTICA.AnalysisIdentifier.IDA_BasicStats,
                inputDescriptor
            );
            STABasicStatistics.BasStartup basStats = (STABasicStatistics.BasStartup)((global::STATISTICA._Analysis)Analysis).Dialog;
            // Choosing crosstabulation and running moves the analysis to its specifications page,
            // which the later cast to BasCrosstabulationSpecifications depends on.
            basStats.Statistics = STABasicStatistics.BasicStatisticsConstants.BSC_Crosstabulation;


            ((global::STATISTICA._Analysis)Analysis).Run();
                   
            // Collects the single error for this run; a non-empty value is thrown after cleanup.
            string returnMessage = "";
            #region Dialog Settings
            //===  Dialog Settings ==============================================================
            string VarListString = "";
            // Both lists must be non-empty. They are joined with a bar, e.g. "Stub1 Stub2" and
            // "Banner1" give "Stub1 Stub2|Banner1".
            if ((Parameters.Specifications.FirstVariablesCount > 0) && (Parameters.Specifications.SecondVariablesCount > 0))
            {
                VarListString = Parameters.Specifications.FirstVariableString
                              + "|"
                              + Parameters.Specifications.SecondVariableString;
            }
            if (VarListString == "")
            {
                // Nothing is configured or run further; the message becomes the COMException at
                // the end.
                returnMessage = Support.ErrorMessages.VARIABLES_NOT_SELECTED;
            }
            else
            {

                STABasicStatistics.BasCrosstabulationSpecifications sBasCrosstabulationSpecifications
                    = (STABasicStatistics.BasCrosstabulationSpecifications)((global::STATISTICA._Analysis)Analysis).Dialog;

                sBasCrosstabulationSpecifications.set_StubAndBannerVariables(VarListString);

                // Either all integer codes are used, or only selected codes. Selected codes are
                // sent only when the stored code string isn't empty.
                if (Parameters.Specifications.UseIntegerCodes)
                {
                    sBasCrosstabulationSpecifications.UseAllIntegerCodesInTheSelectedVariables = 1;
                }
                else
                {
                    sBasCrosstabulationSpecifications.UseSelectedCodesOnly = 1;
                    if (Parameters.Specifications.CodesforGroupingVars != "")
                        sBasCrosstabulationSpecifications.set_Codes(Parameters.Specifications.CodesforGroupingVars);
                }

                // Weight and selection settings go through the base-class helpers, which both take
                // the reuse-previous-selection option.
                CaseWeight(Analysis, DataMiner, pThisNode, inputDescriptor,
                    Parameters.WeightVariable
                    , Parameters.Specifications.UsePreviousVariableSelection
                    );

                SelectionConditions(Analysis, DataMiner, pThisNode, inputDescriptor,
                    Parameters.SelectionConditions
                    , Parameters.Specifications.UsePreviousVariableSelection
                    );

                // The weight flag is refreshed from the analysis after the helpers run. Weighted
                // moments are set only when a weight is active; otherwise weighting is explicitly
                // switched off.
                Parameters.Specifications.WtsSelected = ((global::STATISTICA._Analysis)Analysis).CaseWeight.Enabled;
                if (Parameters.Specifications.WtsSelected)
                    sBasCrosstabulationSpecifications.WeightedMoments = (Parameters.Specifications.WghtdMomnts) ? 1 : 0;
                else
                    ((global::STATISTICA._Analysis)Analysis).CaseWeight.Enabled = false;

                // The second run moves to the results page. If it throws, the message is kept and
                // every result step is skipped.
                bool analysisRan = true;
                try
                {
                    ((global::STATISTICA._Analysis)Analysis).Run();
                }
                catch (Exception ex)
                {
                    returnMessage = ex.Message;
                    analysisRan = false;
                }

                if (analysisRan)
                {
                    // Every option below is a checkbox turned into 1 or 0 before any result
                    // document is requested.
                    STABasicStatistics.BasCrosstabulationResults sBasCrosstabulationResults = (STABasicStatistics.BasCrosstabulationResults)((global::STATISTICA._Analysis)Analysis).Dialog;
                    sBasCrosstabulationResults.DisplayLongValueLabels = (Parameters.Specifications.DisplayLongTextLabels) ? 1 : 0;
                    sBasCrosstabulationResults.IncludeMissingData = (Parameters.Specifications.IncludeMD) ? 1 : 0;
                    sBasCrosstabulationResults.PearsonMLChiSquare = (Parameters.Specifications.PearsonAndMLChiSquare) ? 1 : 0;
                    sBasCrosstabulationResults.FisherExactYates = (Parameters.Specifications.FischerExactTable) ? 1 : 0;
                    sBasCrosstabulationResults.PhiCramerVC = (Parameters.Specifications.PhiCramersTable) ? 1 : 0;
                    sBasCrosstabulationResults.KendallsTauBTauC = (Parameters.Specifications.KendallsTauBandC) ? 1 : 0;
                    sBasCrosstabulationResults.Gamma = (Parameters.Specifications.Gamma) ? 1 : 0;
                    sBasCrosstabulationResults.SpearmanRankOrderCorrelation = (Parameters.Specifications.SpearmanRankOrderCorrelation) ? 1 : 0;
                    sBasCrosstabulationResults.SommersD = (Parameters.Specifications.SomersD) ? 1 : 0;
                    sBasCrosstabulationResults.UncertaintyCoefficients = (Parameters.Specifications.UncertaintyCoeffs) ? 1 : 0;
                    sBasCrosstabulationResults.HighlightCounts = (Parameters.Specifications.HightlightCounts) ? 1 : 0;
                    sBasCrosstabulationResults.ValueHighlightCounts = Parameters.Specifications.HighlightCountsValue;
                    sBasCrosstabulationResults.ExpectedFrequencies = (Parameters.Specifications.ExpectedFreqs) ? 1 : 0;
                    sBasCrosstabulationResults.ResidualFrequencies = (Parameters.Specifications.ResidualFreqs) ? 1 : 0;
                    sBasCrosstabulationResults.PercentagesOfTotalCount = (Parameters.Specifications.PercentTotalCounts) ? 1 : 0;
                    sBasCrosstabulationResults.PercentagesOfRowCounts = (Parameters.Specifications.PercentRowCounts) ? 1 : 0;
                    sBasCrosstabulationResults.PercentagesOfColumnCounts = (Parameters.Specifications.PercentColumnCounts) ? 1 : 0;
                    sBasCrosstabulationResults.OddsRatio = (Parameters.Specifications.OddsRatio) ? 1 : 0;
                    // The confidence level is sent only when odds ratios are on.
                    if (Parameters.Specifications.OddsRatio)
                        sBasCrosstabulationResults.OddsRatioCILevel = Parameters.Specifications.OddsRatioCI;
                    // The separate-tables setting is sent only when a percentage option is
                    // selected.
                    if (Parameters.Specifications.PercentagesOptionSelected)
                        sBasCrosstabulationResults.DisplaySelectedPercentInSepTables = (Parameters.Specifications.DisplayPercentsInSeparateTables) ? 1 : 0;


                    // Stays null unless a table selection is found below; while null,
                    // ResultsSelection is never set.
                    int[] resultsSelection = null;

                // Counts entries the same way the selection dialog's setup does: non-empty
                // strings, stopping after the first "1".
                int nSelectedFactorCount = 0;
                for (int i = 0; Parameters.Specifications.SelectedFactorTablesList != null && i < Parameters.Specifications.SelectedFactorTablesList.Length; i++)
                {
                    if (Parameters.Specifications.SelectedFactorTablesList[i] != "")
                    {
                        nSelectedFactorCount++;
                        if (System.Convert.ToInt16(Parameters.Specifications.SelectedFactorTablesList[i]) == 1)
                            break;
                    }
                }

                // The stored list is used only if that count matches NSelectedFactorTables. For
                // example, "3","1","" counts 2, and if N is 2 the selection becomes 3,1.
                if ((Parameters.Specifications.NSelectedFactorTables > 0) && (Parameters.Specifications.SelectedFactorTablesList != null) && (nSelectedFactorCount == Parameters.Specifications.NSelectedFactorTables))
                    {
                        resultsSelection = new int[Parameters.Specifications.NSelectedFactorTables];
                        for (int i = 0; i < Parameters.Specifications.NSelectedFactorTables; i++)
                            resultsSelection[i] = System.Convert.ToInt32(Parameters.Specifications.SelectedFactorTablesList[i]);
                    }
                    else {
                        // Otherwise, with more than one table and some stored list, the choice
                        // falls back to table 1 alone, and that fallback is written back into
                        // Parameters. With no stored list, resultsSelection stays null.
                        int maxSelectedFactorTables = System.Convert.ToInt32(Parameters.Specifications.NumberofTwoWayTables.DefaultText);
                        if ((maxSelectedFactorTables > 1) && (Parameters.Specifications.SelectedFactorTablesList != null) && (resultsSelection == null))
                        {
                            Parameters.Specifications.NSelectedFactorTables = 1;
                            Parameters.Specifications.SelectedFactorTablesList = new String[maxSelectedFactorTables];
                            Parameters.Specifications.SelectedFactorTablesList[0] = "1";
                            resultsSelection = new int[1];
                            resultsSelection[0] = 1;
                        }
                    }


                    // The stub-and-banner table is fetched if it is wanted as a result document or
                    // as the node's output. Each use is then checked on its own.
                    if (Parameters.Specifications.StubAndBannerTable || Parameters.OutputDocumentType == StubAndBannerTablesOutputDocumentTypes.scStubandBannerTable)
                    {
                        object getres = sBasCrosstabulationResults.StubAndBannerTables;

                        if (Parameters.OutputDocumentType == StubAndBannerTablesOutputDocumentTypes.scStubandBannerTable)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(getres);

                        if (Parameters.Specifications.StubAndBannerTable)
                            pResultsDocs.Add(getres);

                        // Drops the local reference once the document has been handed on.
                        getres = null;
                    }
                    // Every output below sets ResultsSelection on the same results object before
                    // fetching its document, so each one uses the current table choice.
                    if (Parameters.Specifications.ReviewSummaryTables)
                    {
                        if (resultsSelection != null)
                            sBasCrosstabulationResults.ResultsSelection = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(resultsSelection);
                        pResultsDocs.Add(sBasCrosstabulationResults.Summary);
                    }
                    // 3D histograms are skipped while weighted moments are on.
                    if (Parameters.Specifications.ThreeDHistograms && !(Parameters.Specifications.WghtdMomnts))
                    {
                        if (resultsSelection != null)
                            sBasCrosstabulationResults.ResultsSelection = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(resultsSelection);
                        pResultsDocs.Add(sBasCrosstabulationResults.BivariateDistributionHistogram);
                    }
                    // Categorized histograms are likewise skipped while weighted moments are on.
                    if (Parameters.Specifications.CategorizedHistograms && !(Parameters.Specifications.WghtdMomnts))
                    {
                        if (resultsSelection != null)
                            sBasCrosstabulationResults.ResultsSelection = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(resultsSelection);
                        pResultsDocs.Add(sBasCrosstabulationResults.CategorizedHistograms);
                    }
                    // Detailed two-way tables use the same table choice as the other outputs.
                    if (Parameters.Specifications.DetailedTwoWayTables)
                    {
                        if (resultsSelection != null)
                            sBasCrosstabulationResults.ResultsSelection = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(resultsSelection);
                        pResultsDocs.Add(sBasCrosstabulationResults.DetailedTwoWayTables);
                    }
                    // Interaction plots of frequencies are added last, under the same table
                    // choice.
                    if (Parameters.Specifications.InteractionPlotFrequencies)
                    {
                        if (resultsSelection != null)
                            sBasCrosstabulationResults.ResultsSelection = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(resultsSelection);
                        pResultsDocs.Add(sBasCrosstabulationResults.InteractionPlotsOfFrequencies);
                    }
                }
            //=== ==============================================================
            }
#endregion

            GC.KeepAlive(Analysis);  // ensure that VB objecdt isn't disposed by GC
            // Forcing a collection and waiting for finalizers lets unreferenced COM wrappers from
            // this run be finalized before the method returns or throws.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (returnMessage != "")
            {
                // The exception carries either the missing-variables text or the message from the
                // failed run, with the E_FAIL result code.
                throw new System.Runtime.InteropServices.COMException(returnMessage, ComExceptionCodes.E_FAIL /* HR==0x80004005, see MSDN,Exception class reference */);
            }
        }

        //
        // COM for this Model
        //

        public StubAndBannerTables() { }
    }
}
