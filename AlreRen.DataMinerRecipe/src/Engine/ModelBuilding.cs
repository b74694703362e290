using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;
using ModelBuildingFactory = AlreRen.DataMinerRecipe.Model.ModelBuilding;
using DataMiningAddIn = AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn;
using DataMinerRecipeMessage = AlreRen.DataMinerRecipe.View.Message;
using TreeViewAdvanceCARTView = AlreRen.DataMinerRecipe.View.AdvanceCART;
using TreeViewBoostingView = AlreRen.DataMinerRecipe.View.BoostingTree;
using TreeViewRandomForestView = AlreRen.DataMinerRecipe.View.RandomForest;
using SupportVectorMachineView = AlreRen.DataMinerRecipe.View.SVM;
using NeuralNetworkView = AlreRen.DataMinerRecipe.View.NeuralNetwork;

namespace AlreRen.DataMinerRecipe.Engine {
    [ComVisibleAttribute(false)]
    public class ModelBuilding : StepBase {
        
        int m_LocalAnalysis = 0;
        DerivedDictionary m_ListOfPMML = null;
        bool m_Validation = false;

        ArrayList m_ListOfNNModelBuilt = null;
        object m_TemporaryIdForFirstModelOfSANN = null;
        StepCancel m_ProgressBarCancel = null;
        ArrayList m_ReportList = null;
        #region class constructor
        public ModelBuilding(ref ProjectProperties projprop, ref NodeTag node, ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag) {
       }
        #endregion

        #region class functions
        public override void ClearStep() {
            base.ClearStep();
            // List columns are only cleared when the node is red.
            if (Node.Color == NodeColor.Red) {
                // Find tabpage, if it exists, has this control then remove all items defined on column lists
                object tabpages = ProjectProperties.TabPagesDefined.GetAtKey(Node);
                if (tabpages != null) {
                    for (int iTabCnt = 0; iTabCnt < ((Array)tabpages).Length; iTabCnt++) {
                        if (((Array)tabpages).GetValue(iTabCnt).GetType() == typeof(View.ModelBuilding)) {
                            ((View.ModelBuilding)((Array)tabpages).GetValue(iTabCnt)).ClearListColumns();
                        }
                    }// for
                }
            }
        }//ClearStep

        public override void RunAndValidate(ref string messageID) {
            ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
            if (step != null) {
                if (step.Models != null && step.Models.Count > 0) {
                    ArrayList list = step.SelectedModelList;
                    // The message is only set when models exist but none is selected, or when none
                    // exist. The base class then runs with that message.
                    if (list == null || list.Count <= 0)
                        messageID = DataMinerRecipeMessage.ID_STATISTICA_ModelBuilding_NoModelsSelectedForEvaluation;
                } else
                    messageID = DataMinerRecipeMessage.ID_STATISTICA_ModelBuilding_NoModelsBuilt;
            }
            base.RunAndValidate(ref messageID);
        }
        /// <summary>
        /// Key is the function to handle user control for given analysis. Perform persistance action here.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="model"></param>
        protected void DefineDefaultDictionary(object key, ref SingleModel model) {
            View.UserControl userControl = null;
            Type[] settings = null;

            // Default settings are only set up for analyses that do not yet have a dictionary in
            // this step. Unknown analysis types return without changes.
            if (((ModelBuildingFactory)(ModelStep)).IsDictionaryDefined(key) == false) {
                // Note: When User opens more than one Model window to build new models, while defining parameter for model, 
                // it will get updated for latest changes. So move this part of code for perticular model being used.
                switch ((AnalysisIdentifier)key) {
                    case AnalysisIdentifier.STA_Cart:
                        settings = null;
                        userControl = new TreeViewAdvanceCARTView(ProjectProperties, Node, settings);
                        break;
                    case AnalysisIdentifier.STA_Boost:
                        settings = null;
                        userControl = new TreeViewBoostingView(ProjectProperties, Node, settings);
                        break;
                    case AnalysisIdentifier.STA_Forest:
                        settings = null;
                        userControl = new TreeViewRandomForestView(ProjectProperties, Node, settings);
                        break;
                    case AnalysisIdentifier.STA_SVM:
                        settings = null;

                        userControl = new SupportVectorMachineView(ProjectProperties, Node, settings);
                        break;
                    case AnalysisIdentifier.STA_AdvancedCARTForTrees:
                        settings = null;
                        userControl = new TreeViewAdvanceCARTView(ProjectProperties, Node, settings);
                        break;
                    case AnalysisIdentifier.STA_SANN:
                        settings = null;
                        userControl = new NeuralNetworkView(ProjectProperties, Node, settings);
                        break;
                    default:
                        return;
                }
            }
            // settings is set to null in every branch, so OK and PrepareOptionsString are never
            // called here.
            if (settings != null && userControl != null) {
                userControl.OK(); // To save for recently select.
                ModelStep.AdvanceSettings = userControl.PrepareOptionsString(); ;
            }
        }
        /// <summary>
        /// User can define own pmml and it will stored under persistant object Model.
        /// The name format for final model id (temperory id) is PMML_Custom_DM###
        /// Here DM can be changed later on "Evaluate models" correct id is provided.
        /// </summary>
        /// <returns>false if user cancelled the operation or nothing was selected</returns>
        internal virtual bool AddCustomModel() {
            AddCustomPMML frm = new AddCustomPMML(ProjectProperties, this);
            bool bShow = true;
            // The dialog is shown again while the user presses OK without giving any PMML. Cancel
            // ends the loop and returns false.
            while (bShow) {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    if (frm.PMML != null) {
                        /** Model ID in recipe is DM## Where ## is numeric number starting from 01**/
                        SingleModel model = null;
                        ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
                        string modelid = step.NewModel(AnalysisIdentifier.STA_Custom, ref model);
                        if (model.GlobalDictionary == null)
                            model.GlobalDictionary = new KeyValueCustomCollection();

                            // Custom PMML is stored under "PMML_Custom_<model id>" in the new
                            // model's global dictionary, and the model is then evaluated right
                            // away.
                            model.GlobalDictionary.Add("PMML_Custom_" + modelid, frm.PMML);
                        frm.Dispose();
                        bShow = false; // no need to stay once model has been defined.

                        /** Now evaluate model **/
                        if (ProjectProperties != null && ProjectProperties.ProgressBar != null) { ProjectProperties.ProgressBar.Start(); ProjectProperties.ProgressBar.ShowStatus(Message.ID_ModelBuilding_EvaluatingModels); }
                        ArrayList list = new ArrayList();
                        list.Add(modelid);
                        try {
                            EvaluateModels(ref list);
                        } catch (Exception ex) {
                            // An evaluation error is shown to the user, and false is returned. The
                            // model added above stays in the step.
                            Resource.MessageBoxOK(ex.Message, ProjectProperties);
                            return false;
                        } finally {
                            list.Clear();
                            if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.Stop();
                        }
                        return true;
                    }
                } else
                    bShow = false;
            }
            frm.Dispose();
            return false;
        }
        int m_iNumberOfModelFailed = 0;
        /// <summary>
        /// Builds every key in list and then evaluates all models that were produced. Returns false
        /// if the list is empty or the user declines to rebuild a step that is already validated.
        /// Once building starts it returns true, even if every model fails.
        /// </summary>
        public virtual bool BuildModels(ref ArrayList list) {
            try {
                ArrayList outputwkbfilenames = new ArrayList();

                if (list == null || list.Count < 1) return false;

                if (ModelStep.IsValidated) {
                    // User wants to Build more models
                    if (!DoUserWishToContinue()) return false;
                    // Clear future steps
                    ClearFutureSteps();
                }

                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) {
                    // Stop is called first so that a progress bar left open is removed before one
                    // with a Cancel button is shown.
                    ProjectProperties.ProgressBar.Stop(); // Ensure that build up by overlaying form invoked once is taken down. Not exepecting any exceptions.
                    ProjectProperties.ProgressBar.StartWithCancelButton();
                    ProjectProperties.ProgressBar.ShowStatus(Message.ID_ModelBuilding_BuildingModels);
                }
                m_iNumberOfModelFailed = 0;
                m_ProgressBarCancel = new StepCancel();
                // Build each model
                foreach (object key in list) {
                    string[] filenames = BuildModel(key);
                    if (filenames != null) {
                        foreach (string filename in filenames) {
                            if (filename != null) outputwkbfilenames.Add(filename);
                        }
                    } else {
                        // BuildModel returns null both for a failed model and for a cancel. The
                        // loop goes on after a failure but stops once the progress bar reports a
                        // cancel.
                        if (IsProgressBarCanceled)
                            break;
                    }
                }

                /*** Evaluate all models **/
                if (outputwkbfilenames != null && outputwkbfilenames.Count > 0) {
                    if (ProjectProperties != null && ProjectProperties.ProgressBar != null) {
                        // Set Cancel button to false while only evaluating of recipe take place
                        ProjectProperties.ProgressBar.SetCancelButton(false);
                        ProjectProperties.ProgressBar.ShowStatus(Message.ID_ModelBuilding_EvaluatingModels);
                    }
                    EvaluateModels(ref outputwkbfilenames);
                }
            } finally {
                // Unregistering the callback here covers an exception that leaves BuildModel
                // early.
                DataMiningAddIn.CSSEXTERNALCANCELPROC cancelProc = null;
                DataMiningAddIn.SetExternalCancelProc(cancelProc);
            }
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.Stop();
            return true;
        }
        /// <summary>
        /// Build given model and return string array of skin names defined.
        /// Given key is being used to determine appropriot dictionary for model build.
        /// </summary>
        /// <param name="key">Model key to invoke.</param>
        /// <returns></returns>
        /** 
            Send progress status for model creation as following.
            2 sets of sent status is being used to start/stop the progress bar.
            Key required, flag also, responcible for start(false)/stop(true) progress
            Status to display.
        */
        internal string sErrorsModelBuild = null;
        /// <summary>
        /// Builds one model locally and returns the ids of the models it produced, or null when the
        /// data file is missing, the build failed or was cancelled, or any exception occurred. A
        /// failed build removes its model again, so only successful builds stay in the step. For
        /// neural networks one build can yield several models, so the array may hold more than one
        /// id.
        /// </summary>
        public virtual string[] BuildModel(object key) {
            string modelid = null;
            string modelname = null;
            try {
                /** Check If data file exists **/
                if (ProjectProperties.DataFileNameIfExist() == null)
                    return null;

                m_ListOfNNModelBuilt = null;
                m_LocalAnalysis = 0; // Build Data
                string[] filenamesOfBuiltDocuments = null;

                SingleModel modeldetail = null;
                ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);

                modelid = step.NewModel((AnalysisIdentifier)key, ref modeldetail);
                modelname = modeldetail.ModelName;
                /** 
                 * Create user defined dictionary on, only if it has not being used before 
                 * for this model step.
                 */
                DefineDefaultDictionary(key, ref modeldetail);

                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.ShowStatus(Message.ID_ModelBuilding_Building + " " + modelname + "...");
                string workDir = null;
                if ((key != null && key is AnalysisIdentifier) &&
                    ((AnalysisIdentifier)key == AnalysisIdentifier.STA_SANN)) {
                    // crete temp directory
                    workDir = ProjectProperties.PathToWorkingDirectory + "\\SANNPMML";
                    if (Directory.Exists(workDir)) {
                        try {
                            Directory.Delete(workDir);
                        } catch { }
                        // If the old directory could not be removed (Directory.Delete fails on a
                        // directory that is not empty), a directory with a unique Guid suffix is
                        // used instead. This keeps files left from an earlier run out of this
                        // build.
                        if (Directory.Exists(workDir)) {
                            workDir = ProjectProperties.PathToDataFileAfterDataDefinitionStep + "\\SANNPMML-" + System.Guid.NewGuid().ToString("N");
                        }
                    }
                    Directory.CreateDirectory(workDir);
                    KeyValueCustomCollection advanceDictionary = Dictionary(key);
                    if (advanceDictionary != null) {
                        // These two settings make the neural network analysis save its deployment
                        // PMML into the directory prepared above.
                        advanceDictionary.ReplaceOrAddValueAtKey("SaveCodeForDeploymentPMML", true);
                        advanceDictionary.ReplaceOrAddValueAtKey("SaveCodeForDeploymentPMMLFileName", workDir + "\\SANNPMML");
                    }
                }
                string workspaceFileName = PrepareDMWorkSpace(key);

                if (workspaceFileName != null) {
                    /** Update default Dictionary from model step **/
                    KeyValueCustomCollection dict = ((ModelBuildingFactory)(ModelStep)).Dictionary(key);
                    /** Update model dictionary only for successfully build models **/
                    modeldetail.Dictionary = dict;

                    Workbook wkb = null;
                    bool bBuildFailed = false;
                    // Submit and wait.
                    DataMiningAddIn.CSSEXTERNALCANCELPROC pfnCancelProc = new DataMiningAddIn.CSSEXTERNALCANCELPROC(CSSEXTERNALCANCELPROC);
                    // The cancel callback has to be registered before the workspace runs so the
                    // add-in can poll it during the run. It is unregistered in the finally block
                    // below, so no later run sees a callback for this build.
                    DataMiningAddIn.SetExternalCancelProc(pfnCancelProc);
                    try {
                        // You have to call this function immediately after Dim'ing your callback
                        if (pfnCancelProc() != (int)ExternalCancelState.ExternalCancel) {
                            ExecuteDataminerWorkspace(workspaceFileName, ref wkb, false, true, true, ref m_ProgressBarCancel.iDMHandle);
                        } else
                            bBuildFailed = true;
                        m_ProgressBarCancel.iDMHandle = null;
                    } catch (Exception e) {
                        bBuildFailed = true;
                        // A failure caused by a cancel is not reported as an error. Only real
                        // failures are numbered and added to sErrorsModelBuild, for example
                        // "1-name <failed message>" followed by the exception text.
                        if (pfnCancelProc() != (int)ExternalCancelState.ExternalCancel)
                            sErrorsModelBuild = sErrorsModelBuild + (++m_iNumberOfModelFailed) + "-" + modelname + " " + DataMinerRecipeMessage.ID_STATISTICA_ModelBuilding_ModelsBuiltFailed + "\n" + e.Message + "\n\n";
                    } finally {
                        DataMiningAddIn.CSSEXTERNALCANCELPROC cancelProc = null;
                        DataMiningAddIn.SetExternalCancelProc(cancelProc);
                    }

                    if (!bBuildFailed) {
                        /** Collect globaldictionary **/
                        if (GetGlobalDictionary(ref wkb, workDir)) {
                            modeldetail.AdvancedSettings = ModelStep.GetAdvancedSettings(key);
                            /** Prepare results **/
                            filenamesOfBuiltDocuments = PrepareResults(ref modeldetail, ref wkb, modelid);
                            // m_ListOfNNModelBuilt is reset here so that extra neural network
                            // models are never applied to a later build.
                            CommonFunctions.ReleaseComObject(ref wkb); // done with results.
                            m_ListOfNNModelBuilt = null;
                        } else {
                            Resource.MessageBoxOK(Message.ID_STATISTICA_ModelBuilding_ModelsBuiltFailed, ProjectProperties);
                            bBuildFailed = true;
                        }
                    }
                    // The PMML directory is removed on both success and failure. Directory.Delete
                    // only succeeds on an empty directory, and GetGlobalDictionary deletes each
                    // file as it reads it.
                    if (workDir != null) {
                        try {
                            Directory.Delete(workDir);
                        } catch { }
                    }
                    if (bBuildFailed) {
                        DeleteModel(modelid);
                        return null;
                    } else
                        return filenamesOfBuiltDocuments;
                }
            } catch (Exception e) {
                if (!IsProgressBarCanceled)
                    sErrorsModelBuild = sErrorsModelBuild + (++m_iNumberOfModelFailed) + "-" + modelname + " " + DataMinerRecipeMessage.ID_STATISTICA_ModelBuilding_ModelsBuiltFailed + "\n" + e.Message + "\n\n";
                if (modelid != null)
                    DeleteModel(modelid);
            }
            return null;
        }

        public int CSSEXTERNALCANCELPROC() {
            return IsProgressBarCanceled == true ? (int)ExternalCancelState.ExternalCancel : (int)ExternalCancelState.ExternalNotCancel;
        }
        void ProgresBar_IClosing(object sender, EventArgs e) {
            m_ProgressBarCancel.bCancel = true;
        }
        /// <summary>
        /// Submit given model specified key to webSTATISTICA.
        /// First to key as ID in job dose not matters anyway also, 
        /// no other action is taken such as building result back.
        /// On the side note, the webresults are not imported but rather applied on on modelbuilding window
        /// Web Job CreateTime CountryCode DepartmentCode Details ID IsRunning ProcessedTime Status SubmitTime WorkflowName
        /// </summary>
        /// <param name="key">Model to build, Advance Cart, SANN etc</param>
        /// <returns>
        /// 0 = succes, 
        /// 1= failed, 
        /// 2 = Progressbar cancled, 
        /// 3 = Mode=2 treemodelbuilding submittedJobs, 
        /// 4 = SanncreateJobWithSelection, 
        /// 5 = No data file being passed 
        /// </returns>
        public virtual int Submit(object key) {
             /** Check If data file exists **/
            if (ProjectProperties.DataFileNameIfExist() == null)
                return 5;

            // Server submission runs in build mode. The caller's mode is restored before
            // returning.
            int tempAnalysis = m_LocalAnalysis;
            m_LocalAnalysis = 0; // Build on web server

            /** Create a job and submit it. Job to be performed is key */
            WebSTATISTICAJobDescription job = new WebSTATISTICAJobDescription();
            job.Key = key;
            /** Create user defined dictionary on, only if it has not being used before 
             for this model step.
             */
            SingleModel model = null;
            ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);

            /***
             * Model on Web server
             ***/
            string modelid = step.NewModel((AnalysisIdentifier)key, ref model);
            // The job carries the model id in AdditionalInfo. Web results and DeleteModel find the
            // model again through this value.
            job.AdditionalInfo = modelid;

            DefineDefaultDictionary(key, ref model);
            // A job that is rejected removes the new model again, but the method still returns 0.
            if (!SubmitJob(job)) {
                step.Models.RemoveAtKey(modelid);
            } else {
                /** Update advance model settings with default options for AnalysisID **/
                KeyValueCustomCollection dict = step.Dictionary(key);
                model.Dictionary = dict;
                model.AdvancedSettings = ModelStep.GetAdvancedSettings(key);
            }
            m_LocalAnalysis = tempAnalysis;
            return 0;
        }
        public override bool SubmitJob(WebSTATISTICAJobDescription job) {
            return base.SubmitJob(job);
        }
        /// <summary>
        /// Initiate datafile with a relevant workspace.
        /// Also, the function will set the workspace object with correct dictionary.
        /// In the case of SVM, Boosting or RandomForest, the function will automatically determine
        /// relavant workspace based on the variable properties.
        /// </summary>
        /// <param name="key">modelID</param>
        /// <returns>Fully qualified full path of worspace created, return null on any failure</returns>
        protected override string PrepareDMWorkSpace(object key) {
            /** Check If data file exists **/
            if (ProjectProperties.DataFileNameIfExist() == null)
                return null;
            
            object spr = ((_Application)Application).Spreadsheets.Open(DataFile, false);
            Model.DataDefinition definemodel = ProjectProperties.DataDefinitionModel;
            ArrayList predictorListBasedFromPreviousModels = ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors;
            ArrayList splittedlist = null;
            // Slots 2 and 3 of the split list hold the continuous and categorical predictors. If
            // no split list is returned, no workspace is built and null is returned.
            definemodel.SplitVariablesAccordingToCategory(ref predictorListBasedFromPreviousModels, ref splittedlist);
            string workspacefilename = null;
            if (splittedlist != null) {
                string[] continuouspredictors = (string[])splittedlist[2];
                string[] categoricalpredictors = (string[])splittedlist[3];

                string[] selectedcontinuouspredictors = null, selectedcategoricalpredictors = null;
                base.DependentVariable(ref selectedcontinuouspredictors, ref selectedcategoricalpredictors, ref definemodel);
                workspacefilename = DefineDataMinerWorkspace(ref spr, "Hello", selectedcontinuouspredictors, selectedcategoricalpredictors, continuouspredictors, categoricalpredictors,
                    false, key, EmbedSpreadsheetInDataMinerWorkspace);
            }

            CommonFunctions.ReleaseComObject(ref spr);
            return workspacefilename;
        }
        #region Add and delete Models.
        /// <summary>
        /// Abstract class for add model.
        /// </summary>
        public virtual void AddModel() {
            return;
        }
        /// <summary>
        /// Delete the model from recipe
        /// </summary>
        /// <param name="modelid"></param>
        internal void DeleteModel(string modelid) {
            ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
            if (step.Models.IsKeyInCollection(modelid)) {
                SingleModel model = ((SingleModel)step.Models.GetAtKey(modelid).Value);
                /** Find associated job with this model from model step */
                if (step.WebSTATISTICAJobs != null) {
                    // Only the first job that matches the model id is removed. The loop stops
                    // right after Remove, because a collection that changes during foreach cannot
                    // be enumerated further.
                    foreach (WebSTATISTICAJobDescription j in step.WebSTATISTICAJobs) {
                        if ((string)j.AdditionalInfo == modelid) {
                            /** Delete job on webserver for this model **/
                            try {
                                // Deleting the job on the server is only attempted when logged in,
                                // and errors there are ignored. This way the local model is still
                                // removed when the server is unreachable.
                                if (ProjectProperties.WebSTATISTICAClientObject != null && ProjectProperties.WebSTATISTICAClientObject.IsLoggedInToWebSTATISTICA == true &&
                                    ProjectProperties.WebSTATISTICAClientObject.JobClient != null &&
                                    ProjectProperties.WebSTATISTICAClientObject.JobClient.JobClient != null) {
                                    ProjectProperties.WebSTATISTICAClientObject.JobClient.JobClient.DeleteJob(j.ID);
                                }
                            } catch { }
                            step.WebSTATISTICAJobs.Remove(j);
                            break;
                        }
                    }
                }
                step.Models.RemoveAtKey(modelid);
                // The results folder of the model is named "<model id>-<model name>", the same
                // name used when results were added.
                DeleteFolder(modelid + "-" + model.ModelName);
            }
        }
        /// <summary>
        /// Delete folder associated with the model
        /// </summary>
        /// <param name="name"></param>
        internal void DeleteFolder(string name) {
            NodeTag tag = Node;
            WorkbookItem nodeItem = null; 
            if (ProjectProperties.Project.ResultWorkbook.CheckIfItemExists(ref tag, ref nodeItem, WorkbookItemType.Unknown, null)) {
                if (nodeItem != null) {
                    WorkbookItem temp = nodeItem.Child, child = null;
                    while (temp != null && child == null) {
                        // Only a direct child folder with exactly this name is deleted.
                        if (temp.Type == WorkbookItemType.Unknown && temp.Name == name) {
                            child = temp;
                            break;
                        }
                        try {
                            temp = temp.Next;
                        } catch { temp = null; }
                    }
                    if (child != null) {
                        Model.WorkBook.DeleteContentsOfFolder(ref child);
                        child.Delete();
                    }
                    CommonFunctions.ReleaseComObject(ref temp);
                    CommonFunctions.ReleaseComObject(ref child);
                }
            }
            CommonFunctions.ReleaseComObject(ref nodeItem);
        }
        #endregion

        /// <summary>
        /// Collect Deployment code from the given results workbook and place it in the Global dictionary.
        /// For neural networks the PMML files written to the given directory are collected instead,
        /// one model per file. Without a directory, a neural network takes its code from the
        /// workbook's report as well.
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns>true if Deployment code was found and stored</returns>
        internal bool GetGlobalDictionary(ref Workbook workbook, string directoryforpmml) {
            // Deployment code is collected only in build mode (m_LocalAnalysis == 0). In
            // evaluation or plotting mode this method always returns false.
            if (m_LocalAnalysis != 0) return false;
            ModelBuildingFactory model = (ModelBuildingFactory)(ModelStep);
            AnalysisIdentifier modelType = (AnalysisIdentifier)model.AnalysisIdentifier;
            int iNumberOfModelsProcessed = 0;
            if (model.GlobalDictionary == null)
                model.GlobalDictionary = new KeyValueCustomCollection();
            KeyValueCustomCollection dictionary = model.GlobalDictionary;
         
            // We will attempt to find more than one Deployment codes from it. Note this is a special case for SANN, 
            // where the we can create more than one models per item
            bool bReturnValue = false;
            if (m_ListOfNNModelBuilt != null) m_ListOfNNModelBuilt.Clear();
            // For neural networks with a directoryforpmml the loop runs once per PMML file in it
            // and stops when the directory is empty. Everything else goes through the body once.
            do {
                object oDeploymentCodeItem = null;
                // we will place deployment code property in the model dictinary.
                // It means each model for a Method will have deployment code.                    
                // Note all model (of same type) will share same deplyment code logic.
                // So, save only one Deployment code which is being used to build model.
                WorkbookItem item = workbook.Root.Child;
                if (modelType != AnalysisIdentifier.STA_SANN || directoryforpmml == null) // Handle SANN
                    STASTISTICAWorkbookFunctions.ExtractItemWithDictionaryId(ref item, ref oDeploymentCodeItem, WorkbookExtractOptions.startFromCurrentSelection, WorkbookItemType.Report, ModelBuildingFactory.DeploymentCodeDictionaryValue, ModelBuildingFactory.PMMLCodeDictionaryValue);
                if ((oDeploymentCodeItem != null && oDeploymentCodeItem is Report) || (modelType == AnalysisIdentifier.STA_SANN && directoryforpmml != null)) {
                    Report rep = null;
                    string selectText = null;
                    string volatilemodelid = null;
                    if (modelType == AnalysisIdentifier.STA_SANN && directoryforpmml != null) {
                        // Each pass takes the first file that is still present and deletes it
                        // after reading. Deleting the file is what moves the next pass on to the
                        // following file.
                        string[] filenames = System.IO.Directory.GetFiles(directoryforpmml);
                        if (filenames == null || filenames.Length == 0) {
                            break;
                        }// if
                        volatilemodelid = System.IO.Path.GetFileNameWithoutExtension(filenames[0]);
                        // The temporary model id is the part of the file name after the first "-".
                        // For example, "ab-12" gives "12". A name without "-" is kept whole,
                        // because IndexOf returns -1 and the substring starts at 0.
                        volatilemodelid = volatilemodelid.Substring(volatilemodelid.IndexOf("-") + 1);
                        using (TextReader filereader = new StreamReader(filenames[0])) {
                            selectText = filereader.ReadToEnd();
                        }
                        if (System.IO.File.Exists(filenames[0])) System.IO.File.Delete(filenames[0]);
                    } else {
                        rep = oDeploymentCodeItem as Report;
                        rep.SelectAll();
                        selectText = rep.SelectionText;
                        // The temporary id of a neural network read from the workbook is the
                        // model id kept in the report's dictionary.
                        if (modelType == AnalysisIdentifier.STA_SANN)
                            volatilemodelid = Convert.ToString(STASTISTICAWorkbookFunctions.DictionaryValue(ref oDeploymentCodeItem, ModelBuildingFactory.ModelIdForDeploymentCodeObjectDictionaryKey));
                    }
                    iNumberOfModelsProcessed++;
                    // The first network keeps the model that was already created for this build.
                    // Every later network gets its own new model, which becomes SelectedModelID,
                    // and its id is stored in m_ListOfNNModelBuilt together with its temporary
                    // file id.
                    if (iNumberOfModelsProcessed > 1 && modelType == AnalysisIdentifier.STA_SANN) {
                        if (m_ListOfNNModelBuilt == null) m_ListOfNNModelBuilt = new ArrayList();
                        SingleModel model1 = null;
                        model.SelectedModelID = model.NewModel(modelType, ref model1);
                        if (model.GlobalDictionary == null)
                            model.GlobalDictionary = new KeyValueCustomCollection();
                        dictionary = model.GlobalDictionary;
                        m_ListOfNNModelBuilt.Add(new object[] { model.SelectedModelID, volatilemodelid });
                    } else if (modelType == AnalysisIdentifier.STA_SANN) {
                        m_TemporaryIdForFirstModelOfSANN = volatilemodelid;
                    }

                   
                    // Deployment code is keyed as "<DeploymentCodeDictionaryValue>_<model id>".
                    // Any earlier entry under the same key is removed first, so a rebuild replaces
                    // the code and does not add a second entry.
                    string dictionaryKey = ModelBuildingFactory.DeploymentCodeDictionaryValue + "_" + model.SelectedModelID;
                    if (dictionary.IsKeyInCollection(dictionaryKey) == true)
                        dictionary.RemoveAtKey(dictionaryKey);
                    dictionary.Add(dictionaryKey, selectText);
                     /** Set to true if Deployment was selected */
                    bReturnValue = true;
                } else {
                    break; // done fetching Deployment Code object from given document
                }
            } while (modelType == AnalysisIdentifier.STA_SANN && directoryforpmml != null);
            return bReturnValue;
        }
        #region Set dictionary on DMWorkspace
        /// <summary>
        /// Accepts dictionary and adds results in it to be evaluated
        /// </summary>
        /// <param name="dict"></param>
        internal override void SetGlobalDictionary(DICTIONARYLib.Dictionary dict) {
            // Results are passed into the workspace dictionary only in build mode.
            if (m_LocalAnalysis != 0) return;
            KeyValueCustomCollection col = ((ModelBuildingFactory)(ModelStep)).GlobalDictionary;
            if (col != null) {
                foreach (ObjectWithKey pair in col)
                    dict.Set(pair.key, pair.Value);
            }
        }
        /// <summary>
        /// Return string path for Deployment datafile if any given file analysisID
        /// Recipe build files shared by all models
        /// </summary>
        /// <param name="analysisID">Analysis ID</param>
        /// <returns>path string if exist else null</returns>
        internal override string DataMinerFilePath(AnalysisIdentifier id) {
            string filename = null;
            /** Convert analasisID to filename **/
            if (m_LocalAnalysis == 0) {
                switch (id) {
                    case STATISTICA.AnalysisIdentifier.STA_Forest:
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_RandomForestClassificationTreesWithDeployment;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_RandomForestRegressionTreesWithDeployment;
                        break;
                    case STATISTICA.AnalysisIdentifier.STA_Cart:
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRAdvanceClassificationTreesWithDeployment;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRAdvanceRegressionTreesWithDeployment;
                        break;
                    case STATISTICA.AnalysisIdentifier.STA_Boost:
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_BoostingClassificationTreesWithDeployment;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_BoostingRegressionTreesWithDeployment;
                        break;
                    case STATISTICA.AnalysisIdentifier.STA_SMLSR:
                        // Standard regression has no classification workspace, so a categorical
                        // target falls back to the base path.
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = null;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_StandardRegressionWithDeployment;
                        break;
                    case STATISTICA.AnalysisIdentifier.STA_SVM:
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_SVMWithDeploymentClassification;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_SVMWithDeploymentRegression;
                        break;
                    case STATISTICA.AnalysisIdentifier.STA_AdvancedCARTForTrees:
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRAdvanceClassificationTreesWithDeployment;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRAdvanceRegressionTreesWithDeployment;
                        break;
                    case (STATISTICA.AnalysisIdentifier)AnalysisIdentifier.STA_SANN: 
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRSANNClassificationAutomaticNetworkSearchWithDeployment;
                        else
                            filename = ConstantResource.ID_STATISTICA_DataMinerFile_DMRSANNRegressionAutomaticNetworkSearchWithDeployment;
                        break;
                    default:
                        filename = null;
                        break;
                }
            } else if (m_LocalAnalysis == 1) {
                filename = ConstantResource.ID_STATISTICA_DataMinerFile_RapidDeployment;
            }
            if (filename != null)
                filename = ((_Application)ProjectProperties.Application).Path + "\\" + ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" + filename;
            else
                /** Get default filename directory **/
                filename = base.DataMinerFilePath(id);
            return filename;
        }
        #endregion
        #region results for this model step
        /// <summary>
        /// Prepare summary for given Build Model, adds appropriate items 
        /// in the results workbook based on given workbook document
        /// </summary>
        /// <param name="model">Model details</param>
        /// <param name="document">Document of build analysis for given model</param>
        /// <param name="modelid">modelid associated with this model build</param>
        /// <returns></returns>
        private string[] PrepareResults(ref SingleModel model, ref Workbook document, string modelid) {
            string[] skins = null;
            string[] tempIdsForDepCodeInFile = null;
            SingleModel basemodel = null;
            ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
            // A neural network build may return several networks. The result array holds the id of
            // the built model first, followed by one id for each extra model in
            // m_ListOfNNModelBuilt. For example, two extra networks give three ids.
            if (model.AnalysisIdentifier == AnalysisIdentifier.STA_SANN && m_ListOfNNModelBuilt != null) {
                /**
                 * NOTE: SANN possibly returns Multiple models based on model properties.
                 * it is our job to Create clone model
                 */
                skins = new string[m_ListOfNNModelBuilt.Count + 1];
                // tempIdsForDepCodeInFile runs in step with skins by index.
                // PrepareNeuralNetworkResults uses entry i to find the deployment code report for
                // model i.
                tempIdsForDepCodeInFile = new string[skins.Length];
                int iCnt = 0;
                // GetGlobalDictionary sets m_TemporaryIdForFirstModelOfSANN from the first PMML
                // file, or from the deployment report when no PMML directory is given.
                tempIdsForDepCodeInFile[iCnt] = m_TemporaryIdForFirstModelOfSANN.ToString();
                skins[iCnt++] = modelid; // For first one
                foreach (object item in m_ListOfNNModelBuilt) {
                    if (item != null && item is Array) {
                        object[] itemvalue = (object[])item;
                        object key = itemvalue[0];

                        basemodel = (SingleModel)(((ModelBuildingFactory)(step)).Models.GetAtKey(key).Value);
                        basemodel.AdvancedSettings = step.GetAdvancedSettings(key);
                        // Extra networks come from the same run, so they share the dictionary of
                        // the first model. Their advanced settings come from the step, under their
                        // own key.
                        basemodel.Dictionary = model.Dictionary;

                        tempIdsForDepCodeInFile[iCnt] = itemvalue[1].ToString();
                        skins[iCnt++] = key.ToString();
                    }
                }
            }
            if (skins == null) {
                skins = new string[1];
                skins[0] = modelid;
                if (model.AnalysisIdentifier == AnalysisIdentifier.STA_SANN) {
                    tempIdsForDepCodeInFile = new string[1];
                    tempIdsForDepCodeInFile[0] = m_TemporaryIdForFirstModelOfSANN.ToString();
                }
            }

            // The "(training sample)" label is added only when a validation sample exists.
            // Otherwise a single space is appended.
            string sAppendTextToItem = (ProjectProperties.IsValidationSampleExists) ? "(" + ApplicationResource.ID_STATISTICA_TrainingSample + ")" : " ";
            if (model.AnalysisIdentifier == AnalysisIdentifier.STA_SANN) {
                PrepareNeuralNetworkResults(ref document, ref skins, ref tempIdsForDepCodeInFile, sAppendTextToItem);
            } else {
                PrepareResults(modelid + "-" + model.ModelName, ref document, sAppendTextToItem);
            }
            return skins;
        }
        private void AddDeploymentCodeReportToFolder(ref object repItem, ref SingleModel model, string modelid) {
            // Add to Foloder with modelid-Modelname. Add deploy code document to result storage unit            
            WorkbookItem foleder = null;

            ProjectProperties.Project.ResultWorkbook.AddChildFolderTo(ref foleder, Node, modelid + "-" + model.ModelName);
            if (foleder != null) {
                NodeTag ProjectCurrentNodeTag = Node;
                // Update repName for Mege document as we need to have a unique document
                string modelidplusmodel = modelid + "-" + model.ModelName;
                object Deploymentdata = STASTISTICAWorkbookFunctions.DictionaryValue(ref repItem,
                    ModelBuildingFactory.DeploymentCodeDictionaryValue);                      
                // Both the item name and the description include the deployment code type. This
                // way several code reports from the same model stay apart in one folder.
                string docName = modelid + "-" + model.ModelName + "-" + ModelBuildingFactory.DeploymentCodeReportName(Deploymentdata);
                ProjectProperties.Project.ResultWorkbook.AddItemToFolder(ref repItem, WorkbookItemType.Report,
                    docName, ref ProjectCurrentNodeTag, ref foleder, ModelBuildingFactory.DeploymentCodeReportName(Deploymentdata), true);
            }
            CommonFunctions.ReleaseComObject(ref foleder);
        }
        /// <summary>
        /// Update wktile with list of results
        /// </summary>
        /// <param name="outputwkbfilenames"></param>
        /// <param name="jobApplieds"></param>
        /// <param name="listOfAppliedOutputs"></param>
        /// <returns></returns>
        public override bool PrepareResults(ArrayList outputwkbfilenames, ArrayList jobApplieds, ref System.Collections.ArrayList listOfAppliedOutputs) {
            /** list of job IDs */
            if (outputwkbfilenames == null) return false;

            /** Check for permission **/
            if (ModelStep.IsValidated) {
                // User wants to Build more models
                if (!DoUserWishToContinue()) return false;
                // Clear future steps
                ClearFutureSteps();
            }
            bool bJobApplied = false; // atleast once job match was found.
            string errorMessage = null;
            try {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.Start();

                for (int cnt = 0; cnt < outputwkbfilenames.Count; cnt++) {
                    if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_ModelBuilding_ApplyingWebSTATISTICAResults);
                    // jobApplieds has to line up with outputwkbfilenames by index: entry cnt names
                    // the server job whose results are in workbook cnt.
                    Workbook wkb = (Workbook)((_Application)ProjectProperties.Application).Workbooks.Open((string)outputwkbfilenames[cnt], false);

                    ModelBuildingFactory model = (ModelBuildingFactory)(ModelStep);
                    WebSTATISTICAJobDescription job = model.JobOnWebServer((string)jobApplieds[cnt]);
                    if (job == null) {
                        errorMessage = errorMessage + (string)jobApplieds[cnt] + "\n";
                    } else if (!model.Models.IsKeyInCollection(job.AdditionalInfo))
                        errorMessage = errorMessage + (string)job.AdditionalInfo + "\n";
                    else {
                        if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_ModelBuilding_ApplyingWebSTATISTICAResults + job.AdditionalInfo);
                    SingleModel modeldetail = (SingleModel)(model.Models.GetAtKey(job.AdditionalInfo).Value);

                    // Need to change internal state to indicate server side fetching and populating results to model.
                    int tempAnalysisLoc = m_LocalAnalysis;
                    object tempAI = model.AnalysisIdentifier, tempID = model.SelectedModelID; // Backup to restore later on.
                    m_LocalAnalysis = 0; // Request to fetch & prepare should be asked for Build Model

                    // GetGlobalDictionary stores code under SelectedModelID, so it has to be set
                    // to this job's model before the call.
                    model.SelectedModelID = (string)job.AdditionalInfo;
                    model.AnalysisIdentifier = job.Key;

                    /** Because request is for Build Model set, also respect it here. */
                    GetGlobalDictionary(ref wkb, null);

                    string[] skins = PrepareResults(ref modeldetail, ref wkb, job.AdditionalInfo.ToString());

                    // Reset internals.
                    m_LocalAnalysis = tempAnalysisLoc;
                    model.SelectedModelID = (string)tempID;
                    // The analysis is restored from AnalysisID rather than from the tempAI backup.
                    model.AnalysisIdentifier = AnalysisID;

                    if (skins != null) {
                        ArrayList outputs = new ArrayList();
                        foreach (string skin in skins) {
                            if (skin != null) outputs.Add(skin);
                        }
                        EvaluateModels(ref outputs);
                    }
                    bJobApplied = true;
                    if (listOfAppliedOutputs == null) listOfAppliedOutputs = new ArrayList();
                    // The index of each workbook that was applied is reported back, so the caller
                    // knows which downloads were used.
                    listOfAppliedOutputs.Add(cnt);
                    }
                    CommonFunctions.ReleaseComObject(ref wkb); // Results are already part fo the workbook 
                }
            } catch (Exception ex) {
                errorMessage = errorMessage + "\n" + ex.Message;
            } finally {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) ProjectProperties.ProgressBar.Stop();

            }
            // Jobs that could not be matched, and any exception text, are collected and shown
            // together in one message after the loop ends.
            if (errorMessage != null) Resource.MessageBoxOK(DataMinerRecipeMessage.ID_STATISTICA_ModelBuilding_NoJobMatch + "\n" + errorMessage, ProjectProperties);
            return bJobApplied;
        }

        /// <summary>
        /// Evaluate the given models on the training sample and, if present, on the validation sample.
        /// </summary>
        /// <param name="list">List of modelids</param>
        public virtual void EvaluateModels(ref ArrayList list){
            ProjectProperties.ProgressBar.Stop();
            /** Check If data file exists **/
            if (list == null || list.Count < 1 || ProjectProperties.DataFileNameIfExist() == null) return;
            // Evaluation runs in deployment mode (m_LocalAnalysis == 1), so DataMinerFilePath
            // picks the rapid deployment workspace. The previous mode is restored in the innermost
            // finally block.
            int localAnalysis = m_LocalAnalysis;
            m_LocalAnalysis = 1; // Build For deployment.
            AnalysisIdentifier analysis = AnalysisIdentifier.STA_BatchDeploymentWith1file;

            Spreadsheet SPR_PredictedSpreadSheet = null;

            ArrayList PassedListOfModels = new ArrayList(1);
            Workbook TrainingSampleResultsWorkbook = null;
            Workbook ValidationSampleResultsWorksbook = null;
            int numberOfModels = 0;
            ArrayList errorInEvaluation = new ArrayList();
            string tempFilename = null;
            bool bResultOk = false;

            // Each model is scored on its own, first on the training data and then on the
            // validation data. The per-model result workbooks are merged into one training
            // workbook and one validation workbook.
            for (int i = 0; i < list.Count; i++) {
                m_Validation = false; // Build for training

                PassedListOfModels.Clear();
                PassedListOfModels.Add(list[i]);

                // Training
                if (!DictionaryForRapidDeployment(ref PassedListOfModels, analysis)) {
                    continue;
                }
                tempFilename = PrepareDMWorkSpace(analysis);
                Workbook wkb = null;
                if (tempFilename != null) bResultOk = ExecuteDataminerWorkspace(tempFilename, ref wkb, true);
                else bResultOk = false;
                if (bResultOk) {
                    // The first successful model supplies the training workbook, and each later
                    // one is merged into it. The last argument is true only for the last model in
                    // the list.
                    if (numberOfModels == 0) TrainingSampleResultsWorkbook = wkb;
                    else
                        DataMiningAddIn.MergeWorkbookResultsFromRapidDeployment(ref TrainingSampleResultsWorkbook, ref wkb, ((i + 1) == list.Count) ? true : false);
                    numberOfModels++;
                } else {
                    // add the model id to the list for which no predictions are found
                    errorInEvaluation.Add(list[i]);
                }
                CommonFunctions.ReleaseComObject(ref wkb);

                // Validate
                if (bResultOk && ProjectProperties.IsValidationSampleExists && numberOfModels >= 1) {
                    m_Validation = true; // Build for validation now
                    tempFilename = PrepareDMWorkSpace(analysis);
                    bResultOk = ExecuteDataminerWorkspace(tempFilename, ref wkb, true);
                    if (bResultOk) {
                        if (numberOfModels == 1) ValidationSampleResultsWorksbook = wkb;
                        else
                            DataMiningAddIn.MergeWorkbookResultsFromRapidDeployment(ref ValidationSampleResultsWorksbook, ref wkb, ((i + 1) == list.Count) ? true : false);;
                    }
                    CommonFunctions.ReleaseComObject(ref wkb);
                    m_Validation = false; // Done Building PMML for validation
                }
            }
            // Remove all model which did not work in the evaluation phase
            if (errorInEvaluation != null && errorInEvaluation.Count > 0) {
                // Models that produced no predictions are removed from the caller's list. This
                // keeps the list in step with the columns of the merged result workbook that
                // ErrorRate reads.
                foreach (object model in errorInEvaluation)
                    list.Remove(model);
            }
            bool bSuccessfullRunofTrainingSheetandErrorrate = true;
            try {
                // ErrorRate expects the models in list order. Model i's error rate is in column
                // i+1, and its prediction columns are 2i and 2i+1, counting i from 1.
                ErrorRate(ref TrainingSampleResultsWorkbook, ref list, true, ref SPR_PredictedSpreadSheet);
            } catch (Exception ex) {
                bSuccessfullRunofTrainingSheetandErrorrate = false;
                throw ex;
            } finally {
                // The prediction spreadsheet is stored even if error rates fail. Validation error
                // rates run only when the training pass succeeded.
                if (SPR_PredictedSpreadSheet != null)
                    AddPredictionSpreadsheettoResultWorkbook(ref list, ref SPR_PredictedSpreadSheet, true);
                CommonFunctions.ReleaseComObject(ref SPR_PredictedSpreadSheet);
                CommonFunctions.ReleaseComObject(ref TrainingSampleResultsWorkbook);
                try {
                    if (bSuccessfullRunofTrainingSheetandErrorrate) {
                        if (ProjectProperties.IsValidationSampleExists) {
                            try {
                                ErrorRate(ref ValidationSampleResultsWorksbook, ref list, false, ref SPR_PredictedSpreadSheet);
                            } catch (Exception ex) {
                                throw ex;
                            } finally {
                                if (SPR_PredictedSpreadSheet != null)
                                    AddPredictionSpreadsheettoResultWorkbook(ref list, ref SPR_PredictedSpreadSheet, false);
                            }
                        }
                    }
                } catch (Exception ex) {
                    throw ex;
                } finally {
                    CommonFunctions.ReleaseComObject(ref SPR_PredictedSpreadSheet);
                    CommonFunctions.ReleaseComObject(ref ValidationSampleResultsWorksbook);
                    m_LocalAnalysis = localAnalysis; // reset local analysis present value.

                    // PMML files written by PMMLFilesToDeploy are temporary and are deleted once
                    // evaluation ends, whether it succeeded or failed.
                    if (m_ListOfPMML != null && m_ListOfPMML.Count > 0) {
                        ArrayList pmmlfiles = new ArrayList();
                        foreach (System.Collections.DictionaryEntry orphanfilename in m_ListOfPMML) pmmlfiles.Add(orphanfilename.Value);
                        CommonFunctions.DeleteFiles(ref pmmlfiles);
                        m_ListOfPMML.Clear();
                    }
                }
            }
        }
        private void AddPredictionSpreadsheettoResultWorkbook(ref ArrayList listofmodels, ref Spreadsheet predspr, bool trainingsample) {
            string[] sprSheetNames = { View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheetID_Training,
                                       View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheetID_Testing,
                                       View.ApplicationResource.ID_STATISTICA_DMR_Training, View.ApplicationResource.ID_STATISTICA_DMR_Testing };
            string predSpreadSheetName = (trainingsample == true) ? sprSheetNames[0] : sprSheetNames[1];
            // The model id of the first model in the list is appended so that each prediction
            // spreadsheet gets its own name in the results workbook.
            predSpreadSheetName += listofmodels[0].ToString(); // Should be unique for each model.. there should be object no for this spread sheet.

            string predSpreadSheetName_Name = (trainingsample == true) ? View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheetID_Training_Name
                                               : View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheetID_Testing_Name;
            string sBuildSampleReport_Name = (trainingsample) ? sprSheetNames[2] : sprSheetNames[3];

            NodeTag node = Node;
            object spr = predspr;
            ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref spr, WorkbookItemType.Spreadsheet, predSpreadSheetName, ref node, predSpreadSheetName_Name, true);

            KeyValueCustomCollection models = ((ModelBuildingFactory)(ModelStep)).Models;
            SingleModel modelDescription = null;
            // PredictionSpreadsheetID slot 0 holds the training spreadsheet and slot 1 holds the
            // validation spreadsheet.
            int index = (trainingsample == true) ? 0 : 1;
            foreach (object modelid in listofmodels) {
                modelDescription = (SingleModel)models.GetValueAtKey(modelid);
                modelDescription.PredictionSpreadsheetID[index] = predSpreadSheetName;
            }
        }
        /// <summary>
        /// Retrieve model errors
        /// </summary>
        /// <param name="listofmodels"></param>
        /// <param name="trainingsample"></param>
        /// <param name="predictionspreadsheet"></param>
        protected virtual void ErrorRate(ref Workbook wkb, ref ArrayList listofmodels, bool trainingsample, ref Spreadsheet predictionspreadsheet) {
            if (listofmodels != null && listofmodels.Count > 0) {
                // Get Error rate Spreadsheet.
                Spreadsheet predErrorRate = null;

                // Extraction order matters. The first spreadsheet from the current selection is
                // taken as the predictions, and the next one as the error rates.
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref wkb, ref predictionspreadsheet, WorkbookExtractOptions.startFromCurrentSelection, 1);
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref wkb, ref predErrorRate, WorkbookExtractOptions.startFromCurrentSelection, 1);
                if (predErrorRate != null) {
                    SuspendLogging suspender = new SuspendLogging(predErrorRate, null);

                    // Set coulumn name CASE names for predictedSpread Sheet
                    for (int iCnt = 0; iCnt < listofmodels.Count; iCnt++) {
                        predErrorRate[iCnt + 1] = listofmodels[iCnt].ToString();
                        // The error rate of each model is in row 1, with model i (counting from 0)
                        // in column i+1. A missing cell becomes NaN, not 0.
                        double errorRate = (predErrorRate.get_MissingData(1, iCnt + 1)) ? Double.NaN : predErrorRate.get_Value(1, iCnt + 1);
                        // Categorical error rates arrive as a fraction and are stored as a
                        // percent. For example, 0.125 is stored as 12.5. NaN is left unchanged.
                        if (TargetVariableType == TypeOfVariable.Categorical && !Double.IsNaN(errorRate))
                            errorRate *= 100; // change to percent now
                        ((ModelBuildingFactory)(ModelStep)).SetErrorRate(listofmodels[iCnt], errorRate, trainingsample);
                    }
                }
                CommonFunctions.ReleaseComObject(ref predErrorRate);
                // Move on..
                if (predictionspreadsheet != null) {
                    SuspendLogging whilewedo = new SuspendLogging(predictionspreadsheet, null);
                    ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
                    string[] varsforcorrelationcoefficient = new string[listofmodels.Count];
                    // Column 1 holds the observed target. Model n (counting from 1) owns columns
                    // 2n (prediction) and 2n+1. For example, n = 2 uses columns 4 and 5.
                    for (int n = 1; n <= listofmodels.Count; n++) {
                        SingleModel modeldetails = (SingleModel)(step.Models.GetAtKey(listofmodels[n - 1]).Value);
                        string modelid = ColumnName(listofmodels[n - 1].ToString(), true);
                        predictionspreadsheet[(n * 2)] = modelid;
                        predictionspreadsheet[(n * 2) + 1] = ColumnName(listofmodels[n - 1].ToString(), false);
                        // Only the prediction columns, with formatting removed, are correlated
                        // against the observed column.
                        varsforcorrelationcoefficient[n - 1] = predictionspreadsheet.StripFormatting(predictionspreadsheet[n * 2]);

                        if (TargetVariableType == TypeOfVariable.Categorical) {                            
                            string sAppendTextToFolder = "(" + (trainingsample ? View.ApplicationResource.ID_STATISTICA_TrainingSample : View.ApplicationResource.ID_STATISTICA_TestingSample) + ")";
                            if (!ProjectProperties.IsValidationSampleExists)
                                sAppendTextToFolder = null;
                            ComputeCrossTabulation(ref predictionspreadsheet, predictionspreadsheet.StripFormatting(predictionspreadsheet[1]), modelid, listofmodels[n - 1].ToString() + "-" + modeldetails.ModelName, sAppendTextToFolder); // Text buffer does not care about spreadsheet columns and hance use directly here.
                        }
                    }

                    // for continuous variables compute Correlation coefficients
                    if (TargetVariableType == TypeOfVariable.Continuous)
                        ComputeCorrelationCoefficient(ref predictionspreadsheet, ref varsforcorrelationcoefficient, trainingsample);
                }
            }
        }
        /// <summary>
        /// Calculate correlation coefficient while model is being evaluated
        /// The function will compute Coefficient As soon as model gets evaluated.
        /// </summary>
        /// <param name="predictionspreadsheet"></param>
        /// <param name="varsforcorrelationcoefficient"></param>
        /// <param name="bTraining"></param>
        protected void ComputeCorrelationCoefficient(ref Spreadsheet predictionspreadsheet, ref string[] varsforcorrelationcoefficient, bool bTraining) {
            Spreadsheet outputCorMatrix = null;
            DataMiningAddIn.CreateCorrelationMatrix(ProjectProperties, predictionspreadsheet, ref outputCorMatrix,
                new string[] { predictionspreadsheet.StripFormatting(predictionspreadsheet[1]) },
                varsforcorrelationcoefficient);
            if (outputCorMatrix != null) {
                // Extract modelname and Correlation coefficient values to be inseted on model object.
                for (int iRowCnt = 1; iRowCnt <= outputCorMatrix.NumberOfCases; iRowCnt++) {
                    string modelname = outputCorMatrix.StripFormatting(outputCorMatrix.get_CaseName(iRowCnt).Trim());
                    //  modelname should be string between the "-" and the last "-". Please note that there are potentially many "-" (as may be in the name)
                    modelname = modelname.Substring(modelname.IndexOf("-") + 1, modelname.IndexOf("-", modelname.IndexOf("-") + 1) - (modelname.IndexOf("-") + 1));
                    SingleModel model = (SingleModel)((ModelBuildingFactory)(ModelStep)).Models.GetAtKey(modelname).Value;
                    double coefficentvalue = outputCorMatrix.get_Value(iRowCnt, 1);
                    // A cell equal to the missing-data code of column 1 is stored as NaN, not as a
                    // coefficient.
                    if (coefficentvalue == outputCorMatrix.get_VariableMissingData(1))
                        coefficentvalue = Double.NaN;
                    if (bTraining) model.TrainingCorrelationCoeff = coefficentvalue;
                    else model.ValidationCorrelationCoeff = coefficentvalue;
                }
                CommonFunctions.ReleaseCOMReference(ref outputCorMatrix);
            }
        }
        // Calculate cross tabulation for each model
        protected void ComputeCrossTabulation(ref Spreadsheet spr, string observed, string predicted, string foldername, string appendText) {
            object outputReport = null;
            string summary = DataMiningAddIn.CreateCrossTabulation(ProjectProperties, spr, ref outputReport, observed, predicted);

            // Get item to store results
            WorkbookItem targetItem = null;
            ProjectProperties.Project.ResultWorkbook.AddChildFolderTo(ref targetItem, Node, foldername);
            // Without a validation sample appendText is null, so the item carries no sample
            // suffix.
            string targetName = ApplicationResource.ID_STATISTICA_ModelBuilding_CrossTabulation + ((appendText == null) ? "" : appendText); // Item ID for cross tab
            NodeTag tag = Node;
            if (outputReport != null && targetItem != null)
                ProjectProperties.Project.ResultWorkbook.AddItemToFolder(ref outputReport, WorkbookItemType.Spreadsheet, targetName, ref tag, ref targetItem, targetName + " " + DateTime.Now.ToString(), false);
            else if (targetItem != null) {
                // Create new report with summary included and add to results..
                summary = Message.ID_STATISTICA_ERROR_ModelBuilding_CrossTabulationFailed.Replace("%s", observed + "-" + predicted) + "\n" + summary;
                outputReport = ((_Application)ProjectProperties.Application).Reports.New("");
                ((Report)outputReport).SelectionText = summary;
                ProjectProperties.Project.ResultWorkbook.AddItemToFolder(ref outputReport, WorkbookItemType.Report, targetName, ref tag, ref targetItem, targetName + " " + DateTime.Now.ToString(), false);
            }
            CommonFunctions.ReleaseComObject(ref targetItem);
            CommonFunctions.ReleaseComObject(ref outputReport);
        }
        /// <summary>
        /// Based on the given model id and column description get the column name
        /// </summary>
        /// <param name="modelid"></param>
        /// <param name="Prediction"></param>
        /// <returns></returns>
        private string ColumnName(string modelid, bool Prediction) {
            string[] columnnames = {View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheet_Header_1,
                View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheet_Header_2,
                View.ApplicationResource.ID_STATISTICA_ModelBuilding_PredictionSpreadsheet_Header_3 };
            // Prediction columns use header 2 and the other column uses header 3. For example,
            // model 12 gives "<h1>-12-<h2>" and "<h1>-12-<h3>".
            int index = (Prediction) ? 1 : 2;
            return columnnames[0] + "-" + modelid + "-" + columnnames[index];
        }
        /// <summary>
        /// Sets dictionary for selected analysis id, so that it will be used for next to DM workspace build.
        /// Select Deployment object, and populate the dictionary
        /// </summary>
        /// <param name="list">List of model ID's</param>
        /// <param name="option">Since for all model type, recipe needs to be traverse by same workflow, Model ID can be passed here, but only
        ///                      one is used, instead, the workflow will remain same local for all.
        /// </param>
        /// <returns>true if no error and if at least one PMML code was found</returns>
        public virtual bool DictionaryForRapidDeployment(ref ArrayList list, AnalysisIdentifier option) {
            KeyValueCustomCollection dictionary = new KeyValueCustomCollection();
            // Prepare PMML for given list of selected models
            object PMMLfiles = PMMLFilesToDeploy(ref list);
            // If no PMML found then throw.
            if (PMMLfiles == null) throw new Exception(Message.ID_STATISTICA_ERROR_NOPMML);
            dictionary.Add(View.ApplicationResource.ID_STATISTICA_DataMiner_Tag_EvaluationStep_PMMLFilesToDeploy, PMMLfiles);

            // Every model is evaluated through the same workflow, so the dictionary is stored
            // under the option key and not under a model id.
            ModelStep.Dictionary(option, dictionary);
            return true;
        }
        protected virtual string PMMLFilesToDeploy(ref ArrayList list) {
            // check to see if any model has been chosen for evaluation.
            if (list != null && list.Count > 0) {
                ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
                string ListOfPMMLfilesSeparatedByVerticalBar = null;
                if (m_ListOfPMML == null) m_ListOfPMML = new DerivedDictionary();
                // The list is cleared on every call, so it only tracks files written for the
                // current model list. EvaluateModels deletes those files afterwards.
                m_ListOfPMML.Clear();
                foreach (object modelid in list) {
                    /** Create PMML File for Given Model ID **/
                    string PMMLcode = step.PMML(modelid);
                    // PMML of 20 characters or fewer is treated as absent, and no file is written
                    // for that model.
                    if (PMMLcode != null && PMMLcode.Length > 20) {
                        // The file name is "<working directory>\<model id>-<model
                        // name><extension>". It is built from the same id and name that other
                        // parts of this class use for result folders.
                        string filename = ProjectProperties.PathToWorkingDirectory + "\\" + modelid.ToString() + "-" + step.GetModelAtKey(modelid).ModelName + View.ApplicationResource.ID_STATISTICA_PMML_FileExtention;

                        // PMML code of neural networks is written as UTF8
                        SingleModel mainmodeldetail = step.GetModelAtKey(modelid);
                        // Neural network PMML is written as UTF8. Every other model type uses the
                        // system default encoding.
                        CommonFunctions.WriteStringToFile(filename, PMMLcode, mainmodeldetail != null && mainmodeldetail.AnalysisIdentifier == AnalysisIdentifier.STA_SANN ? Encoding.UTF8 : Encoding.Default);
                        m_ListOfPMML.Add(modelid, filename);
                        ListOfPMMLfilesSeparatedByVerticalBar = ListOfPMMLfilesSeparatedByVerticalBar + filename + "|";
                    }
                }// foreach
                // The list is joined with "|" and the trailing bar is removed. For example, "a|b|"
                // becomes "a|b".
                if (ListOfPMMLfilesSeparatedByVerticalBar != null && ListOfPMMLfilesSeparatedByVerticalBar.Length > 1)
                    ListOfPMMLfilesSeparatedByVerticalBar = ListOfPMMLfilesSeparatedByVerticalBar.TrimEnd(new Char[] { '|' });
                return ListOfPMMLfilesSeparatedByVerticalBar;
            }// if
            else return null;
        }
        #region Weightage Depreciated
        /// <summary>
        /// Prepare result based on model and select predictions which has no prediction spreadsheet.
        /// </summary>
        /// <param name="list">list of string array, string id and bool training type</param>
        internal void ResultsForSelectedModels(ref ArrayList list) {
            string message = null;
            DerivedDictionary query = ListOfModelAndPredictedSpreadsheetID(ref list);
            // if vlaue of deriveddictionary for IDForUniqIDsList is null, then user tries to "Get Prediction" for those 
            // modelids which do not have spreadsheet.
            DerivedDictionary diclist = ((DerivedDictionary)query.GetAtKey(IDForUniqIDsList));
            // With no shared-spreadsheet group, none of the chosen models has a prediction
            // spreadsheet, so no workbook is created.
            if (diclist == null) {
                message = Message.ID_STATISTICA_ModelBuilding_PrepareReusltFailed_NoPredictionSpreadsheet;
            } else {
                Workbook newwkb = (Workbook)((_Application)ProjectProperties.Application).Workbooks.New("");
                foreach (DictionaryEntry index in diclist) {
                    ArrayList DeteailsOfModel = (ArrayList)index.Value;
                    Spreadsheet workingspr = null;
                    PredictionSpreadsheet(index.Key.ToString(), out workingspr);
                    if (workingspr != null) {
                        AnalysisIdentifier[] submittedAnalysisID = {
                                                AnalysisIdentifier.STA_TrueVsPred, AnalysisIdentifier.STA_ResidHistoPlot,
                                                AnalysisIdentifier.STA_NormalProbaPlot
                                        };
                        foreach (object item in DeteailsOfModel) {
                            /** ID is the modelid from where the model is selected **/
                            SingleModel modDes = ((ModelBuildingFactory)(ModelStep)).GetModelAtKey(((System.Array)item).GetValue(0));
                            STASTISTICAWorkbookFunctions.AddFolderToWorkBook(ref newwkb, ((System.Array)item).GetValue(0).ToString() + "-" + modDes.ModelName);
                        }// foreach

                        foreach (AnalysisIdentifier analysis in submittedAnalysisID) {
                            PrpeareResultsWorkbook(ref newwkb, ref workingspr, ref DeteailsOfModel, analysis);
                        }
                    } else {
                        // The header line is added only once, before the first model without a
                        // spreadsheet. Each further one adds only its key.
                        if (message == null) message = message + Message.ID_STATISTICA_ModelBuilding_PrepareResultsNotWorking + "\n";
                        message = message + index.Key.ToString() + "\n";
                    }
                    CommonFunctions.ReleaseComObject(ref workingspr);
                }
                newwkb.Visible = true;
                CommonFunctions.ReleaseComObject(ref newwkb);
            }
            if (message != null) {
                ProjectProperties.ProgressBar.Stop();
                Resource.MessageBoxOK(message, ProjectProperties);
            }
        }
        /// <summary>
        /// Get spreadsheet based on ID if exist
        /// </summary>
        /// <param name="id"></param>
        /// <param name="spr"></param>
        private void PredictionSpreadsheet(string id, out Spreadsheet spr) {
            NodeTag tag = Node;
            spr = (Spreadsheet)ProjectProperties.Project.ResultWorkbook.ExtractItemFromWorkBook(ref tag, WorkbookItemType.Spreadsheet, id);
        }
        /// <summary>
        /// Prepare Model and prediction spreadsheet ID dictionary.
        /// The DerivedDictionary list will include all uniques spreadsheetID and model dictionary based on which
        /// each unique SpreadsheetID was created. in addition, Unique dictionary is stored with key IDForUniqIDsList,
        /// it carries values of dictionary which has been selcted for 2 or more models whereby they share same
        /// spreadsheet based on which model has run.
        /// </summary>
        /// <param name="list">ArrayList of model keys</param>
        /// <returns></returns>
        private DerivedDictionary ListOfModelAndPredictedSpreadsheetID(ref ArrayList list) {
            DerivedDictionary dic = new DerivedDictionary();
            KeyValueCustomCollection models = ((ModelBuildingFactory)(ModelStep)).Models;
            SingleModel modelDescr = null;
            DerivedDictionary uniquelist = new DerivedDictionary();
            foreach (object index in list) {
                modelDescr = (SingleModel)models.GetValueAtKey(index);

                // Models without any prediction spreadsheet still get an entry here, but they are
                // left out of the grouping below.
                dic.Add(index, modelDescr.PredictionSpreadsheetID);

                // Find UniquePrediction spreadsheet from list of Predicted spreadsheet
                if (modelDescr.PredictionSpreadsheetID != null && modelDescr.PredictionSpreadsheetID[0] != null)
                    AddModelToIDs(ref uniquelist, modelDescr.PredictionSpreadsheetID[0], index, true);
                if (modelDescr.PredictionSpreadsheetID != null && modelDescr.PredictionSpreadsheetID[1] != null)
                    AddModelToIDs(ref uniquelist, modelDescr.PredictionSpreadsheetID[1], index, false);
            }
            if (uniquelist.Count > 0)
                dic.Add(IDForUniqIDsList, uniquelist);
            return dic;
        }
        /// <summary>
        /// Add the model ID with predicted spreadsheet, if spreadsheet already exist add model to the 
        /// array
        /// </summary>
        /// <param name="uniqids">duplicate dictionary of ref</param>
        /// <param name="key">spreadsheet ID</param>
        /// <param name="o">Model ID</param>
        private void AddModelToIDs(ref DerivedDictionary uniqids, string key, object o, bool trainingid) {
            // Models that share one prediction spreadsheet are grouped under its id. Each entry is
            // { model id, true for training }, so one spreadsheet is opened once for all of its
            // models.
            if (!uniqids.ContainsKey(key)) {
                ArrayList al = new ArrayList();
                al.Add(new object[] { o, trainingid });
                uniqids.Add(key, al);
            } else {
                ArrayList al = (ArrayList)uniqids.GetAtKey(key);
                al.Add(new object[] { o, trainingid });
            }
        }
        private void PrpeareResultsWorkbook(ref Workbook wkb, ref Spreadsheet spr, ref ArrayList listofmodels, AnalysisIdentifier id) {
            string key = null;
            string dependentVariable = spr.StripFormatting(spr[1]);
            string predictedValueOfAnalysis = null;
            object outputreport = null;
            string[] continuousVariablesFromModel = null;
            string[] categoricalVariablesFromModel = null;
            bool depvartypecont = true;
            Model.DataDefinition definemodel = ProjectProperties.DataDefinitionModel;
            DependentVariable(ref continuousVariablesFromModel, ref categoricalVariablesFromModel, ref definemodel);
            // depvartypecont is cleared when the target is continuous. The plotting helpers
            // receive it as depvartypecat and use it to choose which argument slots get the
            // variables.
            if (continuousVariablesFromModel != null) depvartypecont = false;

            string[] trainingvalidation = { View.ApplicationResource.ID_STATISTICA_DMR_Training, View.ApplicationResource.ID_STATISTICA_DMR_Testing };

            foreach (object item in listofmodels) {
                bool istraining = (bool)((Array)item).GetValue(1);
                predictedValueOfAnalysis = ColumnName(((System.Array)item).GetValue(0).ToString(), istraining);
                // draw plot once, then only modify its parameters
                if (key == null) {
                    key = DrawScatterPlot(ref spr, dependentVariable, predictedValueOfAnalysis, ref outputreport, depvartypecont, id);
                } else {
                    key = DrawPlotModifyParameter(ref spr, key, dependentVariable, predictedValueOfAnalysis, ref outputreport, depvartypecont, id);
                }
                if (outputreport != null) {
                    // Title 
                    string title = TitleName(id) + "-" + predictedValueOfAnalysis + (istraining ? trainingvalidation[0] : trainingvalidation[1]);
                    SingleModel modDes = ((ModelBuildingFactory)(ModelStep)).GetModelAtKey(((Array)item).GetValue(0));
                    STASTISTICAWorkbookFunctions.AddItemToWorkbook(ref wkb, ref outputreport, ((System.Array)item).GetValue(0).ToString() + "-" + modDes.ModelName, title);
                }
                CommonFunctions.ReleaseComObject(ref outputreport);
            }
            if (System.IO.File.Exists(key)) System.IO.File.Delete(key);
        }
        /// <summary>
        /// Returns title
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string TitleName(AnalysisIdentifier id) {
            string analysisname = View.ApplicationResource.ID_STATISTICA;
            switch (id) {
                case AnalysisIdentifier.STA_TrueVsPred: analysisname = View.ApplicationResource.ID_STATISTICA_Graph_Title_Scatterplots;
                    break;
                case AnalysisIdentifier.STA_ResidHistoPlot: analysisname = View.ApplicationResource.ID_STATISTICA_Graph_Title_Histogram;
                    break;
                case AnalysisIdentifier.STA_NormalProbaPlot: analysisname = View.ApplicationResource.ID_STATISTICA_Graph_Title_NoramlProbabilityPlot;
                    break;
            }
            return analysisname;
        }

        /// <summary>
        /// DrawScatterPlot
        /// </summary>
        /// <param name="spr"></param>
        private string DrawScatterPlot(ref Spreadsheet spr, string obs, string pred, ref object res, bool depvartypecat, AnalysisIdentifier id) {
            int localAnalysis = m_LocalAnalysis;
            // Plotting runs in mode 2, which is neither build nor deployment, so dictionary hooks
            // are skipped. The caller's mode is restored before the method returns.
            m_LocalAnalysis = 2;

            string key = null;
            Workbook outputwkb = null;
            string[] proposedvariables1 = null, proposedvariables2 = null, Empty = null;
            object dictionaryKey = null;
            // Residual histograms take observed and predicted values together. The
            // true-versus-predicted plot splits them into x and y. The probability plot uses only
            // the prediction.
            if (id == AnalysisIdentifier.STA_ResidHistoPlot) {
                proposedvariables1 = new string[] { obs, pred };
                dictionaryKey = DictionaryKeyForHistogramAndProbabilityplots;
            } else if (id == AnalysisIdentifier.STA_TrueVsPred) {
                proposedvariables1 = new string[] { obs };
                proposedvariables2 = new string[] { pred };
            } else if (id == AnalysisIdentifier.STA_NormalProbaPlot)
                proposedvariables1 = new string[] { pred };

            if (depvartypecat)
                key = DrawPlot(spr, ref Empty, ref proposedvariables1, ref Empty, ref proposedvariables2, ref outputwkb, false, id, dictionaryKey);
            else
                key = DrawPlot(spr, ref proposedvariables1, ref Empty, ref proposedvariables2, ref Empty, ref outputwkb, false, id, dictionaryKey);
            STASTISTICAWorkbookFunctions.ExtractItem(ref outputwkb, ref res, WorkbookExtractOptions.startFromCurrentSelection, 1, WorkbookItemType.Graph2D);
            CommonFunctions.ReleaseComObject(ref outputwkb);
            m_LocalAnalysis = localAnalysis;
            return key;
        }
        /// <summary>
        /// DrawPlotModifyParameter
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="observedval"></param>
        /// <param name="predval"></param>
        /// <returns></returns>
        private string DrawPlotModifyParameter(
            ref Spreadsheet spr, string filename, string observedval, string predval, ref object res, bool depvartypecat, AnalysisIdentifier id) {
            int localAnalysis = m_LocalAnalysis;
            m_LocalAnalysis = 2;
            Workbook inputwkb = null;
            int[] plotvariables1 = null, plotvariables2 = null, Empty = null;

            // The existing plot file refers to columns by number, so names are turned into column
            // numbers of this spreadsheet.
            int iCnt1 = spr.VariableNumber(observedval);
            int iCnt2 = spr.VariableNumber(predval);
            if (id == AnalysisIdentifier.STA_ResidHistoPlot)
                plotvariables1 = new int[] { iCnt1, iCnt2 };
            else if (id == AnalysisIdentifier.STA_TrueVsPred) {
                plotvariables1 = new int[] { iCnt1 };
                plotvariables2 = new int[] { iCnt2 };
            } else if (id == AnalysisIdentifier.STA_NormalProbaPlot)
                plotvariables1 = new int[] { iCnt2 };

            if (depvartypecat) filename = ModifyVariables(filename, ref Empty, ref plotvariables1, ref Empty, ref plotvariables2, ref inputwkb, false);
            else filename = ModifyVariables(filename, ref plotvariables1, ref Empty, ref plotvariables2, ref Empty, ref inputwkb, false);
            STASTISTICAWorkbookFunctions.ExtractItem(ref inputwkb, ref res, WorkbookExtractOptions.startFromCurrentSelection, 1, WorkbookItemType.Graph2D);
            CommonFunctions.ReleaseComObject(ref inputwkb);
            m_LocalAnalysis = localAnalysis;
            return filename;
        }
        #endregion
        #endregion
        /// <summary>
        /// Allows users to select one model from model list and annotate it for deployment
        /// </summary>
        /// <returns></returns>
        internal bool SelectAnnotateModel() {
            ModelBuildingFactory model = (ModelBuildingFactory)(ModelStep);
            if (model == null || model.Models == null || model.Models.Count <= 0) {
                Resource.MessageBoxOK(Message.ID_STATISTICA_ModelBuilding_NoModelsBuilt, ProjectProperties);
                return false;
            }

            ModelSelectAnnotate frm = new ModelSelectAnnotate(ProjectProperties, ref model, this);
            bool bShow = true;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                bShow = frm.ReadUserInput();
                // Accepting the selection clears results of later steps, because they depended on
                // the earlier selection.
                if (bShow) ClearFutureSteps(); // set to byte array will remove results of future steps.
            }
            frm.Dispose();
            return bShow;
        }
        /// <summary>
        /// Prepare report on what is being selected on the Model list control on the 
        /// ModelBuilding view. It means that one can export the models selected on the view..
        /// </summary>
        /// <param name="lv"></param>
        internal void PrepareSummarySpreadsheet(System.Windows.Forms.ListView lv) {
            try {
                // Errors while building the report list are ignored, so the report may stay empty.
                DataMiningAddIn.PrepareReportArrayFromListView(lv, ref m_ReportList, Message.ID_STATISTICA_ModelBuilding_ModelSummary);
            } catch { } finally { }
        }
        internal void ClearReportList() {
            if (m_ReportList != null) m_ReportList.Clear();
            m_ReportList = null;
        }
        /// <summary>
        /// Create a code generator based on the model..
        /// </summary>
        /// <param name="oCode"></param>
        /// <param name="modelid"></param>
        internal void CodeGenerator(object oCode, string modelid) {
            bool bModelCode = true;
            /** Save the model associated with this object **/
            ModelBuildingFactory step = (ModelBuildingFactory)(ModelStep);
            SingleModel modeldetails = null;
            modeldetails = step.GetModelAtKey(modelid);

            string msgmodename = " (" + modeldetails.ModelName + "-" + modelid + ")";
            // Strings are immutable and this result is not assigned, so msgmodename keeps any "&"
            // as it is.
            msgmodename.Replace("&", "&&");
            if (oCode == null || (oCode is string && (String)oCode == "PMML")) /** Get the document this guy is carrying, popup report **/ {
                Report outputReport = (Report)((_Application)ProjectProperties.Application).Reports.New(Message.ID_STATISTICA_ModelBuilding_CodeGenerator_PMML + msgmodename);
                if (outputReport != null) {
                    /** Get PMML file associated with this documet **/
                    KeyValueCustomCollection globaldictionary = modeldetails.GlobalDictionary;
                    if (globaldictionary != null) {
                        String content = "";
                        String sContent = null;
                        // The last entry of the global dictionary with 10 or more characters is
                        // shown. Shorter values are skipped.
                        foreach (System.Collections.DictionaryEntry en in globaldictionary) {
                            sContent = ((ObjectWithKey)en.Value).Value.ToString();
                            if (sContent.Length < 10) sContent = null;
                            else content = sContent;
                        }
                        if (content == null || content.Length <= 0) bModelCode = true; else {
                            outputReport.SelectionText = content;
                            object reporttemp = outputReport; // To tackle 2 level pointer thing
                            DataMiningAddIn.ReportSaveTypeGlobal(10, ref reporttemp);
                            outputReport.Visible = true;
                            ((_Report)outputReport).Activate();
                            bModelCode = false;
                        }
                    } else
                        bModelCode = true;
                }
                CommonFunctions.ReleaseComObject(ref outputReport);
            } else {
                // oCode cannot be null in this branch, because null was already handled by the
                // PMML branch.
                if (oCode == null) {
                    return;
                }
                WorkbookItem model_foler_item = null;
                NodeTag tag = Node;
                if (ProjectProperties.Project.ResultWorkbook.CheckIfItemExists(ref tag, ref model_foler_item, WorkbookItemType.Unknown, modelid + "-" + modeldetails.ModelName)) {
                    tag = null;
                    
                    WorkbookItem child = null;
                    if (model_foler_item != null && ProjectProperties.Project.ResultWorkbook.CheckIfItemExists(model_foler_item, ref child, ref tag, WorkbookItemType.Unknown, modelid + "-" + modeldetails.ModelName)) {
                        if (child != null) {
                            object objectToView = null;
                            // fetch depcodeitem
                            STASTISTICAWorkbookFunctions.ExtractItemWithDictionaryId(ref child, ref objectToView, WorkbookExtractOptions.doDeepSearch, (oCode as string == "SVB") ? WorkbookItemType.Macro : WorkbookItemType.Report,
                                ModelBuildingFactory.DeploymentCodeDictionaryValue, oCode as string);
                            if (objectToView != null) {
                                /***
                                 * Following code will open Script editor, which will be not open in case of VR (Remote) STATISTICA.
                                 ***/
                                if (objectToView is STATISTICA.Macro) {
                                    STATISTICA.Macro scrpt = objectToView as STATISTICA.Macro;
                                    if (scrpt != null) {
                                        scrpt.Visible = true;
                                        scrpt.Activate();
                                        bModelCode = false;
                                    }
                                    CommonFunctions.ReleaseComObject(ref scrpt);
                                } else {
                                    Report codeReport = objectToView as Report;
                                    if (codeReport != null) {
                                        codeReport.Visible = true;
                                        ((_Report)codeReport).Activate();
                                        bModelCode = false;
                                    }
                                    CommonFunctions.ReleaseComObject(ref codeReport);
                                }
                            } else {
                                Resource.MessageBoxOK(Message.ID_STATISTICA_Deployment_NoCodeGenerated, ProjectProperties);
                                return;
                            }
                            CommonFunctions.ReleaseComObject(ref objectToView);
                        }
                        CommonFunctions.ReleaseComObject(ref child);
                    }
                }
                CommonFunctions.ReleaseComObject(ref model_foler_item);
            }
            if (bModelCode)
                Resource.MessageBoxOK(Message.ID_STATISTICA_Deployment_NoCodeFound, ProjectProperties);
        }
        #endregion

        #region Class properties
        /// <summary>
        /// DataFile path
        /// </summary>
        protected string DataFile {
            get {
                // m_Validation switches every workspace built during evaluation to the validation
                // data file.
                if (m_Validation)
                    return ProjectProperties.ValidationDataFileName;
                else
                    return ProjectProperties.DataFileName;
            }
        }
        /// <summary>
        /// Check if web result thing fetched or right underneath..
        /// </summary>
        internal bool AreModelsOnServer {
            get {
                return ((ModelBuildingFactory)(ModelStep)).AreResultsOnServer;
            }
        }
        /// <summary>
        /// UniqueID List
        /// </summary>
        string IDForUniqIDsList {
            get {
                return ApplicationResource.ID_STATISTICA_DMR_Unique;
            }
        }
        internal override string ReportItemID {
            get {
                return Message.ID_ModelBuilding_ReportID;
            }
        }
        /// <summary>
        /// Return column ids
        /// </summary>
        internal virtual string[] ColumnHeaderIds {
            get {
                bool bCatergoricalresponseVariable = (TargetVariableType == TypeOfVariable.Categorical);
                bool  bValidationSample = ProjectProperties.IsValidationSampleExists;
                // With a categorical target there are 6 columns, or 7 with a validation sample. A
                // continuous target adds one correlation column per sample, giving 7 or 9. This
                // has to match the assignments below exactly, or the index runs past the array.
                int iLen = (bValidationSample) ? 7 : 6;
                // ID, Name, AdvanceSettings, Code generator, Annoatation, SelectForEvaluation,

                string[] headers = new string[(bCatergoricalresponseVariable) ? iLen : (iLen + ((bValidationSample) ? 2 : 1))];
                
                iLen = 0;
                headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_ID;
                headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_Name;
                headers[iLen++] = (bCatergoricalresponseVariable) ? Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_PercentTrainingError : Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_TrainingMeanSumOfSquares;
                if (bValidationSample)
                    headers[iLen++] = (bCatergoricalresponseVariable) ? Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_PercentValidationError : Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_ValidationMeanSumOfSquares;
                if (!bCatergoricalresponseVariable) {
                    headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_TrainingCorrelationCoefficient;
                    if (bValidationSample)
                        headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_ValidationCorrelationCoefficient;
                }
                headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_SelectModelForEvaluation;
                headers[iLen++] = Message.ID_AdvancedSettings;
                headers[iLen++] = Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_Annotation;
                return headers;
            }
        }
        internal virtual void PrepareNeuralNetworkResults(ref Workbook document, ref string[] modelids, ref string[] tempidsfordepcodeinfile, string sAppendTextToItem) {
            if (document == null) return;

            Spreadsheet SummaryForNeuralNetworks = null; // Detailed summary on all networks built.

            STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref document, ref SummaryForNeuralNetworks, WorkbookExtractOptions.startFromCurrentSelection);
            if (SummaryForNeuralNetworks != null && modelids != null) {
                int Cnt = 1;
                // Column 1 of row k of the summary is overwritten with the k-th model id.
                // int.Parse requires the ids to be numeric, and it throws on an id such as "DM01".
                foreach (string modelid in modelids)
                    SummaryForNeuralNetworks.set_Value(Cnt++, 1, int.Parse(modelid));

                WorkbookItem folder = null;
                SingleModel modeldetails = null;
                Cnt = 1;
                object outputToResultWkb = null;

                NodeTag tag = Node;
                string itemID = Message.ID_STATISTICA_ModelBuilding_NeuralNetworkSummary;
                string itemDescription = ApplicationResource.ID_STATISTICA_ModelBuilding_SummaryOfNetworks + sAppendTextToItem;

                ArrayList repItemList = new ArrayList();
                STASTISTICAWorkbookFunctions.ExtractItems(ref document, ref repItemList, false, WorkbookExtractOptions.startFromCurrentSelection, WorkbookItemType.Report);

                foreach (string modelid in modelids) {
                    modeldetails = ((ModelBuildingFactory)(ModelStep)).GetModelAtKey(modelid);
                    if (modeldetails != null) {
                        ProjectProperties.Project.ResultWorkbook.AddChildFolderTo(ref folder, Node, modelid + "-" + modeldetails.ModelName);
                        if (folder != null) {
                            // Row Cnt of the summary belongs to modelids[Cnt-1], so each model
                            // folder gets only its own row.
                            outputToResultWkb = SummaryForNeuralNetworks.get_Subset("*", "", Cnt.ToString(), "", "");
                            if (outputToResultWkb != null)
                                ProjectProperties.Project.ResultWorkbook.AddItemToFolder(ref outputToResultWkb, WorkbookItemType.Spreadsheet, itemID, ref tag, ref folder, itemDescription, true);
                            CommonFunctions.ReleaseComObject(ref outputToResultWkb);
                        }
                        CommonFunctions.ReleaseComObject(ref folder);

                        for (int t = 0; t < repItemList.Count; t++) {
                            object deployCodeItem = repItemList[t]; // index the variable deployCodeItem so that you can equate it to Null in case it is used.
                            if (deployCodeItem != null) {
                                // Deployment reports are matched to a model by the temporary id
                                // that was read from the PMML file name. That is why
                                // tempidsfordepcodeinfile has to line up with modelids.
                                if (STASTISTICAWorkbookFunctions.ItemMatchDictionary(ref deployCodeItem, ModelBuildingFactory.ModelIdForDeploymentCodeObjectDictionaryKey, tempidsfordepcodeinfile[Cnt - 1])) {
                                    AddDeploymentCodeReportToFolder(ref deployCodeItem, ref modeldetails, modelid);
                                    // A report that has been placed is set to null so that it is
                                    // never matched to another model.
                                    repItemList[t] = null; // Signal for future as adding to workbook is done
                                }
                                CommonFunctions.ReleaseComObject(ref deployCodeItem);
                            }
                        }
                    }
                    Cnt++;
                }
                for (int t = 0; t < repItemList.Count; t++) {
                    repItemList[t] = null;
                }
                // The COM wrappers left in the list are forced to finalize so that STATISTICA
                // releases the report objects now.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                CommonFunctions.ReleaseComObject(ref SummaryForNeuralNetworks);
            }
        }
        #endregion
        internal override ArrayList ReportKeyValueCollection {
            get {
                if (m_ReportList == null) m_ReportList = new ArrayList();
                return m_ReportList;
            }
        }
        internal override int NumberofColumnsForReport {
            get { return ColumnHeaderIds.Length; }
        }
        internal static object DictionaryKeyForHistogramAndProbabilityplots {
            // This fixed key marks the plotting dictionary used for residual histograms.
            get { return "CustomUserDefinedKey"; }
        }
    }
}
