/*
 * Defines a COM-visible STATISTICA Data Miner analysis node that sets up and runs an
 * independent-samples t-test by groups. Edit shows a WPF dialog bound to a copy of the stored
 * parameters and passes it this node, and the public handlers here open native variable,
 * grouping-code and equivalence-value dialogs through DataMinerHelper, writing the results into
 * IndependentTTestByGroupsSpecs. The node's only shared state is _Parameters, reached through the
 * Parameters property, and Edit replaces it only when the dialog is accepted. ExecuteModelBase
 * later reads Parameters.Specifications, starts a Basic Statistics analysis, copies each setting
 * onto the t-test dialog object and collects the requested result documents. Execute therefore
 * assumes parameters were stored by an earlier accepted Edit.
 */
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Independent.byGroups;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.T_Test;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STABasicStatistics;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// .NET class that implements the STATISTICA Data Miner interface.
    /// <para>
    /// The STATISTICA Data Miner interface 
    /// for the C# programming language is a mechanism that allows you to extend STATISTICA Data Miner with custom nodes. 
    /// These nodes are fully involved in calculation process and 
    /// add the STATISTICA Data Miner functionality by implementing custom data mining algorithms. 
    /// Custom nodes work like the nodes that belong to product original measures. 
    /// They can be shared and deployed as any other measure or node.
    /// </para>
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a19f-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class T_TestIndependentbyGroups : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.ITTestIndbyGrps
    {

        /// <summary>
        /// Parameters of the node
        /// </summary>     
        private AlreRen.DataMinerNodes.ViewModel.BasIndependentTTestByGroups Parameters
        {
            get
            {
                // An explicit cast of a null _Parameters yields null, so this returns null until
                // Edit stores parameters. A value of any other parameter type makes the cast
                // throw.
                return (AlreRen.DataMinerNodes.ViewModel.BasIndependentTTestByGroups)this._Parameters;
            }
            set
            {
                this._Parameters = value;
            }
        }

        /// <summary>
        /// Property defines a class ID
        /// </summary>        
        public string CLSID
        {
            // Must match the Guid attribute on the class, with braces added, so both identifiers
            // name the same COM class.
            get { return "{c9e2a19f-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Property creates a new set of parameters
        /// </summary>        
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            // Builds a new default parameter object on every read, so callers never share an
            // instance.
            get { return new AlreRen.DataMinerNodes.ViewModel.BasIndependentTTestByGroups(); }
        }

        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // All three guards must pass: a helper, a node pointer and at least one connected
            // input. If any fails, control drops to the error message at the end of the method.
            if (DataMinerHelper != null
                && ThisNodePtr != null
                && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Get data from the Parameters
                AlreRen.DataMinerNodes.ViewModel.IndependentTTestByGroupsSpecs parametersSpecs = e.Parameters as IndependentTTestByGroupsSpecs;
                // The out value is required by the call but is not read afterwards.
                bool needToPromptWithCases;
                // Get a structure of the spreadsheet connected to the input node
                InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needToPromptWithCases);
                // A null structure also falls through to the shared error message below.
                if (inputSpreadsheetStructure != null)
                {
                    // Get the total number of variables in the input spreadsheet
                    int nVars = inputSpreadsheetStructure.NumberOfVariables;
                    // vars - Initial value for the dependent variables
                    // (Note that this variable is declared as object type!)
                    object vars = parametersSpecs.FirstVariableString;
                    // cat - Initial value for the grouping variable (Note that this variable is declared 
                    // as object type!)
                    object cat = parametersSpecs.SecondVariableString;
                    // Finds the WPF window that hosts the clicked control, so its native handle
                    // can parent the dialog and keep the dialog modal to it.
                    var owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
                    IntPtr hWndParent = new WindowInteropHelper(owner).Handle;

                    // Both selections are passed by ref. They are seeded with the stored strings
                    // so the dialog opens on the current choice, and they come back holding the
                    // new choice when it returns true.
                    bool ok = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hWndParent,
                        FLAGFOR_VARIABLE_DIALOG, false, null,
                        Resource.ID_TTEST_IND_BYGROUPS_VARSEL_TITLE,
                        Resource.ID_DEPENDENTVARS_TITLE,
                        2, 1, nVars, ref vars,
                        Resource.ID_GROUPINGVAR_TITLE,
                        1, 1, 1, ref cat);

                    if (ok)
                    {
                        // The selection is stored only when the two lists together name at least
                        // two variables. For example, one dependent plus one grouping variable
                        // gives 1 + 1 = 2 and is kept, while a single variable in total is ignored
                        // and the old strings stay.
                        if ((NumberOfVariablesSpecifiedBy(vars) + NumberOfVariablesSpecifiedBy(cat)) >= 2)
                        {
                            // update variable selected
                            parametersSpecs.ResetDisplayOnVariableSelection();
                            // A reply that is not a string becomes null through the as cast.
                            parametersSpecs.FirstVariableString = vars as string;
                            parametersSpecs.SecondVariableString = cat as string;

                            // NODES-777, incorporating handling of user defined equivalence values.
                            if (parametersSpecs.UserDefinedEquivalenceArray == null)
                            {
                                // encounter the first time while equivalence value enabled
                                if (parametersSpecs.FirstVariablesCount > 0)
                                {
                                    // FirstVariablesCount is read after FirstVariableString was
                                    // replaced above, so the array is sized for the new
                                    // dependents. For three dependents the array becomes {0.1,
                                    // 0.1, 0.1}.
                                    parametersSpecs.UserDefinedEquivalenceArray = new double[parametersSpecs.FirstVariablesCount];

                                    for (int i = 0; i < parametersSpecs.FirstVariablesCount; i++)
                                    {
                                        parametersSpecs.UserDefinedEquivalenceArray[i] = 0.1d;
                                    }
                                }
                            }
                            else
                            {
                                // When the count changed, for example from two stored values to
                                // three dependents, the old values are discarded and a new array
                                // of zeros is made rather than 0.1s. When the count is unchanged,
                                // the old values stay even if the variables themselves differ.
                                if (parametersSpecs.UserDefinedEquivalenceArray.Length != parametersSpecs.FirstVariablesCount)
                                {
                                    parametersSpecs.UserDefinedEquivalenceArray = new double[parametersSpecs.FirstVariablesCount];
                                }
                            }
                            // NODES-777 ends here.


                            if (parametersSpecs.FirstVariablesCount > 1)
                            {
                                // Default should be false here,
                                parametersSpecs.MultipleDependents = true;
                            }
                            else
                            {
                                // Single-dependent selections clear the flag, so it always matches
                                // the count just stored.
                                parametersSpecs.MultipleDependents = false;
                            }
                        }

                        // Runs on every accepted dialog, including when the count check above
                        // rejected the selection, so grouping codes are refreshed from the input
                        // descriptor either way.
                        parametersSpecs.SetGroupingCodesFromInputDescriptorInfo();
                    }
                    // Once the structure was obtained, the method returns whether the dialog was
                    // accepted or cancelled. The error below appears only for failed guards.
                    return;
                }
            }
            // Reached only when a guard failed or the spreadsheet structure was null.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Event handler for CategorizedScatterplotVariablesSelection event in Parameters
        /// </summary>
        /// <param name="sender">Control that raised the event</param>
        /// <param name="e">Event arguments holding the parameters</param>
        public void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e)
        {
            // Same guards as the variable selection handler. When they fail, the method ends with
            // the error message at the bottom.
            if (DataMinerHelper != null
                && ThisNodePtr != null
                && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Get data from the parameters
                AlreRen.DataMinerNodes.ViewModel.IndependentTTestByGroupsSpecs parametersSpecs
                    = ((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters as IndependentTTestByGroupsSpecs;

                // With no variables chosen yet, the method returns at the else branch without any
                // message.
                if (parametersSpecs.VariablesSelected()) // Verify that variables where selected
                {
                    // Get parent of current window to set it as parent for the variable selection dialog           
                    bool needToPromptWithCases;
                    // Get a structure of the spreadsheet connected to the input node
                    InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needToPromptWithCases);

                    if (inputSpreadsheetStructure != null)
                    {
                        // Get current variable selection
                        object vars2 = parametersSpecs.ThirdVariableString;
                        // Both scatterplot lists are seeded from their stored strings and come
                        // back through ref.
                        object vars1 = parametersSpecs.FourthVariableString;

                        // Dependent variable indices parsed from FirstVariableString are handed to
                        // the dialog together with the true flag. nbrOfVars, their count, is
                        // passed where the main selection dialog passed the total number of input
                        // variables.
                        int[] intVarArray = VariablesStringToIntegerArray(parametersSpecs.FirstVariableString);
                        int nbrOfVars = intVarArray.Length;

                        var owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
                        // The parent window handle is found the same way as in
                        // event_SelectVariables.
                        IntPtr hWndParent = new WindowInteropHelper(owner).Handle;
                        bool bUpdated = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hWndParent,
                            FLAGFOR_VARIABLE_DIALOG, true, intVarArray,
                            Resource.ID_SELECTTWOVARLISTSTITLE,
                            Resource.ID_HORIZONTALVARIABLELIST, 2, 1, nbrOfVars, ref vars2,
                            Resource.ID_VERTICAL_VARIABLELIST, 2, 1, nbrOfVars, ref vars1);

                        // Accepting stores both lists and switches the scatterplot on.
                        if (bUpdated)
                        {
                            parametersSpecs.ThirdVariableString = vars2 as string;
                            parametersSpecs.FourthVariableString = vars1 as string;
                            parametersSpecs.CategorizedScatterplot = true;
                        }
                        else
                        {
                            // Cancelling switches the scatterplot off even if it was on before,
                            // but the stored lists are kept.
                            parametersSpecs.CategorizedScatterplot = false;
                        }
                        // A structure was available, so the error message below is skipped
                        // whatever the dialog result.
                        return;
                    }
                }
                else
                {
                    // No variables were selected: leave quietly rather than report a spreadsheet
                    // error.
                    return;
                }
            }

            // Worst case scenario
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Event handler for Group1CodeSelection event in Parameters
        /// </summary>
        /// <param name="sender">Control that raised the event</param>
        /// <param name="e">Event arguments holding the parameters</param>
        public void Parameters_event_Group1CodeSelection(object sender, EventArgs e)
        {
            // Verify that input spreadsheet structure is still available...
            bool needToPromptWithCases2;
            // Unlike the other handlers, a missing spreadsheet structure here raises an exception
            // instead of showing a message.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needToPromptWithCases2) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            // Get data from the Parameters
            AlreRen.DataMinerNodes.ViewModel.IndependentTTestByGroupsSpecs parametersSpecs
                = ((ViewModelEventArgs)e).Parameters as IndependentTTestByGroupsSpecs;

            Window owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
            IntPtr hWndParent = new WindowInteropHelper(owner).Handle;

            // The current code seeds the dialog and is overwritten by ref when a code is picked.
            string group1Code = parametersSpecs.CodeForGroup1;
            int[] intVarString;
            try
            {
                // The grouping variable in SecondVariableString is the one whose codes are listed.
                intVarString = VariablesStringToIntegerArray(parametersSpecs.SecondVariableString);

                // An empty or null result is turned into an exception so that it shares the catch
                // path with parse failures.
                if (intVarString == null || intVarString.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                //"Invalid Selection for Codes Dialog - No variables selected"
                string message = string.Format("{0}\n{1}",
                    Resource.INVALID_VARIABLE_SELECTION_FOR_CODES,
                    ex.Message);

                // Any exception from parsing or from the empty check ends here as a two-line
                // message under the owner window, and no dialog opens.
                ModelBase.ShowErrorMessage(owner, message);
                return;
            }

            // Full Int32 bounds are passed for the code range. Only the value returned through
            // group1Code is used afterwards.
            bool retVal = DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr,
                1, (int)hWndParent,
                Resource.ID_SELECTACODE,
                1, intVarString, 1, 1, Int32.MinValue, Int32.MaxValue,
                ref group1Code);

            // The code is stored only when the dialog returns true and the reply is not "*".
            // Otherwise the previous CodeForGroup1 stays.
            if (retVal && group1Code != "*")
            {
                parametersSpecs.CodeForGroup1 = group1Code;
            }
        }

        /// <summary>
        /// Event handler for Group2CodeSelection event in Parameters
        /// </summary>
        /// <param name="sender">Control that raised the event</param>
        /// <param name="e">Event arguments holding the parameters</param>
        public void Parameters_event_Group2CodeSelection(object sender, EventArgs e)
        {
            // Verify that input spreadsheet structure is still available...
            bool needToPromptWithCases2;
            // Mirrors the group 1 handler step for step but writes CodeForGroup2; a change to one
            // handler likely belongs in both.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needToPromptWithCases2) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            // Get data from the Parameters
            AlreRen.DataMinerNodes.ViewModel.IndependentTTestByGroupsSpecs parametersSpecs
                = ((ViewModelEventArgs)e).Parameters as IndependentTTestByGroupsSpecs;

            Window owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
            IntPtr hWndParent = new WindowInteropHelper(owner).Handle;

            string group2Code = parametersSpecs.CodeForGroup2;
            int[] intVarString;
            try
            {
                // Codes for group 2 are also read from the grouping variable in
                // SecondVariableString.
                intVarString = VariablesStringToIntegerArray(parametersSpecs.SecondVariableString);

                if (intVarString == null || intVarString.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                //"Invalid Selection for Codes Dialog - No variables selected"
                string message = string.Format("{0}\n{1}",
                    Resource.INVALID_VARIABLE_SELECTION_FOR_CODES,
                    ex.Message);

                // The same two-line message and early return as for group 1.
                ModelBase.ShowErrorMessage(owner, message);
                return;
            }

            bool retVal = DataMinerHelper.CodesSelectionDialog(
                ThisNodePtr,
                1, (int)hWndParent,
                Resource.ID_SELECTACODE,
                1, intVarString, 1, 1, Int32.MinValue, Int32.MaxValue,
                ref group2Code);

            // "*" or a cancelled dialog leaves CodeForGroup2 unchanged.
            if (retVal && group2Code != "*")
            {
                parametersSpecs.CodeForGroup2 = group2Code;
            }
        }

        /// <summary>
        /// Event handler for SpecifyEquivalenceValues event in Parameters
        /// </summary>
        /// <param name="sender">Control that raised the event</param>
        /// <param name="e">Event arguments holding the parameters</param>
        public void Parameters_event_SpecifyEquivalenceValues(object sender, EventArgs e)
        {
            // The guards match the other handlers. If any fails, the error message at the end is
            // shown.
            if (DataMinerHelper != null
                && ThisNodePtr != null
                && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Get data from the Parameters
                AlreRen.DataMinerNodes.ViewModel.IndependentTTestByGroupsSpecs parametersSpecs =
                    ((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters as IndependentTTestByGroupsSpecs;

                // The out value is required by the call and is not read afterwards.
                bool needToPromptWithCases;
                // Get a structure of the spreadsheet connected to the input node
                InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out needToPromptWithCases);

                // Without a structure, control falls to the error message below.
                if (inputSpreadsheetStructure != null)
                {
                    //============================
                    // Preparing variable to call Reference Values Dialog.
                    //============================
                    // The size in character for the widest variable label name
                    int nMaxVarLabelName = 0;
                    // These fixed settings go straight to ReferenceValuesDialog and are not
                    // changed anywhere in this method.
                    short buttons = 0;
                    double minValue = -9.99e+08;
                    double maxValue = 9.99e+08;
                    short precision = 3;
                    short headerSettings = 16209;
                    short flags = 0;
                    int nMaxLength = 8; // Variable displayed length in the dialog box
                    double initValue = 0.1;


                    // A null name array gives nVars = 0. The loops below then do nothing, and the
                    // dialog receives zero rows and an empty name list.
                    string[] nameArray = VariablesStringToArray(parametersSpecs.FirstVariableString);
                    int nVars = nameArray != null ? nameArray.Length : 0;
                    // stringList is the list of Names of all input variables
                    // (ordered by its IDs with variables completed to the max
                    // width of the column)
                    {
                        // Calculate width required for variable names from variable string.
                        for (int i = 0; i < nVars; i++)
                        {
                            // Tracks the longest name. For "Age" and "Income" the width becomes 6.
                            if (nMaxVarLabelName < nameArray[i].Length)
                            {
                                nMaxVarLabelName = nameArray[i].Length;
                            }
                        }

                        // Set to the character width of the widest variable name
                        nMaxLength = nMaxVarLabelName;
                    }

                    // Creating variable stringLists
                    string stringList = "";
                    // Each name is laid into a blank buffer of the widest width. With "Age" and
                    // "Income", the list is two 6-character slots, 12 characters in all, and
                    // nMaxLength tells the dialog the slot width.
                    for (int i = 0; i < nVars; i++)
                    {
                        // Complete with blanks at the end to the widest
                        // name made by width blanks
                        string blank = new String(' ', nMaxVarLabelName);
                        // complete the variable name with blanks up to the
                        // width of the widest name
                        blank = Funcs.string_Load(nameArray[i].ToArray(), blank.ToArray());
                        // Names are appended in the order of FirstVariableString, so row i of the
                        // dialog matches dependent i.
                        stringList += blank;
                    }

                    // Bring out Reference Values Dialog
                    var owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
                    // The parent window handle is found the same way as in the other handlers.
                    IntPtr hWndParent = new WindowInteropHelper(owner).Handle;
                    // Initial value for the equivalence value array
                    object initialValues = parametersSpecs.UserDefinedEquivalenceArray;

                    // The boolean result of the call is not checked. New values are seen only
                    // through initialValues, which is passed by ref.
                    DataMinerHelper.ReferenceValuesDialog(ThisNodePtr, (int)hWndParent,
                        flags, nVars, 1, stringList, nMaxLength,
                        ref initialValues, minValue, maxValue, precision, initValue,
                        buttons,
                        Resource.ID_EQUIVALENCEVALUES_TITLE, headerSettings,
                        Resource.ID_EQUIVALENCEVALUES_TITLE);

                    // Convert objects and assign to linear array for return to Parameters
                    if (initialValues != null)
                    {
                        // Output Variable Array
                        double[] equivalenceValues = SupportFunctions.ConvertToArray<double>(initialValues);
                        // Replaces the stored array with the converted dialog output. When
                        // initialValues comes back null, the old array is kept.
                        parametersSpecs.UserDefinedEquivalenceArray = equivalenceValues;
                    }
                    // Returns after the dialog whatever its outcome; the message below is only for
                    // failed guards.
                    return;
                }
            }
            // Shown when no helper, node, input or structure was available.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// implementation of EditModelBase() function
        /// </summary>
        /// <param name="bChangesMade"></param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outs start false, so a cancelled dialog reports that nothing changed.
            bChangesMade = false;
            // Stays false unless the dialog is accepted below.
            bOutputDatasetChanged = false;            

            //Getting our parameters initialized or thier values updated.
            AlreRen.DataMinerNodes.ViewModel.BasIndependentTTestByGroups parameters = new AlreRen.DataMinerNodes.ViewModel.BasIndependentTTestByGroups();
            if (this.Parameters != null)
            {
                // The dialog edits a copy, so cancelling leaves the stored Parameters untouched.
                // With nothing stored yet, a default instance is used instead.
                parameters = (BasIndependentTTestByGroups)(this.Parameters.CreateCopy());
            }
            // Passes this node to the parameters, which is how the dialog's actions reach the
            // selection handlers above.
            parameters.WireCommands(this);

            // Weights count as selected when the input data has case weights enabled, or else when
            // this node's own weight variable is enabled. In every other case they are cleared.
            if (Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr).CaseWeight.Enabled)
            {
                parameters.Specifications.WtsSelected = true;
            }
            else if (parameters.WeightVariable != null && parameters.WeightVariable.Enabled == true)
            {
                parameters.Specifications.WtsSelected = true;
            }
            else
            {
                parameters.Specifications.WtsSelected = false;
            }

            Module module = new Module();
            module.DataContext = parameters;
            // Only true counts as acceptance; false or null is treated as a cancel.
            Nullable<bool> dialogResult = module.ShowDialog(HWNDParent, this);
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // The dialog's DataContext is taken back as the new parameters, and both flags
                // report a change even when no field was edited.
                this.Parameters = (BasIndependentTTestByGroups)module.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;                
            }
        }
        /// <summary>
        /// NodeType definition
        /// </summary>
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get
            {
                // Marks the node as an analysis node for the host.
                return STATISTICADataMiner.DMNodeType.scDMAnalysisNode;
            }
        }

        /// <summary>
        /// definition for the function MaximumNumberOfInputs evaluates the number of datasets
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <returns></returns>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // Allows one input data set.
            return (int)NodeInput.SingleDataSet;
        }

        /// <summary>
        /// definition for the function Placement.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                // Places the node in the host's analysis area.
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }


        /// <summary>
        /// definition for the function ExecuteModelBase.
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The output stays null unless a summary document is requested as the downstream
            // output.
            ppOutputData = null;
            // Any .NET array, including a COM SAFEARRAY of descriptors, has System.Array as its
            // base type. Non-arrays end the call with no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when exactly one is supplied. With zero or several,
            // inputDescriptor stays null and is passed on as is.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                
                // Reads the element at the array's lower bound, since arrays arriving through COM
                // need not start at index 0.
                inputDescriptor = (InputDescriptor)((Array)(inputDescriptorArray)).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            // The analysis must have its statistic set and be run before o.Dialog can be cast to
            // BasTTestForIndependentSamples further down.
            Analysis o = (global::STATISTICA.Analysis)(pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.SA_Basic_Statistics_And_Tables, inputDescriptor));
            
            ((BasStartup)(o.Dialog)).Statistics = BasicStatisticsConstants.SA_TTest_IndependentSamples;
            // Moves the analysis on from the startup dialog to the t-test dialog whose properties
            // are set below.
            o.Run();

            // A non-empty value is raised as a COMException only after cleanup at the end of the
            // method.
            string sError = "";
            string sVarString = ""; // variable string holder

            // Dependents and the grouping variable are joined with a pipe; for strings "X" and "Y"
            // the result is "X|Y".
            if (this.Parameters.Specifications.FirstVariableString != null && this.Parameters.Specifications.SecondVariableString != null)
            {
                sVarString = string.Format("{0}|{1}",
                    this.Parameters.Specifications.FirstVariableString,
                    this.Parameters.Specifications.SecondVariableString);
            }

            // Only a null string on either side leaves this empty. Two empty strings still give
            // "|" and pass this check.
            if (sVarString == "")
            {
                sError = ErrorMessages.ERROR_TTEST_VARIABLESELECTION;
            }
            else
            {
                // Missing grouping codes are filled from the input descriptor, but only when
                // variables were selected and either code is empty.
                if (((IndependentTTestByGroups)this.Parameters.Specifications).VariablesSelected())
                {
                    var spec = ((T_TestSpecifications)this.Parameters.Specifications);

                    if (spec.CodeForGroup1 == "" || spec.CodeForGroup2 == "") // ERROR_NO_VALID_GROUPING_CODES
                    {
                        ((IndependentTTestByGroups)this.Parameters.Specifications).SetGroupingCodesFromInputDescriptorInfo();
                    }
                }

                // After Run, the analysis dialog is the t-test dialog, which receives every
                // setting below.
                BasTTestForIndependentSamples specs = (BasTTestForIndependentSamples)o.Dialog;
                specs.Variables = sVarString;
                // The codes are copied after the fill-in above, so a code that was missing reaches
                // the analysis.
                specs.CodeForGroup1 = ((IndependentTTestByGroups)this.Parameters.Specifications).CodeForGroup1;
                specs.CodeForGroup2 = ((IndependentTTestByGroups)this.Parameters.Specifications).CodeForGroup2;

                // Applies the node's case weights and then its selection conditions to the
                // analysis before any results are read.
                CaseWeight(o, DataMiner, pThisNode, inputDescriptor, this.Parameters.WeightVariable, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)this.Parameters.Specifications).UsePreviousVariableSelection);
                SelectionConditions(o, DataMiner, pThisNode, inputDescriptor, this.Parameters.SelectionConditions, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)this.Parameters.Specifications).UsePreviousVariableSelection);

                // Overwrites the stored flag with the analysis's actual weight state, so
                // everything below follows what the analysis will use.
                this.Parameters.Specifications.WtsSelected = o.CaseWeight.Enabled;

                if (Parameters.Specifications.WtsSelected)
                {
                    // Weighted moments are set only when weights are active. The two
                    // degrees-of-freedom flags are written as an exclusive pair.
                    specs.WeightedMoments = (this.Parameters.Specifications.WghtdMomnts) ? 1 : 0;

                    if (Parameters.Specifications.WghtdMomnts)
                    {
                        if (this.Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                        {
                            specs.DfEqualsWMinus1 = 1;
                            specs.DfEqualsNMinus1 = 0;
                        }
                        else
                        {
                            specs.DfEqualsNMinus1 = 1;
                            specs.DfEqualsWMinus1 = 0;
                        }
                    }
                }
                else
                {
                    // Without weights, case weighting is turned off on the analysis explicitly.
                    o.CaseWeight.Enabled = false;
                }

                // Exactly one deletion mode is set to 1: pairwise when chosen, casewise in every
                // other case.
                if (this.Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
                {
                    specs.PairwiseDeletionOfMD = 1;
                    specs.CasewiseDeletionOfMD = 0;
                }
                else
                {
                    specs.CasewiseDeletionOfMD = 1;
                    specs.PairwiseDeletionOfMD = 0;
                }

                // Booleans are passed to the analysis as 1 or 0 throughout.
                specs.DisplayLongVariableNames = ((IndependentTTestByGroups)this.Parameters.Specifications).DisplayLongVariableNames ? 1 : 0;

                // Separate variance estimates are set without weighted moments, or with weighted
                // moments and W-1 degrees of freedom. With N-1, the analysis keeps its own value.
                if (this.Parameters.Specifications.NotUsingWghtdMomnts)
                {
                    specs.TTestWithSeparateVarianceEstimates =
                        ((IndependentTTestByGroups)this.Parameters.Specifications).TTestWithSeparateVarianceEstimates ? 1 : 0;
                }
                else if (this.Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                {
                    specs.TTestWithSeparateVarianceEstimates =
                        ((IndependentTTestByGroups)this.Parameters.Specifications).TTestWithSeparateVarianceEstimates ? 1 : 0;
                }

                // is applicable for 2 variables
                if (((IndependentTTestByGroups)this.Parameters.Specifications).EnableMultivariateHotellingsTSquare)
                {
                    specs.MultivariateTest =
                        ((IndependentTTestByGroups)this.Parameters.Specifications).HotellingsTSquare ? 1 : 0;
                }

                // Levene's and Brown-Forsythe tests are set from the specifications on every run.
                specs.Levene =
                       this.Parameters.Specifications.LevenesTest ? 1 : 0;
                specs.BrownForsythe =
                        this.Parameters.Specifications.BrownForsytheTest ? 1 : 0;

                specs.ConfidenceIntervalForEstimates =
                        ((IndependentTTestByGroups)this.Parameters.Specifications).ConfidenceIntervalForEstimates ? 1 : 0;

                // A p-level within [0, 1] is used as given. Anything else falls back to 0.05, so
                // 1.5 becomes 0.05.
                if (this.Parameters.Specifications.PLevelForHighlighting >= 0 &&
                    this.Parameters.Specifications.PLevelForHighlighting <= 1)
                {
                    specs.PLevelForHighlighting = this.Parameters.Specifications.PLevelForHighlighting;
                }
                else
                {
                    specs.PLevelForHighlighting = 0.05;
                }

                // A confidence limit is sent only when intervals are requested.
                if (((IndependentTTestByGroups)this.Parameters.Specifications).ConfidenceIntervalForEstimates)
                {
                    // A limit within [0, 100] is kept; 120, for example, becomes 95.
                    if (((IndependentTTestByGroups)this.Parameters.Specifications).ConfidenceLimitForEstimates >= 0
                        && ((IndependentTTestByGroups)this.Parameters.Specifications).ConfidenceLimitForEstimates <= 100)
                    {
                        specs.ConfidenceLimitForEstimates =
                            ((IndependentTTestByGroups)this.Parameters.Specifications).ConfidenceLimitForEstimates;
                    }
                    else
                    {
                        specs.ConfidenceLimitForEstimates = 95;
                    }
                }

                // The equivalence test is configured only without weighted moments, and the user's
                // values travel with it.
                if (this.Parameters.Specifications.NotUsingWghtdMomnts)
                {
                    if (((IndependentTTestByGroups)this.Parameters.Specifications).EquivalenceTest)
                    {
                        specs.EquivalenceTest = 1;
                        specs.UserDefinedEquivalenceValues = ((IndependentTTestByGroups)this.Parameters.Specifications).UserDefinedEquivalenceValues;
                    }
                    else
                    {
                        specs.EquivalenceTest = 0;
                    }
                }

                // The summary is fetched when it is wanted as a result, as the downstream output,
                // or both.
                if (this.Parameters.Specifications.SummaryTTests ||
                    (this.Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests))
                {
                    StaDoc p = (StaDoc)specs.Summary;

                    // A summary output type makes the summary the node's downstream data.
                    if (this.Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
                    {
                        // create a document, fill it in with stuffedReference
                        ppOutputData = GenerateDownstreamDoc(p);
                    }


                    // The same summary document can also be added to the results when the summary
                    // option is ticked.
                    if (this.Parameters.Specifications.SummaryTTests)
                    {
                        pResultsDocs.Add(p);
                    }

                    // Drops the local reference; the document remains only where it was added
                    // above.
                    p = null;
                }


                // All plots below are produced only without weighted moments, and each ticked
                // option adds one document.
                if (this.Parameters.Specifications.NotUsingWghtdMomnts)
                {
                    if (((IndependentTTestByGroups)this.Parameters.Specifications).BoxWhiskerPlot)
                    {
                        StaDoc p = (StaDoc)specs.BoxWhiskerPlot;
                        pResultsDocs.Add(p);
                    }


                    if (((IndependentTTestByGroups)this.Parameters.Specifications).CategorizedNormalPlots)
                    {
                        StaDoc p = (StaDoc)specs.CategorizedNormalProbabilityPlot;
                        pResultsDocs.Add(p);
                    }

                    if (((IndependentTTestByGroups)this.Parameters.Specifications).CategorizedHalfNormalPlots)
                    {
                        StaDoc p = (StaDoc)specs.CategorizedHalfNormalProbabilityPlots;
                        pResultsDocs.Add(p);
                    }

                    if (((IndependentTTestByGroups)this.Parameters.Specifications).CategorizedDetrendedNormalPlots)
                    {
                        StaDoc p = (StaDoc)specs.CategorizedDetrendedNormalProbabilityPlots;
                        pResultsDocs.Add(p);
                    }
                    if (((IndependentTTestByGroups)this.Parameters.Specifications).CategorizedHistograms)
                    {
                        StaDoc p = (StaDoc)specs.CategorizedHistograms;
                        pResultsDocs.Add(p);
                    }

                    // ResultsVariables must be set from the third and fourth lists before the
                    // scatterplot is read, since the plot is built from those variables.
                    if (((IndependentTTestByGroups)this.Parameters.Specifications).CategorizedScatterplot)
                    {
                        specs.ResultsVariables = Funcs.VariablesStringFromKeysLists(VariablesStringToArray(this.Parameters.Specifications.ThirdVariableString),
                                                        VariablesStringToArray(this.Parameters.Specifications.FourthVariableString),
                                                        null, null);
                        StaDoc p = (StaDoc)specs.CategorizedScatterplot;
                        pResultsDocs.Add(p);
                    }
                }
            }

            // Keeps the analysis object reachable up to this point. The forced collection and
            // finalizer wait then clean up COM wrappers released during the run before the method
            // returns.
            System.GC.KeepAlive(o);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            // A variable selection error is raised only now, after cleanup, as a COMException with
            // E_FAIL so the host sees a failed call.
            if (sError != "")
            {
                throw new COMException(sError, ComExceptionCodes.E_FAIL);
            }
        }
    }
}
