/*
 * Runs PMML models from connected provider nodes through the STATISTICA rapid-deployment analysis
 * (STA_RAP_STARTUP, driven through its RAPStartup dialog object) as a COM-visible DataMiner node.
 * Edit copies the stored view model and loads the connected models' PMML into a startup analysis
 * to learn their traits (tree, classification, probabilities). It then shows the WPF view and
 * keeps the confirmed copy as Parameters. Public handlers that take the view model from
 * ViewModelEventArgs let the user pick variables to save, a write-back file and the statistics to
 * assign. ExecuteMe, run with flag 0 by ExecuteModelBase and with flag 1 by
 * DependentPredictorSpreadsheet, configures RAPStartup from Parameters, produces predictions,
 * write-back and charts, and caches the first prediction spreadsheet in m_sprPredictorSpreadsheet
 * for model comparison.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using STATISTICA;
using STARapidDeployment;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.Model.Nodes.Deployment;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment;
using AlreRen.DataMinerNodes.Model.Nodes;
using STATISTICADataMiner;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid here must stay equal to the string returned by CLSID, since both identify the same
    /// COM class.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
 
    [Guid("c9e2a0e3-3d45-11d4-9ff4-00c04fa0d540")]
    public class RapidDeployment : RapidDeploymentBase, IModelUnitTesting, IDMNode, IConsumeModel, IRapidDeploymentModel, IDeploymentModelComparion, IModelComparisonFunctionBase
    {        
        #region properties

        /// <summary>
        /// Native dialog for choosing the statistics to assign. It takes the analysis and a parent
        /// window handle, and reads and rewrites outStatVars by ref. _Parameters_Assign treats a
        /// positive return as accept and -1 as cancel.
        /// </summary>
        [DllImport("sta_rpd.dll")]
        public static extern int AssignDialog(
            ref object analysis,
            int hwndParent,
            ref object outStatVars);

        /// <summary>
        /// Prediction spreadsheet from the last run. Edit and ExecuteMe reset it to null, and
        /// ExecuteMe sets it to the first non-null spreadsheet of SummaryPrediction.
        /// DependentPredictorSpreadsheet reads it to avoid a second run.
        /// </summary>
        private global::STATISTICA.InputSpreadsheet m_sprPredictorSpreadsheet = null;

        /// <summary>
        /// Typed view of the inherited _Parameters; the as-cast yields null when the stored object
        /// is of another type, while the setter stores any value.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment Parameters
        {
            get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment; }
            set { _Parameters = value; }
        }

        #endregion

        #region init

        /// <summary>
        /// Each read builds a new, default view model rather than returning a shared instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment();
            }
        }

        /// <summary>
        /// A non-null v must be a _Dictionary or the cast throws InvalidCastException; no value is
        /// read from it.
        /// </summary>
        public override void Init(object v)
        {
            if (v != null)
            {
                DICTIONARYLib._Dictionary dic = (DICTIONARYLib._Dictionary)v;
            }
        }

        /// <summary>
        /// Same identifier as the Guid attribute on the class, written with braces.
        /// </summary>
        public string CLSID
        {
            get { return ("{c9e2a0e3-3d45-11d4-9ff4-00c04fa0d540}"); }
        }

        #region Predcition produces output dataset for all modes

        /// <summary>
        /// Reported true for every output document type, although ExecuteMe can still leave
        /// ppOutputData null, for example when no summary spreadsheet is produced.
        /// </summary>
        public override bool HasOutputDataset
        {
            get { return (true); }
        }

        #endregion
        #endregion

        #region Consume Model

        /// <summary>
        /// Accepts only a non-null PMMLContainer of PMML type whose PMML can be run by rapid
        /// deployment and that passes IsNewNodeMatch. The &amp;&amp; chain short-circuits, so the
        /// as-cast is dereferenced only after the is-test succeeded.
        /// </summary>
        public override bool CanConsumeModel(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMModelType Type, object model)
        {
            return ((Type == DMModelType.scDMModelTypePMML) && (model != null) && (model is AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer) 
                && (model as AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer).PmmlNodeObject.m_Pmml.CanBeDeployedWithRapidDeployment 
                && ModelsSupport.IsNewNodeMatch(DataMiner, pThisNode, model));
        }

        #endregion

        #region RapidDeployment parameters action

        /// <summary>
        /// Returns true only when NumberOfVariablesSpecifiedBy finds at least one variable in the
        /// list. Zero, a negative count or any exception from parsing the list gives false, so
        /// callers can fall back to an empty list.
        /// </summary>
        public bool CanApplySavedVariableList(string SaveVariablesForPrediction)
        {
            bool isSavedVariableListUsed = false;
            try
            {
                if (NumberOfVariablesSpecifiedBy(SaveVariablesForPrediction) <= 0)
                {
                    isSavedVariableListUsed = false;
                }
                else { isSavedVariableListUsed = true; }
            }
            catch (System.Exception)
            {
                isSavedVariableListUsed = false;
            }
            return isSavedVariableListUsed;
        }

        /// <summary>
        /// Handler for choosing which variables are saved with the predictions. It opens the
        /// variable selection dialog on the first input's structure, seeded with the stored list,
        /// and stores the confirmed list. On cancel it clears SavePrediction.
        /// </summary>
        public void _Parameters_SavePrediction(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment parameters = ((e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment);
            bool hasMV = false;
            // A missing view model or Results ends the handler without touching anything.
            if (parameters == null || parameters.Results == null)
            {
                return;
            }
            InputSpreadsheet psprOriginalData;
            RapidDeploymentResults results = parameters.Results;
            // With no input data source connected nothing happens, so the stored list and
            // SavePrediction keep their values.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception while reading the structure is treated like a null structure
                    // and reported by the message below.
                    psprOriginalData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasMV);
                }
                catch (Exception)
                {
                    psprOriginalData = null;
                }
                if (psprOriginalData == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The old list is offered to the dialog only when it names at least one variable;
                // otherwise the dialog starts empty.
                object prevpredictionslist = CanApplySavedVariableList(results.SaveVariablesForPrediction) ? results.SaveVariablesForPrediction : string.Empty;
                int totalvarsinput = psprOriginalData.NumberOfVariables;
                // The dialog parent window is found from the button that runs the command.
                int hWndParent = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle.ToInt32();
                // Returns true when the user confirms, and then writes the new selection back
                // through prevpredictionslist by ref.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, hWndParent, FLAGFOR_VARIABLE_DIALOG, null,
                    Resource.ID_SNN_SAVEDVARSELECTIONDLG_TITLE,
                    Resource.ID_VARIABLES_TO_SAVE, 0, 1, totalvarsinput, ref prevpredictionslist))
                {
                    if (prevpredictionslist != null)
                    {
                        try
                        {
                            results.SaveVariablesForPrediction = prevpredictionslist as string;
                        }
                        catch (Exception exp)
                        {
                            // A failing assignment is wrapped in a CustomNodeException tagged with
                            // DialogAction.ShowDialogAgain, carrying only the original message.
                            throw new CustomNodeException(exp.Message) { Action = DialogAction.ShowDialogAgain };
                        }
                    }
                }
                else
                {
                    // Cancelling the selection turns saving off, so SavePrediction is never left
                    // on without a confirmed selection from this dialog.
                    results.SavePrediction = false;
                }
            }
        }

        /// <summary>
        /// Handler that lets the user pick an existing .sta file as the write-back target. Every
        /// exception, including a failed open, is shown as a message box and nothing is rethrown.
        /// </summary>
        public void _Parameters_OpenDataFile2WriteBack(object sender, EventArgs e)
        {
            try
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeploymentResults results = ((e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment).Results;

                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                
                object app = ThisNodePtr.Application;
                
                ofd.Filter = "sta files (*.sta)|*.sta";
                ofd.RestoreDirectory = false;

                System.IO.Stream fileStream = null;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is opened only to see that it can be read. The using block
                    // closes it at once, and only the path is stored in
                    // DataInputFileNameToWriteBack.
                    if ((fileStream = ofd.OpenFile()) != null)
                    {
                        using (fileStream)
                        {
                            results.DataInputFileNameToWriteBack = ofd.FileName;
                        }
                    }
                    else
                    {
                        throw new System.Exception(ofd.FileName + "\n" + ErrorMessages.ERROR_RAP_FILENOTFOUND);
                    }
                }
            }
            catch (Exception exp)
            {
                ModelBase.ShowErrorMessage(exp.Message);
            }
        }

        /// <summary>
        /// Splits the stored ResultsOutputFields string into entries: the literal 0, a quoted name
        /// that may contain spaces, or a run of characters without quote or space. Example: 0
        /// ""Pred A"" Res becomes 0 'Pred A' Res, which matches 0, 'Pred A' and Res plus empty
        /// matches at the spaces, giving ["0", "Pred A", "Res"]. Null or empty input gives an empty
        /// array.
        /// </summary>
        private string[] ParseResultsOutputFieldsStr(string resultsOutputFieldsStr)
        {
            List<string> resultsOutputFieldsList = new List<string>();
            string resultsOutputFieldsPattern = @"(?:0)|('(?:''|[^'])*')|((?:[^' ]*)*)";
            if (!string.IsNullOrEmpty(resultsOutputFieldsStr)) 
            {
                // Doubled double quotes, as written by CreateResultsOutputFieldsStr, are turned
                // into single quotes so the quoted alternative of the pattern can match them.
                MatchCollection resultsOutputFieldsMatches = Regex.Matches(resultsOutputFieldsStr.Replace("\"\"", "'"), resultsOutputFieldsPattern, RegexOptions.IgnorePatternWhitespace);

                if (resultsOutputFieldsMatches != null && resultsOutputFieldsMatches.Count >  0)
                {
                    int matchesCount = resultsOutputFieldsMatches.Count;
                    for (int i = 0; i < matchesCount; i++)
                    {
                        int statVarNum;
                        // Integer entries are kept only when they are 0; any other number, such as
                        // 3, is dropped.
                        if (int.TryParse(resultsOutputFieldsMatches[i].Value, out statVarNum)) 
                        { // case 0 outstatvar is an Integer
                            if (statVarNum == 0)
                            {
                                resultsOutputFieldsList.Add(resultsOutputFieldsMatches[i].Value);
                            }
                        }
                        else
                        {
                            // Quotes are stripped from names, and the empty matches the pattern
                            // yields between tokens are discarded here.
                            string statString = resultsOutputFieldsMatches[i].Value.Replace("'", string.Empty);
                            if (!string.IsNullOrEmpty(statString))
                            {
                                resultsOutputFieldsList.Add(statString);
                            }
                        }
                    }
                }
            }
            return resultsOutputFieldsList.ToArray();
        }

        /// <summary>
        /// Builds the string that ParseResultsOutputFieldsStr reads back. 0 stays 0, names are
        /// trimmed, and names containing spaces are wrapped in doubled double quotes. Example:
        /// ["0", "Pred A", "Res"] gives 0 ""Pred A"" Res. A nonzero number becomes an empty slot,
        /// leaving two spaces in a row, which parsing later skips.
        /// </summary>
        private string CreateResultsOutputFieldsStr(string[] statVarStrs)
        {
            string resultsOutputFieldsStr = string.Empty;
            for (int i = 0; i < statVarStrs.Length; i++)
            {
                string statStr = string.Empty;
                int outVarNum;
                if (int.TryParse(statVarStrs[i], out outVarNum)) 
                {
                    if (outVarNum == 0) { statStr = string.Format("{0}", 0); } //integer 0
                }
                else
                {
                    statStr = statVarStrs[i].Trim();
                    if (statStr.Contains(" "))
                    {
                        statStr = string.Format("\"\"{0}\"\"", statStr);
                    }
                }
                resultsOutputFieldsStr += string.Format("{0} ", statStr); //spaces between assigned stat vars
            }
            // Only the trailing separator is removed; inner empty slots remain.
            return resultsOutputFieldsStr.TrimEnd();
        }

        /// <summary>
        /// Checks the parsed entries against the input spreadsheet before they preselect the assign
        /// dialog. When writing back to the input, every nonzero entry must resolve to a variable.
        /// Otherwise, when a separate write-back file is set, the result is false if all nonzero
        /// entries resolve and true if one fails to resolve. With neither option set, it always
        /// returns true.
        /// </summary>
        private bool IsResultsOutputFieldsValid(global::STATISTICA.InputSpreadsheet pSpr,
            AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment parameters, string[] statVars)
        {
            bool isValidWriteBackVars = true;
            if (parameters.Results.WriteBackToInput)
            {
                try
                {
                    for (int i = 0; i < statVars.Length; i++)
                    {
                        // Each name is looked up on its own, so the first one that
                        // VariableNamesToVariableIndexes rejects by throwing ends the check.
                        if (statVars[i] != "0")
                        VariableNamesToVariableIndexes(new string[] { statVars[i] }, pSpr, false);
                    }
                }
                catch
                {
                    isValidWriteBackVars = false;
                }
            }
            else if (!parameters.Results.WriteBackToInput && !string.IsNullOrEmpty(parameters.Results.DataInputFileNameToWriteBack))
            {
                //statVars will be 0 or 0,0, etc...Not write-back possible (using 0)
                try
                {
                    for (int i = 0; i < statVars.Length; i++)
                    {
                        if (statVars[i] != "0")
                            VariableNamesToVariableIndexes(new string[] { statVars[i] }, pSpr, false);
                    }
                    isValidWriteBackVars = false;
                }
                catch {}
            }
            return isValidWriteBackVars;
        }

        /// <summary>
        /// Handler that lets the user assign statistics to variables through the native
        /// AssignDialog. It loads all connected models' PMML, joined by " | ", into a fresh startup
        /// analysis on the input structure and preselects the stored entries when they are valid.
        /// It then stores the dialog's result in ResultsOutputFields. Any exception is shown as a
        /// message and not rethrown.
        /// </summary>
        public void _Parameters_Assign(object sender, EventArgs e)
        {
            try
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment parameters = ((e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment);
                RapidDeploymentResults results = parameters.Results;

                bool hasMV = false;
                InputSpreadsheet psprOriginalData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasMV);
                if (psprOriginalData == null)
                {
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                AnalysisModelsSupport.ErrorCodes outErrorCode = AnalysisModelsSupport.ErrorCodes.None;
                IModelComparisonFunctionBase[] models = ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out outErrorCode);
                // Missing models only raise a warning here. The dialog is skipped below only when
                // models is null, while an empty array still goes on with an empty model string.
                if (models == null || models.Length == 0)
                {
                    ShowWarningMessage(ErrorMessages.WARNING_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
                }

                _Analysis analysis = ((_DataMiner)DataMinerHelper).Application.Analysis(AnalysisIdentifier.STA_RAP_STARTUP, psprOriginalData);
                RAPStartup pRAPStartup = (RAPStartup)analysis.Dialog;

                if (models != null)
                {
                    // Unlike Edit and ExecuteMe, this always loads the ModelData.PMML text, never
                    // PMML4_2.
                    pRAPStartup.VariableSelectionViaPMML = 1;
                    string pmmlDataSingle = "";
                    for (int i = 0; i < models.Length; i++)
                    {
                        // Separator between models: two models with texts A and B give A | B.
                        pmmlDataSingle += i > 0 ? " | " : "";
                        if (!(models[i] is IModelForModelComparison))
                        {
                            // Every connected model must implement IModelForModelComparison; the
                            // exception here is caught below and shown as a message.
                            throw new System.InvalidCastException(); // NOTE! We should have tested this at Load_NN
                        }
                        pmmlDataSingle += (models[i] as IModelForModelComparison).ModelData.PMML;
                    }
                    pRAPStartup.set_LoadModels(pmmlDataSingle);

                    // Probability options are passed only when both a classification model exists
                    // and probabilities are wanted; otherwise the analysis keeps its own values.
                    if (results.AnyClassificationModel && results.IncludePredictionProbabilities)
                    {
                        pRAPStartup.IncludePredictionProbabilities = (bool)results.IncludePredictionProbabilities ? 1 : 0;
                        pRAPStartup.AllowCategoryNamesAsVarLongNamesInPredProbsCols = (bool)results.AllowCategoryNamesAsVarLongNamesInPredProbsCols ? 1 : 0;
                    }

                    // A separate write-back file is passed only when writing back to the input is
                    // off, the same rule ExecuteMe uses.
                    if (!results.WriteBackToInput && !string.IsNullOrEmpty(results.DataInputFileNameToWriteBack))
                    {
                        pRAPStartup.DataInputFileNameToWriteBack = results.DataInputFileNameToWriteBack;
                    }

                    int hWndParent = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle.ToInt32();
                    object analysisobj = analysis;
                    string[] statVars = null;
                    object objStatVars = null;
                    // Stored entries are parsed and checked first. Valid ones become the object
                    // array the dialog opens with, while invalid ones clear the stored string and
                    // the dialog opens with null.
                    if (!string.IsNullOrEmpty(results.ResultsOutputFields))
                    {
                        statVars = ParseResultsOutputFieldsStr(results.ResultsOutputFields);
                        if (IsResultsOutputFieldsValid(psprOriginalData, parameters, statVars))
                        {
                            objStatVars = statVars.ArrayToObjectArray();
                        }
                        else
                        {
                            results.ResultsOutputFields = null;
                        }
                    }
                    int nRes = AssignDialog(ref analysisobj, hWndParent, ref objStatVars);
                    // A positive result replaces the stored string with the dialog's entries in
                    // CreateResultsOutputFieldsStr form. -1 (cancel) clears it. Any other value
                    // leaves it as it was.
                    if (nRes > 0)
                    {
                        statVars = objStatVars.ConvertToArray<string>();
                        if (statVars != null)
                        {
                            results.ResultsOutputFields = CreateResultsOutputFieldsStr(statVars);
                        }
                    }
                    else if (nRes == -1) //cancel button
                    {
                        results.ResultsOutputFields = null;
                    }
                }
                return;
            }
            catch (Exception exp)
            {
                ModelBase.ShowErrorMessage(exp.Message);
            }
        }

        /// <summary>
        /// The evaluation of the latest PMMLLatestVersion on the node PMML
        /// </summary>
        public bool EvaluateLatestPMMLOnThePMMLNode(DataMinerNode pThisNode)
        {
            if (pThisNode == null)
            {
                return false;
            }

            int intBooleanFlag = 0;
            return pThisNode != null && int.TryParse(pThisNode.Application.Option.get_StatOpts(56230).ToString(), out intBooleanFlag) && intBooleanFlag == 1;
        }

        /// <summary>
        /// Opens the node's editor on a copy of Parameters, so cancelling leaves the stored
        /// settings unchanged. Model traits read from a temporary startup analysis are written into
        /// the copy before the view is shown.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            m_sprPredictorSpreadsheet = null;
            bOutputDatasetChanged = false;
            bChangesMade = false;

            AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment vm = new AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment();
            
            if (Parameters != null)
                vm = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment;

            // Commands must be wired to this node before the view is shown.
            vm.WireCommands(this);

            bool hasMV = false;
            // A missing input structure stops editing with an E_FAIL COMException before any
            // dialog appears.
            InputSpreadsheet sprInputDataStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasMV);
            if (sprInputDataStructure == null)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            AnalysisModelsSupport.ErrorCodes outErrorCode = AnalysisModelsSupport.ErrorCodes.None;
            IModelComparisonFunctionBase[] models = ModelsSupport.ModelsWithProviderNode(DataMinerHelper, ThisNodePtr, 4, out outErrorCode);

            // Editing goes on without connected models; HasConnectedModels tells the view there
            // are none.
            if (models == null || models.Length == 0)
            {
                ShowWarningMessage(ErrorMessages.WARNING_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
                
                vm.Results.HasConnectedModels = false;
            }

            _Analysis analysis = ((_DataMiner)DataMinerHelper).Application.Analysis(AnalysisIdentifier.STA_RAP_STARTUP, sprInputDataStructure);
            
            RAPStartup pRAPStartup = (RAPStartup)analysis.Dialog;

            if (models != null)
            {
                pRAPStartup.VariableSelectionViaPMML = 1;
                string pmmlDataSingle = "";
                bool anyModelSupportingJPMML = false;
                // The application preference counts the same as the node's own EvaluateLatestPMML
                // choice when picking which PMML text to load.
                bool defaultEvaluateLatestPMML = EvaluateLatestPMMLOnThePMMLNode(ThisNodePtr);
                for (int i = 0; i < models.Length; i++)
                {
                    pmmlDataSingle += i > 0 ? " | " : "";
                    if (!(models[i] is IModelForModelComparison))
                    {
                        throw new System.InvalidCastException(); // NOTE! We should have tested this at Load_NN
                    }

                    // Set whenever any model has PMML4_2 text, whichever version is actually
                    // loaded below.
                    if ((models[i] as IModelForModelComparison).ModelData.PMML4_2 != null)
                    {
                        anyModelSupportingJPMML = true;
                    }

                    // PMML4_2 text is used only when the latest version is requested (by the node
                    // or the preference) and the model has it; otherwise the plain PMML is used.
                    if ((vm.Results.EvaluateLatestPMML || defaultEvaluateLatestPMML)
                        && (models[i] as IModelForModelComparison).ModelData.PMML4_2 != null)
                    {
                        pmmlDataSingle += (models[i] as IModelForModelComparison).ModelData.PMML4_2;
                    }
                    else 
                    {
                        pmmlDataSingle += (models[i] as IModelForModelComparison).ModelData.PMML;
                    }
                }

                pRAPStartup.set_LoadModels(pmmlDataSingle);

                //Evaluation of the latest PMMLversion on the GUI
                if (anyModelSupportingJPMML && !defaultEvaluateLatestPMML)
                {
                    vm.Results.EvaluateLatestPMMLVisibility = Visibility.Visible;
                }
                else //There are no PMMLModels with~V4_2 or defaultEvaluateLatest is set On in the preferences
                {
                    vm.Results.EvaluateLatestPMMLVisibility = Visibility.Collapsed;
                }

                // Fills ItemSourceCombobox from the analysis indexer at the last model's index,
                // converted to a string array.
                vm.Results.ItemSourceCombobox = pRAPStartup[models.Length - 1].ConvertToArray<string>();
            }

            // These traits are read from the analysis after set_LoadModels, so they describe the
            // loaded models; with no models they describe an empty analysis.
            vm.Results.SetTreeModelOptions((pRAPStartup.AnyTreeModel == 1), (pRAPStartup.AnyCARTorCHAIDModel == 1));
            vm.Results.AnyClassificationModel = pRAPStartup.SelectedCategoricalDependent != 0; //!=0 instead of 1 predengine may create a value upon 1 containing a OpenState flag
            // Set only when model 0 is a classification model and the models generate prediction
            // probabilities.
            vm.Results.PMMLHasDependentCats = pRAPStartup.get_IsClassificationModel(0) == 1 && pRAPStartup.ModelsGeneratePredictionProbabilities == 1;

            var view = new AlreRen.DataMinerNodes.View.RapidDeployment();
            view.DataContext = vm;
            // Only an explicit true result keeps the edited copy and reports both settings and
            // output dataset as changed; false or null keeps the old Parameters.
            bool? result = view.ShowDialog(HWNDParent, this);
            if (result != null && (bool)result)
            {
                Parameters = view.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment.RapidDeployment;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            // The startup analysis is closed after the dialog whichever way the user closed it.
            analysis.Close();
        }
        #region OverWritten Function to create downstream when "Assign" option is used
        /// <summary>
        /// For the AssignedStatisticsToSelectedVariables output, builds a virtual copy of the input
        /// spreadsheet in which each variable named in ResultsOutputFields is replaced by the
        /// matching prediction column. The entry at position i maps to column i+1 of the prediction
        /// spreadsheet. Example: 0 Score gives ["0", "Score"]; 0 is skipped, and if Score is input
        /// variable 5 then prediction column 2 takes variable 5's place under the name Score. If no
        /// spreadsheet can be resolved, an empty descriptor is returned.
        /// </summary>
        private global::STATISTICA.InputDescriptor CreateDownstream4AssignedStatistics(object inSourceSpr, InputSpreadsheet inSpr)
        {
            global::STATISTICA.InputDescriptor inDescriptor = new global::STATISTICA.InputDescriptor();
            if (inSourceSpr != null)
            {
                global::STATISTICA.Spreadsheet spr = null;
                if (inSourceSpr is StaDocuments)
                {
                    // For a document collection, item 1 is taken as the prediction spreadsheet.
                    spr = (inSourceSpr as StaDocuments)[1] as global::STATISTICA.Spreadsheet;
                }
                else if (inSourceSpr is InputSpreadsheet || inSourceSpr is _Spreadsheet || inSourceSpr is Spreadsheet)
                {
                    spr = inSourceSpr as global::STATISTICA.Spreadsheet;
                }

                if (spr != null)
                {
                    // Logging is suspended on the source, the virtual copy and later the subset
                    // while they are rebuilt, and resumed on each at the end.
                    var loggedSpreadsheet = new SuspendLogging(spr, "Creating result spreadsheet");

                    global::STATISTICA.Spreadsheet sprVirtualSpreadsheet = ModelBase.CreateVirtualSpreadsheet(inSpr);
                    var logVirtualSpreadsheet = new SuspendLogging(sprVirtualSpreadsheet, "Creating result spreadsheet");

                    if (spr != null)
                    {
                        spr.AutoFitVariables(true, true, true);
                        spr.AutoFitCase();
                        // A null or empty ResultsOutputFields parses to an empty array, so the
                        // virtual copy is returned unchanged.
                        string[] filliedstatvars = ParseResultsOutputFieldsStr(Parameters.Results.ResultsOutputFields);
                        List<int> fillStatVars = new List<int>();
                        string strMergeColsSpr1 = string.Empty;
                        if (filliedstatvars != null && filliedstatvars.Length > 0)
                        {
                            for (int i = 0; i < filliedstatvars.Length; i++)
                            {
                                int num;
                                bool isNum = int.TryParse(filliedstatvars[i], out num);
                                if (!isNum || (isNum && num != 0))
                                {
                                    // Only names that resolve to exactly one input variable are
                                    // used; both lists gain an entry together, so fillStatVars and
                                    // the column list stay in the same order.
                                    int[] indxOutVars = VariableNamesToVariableIndexes(new string[] { filliedstatvars[i] }, inSpr, false);
                                    if (indxOutVars != null && indxOutVars.Length == 1)
                                    {
                                        fillStatVars.Add(indxOutVars[0]);
                                        strMergeColsSpr1 += string.Format("{0} ", i + 1);
                                    }
                                }
                            }

                            strMergeColsSpr1 = strMergeColsSpr1.Trim();

                            // strMergeColsSpr1 holds the 1-based prediction column numbers
                            // separated by spaces, for example 2 4.
                            global::STATISTICA.Spreadsheet sprOutSubset = spr.get_Subset(strMergeColsSpr1, string.Empty,
                                string.Empty, string.Empty, string.Empty) as global::STATISTICA.Spreadsheet;

                            var logOutSubset = new SuspendLogging(sprOutSubset, "Creating result spreadsheet");

                            // Taken before merging, so column nOrigNumVars + 1 is the first merged
                            // column.
                            int nOrigNumVars = inSpr.NumberOfVariables;

                            global::STATISTICA._Spreadsheet Spr1 = sprVirtualSpreadsheet;
                            Spr1.MergeVariables(sprOutSubset, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                            // In each pass the first remaining merged column is moved to the
                            // target, the target's header is copied onto column indxSprName + 1,
                            // and column indxSprName is deleted. The pass removes one column, so
                            // the next merged column is again at nOrigNumVars + 1 and the count
                            // returns to the original number.
                            for (int i = 0; i < fillStatVars.Count; i++)
                            {
                                int indxSprName = fillStatVars[i];
                                Spr1.MoveVariables(nOrigNumVars + 1, nOrigNumVars + 1, indxSprName);
                                Spr1.get_VariableHeader(indxSprName + 1, indxSprName + 1).Value = Spr1.get_VariableHeader(indxSprName, indxSprName).Value;
                                Spr1.DeleteVariables(indxSprName, indxSprName);
                            }
                            logOutSubset.ResumeLogging();
                        }

                        loggedSpreadsheet.ResumeLogging();
                        logVirtualSpreadsheet.ResumeLogging();

                        inDescriptor.DataSource = sprVirtualSpreadsheet as InputSpreadsheet;
                    }
                }
            }
            return inDescriptor;
        }
        /// <summary>
        /// Full run for the DataMiner: ExecuteMe with flag 0 produces the result documents and
        /// output data, and the returned model list is discarded.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocsIn, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            IModelComparisonFunctionBase[] pmml_models;
            ExecuteMe(0, DataMiner, pThisNode, inputDescriptorArray, pResultsDocsIn, out ppOutputData, out pmml_models);
        }
        /// <summary>
        /// Performs the prediction; with flag==1 only the summary prediction is computed and no result documents are created
        /// </summary>
        private void ExecuteMe(int flag, IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData, out IModelComparisonFunctionBase[] pmml_models)
        {
            m_sprPredictorSpreadsheet = null;

            AnalysisModelsSupport.ErrorCodes outErrorCode = AnalysisModelsSupport.ErrorCodes.None;
            // Models come from the connected provider nodes. None attached, or an error code from
            // the lookup, stops the run with an exception.
            IModelComparisonFunctionBase[] models = ModelsSupport.ModelsWithProviderNode(DataMiner, pThisNode, 4, out outErrorCode);
            pmml_models = models;
            if (pmml_models == null || pmml_models.Length == 0)
            {
                throw new System.Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
            }

            if (outErrorCode != AnalysisModelsSupport.ErrorCodes.None)
            {
                throw new System.Exception(AnalysisModelsSupport.ErrorMessage(outErrorCode));
            }

            global::STATISTICA.InputDescriptor pDescriptor;
            // An input that is null or not a plain array returns with null output rather than
            // throwing.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            pDescriptor = null;
            // Only an array with exactly one descriptor is accepted; any other length leaves
            // pDescriptor null and throws below.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound(0) works whether the array is 0-based or, as COM arrays
                // may be, 1-based.
                pDescriptor = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }

            if (pDescriptor == null)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL);
            }
            try
            {
                _Analysis analysis = ((_DataMiner)DataMiner).Application.Analysis(AnalysisIdentifier.STA_RAP_STARTUP, pDescriptor);
                RAPStartup pRAPStartup = (RAPStartup)analysis.Dialog;

                pRAPStartup.VariableSelectionViaPMML = 1;
                // Three parallel strings are built with the same " | " separators: PMML texts,
                // display names and file paths, so entry i of each belongs to the same model.
                // Example: models named a.xml and b give the names a | b.
                StringBuilder pmmlDataBasic = new StringBuilder();
                string pmmlDataSingle = "";
                string modelsPath = "";

                string strMerge = " | ";
                int modelCount = 0;
                int countJPMMLModels = 0;
                bool anyModelSupportingJPMML = false;
                bool defaultEvaluateLatestPMML = EvaluateLatestPMMLOnThePMMLNode(pThisNode);
                for (int i = 0; i < pmml_models.Length; i++)
                {
                    if (i > 0)
                    {
                        pmmlDataBasic.Append(strMerge);
                        pmmlDataSingle += strMerge;
                        modelsPath += strMerge;
                    }
                    if ((Parameters.Results.EvaluateLatestPMML || defaultEvaluateLatestPMML)
                        && (pmml_models[i] as IModelForModelComparison).ModelData.PMML4_2 != null)
                    {
                        pmmlDataBasic.Append((pmml_models[i] as IModelForModelComparison).ModelData.PMML4_2);
                        // Counts how many models were loaded from their PMML4_2 text; compared
                        // below with the analysis's own JPMML count.
                        countJPMMLModels++;
                    }
                    else 
                    {
                        pmmlDataBasic.Append((pmml_models[i] as IModelForModelComparison).ModelData.PMML);
                    }

                    modelCount += 1;
                    string strTMP = (pmml_models[i] as IModelForModelComparison).ModelData.Name;
                    pmmlDataSingle += System.IO.Path.HasExtension(strTMP) ? System.IO.Path.GetFileNameWithoutExtension(strTMP) : strTMP;
                    modelsPath += (pmml_models[i] as IModelForModelComparison).ModelData.FilePath;
                }
                pRAPStartup.set_LoadModels(pmmlDataBasic.ToString());
                pRAPStartup.set_CustomModelNames(pmmlDataSingle);
                pRAPStartup.set_ModelFileNames(modelsPath);
                // Refreshes ItemSourceCombobox and the tree options on Parameters from the loaded
                // analysis, as Edit does for its copy.
                Parameters.Results.ItemSourceCombobox = pRAPStartup[modelCount - 1].ConvertToArray<string>();
                Parameters.Results.SetTreeModelOptions((pRAPStartup.AnyTreeModel == 1), (pRAPStartup.AnyCARTorCHAIDModel == 1));
                // anyModelSupportingJPMML is set only when the analysis reports more JPMML models
                // than were loaded from PMML4_2 here; it then counts like the EvaluateLatestPMML
                // options below.
                if (pRAPStartup.NumberOfJPMMLModels > countJPMMLModels)
                {
                    anyModelSupportingJPMML = true;
                }

                bool anyClassificationModel = pRAPStartup.SelectedCategoricalDependent != 0;
                bool generatePredictionProbs = pRAPStartup.ModelsGeneratePredictionProbabilities == 1;

                // Unmatched categories: any latest-PMML condition forces LetModelHandle on, which
                // is stored in Parameters, and assigns the default category. Otherwise the first
                // of LetModelHandle, Setprediction and Interrupt that is set decides. With none
                // set the analysis keeps its own mode.
                if (Parameters.Results.EvaluateLatestPMML || anyModelSupportingJPMML || defaultEvaluateLatestPMML)
                {
                    Parameters.Results.LetModelHandle = true;
                    pRAPStartup.UnmatchedCategoryHandling = UnmatchedCategoryHandlingMode.UNMATCHED_ASSIGN_DEFAULT_CATEGORY;
                }
                else if (Parameters.Results.LetModelHandle)
                {
                    pRAPStartup.UnmatchedCategoryHandling = UnmatchedCategoryHandlingMode.UNMATCHED_ASSIGN_DEFAULT_CATEGORY;
                }
                else if (Parameters.Results.Setprediction)
                {
                    pRAPStartup.UnmatchedCategoryHandling = UnmatchedCategoryHandlingMode.UNMATCHED_ASSIGN_MISSING;
                }
                else if (Parameters.Results.Interrupt)
                {
                    pRAPStartup.UnmatchedCategoryHandling = UnmatchedCategoryHandlingMode.UNMATCHED_INTERRUPT_PROCESSING;
                }

                // Probability columns are switched explicitly on or off only when model 0 is a
                // classification model that generates probabilities; otherwise the analysis keeps
                // its own values.
                if (pRAPStartup.get_IsClassificationModel(0) == 1 && generatePredictionProbs)
                {
                    if (Parameters.Results.IncludePredictionProbabilities)
                    {
                        pRAPStartup.IncludePredictionProbabilities = 1;
                        pRAPStartup.AllowCategoryNamesAsVarLongNamesInPredProbsCols = Parameters.Results.AllowCategoryNamesAsVarLongNamesInPredProbsCols ? 1 : 0;
                    }
                    else
                    {
                        pRAPStartup.IncludePredictionProbabilities = 0;
                        pRAPStartup.AllowCategoryNamesAsVarLongNamesInPredProbsCols = 0;
                    }
                }

                //Show certain output views only for models with categorical depdendent variable
                if (anyClassificationModel && generatePredictionProbs)
                {
                    pRAPStartup.ResponseCategory = pRAPStartup.CategoryofResponse = Parameters.Results.SelectecCategoryIndex;

                    //checkbox for deactivation of liftTableOptions and profitChart
                    if (Parameters.Results.CummulativeLiftCharts)
                    {
                        pRAPStartup.CumulativeLiftChart = 1;
                    }
                    else
                    {
                        pRAPStartup.CumulativeLiftChart = 0;
                    }
                    pRAPStartup.CostParameter = Parameters.Results.CostParameter;
                    pRAPStartup.ProfitParameter = Parameters.Results.ProfitParameter;
                    pRAPStartup.ConfusionMatrixPercentTotalCount = Parameters.Results.ConfusionMatrixPercentTotalCount ? 1 : 0;
                    pRAPStartup.ConfusionMatrixPercentColumnCount = Parameters.Results.ConfusionMatrixPercentColumnCounts ? 1 : 0;
                    pRAPStartup.ConfusionMatrixPercentRowCount = Parameters.Results.ConfusionMatrixPercentRowCounts ? 1 : 0;
                    pRAPStartup.MergeConfusionMatrixResultsAcrossModels = Parameters.Results.MergeConfusionMatrixResultsAcrossModels ? 1 : 0;
                }
                // Terminal node IDs are requested only when Results reports a CART or CHAID model.
                if (Parameters.Results.AnyCARTorCHAIDModel)
                {
                    pRAPStartup.IncludeTerminalNodeID = Parameters.Results.IncludeNodeID ? 1 : 0;
                }

                // set MD for trees, but not if JPMML PMML to rescore PMML with JPMML has been selected.
                if (Parameters.Results.AnyTreeModel && !(Parameters.Results.EvaluateLatestPMML || anyModelSupportingJPMML || defaultEvaluateLatestPMML))
                {
                    pRAPStartup.PredictCasesWithMDForTrees = Parameters.Results.PredictCasesWithMissingInputs ? 1 : 0;
                }

                ppOutputData = null;

                StaDocuments predictionResults = null;
                // The summary prediction is computed for model comparison (flag 1), for the
                // summary output type, or when predicted values are wanted.
                if (flag == 1 ||
                    (Parameters.OutputDocumentType == RapidDeploymentOutDocTypes.SummaryOfDeployment) ||
                    true == (bool)Parameters.Results.PredictedValues)
                {
                    predictionResults = (StaDocuments)pRAPStartup.SummaryPrediction;
                }

                if (predictionResults != null)
                {
                    // Only the first non-null spreadsheet is used. It becomes the downstream
                    // document for the summary output type and the cached
                    // m_sprPredictorSpreadsheet, and it refreshes the classification flags on
                    // Parameters.
                    foreach (global::STATISTICA.Spreadsheet spr in predictionResults)
                    {
                        if (spr != null)
                        {
                            if (Parameters.OutputDocumentType == RapidDeploymentOutDocTypes.SummaryOfDeployment)
                            {
                                ppOutputData = (ModelBase.GenerateDownstreamDoc(spr));
                            }


                            m_sprPredictorSpreadsheet = spr as InputSpreadsheet;

                            Parameters.Results.AnyClassificationModel = pRAPStartup.SelectedCategoricalDependent != 0;
                            Parameters.Results.PMMLHasDependentCats = (pRAPStartup.get_IsClassificationModel(0) == 1) && generatePredictionProbs;
                            break;
                        }
                        else
                        {
                            ppOutputData = null;
                        }
                    }
                }

                // Result documents and write-back are produced only for flag 0; with flag 1
                // pResultsDocs is null and this block is skipped.
                if (flag == 0)
                {
                    // A stored list is passed only when it names at least one variable; an
                    // unusable list is sent as empty. With no stored list the analysis keeps its
                    // own value.
                    if ( !string.IsNullOrEmpty(Parameters.Results.SaveVariablesForPrediction)  )
                    {
                        if (CanApplySavedVariableList(Parameters.Results.SaveVariablesForPrediction) )
                        {
                            pRAPStartup.ResultsVariables = Parameters.Results.SaveVariablesForPrediction;
                        }
                        else
                        {
                            pRAPStartup.ResultsVariables = string.Empty;
                        }
                    }
                    if (Parameters.Results.SavePrediction || (Parameters.OutputDocumentType == RapidDeploymentOutDocTypes.InputSpreadsheetFromDeployment))
                    {
                        // SavePrediction is read once and the same object serves as downstream
                        // data and as a result document.
                        object sprOutPut = pRAPStartup.SavePrediction;
                        if (Parameters.OutputDocumentType == RapidDeploymentOutDocTypes.InputSpreadsheetFromDeployment)
                        {
                            ppOutputData = (ModelBase.GenerateDownstreamDoc(sprOutPut));
                        }
                        if (Parameters.Results.SavePrediction)
                        {
                            pResultsDocs.Add(sprOutPut);
                        }
                        sprOutPut = null;
                    }
                    if (Parameters.Results.PredictedValues)
                    {
                        pResultsDocs.Add(predictionResults);
                    }

                    if (Parameters.Results.ModelFileList)
                    {
                        pResultsDocs.Add(pRAPStartup.ModelFileList);
                    }

                    #region writeback
                    // Three write-back modes: into the input, into another file (which needs
                    // WriteBackToInput off and a file name), or the assigned-statistics output
                    // type. All of them need ResultsOutputFields. Input or file write-back with no
                    // fields throws below, while assign-only with no fields produces nothing here.
                    string writeBackToOtherFile = Parameters.Results.DataInputFileNameToWriteBack;
                    bool writeBackFile = !Parameters.Results.WriteBackToInput && !string.IsNullOrEmpty(writeBackToOtherFile);
                    bool writeBackAssign = Parameters.OutputDocumentType == RapidDeploymentOutDocTypes.AssignedStatisticsToSelectedVariables;
                    if ((Parameters.Results.WriteBackToInput || writeBackFile || writeBackAssign) 
                        && !string.IsNullOrEmpty(Parameters.Results.ResultsOutputFields))
                    {
                        if (writeBackFile)
                        {
                            pRAPStartup.DataInputFileNameToWriteBack = writeBackToOtherFile;
                        }
                        // Doubled double quotes from the stored form are reduced to single ones
                        // for the analysis: 0 ""Pred A"" becomes 0 "Pred A".
                        pRAPStartup.ResultsOutputFields = Parameters.Results.ResultsOutputFields.Replace("\"\"", "\"");
                        if (Parameters.Results.WriteBackToInput || writeBackFile) 
                        {
                            pRAPStartup.SavePredictionsAndResidualsToInput();
                        }
                        if (writeBackAssign)
                        {
                            if (Parameters.Results.WriteBackToInput)
                            {
                                // After SavePredictionsAndResidualsToInput has run, the input
                                // descriptor itself is passed downstream.
                                ppOutputData = (pDescriptor);
                            }
                            else
                            {
                                object predictionSpr = pRAPStartup.SavePrediction;
                                // Without input write-back, the assigned columns are placed into a
                                // virtual copy of the input built by
                                // CreateDownstream4AssignedStatistics.
                                ppOutputData = CreateDownstream4AssignedStatistics(predictionSpr, pDescriptor.DataSource);
                            }
                        }
                    }
                    else if ((Parameters.Results.WriteBackToInput || writeBackFile) && string.IsNullOrEmpty(Parameters.Results.ResultsOutputFields))
                    {
                        throw new System.Exception(ErrorMessages.ERROR_RAP_WRITEBACKASSIGNEMPTY);
                    }
                    #endregion

                    // show charts for models with categorical depdendent variable
                    if (anyClassificationModel)
                    {
                        if (generatePredictionProbs)
                        {
                            if (Parameters.Results.GainsChart)
                            {
                                // Each chosen lift-type chart sets its flag and then reads
                                // LiftChart, adding one document per chosen chart. Flags are not
                                // reset between reads, so a later chart is produced with the
                                // earlier flags still set.
                                pRAPStartup.GainChart = 1;
                                pResultsDocs.Add(pRAPStartup.LiftChart);
                            }
                            if (Parameters.Results.LiftChartResponsePercentage)
                            {
                                pRAPStartup.LiftChartResponse = 1;
                                pResultsDocs.Add(pRAPStartup.LiftChart);
                            }
                            if (Parameters.Results.LiftChartLiftValue)
                            {
                                pRAPStartup.LiftChartLiftValue = 1;
                                pResultsDocs.Add(pRAPStartup.LiftChart);
                            }
                            if (Parameters.Results.LiftTables)
                            {
                                pResultsDocs.Add(pRAPStartup.LiftTables);
                            }
                            if (Parameters.Results.ProfitChart)
                            {
                                pResultsDocs.Add(pRAPStartup.ProfitChart);
                            }
                            if (Parameters.Results.ROCCurve)
                            {
                                // The overlay setting is sent only with more than one model; with
                                // a single model the analysis keeps its own value.
                                if (modelCount > 1)
                                {
                                    pRAPStartup.OverlayROCCurves = Parameters.Results.OverlayROCCurves ? 1 : 0;
                                }
                                pResultsDocs.Add(pRAPStartup.ROCCurve);
                            }
                        }
                        if (Parameters.Results.ConfusionMatrix)
                        {
                            pResultsDocs.Add(pRAPStartup.ConfusionMatrix);
                        }
                    }
                }
                // Keeps the analysis object reachable until here, so it is not collected while
                // RAPStartup from its Dialog is still in use.
                GC.KeepAlive(analysis);
                return;
            }
            catch (Exception e)
            {
                // The rethrown exception carries only the message, so callers always receive a
                // System.Exception and lose the original type and stack.
                throw new System.Exception(e.Message);
            }
            finally
            {
                // Runs after every run, successful or failed, collecting and finalizing
                // unreachable objects, including COM wrappers created during the run.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

        }
        #endregion
        #endregion


        #region IModelComparisonFunctionBase
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public string DependentVariableName(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            return ModelsSupport.DependentVariableName(DataMiner, pThisNode, out IsNodeConnectedToOtherNodes);
        }

        /// <summary>
        /// Returns 0 and fills the outputs when a prediction spreadsheet is available, and 1 when
        /// none is. Without a cached spreadsheet it first runs ExecuteMe with flag 1, which
        /// computes only the summary and sets the cache. Otherwise it only looks the models up
        /// again.
        /// </summary>
        public int DependentPredictorSpreadsheet(IDMNodeHelper DataMiner, DataMinerNode pNode, out IModelComparisonFunctionBase[] models, out InputSpreadsheet predictionSpreadsheet, out string observed, out string[] predicted)
        {
            predictionSpreadsheet = null;
            models = null;
            observed = null;
            predicted = null;
            if (m_sprPredictorSpreadsheet == null)
            {
                object inputDescriptorArray = ModelsSupport.InputDescriptorArray(DataMiner, pNode);
                global::STATISTICA.InputDescriptor ppOutputData = null;
                ExecuteMe(1,
                    DataMiner, pNode, inputDescriptorArray,
                    null,
                    out ppOutputData,
                    out models);
            } 
            else
            {
                AnalysisModelsSupport.ErrorCodes outErrorCode = AnalysisModelsSupport.ErrorCodes.None;
                models = ModelsSupport.ModelsWithProviderNode(DataMiner, pNode, 4, out outErrorCode);
                if (outErrorCode != AnalysisModelsSupport.ErrorCodes.None)
                { 
                    throw new System.Exception(AnalysisModelsSupport.ErrorMessage(outErrorCode));
                }
            }

            if (models == null || models.Length == 0)
            {
                throw new System.Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
            }

            if (m_sprPredictorSpreadsheet != null)
            {
                predictionSpreadsheet = m_sprPredictorSpreadsheet;
                // Column 1 of the prediction spreadsheet is taken as the observed variable.
                observed = predictionSpreadsheet[1];
                predicted = new string[models.Length];
                int i = 0;
                foreach (IModelComparisonFunctionBase model in models)
                {
                    // Regression models use two columns each, so model i's prediction is column 2
                    // + 2i. Classification spreadsheets wider than 1 + 2 per model share the extra
                    // columns equally among models. Example: 3 models and 13 variables give (13 -
                    // 1 - 6) / 3 = 2 extra each, so predictions are at columns 2, 6 and 10.
                    if (Parameters.Results.AnyClassificationModel)
                    {
                        int numvarspred = predictionSpreadsheet.NumberOfVariables;
                        if (numvarspred > 1 + 2 * models.Length)
                        {
                            int numvarsexcl = (numvarspred - 1 - models.Length * 2) / models.Length;
                            predicted[i] = predictionSpreadsheet[2 + i * (2 + numvarsexcl)];
                        }
                        else
                        {
                            predicted[i] = predictionSpreadsheet[2 + i * 2];
                        }
                    }
                    else
                    {
                        predicted[i] = predictionSpreadsheet[2 + i * 2];
                    }
                    i++;
                }
            }
            else
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Delegates to ModelsSupport.QualityStats with the same arguments and returns its result.
        /// </summary>
        public int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, InputSpreadsheet predictionSpreadsheet, string observerdcolname, string[] predictioncols, IModelComparisonFunctionBase[] models, EnumModelType type, out global::STATISTICA.Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {

            return ModelsSupport.QualityStats(DataMiner, pNode, predictionSpreadsheet, observerdcolname, predictioncols, models, type, out modelQuality, out outcolnamesnonlocalized);
        }

        /// <summary>
        /// Delegates to ModelsSupport.ModelStats with the same arguments and returns its result.
        /// </summary>
        public int ModelStats(IDMNodeHelper DataMiner, DataMinerNode pNode, InputSpreadsheet inputSpreadsheet, string[] continuousVariables, string[] categoricalVariables, IModelComparisonFunctionBase[] models, EnumModelType type, out global::STATISTICA.Spreadsheet modelStats, out object outcolnamesnonlocalized)
        {
            return ModelsSupport.ModelStats(DataMiner, pNode, inputSpreadsheet, continuousVariables, categoricalVariables, models, type, out modelStats, out outcolnamesnonlocalized);
        }
        #endregion
    }
}
