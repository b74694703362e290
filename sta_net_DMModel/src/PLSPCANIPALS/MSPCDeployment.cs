/*
 * Deploys one of the MSPC models connected to this Data Miner node, reading each model from the
 * PMML its provider node exposes. Parameters holds the node view model, and every method reads the
 * connected models afresh through ModelsWithProviderNode. Edit works on a copy of Parameters: it
 * checks the copy's variables against the input, fills it from the chosen model (LoadModel),
 * rejects options the model type cannot give (ValidateModel), shows the dialog, and keeps the copy
 * only on OK. The public handlers take a ViewModelEventArgs carrying the view model, open variable
 * or batch-code pickers, and write the picks into its results. ExecuteModelBase repeats the
 * checks, runs the host's MSPC analysis in deployment mode and turns each chosen option into a
 * results document, one of which can also become the downstream dataset.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using STATISTICA;
using System.Windows;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.View;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using static AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;
using System.Web.UI;
using AlreRen.DataMinerNodes.Model.Nodes.Deployment;
using AlreRen.DataMinerNodes.View.PLSPCANIPALS;
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.Model.Nodes;



namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    /// <summary>
    /// Interface for STATISTICADataMiner
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a231-3d45-11d4-9ff4-00c04fa0d540")]
    public class MSPCDeployment : RapidDeploymentBase, IModelUnitTesting, IDMNode, IConsumeModel, AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.IMSPCDeploymentModel
    {
        #region IDMNode private variables
        /// <summary>
        /// Typed view of the base class's _Parameters field; the getter uses "as", so a stored
        /// object of any other type reads as null rather than throwing.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment Parameters
        {
            get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment; }
            set { _Parameters = value; }
        }
        #endregion

        #region IDMNode implementation



        /// <summary>
        /// Gets Unit parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // A fresh default view model is built on every read; nothing is cached, so two
                // reads give two separate instances.
                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment dlg = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment();

                return dlg;
            }
        }

        public override void Init(object v)
        {
            // Called when dictionary is assigned
            if (v != null)
            {
                DICTIONARYLib._Dictionary DM_SplitData = (DICTIONARYLib._Dictionary)v;
            }
        }

        /// <summary>
        /// Gets a unique identifier.
        /// </summary>
        public string CLSID => "{c9e2a231-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Where this node is located in the node tree.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// Does this node supply data.
        /// </summary>
        public override bool HasOutputDataset => true;

        #region help functions

        /// <summary>
        /// Extract VariableCode into collection
        /// </summary>
        /// <param name="varList">variables for which codes are needed</param>
        private string[] GetVarCode(string[] varList)
        {
            // Returns every code of the first named variable in input 1, or null. The lookup runs
            // only when the helper reports the input as a new dataset and the list has at least
            // one name. Example: {"Batch"} maps to that column's index, and VariableCodesToArray
            // with "*" yields all of its codes, such as {"B1","B2","B3"}.
            global::STATISTICA.InputDescriptor ssDesc = null;
            bool isNewDataset = false;
            ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);
            string[] itemCode = null;
            int[] nodeIndexSelected = null;

            if (isNewDataset && varList != null && varList.Length > 0)
            {
                // Only nodeIndexSelected[0] is used below, so any names after the first in varList
                // have no effect on the result.
                nodeIndexSelected = VariableNamesToVariableIndexes(varList, ssDesc.DataSource, false);
                itemCode = SupportFunctions
                    .ConvertToArray<string>(
                        ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1,
                        nodeIndexSelected[0], "*"));
            }
            // Null when the dataset is not new or no names were given; callers assign this value
            // as it is.
            return itemCode;
        }

        /// <summary>
        /// This funciton is used when selecting another model to deploy.
        /// Once this function is called,the unspecified parameters of the trajectory codes will be deafult.
        /// </summary>
        private void RecoverTrajectoryCodes(AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment nodeVM)
        {
            // Fills SelectedBatchesForTrajectoryPlotArray with all codes of the model's dependent
            // variable, but only while that array is null or empty, so a choice the user already
            // made is kept. The PMML read here comes from the first connected model, index 0.
            global::STATISTICA.InputDescriptor ssDesc = null;
            var spreadSheetResults = nodeVM.Results;
            bool isNewDataset = false;
            ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);

            ErrorCodes anErrorCode = ErrorCodes.None;
            IModelComparisonFunctionBase[] providerNodes;
            // Lists the models on provider nodes connected to this node; a null or empty list
            // stops the method with the no-models error before any indexing.
            var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
            providerNodes = result;
            if ((providerNodes == null) || (providerNodes.Length == 0))
                throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);

            // The type check comes before the cast, because ModelData.PMML is only reachable
            // through IModelForModelComparison.
            if (!(providerNodes[0] is IModelForModelComparison)) throw new InvalidCastException();
            PMMLParser parser = new PMMLParser((providerNodes[0] as IModelForModelComparison).ModelData.PMML);

            //Init trajectory variable codes parameters
            if (spreadSheetResults.SelectedBatchesForTrajectoryPlotArray == null
                || spreadSheetResults.SelectedBatchesForTrajectoryPlotArray.Length == 0)
            {
                int[] nodeIndexSelected = null;
                if (parser.DependentVariable != null && parser.DependentVariable.Count() > 0)
                {
                    nodeIndexSelected = VariableNamesToVariableIndexes(parser.DependentVariable.ToArray(), ssDesc.DataSource, false);
                    object selectedVarCodes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1,
                        nodeIndexSelected[0], "*");
                    // VariableCodesToArray returns a plain object; only a result whose base type
                    // is Array is converted, and anything else leaves the trajectory selection
                    // untouched.
                    if (selectedVarCodes != null && selectedVarCodes.GetType().BaseType == typeof(Array))
                    {
                        spreadSheetResults.SelectedBatchesForTrajectoryPlotArray = SupportFunctions.ConvertToArray<string>(selectedVarCodes);
                    }
                }
            }
        }

        /// <summary>
        /// This funciton is used when selecting another model to deploy.
        /// Once this function is called,the items of the observation dropdown list will be updated.
        /// </summary>
        private void RecoverAllCodes(AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment nodeVM)
        {
            // Refills the results lists from the model at nodeVM.ModelIndex. Batch model types
            // fill time codes and observations only when they are empty and always replace the
            // trajectory variables; PCA and PLS take the input's case ids as observations. The
            // method ends by filling the trajectory batch codes through RecoverTrajectoryCodes.
            var spreadSheetResults = nodeVM.Results;
            global::STATISTICA.InputDescriptor ssDesc = null;
            bool isNewDataset = false;
            ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);

            ErrorCodes anErrorCode = ErrorCodes.None;
            IModelComparisonFunctionBase[] providerNodes;
            var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
            providerNodes = result;
            if ((providerNodes == null) || (providerNodes.Length == 0))
                throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);

            // Indexing by nodeVM.ModelIndex means an index outside the model list throws
            // IndexOutOfRangeException to the caller.
            if (!(providerNodes[nodeVM.ModelIndex] is IModelForModelComparison)) throw new InvalidCastException();
            PMMLParser parser = new PMMLParser((providerNodes[nodeVM.ModelIndex] as IModelForModelComparison).ModelData.PMML);
            switch (parser.CurrentNode)
            {
                // The three batch model types share one path: time codes, batch-variable
                // observations and trajectory variables.
                case PMMLParser.AnalysisNodes.MBPCAAnalysis:
                case PMMLParser.AnalysisNodes.BMPLS:
                case PMMLParser.AnalysisNodes.MPCAAnalysis:
                    //Init Time
                    if (spreadSheetResults.TimeForContribution == null || spreadSheetResults.TimeForContribution.Length == 0)
                    {
                        // Time codes come straight from the PMML and are set only when the list is
                        // null or empty.
                        spreadSheetResults.TimeForContribution = parser.TimeCodes;
                    }
                    //Init Observation
                    if (spreadSheetResults.ObservationOrBatch == null || spreadSheetResults.ObservationOrBatch.Length == 0)
                    {
                        List<string> dependentVar = parser.DependentVariable;
                        if (dependentVar != null && dependentVar.Count() > 0)
                        {
                            // Observations are the codes of the dependent variable, read through
                            // GetVarCode, and may be null.
                            spreadSheetResults.ObservationOrBatch = GetVarCode(dependentVar.ToArray());
                        }
                    }
                    //Init trajectory variable variable parameters
                    string[] trajectoryVariableArray =
                        new string[parser.Predictors.Count() - 1];
                    trajectoryVariableArray = parser.ContPredictors.ToArray();
                    // Unlike time codes and observations, the trajectory variables are always
                    // replaced, here by the model's continuous predictors.
                    spreadSheetResults.TrajectoryVariableArray = trajectoryVariableArray;
                    break;
                case PMMLParser.AnalysisNodes.PLS:
                case PMMLParser.AnalysisNodes.PCA:
                    // For PCA and PLS an observation is a case of the input, named by GetCaseIds;
                    // a null result keeps the current list.
                    string[] caseIds = GetCaseIds();
                    if (caseIds != null)
                    {
                        spreadSheetResults.ObservationOrBatch = caseIds;
                    }
                    break;
                default:
                    break;
            }

            //Init trajectory codes parameters
            RecoverTrajectoryCodes(nodeVM);
        }
        #endregion
        #region control event

        #region saveScore
        /// <summary>
        /// Select variables for saving the sores.
        /// </summary>
        public void _Parameters_SaveScores(object sender, EventArgs e)
        {
            // Invoked with a FrameworkElement sender that sits inside a Window, and with event
            // args whose Parameters is the node view model. The method opens the host variable
            // picker over the model's variables and stores the pick as a space-separated text in
            // SaveScoresVariables. Any failure, including a cast of sender or e, ends in an error
            // message and is not rethrown.
            var spreadSheetResults = ((e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment).Results;
            global::STATISTICA.InputDescriptor ssDesc = null;
            bool isNewDataset = false;
            try
            {
                ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);
                // The window handle becomes the owner of the host's modal selection dialog.
                IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                ErrorCodes anErrorCode = ErrorCodes.None;
                IModelComparisonFunctionBase[] providerNodes;
                var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
                providerNodes = result;
                if ((providerNodes == null) || (providerNodes.Length == 0))
                    throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);

                // Scores are chosen against the first connected model's PMML.
                if (!(providerNodes[0] is IModelForModelComparison)) throw new InvalidCastException();
                PMMLParser parser = new PMMLParser((providerNodes[0] as IModelForModelComparison).ModelData.PMML);

                List<string> varNames = parser.DependentVariable;
                List<string> predictors = parser.Predictors;
                // The list holds the dependent variables followed by the predictors; its length is
                // handed to VarSelDialog1 as varAmounts.
                varNames.AddRange(predictors);
                object selectedVars = null;
                // Example: one dependent variable and five predictors give a count of 6.
                int varAmounts = varNames.Count();
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, 1, null,
                    Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_TITLE, Resource.ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_LABEL,
                    0, 1, varAmounts, ref selectedVars))
                {
                    if (selectedVars != null)
                    {
                        // The picked entries are joined with single spaces, so the picks "3" and
                        // "5" are stored as "3 5". A null pick leaves the earlier text.
                        spreadSheetResults.SaveScoresVariables = string.Join(" ", SupportFunctions.ConvertToStringArray(selectedVars));
                    }
                }
                else
                {
                    // When the dialog returns false, the save-scores option is turned off, so it
                    // is not left on without variables.
                    spreadSheetResults.SaveScores = false;
                }
            }
            catch (System.Exception exc)
            {
                // Errors are shown to the user and swallowed, so the view model keeps whatever
                // state it had before the failure.
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }
        #endregion

        #region selectBatchForScorePlot and trajectory plot

        /// <summary>
        /// Select batch codes for a batch score plot.
        /// </summary>
        public void _Parameters_SelectBatchCodesForScorePlot(object sender, EventArgs e)
        {
            // Builds a checkbox list from the codes of the model's single dependent (batch)
            // variable and shows it modally. Codes already in SelectedBatchesForScorePlotArray
            // start checked. On OK the checked codes replace that array; on any other close the
            // score trajectory chart is turned off.
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment;

            global::STATISTICA.InputDescriptor ssDesc = null;
            var spreadSheetResults = parameters.Results;
            bool isNewDataset = false;
            try
            {
                ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);
                IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                #region Get VariableCode
                //Get all VariableCode
                int[] nodeIndexSelected = null;
                string[] varCodes = null;

                ErrorCodes anErrorCode = ErrorCodes.None;
                IModelComparisonFunctionBase[] providerNodes;
                var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
                providerNodes = result;

                var oDlgVM = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.SelectBachCodesDialog();
                var oDlg = new AlreRen.DataMinerNodes.View.PLSPCANIPALS.ResultsSelectBatchCodesDlg();
                // A missing model list stops the handler here, and the error message is shown by
                // the catch below.
                if ((providerNodes == null) || (providerNodes.Length == 0))
                    throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);

                if (!(providerNodes[0] is IModelForModelComparison)) throw new InvalidCastException();
                PMMLParser parser = new PMMLParser((providerNodes[0] as IModelForModelComparison).ModelData.PMML);

                //Get all VariableLabels
                string[] varLables = parser.DependentVariable.ToArray();
                // Exactly one dependent variable is required; none or two or more end in the
                // DependetVariableNotSelected message.
                if (varLables != null && varLables.Length == 1)
                {
                    nodeIndexSelected = VariableNamesToVariableIndexes(varLables, ssDesc.DataSource, false);
                    //Get all VariableCodes
                    if (nodeIndexSelected != null && nodeIndexSelected.Length == 1)
                    {
                        // Codes are read only when the name maps to exactly one column; otherwise
                        // varCodes stays null and the list is shown empty.
                        varCodes = GetCodesForVariable(nodeIndexSelected[0]);
                    }
                    //Get the UI element

                    oDlgVM.BatchCodeList.Clear();
                    if (varCodes != null && varCodes.Length > 0)
                    {
                        for (int i = 0; i < varCodes.Length; i++)
                        {
                            var item = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MultipleSelectionItem4Var();
                            item.Content = varCodes[i];
                            // Contains on the saved array compares whole strings, so a code
                            // checked earlier shows checked again when the list is reopened.
                            if (spreadSheetResults.SelectedBatchesForScorePlotArray != null &&
                                spreadSheetResults.SelectedBatchesForScorePlotArray.Length > 0 &&
                                spreadSheetResults.SelectedBatchesForScorePlotArray.Contains(varCodes[i]))
                            {
                                item.IsSelected = true;
                            }
                            oDlgVM.BatchCodeList.Add(item);
                        }
                    }
                    oDlgVM.Note = Resource.ID_PLSPCANIPALS_SELECTBATCHCODES4SCORE_NOTE;
                    (oDlg as FrameworkElement).DataContext = oDlgVM;
                    // The handler is attached before ShowDialog, so it runs as the modal window
                    // closes, before ShowDialog returns.
                    oDlg.Closed += delegate
                    {
                        if (oDlg.DialogResult == true)
                        {
                            // The view model is read back from the window's DataContext, so the
                            // handler sees the checkbox states the dialog left there.
                            oDlgVM = ((FrameworkElement)oDlg).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.SelectBachCodesDialog;
                            List<string> customBatchCodeArr = new List<string>();
                            foreach (var item in oDlgVM.BatchCodeList)
                            {
                                if (item.IsSelected)
                                {
                                    customBatchCodeArr.Add(item.Content);
                                }
                            }
                            // The new array keeps the order of the code list and is empty when
                            // nothing was checked.
                            spreadSheetResults.SelectedBatchesForScorePlotArray = customBatchCodeArr.ToArray();
                        }
                        else
                        {
                            // Cancel or closing the window leaves the saved batch codes as they
                            // were and switches off the score trajectory chart.
                            spreadSheetResults.ScoreTrajectoryChart = false;
                        }
                    };
                    // Blocks until the dialog closes; the Closed handler above has then already
                    // written its result.
                    oDlg.ShowDialog();

                    #endregion
                }
                else
                {
                    // Reached when the model has no dependent variable or has more than one.
                    throw new System.Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (System.Exception exc)
            {
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Select batch codes for a variable score plot.
        /// </summary>
        public void _Parameters_SelectBatchCodesForTrajectoryPlot(object sender, EventArgs e)
        {
            // Same flow as the score-plot picker, but it starts from and writes
            // SelectedBatchesForTrajectoryPlotArray, shows the trajectory note, and on cancel
            // turns off VariableTrajectoryPlot.
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment;
            global::STATISTICA.InputDescriptor ssDesc = null;
            var spreadSheetResults = parameters.Results;
            bool isNewDataset = false;
            try
            {
                ssDesc = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out isNewDataset);
                IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                #region Get VariableCode
                //Get all VariableCode
                int[] nodeIndexSelected = null;
                string[] varCodes = null;

                ErrorCodes anErrorCode = ErrorCodes.None;
                IModelComparisonFunctionBase[] providerNodes;
                var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
                providerNodes = result;

                var oDlgVM = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.SelectBachCodesDialog();
                var oDlg = new AlreRen.DataMinerNodes.View.PLSPCANIPALS.ResultsSelectBatchCodesDlg();
                // A missing model list stops the handler here, and the error message is shown by
                // the catch below.
                if ((providerNodes == null) || (providerNodes.Length == 0))
                    throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);

                if (!(providerNodes[0] is IModelForModelComparison)) throw new InvalidCastException();
                PMMLParser parser = new PMMLParser((providerNodes[0] as IModelForModelComparison).ModelData.PMML);

                //Get all VariableLabels
                string[] varLables = parser.DependentVariable.ToArray();
                // Exactly one dependent variable is required, as for the score-plot picker.
                if (varLables != null && varLables.Length == 1)
                {
                    nodeIndexSelected = VariableNamesToVariableIndexes(varLables, ssDesc.DataSource, false);
                    //Get all VariableCodes
                    if (nodeIndexSelected != null && nodeIndexSelected.Length == 1)
                    {
                        varCodes = GetCodesForVariable(nodeIndexSelected[0]);
                    }
                    //Get the UI element

                    oDlgVM.BatchCodeList.Clear();
                    if (varCodes != null && varCodes.Length > 0)
                    {
                        for (int i = 0; i < varCodes.Length; i++)
                        {
                            var item = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MultipleSelectionItem4Var();
                            item.Content = varCodes[i];
                            // Codes already chosen for the trajectory plot start checked.
                            if (spreadSheetResults.SelectedBatchesForTrajectoryPlotArray != null &&
                                spreadSheetResults.SelectedBatchesForTrajectoryPlotArray.Length > 0 &&
                                spreadSheetResults.SelectedBatchesForTrajectoryPlotArray.Contains(varCodes[i]))
                            {
                                item.IsSelected = true;
                            }
                            oDlgVM.BatchCodeList.Add(item);
                        }
                    }
                    // The note is the only text in the dialog that differs between the two
                    // pickers.
                    oDlgVM.Note = Resource.ID_PLSPCANIPALS_SELECTBATCHCODES4TRAJECTORY_NOTE;
                    (oDlg as FrameworkElement).DataContext = oDlgVM;
                    oDlg.Closed += delegate
                    {
                        if (oDlg.DialogResult == true)
                        {
                            oDlgVM = ((FrameworkElement)oDlg).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.SelectBachCodesDialog;
                            List<string> customBatchCodeArr = new List<string>();
                            foreach (var item in oDlgVM.BatchCodeList)
                            {
                                if (item.IsSelected)
                                {
                                    customBatchCodeArr.Add(item.Content);
                                }
                            }
                            // The checked codes replace the trajectory-plot selection, in the
                            // order of the list.
                            spreadSheetResults.SelectedBatchesForTrajectoryPlotArray = customBatchCodeArr.ToArray();
                        }
                        else
                        {
                            // Cancel switches off the variable trajectory plot and keeps the
                            // previous codes.
                            spreadSheetResults.VariableTrajectoryPlot = false;
                        }
                    };
                    oDlg.ShowDialog();

                    #endregion
                }
                else
                {
                    throw new System.Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (System.Exception exc)
            {
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }
        #endregion

        #region SaveVarsForDownstream
        /// <summary>
        /// For saven variables for downstream.
        /// </summary>
        public void _Parameters_SaveVarsForDownstream(object sender, EventArgs e)
        {
            // Opens the host variable picker so the user can choose the input variables passed
            // downstream. For batch model types the batch and time variables are left out of the
            // default range and out of the allowed count. The pick is stored as text in
            // SavedVariablesForDownstream.
            try
            {
                // Without an input connection there is nothing to pick from, so the handler
                // reports the input-data error instead.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)//has connection
                {
                    // The results view model is reached through BaseResults of the view model
                    // carried by the event args.
                    AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeploymentResults vM =
                        ((((e as ViewModelEventArgs).Parameters as DataMiningViewModelMainBase).BaseResults) as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeploymentResults);
                    bool isNewDataset = false;
                    //Get the Input dataset
                    global::STATISTICA.InputSpreadsheet ssDesc =
                      DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isNewDataset);

                    // A null structure means the input columns cannot be listed, which ends in a
                    // COMException that is caught below.
                    if (ssDesc == null)
                    {
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure,
                            ComExceptionCodes.E_FAIL);
                    }
                    // nVars starts as the number of input columns and is lowered by one for each
                    // batch or time variable, and the result is handed to the picker.
                    int nVars = ssDesc.NumberOfVariables;
                    // The earlier selection is passed by ref into the picker, and on success it is
                    // replaced by the new pick.
                    object selectedVars = vM.SavedVariablesForDownstream;

                    String defaultVars = String.Empty;
                    switch (vM.CurrentNode)
                    {
                        case PMMLParser.AnalysisNodes.PLS:
                        case PMMLParser.AnalysisNodes.PCA:
                            // PCA and PLS give no default range, so the picker opens without one.
                            defaultVars = null;
                            break;
                        case PMMLParser.AnalysisNodes.MBPCAAnalysis:
                        case PMMLParser.AnalysisNodes.BMPLS:
                        case PMMLParser.AnalysisNodes.MPCAAnalysis:
                            List<string> nameList = new List<string>();
                            // Each excluded name, if present, lowers nVars by one and is looked up
                            // by name below.
                            if (vM.BatchVariable != null)
                            {
                                nVars--;
                                nameList.Add(vM.BatchVariable);
                            }
                            if (vM.TimeVariable != null)
                            {
                                nVars--;
                                nameList.Add(vM.TimeVariable);
                            }
                            //Init the default value denpend on the model.
                            int[] selectedIndex = VariableNamesToVariableIndexes(nameList.ToArray(), ssDesc, false);
                            // The indexes are 1-based column numbers, as the ranges built from
                            // them show.
                            if (selectedIndex != null && selectedIndex.Length > 0)
                            {
                                // After sorting, selectedIndex[0] is the lower column and
                                // selectedIndex[1] the higher, whichever of batch or time each one
                                // is.
                                selectedIndex = selectedIndex.OrderBy(x => x).ToArray();
                                int totalVars = ssDesc.NumberOfVariables;
                                if (selectedIndex != null)
                                {
                                    // With one excluded column among totalVars = 10: column 1
                                    // gives "2-10", column 4 gives "1-3 5-10", and column 10 gives
                                    // "1-9". Any other count of indexes, or one index with fewer
                                    // than two columns, returns from the handler without showing
                                    // the picker.
                                    if (selectedIndex.Length == 1 && ssDesc.NumberOfVariables >= 2)
                                    {
                                        int batchIndex = selectedIndex[0];
                                        if (batchIndex == 1)
                                        { defaultVars = string.Format("2-{0}", totalVars); }
                                        else if (batchIndex < totalVars)
                                        { defaultVars = string.Format("1-{0} {1}-{2}", batchIndex - 1, batchIndex + 1, totalVars); }
                                        else { defaultVars = string.Format("1-{0}", totalVars - 1); }
                                    }
                                    else if (selectedIndex.Length == 2 && ssDesc.NumberOfVariables > 2)
                                    {
                                        // The variable names follow the sorted order, so timeIndex
                                        // is simply the higher of the two excluded columns.
                                        int batchIndex = selectedIndex[0];
                                        int timeIndex = selectedIndex[1];
                                        // Adjacent columns are cut as a single block. With
                                        // totalVars = 10: columns 1 and 2 give "3-10", 4 and 5
                                        // give "1-3 6-10", and 9 and 10 give "1-8".
                                        if (timeIndex == batchIndex + 1)
                                        {
                                            if (batchIndex == 1)
                                                defaultVars = string.Format("3-{0}", totalVars);
                                            else if (timeIndex < totalVars)
                                                defaultVars = string.Format("1-{0} {1}-{2}", batchIndex - 1, timeIndex + 1, totalVars);
                                            else
                                                defaultVars = string.Format("1-{0}", totalVars - 2);
                                        }
                                        else
                                        {
                                            // bSat2 makes only the first matching case set the
                                            // range. With totalVars = 10: columns 1 and 10 give
                                            // "2-9"; 1 and 5 give "2-4 6-10"; 3 and 10 give "1-2
                                            // 4-9"; 3 and 6 give "1-2 4-5 7-10".
                                            bool bSat2 = false;
                                            if (batchIndex == 1 && timeIndex == totalVars)
                                            { defaultVars = string.Format("{0}-{1}", batchIndex + 1, totalVars - 1); bSat2 = true; }
                                            if (batchIndex == 1 && timeIndex < totalVars && !bSat2)
                                            { defaultVars = string.Format("{0}-{1} {2}-{3}", batchIndex + 1, timeIndex - 1, timeIndex + 1, totalVars); bSat2 = true; }
                                            if (batchIndex > 1 && timeIndex == totalVars && !bSat2)
                                            { defaultVars = string.Format("1-{0} {1}-{2}", batchIndex - 1, batchIndex + 1, totalVars - 1); bSat2 = true; }
                                            if (!bSat2)
                                            { defaultVars = string.Format("1-{0} {1}-{2} {3}-{4}", batchIndex - 1, batchIndex + 1, timeIndex - 1, timeIndex + 1, totalVars); }
                                        }
                                    }
                                    else { return; }
                                }
                            }
                            break;
                        default:
                            break;
                    }


                    // The owner window is found from the routed event's OriginalSource when sender
                    // is RoutedEventArgs. Otherwise the cast throws, and the fallback treats
                    // sender itself as the FrameworkElement.
                    Window parentWindow = null;
                    try
                    {
                        parentWindow = ModelBase.FindParent<Window>((FrameworkElement)((RoutedEventArgs)sender).OriginalSource);
                    }
                    catch
                    {
                        parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
                    }
                    // The handle of the found window owns the host's modal selection dialog.
                    IntPtr hWndParent = new WindowInteropHelper(parentWindow).Handle;

                    // The pick is kept only when the dialog returns true, something was picked,
                    // and the results view model was found.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, FLAGFOR_VARIABLE_DIALOG,
                           defaultVars,
                            Resource.ID_VARIABLESELECTION_TITLE,
                            Resource.ID_VARIABLES_TO_SAVE,
                            0,
                            0,
                            nVars,
                            ref selectedVars)
                        && selectedVars != null && vM != null)
                    {
                        // Formatting with "{0}" stores the text form that the returned object's
                        // ToString gives.
                        vM.SavedVariablesForDownstream = string.Format("{0}", selectedVars);
                    }
                }
                else
                {
                    // Reached when the node has no input data source.
                    throw new System.Exception(ErrorMessages.ERROR_FAILED_TO_GET_INPUT_DATA);
                }
            }
            catch (System.Exception exc)
            {
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }



        #endregion
        #region help functions

        /// <summary>
        /// Check whether all variables exist in the current input dataset.
        /// </summary>
        private bool CheckVars(AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment parameters, int modelIndex = -1)
        {
            // Returns true when no models are connected or when every dependent variable and
            // predictor of the chosen model maps to a column of input 1. Passing modelIndex -1
            // means the node's own Parameters.ModelIndex is used when it is 0 or more; otherwise
            // the given value is used. Example: -1 with ModelIndex 2 reads model 2, and 1 reads
            // model 1 whatever ModelIndex holds.
            bool ret = true;
            ErrorCodes anErrorCode = ErrorCodes.None;
            IModelForModelComparison[] providerNodes = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
            bool isNewDataset = false;
            global::STATISTICA.InputSpreadsheet ssDesc = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isNewDataset);
            if (providerNodes != null && providerNodes.Length > 0)
            {
                var resultsVM = parameters.Results;
                int readyModelIndex = -1;
                // This reads the node's Parameters property, not the parameters argument, so a
                // copy passed in with a different ModelIndex does not change which model is
                // checked.
                if (modelIndex == -1 && Parameters.ModelIndex >= 0)
                {
                    readyModelIndex = Parameters.ModelIndex;
                }
                else
                {
                    readyModelIndex = modelIndex;
                }

                // A null entry in the model list is reported as an InvalidCastException to the
                // caller and is not turned into false.
                if (providerNodes[readyModelIndex] == null)
                    throw new InvalidCastException();
                PMMLParser parser = new PMMLParser(providerNodes[readyModelIndex].ModelData.PMML);
                try
                {
                    // The returned indexes are discarded; only whether a lookup throws matters,
                    // and any name missing from the input makes the result false.
                    VariableNamesToVariableIndexes(parser.DependentVariable.ToArray(), ssDesc, false);
                    VariableNamesToVariableIndexes(parser.Predictors.ToArray(), ssDesc, false);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Extract case ids
        /// </summary>
        private string[] GetCaseIds()
        {
            // Returns one label per case of input 1, or null when there is no helper.
            bool isNewDataset = false;
            if (DataMinerHelper == null)
                return null;
            global::STATISTICA.InputSpreadsheet ssDesc =
                  DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isNewDataset);
            // Case numbers run from 1 to NumberOfCases, while the array slots run from 0, hence
            // the caseNo - 1 offsets.
            string[] varCodes = new string[ssDesc.NumberOfCases];
            for (int caseNo = 1; caseNo <= ssDesc.NumberOfCases; caseNo++)
            {

                varCodes[caseNo - 1] = ssDesc.get_CaseName(caseNo);
                // An empty case name is replaced by its case number. Example: cases named "A", ""
                // and "C" give {"A","2","C"}.
                if (varCodes[caseNo - 1].Length <= 0)
                {
                    varCodes[caseNo - 1] = caseNo.ToString();
                }
            }
            return varCodes;
        }

        /// <summary>
        /// Load the deployment model
        /// </summary>
        /// <param name="modelIndex"> Node index.</param>
        public void LoadModel(AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment parameters, int modelIndex = -1)
        {
            // Fills parameters.Results from the PMML of one connected model: components, model
            // type, batch and time variables, time codes, observations and trajectory lists. The
            // model is chosen as in CheckVars: -1 takes Parameters.ModelIndex when it is 0 or
            // more, and any other value is used as given. With no models connected the method
            // throws the no-models error.
            ErrorCodes anErrorCode = ErrorCodes.None;
            IModelComparisonFunctionBase[] providerNodes;
            var result = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out anErrorCode);
            providerNodes = result;
            if ((providerNodes != null) && (providerNodes.Length > 0))
            {
                var spreadSheetResults = parameters.Results;

                int readyModelIndex = -1;
                if (modelIndex == -1 && Parameters.ModelIndex >= 0)
                {
                    readyModelIndex = Parameters.ModelIndex;
                }
                else
                {
                    readyModelIndex = modelIndex;
                }

                // Index resolution is the same as in CheckVars, so a negative or too-large index
                // throws here.
                if (!(providerNodes[readyModelIndex] is IModelForModelComparison)) throw new InvalidCastException();
                PMMLParser parser = new PMMLParser((providerNodes[readyModelIndex] as IModelForModelComparison).ModelData.PMML);
                // Components are always replaced by the model's list, so a SelectedComponent index
                // from another model may now point elsewhere.
                spreadSheetResults.Components = parser.Components;
                // Only the five listed analysis types are copied; any other type leaves
                // CurrentNode as it was.
                switch (parser.CurrentNode)
                {
                    case PMMLParser.AnalysisNodes.PCA:
                        spreadSheetResults.CurrentNode = PMMLParser.AnalysisNodes.PCA;
                        break;
                    case PMMLParser.AnalysisNodes.MBPCAAnalysis:
                        spreadSheetResults.CurrentNode = PMMLParser.AnalysisNodes.MBPCAAnalysis;
                        break;
                    case PMMLParser.AnalysisNodes.BMPLS:
                        spreadSheetResults.CurrentNode = PMMLParser.AnalysisNodes.BMPLS;
                        break;
                    case PMMLParser.AnalysisNodes.MPCAAnalysis:
                        spreadSheetResults.CurrentNode = PMMLParser.AnalysisNodes.MPCAAnalysis;
                        break;
                    case PMMLParser.AnalysisNodes.PLS:
                        spreadSheetResults.CurrentNode = PMMLParser.AnalysisNodes.PLS;
                        break;
                    default:
                        break;
                }
                //Init parameters
                switch (parser.CurrentNode)
                {
                    // The batch and time variables are set only for the three batch types; for PCA
                    // and PLS they keep their earlier values.
                    case PMMLParser.AnalysisNodes.MBPCAAnalysis:
                    case PMMLParser.AnalysisNodes.BMPLS:
                    case PMMLParser.AnalysisNodes.MPCAAnalysis:
                        //Init batch and time variable 
                        spreadSheetResults.BatchVariable = parser.BatchVariable;
                        // SaveVarsForDownstream later excludes these two names from its default
                        // range.
                        spreadSheetResults.TimeVariable = parser.TimeVariable;
                        break;
                    default:
                        break;
                }
                // Called after the model type and batch and time variables are set; the lists
                // below are filled after this call.
                spreadSheetResults.NotifyResults();

                //Init Time
                spreadSheetResults.TimeForContribution = parser.TimeCodes;
                // Whether the PMML carries time codes, rather than the model type, picks the path:
                // with time codes, observations are batch codes; without them, observations are
                // case ids.
                if (spreadSheetResults.TimeForContribution != null)
                {
                    //Init Observation
                    if (parser.DependentVariable != null && parser.DependentVariable.Count() > 0)
                    {
                        // The observation list is replaced by the batch variable's codes, or by
                        // null when GetVarCode finds none.
                        spreadSheetResults.ObservationOrBatch = GetVarCode(parser.DependentVariable.ToArray());
                    }
                    //Init trajectory variable codes parameters
                    string[] trajectoryVariableArray =
                        new string[parser.Predictors.Count() - 1];
                    trajectoryVariableArray = parser.ContPredictors.ToArray();

                    // Trajectory variables are the model's continuous predictors, and trajectory
                    // batch codes are then filled only if still empty.
                    spreadSheetResults.TrajectoryVariableArray = trajectoryVariableArray;
                    // Trajectory codes are recovered into the parameters passed in.
                    RecoverTrajectoryCodes(parameters);
                }
                else
                {
                    //Init Observation with case ids.
                    string[] caseIds = GetCaseIds();
                    // A null result from GetCaseIds keeps the earlier observation list.
                    if (caseIds != null)
                    {
                        spreadSheetResults.ObservationOrBatch = caseIds;
                    }

                }
            }
            else
            {
                // Edit and ExecuteModelBase do not reach this point with an empty model list: Edit
                // catches it and shows a message.
                throw new System.Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
            }
        }

        /// <summary>
        /// Validate the model selected
        /// </summary>
        private bool ValidateModel(AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment parameters, PMMLParser.AnalysisNodes currentNode)
        {
            // Returns false when an option is switched on that the given model type rejects, and
            // true for any type not listed. MBPCA rejects Y-only outputs and saved scores; BMPLS
            // rejects score-trajectory outputs, score markers and saved scores; MPCA rejects both
            // groups. PLS rejects Y outputs, score trajectories, time for contribution and
            // variable trajectories; PCA rejects the same set without the Y outputs.
            bool ret = true;
            var parameter = parameters.Results;
            //Validate the parameters
            switch (currentNode)
            {
                case PMMLParser.AnalysisNodes.MBPCAAnalysis:
                    if (parameter.ResultsForYOnly || parameter.LineplotsOfYScores ||
                        parameter.LineplotsOfYScoresWithBrushing || parameter.YScoreSpreadsheet ||
                        parameter.SaveScores)
                    {
                        ret = false;
                    }
                    break;
                case PMMLParser.AnalysisNodes.BMPLS:
                    if (parameter.ScoreTrajectoryChart || parameter.ScoreTrajectoryChartWithBrushing ||
                        parameter.ScoreTrajectorySpreadsheet || parameter.ShowMarkersForScorePlot
                        || parameter.SaveScores)
                    {
                        ret = false;
                    }
                    break;
                case PMMLParser.AnalysisNodes.MPCAAnalysis:
                    if (parameter.ResultsForYOnly || parameter.LineplotsOfYScores ||
                        parameter.LineplotsOfYScoresWithBrushing || parameter.YScoreSpreadsheet ||
                        parameter.ScoreTrajectoryChart || parameter.ScoreTrajectoryChartWithBrushing ||
                        parameter.ScoreTrajectorySpreadsheet || parameter.ShowMarkersForScorePlot
                        || parameter.SaveScores)
                    {
                        ret = false;
                    }
                    break;
                // Example: a PLS model with VariableTrajectoryPlot on, or with TimeForContribution
                // set to {"t1"}, gives false.
                case PMMLParser.AnalysisNodes.PLS:
                    if (parameter.ResultsForYOnly || parameter.LineplotsOfYScores ||
                        parameter.LineplotsOfYScoresWithBrushing || parameter.YScoreSpreadsheet ||
                        parameter.ScoreTrajectoryChart || parameter.ScoreTrajectoryChartWithBrushing ||
                        parameter.ScoreTrajectorySpreadsheet || parameter.ShowMarkersForScorePlot ||
                        (parameter.TimeForContribution != null && parameter.TimeForContribution.Length > 0)
                        || parameter.VariableTrajectoryPlot || parameter.VariableTrajectorySpreadsheet)
                    {
                        ret = false;
                    }
                    break;
                // An empty or null TimeForContribution passes, so a PCA model only fails on a time
                // list that has entries.
                case PMMLParser.AnalysisNodes.PCA:
                    if (parameter.ScoreTrajectoryChart || parameter.ScoreTrajectoryChartWithBrushing ||
                        parameter.ScoreTrajectorySpreadsheet || parameter.ShowMarkersForScorePlot ||
                        (parameter.TimeForContribution != null && parameter.TimeForContribution.Length > 0)
                        || parameter.VariableTrajectoryPlot || parameter.VariableTrajectorySpreadsheet)
                    {
                        ret = false;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }
        #endregion


        /// <summary>
        /// Edit the data mining node
        /// </summary>
        /// <param name="bChangesMade"> Have the parameters changed</param>
        /// <param name="bOutputDatasetChanged"> Has the dataset changed</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Replaced by a copy of Parameters once the variables check out, so the dialog edits
            // the copy and the live parameters change only on OK.
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment old = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment();

            bOutputDatasetChanged = false;
            bChangesMade = false;
            try
            {
                // The model list is refreshed on the live Parameters before the copy is made, so
                // the copy carries the current names.
                Parameters.ModelList = RapidDeploymentBase.ModelsSupport.GetModelNames(DataMinerHelper, ThisNodePtr);

                // The check runs with the node's own ModelIndex; if the model's variables do not
                // all exist in the input, editing stops with an error message.
                if (CheckVars(this.Parameters))
                {
                    old = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment;
                }
                else
                {
                    throw new COMException(ErrorMessages.ERROR_MSPCDeployment_VarNotExisted,
                                       ComExceptionCodes.E_FAIL);
                }

                // LoadModel fills the copy with the default index -1, which resolves to
                // Parameters.ModelIndex.
                LoadModel(old);

                // Validation reads the model type that LoadModel has just written into the copy.
                if (!ValidateModel(old, old.Results.CurrentNode))
                {
                    throw new COMException(ErrorMessages.ERR_MSPCDeployment_InvalidModel,
                                        ComExceptionCodes.E_FAIL);
                }
                // The copy is given this node before the dialog opens.
                old.WireCommands(this);
                var dlg = new AlreRen.DataMinerNodes.View.PLSPCANIPALS.MSPCDeployment();
                (dlg as FrameworkElement).DataContext = old;
                // HWNDParent owns the modal dialog.
                bool? res = ((WindowBaseForNode)dlg).ShowDialog(HWNDParent, this);
                // Only an explicit true replaces Parameters with the dialog's DataContext; false
                // or null leaves the live parameters untouched.
                if (res.HasValue && res.Value)
                {
                    Parameters = ((FrameworkElement)dlg).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.MSPCDeployment;

                    // Both flags are set on OK even when no value was actually changed.
                    bChangesMade = true;
                    bOutputDatasetChanged = true;



                }
            }
            catch (System.Exception exc)
            {
                // On any failure the message is shown and both flags stay false.
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }
        #endregion
        #endregion

        #region Execute
        /// <summary>
        /// Deploys the selected model of those connected to the node on the node's input through
        /// the host's MSPC deployment analysis, as the PCA and PLS nodes that make this node run
        /// theirs: the startup dialog set to deployment, the models loaded from their PMML, then
        /// the options and the results the view model asks for.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Stays null unless one of the documents below is chosen as the downstream output.
            ppOutputData = null;
            // A missing or non-array descriptor returns quietly with no documents and no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;
            }
            InputDescriptor inputDescriptor = null;
            // Only an array of exactly one descriptor is used; zero or several end in the
            // COMException below.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound(0) also handles COM arrays that do not start at 0.
                inputDescriptor = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
            }
            if (inputDescriptor == null)
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL);
            }

            ErrorCodes anErrorCode = ErrorCodes.None;
            // The helper and node passed to this method are used here, not the stored fields.
            IModelForModelComparison[] providerNodes = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(DataMiner, pThisNode, 4, out anErrorCode);
            if ((providerNodes == null) || (providerNodes.Length == 0))
                throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
            // The variable check and validation use the stored Parameters, so options saved by
            // Edit are checked again against the current input and models.
            if (!CheckVars(Parameters))
                throw new COMException(ErrorMessages.ERROR_MSPCDeployment_VarNotExisted, ComExceptionCodes.E_FAIL);
            var results = Parameters.Results;
            if (!ValidateModel(Parameters, results.CurrentNode))
                throw new COMException(ErrorMessages.ERR_MSPCDeployment_InvalidModel, ComExceptionCodes.E_FAIL);
            // An out-of-range index falls back to the first model. Example: with 3 models,
            // ModelIndex 5 or -1 deploys model 0.
            int modelIndex = (Parameters.ModelIndex >= 0 && Parameters.ModelIndex < providerNodes.Length) ? Parameters.ModelIndex : 0;

            var pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.MSPC, inputDescriptor);
            (pAnalysis.Dialog as STAMSPC.MSPCStartup).TypeOfAnalysis = STAMSPC.MSPCTypeOfAnalysis.scMspcDeployment;
            // The analysis type is set on the startup dialog before Run, which moves the analysis
            // on to the deployment dialog read next.
            pAnalysis.Run();
            var dialog = pAnalysis.Dialog as STAMSPC.MSPCDeployment;
            if (dialog == null)
                throw new Exception(ErrorMessages.ERROT_NODATADEFINED);

            // The models go in as one text, their PMML joined with " | " in the order the
            // connected models come, as the rapid deployment node loads its models.
            dialog.VariableSelectionViaPMML = 1;
            dialog.set_LoadModels(string.Join(" | ", providerNodes.Select(model => model.ModelData.PMML)));
            // The model to deploy is picked by its name out of the joined models.
            dialog.set_SelectedModelToDeploy(providerNodes[modelIndex].ModelData.Name);

            // The COM interface treats -1 as true, as for the PCA node.
            if (results.ResultsForXOnly)
                dialog.ResultsForXOnly = -1;
            else if (results.ResultsForYOnly)
                dialog.ResultsForYOnly = -1;
            else
                dialog.ResultsForBothXAndY = -1;
            // Options whose flag is false are not sent, so the dialog keeps its own setting for
            // them.
            if (results.UseOriginalScale)
                dialog.UseOriginalScale = -1;
            // Score markers follow the same rule, sent as -1 only when switched on.
            if (results.ShowMarkersForScorePlot)
                dialog.ShowMarkersForScorePlot = -1;
            if (results.TrajectoryLimitsAsRegions)
                dialog.TrajectoryLimitsAsRegions = -1;
            if (results.ScoreContribution)
                dialog.ScoreContribution = -1;
            else if (results.HotellingContribution)
                dialog.HotellingContribution = -1;
            // Each list choice is sent only when the list and the chosen index are there.
            if (results.Components != null && results.SelectedComponent >= 0 && results.SelectedComponent < results.Components.Length)
                dialog.set_SelectedComponent(results.Components[results.SelectedComponent]);
            // Each list choice is sent as its text, such as an observation code, not as its index.
            if (results.ObservationOrBatch != null && results.ObservationOrBatchIndex >= 0 && results.ObservationOrBatchIndex < results.ObservationOrBatch.Length)
                dialog.set_ObservationOrBatch(results.ObservationOrBatch[results.ObservationOrBatchIndex]);
            if (results.TimeForContribution != null && results.TimeForContributionIndex >= 0 && results.TimeForContributionIndex < results.TimeForContribution.Length)
                dialog.set_TimeForContribution(results.TimeForContribution[results.TimeForContributionIndex]);
            // A null or empty trajectory variable is not sent.
            if (!string.IsNullOrEmpty(results.TrajectoryVariable))
                dialog.set_TrajectoryVariable(results.TrajectoryVariable);
            // The string arrays are turned into object arrays before they cross the COM boundary.
            if (results.SelectedBatchesForTrajectoryPlotArray != null && results.SelectedBatchesForTrajectoryPlotArray.Length > 0)
                dialog.set_SelectedBatchesForTrajectoryPlot(SupportFunctions.ArrayToObjectArray(results.SelectedBatchesForTrajectoryPlotArray));
            if (results.SelectedBatchesForScorePlotArray != null && results.SelectedBatchesForScorePlotArray.Length > 0)
                dialog.set_SelectedBatchesForScorePlot(SupportFunctions.ArrayToObjectArray(results.SelectedBatchesForScorePlotArray));

            // Documents are added to pResultsDocs in the order of these checks.
            if (results.Summary) pResultsDocs.Add(dialog.Summary);
            if (results.SummaryOfSelectedModel) pResultsDocs.Add(dialog.SummaryOfSelectedModel);
            // Each document that is also the downstream output is read once and serves both.
            InputDescriptor downstream = null;
            // Reads a document only when it is wanted as a result or chosen as downstream output.
            // Example: Predictions off with OutputDocumentType set to Predictions reads it once
            // and makes it the downstream data without adding it to the results.
            Action<bool, MSPCDeploymentOutDocTypes, Func<object>> addDocument = (wanted, type, read) =>
            {
                // Documents neither wanted nor chosen for output are never read from the dialog.
                if (!wanted && Parameters.OutputDocumentType != type)
                    return;
                object document = read();
                // OutputDocumentType matches at most one of the calls below, so downstream is set
                // no more than once.
                if (Parameters.OutputDocumentType == type) downstream = GenerateDownstreamDoc(document);
                if (wanted) pResultsDocs.Add(document);
            };
            addDocument(results.Predictions, MSPCDeploymentOutDocTypes.Predictions, () => dialog.Predictions);
            addDocument(results.Residuals, MSPCDeploymentOutDocTypes.Residuals, () => dialog.Residuals);
            addDocument(results.Loadings, MSPCDeploymentOutDocTypes.Loadings, () => dialog.Loadings);
            addDocument(results.Scores, MSPCDeploymentOutDocTypes.Scores, () => dialog.Scores);
            addDocument(results.TSquareSpreadsheet, MSPCDeploymentOutDocTypes.HotellingTSquared, () => dialog.TSquareSpreadsheet);
            // Null when the chosen output type is none of the five documents above.
            ppOutputData = downstream;
            if (results.SaveScores)
            {
                // The score variables are set on the dialog before SaveScores is read, so the
                // saved scores use them; a null text leaves the dialog's default.
                if (results.SaveScoresVariables != null)
                    dialog.ResultsVariables = results.SaveScoresVariables;
                pResultsDocs.Add(dialog.SaveScores);
            }
            if (results.TSquareChart) pResultsDocs.Add(dialog.TSquareChart);
            if (results.SPEQChart) pResultsDocs.Add(dialog.SPEQChart);
            if (results.SPEQSpreadsheet) pResultsDocs.Add(dialog.SPEQSpreadsheet);
            if (results.DToModelChart) pResultsDocs.Add(dialog.DToModelChart);
            if (results.DToModelSpreadsheet) pResultsDocs.Add(dialog.DToModelSpreadsheet);
            if (results.LineplotsOfXScores) pResultsDocs.Add(dialog.LineplotsOfXScores);
            // The brushing variants are method calls and add nothing to pResultsDocs.
            if (results.LineplotsOfXScoresWithBrushing) dialog.LineplotsOfXScoresWithBrushing();
            if (results.LineplotsOfYScores) pResultsDocs.Add(dialog.LineplotsOfYScores);
            if (results.LineplotsOfYScoresWithBrushing) dialog.LineplotsOfYScoresWithBrushing();
            if (results.XScoreSpreadsheet) pResultsDocs.Add(dialog.XScoreSpreadsheet);
            if (results.YScoreSpreadsheet) pResultsDocs.Add(dialog.YScoreSpreadsheet);
            if (results.ScoreTrajectoryChart) pResultsDocs.Add(dialog.ScoreTrajectoryChart);
            if (results.ScoreTrajectoryChartWithBrushing) dialog.ScoreTrajectoryChartWithBrushing();
            if (results.ScoreTrajectorySpreadsheet) pResultsDocs.Add(dialog.ScoreTrajectorySpreadsheet);
            if (results.ContributionPlot) pResultsDocs.Add(dialog.ContributionPlot);
            if (results.ContributionSpreadsheet) pResultsDocs.Add(dialog.ContributionSpreadsheet);
            if (results.VariableTrajectoryPlot) pResultsDocs.Add(dialog.VariableTrajectoryPlot);
            if (results.VariableTrajectorySpreadsheet) pResultsDocs.Add(dialog.VariableTrajectorySpreadsheet);

            // A run that gives neither a results document nor downstream data is an error, as for
            // the PCA node.
            if (pResultsDocs.Count == 0 && ppOutputData == null)
                throw new Exception(ErrorMessages.WARNING_PPN_NORESULTS);
            // Keeps pAnalysis reachable up to this point, so it cannot be collected while its
            // dialog's documents are still being read above.
            GC.KeepAlive(pAnalysis);
        }
        #endregion
    }
}
