/*
 * Configures and runs a NIPALS principal component analysis inside a data-mining node, exposed to
 * COM under the GUID also returned by CLSID. Editing opens a WPF dialog on a copy of the stored
 * view-model parameters, and only a confirmed dialog replaces the stored copy. Variable-selection
 * and save-scores handlers fill that view model through the host's variable dialogs. Execution
 * creates an MSPC analysis, turns the specifications into startup settings, runs it, and then sets
 * the results dialog from the result flags. Finally it collects the chosen result documents, an
 * optional downstream spreadsheet and a PMML deployment node, and writes component and observation
 * lists back into the results for the next edit.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using PCAViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.PCA;
using PCAViews = AlreRen.DataMinerNodes.View.PCA;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    /// <summary>
    /// Principal Component Analysis(NIPALS)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a22a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class PCA : PLSPCANIPALSModelBase, IModelUnitTesting, IDMNode,
        AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.IPCAModel
    {
        /// <summary>
        /// Typed view of the base-class parameter store; the as-cast yields null when the stored
        /// object is not this node's view model, so callers check or catch for that.
        /// </summary>
        private PCAViewModel Parameters
        {
            get => _Parameters as PCAViewModel;

            set => _Parameters = value;
        }
        /// <summary>
        /// Same GUID as the Guid attribute on the class, in registry brace form.
        /// </summary>
        public string CLSID { get => "{c9e2a22a-3d45-11d4-9ff4-00c04fa0d540}"; }

        /// <summary>
        /// Each call builds a fresh, default view model; nothing is shared with the stored
        /// Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.Nodes.PLSPCANIPALS.PCA();

        public DMNodePlacement Placement { get => DMNodePlacement.scDMPlacementAnalysis; }

        #region NODE SPECIFIC METHODS
        /// <summary>
        /// Clears everything in the results that depends on the chosen variables, so a new
        /// selection leaves no stale lists or contribution state. Selected indexes go to -1,
        /// meaning no selection, and the observation page returns to 1; GenerateDataSpecificOnVars
        /// is expected to run right after it.
        /// </summary>
        public void ResetDataSpecificOnVars(PCASpecifications specs, PCAResults results)
        {
			specs.VariableBlocks = null;

            results.ControlVariableList = null;
            results.SelectedControlVariable = null;
            results.ContributionPlot = false;
            results.ContributionSpreadsheet = false;
            results.FullObs.Clear();
            results.Obs.Clear();
            results.SelectedObsPage = 1;
            results.ContributionObservation = null;
            results.FirstListOfComponents.Clear();
            results.SelectedFirstListOfComponentsIndex = -1;
            results.SelectedFirstListOfComponents = null;
            results.SecondListOfComponents.Clear();
            results.SelectedSecondListOfComponentsIndex = -1;
            results.SelectedSecondListOfComponents = null;
        }

        /// <summary>
        /// Runs after ResetDataSpecificOnVars: it raises change notifications first, then rebuilds
        /// the control-variable list from the results and selects its first entry.
        /// ContributionObservationIndex -1 means no contribution observation is chosen yet.
        /// </summary>
        public void GenerateDataSpecificOnVars(PCASpecifications specs, PCAResults results)
        {
            specs.NotifySpecs();
            specs.NotifyCodeSelection();
            results.NotifyResults();

            results.ContributionObservationIndex = -1;
            results.ControlVariableList = results.GetControlVariables();
            results.SelectedControlVariableIndex = 0;
        }

        #endregion

        #region MODELBASE EVENT HANDLERS
        /// <summary>
        /// Opens the host's two-list variable dialog, passing the current second and third variable
        /// strings by reference as the starting selection. The loop reopens the dialog as long as
        /// the user confirms a selection with fewer than two variables in total, and stops on
        /// cancel. Example: one variable in the first list and none in the second gives 1 + 0 &lt;
        /// 2, so an error is shown and the dialog opens again. Nothing happens when the node has no
        /// input source, and sender must be a FrameworkElement inside a Window.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            var parameters = e.Parameters as PCAViewModel;
            bool didSelfHandle;
            InputSpreadsheet inSpread;
            var specs = parameters.Specifications;
            var results = parameters.Results as PCAResults;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Reading the structure of input 1 can throw; the handler then reports it and
                    // leaves the specifications unchanged.
                    inSpread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out didSelfHandle);
                }
                catch
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var numberOfVariables = inSpread.NumberOfVariables;
                object secondVariableString = specs.SecondVariableString;
                object thirdVariableString = specs.ThirdVariableString;
                // The owning window's handle makes the host dialog modal to the node's editor.
                var parentWindowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                var isValid = true;
                do
                {
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)parentWindowHandle,
                        FLAGFOR_VARIABLE_DIALOG, false, null,
                        Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                        (int)VarSelDialogExtraSettings.VSEDITFROMONE, (int)VarSelDialogExtraSettings.VSEDITALLOWZERO,
                        numberOfVariables, ref secondVariableString,
                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                        (int)VarSelDialogExtraSettings.VSEDITFROMTWO, (int)VarSelDialogExtraSettings.VSEDITALLOWZERO,
                        numberOfVariables, ref thirdVariableString))
                    {
                        // Reset on every confirmed pass so a valid second attempt ends the loop
                        // even after an earlier failed one.
                        isValid = true;
                        if (NumberOfVariablesSpecifiedBy(secondVariableString) +
                            NumberOfVariablesSpecifiedBy(thirdVariableString) < 2)
                        {
                            ShowErrorMessage(ErrorMessages.ERROR_ATLEAST_TWOPREDICTORNEEDED);
                            isValid = false;
                        }

                        if (isValid)
                        {
                            // Only a valid selection reaches the specifications; the strings come
                            // back as objects from the dialog and are stored as strings, and the
                            // dependent results are then reset and rebuilt in that order.
                            specs.ResetDisplayOnVariableSelection();
                            specs.SecondVariableString = secondVariableString as string;
                            specs.ThirdVariableString = thirdVariableString as string;

                            ResetDataSpecificOnVars(specs, results);
                            GenerateDataSpecificOnVars(specs, results);
                        }
                    }
                    else
                    {
                        // A cancelled dialog keeps the previous selection and ends the loop.
                        isValid = true;
                    }
                } while (!isValid);
            }
        }

        /// <summary>
        /// Drops contribution outputs and observation paging before the base handler processes the
        /// test-sample change, so observation lists from the earlier sample split are not reused.
        /// </summary>
        public override void event_OkCommandTestSample(object sender, ViewModelEventArgs e)
        {
            var results = Parameters.Results as PCAResults;
            results.ContributionPlot = false;
            results.ContributionSpreadsheet = false;
            results.FullObs.Clear();
            results.Obs.Clear();
            results.SelectedObsPage = 0;
            results.ContributionObservation = null;
            results.NotifyResults();

            base.event_OkCommandTestSample(sender, e);
        }

		/// <summary>
		/// Native entry used after a run to read how many component models the analysis holds; the
		/// count comes back through outMaxNumberOfComponents.
		/// </summary>
		[DllImport("sta_mspc.dll", EntryPoint = "GetNumberOfModels", CallingConvention = CallingConvention.StdCall)]
		public static extern int GetNumberOfModels(ref object analysis, ref int outMaxNumberOfComponents, int flag);

		/// <summary>
		/// Asks for the variables that receive saved scores, using the single-list host dialog on
		/// input 1. On OK with a non-null list the names are stored space-separated; on OK with a
		/// null list the earlier value stays. Cancelling turns SaveScores off, so execution will
		/// not add the save-scores document.
		/// </summary>
		public void _Parameters_GetSaveScores(object sender, EventArgs e)
        {
            var parameters = ((e as ViewModelEventArgs).Parameters as PCAViewModel);
            var specs = parameters.Specifications;
            var results = parameters.Results as PCAResults;

            bool didSelfHandle;
            InputSpreadsheet inSpread;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    inSpread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out didSelfHandle);
                }
                catch
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var numberOfVariables = inSpread.NumberOfVariables;
                var parentWindowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                object varList = null;

                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)parentWindowHandle,
                                            (short)1, null, Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_TITLE, Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_LABEL
                                            , (int)VarSelDialogExtraSettings.VSEDITALLOWZERO, (int)VarSelDialogExtraSettings.VSEDITFROMONE
                                            , numberOfVariables, ref varList))
                {
                    if (varList != null)
                    {
                        // The COM list arrives as an object and is converted to strings before
                        // joining, e.g. three names become "A B C".
                        results.SaveScoresVariables = string.Join(" ", varList.ConvertToStringArray());
                    }
                }
                else
                {
                    results.SaveScores = false;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns false only when the first or second variable string cannot be mapped to column
        /// indexes of input 1; a missing spreadsheet or any other error is shown and still returns
        /// true, as does a null Parameters. Edit and ExecuteModelBase use false to fall back to
        /// default parameters.
        /// </summary>
        private bool CheckVars()
        {
            bool efficientMSPC = true;

            try
            {
                if (Parameters != null)
                {
                    var specs = Parameters.Specifications;
                    bool didSelfHandle;
                    InputSpreadsheet inSpread;

                    inSpread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out didSelfHandle);

                    if (inSpread == null)
                    {
                        throw new System.Runtime.InteropServices.COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
                    }

                    int[] firstVars;
                    int[] secondVars;

                    try
                    {
                        firstVars = VariableNamesToVariableIndexes(VariablesStringToArray(specs.FirstVariableString), inSpread);
                        secondVars = VariableNamesToVariableIndexes(VariablesStringToArray(specs.SecondVariableString), inSpread);
                    }
                    catch
                    {
                        efficientMSPC = false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowErrorMessage(exc.Message);
            }

            return efficientMSPC;
        }

        /// <summary>
        /// Returns every case name of input 1, not just one page; the page and page-size arguments
        /// do not limit the result. Case numbers are 1-based in the spreadsheet and 0-based in the
        /// array, and an empty name is replaced by its case number, so an unnamed case 3 becomes
        /// "3". Returns null when no helper is attached.
        /// </summary>
        public string[] GetCaseNames(int page, int numOfItemsInAPage)
        {
            bool didSelfHandle = false;

            if (DataMinerHelper == null)
            {
                return null;
            }

            var inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out didSelfHandle);
            var names = new string[inputDataset.NumberOfCases];

            for (int caseNumber = 1; caseNumber <= inputDataset.NumberOfCases; caseNumber++)
            {
                names[caseNumber - 1] = inputDataset.get_CaseName(caseNumber);

                if (names[caseNumber - 1].Length <= 0)
                {
                    names[caseNumber - 1] = caseNumber.ToString();
                }
            }

            return names;
        }

        /// <summary>
        /// Edits a copy so that a cancelled dialog leaves the stored Parameters untouched. The
        /// default view model is used when CheckVars fails, which discards settings whose variables
        /// no longer fit the input. Both out flags are true only when the dialog returns true;
        /// errors are shown and leave both false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                var parameters = new PCAViewModel();
                if (CheckVars())
                {
                    parameters = Parameters.CreateCopy() as PCAViewModel;
                }

                var specs = parameters.Specifications;
                var results = parameters.Results as PCAResults;

                // Binds the copy's commands to this model before the window is created, so dialog
                // buttons reach handlers such as event_SelectVariables.
                parameters.WireCommands(this);

                // Loads the full observation list into the results before the window binds to
                // them.
                results.PopulateFullObsFromMacro();

                var window = new PCAViews { DataContext = parameters };
                var showDialog = window.ShowDialog(HWNDParent, this);

                if (showDialog.HasValue && showDialog.Value)
                {
                    // The confirmed window's data context, the edited copy, becomes the stored
                    // parameters.
                    Parameters = window.DataContext as PCAViewModel;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception exc)
            {
                ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Re-syncs the paged observation list with the stored contribution observation. Returns
        /// true only when the stored observation was not on the current page and was found in
        /// FullObs. An out-of-range ContributionObservationIndex counts as not on the current page.
        /// </summary>
        private bool NormalizeObsAndPage(PCAResults results)
        {
            bool result = false;
            // The index matches only when it is inside the current page and the entry at that
            // position is still the stored observation; anything else triggers a search of the
            // full list.
            if (results.ContributionObservationIndex < 0 || results.ContributionObservationIndex >= results.Obs.Count
                || results.ContributionObservation != results.Obs[results.ContributionObservationIndex])
            {//for example if one changes page, contribution obs will still be stored from the last contribution
                for (int obsIndex = 0; obsIndex < results.FullObs.Count; obsIndex++)
                {
                    if (results.FullObs[obsIndex] == results.ContributionObservation)
                    {
                        // Pages hold 20 observations and are numbered from 1; for obsIndex 45 the
                        // page is 45 / 20 + 1 = 3 and the in-page index is 45 % 20 = 5.
                        // PopulateObs has to run before the index is set so that it refers to the
                        // refreshed page.
                        results.SelectedObsPage = obsIndex / 20 + 1;
                        results.PopulateObs();
                        results.ContributionObservationIndex = obsIndex % 20;
                        results.NotifyResults();
                        result = true;
                        // Stops at the first match; if the observation occurs several times in
                        // FullObs the earliest one decides the page.
                        break;
                    }
                }
            }

            return result;
        }
        #endregion Private Methods
        #region Execute
        /// <summary>
        /// Native entry that returns the analysis's observation labels as a COM array through
        /// outObsList.
        /// </summary>
        [DllImport("sta_mspc.dll", EntryPoint = "GetObservationList", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetObservationList(ref object analysis, ref object outObsList, int flag);

        /// <summary>
        /// Runs the analysis for one execution of the node. Results documents go into pResultsDocs,
        /// and ppOutputData is set only when an output document type asks for predictions or
        /// residuals. Any exception is re-raised as a plain Exception that keeps only the message,
        /// and the finally block always forces a garbage collection.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any array type has System.Array as its base type, so this rejects null and non-array
            // input without producing output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputDescriptor = null;
            // Only a single input is used; with zero or several inputs the descriptor stays null
            // and is passed on as such.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
            }

            // Settings whose variable names no longer map to the input are replaced by defaults;
            // this replaces the stored Parameters, not a copy.
            if (!CheckVars())
            {
                Parameters = new PCAViewModel();
            }

            try
            {
                // The analysis starts on its startup dialog, where the MSPC type is chosen; after
                // this Run the code treats Dialog as the PCA startup dialog.
                var pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.MSPC, inputDescriptor);
                (pAnalysis.Dialog as STAMSPC.MSPCStartup).TypeOfAnalysis = STAMSPC.MSPCTypeOfAnalysis.MSPC;
                pAnalysis.Run();
                var dataSpec = Parameters.Specifications as PCASpecifications;
                var results = Parameters.Results as PCAResults;

                // Joins both variable lists into one macro string with a pipe, e.g. "A B" and "C"
                // give "A B | C ". With both lists empty the result is " |  ", exactly 4
                // characters, so a length above 4 means at least one list is not empty.
                var macroStr = string.Format("{0} | {1} ", dataSpec.SecondVariableString, dataSpec.ThirdVariableString);
                if (macroStr.Length > 4)// be careful using string.IsNullOrEmpty(macroStr)
                {
                    #region SelectionConditions

                    var parametersSelectionCondition = Parameters.SelectionCondition;
                    // Include list and expression are copied only when not selecting all cases;
                    // exclusions are copied in either case. A disabled or missing condition leaves
                    // the analysis default.
                    if (parametersSelectionCondition != null && parametersSelectionCondition.Enabled)
                    {
                        var analysisSelectionCondition = pAnalysis.SelectionCondition;
                        if (analysisSelectionCondition != null)
                        {
                            analysisSelectionCondition.Enabled = true;
                            if (!parametersSelectionCondition.SelectAll)
                            {
                                analysisSelectionCondition.IncludeList = parametersSelectionCondition.IncludeList;
                                analysisSelectionCondition.IncludeExpression = parametersSelectionCondition.IncludeExpression;
                            }
                            analysisSelectionCondition.ExcludeList = parametersSelectionCondition.ExcludeList;
                            analysisSelectionCondition.ExcludeExpression = parametersSelectionCondition.ExcludeExpression;
                        }
                    }

                    #endregion SelectionConditions

                    var mspcStartup = (pAnalysis.Dialog as STAMSPC.PCAStartup);
                    mspcStartup.set_Variables(macroStr);
                    if (!string.IsNullOrEmpty(dataSpec.FactorCodes))
                    {
                        mspcStartup.set_FactorCodes(dataSpec.FactorCodes);
                    }

                    // The host uses -1 for true in these COM flags. The test-sample variable name
                    // is converted to macro form, and CodeSelected marks the learning cases.
                    if (((DataMiningAnalysis.Specifications)dataSpec).TestSample != null && ((DataMiningAnalysis.Specifications)dataSpec).TestSample.StatusOn)//there is a test sample
                    {
                        mspcStartup.UseAnalysisAndTestSample = -1;
                        mspcStartup.set_AnalysisAndTestSamples(VariableNamesToMacroString(((DataMiningAnalysis.Specifications)dataSpec).TestSample.VariableForAnalysisString, DataMiner, pThisNode));
                        mspcStartup.set_CodeForLearningSample(((DataMiningAnalysis.Specifications)dataSpec).TestSample.CodeSelected);
                    }

                    mspcStartup.MaxIterations = dataSpec.MaxIterations;
                    mspcStartup.EpsilonOfConvergence = dataSpec.EpsilonOfConvergence;

                    // Only the first true option in each else-if chain is sent; when none is true
                    // the startup dialog keeps its own default.
                    if (dataSpec.AutoFitByCrossValidation)
                    {
                        mspcStartup.AutoFitByCrossValidation = -1;
                    }
                    else if (dataSpec.FixedNumberOfComponents)
                    {
                        mspcStartup.FixedNumberOfComponents = -1;
                        mspcStartup.NumberOfComponents = dataSpec.NumberOfComponents;
                    }
                    else if (dataSpec.MinEigenvalueLimit)
                    {
                        mspcStartup.MinEigenvalueLimit = -1;
                        mspcStartup.EigenvalueLimit = dataSpec.EigenvalueLimit;
                    }

                    if (dataSpec.VFoldCrossValidation)
                    {
                        mspcStartup.VFoldCrossValidation = -1;
                    }
                    else if (dataSpec.VFoldCrossValidationQuick)
                    {
                        mspcStartup.VFoldCrossValidationQuick = -1;
                    }
                    else if (dataSpec.KrzanowskiCrossValidation)
                    {
                        mspcStartup.KrzanowskiCrossValidation = -1;
                    }
                    else if (dataSpec.CrossValidationOff)
                    {
                        mspcStartup.CrossValidationOff = -1;
                    }

                    // Fold count and random seed apply only to the two v-fold variants.
                    if (dataSpec.VFoldCrossValidation
                        || dataSpec.VFoldCrossValidationQuick)
                    {
                        mspcStartup.NumberOfCrossValidationFolds = dataSpec.NumberOfCrossValidationFolds;
                        mspcStartup.RandomSeedOfCrossValidation = dataSpec.RandomSeedOfCrossValidation;
                    }

                    mspcStartup.MinPercentageOfValidCases = dataSpec.MinPercentageOfValidCases;
                    mspcStartup.MinPercentageOfValidVars = dataSpec.MinPercentageOfValidVars;
                    // Only the off state is written; true leaves the startup default as it is.
                    if (dataSpec.AutoRemoveVariables == false)
                    {
                        mspcStartup.AutoRemoveVariables = 0;
                    }
                    if (dataSpec.AutoRemoveCases == false)
                    {
                        mspcStartup.AutoRemoveCases = 0;
                    }

                    if (dataSpec.ApplyMemoryLimit)
                    {
                        mspcStartup.ApplyMemoryLimit = -1;
                        mspcStartup.MemoryLimitInMB = dataSpec.MemoryLimitInMB;
                    }

                    if (dataSpec.DoNotScaleVariables)
                    {
                        mspcStartup.DoNotScaleVariables = -1;
                    }
                    else if (dataSpec.UnitStandardDeviations)
                    {
                        mspcStartup.UnitStandardDeviations = -1;
                    }
                    else if (dataSpec.UserDefinedStandardDeviations)
                    {
                        mspcStartup.UserDefinedStandardDeviations = -1;
                        if (!string.IsNullOrEmpty(dataSpec.StandardDeviations))
                        {
                            mspcStartup.set_StandardDeviations(dataSpec.StandardDeviations);
                        }
                    }
                    // The block count is capped at the number of input variables, and never above
                    // 200. Example: with 150 variables and a requested 180 blocks, a message is
                    // shown and the stored specification is lowered to 150 before being sent.
                    var varN = Math.Min(200, (inputDescriptor.DataSource as Spreadsheet).NumberOfVariables);
                    if (dataSpec.MaxNumberOfVariableBlocks > varN)
                    {
                        ShowErrorMessage(Support.ErrorMessages.ERR_PLSPCANIPALS_MAXVARBLOCK_VALIDATIONMSG);
                        dataSpec.MaxNumberOfVariableBlocks = varN;
                    }
                    mspcStartup.MaxNumberOfVariableBlocks = dataSpec.MaxNumberOfVariableBlocks;
                    if (!string.IsNullOrEmpty(dataSpec.VariableBlocks))
                    {
                        mspcStartup.set_VariableBlocks(dataSpec.VariableBlocks);
                    }

                    // The second Run moves from the startup settings to results; any dialog other
                    // than the PCA results dialog leads to the no-data exception further down.
                    pAnalysis.Run();

                    if (pAnalysis.Dialog is STAMSPC.PCAResults)
                    {
                        var dialog = pAnalysis.Dialog as STAMSPC.PCAResults;
                        
                        // Most result settings and documents below are applied only when at least
                        // one component was fitted.
                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            dialog.NumberOfEigenvaluesToPlot = results.NumberOfEigenvaluesToPlot;
                        }

						// The size of the third variable list, used later to allow a biplot only
						// with more than one variable.
						int numOfColumns = dataSpec.ThirdVariablesCount;
                        if (!results.SortVariablesByImportance)
						{
                            dialog.SortVariablesByImportance = 0;
                        }

                        dialog.TSquareControlLimit = results.TSquareControlLimit;
                        if (results.TSquareWarning)
                        {
                            dialog.TSquareWarning = -1;
                            dialog.TSquareWarningLimit = results.TSquareWarningLimit;
                        }

                        // Extra components can be fitted automatically only when cross-validation
                        // is on.
                        if (!Parameters.Specifications.CrossValidationOff)
                        {
                            if (results.AutoFitMoreComponents)
                            {
								dialog.AutoFitMoreComponents();
                            }
                        }

                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            if (((DataMiningAnalysis.Results)results).Summary)
                            {
                                pResultsDocs.Add(dialog.Summary);
                            }
                            if (results.SummaryView)
                            {
                                pResultsDocs.Add(dialog.SummaryView);
                            }
                            if (results.SpreadsheetOfImportanceOfPredictors)
                            {
                                pResultsDocs.Add(dialog.SpreadsheetOfImportanceOfPredictors);
                            }
                            if (results.GraphOfImportanceOfPredictors)
                            {
                                pResultsDocs.Add(dialog.GraphOfImportanceOfPredictors);
                            }
                            if (results.TSquareChart)
                            {
                                pResultsDocs.Add(dialog.TSquareChart);
                            }
                            if (results.TSquareSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.TSquareSpreadsheet);
                            }
                            if (results.SPEQChart)
                            {
                                pResultsDocs.Add(dialog.SPEQChart);
                            }
                            if (results.SPEQSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.SPEQSpreadsheet);
                            }
                        }
                    
                        if (results.ControlChartForVariable || results.ControlSpreadsheetForVariable)
                        {
                            // Requires ControlVariableList to be filled and the selected index
                            // inside it; GenerateDataSpecificOnVars ensures that after a variable
                            // selection.
                            dialog.set_SelectedControlVariable(results.ControlVariableList[results.SelectedControlVariableIndex]);
                            if (results.ControlChartForVariable)
                            {
                                pResultsDocs.Add(dialog.ControlChartForVariable);
                            }
                            if (results.ControlSpreadsheetForVariable)
                            {
                                pResultsDocs.Add(dialog.ControlSpreadsheetForVariable);
                            }
                        }

                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            if (!string.IsNullOrEmpty(results.SelectedControlComponent))
                            {
                                dialog.set_SelectedControlComponent(results.SelectedControlComponent);
                            }
                            if (results.ControlChartForScore)
                            {
                                pResultsDocs.Add(dialog.ControlChartForScore);
                            }
                            if (results.ControlSpreadsheetForScore)
                            {
                                pResultsDocs.Add(dialog.ControlSpreadsheetForScore);
                            }
                        }
                        // Indexes 0 to 2 map to individuals, samples and batches; any other value
                        // keeps the dialog's current chart type.
                        switch (results.TypeOfControlChartIndex)
                        {
                            case 0: dialog.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.Individuals; break;
                            case 1: dialog.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.Samples; break;
                            case 2: dialog.TypeOfControlChart = STAMSPC.MSPCTypeOfQuality.Batches; break;
                            default:
                                break;
                        }

                        if (results.UsingUserDefinedTarget)
                        {
                            dialog.UsingUserDefinedTarget = -1;
                            dialog.UserDefinedTarget = results.UserDefinedTarget;
                        }
                        if (results.UsingUserDefinedStdDev)
                        {
                            dialog.UsingUserDefinedStdDev = -1;
                            // A user-defined sigma must be positive; zero or a negative value
                            // aborts the run with a validation message.
                            if (results.UserDefinedStdDev > 0)
                            {
                                dialog.UserDefinedStdDev = results.UserDefinedStdDev;
                            }
                            else
                            {
                                throw new System.Exception(Support.ErrorMessages.ERROR_PCAPLS_SIGMAVALUE_VALIDATIONMSG);
                            }
                        }

                        // For sample and batch charts the sample size may not be smaller than the
                        // minimum number of observations per sample, e.g. 3 against a minimum of 5
                        // aborts. Values below 1 are not sent, so the dialog keeps its own.
                        if (dialog.FittedNumberOfComponents > 0 && results.TypeOfControlChartIndex > 0)
                        {
                            if (results.SampleSize < results.MinObservationsPerSample)
                            {
                                throw new System.Exception(Support.ErrorMessages.ERROR_PCAPLS_SAMPLESIZEVALIDATIONMSG);
                            }

                            if (results.SampleSize >= 1)
                            {
                                dialog.SampleSize = results.SampleSize;
                            }

                            if (results.MinObservationsPerSample >= 1)
                            {
                                dialog.MinObservationsPerSample = results.MinObservationsPerSample;
                            }
                        }
                        if (results.ComputeScoreLimitFromStdDev)
                        {
                            dialog.ComputeScoreLimitFromStdDev = -1;
                        }
                        else if (results.ComputeScoreLimitFromP)
                        {
                            dialog.ComputeScoreLimitFromP = -1;
                        }
                        dialog.ScoreControlLimit = results.ScoreControlLimit;

                        if (results.ScoreWarning)
                        {
                            dialog.ScoreWarning = -1;
                            dialog.ScoreWarningLimit = results.ScoreWarningLimit;
                        }

                        object oAnalysis = pAnalysis;

                        // With both component lists empty (typically the first run after a
                        // variable change) the model count is read from the analysis and the lists
                        // are built from it. The first entry is selected in the first list, and
                        // the second entry in the second list only when there are at least two
                        // models; otherwise the saved selections go to the dialog.
                        if ((results.FirstListOfComponents == null || results.FirstListOfComponents.Count == 0)
                            && (results.SecondListOfComponents == null || results.SecondListOfComponents.Count == 0))
                        {
                            int outMaxNumberOfComponents = -1;
                            GetNumberOfModels(ref oAnalysis, ref outMaxNumberOfComponents, 1);
                            results.NumberOfModels = outMaxNumberOfComponents;

                            results.PopulateComponentLists();

                            results.SelectedFirstListOfComponentsIndex = 0;
                            if (results.NumberOfModels > 1)
                            {
                                results.SelectedSecondListOfComponentsIndex = 1;
                            }
                            else
                            {
                                results.SelectedSecondListOfComponentsIndex = -1;
                            }
                            results.SelectedControlComponentIndex = 0;
                        }
                        else
                        {                       
                            if (!string.IsNullOrEmpty(results.SelectedFirstListOfComponents))
                            {
                                dialog.set_SelectedFirstListOfComponents(results.SelectedFirstListOfComponents);
                            }
                            if (!string.IsNullOrEmpty(results.SelectedSecondListOfComponents))
                            {
                                dialog.set_SelectedSecondListOfComponents(results.SelectedSecondListOfComponents);
                            }
                        }

                        if (results.NoLabels)
                        {
                            dialog.NoLabels = -1;
                        }
                        else if (results.LabelWithNumbers)
                        {
                            dialog.LabelWithNumbers = -1;
                        }
                        else if (results.LabelWithNames)
                        {
                            dialog.LabelWithNames = -1;
                        }

                        object pVarNames = null;
                        // The observation list is read anew on every run, so FullObs matches the
                        // rows just analysed before the saved contribution observation is looked
                        // up in it.
                        GetObservationList(ref oAnalysis, ref pVarNames, 1);
                        results.FullObs = (pVarNames.ConvertToArray<string>()).ToList();
                        // After a successful re-sync the in-page index is sent as text (index +
                        // 1); when no re-sync was needed, the observation label at the stored
                        // index is sent. Either way an unusable state resets to index 0 on page 1.
                        if (NormalizeObsAndPage(results))
                        {
                            if (results.Obs.Count > 0 && results.ContributionObservationIndex >= 0)
                            {
                                dialog.set_ContributionObservation(string.Format("{0}", (results.ContributionObservationIndex + 1)));
                            }
                            else
                            {
                                results.ContributionObservationIndex = 0;
                                results.SelectedObsPage = 1;
                            }
                        }
                        else if (results.Obs.Count > 0 && results.ContributionObservationIndex >= 0 && results.ContributionObservationIndex < results.Obs.Count)
                        {
                            dialog.set_ContributionObservation(string.Format("{0}", results.Obs[results.ContributionObservationIndex]));
                        }
                        else
                        {
                            results.ContributionObservationIndex = 0;
                            results.SelectedObsPage = 1;
                        }

                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            #region  hotelling & score contrib
                            // Score contribution wins over Hotelling contribution when both are
                            // set.
                            if (results.ScoreContribution)
                            {
                                dialog.ScoreContribution = 1;
                            }
                            else if (results.HotellingContribution)
                            {
                                dialog.HotellingContribution = 1;
                            }

                            if (results.ContributionPlot)
                            {
                                pResultsDocs.Add(dialog.ContributionPlot);
                            }
                            if (results.ContributionSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.ContributionSpreadsheet);
                            }

                            #endregion hotelling & score contrib
                            // A biplot needs at least two fitted components and at least two
                            // variables in the third list; otherwise the biplot settings are
                            // skipped.
                            if (results.Biplot && dialog.FittedNumberOfComponents > 1 && numOfColumns > 1)
                            {
                                dialog.Biplot = -1;
                                if (results.StandardizedBiplot)
                                {
                                    dialog.StandardizedBiplot = -1;
                                }
                                if (!string.IsNullOrEmpty(results.BiplotVariables))
                                {
                                    dialog.set_BiplotVariables(results.BiplotVariables);
                                }
                            }
                            if (results.LineplotsOfLoadings)
                            {
                                pResultsDocs.Add(dialog.LineplotsOfLoadings);
                            }
                            if (results.LineplotsOfScores)
                            {
                                pResultsDocs.Add(dialog.LineplotsOfScores);
                            }
                            if (results.ScoreControlSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.ScoreControlSpreadsheet);
                            }

                            // Score and loading scatterplots are added only with more than two
                            // components and a selection in each component list.
                            if (dialog.FittedNumberOfComponents > 2
                                && results.FirstListOfComponents != null && results.FirstListOfComponents.Count > 0 && results.SelectedFirstListOfComponentsIndex >= 0
                                && results.SecondListOfComponents != null && results.SecondListOfComponents.Count > 0 && results.SelectedSecondListOfComponentsIndex >= 0)
                            {
                                if (results.ScatterplotsOfScores)
                                {
                                    pResultsDocs.Add(dialog.ScatterplotsOfScores);
                                }
                                if (results.ScoreScatterSpreadsheet)
                                {
                                    pResultsDocs.Add(dialog.ScoreScatterSpreadsheet);
                                }
                                if (results.ScatterplotsOfLoadings)
                                {
                                    pResultsDocs.Add(dialog.ScatterplotsOfLoadings);
                                }
                            }
                        }

                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            if (results.IncludeTestSample && ((DataMiningAnalysis.Specifications)dataSpec).TestSample != null && ((DataMiningAnalysis.Specifications)dataSpec).TestSample.StatusOn)
                            {
                                try
                                {
                                    dialog.IncludingTestSamples = -1;
                                }
                                catch
                                {
                                    ShowErrorMessage(ErrorMessages.ERROR_PPN_IncludeTestSample);
                                    results.IncludeTestSample = false;
                                }
                            }
                            if (results.UseOriginalScale)
                            {
                                dialog.UseOriginalScale = -1;
                            }

                            // Predictions are fetched once and used twice: as the downstream
                            // output when the output type asks for them and as a result document
                            // when their flag is set. Residuals follow the same pattern below, and
                            // OutputDocumentType selects which one, if either, becomes
                            // ppOutputData.
                            if (results.Predictions || Parameters.OutputDocumentType == PLSPCAOutDocTypes.Predictions)
                            {
                                object predictions = dialog.Predictions;
                                
                                if (Parameters.OutputDocumentType == PLSPCAOutDocTypes.Predictions)
                                {
                                    ppOutputData = GenerateDownstreamDoc(predictions);
                                }
                                if (results.Predictions)
                                {
                                    pResultsDocs.Add(predictions);
                                }
                            }
                            if (results.Residuals || Parameters.OutputDocumentType == PLSPCAOutDocTypes.Residuals)
                            {
                                object residuals = dialog.Residuals;
                                
                                if (Parameters.OutputDocumentType == PLSPCAOutDocTypes.Residuals)
                                {
                                    ppOutputData = GenerateDownstreamDoc(residuals);
                                }
                                if (results.Residuals)
                                {
                                    pResultsDocs.Add(residuals);
                                }
                            }

                            // The target variables must be set on the dialog before the
                            // save-scores document is fetched.
                            if (results.SaveScores)
                            {
                                if (results.SaveScoresVariables != null)
                                {
                                    dialog.ResultsVariables = results.SaveScoresVariables;
                                }
                                pResultsDocs.Add(dialog.SaveScores);
                            }
                            if (results.XScoreSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.ScoreSpreadsheet);
                            }
                            if (results.LoadingSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.LoadingSpreadsheet);
                            }
                            if (results.Eigenvalues)
                            {
                                pResultsDocs.Add(dialog.Eigenvalues);
                            }
                            if (results.EigenVectors)
                            {
                                pResultsDocs.Add(dialog.Eigenvectors);
                            }
                            if (results.ScreePlotOfEigenvalues)
                            {
                                pResultsDocs.Add(dialog.ScreePlotOfEigenvalues);
                            }
                            if (results.DToModelSpreadsheet)
                            {
                                pResultsDocs.Add(dialog.DToModelSpreadsheet);
                            }
                            if (results.LineplotsOfDToModel)
                            {
                                pResultsDocs.Add(dialog.LineplotsOfDToModel);
                            }
                            if (results.BarChartOfDToModel)
                            {
                                pResultsDocs.Add(dialog.BarChartOfDToModel);
                            }
                            if (results.DescriptiveStatistics)
                            {
                                pResultsDocs.Add(dialog.DescriptiveStatistics);
                            }
                            if (results.ScaledData)
                            {
                                pResultsDocs.Add(dialog.ScaledData);
                            }
                        }

                        if (dialog.FittedNumberOfComponents > 0)
                        {
                            // A COM failure when fetching an auto-removed variables or cases
                            // document is ignored, so the run goes on without it; other exceptions
                            // are rethrown.
                            try
                            {
                                if (results.AutoRemovedVariables)
                                {
                                    pResultsDocs.Add(dialog.AutoRemovedVariables);
                                }
                            }
                            catch (COMException) { }
                            catch (Exception exc) { throw exc; }

                            try
                            {
                                if (results.AutoRemovedCases)
                                {
                                    pResultsDocs.Add(dialog.AutoRemovedCases);
                                }
                            }
                            catch (COMException) { }
                            catch (Exception exc) { throw exc; }
                        }

                        StaDocuments codeDoc = null;
                        try
                        {
                            // Failure to get PMML code is treated as having none.
                            codeDoc = dialog.CodeGeneratorPMML as StaDocuments;
                        }
                        catch (Exception)
                        {
                            codeDoc = null;
                        }
                        // The first document of the collection (COM collections are 1-based) is
                        // read as a report and its full text becomes the PMML handed to
                        // CreatePMMLNode. The deployment node is created whenever code exists; the
                        // PMML flag only decides whether the code document is also listed among
                        // the results.
                        if (codeDoc != null && codeDoc.Count > 0)
                        {
                            if (((DataMiningAnalysis.Results)results).PMML)
                            {
                                pResultsDocs.Add(dialog.CodeGeneratorPMML);
                            }
                            var report = codeDoc[1] as Report;
                            report.SelectAll();
                            var xmlReport = report.SelectionText as object;
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref xmlReport, DataMinerModelBase.MSPCDeploymentNodeIdentifier, true);
                        }
                        // A run must yield at least one document or a downstream output, otherwise
                        // it fails. Results with zero fitted components are kept but trigger a
                        // warning.
                        if (pResultsDocs.Count == 0 && ppOutputData == null)
                        {
                            throw new System.Exception(Support.ErrorMessages.WARNING_PPN_NORESULTS);
                        }
                        if ((pResultsDocs.Count > 0 || ppOutputData != null) && dialog.FittedNumberOfComponents == 0)
                        {
                            ShowWarningMessage(Support.ErrorMessages.WANRING_PPN_NARESULTS);
                        }
                    }
                    else
                    {
                        throw new System.Exception(Support.ErrorMessages.ERROT_NODATADEFINED);
                    }
                    // Keeps the analysis COM object reachable until every document has been read
                    // from its dialog.
                    GC.KeepAlive(pAnalysis);
                }
                else
                {
                    throw new System.Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                }
            }
            catch (Exception exception)
            {
                // Only the message is carried over; the original exception type and stack trace
                // are lost.
                throw new System.Exception(exception.Message);
            }
            finally
            {
                // Runs after success and failure alike, forcing a full collection and waiting for
                // finalizers so unreferenced runtime wrappers are finalized before the method
                // returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        #endregion Execute
    }
}
