/*
 * Implements a data-mining analysis node for Breakdown and one-way ANOVA individual tables. Event
 * handlers for the specifications window open host and WPF dialogs and save the user's choices on
 * a BreakdownANOVAIndividualTablesSpecs object as variable strings, variable-name lists, code
 * strings and on/off flags. Edit works on a copy of the current parameters and keeps that copy
 * only when the module window returns true. ExecuteModelBase reads the saved settings, drives a
 * Basic Statistics Breakdown analysis through a specifications step and then a results step, and
 * adds every enabled results document to the output collection. The handlers depend on one
 * another: code selection, code parsing, subgroups, post hoc defaults and the factor dialogs all
 * read the dependent and grouping variable strings that event_SelectVariables writes.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using STATISTICADataMiner;
using System.Windows.Interop;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;
using STABasicStatistics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.Breakdown;
using AlreRen.DataMinerNodes.View.Nodes.Modules;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Dialogs;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using System.Reflection;
using System.Web;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// COM-visible node class with no generated class interface, so COM callers reach it only
    /// through the interfaces it implements. The Guid here and the string returned by CLSID must
    /// stay identical, because the class is registered under this GUID and the node reports it as
    /// its class id.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1a5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Breakdown_ANOVAIndividualTables : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IBreakdownAOVATables
    {
        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter uses an explicit cast, so
        /// it throws InvalidCastException if another module type was stored there. A null field
        /// passes the cast and comes back as null, which Edit checks for.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.BreakdownANOVAIndividualTablesModule Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.BreakdownANOVAIndividualTablesModule)this._Parameters;
            }
            set
            {
                this._Parameters = (ViewModelMainBase)value;
            }
        }

        /// <summary>
        /// Returns the same GUID as the Guid attribute on the class, in braces, so the identity the
        /// node reports matches the one it is registered under.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a1a5-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Every read builds a new default module, so callers get fresh parameters that share no
        /// state with the node's current Parameters.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters => new AlreRen.DataMinerNodes.ViewModel.BreakdownANOVAIndividualTablesModule();

        /// <summary>
        /// This event is called when the user is selecting variables in the specifications window. 
        /// Use this event to allow restricted variable selection, where you let the user select a variable based on
        /// the existing variables in the dataset.
        /// For example, allow the user to select grouping variables that only have categorical variables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            //Here we are overriding the event_SelectVariables in ModelBase, because
            //we need to allow the user to select grouping variables with correct codes based on
            //the first (dependent) variables list.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The explicit cast throws InvalidCastException if the event carries another
                // parameters type. Every handler in this class assumes the specifications object
                // of this module.
                var parameters = (BreakdownANOVAIndividualTablesSpecs)e.Parameters;
                bool isValueLabelSupportOn = false;
                // Reads the structure of input port 1 only, not its data. The "as" cast gives null
                // for any other kind of data source, and that case falls through to the error
                // message at the end of the method.
                var inputDataSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn) as global::STATISTICA.InputSpreadsheet;

                if (inputDataSource != null)
                {
                    int variablesCount = inputDataSource.NumberOfVariables;
                    // Six is passed as the count for the grouping-variable list. The later code
                    // that builds group combinations uses a six-slot column array, which matches
                    // this count.
                    int groupingVariablesCount = 6;

                    // Boxed as object because the dialog takes the selections by ref. It uses the
                    // stored strings as the starting selection and writes the user's new choice
                    // back into the same variables.
                    object variableStringForFormula1 = parameters.FirstVariableString;
                    object variableStringForFormula2 = parameters.SecondVariableString;

                    // The native dialog needs a Win32 owner handle. It comes from the WPF window
                    // that contains the control that raised the event, so the dialog stays modal
                    // over the specifications window.
                    IntPtr ptr1 = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                    // Returns true only when the user confirms. On cancel nothing below runs and
                    // every stored setting stays as it was.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr,
                        1, //Input index.
                        (int)ptr1,
                        FLAGFOR_VARIABLE_DIALOG, //short type   - flags for the dialog.
                        false,    //bool type     - flag which display variable names (short/long).
                        null,     //object type   - limits logical type of variables. Not use.

                        Model.Support.Resource.ID_BREAKDOWN_VARSEL_TITLE,    //string type   - title.
                        Model.Support.Resource.ID_DEPENDENTVARS_TITLE,    //title of first list
                        2,    //short type     - has between "x" and "z" numbers of variables (x).
                        1,    //long type      - has between "x" and "z" numbers of variables (z).
                        variablesCount,   //long type      - available (left) variables.
                        ref variableStringForFormula1, //object type   - store/restore variables.

                        Model.Support.Resource.ID_GROUPINGVAR_TITLE,    //title of second list
                        1,    //short type     - has between "a" and "b" numbers of variables (a).
                        1,    //long type      - has between "a" and "b" numbers of variables (b).
                        groupingVariablesCount,   //long type      - available (left) variables.
                        ref variableStringForFormula2))//object type   - store/restore variables.
                    {
                        // The threshold counts both lists together. For example, two dependent
                        // variables and one grouping variable give 2 + 1 = 3, so the new selection
                        // is accepted.
                        int variablesCountSumFromTwoSelectedLists = NumberOfVariablesSpecifiedBy(variableStringForFormula1) + NumberOfVariablesSpecifiedBy(variableStringForFormula2);
                        if (variablesCountSumFromTwoSelectedLists >= 2)
                        //The model will enable at minimum when (# of dependent variables >= 1) AND (# of grouping variables >= 1)
                        //Anything less than that and we should disable the model from running.
                        {
                            // Called before any new string is written, so the grouping, code, post
                            // hoc and subset steps below all rebuild their state from the new
                            // selection rather than from the old one.
                            parameters.ResetDisplayOnVariableSelection();    //Reset the model and clear all flags.

                            // The grouping string is stored first because
                            // AutomaticallySelectAllCodes, FindAllIndividualCodes and
                            // DealWithPostHocTab all read SecondVariableString. A null result, for
                            // example from a non-string return, skips the code and group-count
                            // block.
                            parameters.SecondVariableString = variableStringForFormula2 as string;

                            if (parameters.SecondVariableString != null)
                            {
                                // Subgroup variables are picked from the grouping list (see
                                // Parameters_event_SelectSubgroupVariables), so a new grouping
                                // list makes the old subgroup selection invalid. Both the flag and
                                // the saved list are cleared.
                                if (parameters.Subgroup)
                                {
                                    parameters.Subgroup = false;    //make sure to turn off Subgrouping when user selects new grouping variables.
                                    parameters.ThirdVariableString = null;    //Also, clear out the Subgrouping variables too, because they should be reset.
                                }
                                
                                // Sets CodesforGroupingVars before FindAllIndividualCodes parses
                                // it. This order matters because the parser splits that string by
                                // grouping variable.
                                parameters.AutomaticallySelectAllCodes();

                                // Returns one array of codes per grouping variable, in the same
                                // order as the grouping list.
                                List<string[]> allCodesList = this.FindAllIndividualCodes(parameters, inputDataSource);
                                // The number of groups is the product of the code counts. For
                                // example, codes {1, 2, 3} for one variable and {A, B} for another
                                // give 3 × 2 = 6 groups. With no grouping entries the loop does
                                // not run and the result stays 1.
                                int nGroups = 1;
                                foreach (string[] eachCodeArray in allCodesList)
                                {
                                    nGroups *= eachCodeArray.Length; //cumulatively multiply the number of codes from each grouping variables,
                                }                                    //to calculate # of total combinations for the # of Groups.

                                parameters.NGroups = nGroups;
                            }

                            // Written after the grouping work and before the post hoc block below,
                            // which takes the default post hoc variable from this string.
                            parameters.FirstVariableString = variableStringForFormula1 as string;

                            // Counts the group combinations again through the host and sets
                            // PostHocEnabled depending on whether the count is above
                            // MaxGrpForPosthoc. The branch below depends on that flag.
                            this.DealWithPostHocTab(parameters, inputDataSource);

                            // Clears every per-plot variable subset on each accepted selection, so
                            // no plot keeps names of variables that may no longer be in the
                            // dependent list.
                            parameters.ClearAllSubsetVariableSelections(); //regardless of if user presses OK or not, all breakdown selection lists should be reset.

                            // With post hoc disabled, the post hoc variable string is cleared.
                            // ExecuteModelBase ignores post hoc settings unless both
                            // PostHocEnabled and Posthoc are true.
                            if (parameters.PostHocEnabled == false)
                                parameters.FourthVariableString = null;
                            else //Enabled
                            {
                                // The default post hoc variable is the first dependent name in
                                // quotes. For example, names ["Height", "Weight"] give the string
                                // "\"Height\"". An empty or null name list leaves no default.
                                string[] variableNames = VariablesStringToArray(parameters.FirstVariableString);
                                parameters.FourthVariableString = variableNames == null || variableNames.Length == 0 ? null : String.Format("\"{0}\"", variableNames[0]);
                                
                                // Posthoc is turned on exactly when a default variable was found,
                                // so the two stay consistent.
                                if (parameters.FourthVariableString != null)
                                {
                                    parameters.Posthoc = true;
                                }
                                else
                                {
                                    parameters.Posthoc = false;
                                }
                            }
                            //When user opens up another s^t dialog, we should reset all the selection on the breakdown lists.
                        }
                    }
                    // Once the input structure is available the method returns, whatever the
                    // dialog result. Only a missing helper, node, input or structure reaches the
                    // error message.
                    return;
                }
            }

            // Reached when there is no helper, node pointer or input, or when the input structure
            // is not a spreadsheet.
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Opens the host code-selection dialog for the grouping variables, saves the chosen codes,
        /// and then resolves those codes through the host to turn post hoc on or off. It throws
        /// when the input structure is missing, unlike the other handlers here, which show a
        /// message.
        /// </summary>
        public void Parameters_event_SelectCodes(object sender, EventArgs e)
        {
            bool isValueLabelSupportOn = false;
            var inputDataSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn) as global::STATISTICA.InputSpreadsheet;
            if (inputDataSource == null)
            {
                throw new Exception(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            // The dialog owner is the WPF window that contains the sender, passed below as a
            // native handle.
            var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr windowHandle = new WindowInteropHelper(window).Handle;

            var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
            // The current codes are passed by ref so the dialog opens with them selected. The same
            // variable then holds the result that is checked further down.
            string codesString = parameters.CodesforGroupingVars;

            int[] variableIDs;
            try
            {
                // A grouping string that cannot be parsed shows the message together with the
                // parser's text and ends the handler without opening any dialog.
                variableIDs = VariablesStringToIntegerArray(parameters.SecondVariableString);
            }
            catch (Exception exc)
            {
                string msg = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exc.Message);
                ModelBase.ShowErrorMessage(window, msg);
                return;
            }

            // One case range per grouping variable, from 1 to 500. These arrays have the same
            // length as variableIDs, so the dialog gets one entry per variable.
            int[] fromCaseNumbers = new int[variableIDs.Length];
            int[] toCaseNumbers = new int[variableIDs.Length];
            // 500 is also used to size the buffer handed to the host code resolver below, which
            // needs 500 slots for each grouping variable.
            const int MAX_NUM_MULTIPLECODES = 500;
            SupportFunctions.Populate(fromCaseNumbers, 1);
            SupportFunctions.Populate(toCaseNumbers, MAX_NUM_MULTIPLECODES);
            if (variableIDs == null || variableIDs.Length == 0)
            {
                throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
            }

            // Input port 1 and multiple-selection mode. The two int bounds are the widest
            // possible, so no value range is imposed.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                            1, //input port index                                                           
                                            (int)windowHandle,
                                            Model.Support.Resource.ID_SELECTCODES,
                                            1, //multiple selection mode
                                            variableIDs, //DefinedVarIDs
                                            fromCaseNumbers, //FromCases
                                            toCaseNumbers, //ToCases
                                            int.MinValue,
                                            int.MaxValue,
                                            ref codesString))
            {
                // Saved only when the user confirms. On cancel the old codes stay, but the local
                // codesString still goes through the post hoc check below.
                parameters.CodesforGroupingVars = codesString;
            }


            //Here we are checking to see if user has selected
            //more than [parameters.MaxGrpForPosthoc] # of group combos. If yes,
            //we should automatically uncheck the PostHoc tab because it will slow the speed
            //of the Node significantly.
            if (codesString != "")
            {
                // InternalCodeSelectionDialog1 resolves the codes string against the spreadsheet.
                // When it returns 1, effective_num_byvar1 holds how many codes each grouping
                // variable contributes.
                int callbackPointsLoopCount = 0;
                object pvar = (Object)inputDataSource;
                // Output buffer of 500 slots per grouping variable, matching the per-variable
                // limit in fcp_in.
                int[] pcbp_array = new int[variableIDs.Length * MAX_NUM_MULTIPLECODES];
                int[] effective_num_byvar1 = new int[variableIDs.Length];
                int[] var_in = variableIDs;
                int[] dvl_in = new int[var_in.Length];
                int[] fcp_in = new int[var_in.Length];
                // dvl_in and fcp_in give each variable the same 1 to 500 range used for the dialog
                // above, so the resolver and the dialog accept the same codes.
                SupportFunctions.Populate(dvl_in, 1);
                SupportFunctions.Populate(fcp_in, MAX_NUM_MULTIPLECODES);
                if (AlreRen.STATISTICA.NET.Include.Support.Funcs.InternalCodeSelectionDialog1(ref pvar, 1, Model.Support.Resource.ID_SELECTCODES,
                    callbackPointsLoopCount, var_in.Length, var_in, dvl_in, fcp_in, int.MinValue, false, int.MaxValue, false, effective_num_byvar1,
                    var_in.Length, pcbp_array, codesString) == 1)
                {
                    // The host result is copied into a managed int array before the product below
                    // is taken.
                    var results = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray < int >(effective_num_byvar1);

                    // m is the number of group combinations. For example, 3 and 4 codes give 12.
                    // If MaxGrpForPosthoc is 10, post hoc is disabled; with 2 and 4 codes, 8 is
                    // within the limit and post hoc is enabled. The same rule appears in
                    // DealWithPostHocTab.
                    int m = 1;
                    for (int ig = 0; ig < results.Length; ig++)
                        m *= results[ig];

                    if (m > parameters.MaxGrpForPosthoc)
                    {
                        parameters.PostHocEnabled = false;
                    }
                    else
                    {
                        parameters.PostHocEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the box-whisker type dialog and, if it is saved, lets the user choose which
        /// dependent variables to plot. The choice is stored as variable names. A cancel at either
        /// step turns CategorizedBoxAndWhiskerPlot off.
        /// </summary>
        public void Parameters_event_SelectCategorizedBoxWhiskerPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                bool isValueLabelSupportOn = false;
                // Uses an explicit cast rather than "as", so a data source of another type throws
                // instead of reaching the error message.
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                    var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                    IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                    // The type dialog is bound to the live parameters object, so it can change
                    // BoxWhiskerType before the user decides. The value is remembered here so it
                    // can be restored if the user does not save.
                    BoxWhisker selectedBoxWhiskerType = parameters.BoxWhiskerType;
                    // DataContext is the parameters object itself, not a copy. Edits in the dialog
                    // write straight into the node's specifications.
                    BoxWhiskerTypeDialog boxWhiskerTypeDialog = new BoxWhiskerTypeDialog()  
                        { DataContext = parameters,  Owner = window1,    };
                    boxWhiskerTypeDialog.ShowDialog();

                    //Evaluates the changes made within the BoxWhiskerTypeDialog. If user did not make any changes, revert back
                    //to the original UI selection. If no changes needed, go onto "new" manual selection of variables.
                    if (boxWhiskerTypeDialog.SaveSettings != true && parameters.BoxWhiskerType != selectedBoxWhiskerType)
                    {
                        parameters.BoxWhiskerType = selectedBoxWhiskerType;
                    }
                    
                    // SaveSettings is a nullable bool, so only an explicit true goes on to
                    // variable selection. False or null turns the plot off in the else branch.
                    if (boxWhiskerTypeDialog.SaveSettings == true)
                    {

                        int[] dependentVarIDs = null;
                        try
                        {
                            // If the dependent string cannot be parsed, a message is shown and the
                            // method returns. The plot flag and the stored list are left
                            // untouched.
                            dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                        }
                        catch (Exception exc)
                        {
                            ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                            return;
                        }

                        // With more than one dependent variable the user picks a subset. With
                        // exactly one, that variable is used without a dialog. With none, nothing
                        // is stored.
                        if (dependentVarIDs.Length > 1)
                        {
                            int numberOfDependentVars = dependentVarIDs.Length;
                            // The stored list, held as variable names, is passed by ref as the
                            // dialog's starting selection and receives the new selection.
                            object data_VariableList1 = parameters._CategorizedBoxWhiskerPlotVariableList;
                            // The dialog lists only the current dependent variables, so plot
                            // variables are always drawn from that list.
                            bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_BOXANDWHISKER_TITLE,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    1,                                                        //1 -> more than 1 variables must be selected
                                                    numberOfDependentVars,
                                                    ref data_VariableList1);

                            if (saveSettings)
                            {
                                // The dialog returns variable indexes. They are saved as names,
                                // and ExecuteModelBase converts them back to indexes with
                                // VariableNamesToVariableIndexes when it sets ResultsVariables.
                                int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                                parameters._CategorizedBoxWhiskerPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                            }
                            else
                            {
                                // Cancelling the variable choice turns the plot off instead of
                                // keeping an old subset.
                                parameters.CategorizedBoxAndWhiskerPlot = false;
                            }
                        }
                        else if (dependentVarIDs.Length == 1)
                        {
                            // The single dependent variable becomes the whole plot list, converted
                            // to a one-element name array.
                            parameters._CategorizedBoxWhiskerPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                        }
                    }
                    else
                    {
                        // The type dialog was not saved, so the plot is turned off even when an
                        // earlier variable list exists.
                        parameters.CategorizedBoxAndWhiskerPlot = false;
                    }
                    return;

                }
            }

            // Reached when there is no helper, node pointer or input.
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for categorized histograms. It follows the same rules as
        /// the box-whisker handler but has no type step: several dependents open a picker, one
        /// dependent is used directly, and a cancel turns the histograms off.
        /// </summary>
        public void Parameters_event_SelectCategorizedHistogramsVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    // Starts as null. If parsing fails, the method returns before this array is
                    // used.
                    int[] dependentVarIDs = null;
                    try
                    {
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    // Exactly one dependent skips the dialog. Zero dependents stores nothing and
                    // leaves the flag as it is.
                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // The previous name list is passed by ref and is both the starting
                        // selection and the place the result is returned.
                        object data_VariableList1 = parameters._CategorizedHistogramsVariableList;
                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                1,                                                                        //input port index
                                                (int)windowHandle1,
                                                1,         // Flags for variable dialog
                                                dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                Model.Support.Resource.ID_SELECT_HISTOGRAMVARS,                                               //title of the variable selection window
                                                Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                0,                                                        //0 -> more than 0 variables must be selected
                                                1,                                                        //1 -> more than 1 variables must be selected
                                                numberOfDependentVars,
                                                ref data_VariableList1);

                        if (saveSettings)
                        {
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            // Indexes from the dialog are turned into names against the current
                            // input structure, so the stored list survives reordering of the
                            // variables.
                            parameters._CategorizedHistogramsVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                        }
                        else
                        {
                            // Cancel turns CategorizedHistograms off. The previous name list is
                            // not cleared.
                            parameters.CategorizedHistograms = false;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        // With a single dependent variable the list is set from it directly.
                        parameters._CategorizedHistogramsVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                    }
                    return;

                }
            }

            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Lets the user mark some of the grouping variables as subgroup variables. The chosen
        /// string is saved in ThirdVariableString, and ExecuteModelBase passes it to the results
        /// step as grouping variables.
        /// </summary>
        public void Parameters_event_SelectSubgroupVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    // Parsed outside any try block, so a malformed grouping string throws out of
                    // the handler instead of showing a message.
                    int[] groupingVarIDs = VariablesStringToIntegerArray(parameters.SecondVariableString);
                    // Up to one fewer than the number of grouping variables can be chosen, so at
                    // least one stays outside the subgroup. For example, 3 grouping variables
                    // allow at most 2 subgroup variables.
                    int max = groupingVarIDs.Length - 1;
                    // The earlier subgroup selection is passed by ref so the dialog starts with
                    // it.
                    object variableStringForFormula = parameters.ThirdVariableString;
                    var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
                    IntPtr windowHandle = new WindowInteropHelper(window).Handle;

                    // The dialog lists only the current grouping variables, and
                    // FLAGFOR_VARIABLE_DIALOG sets its behaviour the same way as the main variable
                    // dialog.
                    bool retValue = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle,
                                                    FLAGFOR_VARIABLE_DIALOG,         // Flags for variable dialog
                                                    groupingVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_SELECT_SUBGROUPVARS,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_GROUPINGVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    0,                                                        //1 -> more than 1 variables must be selected
                                                    max,
                                                    ref variableStringForFormula);

                    // On confirm, the new string is saved and Subgroup is turned on. On cancel,
                    // Subgroup is turned off but ThirdVariableString keeps its old value.
                    if (retValue)
                    {
                        parameters.ThirdVariableString = variableStringForFormula as string;
                        parameters.Subgroup = true;
                    }
                    else
                    {
                        parameters.Subgroup = false;
                    }

                    return;

                }
            }

            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Shows a checklist of grouping variables for marginal-means factors and saves the checked
        /// IDs in _FactorVariableList. It returns the dialog's result, or false when parameters or
        /// the grouping string is null. Parameters_event_SelectFactorVariables turns MarginalMeans
        /// off on a false result.
        /// </summary>
        public bool Parameters_SelectFactorsDialog(object sender, EventArgs e)
        {
            bool retValue = false;
            var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;

            if (parameters != null)
            {
                var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                if (parameters.SecondVariableString != null)
                {
                    // The host list dialog takes all items as one string of fixed-width fields.
                    // Each name is padded to maxlength and the fields are joined with no
                    // separator.
                    string caselist = "";    //the actual variablenames+casenames to be enter into getSelectionFromList function.
                    // The field width starts at 12 and grows to the longest grouping name. For
                    // example, names "Region" and "ManufacturingPlant" give a width of 18.
                    int maxlength = 12;    //max length of the casenames.

                    var variableListFromGroupingVariableList = VariablesStringToArray(parameters.SecondVariableString);

                    //investigate how many casenames are in the source list so the dialog box get adjusted properly.
                    for (int temp = 0; temp < variableListFromGroupingVariableList.Length; temp++)
                    {
                        if (maxlength < variableListFromGroupingVariableList[temp].Length)
                        {
                            maxlength = variableListFromGroupingVariableList[temp].Length;
                        }
                    }
                    

                    // If the user has reordered factors, that order and its length are used for
                    // the labels. Otherwise the grouping list order is used.
                    int numOfFactorsCheckmarkedByUser = parameters._ReorderedFactorVariableList == null ? variableListFromGroupingVariableList.Length : parameters._ReorderedFactorVariableList.Length;
                    for (int i = 0; i < numOfFactorsCheckmarkedByUser; i += 1) //add variable name to list.
                    {
                        // A string of maxlength blanks is filled with the name by string_Load,
                        // which gives each list item a fixed width.
                        string blankPaddedLongString = new string(' ', maxlength);
                        blankPaddedLongString = Model.Nodes.Modules.BasicStatistics.Support.Funcs.string_Load(parameters._ReorderedFactorVariableList == null ? variableListFromGroupingVariableList[i].ToArray() : parameters._ReorderedFactorVariableList[i].ToArray(), blankPaddedLongString.ToArray());
                        caselist = caselist + blankPaddedLongString;
                    }

                    // One flag slot per grouping variable. A non-zero entry is the ID to
                    // pre-check, and 0 means unchecked.
                    short[] columnNo = new short[variableListFromGroupingVariableList.Length];    //this array stores the flag which tells if selection is checked or not.
                    short listcount = 0;    //this is the total number of actual variables that should be checked.
                    // _FactorVariableList runs parallel to the grouping list. An empty string
                    // marks an unchecked factor, and any other entry is parsed as a short ID to
                    // pre-check.
                    if (parameters._FactorVariableList != null)
                    {
                        for (int i = 0; i < variableListFromGroupingVariableList.Length; i++)
                        {
                            if (parameters._FactorVariableList[i] != "")    //if the selection is checked.
                            {
                                columnNo[i] = Convert.ToInt16(parameters._FactorVariableList[i]);    //actual variable ID that the user has check on the box for.
                                listcount += 1;
                            }
                            else
                            {
                                columnNo[i] = 0;
                            }
                        }
                    }
                    int helpID = 1320;

                    // Boxed because the host call takes both values by ref as object. It can
                    // return them as arrays of another element type, which is why they are
                    // converted back below.
                    object effectiveCount = listcount;
                    object columnIDsToBeChecked = columnNo;

                    retValue = DataMinerHelper.GetSelectionFromList(ThisNodePtr,
                                                                    (int)windowHandle1,
                                                                    caselist,
                                                                    variableListFromGroupingVariableList.Length,
                                                                    maxlength,
                                                                    0, //font type, fixed vs proportional
                                                                    Model.Support.Resource.ID_FACTORSTABLE_TITLE, //title of the dialog
                                                                    Model.Support.Resource.ID_FACTORSTABLE_FACTORS, //title of the list
                                                                    0, //1- top corner where variable name is
                                                                    Model.Support.Resource.ID_FACTORSTABLE_WINDOWTITLE, //big window title
                                                                    helpID,
                                                                    Model.Support.Resource.ID_FACTORSTABLE_HELPTEXT, //info text
                                                                    1, //min selected items in the list
                                                                    variableListFromGroupingVariableList.Length, //max of selected items in the list
                                                                    ref effectiveCount, //number of items to be checkmarked.
                                                                    ref columnIDsToBeChecked); //the actual items to be checkmarked.

                    // The values are read back only when the host returned an array. Otherwise the
                    // pre-check values stay in columnNo and listcount.
                    if ((columnIDsToBeChecked != null) && (columnIDsToBeChecked.GetType().BaseType == typeof(Array)))
                    {
                        columnNo = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<short>(columnIDsToBeChecked);
                        // The host returns the count as an array, and its first element is the
                        // number of checked items.
                        listcount = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<short>(effectiveCount)[0];
                    }

                    // The list is rebuilt only when at least one item is checked. Each slot gets
                    // the ID as text or "" for unchecked, the same format read at the top of this
                    // method.
                    if (listcount > 0)
                    {
                        parameters._FactorVariableList = new string[variableListFromGroupingVariableList.Length];
                        for (int i = 0; i < columnNo.Length; i++)
                        {
                            if (columnNo[i] != 0)
                            {
                                parameters._FactorVariableList[i] = columnNo[i].ToString();
                            }
                            else
                            {
                                parameters._FactorVariableList[i] = "";
                            }
                        }
                    }
                }
            }
            // The dialog's result, which is false when no dialog was shown.
            return retValue;
        }

        /// <summary>
        /// Opens the factor checklist and turns MarginalMeans off when it returns false, whether
        /// from cancel or missing grouping variables.
        /// </summary>
        public void Parameters_event_SelectFactorVariables(object sender, EventArgs e)
        {
            if (!Parameters_SelectFactorsDialog(sender, e))
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                parameters.MarginalMeans = false;
            }
        }

        /// <summary>
        /// Shows OrderFactorsDialog so the user can set the order of grouping factors in the
        /// tables. The result is saved as variable names in _ReorderedFactorVariableList, and
        /// ExecuteModelBase passes that order to the results step when ReorderFactorsInTable is
        /// set.
        /// </summary>
        public void Parameters_event_ReorderFactorList(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    // The caption is the resource text followed by the input dataset's name.
                    string orderFactorsCaption = Model.Support.Resource.ID_ORDEROFFACTORS + inputDataSource.Name;
                    var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                    IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                    OrderFactorsDialog orderFactorsDialog = new OrderFactorsDialog();
                    // The dialog is a WPF window, but its parent is known only as a native handle,
                    // so ownership is set through WindowInteropHelper.Owner.
                    WindowInteropHelper orderFactorsHelper = new WindowInteropHelper(orderFactorsDialog);
                    orderFactorsHelper.Owner = windowHandle1;
                    orderFactorsDialog.Title = orderFactorsCaption;
                    // The first time, the dialog is filled in grouping-list order. After that it
                    // starts from the saved order, whose names are converted back to indexes
                    // against the current spreadsheet.
                    if (parameters._ReorderedFactorVariableList == null)
                    {
                        var groupingLists = VariablesStringToIntegerArray(parameters.SecondVariableString);
                        orderFactorsDialog.LoadLeftListItems(VariablesStringToArray(parameters.SecondVariableString), groupingLists);  //Populates the dialog based on what was already selected in the BreakdownDialog's FactorVariableList list....  
                    }
                    else
                    {
                        var groupingLists = VariableNamesToVariableIndexes(parameters._ReorderedFactorVariableList, inputDataSource, false);
                        orderFactorsDialog.LoadLeftListItems(parameters._ReorderedFactorVariableList, groupingLists);
                    }
                    orderFactorsDialog.ShowDialog();
                    if (orderFactorsDialog.m_OK == true)
                    {
                        // The dialog returns the user's ordered IDs and the IDs left in default
                        // order. Either may be null, which counts as zero entries.
                        var selectedFactorIDList = orderFactorsDialog.GetSelectedOrderListVarIDs();
                        var defaultOrderVarIDs = orderFactorsDialog.GetDefaultOrderListVarIDs();

                        int selectedFactorListCount = 0;
                        int defaultOrderListCount = 0;
                        if (selectedFactorIDList != null)
                            selectedFactorListCount += selectedFactorIDList.Length;
                        if (defaultOrderVarIDs != null)
                            defaultOrderListCount += defaultOrderVarIDs.Length;

                        // The array is allocated only the first time, sized to both lists
                        // together. Later calls write into the existing array, which must be at
                        // least as long as the two lists combined.
                        if (parameters._ReorderedFactorVariableList == null) //if never been there before... initialize to an array!
                        {
                            parameters._ReorderedFactorVariableList = new string[selectedFactorListCount + defaultOrderListCount];
                        }

                        int i = 0;
                        string[] selectedOrderListNames = VariableIndexesToVariableNames(selectedFactorIDList, inputDataSource);
                        string[] defaultOrderListNames = VariableIndexesToVariableNames(defaultOrderVarIDs, inputDataSource);
                        // The chosen order comes first. i keeps its final value so the
                        // default-order names are written after it. For example, selected [C] and
                        // default [A, B] give C, A, B.
                        for (i = 0; i < selectedFactorListCount; i++)
                        {
                            parameters._ReorderedFactorVariableList[i] = selectedOrderListNames[i];
                        }

                        for (int cnt = 0; cnt < defaultOrderListCount; cnt++) //start off the offset by the last known position in the loop above.
                        {
                            parameters._ReorderedFactorVariableList[i++] = defaultOrderListNames[cnt];
                        }
                        // Returns after saving. Only the cancel path changes
                        // ReorderFactorsInTable.
                        return;
                    }
                    else //if user did not cancel by pressing OK.... then set so that this operation does not perform.
                    {
                        // Cancel turns factor reordering off. The saved order stays and is used
                        // again the next time the dialog opens.
                        parameters.ReorderFactorsInTable = false;
                    }
                    return;
                }
            }
            
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for categorized normal probability plots. Several
        /// dependents open a picker limited to them, one dependent is used directly, and a cancel
        /// turns the plot off.
        /// </summary>
        public void Parameters_event_SelectCategorizedNormalPPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    // If parsing fails the method returns before this array is used, so it is
                    // never read as null below.
                    int[] dependentVarIDs = null;
                    try
                    {
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    // Zero dependent variables falls through both branches and stores nothing.
                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // The stored name list is passed by ref as the starting and returned
                        // selection.
                        object data_VariableList1 = parameters._CategorizedNormalPPlotVariableList;
                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;
                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                 //Show previously selected additional selection list variables on left column (SOURCE LIST)
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_PPLOTS,    //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,          //Title of the source list. 
                                                    0,                                                //0 -> more than 0 variables must be selected
                                                    1,                                                //1 -> more than 1 variables must be selected
                            numberOfDependentVars,
                                                    ref data_VariableList1);

                        if (saveSettings)
                        {
                            // The dialog result is converted to ints and then to names, the form
                            // in which every plot list here is saved.
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            parameters._CategorizedNormalPPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                        }
                        else
                        {
                            // Cancel turns CategorizedNormalPPlot off and leaves the old name list
                            // in place.
                            parameters.CategorizedNormalPPlot = false;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        parameters._CategorizedNormalPPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                    }
                    return;
                }
            }
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for categorized half-normal probability plots, with the
        /// same subset, single-variable and cancel rules as the normal plot handler.
        /// </summary>
        public void Parameters_event_SelectCategorizedHalfNormalPPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    int[] dependentVarIDs = null;
                    try
                    {
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    // With more than one dependent variable the user chooses a subset. The dialog
                    // title is the same one used by the normal-plot handler.
                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // The half-normal plot keeps its own list, separate from the other plot
                        // types.
                        object data_VariableList1 = parameters._CategorizedHalfNormalPPlotVariableList;

                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_PPLOTS,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    1,                                                        //1 -> more than 1 variables must be selected
                                                    numberOfDependentVars,
                                                    ref data_VariableList1);

                        if (saveSettings)
                        {
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            // Saved as names. ExecuteModelBase converts them back to indexes
                            // before setting ResultsVariables.
                            parameters._CategorizedHalfNormalPPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                        }
                        else
                        {
                            // Cancel turns CategorizedHalfNormalPPlot off.
                            parameters.CategorizedHalfNormalPPlot = false;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        // A single dependent variable is used as the list directly, with no
                        // dialog.
                        parameters._CategorizedHalfNormalPPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                    }
                    return;
                }
            }
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for categorized detrended normal probability plots, with
        /// the same subset, single-variable and cancel rules as the other probability-plot
        /// handlers.
        /// </summary>
        public void Parameters_event_SelectCategorizedDetrendedNormalPPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    int[] dependentVarIDs = null;
                    try
                    {
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    // More than one dependent variable opens the picker, exactly one is used
                    // directly, and none changes nothing.
                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // The detrended plot keeps its own name list, passed by ref as the
                        // starting selection.
                        object data_VariableList1 = parameters._CategorizedDetrendedNormalPPlotVariableList;

                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_PPLOTS,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    1,                                                        //1 -> more than 1 variables must be selected
                                                    numberOfDependentVars,
                                                    ref data_VariableList1);

                        if (saveSettings)
                        {
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            // Indexes become names against the current structure before they are
                            // saved.
                            parameters._CategorizedDetrendedNormalPPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                        }
                        else
                        {
                            // Cancel turns CategorizedDetrendedNormalPPlot off.
                            parameters.CategorizedDetrendedNormalPPlot = false;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        // Single-dependent case: the list is that one variable.
                        parameters._CategorizedDetrendedNormalPPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                    }
                    return;
                }
            }
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for the plot of means against standard deviations, with
        /// the same subset, single-variable and cancel rules as the other plot handlers.
        /// </summary>
        public void Parameters_event_SelectMeansVsSTDVsPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    int[] dependentVarIDs = null;
                    try
                    {
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    // The picker lists only dependent variables. ExecuteModelBase also requires
                    // ThreeOrMoreGroupsSelected before it outputs this plot.
                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // The previous selection for this plot is passed by ref.
                        object data_VariableList1 = parameters._Means_STDVsPlotVariableList;

                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_PLOT,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    1,                                                        //1 -> more than 1 variables must be selected
                                                    numberOfDependentVars,
                                                    ref data_VariableList1);

                        if (saveSettings)
                        {
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            // Saved as names, converted back to indexes at execution.
                            parameters._Means_STDVsPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                        }
                        else
                        {
                            // Cancel turns MeansVsSTDVsPlot off.
                            parameters.MeansVsSTDVsPlot = false;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        // With one dependent variable it is used without a dialog.
                        parameters._Means_STDVsPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);
                    }
                    return;
                }
            }
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Asks how grouping factors are placed in the interaction plot: x-axis upper, x-axis lower
        /// and, in one layout, line pattern. The choices are saved as 1-based positions for
        /// ExecuteModelBase. It is called only from the interaction-plot handler, after the plot
        /// variables are set.
        /// </summary>
        private void Parameters_ArrangeFactorsDialog(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                bool isValueLabelSupportOn = false;

                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                // Only a null check is applied to this structure; it is not cast or used further.
                var tempSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (tempSpreadsheet != null)
                {
                    if (parameters != null)
                    {
                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        // Both strings are parsed outside a try block, so a malformed string
                        // throws out of the method.
                        int[] dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                        int[] groupingVarIDs = VariablesStringToIntegerArray(parameters.SecondVariableString);

                        // The dialog is shown only with at least two grouping variables. Otherwise
                        // nothing changes and the method returns at the end.
                        if (parameters.SecondVariablesCount >= 2)
                        {
                            ArrangeFactorsDialog arrangeFactorsDialog = new ArrangeFactorsDialog();
                            arrangeFactorsDialog.Dialog_TitleText = Model.Support.Resource.ARRANGEFACTORSDIALOGSPECIFYTHEARRANGEMENTOFFACTORS;
                            arrangeFactorsDialog.Textbox1_MessageText = Model.Support.Resource.ARRANGEFACTORSDIALOGARRANGEMEMTOFFACTORS;
                            // With one plotted variable (one dependent, or a one-name interaction
                            // list), three or more grouping variables get three lists that include
                            // line pattern. Fewer get upper axis and line pattern. In every other
                            // case the lists are upper and lower axis.
                            if (dependentVarIDs.Length == 1 || (parameters._InteractionPlotVariableList != null && parameters._InteractionPlotVariableList.Length == 1))
                            {
                                if (groupingVarIDs.Length < 3)
                                {
                                    arrangeFactorsDialog.Listbox1_TitleText =  Model.Support.Resource.ID_ARRANGEFACTORS_XAXISUPPER;
                                    arrangeFactorsDialog.Listbox2_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_LINEPATTERN;
                                    arrangeFactorsDialog.Listbox3_Visibility = Visibility.Collapsed;
                                    // Width for the two-list layout. The three-list layout uses
                                    // 490.
                                    arrangeFactorsDialog.DlgWd = 365;
                                }
                                else
                                {
                                    arrangeFactorsDialog.Listbox1_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_LINEPATTERN;
                                    arrangeFactorsDialog.Listbox2_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_XAXISUPPER;
                                    arrangeFactorsDialog.Listbox3_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_XAXISLOWER;
                                    arrangeFactorsDialog.Listbox3_Visibility = Visibility.Visible;
                                    arrangeFactorsDialog.DlgWd = 490;
                                }
                            }
                            else
                            {
                                arrangeFactorsDialog.Listbox1_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_XAXISUPPER;
                                arrangeFactorsDialog.Listbox2_TitleText = Model.Support.Resource.ID_ARRANGEFACTORS_XAXISLOWER;
                                arrangeFactorsDialog.Listbox3_Visibility = Visibility.Collapsed;
                                arrangeFactorsDialog.DlgWd = 365;
                            }

                            WindowInteropHelper arrangeHelper = new WindowInteropHelper(arrangeFactorsDialog);
                            arrangeHelper.Owner = windowHandle1;
                            // Starts from the saved "display all segments" flag, which is saved
                            // again only on OK.
                            arrangeFactorsDialog.DisplayAllSegments = parameters._InteractionPlot_DisplayAllGraphSegmentsFlag;

                            // The saved positions are 1-based and the dialog's are 0-based, so one
                            // is subtracted. For example, a saved upper factor of 2 preselects
                            // index 1. The order of the list follows the order of the dialog's
                            // lists.
                            List<int> preselectedItems = new List<int>();

                            // Line pattern goes first only in the three-list layout, where it is
                            // the first list.
                            if (arrangeFactorsDialog.Listbox3_Visibility == Visibility.Visible)
                            {
                                preselectedItems.Add(parameters._InteractionPlot_LinePattern - 1);
                            }

                            preselectedItems.Add(parameters._InteractionPlot_XaxisUpperFactor - 1);
                            preselectedItems.Add(parameters._InteractionPlot_XaxisLowerFactor - 1);

                            // The fourth argument tells the dialog whether it has three lists, so
                            // it can read the preselection list in the same order.
                            arrangeFactorsDialog.LoadVarList(VariablesStringToArray(parameters.SecondVariableString), groupingVarIDs, preselectedItems, arrangeFactorsDialog.Listbox3_Visibility == Visibility.Visible);

                            arrangeFactorsDialog.ShowDialog();
                            if (arrangeFactorsDialog.m_OK == true) //if user pressed OK
                            {
                                // The selections are read back in the same list order used for
                                // preselection. Line pattern is saved only in the three-list
                                // layout and otherwise keeps its previous value.
                                if (arrangeFactorsDialog.Listbox3_Visibility == Visibility.Visible)
                                {
                                    parameters._InteractionPlot_LinePattern = arrangeFactorsDialog.GetFirstListSelection();
                                    parameters._InteractionPlot_XaxisUpperFactor = arrangeFactorsDialog.GetSecondListSelection();
                                    parameters._InteractionPlot_XaxisLowerFactor = arrangeFactorsDialog.GetThirdListSelection();
                                }
                                else
                                {
                                    parameters._InteractionPlot_XaxisUpperFactor = arrangeFactorsDialog.GetFirstListSelection();
                                    parameters._InteractionPlot_XaxisLowerFactor = arrangeFactorsDialog.GetSecondListSelection();
                                }

                                parameters._InteractionPlot_DisplayAllGraphSegmentsFlag = arrangeFactorsDialog.DisplayAllSegments;
                                // Returns after saving. Only cancel turns the interaction plot
                                // off.
                                return;
                            }
                            else
                            {
                                // Cancel turns the interaction plot off. The variable list chosen
                                // just before is kept.
                                parameters.InteractionPlot = false;
                            }
                        }
                    }
                    return;
                }
            }

            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for the categorized means interaction plot, saves them
        /// as names, and then may open the factor-arrangement dialog. Cancelling the variable
        /// choice turns the plot off without arranging factors.
        /// </summary>
        public void Parameters_event_SelectInteractionPlotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    int[] dependentVarIDs = null;
                    int[] groupingVarIDs = null;
                    try
                    {
                        // Both strings are parsed in one try block. A failure in either shows one
                        // message and returns.
                        dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                        groupingVarIDs = VariablesStringToIntegerArray(parameters.SecondVariableString);
                    }
                    catch (Exception exc)
                    {
                        ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                        return;
                    }

                    if (dependentVarIDs.Length > 1)
                    {
                        int numberOfDependentVars = dependentVarIDs.Length;
                        // With no saved plot list, the three arrangement positions are reset to
                        // -1. ExecuteModelBase writes the line pattern into the selection string
                        // only when it is above 0.
                        if (parameters._InteractionPlotVariableList == null) //if have never been there before, initialize the following parameters.
                        {
                            parameters._InteractionPlot_LinePattern = -1;
                            parameters._InteractionPlot_XaxisUpperFactor = -1;
                            parameters._InteractionPlot_XaxisLowerFactor = -1;
                        }
                        // The stored list is passed by ref as the starting selection and receives
                        // the result.
                        object data_VariableList1 = parameters._InteractionPlotVariableList;

                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        bool saveSettings = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle1,
                                                    1,         // Flags for variable dialog
                                                    dependentVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELVARS_INTERACTIONPLOT,//title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    1,                                                        //1 -> more than 1 variables must be selected
                                                    numberOfDependentVars,
                                                    ref data_VariableList1);

                        if (saveSettings)
                        {
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VariableList1);
                            parameters._InteractionPlotVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);

                            // With more than one grouping variable the arrangement dialog is
                            // shown. It checks SecondVariablesCount itself before opening.
                            if (groupingVarIDs.Length > 1) //if user have more than 1 grouping variable, show dialogbox to ask which variables should be displayed on the graph.
                            {
                                Parameters_ArrangeFactorsDialog(sender, e);
                            }
                        }
                        else
                        {
                            parameters.InteractionPlot = false;
                            // Returns at once so the arrangement dialog is not shown after a
                            // cancel.
                            return;
                        }
                    }
                    else if (dependentVarIDs.Length == 1)
                    {
                        // With one dependent variable the arrangement dialog is always called. It
                        // does nothing when there are fewer than two grouping variables.
                        parameters._InteractionPlotVariableList = VariableIndexesToVariableNames(dependentVarIDs, inputDataSource);

                        Parameters_ArrangeFactorsDialog(sender, e);
                    }
                    return;
                }
            }

            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses the dependent variables for post hoc tests and saves the string in
        /// FourthVariableString. ExecuteModelBase uses it only when PostHocEnabled and Posthoc are
        /// both true.
        /// </summary>
        public void Parameters_event_SelectPosthocVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool isValueLabelSupportOn = false;
                global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                if (inputDataSource != null)
                {
                    // The post hoc candidates are the dependent variables. The string is parsed
                    // outside a try block, so a malformed string throws.
                    int[] posthocVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                    // Unlike the subgroup limit, every dependent variable may be chosen.
                    int max = posthocVarIDs.Length;
                    object variableStringForFormula = parameters.FourthVariableString;
                    var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
                    IntPtr windowHandle = new WindowInteropHelper(window).Handle;

                    // The previous post hoc string is passed by ref as the starting selection.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    1,                                                                        //input port index
                                                    (int)windowHandle,
                                                    FLAGFOR_VARIABLE_DIALOG,         // Flags for variable dialog
                                                    posthocVarIDs,                                                         //Only show variables that were now selected in the dependent variables list.
                                                    Model.Support.Resource.ID_BREAKDOWN_SELECT_POSTHOCVARS,                                               //title of the variable selection window
                                                    Model.Support.Resource.ID_SELECTVARIABLES,                                  //Title of the source list. 
                                                    0,                                                        //0 -> more than 0 variables must be selected
                                                    0,                                                        //1 -> more than 1 variables must be selected
                                                    max,
                                                    ref variableStringForFormula))
                    {
                        // On confirm the string is saved and post hoc turned on. On cancel Posthoc
                        // is turned off and the old string is kept.
                        parameters.FourthVariableString = variableStringForFormula as string;
                        parameters.Posthoc = true;
                    }
                    else
                    {
                        parameters.Posthoc = false;
                    }
                    return;
                }
            }
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Chooses horizontal and vertical variable lists for categorized scatterplots, both drawn
        /// from the dependent variables, and saves them as names. The handler does nothing when
        /// correlations are disabled.
        /// </summary>
        public void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                // With correlations disabled it returns quietly, with no dialog and no error
                // message.
                if (parameters.CorrelationsEnabled)
                {
                    bool isValueLabelSupportOn = false;
                    global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                    if (inputDataSource != null)
                    {
                        // Both stored name lists are passed by ref as the starting selections of
                        // the two lists.
                        object data_VarArray1 = parameters._CategorizedScatterplotFirstVariableList;
                        object data_VarArray2 = parameters._CategorizedScatterplotSecondVariableList;
                        int[] dependentVarIDs = null;
                        
                        try
                        {
                            dependentVarIDs = VariablesStringToIntegerArray(parameters.FirstVariableString);
                        }
                        catch (Exception exc)
                        {
                            ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, exc.Message));
                            return;
                        }

                        // A null parse result counts as zero dependent variables for both list
                        // limits.
                        int dependentVarsCount = dependentVarIDs == null ? 0 : dependentVarIDs.Length;

                        var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                        IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;

                        // A two-list dialog whose source is the dependent variables. Each list can
                        // take between 0 and 1 up to every dependent variable.
                        bool retValue = DataMinerHelper.VarSelDialog2(ThisNodePtr,
                            1,//input port index
                            (int)windowHandle1,
                            1,         // Flags for variable dialog
                            true,    //Show previously selected additional selection list variables on left column (SOURCE LIST)
                            dependentVarIDs,                                 //Show previously selected Dependent variables on left column (SOURCE LIST)
                            Model.Support.Resource.ID_SELECTTWOVARLISTSTITLE,    //title of the variable selection window
                            Model.Support.Resource.ID_HORIZONTALVARIABLELIST,    //title of the first (left) list.
                            0,    //0 -> more than 0 variables must be selected
                            1,    //has between "x" and "y" numbers of variables "y".
                            dependentVarsCount,
                            ref data_VarArray1,
                            Model.Support.Resource.ID_VERTICAL_VARIABLELIST,    //title of the second (right) list
                            0,    //0 -> more than 0 variables must be selected
                            1,    //has between "x" and "y" numbers of variables "y".
                            dependentVarsCount,
                            ref data_VarArray2);

                        if (retValue)
                        {
                            // Both lists are converted from host arrays to ints and then to names,
                            // so they are saved in the same form as the single-list plots.
                            int[] variableIndexes1 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VarArray1);
                            int[] variableIndexes2 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(data_VarArray2);
                            parameters._CategorizedScatterplotFirstVariableList = VariableIndexesToVariableNames(variableIndexes1, inputDataSource);
                            parameters._CategorizedScatterplotSecondVariableList = VariableIndexesToVariableNames(variableIndexes2, inputDataSource);
                            // Confirming turns the plot on here, unlike the single-list handlers,
                            // which leave the flag as it is.
                            parameters.CategorizedScatterplot = true;
                        }
                        else
                        {
                            parameters.CategorizedScatterplot = false;
                        }
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            
            ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Builds, for each grouping variable, the array of codes that the CodesforGroupingVars
        /// string selects. Segments are matched to grouping variables by position. A "*" segment
        /// takes every unique value in the column. Other segments are split into single codes and
        /// "low-high" ranges, and each range is resolved against the column's unique values.
        /// Returns an empty list when either argument is null.
        /// </summary>
        public List<string[]> FindAllIndividualCodes(BreakdownANOVAIndividualTablesSpecs parameters, global::STATISTICA.InputSpreadsheet pSpr)
        {
            var allIndividualCodes = new List<string[]>();

            if (parameters != null && pSpr != null)
            {
                //Reads in the user selected codes from the Breakdown dialog....
                string[] CodesforGroupingVarsList = parameters.CodesforGroupingVars.Split('|');    //This list matches the 2nd grouping variables list.
                // j follows the segment index, so the codes segment in position j belongs to
                // grouping variable j.
                int j = 0;    //count on, which grouping variable item it is. It matches the order of CodesforGroupingVars.
                // Grouping IDs come from SecondVariableString. A codes segment beyond the number
                // of grouping IDs is skipped, but j still advances.
                var groupingVarIDs = VariablesStringToIntegerArray(parameters.SecondVariableString);
                foreach (string eachGroupingCodes in CodesforGroupingVarsList)    //iterate through each grouping variable.
                {                                                                                                              //Basically it will make [allValidCode_Tempp] for all grouping variables...
                    // Segments with no matching grouping variable add nothing, so the result can
                    // have fewer arrays than segments.
                    if (groupingVarIDs != null && groupingVarIDs.Length > j)
                    {
                        Array ORIGINALvalues;
                        object UPDATEDvalues;
                        // GetUniqueValues gives the column's unique values twice, as original and
                        // as updated values. The updated ones are converted to strings for
                        // matching.
                        pSpr.GetUniqueValues(groupingVarIDs[j], true, out ORIGINALvalues, out UPDATEDvalues); //call this function will detect all of the codes in the column.
                        string[] uniqueInputValues_Temp2 = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<string>(UPDATEDvalues); //so that data_vars can be type casted.

                        //Fix the variable values in the uniqueInputValues array....
                        for (int k = 0; k < uniqueInputValues_Temp2.Length; k++)
                        {
                            // Formatting is stripped from non-empty values. An empty value is
                            // replaced by the original value read at index k + 1, one position
                            // ahead of k in the converted array.
                            if (uniqueInputValues_Temp2[k] != "")
                            {
                                string cleanInput = pSpr.StripFormatting(uniqueInputValues_Temp2[k]);
                                uniqueInputValues_Temp2[k] = cleanInput;
                            }
                            else
                            {
                                uniqueInputValues_Temp2[k] = Convert.ToString(ORIGINALvalues.GetValue(k + 1));
                            }
                        }

                        //SUPPORT WILDCARD(Asterisk *) AND HYPHEN(-) AND QUOTATIONMARKS() CHARACTER
                        if (eachGroupingCodes != "*")
                        {
                            // Collects the chosen codes, each followed by "|", and is trimmed and
                            // split when the segment is finished.
                            string tempCodeArr = string.Empty;

                            //Here is what happened. We were trying to accomodate quotation marks around multiple codes. User could now enter :
                            //"1 - 3" "7" "asdf zxcvZXCV" "123 - 456"
                            //the code will return in this listto individually iterate 1, 3, 7, asdf zxcvZXCV, 123, 456 through here....
                            string tempString = "";
                            // Counts quotes inside the current quoted token: 1 means inside
                            // quotes, and a second quote closes the token and resets the count to
                            // 0. Text in quotes, spaces and hyphens included, becomes one token.
                            int quotationMarkCountBefore = 0;
                            List<string> inputListHolder = new List<string>();

                            // Tokenizer trace for the segment 1-3 "7 8": "1" is added, "-" is
                            // added as its own element, "3" gets "|" for the following space and
                            // is added at the opening quote, and "7 8" is added at the closing
                            // quote. The list is "1", "-", "3|", "7 8".
                            foreach (char sss in eachGroupingCodes) //parses the grouping variable code's inputstring and places it into an list...
                            {
                                if (sss == '"')    //all codes in the quotation marks will be combine as 1 code.
                                {
                                    quotationMarkCountBefore += 1;
                                    // An opening quote ends any unquoted text already collected,
                                    // so that text becomes its own token.
                                    if (quotationMarkCountBefore == 1 && tempString != "")
                                    {
                                        inputListHolder.Add(tempString);
                                        tempString = "";
                                    }
                                    // The closing quote adds the quoted text as it is, spaces
                                    // included. That is how a quoted code with spaces survives the
                                    // split on "|" below.
                                    if (quotationMarkCountBefore == 2)
                                    {
                                        inputListHolder.Add(tempString);
                                        quotationMarkCountBefore = 0;
                                        tempString = "";
                                    }
                                }
                                else
                                {
                                    // Inside quotes every character, including "-" and space, is
                                    // kept literally.
                                    if (quotationMarkCountBefore == 1)
                                    {
                                        tempString += sss;
                                    }
                                    else if (quotationMarkCountBefore == 0)    //makes sure no other quotation mark exists.
                                    {
                                        // An unquoted hyphen ends the current token and is added
                                        // as its own element. Joining the tokens again gives
                                        // "low-high", which is split on "-" below.
                                        if (sss == '-')
                                        {
                                            if (tempString != "")
                                            {
                                                inputListHolder.Add(tempString);
                                                tempString = "";
                                            }
                                            inputListHolder.Add(sss.ToString()); //the "-" will be its own element in the list....
                                        }
                                        else if (sss == ' ') //accomodating old fashion, by replacing spaces with "|"....
                                        {
                                            // An unquoted space is changed to "|", the separator
                                            // used when the tokens are split below.
                                            tempString += "|";    //since later on, we trim only the comma and do split action on the string...
                                        }
                                        else
                                        {
                                            tempString += sss.ToString();
                                        }
                                    }
                                }
                            }

                            // Text after the last separator or quote is added too, with any spaces
                            // turned into "|".
                            if (tempString != "") //if for some reason... something was leftover in the tempstring, add it to the list...
                            {
                                inputListHolder.Add(tempString.Replace(' ', '|'));
                            }

                            string modifiedTempString = "";    //this is where the data goes through couple cleaning process
                            // Tokens are joined with no separator. Following the trace above, "1",
                            // "-", "3|", "7 8" become "1-3|7 8".
                            foreach (string sss in inputListHolder)
                            {
                                if ((sss != "") && (sss != " "))
                                {
                                    modifiedTempString += sss;
                                }
                            }
                            // Trimming "|" at both ends and splitting on "|" gives the codes to
                            // check. For the trace this is ["1-3", "7 8"].
                            string[] inputArrayOfCodes = modifiedTempString.Trim('|').Split('|'); //finalized list where it goes through final test of hyphen and wildcard evaluations.

                            foreach (string eachINPUTCodes in inputArrayOfCodes) //going through the user input "validated" list
                            {
                                // A token with a hyphen becomes a range. A token such as "a-b-c"
                                // also has more than one part, and only its first two parts are
                                // used.
                                string[] rangeArray = eachINPUTCodes.Split('-'); //parse the inputstring into individual value sets, 1)single code 2)code range.
                                bool isRangeFound = false;

                                if (rangeArray != null)
                                {
                                    // Walks the unique values in their column order, starting at
                                    // the value equal to the low end and stopping after the value
                                    // equal to the high end. For example, unique values 1, 2, 3, 4
                                    // and the range "2-3" add 2|3. If the low end is missing
                                    // nothing is added; if the high end is missing, every value
                                    // after the low end is added.
                                    if (rangeArray.Length > 1) //if code range structure... add range of the codes into the tempCodeArr.
                                    {
                                        foreach (string each_UniqueInputValue in uniqueInputValues_Temp2) //built in "for loop" within built in "for loop"...
                                        {
                                            if (isRangeFound == true)
                                            {
                                                tempCodeArr += each_UniqueInputValue + "|";    //match found.... add it to the list of codes...
                                                if (each_UniqueInputValue == rangeArray[1]) //if its equal to the 2nd range  item, this must be it...so stop the loop...
                                                //that means we must have reached the upper limit of the code range... stop the unique values loop.
                                                {
                                                    break;
                                                }
                                            }
                                            else if (each_UniqueInputValue == rangeArray[0]) //entered here if 1st value set in the range is matched and found...
                                            {
                                                isRangeFound = true;
                                                tempCodeArr += each_UniqueInputValue + "|";
                                            }
                                        }
                                    }
                                    else if (rangeArray.Length == 1)
                                    {
                                        // A single code is taken as typed and is not checked
                                        // against the column's unique values.
                                        tempCodeArr += rangeArray[0] + "|";    //if there aren't any range symbols... just pass codes as is...
                                    }
                                }
                            }
                            // Split on "|" after trimming. A segment that selects nothing gives a
                            // one-element array holding "".
                            allIndividualCodes.Add(tempCodeArr.Trim('|').Split('|'));
                        }
                        else //keeps track of the wildcard (*) ... aka, select all
                        {
                            // For "*" every unique value is used, in the order GetUniqueValues
                            // returned them.
                            allIndividualCodes.Add(uniqueInputValues_Temp2);
                        }
                    }
                    j++; //keeps track of the codes in the grouping variables.
                }    //by the end of the loop... builds a list of codes for variables that contain all legal codevalues in the LegalCodeCounter.
            }
            return allIndividualCodes;
        }

        /// <summary>
        /// Joins grouping variable names with four spaces and trims the ends. For example,
        /// ["Region", "Year"] gives "Region    Year", and null gives "". SelectGroups uses it as
        /// the title of the group list.
        /// </summary>
        public string MakeGroupingVariableNamesHeaderString(string[] GroupingVariables)
        {
            string resultString = "";
            if (GroupingVariables != null)
            {
                foreach (string eachVariable in GroupingVariables)
                {
                    resultString = resultString + eachVariable + "    "; //extra spaces to prevent overlap
                }
            }
            return resultString.Trim();
        }

        /// <summary>
        /// Lets the user pick group combinations for within-group correlations (type 0) or the
        /// correlation matrix (type 1). Any other type, or correlations being disabled, returns
        /// false without a dialog.
        /// </summary>
        public bool SelectGroups(BreakdownANOVAIndividualTablesSpecs parameters, IntPtr windowHandle1, int type = 0) /*default to 0 is for Within group correlation, 1 is for correlationMatrix*/
        {
            // Starts as false, so every path that shows no dialog reports false. Its callers then
            // turn the related option off.
            bool retValue = false;
            if (parameters != null && parameters.CorrelationsEnabled)
            {
                if (type == 0 || type == 1)
                {
                    bool isValueLabelSupportOn = false;
                    global::STATISTICA.InputSpreadsheet inputDataSource = (global::STATISTICA.InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isValueLabelSupportOn);

                    if (inputDataSource != null)
                    {
                        // With no codes there are no groups to list, so no dialog is shown and
                        // false is returned.
                        if (parameters.CodesforGroupingVars != "")
                        {
                            List<string[]> allIndividualCodes = FindAllIndividualCodes(parameters, inputDataSource);

                            //Build the cell of header names....
                            int[] COLUMN_INDEX_NOs = new int[6];
                            string[] GroupingVars = VariablesStringToArray(parameters.SecondVariableString);
                            for (int i = 0; i < GroupingVars.Length; i++)
                                COLUMN_INDEX_NOs[i] = 1; //initialize....
                            // Builds one label for each combination of the parsed codes across the
                            // grouping variables. A null result shows no dialog and returns false.
                            string[] codeList1 = AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.CreateFactorCombinationsFromAtMostSixVariableFactorLists(allIndividualCodes, COLUMN_INDEX_NOs, true);
                            if (codeList1 != null)
                            {
                                string caselist = "";    //the actual variablenames+casenames to be enter into getSelectionFromList function.
                                // The field width starts at 12 and grows to the longest
                                // combination label, the same fixed-width layout used for the
                                // factor list.
                                int maxlength = 12;    //max length of the casenames.

                                //investigate how many casenames are in the source list so the dialog box get adjusted properly.
                                for (int i = 0; i < codeList1.Length; i++)    //add information to caselist...
                                {
                                    if (maxlength < codeList1[i].Length)
                                    {
                                        maxlength = codeList1[i].Length;
                                    }
                                }

                                // Each label is padded to the field width by string_Load and
                                // appended with no separator.
                                for (int i = 0; i < codeList1.Length; i++)
                                {
                                    string emptyString = new string(' ', maxlength);
                                    emptyString = Model.Nodes.Modules.BasicStatistics.Support.Funcs.string_Load(codeList1[i].ToArray(), emptyString.ToArray());
                                    caselist = caselist + emptyString;
                                }

                                // Caps the length of the pre-check array at 32700 entries, however
                                // many combinations exist.
                                int MAX_ALLOWABLE_VARIABLELISTS = 32700;    //if computed number that is matching VarListCount is larger than 32k, graceful landing...
                                int temp_VarListCount = Convert.ToInt32(codeList1.Length < MAX_ALLOWABLE_VARIABLELISTS ? codeList1.Length : MAX_ALLOWABLE_VARIABLELISTS);

                                // One-element count array that starts at 0, so the dialog opens
                                // with no group checked.
                                short[] val = new short[1];    //this is for keeping track of the size of the array...
                                                                                 //from this point on, it needs to be Int16 instead of Short...explicitely...
                                short[] staiv = new short[temp_VarListCount];    //initializing the array to store any variable ID to be cancelled for...
                                for (int i = 0; i < temp_VarListCount; i++)
                                {
                                    staiv[i] = 0;    //null the variable...
                                }

                                // The list title is the grouping variable names joined with
                                // spaces, so the column headings match the combination labels.
                                string concatenatedGroupingVars = MakeGroupingVariableNamesHeaderString(VariablesStringToArray(parameters.SecondVariableString));
                                int helpID = 1323;

                                //temp conversion in order to pass as object to the function. Once passed, will be converted to short array...
                                object effectiveCount = val;
                                // Both values are boxed because the host takes them by ref as
                                // object and may return arrays of another element type.
                                object columnIDsToBeChecked = staiv;

                                // At least one group must be checked and at most one fewer than
                                // all combinations. For example, 6 combinations allow 1 to 5
                                // choices. The return value becomes this method's result.
                                retValue = DataMinerHelper.GetSelectionFromList(ThisNodePtr,
                                                                                    (int)windowHandle1,
                                                                                    caselist,
                                                                                    codeList1.Length,
                                                                                    maxlength,
                                                                                    1, //font type, fixed vs proportional
                                                                                    Model.Support.Resource.ID_GETSELECTIONSDIALOG_TITLE2, //title of the dialog
                                                                                    concatenatedGroupingVars, //title of the list
                                                                                    0, //1- top corner where variable name is
                                                                                    Model.Support.Resource.ID_GETSELECTIONSDIALOG_WINDOWTITLE2, //big window title
                                                                                    helpID,
                                                                                    Model.Support.Resource.ID_GETSELECTIONSDIALOG_HELPTEXT2, //correlation matrix help text, Help text
                                                                                    1,    //# of min selection
                                                                                    codeList1.Length - 1,    //# of max selection -1 = default
                                                                                    ref effectiveCount, //default number of items to be checkmarked.
                                                                                    ref columnIDsToBeChecked); //the actual items to be checkmarked.


                                //convert back to Int16 array values from opaque type....
                                if ((columnIDsToBeChecked != null) && (columnIDsToBeChecked.GetType().BaseType == typeof(Array)))
                                {
                                    staiv = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<short>(columnIDsToBeChecked);
                                    val = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<short>(effectiveCount);
                                }

                                string selectedGroups = "";
                                // Only the first val[0] slots are read, and non-zero IDs are
                                // joined with spaces. For example, a count of 3 with slots 2, 5, 7
                                // gives "2 5 7".
                                for (int i = 0; i < val[0]; i++)
                                {
                                    if (staiv[i] != 0)
                                    {
                                        selectedGroups = selectedGroups + staiv[i] + " "; //add group to the variable...
                                    }
                                }
                                // An empty selection trims to "", which Split turns into a
                                // one-element array holding "".
                                selectedGroups = selectedGroups.Trim();

                                // The same selection logic serves both options. type chooses which
                                // list receives the result.
                                if (type == 0)
                                {
                                    parameters._WithinGroupCorrelationsSelectionList = selectedGroups.Split(' ');    //Array within the parameter...
                                }
                                else if (type == 1)
                                {
                                    parameters._CorrelationMatrixSelectionList = selectedGroups.Split(' ');    //Array within the parameter...
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing input structure shows a message and still returns false.
                        ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    }
                    return retValue;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Opens group selection for within-group correlations and turns that option off whenever
        /// SelectGroups returns false: after a cancel, with correlations disabled or with no codes.
        /// </summary>
        public void Parameters_event_SelectGroupsForWithinGroupCorrelations(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;
                // Type 0 saves the groups in _WithinGroupCorrelationsSelectionList.
                if (!SelectGroups(parameters, windowHandle1, 0))
                {
                    parameters.WithinGroupCorrelations = false;
                }
            }
        }

        /// <summary>
        /// Opens group selection for the correlation matrix and turns that option off whenever
        /// SelectGroups returns false.
        /// </summary>
        public void Parameters_event_SelectGroupsForCorrelationMatrix(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var parameters = (BreakdownANOVAIndividualTablesSpecs)((ViewModelEventArgs)e).Parameters;
                var window1 = ModelBase.FindParent<Window>((FrameworkElement)sender);
                IntPtr windowHandle1 = new WindowInteropHelper(window1).Handle;
                // Type 1 saves the groups in _CorrelationMatrixSelectionList.
                if (!SelectGroups(parameters, windowHandle1, 1))
                {
                    parameters.CorrelationMatrix = false;
                }
            }
        }

        /// <summary>
        /// Opens the module window on a copy of the parameters. The copy is adopted only when the
        /// window returns true, so a cancel leaves the node's settings unchanged.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // A default module is used when the node has no parameters yet. Otherwise the window
            // works on a copy made by CreateCopy.
            var subset = new AlreRen.DataMinerNodes.ViewModel.BreakdownANOVAIndividualTablesModule();
            if (Parameters != null)
            {
                subset = (BreakdownANOVAIndividualTablesModule)Parameters.CreateCopy(); //should just copy parameters over...
            }

            // Connects the window's commands to this node, so the Parameters_event_* handlers in
            // this class run against the copy.
            subset.WireCommands(this);

            // Weights count as selected when the input descriptor has case weights enabled or the
            // module's own weight variable is enabled. The specifications window reads
            // WtsSelected.
            if (Model.Nodes.Modules.BasicStatistics.Support.Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr).CaseWeight.Enabled)
            {
                (subset.Specifications).WtsSelected = true;
            }
            else if (subset.WeightVariable != null && subset.WeightVariable.Enabled)
            {
                (subset.Specifications).WtsSelected = true;
            }
            else
            {
                (subset.Specifications).WtsSelected = false;
            }

            // The module window is bound to the copy, so edits made through the handlers change
            // only the copy until it is adopted.
            var moduleWindow = new AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables.Module()
            { DataContext = subset };
            // HWNDParent makes the window modal over the host. The result is a nullable bool.
            bool? dialogResult = moduleWindow.ShowDialog(HWNDParent, this);

            // Only an explicit true adopts the edits. False or null keeps the previous parameters.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                //Overwrites the existing parameters, with the "changed" parameters.
                Parameters = (BreakdownANOVAIndividualTablesModule)moduleWindow.DataContext;

                // Both flags are set on every confirmed edit, whether or not a value actually
                // changed.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Reports the node as an analysis node to the data-mining host.
        /// </summary>
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get
            {
                return DMNodeType.scDMAnalysisNode;
            }
        }

        /// <summary>
        /// The node accepts one input, matching the single input descriptor that ExecuteModelBase
        /// reads.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Places the node in the analysis section of the host.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Counts the group combinations that the current codes select and turns PostHocEnabled on
        /// or off against MaxGrpForPosthoc. event_SelectVariables calls it after a new grouping
        /// selection. It does nothing unless opSpr is a spreadsheet and codes are set.
        /// </summary>
        public void DealWithPostHocTab(BreakdownANOVAIndividualTablesSpecs parameters, object opSpr)
        {
            // Any other object, null included, returns before PostHocEnabled is touched.
            if ((opSpr as global::STATISTICA.Spreadsheet) == null)
                return;
            global::STATISTICA.InputSpreadsheet inputSpreadsheet = (global::STATISTICA.InputSpreadsheet)opSpr;

            // Grouping IDs come from SecondVariableString, which event_SelectVariables sets before
            // calling this method.
            int[] CODEfind_var_in = VariablesStringToIntegerArray(parameters.SecondVariableString); //shortlist of all grouping variables...

            // Empty codes leave PostHocEnabled unchanged.
            if (((inputSpreadsheet != null) && (parameters != null)) && (parameters.CodesforGroupingVars != ""))
            {
                int callbackPointsLoopCount = 0;
                object pvar = (Object)inputSpreadsheet;
                string codeListUserInput = parameters.CodesforGroupingVars;

                const int MAX_NUM_MULTIPLECODES = 500;
                // 500 code slots per grouping variable, with every variable given the range 1 to
                // 500, the same setup as in Parameters_event_SelectCodes.
                int[] pcbp_array = new int[CODEfind_var_in.Length * MAX_NUM_MULTIPLECODES];
                int[] effective_num_byvar1 = new int[CODEfind_var_in.Length];
                var var_in = CODEfind_var_in;
                var dvl_in = new int[var_in.Length];
                var fcp_in = new int[var_in.Length];
                SupportFunctions.Populate(dvl_in, 1);
                SupportFunctions.Populate(fcp_in, MAX_NUM_MULTIPLECODES);

                // A return of 1 means the resolver filled effective_num_byvar1 with one code count
                // per grouping variable. Any other result leaves PostHocEnabled unchanged.
                if (AlreRen.STATISTICA.NET.Include.Support.Funcs.InternalCodeSelectionDialog1(ref pvar, 1, Model.Support.Resource.ID_SELECTCODES,
                    callbackPointsLoopCount, var_in.Length, var_in, dvl_in, fcp_in, int.MinValue, false, int.MaxValue, false, effective_num_byvar1,
                    var_in.Length, pcbp_array, codeListUserInput) == 1)
                {
                    var results = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<int>(effective_num_byvar1);

                    // The combination count is the product of the per-variable counts. For
                    // example, 5 × 4 = 20 disables post hoc if MaxGrpForPosthoc is 15, while 3 × 4
                    // = 12 enables it.
                    int m = 1;
                    for (int ig = 0; ig < results.Length; ig++)
                        m *= results[ig];

                    if (m > parameters.MaxGrpForPosthoc)
                    {
                        parameters.PostHocEnabled = false;
                    }
                    else
                    {
                        parameters.PostHocEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// This function will execute the analysis logic, which in most cases is executing some VBA, such as Basic Statistics and displaying the results
        /// </summary>
        /// <param name="DataMiner">IDMNodeHelper data_var_in, contains methods to deal with other STATISTICA technologies, data files, and other STATISTICA .NET Framework DataMinerNodes</param>
        /// <param name="pThisNode">Holds all "access methods" to the current STATISTICA .NET Framework Node</param>
        /// <param name="inputDescriptorArray">a type Array data_var_in, that holds incoming Data Structures (but not the data!!)</param>
        /// <param name="pResultsDocs">the true method to which results get displayed to the user at the end of the execution</param>
        /// <param name="ppOutputData">true method to which we pass the data to for downstreaming to another STATISTICA .NET DataMinerNode</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Gives no downstream output unless the descriptive summary is requested as the output
            // document type below.
            ppOutputData = null;

            // Input must arrive as an array. Anything else returns quietly with no analysis and no
            // results.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                ppOutputData = null;
                return;
            }

            global::STATISTICA.InputDescriptor inputDesc = null;
            // A descriptor is taken only from a one-element array, read at its lower bound because
            // COM arrays need not start at 0. Otherwise inputDesc stays null and is passed on as
            // null.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDesc = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // Send input datasource to a STATISTICA Basic Statistics analysis instance
            global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis((global::STATISTICA.AnalysisIdentifier)global::STATISTICA.AnalysisIdentifier.siaBasicStatistics, inputDesc);
            ((STABasicStatistics.BasStartup)analysis.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.bscBreakdown;
            // After this Run, analysis.Dialog is the Breakdown specifications object that is cast
            // below.
            analysis.Run();    //A) run the standard form (Specifications/Breakdown) Or B) Detailed Frequency Tables.

            //Initializes empty long string, that will contain a single error message
            string totalErrorMsg = "";

            //Passing the variable names to the Breakdown's first variable list
            string breakdownSecondVarList = "";
            // Dependent and grouping strings are joined with "|", so the specifications get both
            // lists in one call. If either string is null the joined string stays empty and the
            // run fails.
            if ((Parameters.Specifications.FirstVariableString != null) && (Parameters.Specifications.SecondVariableString != null))
                breakdownSecondVarList = Parameters.Specifications.FirstVariableString + "|" + Parameters.Specifications.SecondVariableString;
            
            //Error Checking at point of passing data to Basic Statistics
            if (breakdownSecondVarList == "")
            {
                // The error is only recorded here. It is thrown after cleanup at the end, so no
                // results documents are added.
                totalErrorMsg = ErrorMessages.ERROR_TTEST_VARIABLESELECTION;
            }
            else //If there are no errors, continue passing data
            {
                //Run the Breakdown specs window...
                STABasicStatistics.BasBreakdownSpecifications breakdown_specs = (STABasicStatistics.BasBreakdownSpecifications)analysis.Dialog;
                //The breakdown specification is everything in BD specs except for grouping variables which is specified in Between-s variable list in BD tables window...
                if (breakdownSecondVarList != "")
                {
                    breakdown_specs.set_Variables(breakdownSecondVarList);
                }

                // The stored codes go to the specifications step unchanged. Their tokens are read
                // by the host, not by FindAllIndividualCodes.
                breakdown_specs.set_Codes(Parameters.Specifications.CodesforGroupingVars);
                // Case weights and selection conditions are applied first because the next line
                // reads the weighting state back from analysis.CaseWeight.
                CaseWeight(analysis, DataMiner, pThisNode, inputDesc, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, inputDesc, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                // The saved flag is refreshed from the analysis, so it matches what weighting this
                // run actually used.
                Parameters.Specifications.WtsSelected = analysis.CaseWeight.Enabled;
                if (Parameters.Specifications.WtsSelected == true)
                {
                    breakdown_specs.WeightedMoments = Parameters.Specifications.WghtdMomnts == true ? 1 : 0;
                    if (Parameters.Specifications.WghtdMomnts == true)
                    {
                        // The two degrees-of-freedom options are set as opposites, so exactly one
                        // is on. They are set only when weighted moments are used.
                        if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                        {
                            breakdown_specs.DfEqualsWMinus1 = 1;
                            breakdown_specs.DfEqualsNMinus1 = 0;
                        }
                        else
                        {
                            breakdown_specs.DfEqualsNMinus1 = 1;
                            breakdown_specs.DfEqualsWMinus1 = 0;
                        }
                    }
                }
                else
                {
                    // Weighting is explicitly turned off when it is not selected.
                    analysis.CaseWeight.Enabled = false;
                }

                // Pairwise and casewise deletion of missing data are also set as opposites.
                // Casewise is used whenever pairwise is not chosen.
                if (Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
                {
                    breakdown_specs.PairwiseDeletionOfMD = 1;
                    breakdown_specs.CasewiseDeletionOfMD = 0;
                }
                else
                {
                    breakdown_specs.CasewiseDeletionOfMD = 1;
                    breakdown_specs.PairwiseDeletionOfMD = 0;
                }


                // The second Run applies the specifications and moves to the results step. Every
                // setting below goes to the results dialog.
                analysis.Run();    //Re-run the analysis in order to pass the parameters we set up prior to this....
                STABasicStatistics.BasBreakdownResults var_output = (STABasicStatistics.BasBreakdownResults)analysis.Dialog;

                // Subgroup variables from ThirdVariableString become the results' grouping
                // variables.
                if (Parameters.Specifications.Subgroup)
                {
                    var_output.set_GroupingVariables(Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString), null, null, null));
                }

                // a Breakdown statistics specification that can be set by .NET but not screened...variablename & labelforvalues*
                var_output.DisplayLongVariableNames = Parameters.Specifications.DisplayLongVariableNames ? 1 : 0;
                // Both display options are sent as 1 or 0, like every on/off option below.
                var_output.DisplayLongValueLabels = Parameters.Specifications.DisplayLongTextLabels ? 1 : 0;

                //For LSD Test, Scheffe Test, Newman Keul Test, Duncan Test, Tukey HSD test, Unequal N HSD test...........
                //YOU HAVE TO select Dependent Variables based on the list in Test of Two way tables...(note, grouping variables are always greyed out) and
                //The posthoc analysis will do the Three Way Analysis.... 
                if (Parameters.Specifications.PostHocEnabled == true && Parameters.Specifications.Posthoc == true)
                {
                    var_output.set_DependentVariablesForPostHocTests(Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariablesStringToIntegerArray(Parameters.Specifications.FourthVariableString), null, null, null));
                    //With this pure passing of variables instead of using the PosthocContinning, we are EXTREMELY fast
                    //because we are not defining the post hoc contrast...
                }

                // A highlighting p-value outside 0 to 1 falls back to 0.05. For example, 1.5
                // becomes 0.05 and 0.01 is kept.
                if (Parameters.Specifications.p_ValueForHighlighting >= 0 && Parameters.Specifications.p_ValueForHighlighting <= 1)
                {
                    var_output.PLevelForHighlighting = Parameters.Specifications.p_ValueForHighlighting;
                }
                else
                {
                    var_output.PLevelForHighlighting = 0.05; //default to 0.05
                }

                if (Parameters.Specifications.PostHocEnabled == true && Parameters.Specifications.Posthoc == true)
                {
                    // Alpha for critical ranges must lie between 0.01 and 0.10, ends included.
                    // Anything else becomes 0.05.
                    if ((Parameters.Specifications.AlphaForCriticalRanges >= (0.01) && Parameters.Specifications.AlphaForCriticalRanges <= (0.10)))
                    {                                                                                         
                        var_output.AlphaForCriticalRanges = Parameters.Specifications.AlphaForCriticalRanges;
                    }
                    else //default p-value of 0.05 is used... if the code makes it here... it means the code entered an invalid number that is out of range of 0.00 to 1.00 !
                    {
                        var_output.AlphaForCriticalRanges = 0.05; //0.05;
                    }
                }

                //YOU HAVE TO select Grouping Variables based on the list in Test of Two way tables...
                if (Parameters.Specifications.ReorderFactorsInTable == true)
                    var_output.set_ReorderFactorsInTable(Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._ReorderedFactorVariableList, inputDesc.DataSource, false), null, null, null)); //this is for the Orderfactors suboption features...
                else
                {
                    // Default order: the grouping variables as they appear in
                    // SecondVariableString.
                    int[] tmpixForGroupingVarIDsList = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                    var_output.set_ReorderFactorsInTable(Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(tmpixForGroupingVarIDsList, null, null, null)); //this is default if user didn't check checkmark for Order factors subdialog features.
                }

                // The confidence level is sent only when confidence limits are turned on.
                var_output.ConfLimitsForMeans = Parameters.Specifications.ConfLimitsforMeans == true ? 1 : 0;
                if (Parameters.Specifications.ConfLimitsforMeans == true)
                {
                    var_output.ConfidenceLevel = Parameters.Specifications.LimitsForMeans;
                }

                // Each descriptive statistic is a plain on/off switch, sent as 1 or 0.
                var_output.ValidN = Parameters.Specifications.ValidN == true ? 1 : 0;
                var_output.PercentValidN = Parameters.Specifications.PercentValidN == true ? 1 : 0;
                var_output.Sums = Parameters.Specifications.Sums == true ? 1 : 0;
                var_output.PercentSums = Parameters.Specifications.PercentSums == true ? 1 : 0;
                var_output.StandardDeviations = Parameters.Specifications.STDVs == true ? 1 : 0;
                var_output.Variances = Parameters.Specifications.Variances == true ? 1 : 0;
                var_output.StandardErrorsOfMeans = Parameters.Specifications.StdErrMean == true ? 1 : 0;
                var_output.MediansAndQuartiles = Parameters.Specifications.MedianAndQuartiles == true ? 1 : 0;
                // The percentile values are sent only when user-defined percentiles are on.
                var_output.UserDefinedPercentiles = Parameters.Specifications.PercentileBoundaries == true ? 1 : 0;
                if (Parameters.Specifications.PercentileBoundaries == true)
                {
                    var_output.FirstPercentile = Parameters.Specifications.FirstPercentile;
                    var_output.SecondPercentile = Parameters.Specifications.SecondPercentile;
                }
                var_output.MinimumMaximum = Parameters.Specifications.MinMax == true ? 1 : 0;
                //Graphs Options......:
                var_output.PlotConfidenceIntervalsForMeans = Parameters.Specifications.PlotConfidenceIntervalsForMeans == true ? 1 : 0;
                // The interval width for the means plot is sent only when that plot is turned on.
                if(Parameters.Specifications.PlotConfidenceIntervalsForMeans == true)
                    var_output.ConfidenceIntervalForMeansPlot = Parameters.Specifications.ConfidenceIntervalForMeansPlot;
                //Tests of Equality of Variances/Correlation Matrices....
                if (Parameters.Specifications.CorrelationsEnabled == true)
                {
                    // Correlation options are sent only when correlations are enabled. The
                    // pairwise N, means and standard deviation tables also need the pairwise
                    // deletion option.
                    var_output.ComputeSignificanceLevels = Parameters.Specifications.ComputeSignificanceLevels == true ? 1 : 0;
                    var_output.ComputeCovariances = Parameters.Specifications.ComputeCovariances == true ? 1 : 0;
                    if (Parameters.Specifications.PairwiseDeletionOfMD == true)
                    {
                        var_output.ShowPairwiseN = Parameters.Specifications.ShowPairwiseN == true ? 1 : 0;
                        var_output.ShowPairwiseMeans = Parameters.Specifications.ShowPairwiseMeans == true ? 1 : 0;
                        var_output.ShowPairwiseStandardDeviations = Parameters.Specifications.ShowPairwiseStandardDeviations == true ? 1 : 0;
                    }
                }
                // Welch's F test is sent on every run and is not tied to any other option.
                var_output.PerformWelchsFTest = Parameters.Specifications.WelchsFTest == true ? 1 : 0; //only available for N-ways tables.....

                //Below are all the "extended" results documents from the individual tables breakdown options, 
                //These options will be displayed in its own html on the dataminer workspace...

                if (Parameters.Specifications.SummaryTableofStatistics == true ||
                    Parameters.OutputDocumentType == BreakdownANOVAIndividualTablesOutputDocumentTypes.scBreakdownDescriptives)
                {
                    // The summary table is read once and serves as the downstream output when that
                    // output type is selected, as a results document when the table is requested,
                    // or both.
                    var tables_output = var_output.Summary;

                    if (Parameters.OutputDocumentType == BreakdownANOVAIndividualTablesOutputDocumentTypes.scBreakdownDescriptives)
                    {
                        // The only path that gives ppOutputData a value. With any other output
                        // type the node passes no data downstream.
                        ppOutputData = ModelBase.GenerateDownstreamDoc(tables_output);
                    }
                    if (Parameters.Specifications.SummaryTableofStatistics == true)
                    {
                        pResultsDocs.Add(tables_output);
                    }
                    tables_output = null;
                }

                // Each of these documents is added only when its flag is set, in this order.
                if (Parameters.Specifications.DetailedTwowayTables == true)
                    pResultsDocs.Add(var_output.DetailedTwoWayTables);

                if (Parameters.Specifications.ANOVA == true)
                    pResultsDocs.Add(var_output.AnalysisOfVariance);

                if (Parameters.Specifications.LeveneTests == true)
                    pResultsDocs.Add(var_output.Levene);

                if (Parameters.Specifications.BrownForsytheTests == true)
                    pResultsDocs.Add(var_output.BrownForsythe);

                // Plot and correlation documents are added only when VarsSelected is true.
                if (Parameters.Specifications.VarsSelected == true)
                {
                    // These plots are added only when weighted moments are not in use.
                    if (Parameters.Specifications.NotUsingWghtdMomnts == true) //ONLY avaialble when Weighted Moment is not being used!
                    {
                        if (Parameters.Specifications.CategorizedBoxAndWhiskerPlot == true)
                        {
                            // ResultsVariables is one shared setting that each plot overwrites. It
                            // must be set right before its document is read, so each saved name
                            // list is converted to indexes again at this point.
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedBoxWhiskerPlotVariableList, inputDesc.DataSource, false), null, null, null);
                            var_output.ResultsOption = (Int32)Parameters.Specifications.BoxWhiskerType;
                            pResultsDocs.Add(var_output.CategorizedBoxWhiskerPlot);
                        }
                        if (Parameters.Specifications.CategorizedHistograms == true)
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedHistogramsVariableList, inputDesc.DataSource, false), null, null, null);
                            pResultsDocs.Add(var_output.CategorizedHistograms);
                        }
                        // Marginal means need two or more grouping variables. The saved factor ID
                        // strings are sent as ResultsSelection.
                        if (Parameters.Specifications.TwoOrMoreGroupingVarsSelected == true && Parameters.Specifications.MarginalMeans == true)
                        {
                            //Sets this as a subset of selected values...
                            var_output.ResultsSelection = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(Parameters.Specifications._FactorVariableList, null, null, null); //for multiple selection...
                            pResultsDocs.Add(var_output.MarginalMeans);
                        }
                        if (Parameters.Specifications.CategorizedNormalPPlot == true)
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedNormalPPlotVariableList, inputDesc.DataSource, false), null, null, null);
                            pResultsDocs.Add(var_output.CategorizedNormalProbabilityPlot);
                        }
                        if (Parameters.Specifications.CategorizedHalfNormalPPlot == true)
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedHalfNormalPPlotVariableList, inputDesc.DataSource, false), null, null, null);
                            pResultsDocs.Add(var_output.CategorizedHalfNormalProbabilityPlots);
                        }
                        if (Parameters.Specifications.CategorizedDetrendedNormalPPlot == true)
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedDetrendedNormalPPlotVariableList, inputDesc.DataSource, false), null, null, null);
                            pResultsDocs.Add(var_output.CategorizedDetrendedNormalProbabilityPlots);
                        }
                        // This plot also needs at least three groups selected.
                        if (Parameters.Specifications.ThreeOrMoreGroupsSelected == true && Parameters.Specifications.MeansVsSTDVsPlot == true)
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._Means_STDVsPlotVariableList, inputDesc.DataSource, false), null, null, null);
                            pResultsDocs.Add(var_output.PlotOfMeansVsStdDevs);

                        }
                    }
                    // The interaction plot does not need the weighted-moments check above.
                    if (Parameters.Specifications.InteractionPlot == true)
                    {
                        var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._InteractionPlotVariableList, inputDesc.DataSource, false), null, null, null);
                                
                        if (Parameters.Specifications.TwoOrMoreGroupingVarsSelected == true)
                        {
                            string arrangeFactorSelection = "";
                            // With a saved line pattern the string is "L | U | Lo", for example "3
                            // | 1 | 2". Otherwise only the two axis positions are sent, for
                            // example "1 | 2".
                            if (Parameters.Specifications._InteractionPlot_LinePattern > 0)
                            {
                                arrangeFactorSelection = Parameters.Specifications._InteractionPlot_LinePattern + " | " + Parameters.Specifications._InteractionPlot_XaxisUpperFactor + " | " + Parameters.Specifications._InteractionPlot_XaxisLowerFactor;
                            }
                            else
                            {
                                arrangeFactorSelection = Parameters.Specifications._InteractionPlot_XaxisUpperFactor + " | " + Parameters.Specifications._InteractionPlot_XaxisLowerFactor;
                            }

                            var_output.ResultsSelection = arrangeFactorSelection;
                            // The display-all-segments flag is sent as "1" or "0".
                            var_output.ResultsSelectionOption = Parameters.Specifications._InteractionPlot_DisplayAllGraphSegmentsFlag ? "1" : "0";
                        }


                        pResultsDocs.Add(var_output.CategorizedMeansInteractionPlots); 
                    }

                    if (Parameters.Specifications.CorrelationsEnabled == true)
                    {
                        // Scatterplots need weighted moments off. Both saved name lists are
                        // converted and sent together as the horizontal and vertical lists.
                        if (Parameters.Specifications.CategorizedScatterplot == true && Parameters.Specifications.NotUsingWghtdMomnts == true) //ONLY avaialble when Weighted Moment is not being used!
                        {
                            var_output.ResultsVariables = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedScatterplotFirstVariableList, inputDesc.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications._CategorizedScatterplotSecondVariableList, inputDesc.DataSource, false), null, null);
                            pResultsDocs.Add(var_output.CategorizedScatterplots);
                        }
                        if (Parameters.Specifications.WithinGroupCorrelations == true)    //within group Correlations table.
                        {
                            // The group IDs chosen in SelectGroups are sent as ResultsSelection,
                            // so this value must be set before the document is read.
                            var_output.ResultsSelection = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(Parameters.Specifications._WithinGroupCorrelationsSelectionList, null, null, null); //WithinGroupCorrelationsSelectionResult...;
                            pResultsDocs.Add(var_output.WithinGroupCorrelations);
                        }
                        if (Parameters.Specifications.CorrelationMatrix == true)    //Correlation Matrix....
                        {
                            // Same pattern with the correlation-matrix groups. It overwrites the
                            // within-group selection set just above.
                            var_output.ResultsSelection = Model.Nodes.Modules.BasicStatistics.Support.Funcs.VariablesStringFromKeysLists(Parameters.Specifications._CorrelationMatrixSelectionList, null, null, null); //CorrelationMatrixSelectionResult;
                            pResultsDocs.Add(var_output.CorrelationMatrix);
                        }
                    }

                    //Post hoc features...
                    if (Parameters.Specifications.PostHocEnabled == true && Parameters.Specifications.Posthoc == true)
                    {
                        // Each test document is added only when its own flag is set as well.
                        if (Parameters.Specifications.LSDTest == true)
                        {
                            pResultsDocs.Add(var_output.LSDTest);
                        }
                        if (Parameters.Specifications.ScheffeTest == true)
                        {
                            pResultsDocs.Add(var_output.ScheffeTest);
                        }
                        if (Parameters.Specifications.NewmanKeulsTest == true)
                        {
                            pResultsDocs.Add(var_output.NewmanKeulsTest);
                        }
                        if (Parameters.Specifications.DuncansTest == true)
                        {
                            pResultsDocs.Add(var_output.DuncanTest);
                        }
                        if (Parameters.Specifications.TukeyHSD == true)
                        {
                            pResultsDocs.Add(var_output.TukeyHSDTest);
                        }
                        if (Parameters.Specifications.TukeyHSDUnequalN == true)
                        {
                            pResultsDocs.Add(var_output.UnequalNHSD);
                        }
                    }
                }
            }

            // Keeps the analysis reachable up to this point. Then a full collection runs and waits
            // for pending finalizers, so COM wrappers that are no longer referenced are finalized
            // before the method returns or throws.
            GC.KeepAlive(analysis);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            if (totalErrorMsg != "") //Based on the error code, this is how errors will be handled....
            {
                // A recorded error reaches the host as a COMException carrying E_FAIL and the
                // message.
                throw new System.Runtime.InteropServices.COMException(totalErrorMsg, ComExceptionCodes.E_FAIL);
            }
        }
    }
}
