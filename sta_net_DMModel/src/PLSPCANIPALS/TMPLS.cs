/*
 * Sets up and runs a multivariate analysis node in a data-mining workflow. The user picks five
 * variable lists and a dependent time code through host dialogs and edits the remaining options in
 * a WPF window. The settings are then pushed into a host analysis that runs in two stages. The
 * typed Parameters property holds the model shared by every step: the selection handlers write
 * into the specifications they receive, Edit replaces Parameters with the dialog's model, and
 * ExecuteModelBase reads it. Execution runs the analysis once, fills the startup dialog, runs it
 * again, and then configures the results object. Finally it collects the requested documents, at
 * most one downstream dataset and any generated PMML node.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using TMPLSModel = AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPLS;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    //------------------------------------------------------------------------
    // TMPLS implements the PLS-PCA with NIPALS extension to STADataMiner
    //------------------------------------------------------------------------
    [ComVisible(true)]
    [Guid("c9e2a237-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TMPLS : PLSPCANIPALSModelBase, IModelUnitTesting, IDMNode, ITMPLSModel
    { 
        #region "DLLs"
        /// <summary>
        /// ExecuteModelBase passes the running analysis boxed as an object, together with a fixed
        /// flag. It reads the component count back through the ref argument, starting from -1, and
        /// uses it to build the default component lists.
        /// </summary>
        [DllImport("sta_mspc.dll", EntryPoint = "GetNumberOfModels", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetNumberOfModels(ref object analysis, ref int outMaxNumberOfComponents, int flag);
        #endregion

        #region "Properties"

        /// <summary>
        /// Typed view over the base class's _Parameters. The getter uses 'as', so an object of any
        /// other type reads as null, and CheckDependentValues then reports the node as invalid.
        /// </summary>
        private TMPLSModel Parameters
        {
            get { return _Parameters as TMPLSModel; }
            set { _Parameters = value; }
        }

        #endregion

        #region "Implemented interface methods of STATISTICA IDataMinerNode"

        /// <summary>
        /// Returns the same identifier as the Guid attribute on the class, wrapped in braces, so
        /// the two values must be kept identical.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a237-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        #region "Methods implemented from the abstract ModelBase class"

        /// <summary>
        /// Creates a new instance of the Constructor parameters data container object.
        /// Each Model subclass will have its own implementation, in this case NewParameters will return an instance of TMPLSModel.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            // Each read builds a fresh default model; nothing is cached, so two reads never share
            // state.
            get { return new TMPLSModel(); }
        }

        /// <summary>
        /// Handles the variable-selection command for the node's first input and does nothing when
        /// there is no input. The dialog is reopened until the selection passes validation. A false
        /// return from VarSelDialog5 ends the loop without storing anything.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The model comes from the event arguments, not from Parameters, so the handler edits
            // whatever model the dialog is bound to; during Edit that is a copy.
            TMPLSModel pars = e.Parameters as TMPLSModel;
            bool isCrossTabulation = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadSheet;
                try
                {
                    // Failures while reading the structure are turned into null so that both paths
                    // reach the single error message below.
                    inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCrossTabulation);
                }
                catch (Exception)
                {
                    inputSpreadSheet = null;
                }

                if (inputSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Upper bound for the dependent and predictor lists in the dialog call.
                int numVariables = inputSpreadSheet.NumberOfVariables;

                // The current selections are boxed because the dialog takes them by ref. It starts
                // from these values and writes the edited lists back into the same variables, so a
                // reopened dialog shows the user's last choices.
                object pfirstvars = pars.Specifications.FirstVariableString;
                object psecondvars = pars.Specifications.SecondVariableString;
                object pthirdvars = pars.Specifications.ThirdVariableString;
                object pfourthvars = pars.Specifications.FourthVariableString;
                object pfifthvars = pars.Specifications.FifthVariableString;

                // The owner window is found from the sender's visual tree, and its native handle
                // is passed to the host dialog as the parent.
                var parent = FindParent<Window>(sender as FrameworkElement);
                var handle = new System.Windows.Interop.WindowInteropHelper(parent).Handle;

                // this is because if the validation above fails, we should show the dialog again.
                bool? dialogResult = true;
                do
                {
                    // Reset on each pass. Only the predictor-count check below, or any of the
                    // batch, time or dependent lists coming back null, sets it false and reopens
                    // the dialog.
                    dialogResult = true;//dialog box variable selection;
                    // Five groups of arguments, one per list: batch, time, dependent, categorical
                    // predictors and continuous predictors. Each group has a title resource, three
                    // numbers and the ref variable. The dependent group's first number is 1 for a
                    // classification analysis and 2 otherwise.
                    if (DataMinerHelper.VarSelDialog5(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESELECTION_FIRST_BATCHVARIABLE, 0, 1, 1, ref pfirstvars,
                        Resource.ID_VARIABLESELECTION_FIRST_TIMEVARIABLE, 0, 1, 1, ref psecondvars,
                        Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, pars.Specifications.IsClassificationAnalysis ? 1 : 2, 1, numVariables, ref pthirdvars,
                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, numVariables, ref pfourthvars,
                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numVariables, ref pfifthvars))
                    {
                        if (pthirdvars != null && pfirstvars != null && psecondvars != null)//if !=null dialog pressed OK)
                        {
                            // Counts are taken from the raw selection objects before they are
                            // stored as strings.
                            int numVarInOneVarCollection = NumberOfVariablesSpecifiedBy(pthirdvars);
                            int numCategoricalPred = NumberOfVariablesSpecifiedBy(pfourthvars);
                            int numContPred = NumberOfVariablesSpecifiedBy(pfifthvars);

                            // '&&' binds tighter than '||', and the first clause also implies a
                            // sum below 2, so the effective rule is at least two predictors in
                            // total. For example, 1 categorical plus 1 continuous passes, while 0
                            // plus 1 shows the error and reopens the dialog.
                            if (numCategoricalPred <= 0 && numContPred <= 0 || numCategoricalPred + numContPred < 2)
                            {
                                ShowErrorMessage(ErrorMessages.ERROR_ATLEAST_TWOPREDICTORNEEDED);
                                dialogResult = false;
                            }

                            // The selection is stored even when the predictor check failed, so the
                            // model holds the rejected lists while the dialog is shown again.
                            pars.Specifications.ResetDisplayOnVariableSelection();
                            pars.Specifications.FirstVariableString = pfirstvars as string;
                            pars.Specifications.SecondVariableString = psecondvars as string;
                            pars.Specifications.ThirdVariableString = pthirdvars as string;
                            pars.Specifications.FourthVariableString = pfourthvars as string;
                            pars.Specifications.FifthVariableString = pfifthvars as string;

                            // Default dependent time code: the first code of the first time
                            // variable in the list. For a time variable with codes 1, 2, 3 this
                            // stores "1".
                            pars.Specifications.SecondVarCode4ThirdVars = GetSecondVarCode4ThirdVarsDefault(VariablesStringToArray(pars.Specifications.SecondVariableString)[0]);

                            //The following generically assigns the common variable background (i.d. time code, gold standard) need to be assigned to the Parameters.
                            ResetCommonData(pars.Specifications, pars.Results);
                            // Runs after ResetCommonData, so the defaults are built from the
                            // variable strings written just above.
                            GenerateCommonDefaultData(pars.Specifications, pars.Results);
                        }
                        else dialogResult = false;
                    }
                }
                while (dialogResult == false);
            }

        }
        /// <summary>
        /// Returns the codes for the specified variable.
        /// </summary>
        /// <param name="ivno">The variable index.</param>
        /// <param name="bstrCodes">The codes being queried '*' or 'a,b,c'.</param>
        /// <returns></returns>
        private string[] GetCodes(int ivno, string bstrCodes)
        {
            // Asks the host for the codes of variable ivno on input 1. The reply is an untyped
            // object and is used only when its runtime base type is Array; any other reply yields
            // null.
            var result = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, ivno, bstrCodes);
            string[] resultArray = null;
            if (result != null && result.GetType().BaseType == typeof(Array))
            {
                // Converts each element of the host array to a string.
                resultArray = result.ConvertToArray<string>();
            }
            return resultArray;
        }
        /// <summary>
        /// Returns the codes for the specified variable.
        /// </summary>
        /// <param name="vname">The variable name.</param>
        /// <param name="bstrCodes">The codes being queried '*' or 'a,b,c'.</param>
        /// <returns></returns>
        public string[] GetCodes(string vname, string bstrcodes)
        {
            // A null or empty name or code pattern returns null before the input is queried.
            if (string.IsNullOrEmpty(vname) || string.IsNullOrEmpty(bstrcodes))
            {
                return null;
            }

            var inputSpreadsheet = GetInputSpreadsheet(1);

            // Resolves the single name against input 1. A missing array, an empty array, or an
            // index of zero or below is treated as not found and returns null.
            int[] vindex = VariableNamesToVariableIndexes(new string[] { vname }, inputSpreadsheet, false);
            if (vindex != null && vindex.Length > 0 && vindex[0] > 0)
            {
                return GetCodes(vindex[0], bstrcodes);
            }
            return null;
        }

        /// <summary>
        /// Returns the first code of the named variable, or an empty string when the host reply is
        /// not an array.
        /// </summary>
        private string GetSecondVarCode4ThirdVarsDefault(string parTimeVariable)
        {
            string firstCode = string.Empty;
            InputDescriptor inputData = null;
            bool isTabulation = false;

            // Reads the input through GetInputDatasetStructure, whose DataSource is what the name
            // lookup below needs.
            inputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isTabulation);

            int[] time_vindex = VariableNamesToVariableIndexes(new string[] { parTimeVariable },
                                                    inputData.DataSource, false);
            // The "*" pattern requests every code, so element 0 is the first code in the
            // variable's own order.
            var resultArray = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, time_vindex[0], "*");
            if (resultArray != null && resultArray.GetType().BaseType == typeof(Array))
            {
                firstCode = resultArray.ConvertToArray<string>()[0];
            }
            return firstCode;
        }

        /// <summary>
        /// Handles choosing the time code for dependents. It opens the host's code dialog for the
        /// time variables and stores the chosen code only if it resolves to codes of the first time
        /// variable. Errors are shown as messages and are never thrown back to the view.
        /// </summary>
        public void _Parameters_GetTimeCodeForDependents(object sender, EventArgs e)
        {
            // The specifications come from the event's model, so the chosen code lands in that
            // model, which is not necessarily Parameters.
            TMPLSModel parameters = (e as ViewModelEventArgs).Parameters as TMPLSModel;
            TMPLSSpecifications specs = parameters.Specifications;
            TMPLSResults results = parameters.Results;

            bool isRawData = false;

            try
            {
                InputDescriptor inputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isRawData);

                Window ownerWindow = null;
                ownerWindow = FindParent<Window>(sender as FrameworkElement);

                var handle = new System.Windows.Interop.WindowInteropHelper(ownerWindow).Handle;
                string parCurCodes = null;
                int[] retVars, arrRetFlags;

                // Check if the dependent variables have been selected.
                try
                {
                    // Converts the time-variable list to indexes and preselects the stored code.
                    // An empty list, or a conversion that throws, ends the handler with a message
                    // built from a resource text and the exception text.
                    retVars = VariablesStringToIntegerArray(specs.SecondVariableString);
                    parCurCodes = specs.SecondVarCode4ThirdVars;

                    if (retVars == null || retVars.Length == 0)
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
                catch (Exception validationException)
                {
                    var message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, validationException.Message);
                    ShowErrorMessage(ownerWindow, message);
                    return;
                }

                // One flag per selected variable.
                arrRetFlags = new int[retVars.Length];

                // Every flag is set to 1 before the same array is passed twice to the dialog.
                SupportFunctions.Populate<int>(arrRetFlags, 1);//init Select on Short=1

                //CodesSelectionDialog
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)handle, Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, retVars, arrRetFlags, arrRetFlags, int.MinValue, int.MaxValue, ref parCurCodes))
                {
                    //ok
                    //validate if the codes selected belong to the variable list.

                    var c = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, retVars[0], parCurCodes);
                    // The returned code string is expanded against the first time variable. It is
                    // stored only when that yields an array, so a cancelled dialog or codes that
                    // do not resolve leave SecondVarCode4ThirdVars unchanged.
                    if (c != null && c.GetType().BaseType == typeof(Array))
                    {
                        specs.SecondVarCode4ThirdVars = parCurCodes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler, including the structure read and the window lookup,
                // ends up here as a message.
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// True when Parameters exists and either the data is raw or the dependent time code
        /// appears in TimeCodeArray. For example, with codes {"1","2","3"}, "2" passes and "5"
        /// fails. Raw data skips the check entirely, and a null Parameters is always false.
        /// </summary>
        private bool CheckDependentValues()
        {
            bool dependentValid = true;
            if (Parameters != null)
            {
                TMPLSSpecifications spec = Parameters.Specifications;
                // The comparison is exact string equality, so case or spacing differences make the
                // code fail the check.
                if (!spec.IsRawData)
                    dependentValid = spec.TimeCodeArray.Any(x => x == spec.SecondVarCode4ThirdVars);
            }
            else
            {
                dependentValid = false;
            }
            return dependentValid;
        }

        #region "Edit"

        /// <summary>
        /// This methods gets called when the model node is double clicked
        /// we create a WPF window here, with parameters that the analysis
        /// model will need to run.
        /// </summary>
        /// <param name="bChangesMade"></param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // The outputs are set before the try block so they carry definite values even when an
            // exception is caught below.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                // The default model is used when CheckVars fails, so the window opens blank
                // instead of with names that no longer resolve against the input.
                TMPLSModel m = new TMPLSModel();


                if (CheckVars())
                {
                    // The window edits a copy, so cancelling leaves Parameters untouched; only OK
                    // replaces it.
                    m = Parameters.CreateCopy() as TMPLSModel;
                }


                TMPLSSpecifications spec = m.Specifications;
                TMPLSResults res = m.Results;

                // Wires the copy that becomes the window's DataContext to this node.
                m.WireCommands(this);

                //viewmodel's props to be disabled
                res.CPP = false;
                res.SVB = false;




                // The loop repeats only when OK was pressed but the dependent time code failed
                // validation; Cancel always ends it.
                bool isvalid = true;
                do
                {
                    isvalid = true;
                    // create the WPF form, stuff the container into it and display it to the user.
                    View.TMPLS sfVen = new View.TMPLS();
                    // A new window is created on each pass, but it is bound to the same model, so
                    // the user's entries survive the reopen.
                    sfVen.DataContext = m;

                    bool? result = sfVen.ShowDialog(HWNDParent, this);
                    // if the user clicks OK on the form we fall in here to read the data and store it
                    //mark changes and display outputs.
                    if (result.HasValue && result.Value)
                    {
                        // Parameters is replaced before validation because CheckDependentValues
                        // reads Parameters. A selection that fails stays stored while the window
                        // reopens, and also if the user then cancels.
                        Parameters = sfVen.DataContext as TMPLSModel;

                        //store data
                        bChangesMade = true;
                        bOutputDatasetChanged = true;

                        // A failed check keeps bChangesMade true while forcing the window to show
                        // again.
                        if (!(CheckDependentValues()))
                        {
                            ShowErrorMessage(ErrorMessages.ERROR_TMPLS_DEPENDENT_VALUES_ERROR);
                            isvalid = false;
                        }
                    }
                    else
                        bOutputDatasetChanged = false;
                } while (!isvalid);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves each of the five variable lists against the first input. Validity is judged
        /// only by whether any lookup throws; the returned indexes are not inspected. Both Edit and
        /// ExecuteModelBase use this to decide between stored and default settings.
        /// </summary>
        private bool CheckVars()
        {
            bool valid = true;
            TMPLSSpecifications specs = Parameters.Specifications;
            bool isRawData = false;
            try
            {
                InputSpreadsheet inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isRawData);
                // A missing structure is raised as a COMException so it reaches the same catch and
                // yields false.
                if (inputSpreadSheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                var dd = VariableNamesToVariableIndexes(VariablesStringToArray(specs.FirstVariableString), inputSpreadSheet, false);

                dd = VariableNamesToVariableIndexes(VariablesStringToArray(specs.SecondVariableString), inputSpreadSheet, false);

                dd = VariableNamesToVariableIndexes(VariablesStringToArray(specs.ThirdVariableString), inputSpreadSheet, false);

                dd = VariableNamesToVariableIndexes(VariablesStringToArray(specs.FourthVariableString), inputSpreadSheet, false);

                dd = VariableNamesToVariableIndexes(VariablesStringToArray(specs.FifthVariableString), inputSpreadSheet, false);
            }
            catch
            {
                valid = false;
            }
            return valid;
        }

        #endregion

        /// <summary>
        /// Actually runs the TMPLS analysis. It formats the parameters the way that the model
        /// expects then invokes its run() method.
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The analysis object is kept reachable until GC.KeepAlive below.
            Analysis analysis;

            ppOutputData = null;

            // Expect an array containing 1 input descriptor
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // Input that is not an array returns with no output and no message.
                ppOutputData = null;
                return;
            }
            // A dependent time code missing from the time codes shows an error and returns without
            // throwing, so no documents are produced.
            if (!CheckDependentValues())
            {
                ShowErrorMessage(ErrorMessages.ERROR_TMPLS_DEPENDENT_VALUES_ERROR);
                return;
            }

            // Get an input descriptor for use below
            InputDescriptor pInputDescriptor = null;
            // Only an array with exactly one element supplies a descriptor. GetLowerBound is used
            // because arrays from COM may not start at 0; any other length leaves the descriptor
            // null.
            if ((inputDescriptorArray as Array).Length == 1)
                pInputDescriptor = (inputDescriptorArray as Array).GetValue((inputDescriptorArray as Array).GetLowerBound(0)) as InputDescriptor;

            // When the stored names do not resolve, Parameters is reset to defaults, and the
            // length check below then rejects the empty variable string.
            if (!CheckVars())
            {
                Parameters = new TMPLSModel();
            }

            try
            {
                // Creates the analysis on the input, sets its startup type and runs it once. The
                // code after this first Run expects analysis.Dialog to be a TMPLSStartup.
                analysis = pThisNode.Application.Analysis(AnalysisIdentifier.STAMSPCA_Analysis, pInputDescriptor);

                (analysis.Dialog as STAMSPC.MSPCStartup).TypeOfAnalysis = STAMSPC.MSPCTypeOfAnalysis.MSPC_PMP;

                //Perform the first run.
                analysis.Run();

                // Variable lists are joined in dialog order (batch, time, dependent, categorical,
                // continuous) with " | " between them. Null lists format as empty text.
                TMPLSSpecifications specs = Parameters.Specifications;
                string varStr = string.Format("{0} | {1} | {2} | {3} | {4}", specs.FirstVariableString, specs.SecondVariableString,
                    specs.ThirdVariableString, specs.FourthVariableString, specs.FifthVariableString);
                // The separators alone are 12 characters. With every list empty the string is " |
                // |  |  | " of length 12, so execution throws VARIABLES_NOT_SELECTED; any single
                // selected name makes it longer.
                if (varStr.Length > 12)
                {
                    // Continues when the input carries categorical dependents or a dependent list
                    // is stored; otherwise it throws ERROR_NODEPVAR_SELECTED.
                    if (pInputDescriptor.CategoricalDependentVariablesString.Length > 0 || specs.ThirdVariableString != null) //the first time may not execute successfully with CategoricalDependentVariablesString
                    {

                        // The node's case-selection condition is copied only when enabled. The
                        // include list and expression are copied only when not selecting all
                        // cases, while the exclude settings are always copied.
                        ViewModel.SelectionCondition model_SelectionCondition = Parameters.SelectionCondition;
                        if (model_SelectionCondition != null && model_SelectionCondition.Enabled)
                        {
                            global::STATISTICA.SelectionCondition dm_SelectionCondition = analysis.SelectionCondition;
                            if (dm_SelectionCondition != null)
                            {
                                dm_SelectionCondition.Enabled = true;
                                if (!model_SelectionCondition.SelectAll)
                                {
                                    dm_SelectionCondition.IncludeList = model_SelectionCondition.IncludeList;
                                    dm_SelectionCondition.IncludeExpression = model_SelectionCondition.IncludeExpression;
                                }
                                dm_SelectionCondition.ExcludeList = model_SelectionCondition.ExcludeList;
                                dm_SelectionCondition.ExcludeExpression = model_SelectionCondition.ExcludeExpression;
                            }
                        }


                        // Startup flags take -1 as the COM true value.
                        STAMSPC.TMPLSStartup startup = analysis.Dialog as STAMSPC.TMPLSStartup;
                        //Select the model variables.
                        startup.set_Variables(varStr);

                        // Response codes are sent only for a categorical response with an explicit
                        // code list; "*" or empty sends nothing.
                        if (specs.CategoricalResponse)
                        {
                            startup.CategoricalResponse = -1;
                            //If specs.ResponseCode is a variable selection, pass it to Response code.
                            if (!string.IsNullOrEmpty(specs.ThirdVariableCode) && specs.ThirdVariableCode != "*")
                                startup.set_ResponseCodes(specs.ThirdVariableCode);
                        }

                        // Code lists are sent only when their variable list is non-empty and the
                        // code is an explicit list. The same "*" and empty rule applies to batch,
                        // time and factor codes.
                        if (specs.FirstVariablesCount > 0 && !string.IsNullOrEmpty(specs.FirstVariableCode) && specs.FirstVariableCode != "*")
                            startup.set_BatchCodes(specs.FirstVariableCode);

                        // Time codes are sent only for non-raw data.
                        if (specs.SecondVariablesCount > 0 && !string.IsNullOrEmpty(specs.SecondVariableCode) && specs.SecondVariableCode != "*")
                            if (!specs.IsRawData)
                                startup.set_TimeCodes(specs.SecondVariableCode);

                        if (specs.FourthVariablesCount > 0 && !string.IsNullOrEmpty(specs.FourthVariableCode) && specs.FourthVariableCode != "*")
                            startup.set_FactorCodes(specs.FourthVariableCode);


                        // Non-raw data sends the single dependent time code chosen in the code
                        // dialog. Raw data instead sends the interval count and the dependent time
                        // codes as text.
                        if (!specs.IsRawData)
                        {
                            startup.set_TimeCodeForDependents(specs.SecondVarCode4ThirdVars);
                        }
                        else
                        {
                            startup.IsRawData = 1;
                            startup.NumberOfTimeIntervals = specs.NumberOfTimeIntervals;
                            startup.set_TimeCodeForDependents(specs.TimeCodeDependentVariables.ToString());//csv string, if empty will pick as one block
                        }


                        startup.MaxIterations = specs.MaxIterations;
                        startup.EpsilonOfConvergence = specs.EpsilonOfConvergence;


                        // Only one way of choosing the number of components is sent, in priority
                        // order: cross-validation, then a fixed count, then an eigenvalue limit.
                        // If none is set, nothing is sent.
                        if (specs.AutoFitByCrossValidation) startup.AutoFitByCrossValidation = -1;
                        else if (specs.FixedNumberOfComponents)
                        {
                            startup.FixedNumberOfComponents = -1;
                            startup.NumberOfComponents = specs.NumberOfComponents;
                        }
                        else if (specs.MinEigenvalueLimit)
                        {
                            startup.MinEigenvalueLimit = -1;
                            startup.EigenvalueLimit = specs.EigenvalueLimit;
                        }


                        // The fold count and random seed are sent only for V-fold
                        // cross-validation.
                        if (specs.VFoldCrossValidation)
                        {
                            startup.VFoldCrossValidation = -1;
                            startup.NumberOfCrossValidationFolds = specs.NumberOfCrossValidationFolds;
                            startup.RandomSeedOfCrossValidation = specs.RandomSeedOfCrossValidation;
                        }
                        else if (specs.CrossValidationOff)
                        {
                            startup.CrossValidationOff = -1;
                        }

                        // At most one scaling option is sent: no scaling takes priority over unit
                        // standard deviations.
                        if (specs.DoNotScaleVariables)
                            startup.DoNotScaleVariables = -1;
                        else if (specs.UnitStandardDeviations)
                            startup.UnitStandardDeviations = -1;

                        startup.MinPercentageOfValidCases = specs.MinPercentageOfValidCases;
                        startup.MinPercentageOfValidVars = specs.MinPercentageOfValidVars;


                        // The memory limit value is sent only when the limit is switched on.
                        if (specs.ApplyMemoryLimit)
                        {
                            startup.ApplyMemoryLimit = -1;
                            startup.MemoryLimitInMB = specs.MemoryLimitInMB;
                        }

                        //Perform the second run.
                        analysis.Run();

                        // Results are processed only when the second run produced a results
                        // dialog. Otherwise no documents are added and no error is raised from
                        // this block.
                        if (analysis.Dialog is STAMSPC.TMPLSResults)
                        {
                            STAMSPC.TMPLSResults results = analysis.Dialog as STAMSPC.TMPLSResults;
                            TMPLSResults result = Parameters.Results;

                            // Most outputs require at least one fitted component. Y residuals, Y
                            // statistics, Y scaled data and PMML are handled after this block.
                            if (results.FittedNumberOfComponents > 0)
                            {
                                // Results flags here use 1 and 0, except the score options, which
                                // use -1.
                                if (result.DisplayTextLabels)
                                    results.DisplayTextLabels = 1;
                                else
                                    results.DisplayTextLabels = 0;

                                results.TSquareControlLimit = result.TSquareControlLimit;

                                if (result.TSquareWarning)
                                {
                                    results.TSquareWarning = 1;
                                    results.TSquareWarningLimit = result.TSquareWarningLimit;
                                }

                                // Only switches sorting off; nothing is sent when sorting is
                                // wanted.
                                if (!result.SortVariablesByImportance)
                                {
                                    results.SortVariablesByImportance = 0;
                                }

                                // Each document is added only when its flag is set, and the order
                                // of the Add calls fixes the order in pResultsDocs.
                                if (result.Summary)
                                    pResultsDocs.Add(results.Summary);

                                if (result.SummaryView)
                                    pResultsDocs.Add(results.SummaryView);

                                if (result.SpreadsheetOfImportanceOfPredictors)
                                    pResultsDocs.Add(results.SpreadsheetOfImportanceOfPredictors);

                                if (result.GraphOfImportanceOfPredictors)
                                    pResultsDocs.Add(results.GraphOfImportanceOfPredictors);

                                if (result.TSquareChart)
                                    pResultsDocs.Add(results.TSquareChart);

                                if (result.TSquareSpreadsheet)
                                    pResultsDocs.Add(results.TSquareSpreadsheet);

                                if (result.SPEQChart)
                                    pResultsDocs.Add(results.SPEQChart);

                                if (result.SPEQSpreadsheet)
                                    pResultsDocs.Add(results.SPEQSpreadsheet);

                                // The standard-deviation score limit takes priority over the
                                // probability-based one, and only one is sent.
                                if (result.ComputeScoreLimitFromStdDev)
                                    results.ComputeScoreLimitFromStdDev = -1;
                                else if (result.ComputeScoreLimitFromP)
                                    results.ComputeScoreLimitFromP = -1;

                                results.ScoreControlLimit = result.ScoreControlLimit;

                                if (result.ScoreWarning)
                                {
                                    results.ScoreWarning = -1;
                                    results.ScoreWarningLimit = result.ScoreWarningLimit;
                                }

                                // Each component list goes to X or to Y; X wins when both flags
                                // are set.
                                if (result.SelectFirstListForX)
                                    results.SelectFirstListForX = 1;
                                else if (result.SelectFirstListForY)
                                    results.SelectFirstListForY = 1;

                                if (result.SelectSecondListForX)
                                    results.SelectSecondListForX = 1;
                                else if (result.SelectSecondListForY)
                                    results.SelectSecondListForY = 1;

                                // With no stored component lists, the model count is fetched from
                                // the native call and the lists are built from it; nothing is sent
                                // to the results for this run. For example, 3 models select
                                // indexes 0 and 1, while 1 model selects 0 and -1.
                                if ((result.FirstListOfComponents == null || result.FirstListOfComponents.Count == 0) &&
                                    (result.SecondListOfComponents == null || result.SecondListOfComponents.Count == 0))
                                {
                                    object obj = analysis;
                                    int outMaxNumberOfComponents = -1;
                                    GetNumberOfModels(ref obj, ref outMaxNumberOfComponents, 5);

                                    // Written back into Parameters.Results, so the lists and
                                    // selections persist in the node for later edits.
                                    result.NumberOfModels = outMaxNumberOfComponents;

                                    result.PopulateComponentLists();

                                    result.SelectedFirstListOfComponentsIndex = 0;
                                    if (result.NumberOfModels > 1)
                                        result.SelectedSecondListOfComponentsIndex = 1;
                                    else
                                        result.SelectedSecondListOfComponentsIndex = -1;
                                }
                                else
                                {
                                    // Stored selections are sent only when non-empty.
                                    if (!string.IsNullOrEmpty(result.SelectedFirstListOfComponents))
                                        results.set_SelectedFirstListOfComponents(result.SelectedFirstListOfComponents);
                                    if (!string.IsNullOrEmpty(result.SelectedSecondListOfComponents))
                                        results.set_SelectedSecondListOfComponents(result.SelectedSecondListOfComponents);
                                }

                                results.ContributionBatch = result.ContributionBatch;

                                // Time codes are validated before TimeCodeArray is indexed on the
                                // next line; a failure throws with its own message.
                                if (!ValidateTimeCodes(pInputDescriptor.DataSource, specs))
                                    throw new Exception(ErrorMessages.ERR_PLSPCANIPALS_TIMECODELISTVALIDATIONMSG);

                                // Picks the time code by the stored index. For example, index 2 of
                                // {"1","2","3"} sends "3".
                                results.set_SelectedTimeCode(specs.TimeCodeArray[result.SelectedTimeCodeIndex]);

                                if (results.FittedNumberOfComponents > 0)
                                {
                                    // Scatterplots need at least two fitted components.
                                    if (results.FittedNumberOfComponents > 1)
                                    {
                                        if (result.ScatterplotsOfScores)
                                            pResultsDocs.Add(results.ScatterplotsOfScores);

                                        if (result.ScoreScatterSpreadsheet)
                                            pResultsDocs.Add(results.ScoreScatterSpreadsheet);

                                        if (result.ScatterplotsOfLoadings)
                                            pResultsDocs.Add(results.ScatterplotsOfLoadings);
                                    }

                                    if (result.ContributionPlot)
                                        pResultsDocs.Add(results.ContributionPlot);

                                    if (result.ContributionSpreadsheet)
                                        pResultsDocs.Add(results.ContributionSpreadsheet);
                                }

                                if (result.LineplotsOfLoadings)
                                    pResultsDocs.Add(results.LineplotsOfLoadings);

                                if (result.LineplotsOfScores)
                                    pResultsDocs.Add(results.LineplotsOfScores);
                                if (result.ScoreControlSpreadsheet)
                                    pResultsDocs.Add(results.ScoreControlSpreadsheet);
                                if (result.UseOriginalScale)
                                    results.UseOriginalScale = -1;

                                // Fetched when it is either shown or chosen as the downstream
                                // dataset. Because OutputDocumentType holds one value and each
                                // block tests a different value, at most one of the four residual
                                // and prediction blocks sets ppOutputData.
                                if (result.XPredictions || Parameters.OutputDocumentType == TMPLSOutDocTypes.XPredictions)
                                {
                                    object o_XPredictions = results.XPredictions;

                                    if (Parameters.OutputDocumentType == TMPLSOutDocTypes.XPredictions)
                                        ppOutputData = ModelBase.GenerateDownstreamDoc(o_XPredictions);

                                    if (result.XPredictions)
                                        pResultsDocs.Add(o_XPredictions);

                                    // Drops the local reference to the host document once it has
                                    // been handed on.
                                    o_XPredictions = null;
                                }

                                if (result.XResiduals || Parameters.OutputDocumentType == TMPLSOutDocTypes.XResiduals)
                                {
                                    object o_XResiduals = results.XResiduals;

                                    if (Parameters.OutputDocumentType == TMPLSOutDocTypes.XResiduals)
                                        ppOutputData = ModelBase.GenerateDownstreamDoc(o_XResiduals);

                                    if (result.XResiduals)
                                        pResultsDocs.Add(o_XResiduals);

                                    o_XResiduals = null;
                                }
                                if (result.YPredictions || Parameters.OutputDocumentType == TMPLSOutDocTypes.YPredictions)
                                {
                                    object o_YPredictions = results.YPredictions;

                                    if (Parameters.OutputDocumentType == TMPLSOutDocTypes.YPredictions)
                                        ppOutputData = ModelBase.GenerateDownstreamDoc(o_YPredictions);

                                    if (result.YPredictions)
                                        pResultsDocs.Add(o_YPredictions);

                                    o_YPredictions = null;
                                }
                                if (result.XDescriptiveStatistics)
                                    pResultsDocs.Add(results.XDescriptiveStatistics);

                                if (result.XScaledData)
                                    pResultsDocs.Add(results.XScaledData);

                                if (result.XScoreSpreadsheet)
                                    pResultsDocs.Add(results.XScoreSpreadsheet);

                                if (result.YScoreSpreadsheet)
                                    pResultsDocs.Add(results.YScoreSpreadsheet);

                                if (result.Coefficients)
                                    pResultsDocs.Add(results.Coefficients);

                                if (result.XWeightSpreadsheet)
                                    pResultsDocs.Add(results.XWeightSpreadsheet);

                                if (result.TrajectoryLimitsAsRegions)
                                    results.TrajectoryLimitsAsRegions = 1;

                                // The trajectory constants must both be non-negative and the
                                // control constant must be at least the warning constant. For
                                // example, 3 and 2 pass, while 2 and 3 throw.
                                if (result.ConstantForTrajectoryControlLimits < 0)
                                    throw new COMException((ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_CONTROL_LIMIT));

                                if (result.ConstantForTrajectoryWarningLimits < 0)
                                    throw new COMException((ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_WARNING_LIMIT));

                                if (result.ConstantForTrajectoryControlLimits < result.ConstantForTrajectoryWarningLimits)
                                    throw new COMException((ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_LIMITS_VALIDATION));

                                results.ConstantForTrajectoryControlLimits = result.ConstantForTrajectoryControlLimits;

                                if (result.AddTrajectoryWarningLimits)
                                {
                                    results.AddTrajectoryWarningLimits = 1;
                                    results.ConstantForTrajectoryWarningLimits = result.ConstantForTrajectoryWarningLimits;
                                }

                                // The trajectory variable is taken by index from the
                                // continuous-predictor list, and only when that list is non-empty.
                                if (specs.FifthVariablesCount > 0)
                                    results.set_TrajectoryVariable(VariablesStringToArray(specs.FifthVariableString)[result.TrajectoryVariableIndex]);

                                // Batches are sent, and the trajectory plot added, only when some
                                // batches are selected; the trajectory spreadsheet below does not
                                // depend on this.
                                if (result.SelectedBatchesForTrajectoryPlotArray != null && result.SelectedBatchesForTrajectoryPlotArray.Length > 0)
                                {
                                    results.set_SelectedBatchesForTrajectoryPlot(result.SelectedBatchesForTrajectoryPlotArray.ArrayToObjectArray<string>());

                                    if (result.VariableTrajectoryPlot)
                                        pResultsDocs.Add(results.VariableTrajectoryPlot);

                                }

                                if (result.VariableTrajectorySpreadsheet)
                                    pResultsDocs.Add(results.VariableTrajectorySpreadsheet);

                                if (result.LoadingSpreadsheet)
                                    pResultsDocs.Add(results.LoadingSpreadsheet);

                                if (result.YLoadingSpreadsheet)
                                    pResultsDocs.Add(results.YLoadingSpreadsheet);

                                if (result.Eigenvalues)
                                    pResultsDocs.Add(results.Eigenvalues);

                                if (result.DToModelSpreadsheetX)
                                    pResultsDocs.Add(results.DToModelSpreadsheetX);

                                if (result.DToModelSpreadsheetY)
                                    pResultsDocs.Add(results.DToModelSpreadsheetY);

                                if (result.LineplotsOfDToModelX)
                                    pResultsDocs.Add(results.LineplotsOfDToModelX);

                                if (result.LineplotsOfDToModelY)
                                    pResultsDocs.Add(results.LineplotsOfDToModelY);

                                if (result.BarChartOfDToModelX)
                                    pResultsDocs.Add(results.BarChartOfDToModelX);

                                if (result.BarChartOfDToModelY)
                                    pResultsDocs.Add(results.BarChartOfDToModelY);

                                results.NumberOfEigenvaluesToPlot = result.NumberOfEigenvaluesToPlot;

                                if (result.ScreePlotOfEigenvalues)
                                    pResultsDocs.Add(results.ScreePlotOfEigenvalues);
                            }

                            // Outside the fitted-components block, so Y residuals can be shown or
                            // sent downstream even when no component was fitted.
                            if (result.YResiduals || Parameters.OutputDocumentType == TMPLSOutDocTypes.YResiduals)
                            {
                                object o_YResiduals = results.YResiduals;
                                if (Parameters.OutputDocumentType == TMPLSOutDocTypes.YResiduals)
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(o_YResiduals);

                                if (result.YResiduals)
                                    pResultsDocs.Add(o_YResiduals);

                                o_YResiduals = null;
                            }

                            if (result.YDescriptiveStatistics)
                                pResultsDocs.Add(results.YDescriptiveStatistics);

                            if (result.YScaledData)
                                pResultsDocs.Add(results.YScaledData);

                            // Add in the generated PMML documents
                            StaDocuments ppPMMLDocs = null;
                            // A failure reading the PMML collection is treated as having no PMML.
                            try
                            {
                                ppPMMLDocs = results.CodeGeneratorPMML as StaDocuments;
                            }
                            catch
                            {
                                ppPMMLDocs = null;
                            }
                            if (ppPMMLDocs != null && ppPMMLDocs.Count > 0)
                            {
                                // The PMML documents are shown only on request, but a deployment
                                // node is created whenever PMML exists. It is built from the full
                                // text of item 1 of the collection.
                                if (result.PMML)
                                    pResultsDocs.Add(results.CodeGeneratorPMML);

                                // It is our jobs to create one or more PMML nodes on the doc flow
                                Report pmmlReportDocument = ppPMMLDocs[1] as Report;
                                // SelectAll comes before reading SelectionText so that the whole
                                // report text is captured.
                                pmmlReportDocument.SelectAll();
                                object pmmlReportSelectedContent = pmmlReportDocument.SelectionText;
                                DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref pmmlReportSelectedContent, DataMinerModelBase.MSPCDeploymentNodeIdentifier);
                            }
                            // Producing neither a document nor a downstream dataset is an error.
                            if (pResultsDocs.Count == 0 && ppOutputData == null)
                            {
                                throw new Exception(ErrorMessages.WARNING_PPN_NORESULTS);
                            }

                            // Output produced with zero fitted components only raises a warning.
                            if ((pResultsDocs.Count > 0 || ppOutputData != null) && results.FittedNumberOfComponents == 0)
                            {
                                ShowWarningMessage(ErrorMessages.WANRING_PPN_NARESULTS);
                            }
                        }
                        // Keeps the analysis reachable until all results have been read, so its
                        // COM wrapper cannot be finalized earlier.
                        GC.KeepAlive(analysis);
                    }
                    else
                    {
                        throw new Exception(ErrorMessages.ERROR_NODEPVAR_SELECTED);
                    }
                }
                else
                    throw new Exception(ErrorMessages.VARIABLES_NOT_SELECTED);
            }
            catch (Exception e1)
            {
                // Every failure in the run is rethrown to the caller.
                throw e1;
            }
            finally
            {
                // Runs on every exit from the try, including failures, to force collection and
                // finalization so released COM wrappers are cleaned up after each run.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Specifies where this node is placed on the Model tab of the Document flow partition.
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        #endregion
    }
}
