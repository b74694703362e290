/*
 * Configures and runs an unbalanced three-way PCA, over batch, time and measured variables, as a
 * data-miner node that drives the host's MSPC analysis through COM. event_SelectVariables runs the
 * variable-selection dialog, checks the group counts and writes the chosen variable strings into
 * the specifications. Edit shows the node's WPF dialog on a copy of the parameters and commits the
 * copy only on OK. ExecuteModelBase pushes the specifications into the analysis, runs it, pushes
 * the result options, and collects the chosen documents into pResultsDocs, plus an optional
 * downstream document and a PMML deployment node. Edit and ExecuteModelBase both call CheckVars
 * first, and all of these methods share the node's parameters through the Parameters property.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    // Unbalanced Three-Way PCA
    [ComVisible(true)]
    [Guid("c9e2a245-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TMPCA : AlreRen.DataMinerNodes.Model.PLSPCANIPALS.PLSPCANIPALSModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Native stdcall entry point that takes the analysis object by reference and writes a
        /// component count into outMaxNumberOfComponents. It is called once below, with flag 4,
        /// after the second Run, and only when the node has no component lists yet.
        /// </summary>
        [DllImport("sta_mspc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetNumberOfModels(ref Object analysis, ref Int32 outMaxNumberOfComponents, Int32 flag);

        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter uses an "as" cast, so it
        /// yields null if the stored object is some other view-model type, and any member access
        /// through it then throws NullReferenceException.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA Parameters
        {
            get { return (_Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA); }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns the same GUID as the class's Guid attribute, in braced registry form. If one of
        /// them changes and the other does not, they stop matching.
        /// </summary>
        public string CLSID
        {
            get { return ("{c9e2a245-3d45-11d4-9ff4-00c04fa0d540}"); }
        }

        /// <summary>
        /// Builds a new default view-model on each read, so callers never share an instance through
        /// this property.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return (new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA()); }
        }

        // Method to select the variables from the CheckBox
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // Works on the view-model carried by the event arguments, not on the node's Parameters
            // property, so the selection is written to whichever object raised the event.
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA parameters = (e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA);
            bool dataIsFromMemory = false;
            global::STATISTICA.InputSpreadsheet inputSpreadsheet;
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCASpecifications specifications = parameters.Specifications;
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCAResults results = parameters.Results;
            // With no input data source connected, the method returns without showing a dialog or
            // a message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // A failure to read the input structure is treated the same as a null result: both
                // show one error and abandon the selection.
                try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dataIsFromMemory); }
                catch (Exception) { inputSpreadsheet = null; }
                if (inputSpreadsheet == null) { ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure); return; }
                Int32 maxVarsCount = inputSpreadsheet.NumberOfVariables;
                // The current stored selections seed the dialog. They are passed by ref, so each
                // pass of the loop below starts from the previous pass's choices.
                object batchVariablesSelected = specifications.FirstVariableString;
                object timeVariablesSelected = specifications.SecondVariableString;
                object factorVariablesSelected = specifications.FourthVariableString;
                object measureVariablesSelected = specifications.FifthVariableString;
                string firstCategoricalVariableDisplayName = null;
                string firstContinuousVariableDisplayName = null;
                // In unstacked mode the third and fourth groups may take up to every variable in
                // the spreadsheet. In stacked mode each is capped at one variable.
                Int32 measureGroupMaxVarCount = maxVarsCount;
                // Only the labels and the cap of the third and fourth groups depend on
                // StackedData. The batch and time groups are set up the same way in both modes.
                if (!specifications.StackedData)
                {
                    firstCategoricalVariableDisplayName = Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR;
                    firstContinuousVariableDisplayName = Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR;

                }
                else
                {
                    firstCategoricalVariableDisplayName = Resource.ID_PROCESSVARIABLE;
                    firstContinuousVariableDisplayName = Resource.ID_MEASUREMENTVARIABLE;
                    measureGroupMaxVarCount = 1;
                }
                // Parent handle for the modal selection dialog, taken from the WPF window that
                // contains the sender.
                Int32 ParentHWND = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle.ToInt32();
                Int32 fourthSelectedCount = 0;
                Int32 fifthSelectedCount = 0;
                bool varSelectionReady;
                // Repeats the dialog until the selection passes validation or the user cancels. On
                // a failed check the error is shown and the dialog reopens with the rejected
                // choices still filled in.
                do
                {
                    varSelectionReady = true;
                    const Int32 minVarCount = 0;
                    // The third group's third numeric argument is 1 only when
                    // measureGroupMaxVarCount is 1. That happens in stacked mode, or in unstacked
                    // mode when the spreadsheet has a single variable (maxVarsCount 1); otherwise
                    // it is 0.
                    if (DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, ParentHWND, FLAGFOR_VARIABLE_DIALOG, false,
                        null, Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESELECTION_FIRST_BATCHVARIABLE, minVarCount, 1, 1,
                        ref batchVariablesSelected,
                        Resource.ID_VARIABLESELECTION_FIRST_TIMEVARIABLE, minVarCount, 1, 1,
                        ref timeVariablesSelected,
                        firstCategoricalVariableDisplayName, 1, (measureGroupMaxVarCount == 1) ? 1 : 0, measureGroupMaxVarCount,
                        ref factorVariablesSelected,
                        firstContinuousVariableDisplayName, 2, minVarCount, measureGroupMaxVarCount,
                        ref measureVariablesSelected))
                    {
                        // If the batch or time selection comes back null, nothing is validated or
                        // saved. varSelectionReady stays true, so the loop ends and the dialog
                        // result is dropped.
                        if (batchVariablesSelected != null && timeVariablesSelected != null)
                        {
                            // The counters are declared outside the loop, so a group that returns
                            // null keeps the count from the previous pass, which is zero on the
                            // first pass.
                            if (factorVariablesSelected != null) { fourthSelectedCount = NumberOfVariablesSpecifiedBy(factorVariablesSelected); }
                            if (measureVariablesSelected != null) { fifthSelectedCount = NumberOfVariablesSpecifiedBy(measureVariablesSelected); }
                            if (!specifications.StackedData)
                            {
                                // Unstacked data needs at least two variables across the third and
                                // fourth groups combined. For example, 1 + 1 passes and 1 + 0
                                // fails.
                                if ((fourthSelectedCount <= 0 && fifthSelectedCount <= 0) || (fourthSelectedCount + fifthSelectedCount) < 2)
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_ATLEAST_TWOPREDICTORNEEDED);
                                    varSelectionReady = false;
                                }
                            }
                            else
                            {
                                // Stacked data needs exactly one variable in the fifth-string
                                // group. Zero or two or more selections reopen the dialog with an
                                // error.
                                if (fifthSelectedCount <= 0)
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_FEW_SELECTED_VARIABLES_FOURTH_GROUP);
                                    varSelectionReady = false;
                                }
                                else if (fifthSelectedCount > 1)
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_MANY_SELECTED_VARIABLES_FOURTH_GROUP);
                                    varSelectionReady = false;
                                }
                            }
                            if (varSelectionReady)
                            {
                                // After a successful check the display is reset and the four
                                // strings are stored. The "as string" casts turn any non-string
                                // result into null. Common data is then reset and regenerated in
                                // that order, so the regenerated defaults come from the new
                                // selection.
                                specifications.ResetDisplayOnVariableSelection();
                                specifications.FirstVariableString = batchVariablesSelected as string;
                                specifications.SecondVariableString = timeVariablesSelected as string;
                                specifications.FourthVariableString = factorVariablesSelected as string;
                                specifications.FifthVariableString = measureVariablesSelected as string;
                                ResetCommonData(specifications, results);
                                GenerateCommonDefaultData(specifications, results);
                            }
                        }
                    }
                    else
                    {
                        varSelectionReady = true;
                    }
                } while (!varSelectionReady);
            }
        }

        /// <summary>
        /// Checks that each of the four stored variable strings still resolves against the current
        /// input spreadsheet. The resolved indexes are discarded; the result is false exactly when
        /// any step throws, including a missing spreadsheet. Edit falls back to a default
        /// view-model on false, and ExecuteModelBase replaces Parameters with defaults.
        /// </summary>
        private bool CheckVars()
        {
            bool checkResult = true;
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCASpecifications specifications = Parameters.Specifications;
            bool connectedToMemory = false;

            try
            {
                global::STATISTICA.InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out connectedToMemory);

                // Turns a null structure into an exception so that the catch below reports it as a
                // failed check.
                if (spreadsheet == null) { throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL); }

                VariableNamesToVariableIndexes(VariablesStringToArray(specifications.FirstVariableString), spreadsheet, false);
                VariableNamesToVariableIndexes(VariablesStringToArray(specifications.SecondVariableString), spreadsheet, false);
                VariableNamesToVariableIndexes(VariablesStringToArray(specifications.FourthVariableString), spreadsheet, false);
                VariableNamesToVariableIndexes(VariablesStringToArray(specifications.FifthVariableString), spreadsheet, false);
            }
            catch { checkResult = false; }

            return checkResult;
        }

        /// <summary>
        /// Both out flags start false and become true only when the dialog closes with OK. A
        /// cancel, or an exception, leaves the node's parameters untouched.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;

            bOutputDatasetChanged = false;

            try
            {
                // Starts from a fresh default view-model. The stored parameters are copied in only
                // when their variables still resolve, so a selection that no longer matches the
                // input is not shown.
                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA rPLSPCANIPALSViewModelBase = new ViewModel.Nodes.PLSPCANIPALS.TMPCA();

                // Checking the variables stored in the OTL
                if (CheckVars())
                {
                    // The dialog edits a copy, so changes made before a cancel never reach
                    // Parameters.
                    rPLSPCANIPALSViewModelBase = Parameters.CreateCopy() as ViewModel.Nodes.PLSPCANIPALS.TMPCA;
                }

                // Binds the view-model's commands to this node before the view is shown, which
                // lets dialog actions such as variable selection call back into this class.
                rPLSPCANIPALSViewModelBase.WireCommands(this);

                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCASpecifications specifications = rPLSPCANIPALSViewModelBase.Specifications;
                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCAResults results = rPLSPCANIPALSViewModelBase.Results;
                // CPP and SVB are set to false on the copy every time the dialog opens, whatever
                // values were stored.
                results.CPP = false;
                results.SVB = false;
                //Launch the node
                AlreRen.DataMinerNodes.View.TMPCA view = new View.TMPCA();
                // set datacontext to the TMPCA type so that once the user clicks OK it will hold the latest info

                view.DataContext = rPLSPCANIPALSViewModelBase;

                // The result is a nullable bool. Only an explicit true counts as acceptance; false
                // and null are both treated as cancel.
                bool? res = view.ShowDialog(HWNDParent, this as IModelUnitTesting);
                //if the user changed the nodes parameters, have DM ASE take care of that; (as part of Argument passing)
                if (res.HasValue && (res.Value == true))
                {
                    // The view's DataContext, the edited copy, replaces the node's parameters and
                    // both change flags are raised.
                    Parameters = view.DataContext as ViewModel.Nodes.PLSPCANIPALS.TMPCA;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else { bOutputDatasetChanged = false; }
            }
            catch (Exception exc)
            {
                // Errors are shown to the user rather than rethrown. The out flags keep whatever
                // values they had when the exception occurred.
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Builds and runs the analysis from the stored parameters. ppOutputData is set only when
        /// the chosen output document type is produced. Requested documents are appended to
        /// pResultsDocs, and failures propagate to the caller after a forced garbage collection.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // The input must be an array, since the base type of a vector of any element type is
            // System.Array. Anything else returns with no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) { ppOutputData = null; return; }

            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // Only a one-element array yields a descriptor; otherwise null is passed to the
            // analysis. GetLowerBound is used because an array coming from COM need not start at
            // index 0.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = ((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0)) as global::STATISTICA.InputDescriptor;
            }

            // Checking the variables stored in the OTL
            if (!CheckVars())
            {
                // When the stored variables no longer resolve, the node runs with a default
                // view-model. If its variable strings are empty, the length check below fails and
                // the method throws VARIABLES_NOT_SELECTED.
                Parameters = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA();
            }

            try
            {
                // Creates a new MSPC analysis on the input descriptor and selects the three-way
                // PCA type on its startup dialog. After the first Run the code reads Dialog as the
                // TMPCA startup dialog; after the second Run it expects the results dialog.
                global::STATISTICA.Analysis newAnalysis = (Analysis)pThisNode.Application.Analysis(
                    global::STATISTICA.AnalysisIdentifier.STA_MSPC_ANALYSIS,
                    inputDescriptor);

                STAMSPC.MSPCStartup startup = (newAnalysis.Dialog as STAMSPC.MSPCStartup);
                startup.TypeOfAnalysis = STAMSPC.MSPCTypeOfAnalysis.TMPCA_ANALYSIS;

                newAnalysis.Run();

                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCASpecifications specifications = Parameters.Specifications;
                // Null or empty strings format as empty. With all four empty the text is " |  |  |
                // " plus a trailing space, which is exactly 10 characters. So the check below
                // passes only when at least one group has text.
                string vars = string.Format("{0} | {1} | {2} | {3} ",
                    specifications.FirstVariableString,
                    specifications.SecondVariableString,
                    specifications.FourthVariableString,
                    specifications.FifthVariableString);
                if (vars.Length > 10)
                {
                    // The node's case-selection condition is copied onto the analysis before the
                    // specifications. Include settings are copied only when SelectAll is false;
                    // exclude settings are always copied.
                    AlreRen.DataMinerNodes.ViewModel.SelectionCondition selectionCondition = (this.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCA).SelectionCondition;
                    if (selectionCondition != null && selectionCondition.Enabled == true)
                    {
                        global::STATISTICA.SelectionCondition selection = newAnalysis.SelectionCondition;
                        if (selection != null)
                        {
                            selection.Enabled = true;
                            if (selectionCondition.SelectAll == false)
                            {
                                selection.IncludeList = selectionCondition.IncludeList;
                                selection.IncludeExpression = selectionCondition.IncludeExpression;
                            }
                            selection.ExcludeList = selectionCondition.ExcludeList;
                            selection.ExcludeExpression = selectionCondition.ExcludeExpression;
                        }
                    }
                    // If Dialog is not a TMPCA startup dialog, the cast gives null and the next
                    // call throws. That exception reaches the caller through the catch below.
                    STAMSPC.TMPCAStartup analysis = (newAnalysis.Dialog as STAMSPC.TMPCAStartup);
                    analysis.set_Variables(vars);
                    // The COM boolean properties here use -1 (VARIANT_TRUE) for true. Flags that
                    // are false are not written at all.
                    if (specifications.StackedData) { analysis.StackedData = -1; }
                    // A code list is sent only when its group has variables and the code is
                    // neither empty nor "*"; "*" is left unset. Codes given for an empty group
                    // throw. For example, FirstVariablesCount 0 with a non-empty code throws,
                    // while a count of 1 with "*" sends nothing.
                    if (specifications.FirstVariablesCount > 0 && !string.IsNullOrEmpty(specifications.FirstVariableCode) && specifications.FirstVariableCode != "*")
                    {
                        analysis.set_BatchCodes(specifications.FirstVariableCode);
                    }
                    else if (specifications.FirstVariablesCount == 0 && !string.IsNullOrEmpty(specifications.FirstVariableCode))
                    {
                        throw new System.Exception(ErrorMessages.ERR_PLSPCANIPALS_BATCHCODESVALIDATIONMSG);
                    }
                    if (specifications.SecondVariablesCount > 0 && !string.IsNullOrEmpty(specifications.SecondVariableCode) && specifications.SecondVariableCode != "*")
                    {
                        analysis.set_TimeCodes(specifications.SecondVariableCode);
                    }
                    else if (specifications.SecondVariablesCount == 0 && !string.IsNullOrEmpty(specifications.SecondVariableCode))
                    {
                        throw new System.Exception(ErrorMessages.ERR_PLSPCANIPALS_TIMECODESVALIDATIONMSG);
                    }
                    if (specifications.FourthVariablesCount > 0 && !string.IsNullOrEmpty(specifications.FourthVariableCode) && specifications.FourthVariableCode != "*")
                    {
                        analysis.set_FactorCodes(specifications.FourthVariableCode);
                    }
                    else if (specifications.FourthVariablesCount == 0 && !string.IsNullOrEmpty(specifications.FourthVariableCode))
                    {
                        throw new System.Exception(ErrorMessages.ERR_PLSPCANIPALS_FACTORCODESVALIDATIONMSG);
                    }
                    // The number of time intervals is sent only for raw data.
                    if (specifications.IsRawData)
                    {
                        analysis.IsRawData = -1;
                        analysis.NumberOfTimeIntervals = specifications.NumberOfTimeIntervals;
                    }
                    analysis.MaxIterations = specifications.MaxIterations;
                    analysis.EpsilonOfConvergence = specifications.EpsilonOfConvergence;
                    // The first true flag wins: cross-validation fitting, then a fixed count, then
                    // an eigenvalue limit. If none is set, none of these properties is written.
                    if (specifications.AutoFitByCrossValidation) { analysis.AutoFitByCrossValidation = -1; }
                    else if (specifications.FixedNumberOfComponents)
                    {
                        analysis.FixedNumberOfComponents = -1;
                        analysis.NumberOfComponents = specifications.NumberOfComponents;
                    }
                    else if (specifications.MinEigenvalueLimit)
                    {
                        analysis.MinEigenvalueLimit = -1;
                        analysis.EigenvalueLimit = specifications.EigenvalueLimit;
                    }
                    // Cross-validation modes follow the same first-true order. Folds and seed are
                    // sent whenever CrossValidationOff is false, which includes Krzanowski mode
                    // and the case where no mode flag is set.
                    if (specifications.VFoldCrossValidation) { analysis.VFoldCrossValidation = -1; }
                    else if (specifications.KrzanowskiCrossValidation) { analysis.KrzanowskiCrossValidation = -1; }
                    else if (specifications.CrossValidationOff) { analysis.CrossValidationOff = -1; }
                    if (specifications.CrossValidationOff == false)
                    {
                        analysis.NumberOfCrossValidationFolds = specifications.NumberOfCrossValidationFolds;
                        analysis.RandomSeedOfCrossValidation = specifications.RandomSeedOfCrossValidation;
                    }
                    // Scaling follows the same first-true order, and nothing is written when
                    // neither flag is set.
                    if (specifications.DoNotScaleVariables) { analysis.DoNotScaleVariables = -1; }
                    else if (specifications.UnitStandardDeviations) { analysis.UnitStandardDeviations = -1; }
                    analysis.MinPercentageOfValidCases = specifications.MinPercentageOfValidCases;
                    analysis.MinPercentageOfValidVars = specifications.MinPercentageOfValidVars;
                    // The memory limit in MB is sent only together with the flag that enables it.
                    if (specifications.ApplyMemoryLimit) { analysis.ApplyMemoryLimit = -1; analysis.MemoryLimitInMB = specifications.MemoryLimitInMB; }
                    // The second Run fits the model. If the resulting dialog is not the results
                    // dialog, the whole result block is skipped and the method returns normally
                    // with no documents or output.
                    newAnalysis.Run();
                    if (newAnalysis.Dialog is STAMSPC.TMPCAResults)
                    {
                        STAMSPC.TMPCAResults results = (newAnalysis.Dialog as STAMSPC.TMPCAResults);

                        // TMPCAResults here is the node's view-model, holding the requested
                        // options, while results is the COM results dialog that receives them.
                        AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.TMPCAResults TMPCAResults = Parameters.Results;
                        // Only a false value is pushed, so when sorting is requested the analysis
                        // keeps its own setting.
                        if (TMPCAResults.SortVariablesByImportance == false) { results.SortVariablesByImportance = 0; }
                        results.TSquareControlLimit = TMPCAResults.TSquareControlLimit;
                        if (TMPCAResults.TSquareWarning) { results.TSquareWarning = -1; results.TSquareWarningLimit = TMPCAResults.TSquareWarningLimit; }

                        // Extra components are fitted before FittedNumberOfComponents is read
                        // below, so the checks that follow see the enlarged count.
                        if (TMPCAResults.AutoFitMoreComponents) { results.AutoFitMoreComponents(); };

                        // The summary, importance, T² and SPE/Q outputs are added only when at
                        // least one component was fitted.
                        if (results.FittedNumberOfComponents > 0)
                        {
                            if (TMPCAResults.Summary) { pResultsDocs.Add(results.Summary); }
                            if (TMPCAResults.SummaryView) { pResultsDocs.Add(results.SummaryView); }
                            if (TMPCAResults.SpreadsheetOfImportanceOfPredictors) { pResultsDocs.Add(results.SpreadsheetOfImportanceOfPredictors); }
                            if (TMPCAResults.GraphOfImportanceOfPredictors) { pResultsDocs.Add(results.GraphOfImportanceOfPredictors); }
                            if (TMPCAResults.TSquareChart) { pResultsDocs.Add(results.TSquareChart); }
                            if (TMPCAResults.TSquareSpreadsheet) { pResultsDocs.Add(results.TSquareSpreadsheet); }
                            if (TMPCAResults.SPEQChart) { pResultsDocs.Add(results.SPEQChart); }
                            if (TMPCAResults.SPEQSpreadsheet) { pResultsDocs.Add(results.SPEQSpreadsheet); }
                        }
                        // The score-limit source follows a first-true order; with neither flag
                        // set, nothing is written.
                        if (TMPCAResults.ComputeScoreLimitFromStdDev) { results.ComputeScoreLimitFromStdDev = -1; }
                        else if (TMPCAResults.ComputeScoreLimitFromP) { results.ComputeScoreLimitFromP = -1; }

                        results.ScoreControlLimit = TMPCAResults.ScoreControlLimit;
                        // This flag and several later ones are written as 1, while the startup
                        // flags above use -1.
                        if (TMPCAResults.ScoreWarning) { results.ScoreWarning = 1; results.ScoreWarningLimit = TMPCAResults.ScoreWarningLimit; }

                        // When the node has no component lists yet, for example on its first run,
                        // the model count is fetched from the native library. The lists are then
                        // built and default selections are stored in the node's parameters.
                        // Otherwise the saved selections are sent to the results dialog.
                        if ((TMPCAResults.FirstListOfComponents == null || TMPCAResults.FirstListOfComponents.Count == 0)
                            && (TMPCAResults.SecondListOfComponents == null || TMPCAResults.SecondListOfComponents.Count == 0))
                        {
                            object analysisObject = newAnalysis;
                            // The count starts at -1. If the native call leaves it unchanged,
                            // NumberOfModels becomes -1 and the second selection is set to -1.
                            Int32 maxNumberOfComponents = (Int32)(-1);
                            GetNumberOfModels(ref analysisObject, ref maxNumberOfComponents, 4);
                            TMPCAResults.NumberOfModels = maxNumberOfComponents;
                            TMPCAResults.PopulateComponentLists();
                            TMPCAResults.SelectedFirstListOfComponentsIndex = 0;
                            // With 3 models the default selections are indexes 0 and 1. With only
                            // 1 model they are 0 and -1, so only one list has a selection.
                            if (TMPCAResults.NumberOfModels > 1)
                            {
                                TMPCAResults.SelectedSecondListOfComponentsIndex = 1;
                            }
                            else
                            {
                                TMPCAResults.SelectedSecondListOfComponentsIndex = -1;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(TMPCAResults.SelectedFirstListOfComponents)) { results.set_SelectedFirstListOfComponents(TMPCAResults.SelectedFirstListOfComponents); }
                            if (!string.IsNullOrEmpty(TMPCAResults.SelectedSecondListOfComponents)) { results.set_SelectedSecondListOfComponents(TMPCAResults.SelectedSecondListOfComponents); }
                        }
                        results.set_ContributionBatch(TMPCAResults.ContributionBatch);

                        // Time codes are checked against the input data source first. The selected
                        // index is then used directly on TimeCodeArray, so an index outside the
                        // array throws IndexOutOfRangeException.
                        if (!ValidateTimeCodes(inputDescriptor.DataSource, specifications)) { throw new System.Exception(ErrorMessages.ERR_PLSPCANIPALS_TIMECODELISTVALIDATIONMSG); }

                        results.set_SelectedTimeCode(specifications.TimeCodeArray[TMPCAResults.SelectedTimeCodeIndex]);

                        if (results.FittedNumberOfComponents > 0)
                        {
                            // Score and loading scatterplots pair two components, so they are
                            // added only when at least two were fitted.
                            if (results.FittedNumberOfComponents > 1)
                            {
                                if (TMPCAResults.ScatterplotsOfScores) { pResultsDocs.Add(results.ScatterplotsOfScores); }
                                if (TMPCAResults.ScoreScatterSpreadsheet) { pResultsDocs.Add(results.ScoreScatterSpreadsheet); }
                                if (TMPCAResults.ScatterplotsOfLoadings) { pResultsDocs.Add(results.ScatterplotsOfLoadings); }
                            }
                            // Contribution is based on scores or on Hotelling's T², scores first.
                            // With neither flag set, nothing is written.
                            if (TMPCAResults.ScoreContribution) { results.ScoreContribution = 1; }
                            else if (TMPCAResults.HotellingContribution) { results.HotellingContribution = 1; }
                            if (TMPCAResults.LineplotsOfLoadings) { pResultsDocs.Add(results.LineplotsOfLoadings); }
                            if (TMPCAResults.LineplotsOfScores) { pResultsDocs.Add(results.LineplotsOfScores); }
                            if (TMPCAResults.ScoreControlSpreadsheet) { pResultsDocs.Add(results.ScoreControlSpreadsheet); }
                            if (TMPCAResults.ContributionPlot) { pResultsDocs.Add(results.ContributionPlot); }
                            if (TMPCAResults.ContributionSpreadsheet) { pResultsDocs.Add(results.ContributionSpreadsheet); }
                        }

                        // Unlike most flags, this one is written in both states, so a stored false
                        // always overrides the analysis value.
                        if (TMPCAResults.DisplayTextLabels)
                        {
                            results.DisplayTextLabels = -1;
                        }
                        else
                        {
                            results.DisplayTextLabels = 0;
                        }

                        // Both trajectory constants must be non-negative and the control constant
                        // must not be below the warning constant. For example, control 3 with
                        // warning 2 passes, but control 2 with warning 3 throws, even when warning
                        // limits are off. Documents added above remain in pResultsDocs when these
                        // checks throw.
                        if (TMPCAResults.ConstantForTrajectoryControlLimits < 0) { throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_CONTROL_LIMIT); }
                        if (TMPCAResults.ConstantForTrajectoryWarningLimits < 0) { throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_WARNING_LIMIT); }
                            
                        if (TMPCAResults.ConstantForTrajectoryControlLimits < TMPCAResults.ConstantForTrajectoryWarningLimits) { throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_LIMITS_VALIDATION); }

                        results.NumberOfEigenvaluesToPlot = TMPCAResults.NumberOfEigenvaluesToPlot;
                        if (TMPCAResults.TrajectoryLimitsAsRegions == true) { results.TrajectoryLimitsAsRegions = 1; }

                        results.ConstantForTrajectoryControlLimits = TMPCAResults.ConstantForTrajectoryControlLimits;
                        if (TMPCAResults.AddTrajectoryWarningLimits == true)
                        {
                            results.AddTrajectoryWarningLimits = 1;
                            results.ConstantForTrajectoryWarningLimits = TMPCAResults.ConstantForTrajectoryWarningLimits;
                        }

                        // The trajectory variable is chosen by index from the parsed fifth-group
                        // variable list, so the index must be within that list.
                        if (specifications.FifthVariablesCount > 0)
                        {
                            results.set_TrajectoryVariable(VariablesStringToArray(specifications.FifthVariableString)[TMPCAResults.TrajectoryVariableIndex]);
                        }

                        // The selected batches are converted to an object array for COM. The
                        // trajectory plot needs at least one selected batch, while the trajectory
                        // spreadsheet below is added regardless.
                        if ((TMPCAResults.SelectedBatchesForTrajectoryPlotArray != null) && (TMPCAResults.SelectedBatchesForTrajectoryPlotArray.Length != 0))
                        {
                            results.set_SelectedBatchesForTrajectoryPlot(SupportFunctions.ArrayToObjectArray(TMPCAResults.SelectedBatchesForTrajectoryPlotArray));
                            if (TMPCAResults.VariableTrajectoryPlot) { pResultsDocs.Add(results.VariableTrajectoryPlot); }
                        }
                        if (TMPCAResults.VariableTrajectorySpreadsheet) { pResultsDocs.Add(results.VariableTrajectorySpreadsheet); }
                        if (results.FittedNumberOfComponents > 0)
                        {
                            if (TMPCAResults.UseOriginalScale) { results.UseOriginalScale = 1; }
                            // Predictions are fetched if they are either displayed or chosen as
                            // the downstream output. The downstream document is built from the
                            // same object, and it joins pResultsDocs only when its checkbox is
                            // set. OutputDocumentType has a single value, so at most one of the
                            // predictions and residuals blocks sets ppOutputData.
                            if (TMPCAResults.Predictions || Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                            {
                                object pOutDoc = results.Predictions;
                                if (Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(pOutDoc);
                                }

                                if (TMPCAResults.Predictions)
                                {
                                    pResultsDocs.Add(pOutDoc); 
                                }

                                pOutDoc = null;
                            }
                            // Residuals follow the same rule as predictions: fetched when
                            // displayed or chosen as output, and added to the results only when
                            // their own checkbox is set.
                            if (TMPCAResults.Residuals || Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                            {
                                object pOutDoc = results.Residuals;

                                if (Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(pOutDoc);
                                }

                                if (TMPCAResults.Residuals)
                                {
                                    pResultsDocs.Add(pOutDoc);
                                }

                                pOutDoc = null;
                            }
                            if (TMPCAResults.DescriptiveStatistics) { pResultsDocs.Add(results.DescriptiveStatistics); }
                            if (TMPCAResults.ScaledData) { pResultsDocs.Add(results.ScaledData); }
                            // XScoreSpreadsheet maps to ScoreSpreadsheet, and BarChartOfDToModelX
                            // below maps to BarChartOfDToModel.
                            if (TMPCAResults.XScoreSpreadsheet) { pResultsDocs.Add(results.ScoreSpreadsheet); }
                            if (TMPCAResults.LoadingSpreadsheet) { pResultsDocs.Add(results.LoadingSpreadsheet); }
                            if (TMPCAResults.Eigenvalues) { pResultsDocs.Add(results.Eigenvalues); }
                            if (TMPCAResults.EigenVectors) { pResultsDocs.Add(results.Eigenvectors); }
                            if (TMPCAResults.ScreePlotOfEigenvalues) { pResultsDocs.Add(results.ScreePlotOfEigenvalues); }

                            if (TMPCAResults.DToModelSpreadsheet) { pResultsDocs.Add(results.DToModelSpreadsheet); }
                            if (TMPCAResults.LineplotsOfDToModel) { pResultsDocs.Add(results.LineplotsOfDToModel); }
                            if (TMPCAResults.BarChartOfDToModelX) { pResultsDocs.Add(results.BarChartOfDToModel); }
                        }

                        // Reading the PMML documents may throw; a failure is treated as having no
                        // PMML.
                        StaDocuments pCodeGeneratorPMML = null;

                        try
                        {
                            pCodeGeneratorPMML = results.CodeGeneratorPMML as global::STATISTICA.StaDocuments;
                        }
                        catch (Exception)
                        {
                            pCodeGeneratorPMML = null;
                        }

                        // The deployment node is created whenever PMML text exists, even when the
                        // PMML checkbox is off. The checkbox controls only whether the documents
                        // appear in the results.
                        if (pCodeGeneratorPMML != null && pCodeGeneratorPMML.Count > 0)
                        {
                            if (TMPCAResults.PMML) { pResultsDocs.Add(results.CodeGeneratorPMML); }

                            // The Count check together with index 1 takes the first document of a
                            // collection indexed from 1. Its full text is selected and read as the
                            // PMML passed to CreatePMMLNode.
                            Report pPMMLReport = (pCodeGeneratorPMML[1]) as Report;
                            pPMMLReport.SelectAll();

                            object pmmlText = pPMMLReport.SelectionText;

                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref pmmlText, DataMinerModelBase.MSPCDeploymentNodeIdentifier, true);
                        }

                        // A run that produces neither a result document nor a downstream output
                        // fails with a warning message as the exception text.
                        if (pResultsDocs.Count == 0 && ppOutputData == null)
                        {
                            throw new System.Exception(ErrorMessages.WARNING_PPN_NORESULTS);
                        }

                        if (pResultsDocs.Count > 0 || ppOutputData != null)
                        {
                            // Output with zero fitted components still succeeds, but the user is
                            // warned.
                            if (results.FittedNumberOfComponents == 0) { ModelBase.ShowWarningMessage(ErrorMessages.WANRING_PPN_NARESULTS); }
                        }
                    }

                    // Keeps the analysis reachable until this point, so the garbage collector
                    // cannot reclaim its wrapper while the result objects taken from it are still
                    // in use.
                    GC.KeepAlive(newAnalysis);
                }
                else { throw new System.Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED); }
                return;
            }
            catch (Exception exc)
            {
                // Every failure, including the validation throws above, reaches the caller, and
                // the finally block runs first.
                throw exc;
            }
            finally
            {
                // A full collection followed by WaitForPendingFinalizers runs the finalizers of
                // unreachable COM wrappers created during the run before the method returns, on
                // success or failure.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Reports to the host that this node is placed among analysis nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return (STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis);
            }
        }
    }
}
