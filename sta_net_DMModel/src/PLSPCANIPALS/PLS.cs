/*
 * Implements a COM-visible data-mining node that configures and runs a PLS analysis through the
 * STATISTICA automation model. The dialog handlers (variable selection, score-variable selection,
 * test-sample OK and Edit) work on the parameter view model kept in _Parameters, or on a copy of
 * it. ExecuteModelBase later reads those stored specifications and result flags, pushes them into
 * the analysis startup dialog, and runs the analysis twice: once to pick PLS and once to fit. It
 * then adds each requested output document to pResultsDocs. Two native calls into sta_mspc.dll
 * return the number of fitted models and the observation names, which feed the component lists and
 * the paging of the contribution observation. Whenever the analysis object was created, it is
 * stepped back and released in a finally block.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;
using STATISTICA;
using STATISTICADataMiner;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    /// <summary>
    /// The Guid here is the same value that the CLSID property returns as a braced string, so the
    /// COM registration and the identifier reported to the host stay in step.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a223-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PLS : PLSPCANIPALSModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.PLSPCANIPALS.IPLSModel
    {
        #region DLL Imports

        /// <summary>
        /// Native entry point using StdCall; the analysis is passed as ref object, so callers must
        /// hold it in an object-typed variable (see copyAnalysis). The count is written back
        /// through outMaxNumberOfComponents, and the int return value is not read by this class.
        /// </summary>
        [DllImport("sta_mspc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetNumberOfModels(ref object analysis, ref int outMaxNumberOfComponents, int flag);

        /// <summary>
        /// Native entry point that fills outObsList with the observation names of the analysis; the
        /// caller converts it with SupportFunctions.ConvertToArray&lt;string&gt;. As with the call
        /// above, the analysis goes through an object-typed ref variable.
        /// </summary>
        [DllImport("sta_mspc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetObservationList(ref object analysis, ref object outObsList, int flag);

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter uses "as", so it yields
        /// null when the stored parameters are missing or of another view-model type; callers such
        /// as CheckVars test for that null.
        /// </summary>
        private ViewModel.Nodes.PLSPCANIPALS.PLS Parameters
        {
            // Returns null instead of throwing when _Parameters holds some other view-model type.
            get { return _Parameters as ViewModel.Nodes.PLSPCANIPALS.PLS; }
            set { _Parameters = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must stay identical to the Guid attribute on the class, without the braces there and
        /// with them here.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a223-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Tells the host to place this node among analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Each read builds a fresh default PLS view model, so callers never share one instance
        /// through this property.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.PLSPCANIPALS.PLS(); }
        }

        /// <summary>
        /// Reset the on-variables that depends on the data
        /// </summary>
        /// <param name="specs"></param>
        void ResetDataSpecificOnVars(PLSSpecifications specs, PLSResults results)
        {
            // Setting VariableBlocks to null means set_VariableBlocks is skipped in
            // ExecuteModelBase, because that call is guarded by IsNullOrEmpty.
            specs.VariableBlocks = null;
            // The control-variable list comes from the old variable choice, so it is dropped here
            // and rebuilt from the new choice by GenerateDataSpecificOnVars.
            results.ControlVariableList = null;
            results.SelectedControlVariable = null;

            // Contribution outputs refer to observations of the old data, so both flags are turned
            // off and both observation lists are emptied. The page goes back to 1, the first block
            // of 20 names used by NormalizeObsAndPage.
            results.ContributionPlot = false;
            results.ContributionSpreadsheet = false;
            results.FullObs.Clear();
            results.Obs.Clear();
            results.SelectedObsPage = 1;
            results.ContributionObservation = null;

            // An index of -1 together with a null selection means nothing is chosen. In
            // ExecuteModelBase, empty component lists make the code query GetNumberOfModels and
            // repopulate them on the next run.
            results.FirstListOfComponents.Clear();
            results.SelectedFirstListOfComponentsIndex = -1;
            results.SelectedFirstListOfComponents = null;
            results.SecondListOfComponents.Clear();
            results.SelectedSecondListOfComponentsIndex = -1;
            results.SelectedSecondListOfComponents = null;

        }
        /// <summary>
        /// generate the default biplot variables from the Predictors
        /// </summary>
        /// <param name="thirdVariableList"></param>
        /// <returns></returns>
        string GenerateDefaultBiplotVars(string[] thirdVariableList)
        {
            // Empty string is the result for a null or empty list, which ExecuteModelBase treats
            // as "no biplot variables" because set_BiplotVariables is guarded by IsNullOrEmpty.
            string biplotvars = string.Empty;
            if (null != thirdVariableList && thirdVariableList.Length > 0)
            {
                // Converts the names into the macro form used by the analysis, resolving them
                // through the helper against this node's input.
                biplotvars = VariableNamesToMacroString(thirdVariableList, this.DataMinerHelper, ThisNodePtr);
            }
            return biplotvars;
        }

        /// <summary>
        /// Generate the data specific on vars
        /// </summary>
        /// <param name="specs"></param>
        /// <param name="variables"></param>
        void GenerateDataSpecificOnVars(PLSSpecifications specs, PLSResults results)
        {
            // The specs and results are notified before the new defaults are written below; the
            // writes that follow raise their own property notifications.
            specs.NotifySpecs();
            specs.NotifyCodeSelection();
            results.NotifyResults();

            // -1 means no contribution observation is chosen yet; NormalizeObsAndPage treats any
            // negative index as needing a lookup.
            results.ContributionObservationIndex = -1;
            // The control-variable list is read from specs, so the new variable strings must
            // already be stored when this runs; event_SelectVariables assigns them first.
            results.ControlVariableList = specs.GetControlVariables();
            // Index 0 selects the first control variable; ExecuteModelBase indexes
            // ControlVariableList with this value when a control chart or spreadsheet is
            // requested.
            results.SelectedControlVariableIndex = 0;
            // The default biplot variables are the continuous predictors, which the selection
            // dialog places in ThirdVariableString.
            results.BiplotVariables = GenerateDefaultBiplotVars(
                VariablesStringToArray(specs.ThirdVariableString));
        }

        /// <summary>
        /// Event for select variables
        /// Override to reset few properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The cast assumes the event carries the PLS view model; the dialog edits the
            // specifications and results of that object, not of the stored Parameters.
            ViewModel.Nodes.PLSPCANIPALS.PLS parameters = e.Parameters as ViewModel.Nodes.PLSPCANIPALS.PLS;
            bool hasBand = false;
            InputSpreadsheet spreadsheet;
            PLSSpecifications specifications = parameters.Specifications;
            PLSResults results = parameters.Results;
            // Without an input data source the handler does nothing and no dialog is shown.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    // Only the first input (index 1) is inspected; its variable count sets the
                    // upper bound for every list in the dialog.
                    spreadsheet =
                        DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasBand);
                }
                catch (Exception)
                {
                    // On failure the user sees a message and the handler returns before any dialog
                    // is shown, so the previous selection stays in place.
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int numVariables = spreadsheet.NumberOfVariables;
                // The current strings are passed in by reference, so the dialog opens with the
                // previous choice and returns the new one in the same variables.
                object firstvar = specifications.FirstVariableString;
                object secondvar = specifications.SecondVariableString;
                object thirdvar = specifications.ThirdVariableString;
                // The native dialog needs the handle of the WPF window that contains the sender,
                // so that it can be owned by that window.
                IntPtr winHandle = new WindowInteropHelper(
                    ModelBase.FindParent<Window>(sender as FrameworkElement))
                    .Handle;
                // The dialog is reopened only when the choice is rejected (fewer than two
                // predictors, or no response chosen). Cancelling the dialog also ends the loop.
                bool selectionDone = true;
                do
                {
                    // Reset at the start of each pass, so only a check failing in this pass can
                    // keep the loop running.
                    selectionDone = true;
                    // Three lists are requested: one response (the type argument depends on
                    // CategoricalResponse), categorical predictors from 0 up to numVariables, and
                    // continuous predictors from 0 up to numVariables.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr,
                            1,
                            (int)winHandle,
                            FLAGFOR_VARIABLE_DIALOG,
                            false, //one dependent only
                            null,
                            Resource.ID_VARIABLESELECTION_TITLE, //title
                            Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                            specifications.CategoricalResponse ? 1 : 2,
                            1,
                            numVariables,
                            ref firstvar,
                            Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                            1,
                            0,
                            numVariables,
                            ref secondvar,
                            Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                            2,
                            0,
                            numVariables,
                            ref thirdvar) == true)
                    {
                        if (firstvar != null)
                        {
                            NumberOfVariablesSpecifiedBy(firstvar);
                            int numOfCategoricalPredictors = NumberOfVariablesSpecifiedBy(secondvar);
                            int numOfContinousPredictors = NumberOfVariablesSpecifiedBy(thirdvar);
                            // The two predictor counts are added. For example, 1 categorical and 0
                            // continuous gives 1, which shows the error and reopens the dialog; 1
                            // and 1 gives 2, which is accepted.
                            if (numOfCategoricalPredictors + numOfContinousPredictors < 2)
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_ATLEAST_TWOPREDICTORNEEDED);
                                selectionDone = false;
                            }
                            if (selectionDone)
                            {
                                // The order matters: reset the display, store the three strings,
                                // clear the data-dependent values, then regenerate them.
                                // GenerateDataSpecificOnVars reads the new ThirdVariableString and
                                // control variables, so it must run last.
                                specifications.ResetDisplayOnVariableSelection();
                                specifications.FirstVariableString = firstvar as string;
                                specifications.SecondVariableString = secondvar as string;
                                specifications.ThirdVariableString = thirdvar as string;
                                this.ResetDataSpecificOnVars(specifications, results);
                                this.GenerateDataSpecificOnVars(specifications, results);
                            }
                        }
                        else
                        {
                            // A confirmed dialog with no response reopens the dialog instead of
                            // storing a partial selection.
                            selectionDone = false;
                        }
                    }
                    else
                    {
                        // A false result from the dialog ends the loop and leaves the
                        // specifications unchanged.
                        selectionDone = true;
                    }
                }
                while (!selectionDone);
            }
        }
        /// <summary>
        /// From Helper function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_OkCommandTestSample(object sender, ViewModelEventArgs e)
        {
            // Works on the stored Parameters rather than on e.Parameters, then clears every
            // contribution setting, because changing the test sample can change the observation
            // list.
            PLSResults results = Parameters.Results;
            results.ContributionPlot = false;
            results.ContributionSpreadsheet = false;
            results.FullObs.Clear();
            results.Obs.Clear();
            results.SelectedObsPage = 0;
            results.ContributionObservation = null;
            // Notification is raised before the base handler runs, so the view shows the cleared
            // contribution state first.
            results.NotifyResults();
            base.event_OkCommandTestSample(sender, e);
        }

        /// <summary>
        /// Selects which results property GetSaveScores writes the chosen destination variables
        /// into.
        /// </summary>
        enum VarOps
        { SaveXScores, SaveYScores };

        void GetSaveScores(object sender, EventArgs e, VarOps op)
        {
            // The EventArgs must be a ViewModelEventArgs carrying the PLS view model; the chosen
            // names go into that object's results.
            ViewModel.Nodes.PLSPCANIPALS.PLS parameters = (e as ViewModelEventArgs).Parameters as ViewModel.Nodes.PLSPCANIPALS.PLS;
            PLSSpecifications specifications = parameters.Specifications;
            PLSResults results = parameters.Results;

            bool useBand = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out useBand);
            IntPtr winHandle = new WindowInteropHelper(
                ModelBase.FindParent<Window>((FrameworkElement)sender))
                .Handle;
            // All selected analysis variables are joined: response, then categorical, then
            // continuous. For example, 1 response, 2 categorical and 3 continuous give 6 names,
            // which is also the most the dialog lets the user pick.
            string[] varArray =
                VariablesStringToArray(specifications.FirstVariableString)
                .Concat(VariablesStringToArray(specifications.SecondVariableString))
                .ToArray()
                .Concat(VariablesStringToArray(specifications.ThirdVariableString))
                .ToArray();
            object destinationVarNames = null;
            int maxNumVariables = varArray.Count();
            // Single-list dialog with a lower bound of 0 and an upper bound of maxNumVariables;
            // the chosen names come back in destinationVarNames.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                1,
                    (int)winHandle,
                    (short)1,
                    null,
                    Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_TITLE,
                    Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_LABEL,
                    0,
                    1,
                    maxNumVariables,
                    ref destinationVarNames) == true)
            {
                // A cancelled dialog, or a null return, leaves both saved-score properties as they
                // were.
                if (null != destinationVarNames)
                {
                    if (op == VarOps.SaveXScores)
                    {
                        // The names are stored as one space-separated string; ExecuteModelBase
                        // copies it into ResultsVariables just before it fetches the X scores.
                        results.SaveXScoresVariables =
                                string.Join(" ", SupportFunctions.ConvertToStringArray(destinationVarNames));
                    }
                    else if (op == VarOps.SaveYScores)
                    {
                        results.SaveYScoresVariables =
                            string.Join(" ", SupportFunctions.ConvertToStringArray(destinationVarNames));
                    }
                }
            }
        }
        /// <summary>
        /// Public handler for the X-score destination command; it only forwards to GetSaveScores
        /// with the matching operation.
        /// </summary>
        public void _Parameters_GetSaveXScores(object sender, EventArgs e)
        {
            GetSaveScores(sender, e, VarOps.SaveXScores);
        }
        /// <summary>
        /// Y-score counterpart of the handler above; it writes SaveYScoresVariables.
        /// </summary>
        public void _Parameters_GetSaveYScores(object sender, EventArgs e)
        {
            GetSaveScores(sender, e, VarOps.SaveYScores);
        }

        /// <summary>
        /// Reports whether the variable names in the third, fourth and fifth variable strings can
        /// all be resolved against the current input. Edit and ExecuteModelBase use a false result
        /// to fall back to default parameters.
        /// </summary>
        bool CheckVars()
        {
            bool allValid = true;
            try
            {
                // With no stored parameters there is nothing to check, and the method returns
                // true.
                if (null != Parameters)
                {
                    PLSSpecifications specs = Parameters.Specifications;
                    bool hasBand = false;
                    var spreadsheet =
                        DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasBand);
                    // A null structure is turned into a COM E_FAIL exception, which the outer
                    // catch reports to the user.
                    if (null == spreadsheet)
                    {
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure,
                            ComExceptionCodes.E_FAIL);
                    }
                    try
                    {
                        // Each call throws when a name is not found in the spreadsheet; its return
                        // value is not used, so it serves only as a check.
                        VariableNamesToVariableIndexes(
                            VariablesStringToArray(specs.ThirdVariableString),
                            spreadsheet, false);
                        VariableNamesToVariableIndexes(
                            VariablesStringToArray(specs.FourthVariableString),
                            spreadsheet, false);
                        VariableNamesToVariableIndexes(
                            VariablesStringToArray(specs.FifthVariableString),
                            spreadsheet, false);
                    }
                    catch
                    {
                        // Any failed lookup marks the stored variable choice as not matching the
                        // current input.
                        allValid = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Failure to read the input structure is shown to the user, and the method then
                // returns the current value of allValid.
                ModelBase.ShowErrorMessage(e.Message);
            }
            return allValid;
        }

        /// <summary>
        /// Reset vars but try to keep old selections
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs start as false, so a cancelled dialog or an exception reports no change
            // to the host.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                // Begins with fresh default parameters. When the stored variables still match the
                // input, a copy of the stored ones is used instead, so cancelling the dialog
                // leaves Parameters untouched.
                ViewModel.Nodes.PLSPCANIPALS.PLS parameters = new ViewModel.Nodes.PLSPCANIPALS.PLS();
                if (CheckVars())
                {
                    parameters = Parameters.CreateCopy() as ViewModel.Nodes.PLSPCANIPALS.PLS;
                }
                PLSSpecifications specs = parameters.Specifications;
                //double check fullobs, obs. ResetDataSpecificOnVars() wipes FullObs earlier. In the x,y Scores field, need at least PopulateFullObsFromMacro() to populate the dropdown box.
                parameters.Results.PopulateFullObsFromMacro();
                // Connects the copy's commands to this node, so handlers such as
                // event_SelectVariables and the save-score handlers receive the dialog's events.
                parameters.WireCommands(this);
                // The view window is built and given the working copy as its DataContext; the user
                // edits only that copy.
                AlreRen.DataMinerNodes.View.PLS viewModel = new AlreRen.DataMinerNodes.View.PLS();
                viewModel.DataContext = parameters;

                // Shown modally, owned by the host window handle HWNDParent.
                bool? dialogResult = viewModel.ShowDialog(HWNDParent, this);

                if (dialogResult.HasValue && dialogResult.Value)
                {
                    // The edited copy replaces the stored parameters only on a true result; the
                    // next run then executes with these settings.
                    Parameters = (ViewModel.Nodes.PLSPCANIPALS.PLS)viewModel.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception e)
            {
                // Errors are reported to the user instead of being passed to the host; the outputs
                // keep the values assigned so far.
                ModelBase.ShowErrorMessage(e.Message);
            }
        }
        /// <summary>
        /// Obs is a list of observations between [obs[0] , obs[19]] ; If the obsname hasn't appear before,
        /// selectedobspage=seleobsPage+1, use the new page, find out the exact idx within the
        /// new page
        /// </summary>
        /// <param name="results"></param>
        void NormalizeObsAndPage(PLSResults results)
        {
            // The lookup runs only when the stored index does not point to the chosen name on the
            // current page: it is negative, it is past the end of Obs, or the name there differs.
            if (results.ContributionObservationIndex < 0
                || results.ContributionObservationIndex >= results.Obs.Count
                || results.ContributionObservation != results.Obs[results.ContributionObservationIndex])
            {
                // Searches the full list for the first matching name and derives the page from its
                // position, using pages of 20. For example, a name at position 45 gives page
                // 45/20+1 = 3 and an in-page index of 45%20 = 5. If the name is not found, page
                // and index are left as they were.
                for (int iter = 0; iter < results.FullObs.Count; iter++)
                {
                    if (results.FullObs[iter] == results.ContributionObservation)
                    {
                        results.SelectedObsPage = (iter / 20) + 1;
                        // Obs is rebuilt for the new page before the in-page index is set, so the
                        // index refers to the new page's contents.
                        results.PopulateObs();
                        results.ContributionObservationIndex = (iter % 20);
                        results.NotifyResults();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs the PLS analysis and collects the selected results
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The output descriptor is null unless a Predictions or Residuals document is later
            // chosen as the downstream output.
            ppOutputData = null;
            // Anything that is not an array, including null, ends the run quietly with no output
            // and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType
                != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor pInputData = null;
            // An input is taken only when exactly one descriptor is supplied; otherwise pInputData
            // stays null. GetLowerBound is used because the array may come from COM with a lower
            // bound other than 0.
            if ((inputDescriptorArray as System.Array).Length == 1)
            {
                pInputData = (inputDescriptorArray as System.Array).GetValue(
                    (inputDescriptorArray as System.Array).GetLowerBound(0)) as InputDescriptor;
            }
            // When the stored variables no longer match the input, the stored parameters are
            // replaced with defaults before they are read below.
            if (!CheckVars())
            {
                Parameters = new ViewModel.Nodes.PLSPCANIPALS.PLS();
            }
            Analysis analysis = null;
            STAMSPC.PLSResults results = null;
            try
            {
                // Creates the analysis on the single input. The startup dialog is told to use PLS,
                // and the first Run moves the analysis on to the PLS startup dialog that is cast
                // at the next step.
                analysis = pThisNode.Application.Analysis(AnalysisIdentifier.PLSPCANIPALS, pInputData);
                (analysis.Dialog as STAMSPC.MSPCStartup).TypeOfAnalysis = STAMSPC.MSPCTypeOfAnalysis.PLS;
                analysis.Run();

                PLSSpecifications specifications = Parameters.Specifications;
                PLSResults results2 = Parameters.Results;
                // The three variable lists are joined with vertical bars in the order response,
                // categorical predictors, continuous predictors; this string is passed to
                // set_Variables.
                string variables = string.Format("{0} | {1} | {2} ",
                    specifications.FirstVariableString,
                    specifications.SecondVariableString,
                    specifications.ThirdVariableString);

                if (variables.Length > 6)
                {
                    // A run requires a response: either the input descriptor carries categorical
                    // dependent variables, or a response variable string is stored.
                    if (pInputData.CategoricalDependentVariablesString.Length > 0
                            || specifications.FirstVariableString != null)
                    {

                        ViewModel.SelectionCondition selectionCondition = Parameters.SelectionCondition;

                        // The condition is copied only when enabled. The include list and
                        // expression are skipped when SelectAll is set, while the exclude list and
                        // expression are always copied.
                        if (selectionCondition != null && selectionCondition.Enabled == true)
                        {
                            //Check for selection conditions
                            var sc = analysis.SelectionCondition;
                            if (sc != null)
                            {
                                sc.Enabled = true;
                                if (selectionCondition.SelectAll == false)
                                {
                                    sc.IncludeList = selectionCondition.IncludeList;
                                    sc.IncludeExpression = selectionCondition.IncludeExpression;
                                }
                                sc.ExcludeList = selectionCondition.ExcludeList;
                                sc.ExcludeExpression = selectionCondition.ExcludeExpression;
                            }
                        }

                        // After the first Run the dialog is expected to be the PLS startup dialog;
                        // every setting below is written to it before the second Run.
                        var startup = analysis.Dialog as STAMSPC.PLSStartup;

                        startup.set_Variables(variables);
                        if (specifications.CategoricalResponse)
                        {
                            // COM boolean properties take -1 for true and 0 for false, which is
                            // why -1 and 0 are written to them throughout this method.
                            startup.CategoricalResponse = -1;  //true
                            // Response codes are sent only when a code string is set and it is not
                            // the single "*"; otherwise the analysis keeps its own response codes.
                            if (!string.IsNullOrEmpty(specifications.FirstVariableCode) && specifications.FirstVariableCode != "*")
                            {
                                startup.set_ResponseCodes(specifications.ResponseCodes);
                            }
                        }

                        //Set Categories For Factor
                        if (!string.IsNullOrEmpty(specifications.SecondVariableCode) && specifications.SecondVariableCode != "*")
                        {
                            // Factor codes follow the same rule as response codes: they are
                            // skipped when the code string is empty or "*".
                            startup.set_FactorCodes(specifications.FactorCodes);
                        }
                        //Test Sample
                        if (null != specifications.TestSample && specifications.TestSample.StatusOn)
                        {
                            // The test sample is used only when it exists and is switched on. The
                            // sample variable is converted to macro form, and the learning-sample
                            // code is passed as selected.
                            startup.UseAnalysisAndTestSample = -1; //true
                            startup.set_AnalysisAndTestSamples(VariableNamesToMacroString(specifications.TestSample.VariableForAnalysisString, DataMiner, pThisNode));
                            startup.set_CodeForLearningSample(specifications.TestSample.CodeSelected);
                        }
                        startup.MaxIterations = specifications.MaxIterations;
                        startup.EpsilonOfConvergence = specifications.EpsilonOfConvergence;
                        // The three ways of choosing the number of components are tried in order,
                        // and only the first flag that is set is written. If none is set, the
                        // analysis keeps its default.
                        if (specifications.AutoFitByCrossValidation)
                        {
                            startup.AutoFitByCrossValidation = -1;
                        }
                        else if (specifications.FixedNumberOfComponents)
                        {
                            startup.FixedNumberOfComponents = -1;
                            startup.NumberOfComponents = specifications.NumberOfComponents;
                        }
                        else if (specifications.MinEigenvalueLimit)
                        {
                            startup.MinEigenvalueLimit = -1;
                            startup.EigenvalueLimit = specifications.EigenvalueLimit;
                        }
                        // Likewise, V-fold cross-validation wins over switching cross-validation
                        // off; when V-fold is used, its fold count and seed are sent with it.
                        if (specifications.VFoldCrossValidation)
                        {
                            startup.VFoldCrossValidation = -1;
                            startup.NumberOfCrossValidationFolds = specifications.NumberOfCrossValidationFolds;
                            startup.RandomSeedOfCrossValidation = specifications.RandomSeedOfCrossValidation;
                        }
                        else if (specifications.CrossValidationOff)
                        {
                            startup.CrossValidationOff = -1;
                        }
                        startup.MinPercentageOfValidCases = specifications.MinPercentageOfValidCases;
                        startup.MinPercentageOfValidVars = specifications.MinPercentageOfValidVars;
                        // The auto-removal options are written only when they are turned off, so
                        // an enabled option leaves the analysis default in place.
                        if (!specifications.AutoRemoveVariables)
                        {
                            startup.AutoRemoveVariables = 0;
                        }
                        if (!specifications.AutoRemoveCases)
                        {
                            startup.AutoRemoveCases = 0;
                        }
                        // The memory limit in MB is sent only when the limit is turned on.
                        if (specifications.ApplyMemoryLimit)
                        {
                            startup.ApplyMemoryLimit = -1;
                            startup.MemoryLimitInMB = specifications.MemoryLimitInMB;
                        }
                        // Scaling choice: no scaling, then unit deviations, then user-defined
                        // deviations, with the first set flag winning. User-defined deviations are
                        // sent only when the string is not empty.
                        if (specifications.DoNotScaleVariables)
                        {
                            startup.DoNotScaleVariables = -1;
                        }
                        else if (specifications.UnitStandardDeviations)
                        {
                            startup.UnitStandardDeviations = -1;
                        }
                        else if (specifications.UserDefinedStandardDeviations)
                        {
                            startup.UserDefinedStandardDeviations = -1;
                            if (!string.IsNullOrEmpty(specifications.StandardDeviations))
                            {
                                startup.set_StandardDeviations(specifications.StandardDeviations);
                            }
                        }
                        // The block limit is capped at the smaller of 200 and the input's variable
                        // count. For example, 350 variables give a cap of 200; a stored limit of
                        // 250 then shows a warning and is lowered to 200, which is also saved back
                        // into the specifications.
                        var totalNumberOfVariables = Math.Min(200, (pInputData.DataSource as Spreadsheet).NumberOfVariables);
                        if (specifications.MaxNumberOfVariableBlocks > totalNumberOfVariables)
                        {
                            ModelBase.ShowErrorMessage(ErrorMessages.ERR_PLSPCANIPALS_MAXVARBLOCK_VALIDATIONMSG);
                            specifications.MaxNumberOfVariableBlocks = totalNumberOfVariables;
                        }
                        startup.MaxNumberOfVariableBlocks = specifications.MaxNumberOfVariableBlocks;
                        if (!string.IsNullOrEmpty(specifications.VariableBlocks))
                        {
                            // Explicit variable blocks are sent only when set;
                            // ResetDataSpecificOnVars clears them whenever the variable choice
                            // changes.
                            startup.set_VariableBlocks(specifications.VariableBlocks);
                        }
                        // The second Run fits the model. On success the dialog becomes the PLS
                        // results dialog; otherwise the else branch below raises a no-data error.
                        analysis.Run();
                        if (analysis.Dialog is STAMSPC.PLSResults)
                        {
                            // From here on, results is the live analysis results dialog and
                            // results2 holds the stored user choices. Each option is copied
                            // across, and a document is added to pResultsDocs only when its flag
                            // is set.
                            results = analysis.Dialog as STAMSPC.PLSResults;
                            if (!results2.SortVariablesByImportance)
                            {
                                results.SortVariablesByImportance = 0;
                            }
                            // The T-square control limit is always copied. The warning limit is
                            // copied only when the warning is enabled.
                            results.TSquareControlLimit = results2.TSquareControlLimit;
                            if (results2.TSquareWarning)
                            {
                                results.TSquareWarning = -1;
                                results.TSquareWarningLimit = results2.TSquareWarningLimit;
                            }
                            // Most documents require at least one fitted component, so every
                            // output block that reads component results is guarded by this count.
                            if (results.FittedNumberOfComponents > 0)
                            {
                                if (((ViewModel.DataMiningAnalysis.Results)results2).Summary)
                                {
                                    pResultsDocs.Add(results.Summary);
                                }
                                if (results2.SummaryView)
                                {
                                    pResultsDocs.Add(results.SummaryView);
                                }
                                if (results2.SpreadsheetOfImportanceOfPredictors)
                                {
                                    pResultsDocs.Add(results.SpreadsheetOfImportanceOfPredictors);
                                }
                                if (results2.GraphOfImportanceOfPredictors)
                                {
                                    pResultsDocs.Add(results.GraphOfImportanceOfPredictors);
                                }
                                if (results2.TSquareChart)
                                {
                                    pResultsDocs.Add(results.TSquareChart);
                                }
                                if (results2.TSquareSpreadsheet)
                                {
                                    pResultsDocs.Add(results.TSquareSpreadsheet);
                                }
                                if (results2.SPEQChart)
                                {
                                    pResultsDocs.Add(results.SPEQChart);
                                }
                                if (results2.SPEQSpreadsheet)
                                {
                                    pResultsDocs.Add(results.SPEQSpreadsheet);
                                }
                            }
                            // Control outputs for a variable are not guarded by the component
                            // count. The selected variable is looked up by index in
                            // ControlVariableList, which GenerateDataSpecificOnVars sets to index
                            // 0 by default.
                            if (results2.ControlChartForVariable || results2.ControlSpreadsheetForVariable)
                            {
                                results.set_SelectedControlVariable(results2.ControlVariableList[results2.SelectedControlVariableIndex]);
                                if (results2.ControlChartForVariable)
                                {
                                    pResultsDocs.Add(results.ControlChartForVariable);
                                }
                                if (results2.ControlSpreadsheetForVariable)
                                {
                                    pResultsDocs.Add(results.ControlSpreadsheetForVariable);
                                }
                            }
                            if (results.FittedNumberOfComponents > 0)
                            {
                                // The chosen control component is applied before the X- and
                                // Y-score control documents are read, so those documents use it.
                                if (!string.IsNullOrEmpty(results2.SelectedControlComponent))
                                {
                                    results.set_SelectedControlComponent(results2.SelectedControlComponent);
                                }
                                if (results2.ControlChartForXScore)
                                {
                                    pResultsDocs.Add(results.ControlChartForXScore);
                                }
                                if (results2.ControlSpreadsheetForXScore)
                                {
                                    pResultsDocs.Add(results.ControlSpreadsheetForXScore);
                                }
                                if (results2.ControlChartForYScore)
                                {
                                    pResultsDocs.Add(results.ControlChartForYScore);
                                }
                                if (results2.ControlSpreadsheetForYScore)
                                {
                                    pResultsDocs.Add(results.ControlSpreadsheetForYScore);
                                }
                            }
                            // The stored index maps to the chart type: 0 gives none, 1 gives a
                            // Shewhart chart, and 2 gives a sliding chart. Any other value leaves
                            // the analysis default.
                            switch (results2.TypeOfControlChartIndex)
                            {
                                case 0:
                                    results.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.None;
                                    break;
                                case 1:
                                    results.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.ShewhartSchart;
                                    break;
                                case 2:
                                    results.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.SlidingSchart;
                                    break;
                                default:
                                    break;
                            }
                            if (results2.UsingUserDefinedTarget)
                            {
                                results.UsingUserDefinedTarget = -1;
                                results.UserDefinedTarget = results2.UserDefinedTarget;
                            }
                            if (results2.UsingUserDefinedStdDev)
                            {
                                results.UsingUserDefinedStdDev = -1;
                                // A user-defined standard deviation must be positive. For example,
                                // a value of 0 throws the validation message, and the catch below
                                // rethrows it to the host.
                                if (results2.UserDefinedStdDev > 0)
                                {
                                    results.UserDefinedStdDev = results2.UserDefinedStdDev;
                                }
                                else
                                {
                                    throw new Exception(ErrorMessages.ERROR_PCAPLS_SIGMAVALUE_VALIDATIONMSG);
                                }
                            }
                            // Sample-size settings matter only when components were fitted and a
                            // chart type other than none is chosen.
                            if (results.FittedNumberOfComponents > 0
                                && results2.TypeOfControlChartIndex > 0)
                            {
                                // For example, a sample size of 3 with a minimum of 5 observations
                                // per sample throws. Each value is then copied only when it is at
                                // least 1.
                                if (results2.SampleSize < results2.MinObservationsPerSample)
                                {
                                    throw new Exception(ErrorMessages.ERROR_PCAPLS_SAMPLESIZEVALIDATIONMSG);
                                }
                                if (results2.SampleSize >= 1)
                                {
                                    results.SampleSize = results2.SampleSize;
                                }
                                if (results2.MinObservationsPerSample >= 1)
                                {
                                    results.MinObservationsPerSample = results2.MinObservationsPerSample;
                                }
                            }
                            // The native helpers take the analysis by ref object, so it is held in
                            // an object-typed variable.
                            object copyAnalysis = analysis;
                            // Each list takes either X or Y, with X preferred when both flags are
                            // set; these properties are set to 1 rather than -1.
                            if (results2.SelectFirstListForX)
                            {
                                results.SelectFirstListForX = 1;
                            }
                            else if (results2.SelectFirstListForY)
                            {
                                results.SelectFirstListForY = 1;
                            }
                            if (results2.SelectSecondListForX)
                            {
                                results.SelectSecondListForX = 1;
                            }
                            else if (results2.SelectSecondListForY)
                            {
                                results.SelectSecondListForY = 1;
                            }

                            // When both stored component lists are empty, which happens on the
                            // first run and after ResetDataSpecificOnVars, they are rebuilt from
                            // the number of models reported by the native library.
                            if ((null == results2.FirstListOfComponents || results2.FirstListOfComponents.Count == 0)
                                && (null == results2.SecondListOfComponents || results2.SecondListOfComponents.Count == 0))
                            {
                                int numModels = -1;
                                GetNumberOfModels(ref copyAnalysis, ref numModels, 2);
                                results2.NumberOfModels = numModels;
                                results2.PopulateComponentLists();
                                results2.SelectedFirstListOfComponentsIndex = 0;
                                // The second list defaults to the second model only when there is
                                // more than one. For example, 3 models give indexes 0 and 1, while
                                // 1 model gives 0 and -1.
                                if (results2.NumberOfModels > 1)
                                {
                                    results2.SelectedSecondListOfComponentsIndex = 1;
                                }
                                else
                                {
                                    results2.SelectedSecondListOfComponentsIndex = -1;
                                }
                                results2.SelectedControlComponentIndex = 0;
                            }
                            else
                            {
                                // Stored selections are sent to the analysis only when they are
                                // not empty.
                                if (!string.IsNullOrEmpty(results2.SelectedFirstListOfComponents))
                                {
                                    results.set_SelectedFirstListOfComponents(results2.SelectedFirstListOfComponents);
                                }
                                if (!string.IsNullOrEmpty(results2.SelectedSecondListOfComponents))
                                {
                                    results.set_SelectedSecondListOfComponents(results2.SelectedSecondListOfComponents);
                                }
                            }

                            // The score limit is computed either from standard deviations or from
                            // a probability, with standard deviations preferred. The limit value
                            // itself is always copied.
                            if (results2.ComputeScoreLimitFromStdDev)
                            {
                                results.ComputeScoreLimitFromStdDev = -1;
                            }
                            else if (results2.ComputeScoreLimitFromP)
                            {
                                results.ComputeScoreLimitFromP = -1;
                            }
                            results.ScoreControlLimit = results2.ScoreControlLimit;
                            if (results2.ScoreWarning)
                            {
                                results.ScoreWarning = -1;
                                results.ScoreWarningLimit = results2.ScoreWarningLimit;
                            }
                            // Labelling choices: no labels, then numbers, then names; the first
                            // set flag wins.
                            if (results2.NoLabels)
                            {
                                results.NoLabels = -1;
                            }
                            else if (results2.LabelWithNumbers)
                            {
                                results.LabelWithNumbers = -1;
                            }
                            else if (results2.LabelWithNames)
                            {
                                results.LabelWithNames = -1;
                            }
                            object obsNamesArray = null;
                            // The complete observation list is re-read from the fitted analysis on
                            // every run, so FullObs always matches the current data before paging
                            // is normalised.
                            GetObservationList(ref copyAnalysis, ref obsNamesArray, 2);
                            results2.FullObs = SupportFunctions.ConvertToArray<string>(obsNamesArray).ToList();
                            //Normalize obs and the page
                            NormalizeObsAndPage(results2);
                            // When a valid in-page index exists, it is passed as one-based text;
                            // for example, index 5 becomes "6". Otherwise the page and index go
                            // back to the first entry of the first page.
                            if (results2.Obs.Count > 0 && results2.ContributionObservationIndex >= 0)
                            {
                                string contobs = string.Format("{0}", results2.ContributionObservationIndex + 1);
                                results.set_ContributionObservation(contobs);
                            }
                            else
                            {
                                results2.ContributionObservationIndex = 0;
                                results2.SelectedObsPage = 1;
                            }
                            if (results.FittedNumberOfComponents > 0)
                            {
                                if (results2.ContributionPlot)
                                {
                                    pResultsDocs.Add(results.ContributionPlot);
                                }
                                if (results2.ContributionSpreadsheet)
                                {
                                    pResultsDocs.Add(results.ContributionSpreadsheet);
                                }
                                // Biplot settings need at least two components. An unset biplot
                                // flag is written as 0, while the standardized option is written
                                // only together with an enabled biplot.
                                if (results.FittedNumberOfComponents > 1)
                                {
                                    if (!string.IsNullOrEmpty(results2.BiplotVariables))
                                    {
                                        results.set_BiplotVariables(results2.BiplotVariables);
                                    }
                                    if (results2.Biplot)
                                    {
                                        results.Biplot = -1;
                                        if (results2.StandardizedBiplot)
                                        {
                                            results.StandardizedBiplot = -1;
                                        }
                                    }
                                    else if (!results2.Biplot)
                                    {
                                        results.Biplot = 0;
                                    }
                                }
                                if (results2.LineplotsOfLoadings)
                                {
                                    pResultsDocs.Add(results.LineplotsOfLoadings);
                                }
                                if (results2.LineplotsOfScores)
                                {
                                    pResultsDocs.Add(results.LineplotsOfScores);
                                }
                                if (results2.ScoreControlSpreadsheet)
                                {
                                    pResultsDocs.Add(results.ScoreControlSpreadsheet);
                                }
                                // Score and loading scatterplots require more than two fitted
                                // components and a valid selection in both component lists.
                                if (results.FittedNumberOfComponents > 2 &&
                                    null != results2.FirstListOfComponents && results2.FirstListOfComponents.Count > 0 &&
                                    results2.SelectedFirstListOfComponentsIndex >= 0 &&
                                     null != results2.SecondListOfComponents && results2.SecondListOfComponents.Count > 0 &&
                                    results2.SelectedSecondListOfComponentsIndex >= 0)
                                {
                                    if (results2.ScatterplotsOfScores)
                                    {
                                        pResultsDocs.Add(results.ScatterplotsOfScores);
                                    }
                                    if (results2.ScoreScatterSpreadsheet)
                                    {
                                        pResultsDocs.Add(results.ScoreScatterSpreadsheet);
                                    }
                                    if (results2.ScatterplotsOfLoadings)
                                    {
                                        pResultsDocs.Add(results.ScatterplotsOfLoadings);
                                    }
                                }
                            }
                            if (results.FittedNumberOfComponents > 0)
                            {
                                // Test samples are included in results only when they were also
                                // switched on in the specifications, and so used when the model
                                // was fitted.
                                if (results2.IncludeTestSample
                                    && null != specifications.TestSample
                                    && specifications.TestSample.StatusOn)
                                {
                                    results.IncludingTestSamples = -1;
                                }
                                if (results2.UseOriginalScale)
                                {
                                    results.UseOriginalScale = -1;
                                }
                                // Predictions are fetched when they are requested as a document or
                                // chosen as the downstream output. One fetched document can serve
                                // both purposes, and only the matching output type becomes
                                // ppOutputData.
                                if (results2.Predictions
                                    || Parameters.OutputDocumentType
                                    == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                                {
                                    var preds = results.Predictions;
                                    if (Parameters.OutputDocumentType
                                        == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                                    {
                                        ppOutputData = ModelBase.GenerateDownstreamDoc(preds);
                                    }
                                    if (results2.Predictions)
                                    {
                                        pResultsDocs.Add(preds);
                                    }
                                    preds = null;
                                }
                                // Residuals follow the same rule as predictions. Only one output
                                // type can be chosen, so at most one of the two blocks sets
                                // ppOutputData.
                                if (results2.Residuals
                                    || Parameters.OutputDocumentType
                                    == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                                {
                                    var resids = results.Residuals;
                                    if (Parameters.OutputDocumentType
                                        == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                                    {
                                        ppOutputData = ModelBase.GenerateDownstreamDoc(resids);
                                    }
                                    if (results2.Residuals)
                                    {
                                        pResultsDocs.Add(resids);
                                    }
                                    resids = null;
                                }
                                if (results2.XScoreSpreadsheet)
                                {
                                    pResultsDocs.Add(results.XScoreSpreadsheet);
                                }
                                if (results2.SaveXScores)
                                {
                                    // ResultsVariables is shared by the X and Y saves, so it is
                                    // set just before each save document is read. This way each
                                    // save uses its own destination names.
                                    if (null != results2.SaveXScoresVariables)
                                    {
                                        results.ResultsVariables = results2.SaveXScoresVariables;
                                    }
                                    pResultsDocs.Add(results.SaveXScores);
                                }
                                if (results2.YScoreSpreadsheet)
                                {
                                    pResultsDocs.Add(results.YScoreSpreadsheet);
                                }
                                if (results2.SaveYScores)
                                {
                                    if (null != results2.SaveYScoresVariables)
                                    {
                                        results.ResultsVariables = results2.SaveYScoresVariables;
                                    }
                                    pResultsDocs.Add(results.SaveYScores);
                                }
                                if (results2.Coefficients)
                                {
                                    pResultsDocs.Add(results.Coefficients);
                                }
                                if (results2.XWeightSpreadsheet)
                                {
                                    pResultsDocs.Add(results.XWeightSpreadsheet);
                                }
                                if (results2.LoadingSpreadsheet)
                                {
                                    pResultsDocs.Add(results.LoadingSpreadsheet);
                                }
                                if (results2.YLoadingSpreadsheet)
                                {
                                    pResultsDocs.Add(results.YLoadingSpreadsheet);
                                }
                                if (results2.Eigenvalues)
                                {
                                    pResultsDocs.Add(results.Eigenvalues);
                                }
                                // The number of eigenvalues to plot is copied before the scree
                                // plot is read, so the plot uses it.
                                results.NumberOfEigenvaluesToPlot = results2.NumberOfEigenvaluesToPlot;
                                if (results2.ScreePlotOfEigenvalues)
                                {
                                    pResultsDocs.Add(results.ScreePlotOfEigenvalues);
                                }
                                if (results2.DToModelSpreadsheetX)
                                {
                                    pResultsDocs.Add(results.DToModelSpreadsheetX);
                                }
                                if (results2.LineplotsOfDToModelX)
                                {
                                    pResultsDocs.Add(results.LineplotsOfDToModelX);
                                }
                                if (results2.BarChartOfDToModelX)
                                {
                                    pResultsDocs.Add(results.BarChartOfDToModelX);
                                }
                                // These flags are read through Parameters.Results, which is the
                                // same object as results2 within this run.
                                if (Parameters.Results.DToModelSpreadsheetY)
                                {
                                    pResultsDocs.Add(results.DToModelSpreadsheetY);
                                }
                                if (Parameters.Results.LineplotsOfDToModelY)
                                {
                                    pResultsDocs.Add(results.LineplotsOfDToModelY);
                                }
                                if (Parameters.Results.BarChartOfDToModelY)
                                {
                                    pResultsDocs.Add(results.BarChartOfDToModelY);
                                }
                                if (Parameters.Results.DescriptiveStatistics)
                                {
                                    pResultsDocs.Add(results.DescriptiveStatistics);
                                }
                                if (Parameters.Results.ScaledData)
                                {
                                    pResultsDocs.Add(results.ScaledData);
                                }
                            }
                            if (results.FittedNumberOfComponents > 0)
                            {
                                // A missing auto-removed variables or cases document shows up as a
                                // COMException. It is ignored, so the run goes on without that
                                // document; any other exception is rethrown.
                                try
                                {
                                    if (results2.AutoRemovedVariables)
                                    {
                                        pResultsDocs.Add(results.AutoRemovedVariables);
                                    }
                                }
                                catch (System.Runtime.InteropServices.COMException) { }
                                catch (Exception comE)
                                {
                                    throw comE;
                                }
                                try
                                {
                                    if (results2.AutoRemovedCases)
                                    {
                                        pResultsDocs.Add(results.AutoRemovedCases);
                                    }
                                }
                                catch (System.Runtime.InteropServices.COMException) { }
                                catch (Exception comE)
                                {
                                    throw comE;
                                }
                            }
                            StaDocuments pmml = null;
                            try
                            {
                                // Reading the PMML generator can throw; a failure is treated the
                                // same as having no PMML.
                                pmml = (StaDocuments)results.CodeGeneratorPMML;
                            }
                            catch (Exception)
                            {
                                pmml = null;
                            }

                            // PMML is added as a result document only when requested. The
                            // deployment node is created whenever PMML exists, from the text of
                            // its first report (StaDocuments uses 1-based indexes).
                            if (null != pmml && pmml.Count > 0)
                            {
                                if (((ViewModel.DataMiningAnalysis.Results)results2).PMML)
                                {
                                    pResultsDocs.Add(results.CodeGeneratorPMML);
                                }
                                //it need to call CreatePMMLNode
                                var report = pmml[1] as Report;
                                // The whole report is selected so that SelectionText returns its
                                // full contents for CreatePMMLNode.
                                report.SelectAll();
                                object pmmlText = report.SelectionText;
                                DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref pmmlText, DataMinerModelBase.MSPCDeploymentNodeIdentifier, true);
                            }
                            // A run that produces no document and no downstream output is an
                            // error.
                            if (pResultsDocs.Count == 0 && null == ppOutputData)
                            {
                                throw (new Exception(ErrorMessages.WARNING_PPN_NORESULTS));
                            }
                            // A run that produced output while fitting zero components only shows
                            // a warning; the documents already collected are kept.
                            if ((pResultsDocs.Count > 0 || ppOutputData != null) && results.FittedNumberOfComponents == 0)
                            {
                                ModelBase.ShowWarningMessage(ErrorMessages.WANRING_PPN_NARESULTS);
                            }

                        }
                        else
                        {
                            // Reached when the second Run did not move the analysis to the PLS
                            // results dialog.
                            throw (new Exception(ErrorMessages.ERROT_NODATADEFINED));
                        }
                        // Keeps the analysis reachable until this point, so its COM wrapper is not
                        // collected while the native calls and result documents still depend on
                        // it.
                        GC.KeepAlive(analysis);
                    }
                    else
                    {
                        throw (new Exception(ErrorMessages.ERROR_NODEPVAR_SELECTED));
                    }
                }

                else
                {
                    throw (new Exception(ErrorMessages.VARIABLES_NOT_SELECTED));
                }
            }
            catch (Exception ex)
            {
                // Every failure reaches the host as a new Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (null != analysis)
                {
                    // Steps the analysis back once, and a second time when the results dialog was
                    // reached, matching how far the two Run calls advanced it.
                    analysis.GoBack();
                    if (null != results)
                    {
                        analysis.GoBack();
                    }
                    analysis = null;
                }
                // Forces a collection and waits for finalizers, so that the COM wrappers dropped
                // above are finalized before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        #endregion
    }
}
