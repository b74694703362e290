/*
 * Runs the deployment step. It checks the chosen data file and the write-back settings, fills the
 * step dictionary with PMML file paths and options, then builds and runs a DataMiner workspace on
 * that data source and adds its output to the project result workbook. PMMLForSelectedModel writes
 * each selected model's PMML to a file in the working directory and records the paths in
 * m_PMMLFiles and the legend names in m_LegendNames. DeletePMMLFiles later removes those files and
 * clears the list. AssignVariables builds the list of output columns and stores the user's choices
 * as space-separated column indexes and names. Selected model ids come from the step just before
 * this one, and the model objects come from the step two nodes back.
 */
namespace AlreRen.DataMinerRecipe.Engine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using STATISTICA;
    using AlreRen.DataMinerRecipe;
    using AlreRen.DataMinerRecipe.Core;
    using AlreRen.DataMinerRecipe.Core.Enums;
    using AlreRen.DataMinerRecipe.Model;
    using AlreRen.DataMinerRecipe.View;
    using System.Xml;
    using Message = AlreRen.DataMinerRecipe.View.Message;

    /// <summary>
    /// Engine for the deployment step
    /// </summary>
    [ComVisible(false)]
    public class DeploymentEngine : StepBase
    {
        /// <summary>
        /// A list of legend names used to differentiate different model results
        /// </summary>
        protected string m_LegendNames = null;

        /// <summary>
        /// A delimiter separated string of PMML files used for deployment
        /// </summary>
        protected string m_PMMLFiles = null;
		
		/// <summary>
		/// Instantiates the prediction deployment step engine
		/// </summary>
		/// <param name="projprop">Reference to the Project</param>
		/// <param name="node">Model node from the project tree corresponding to the deployment module</param>
		/// <param name="parentnodetag">Tag of the parent node</param>
		public DeploymentEngine(ref ProjectProperties projprop, ref NodeTag node, ref object parentnodetag)
			: base(ref projprop, ref node, ref parentnodetag)
		{
		}

		/// <summary>
		/// Deployment function
		/// </summary>
        /// <param name="messageID">A reference parameter that indicates whether the step encountered any error</param>
		public override void RunAndValidate(ref string messageID)
		{
			// Only one branch of this chain runs. If an earlier step already set a message, all
			// deployment work is skipped and that message goes straight to the base call at the
			// end.
			if (messageID != null)
			{
				// an earlier error is handed on to the base class
			}
			else if (DeploymentModel.DeployFile == null || !(File.Exists(DeploymentModel.DeployFile)))
			{
				// A null path and a path to a file that no longer exists get the same message.
				messageID = Message.ID_STATISTICA_Deployment_NoFileSelected;
			}
			else if (DeploymentModel.WriteBackToDeployedFile && DeploymentModel.AssignedVariables == null && DeploymentModel.AssignedVariableNames == null)
			{
				// Write-back needs a saved column assignment. If both assignment strings are null,
				// the Assign Variables dialog never stored a choice.
				messageID = Message.ID_STATISTICA_Deployment_NoVariablesAssignedForWriteBack;
			}
			else
			{
                // This must run before the workspace is defined. It calls PMMLForSelectedModel,
                // which writes the PMML files and fills m_PMMLFiles and m_LegendNames. An
                // exception from it leaves this method before the data source is opened.
                AddDictionaryItems();
                // The progress bar stays hidden while the source opens and a possible prompt is
                // shown. It is made visible again below only when the user did not decline that
                // prompt.
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Visible = false;

                // The returned object is cast to Spreadsheet at each use and is released in every
                // later path.
                object spr = ProjectProperties.OpenDataSource(DeploymentModel.DeployFile, false);
				// Set to false when the user answers No to the logging prompt. The run still goes
				// ahead, but the progress bar is not shown again.
				bool bInteractWithUser = true;
				// True only when the reason prompt was switched off below, so that it can be
				// switched back on after a successful write-back.
				bool bTurnOffLoggingForSpurprisWarning = false;
				// The question is asked only for a non-database spreadsheet that prompts for a
				// reason on change, and only when results are written back into it.
				if (!((Spreadsheet)spr).IsDatabase &&
					((Spreadsheet)spr).LoggingPromptForReason &&
					DeploymentModel.WriteBackToDeployedFile)
				{
					// Yes turns the reason prompt off for this run. No leaves the prompt on and
					// only keeps the progress bar hidden.
					if (Resource.MessageBoxOK(Message.ID_STATISTICA_Deployment_DisableLoggingToWriteBack,
											MessageBoxButtons.YesNo,
											ProjectProperties) == DialogResult.Yes)
					{
						((Spreadsheet)spr).LoggingPromptForReason = false;
						bTurnOffLoggingForSpurprisWarning = true;
					}
					else
					{
						bInteractWithUser = false;
					}
				}

				// A read-only lock blocks write-back. Setting the message here skips the
				// workspace, so the else branch below releases the spreadsheet and keeps this
				// message.
				if (DeploymentModel.WriteBackToDeployedFile && !((Spreadsheet)spr).IsDatabase && ((Spreadsheet)spr).LockFlags == SpreadsheetLockType.sprLCKReadOnly)
					messageID = Message.ID_STATISTICA_Deployment_DataLocked;

				// Stays null when an error is already set or when the workspace could not be
				// defined, and both cases lead to the else branch below.
				string filename = null;
				if (messageID == null)
				{
                    if (bInteractWithUser && ProjectProperties != null && ProjectProperties.ProgressBar != null)
                        ProjectProperties.ProgressBar.Visible = true;
                    // Returns the path of a temporary workspace file, or null. The embed flag
                    // passed last is always false in this class.
                    filename = DefineDataMinerWorkspace(
                                    ref spr,
                                    ApplicationResource.ID_STATISTICA_STAApplication_FeatureSelectionAndRootCauseAnalysis,
                                    null, null, null, null, true, null, EmbedSpreadsheetInDataMinerWorkspace);
                }
				if (filename != null)
				{
					try
					{
						// The message is set to "user canceled" in advance. It is cleared to null
						// only after a run that finished without cancellation, so a cancel or an
						// early exit keeps an error.
						messageID = Message.ID_STATISTICA_Deployment_UserCanceled;
                        // DataMiner calls this delegate to ask whether to stop. It answers -1 once
                        // the progress bar has been canceled.
                        STATISTICAFunctionsAddIn.CSSEXTERNALCANCELPROC cancelProc = new STATISTICAFunctionsAddIn.CSSEXTERNALCANCELPROC(CSSEXTERNALCANCELPROC);
                        STATISTICAFunctionsAddIn.SetExternalCancelProc(cancelProc);
                        if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                            ProjectProperties.ProgressBar.SetCancelButtonEnabled(true);
	                    Workbook workbookOut = null;
						// workbookOut receives the workbook the workspace produces.
						ExecuteDataminerWorkspace(filename, ref workbookOut, false);

                        // The same cancel check is called directly here. A result of -1 means
                        // canceled, so the results are dropped and the cancel message stays.
                        if (cancelProc() != -1)
                        {
                            if (((Model.Deployment)ModelStep).WriteBackToDeployedFile)
                            {
                                // Errors from these spreadsheet calls are swallowed, so the
                                // results below are still added.
                                try
                                {
                                    // Restores the reason prompt only if it was switched off
                                    // earlier; the flag is true in that case.
                                    if (bTurnOffLoggingForSpurprisWarning)
                                    {
                                        if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                                            ProjectProperties.ProgressBar.Visible = false;
                                        ((Spreadsheet)spr).LoggingPromptForReason = bTurnOffLoggingForSpurprisWarning;
                                    }
                                    ((Spreadsheet)spr).Visible = true;
                                }
                                catch (Exception) { }
                            }
                            // The categorical flag tells the result workbook whether the target is
                            // categorical. Clearing the message afterwards marks the step as
                            // successful.
                            ProjectProperties.Project.ResultWorkbook.AddAllWorkbookItems(ref workbookOut, Message.ID_STATISTICA, Node, WorkbookExtractOptions.woWorkbookItemNonValueIgnoreIfLocal, false, TargetVariableType == TypeOfVariable.Categorical, null);
                            messageID = null;
                        }
                        // Released here on the normal path. If ExecuteDataminerWorkspace throws,
                        // this line is skipped.
                        CommonFunctions.ReleaseComObject(ref workbookOut);
                    }
					catch (Exception e)
					{
						// When the user canceled, the exception text is ignored and the cancel
						// message stays.
						if (!IsProgressBarCanceled)
							messageID = e.Message;
					}
					finally
					{
						// The finally block always runs. It releases the spreadsheet, removes the
						// cancel callback by registering null, and deletes the temporary workspace
						// file.
						CommonFunctions.ReleaseComObject(ref spr);
						spr = null;
                        STATISTICAFunctionsAddIn.CSSEXTERNALCANCELPROC cancelProc = null;
                        STATISTICAFunctionsAddIn.SetExternalCancelProc(cancelProc);
						if (File.Exists(filename))
							File.Delete(filename);
					}
				}
				else
				{
					// No workspace was run, so only the spreadsheet is released. Any earlier
					// message, such as the lock error, is kept; otherwise the missing workspace is
					// reported as no file selected.
					CommonFunctions.ReleaseComObject(ref spr);
					if (messageID == null)
						messageID = Message.ID_STATISTICA_Deployment_NoFileSelected;
				}
                // Runs after both branches, so the PMML files written by AddDictionaryItems are
                // removed whether or not the run succeeded.
                DeletePMMLFiles();
			}
			// The base class receives the final message: null on success, or an error ID or text.
			base.RunAndValidate(ref messageID);
		}

        /// <summary>
        /// Callback function used by the STATISTICA Data Miner to check for cancellation status
        /// </summary>
        /// <returns></returns>
        public int CSSEXTERNALCANCELPROC()
        {
            // Returns -1 to ask DataMiner to stop and 0 to let it continue.
            return IsProgressBarCanceled ? -1 : 0;
        }

        /// <summary>
        /// Deletes temporary PMML Files that are stored in the working directory
        /// </summary>
        protected void DeletePMMLFiles()
        {
            // Does nothing when there is no list. The field is set back to null afterwards, so a
            // second call also does nothing.
            if (m_PMMLFiles != null && m_PMMLFiles.Length > 0)
            {
                // Splits on '|', the separator PMMLForSelectedModel uses when it joins the file
                // paths.
                string[] list = m_PMMLFiles.Split('|');
                foreach (string delFile in list)
                {
                    if (File.Exists(delFile)) File.Delete(delFile);
                }
                m_PMMLFiles = null;
            }
        }

        /// <summary>
        /// Function to add dictionary items for prediction deployment
        /// </summary>
        public virtual void AddDictionaryItems()
        {
            // Each key is removed and then added again, so the dictionary holds exactly one
            // current value for each key.
            if (DeploymentModel.Dictionary(null).IsKeyInCollection("AutomaticVariablesFromPMML"))
                DeploymentModel.Dictionary(null).RemoveAtKey("AutomaticVariablesFromPMML");
            DeploymentModel.Dictionary(null).Add("AutomaticVariablesFromPMML", 1);

            if (DeploymentModel.Dictionary(null).IsKeyInCollection("PMMLFilesToDeploy"))
                DeploymentModel.Dictionary(null).RemoveAtKey("PMMLFilesToDeploy");
            // This call writes the PMML files and rebuilds m_LegendNames. The UseLegendNames and
            // NamesForLegend entries below read that field, so this call must come first.
            DeploymentModel.Dictionary(null).Add("PMMLFilesToDeploy", PMMLForSelectedModel());

            if (DeploymentModel.Dictionary(null).IsKeyInCollection("WritingBackToInputFile"))
                DeploymentModel.Dictionary(null).RemoveAtKey("WritingBackToInputFile");
            DeploymentModel.Dictionary(null).Add("WritingBackToInputFile", DeploymentModel.WriteBackToDeployedFile);

            if (DeploymentModel.Dictionary(null).IsKeyInCollection("DataInputFileNameToWriteBack"))
                DeploymentModel.Dictionary(null).RemoveAtKey("DataInputFileNameToWriteBack");
            DeploymentModel.Dictionary(null).Add("DataInputFileNameToWriteBack", DataInputFileNameToWriteBack());

            // Removed without condition and added back only when writing back, so an old column
            // assignment never stays after write-back is turned off.
            if (DeploymentModel.Dictionary(null).IsKeyInCollection("ResultsOutputFields"))
                DeploymentModel.Dictionary(null).RemoveAtKey("ResultsOutputFields");

            // The value comes from LiftChartType, which is 3 in this class.
            if (DeploymentModel.Dictionary(null).IsKeyInCollection("TypeOfLiftChart"))
                DeploymentModel.Dictionary(null).RemoveAtKey("TypeOfLiftChart");
            DeploymentModel.Dictionary(null).Add("TypeOfLiftChart", LiftChartType);

            // These two keys are written only for a categorical target. For other targets, any
            // values already stored under them are left unchanged.
            if (TargetVariableType == TypeOfVariable.Categorical)
            {
                DeploymentModel.Dictionary(null).ReplaceOrAddValueAtKey("IncludePredProbsInOutput", IncludePredictionProbabilities);
                DeploymentModel.Dictionary(null).ReplaceOrAddValueAtKey("LiftTables", LiftTables);
            }
            // Set to True when at least one model wrote a PMML file, which is when m_LegendNames
            // is not empty.
            DeploymentModel.Dictionary(null).ReplaceOrAddValueAtKey("UseLegendNames",
                                (m_LegendNames != null && m_LegendNames.Length > 0) ? STATISTICAFunctionsAddIn.True : STATISTICAFunctionsAddIn.False);
            DeploymentModel.Dictionary(null).ReplaceOrAddValueAtKey("NamesForLegend", m_LegendNames);

            if (DeploymentModel.WriteBackToDeployedFile)
                DeploymentModel.Dictionary(null).Add("ResultsOutputFields", DeploymentModel.AssignedVariables);

            // The value comes from MultipleTargetDeployment, which is False in this class.
            DeploymentModel.Dictionary(null).ReplaceOrAddValueAtKey("MultipleTargetDeployment", MultipleTargetDeployment);
        }

        /// <summary>
        /// Function to return a PMML string for a model selected to depoloy
        /// </summary>
        /// <returns></returns>
        public virtual string PMMLForSelectedModel()
        {
            // The default call writes PMML files and returns their joined paths.
            return PMMLForSelectedModel(true);
        }

        /// <summary>
        /// Function to return a PMML string for a model selected to depoloy
        /// </summary>
        /// <returns></returns>
        public virtual string PMMLForSelectedModel(bool bCreateFile)
        {
            // Both fields are reset on every call, including calls with bCreateFile false, which
            // return before adding anything. With no selected models, the result is an empty
            // string.
            m_LegendNames = "";
            System.Collections.ArrayList list = SelectedModelIds;
            m_PMMLFiles = "";
            string FileName = "";
            SingleModel singleModel = null;
            KeyValueCustomCollection globalDictionary = null;
            int cnt = 0;
            foreach (object id in list)
            {
                // Looks up the model in the model-building step two nodes back, keyed by the
                // selected id.
                singleModel = ModelForId(id);
                globalDictionary = singleModel.GlobalDictionary;
                string retVal = "";
                string PMMLModel = null;
                // UTF-8 is used only for CAPS Core Plus models. All other models use the system
                // default encoding.
                System.Text.Encoding encoding = (singleModel != null && singleModel.AnalysisIdentifier == AnalysisIdentifier.saiCAPSCorePlus) ? 
                                                System.Text.Encoding.UTF8 : System.Text.Encoding.Default;
                // The last entry whose text is at least 10 characters long wins. For example,
                // entries "abc" and a 500-character PMML document give the PMML document. Shorter
                // entries are skipped.
                foreach (DictionaryEntry item in globalDictionary)
                {
                    PMMLModel = ((ObjectWithKey)item.Value).Value.ToString();
                    if (PMMLModel.Length < 10) PMMLModel = null;
                    else retVal = PMMLModel;
                }
                // Without file creation, this returns the PMML of the first selected model only,
                // and writes no file.
                if (!bCreateFile)
                    return retVal;
                // retVal stays "" when no entry is long enough, so such a model is rejected here.
                if (string.IsNullOrEmpty(retVal))
                    throw new Exception(ApplicationResource.ID_STATISTICA_Deployment_Error_NoPMMLForSelectedModel);
                // For example, id 7 and model "Tree" give "<working directory>\7-Tree.xml". The
                // same id and name pair also appears in the legend names and in the output column
                // names.
                FileName = ProjectProperties.PathToWorkingDirectory + "\\" + id.ToString() + "-" + singleModel.ModelName + ".xml";
                CommonFunctions.WriteStringToFile(FileName, retVal, encoding);
                // The file names are joined with '|'. DeletePMMLFiles splits this same field on
                // '|'.
                m_PMMLFiles += ((cnt > 0) ? "|" : "") + FileName;
                // Each legend name is followed by the add-in separator. For example, two models
                // give "7-Tree" + sep + "9-Net" + sep.
                m_LegendNames += id.ToString() + "-" + singleModel.ModelName + STATISTICAFunctionsAddIn.Seperator;
                cnt++;
            }
            // For example, two models give "<dir>\7-Tree.xml|<dir>\9-Net.xml".
            return m_PMMLFiles;
        }

        /// <summary>
        /// Returns null when write-back is off, so the dictionary key DataInputFileNameToWriteBack
        /// then holds null.
        /// </summary>
        public virtual string DataInputFileNameToWriteBack()
        {
            if (DeploymentModel.WriteBackToDeployedFile)
                return DeploymentModel.DeployFile;
            else return null;
        }
        #region Assign Variables dialog

        /// <summary>
        /// Initializes the string with the Filename to write back and returns a value of true if the value has been initialized and file exists
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal virtual bool InitializeFileNameToWriteBack(ref string filename)
        {
            // Gives true and the path only when a deploy file is set and exists on disk. Otherwise
            // the out value is null.
            if (DeploymentModel.DeployFile != null && File.Exists(DeploymentModel.DeployFile))
            {
                filename = DeploymentModel.DeployFile;
                return true;
            }
            else
            {
                filename = null;
                return false;
            }
        }

        /// <summary>
        /// Function to trigger the "Assign Variables" dialog, if it is enabled. This function is triggerd when user clicks 
        /// on the "Assign Varialbes" button on the UI.
        /// </summary>
        public virtual void AssignVariables()
        {
            // The dialog is only meaningful for write-back, so the method returns at once when
            // write-back is off.
            Model.Deployment deployModel = DeploymentModel;
            if (!deployModel.WriteBackToDeployedFile) return;
            bool bForCategorical = TargetVariableType == TypeOfVariable.Categorical;
            string[] VariableName = null;
            byte[] VariableType = null;
            int[] VariableSubType = null;
            int nMultiball = 0;
            int[] AssignedVars = null;

            string[] DLGCaption = DialogResource;
            string[] categoryCodes = null;
            ArrayList list = SelectedModelIds;
            SingleModel singleModel = null;

            string[] Column = Columns;

            // Each model gets a prediction column and a residual column. Category columns and a
            // voted column are added below. For example, 3 models with a categorical target coded
            // A and B give 6 + 6 + 1 = 13 columns.
            int nVariables = 2 * list.Count;
            if (bForCategorical)
            {
                // get a list of category codes from dependent variable in the first visible model in PMML file.
                try
                {
                    // Any failure to read or parse the PMML shows a message and leaves without
                    // opening the dialog.
                    categoryCodes = DependentVariableCodesFromPMMFile();
                }
                catch
                {
                    categoryCodes = null;
                    Resource.MessageBoxOK(Message.ID_STATISTICA_DEPLOYMENT_NoCategorySpecifiedInPMML, ProjectProperties);
                    return;
                }
                if (categoryCodes != null)
                {   // multiply catCodes to the number of visible models + 1
                    // When the target variable is not found in the PMML, codes are null and no
                    // per-category columns are added.
                    nVariables += (categoryCodes.Length * list.Count);
                }
            }
            if (list.Count > 1)
                nVariables++;

            VariableName = new string[nVariables]; // allocate the result buffers
            int nvar = 0;
            string sModelId = "";
            VariableType = new byte[nVariables];
            for (int cnt = 0; cnt < list.Count; cnt++)
            {
                singleModel = ModelForId(list[cnt]);
                sModelId = list[cnt].ToString() + "-" + singleModel.ModelName;
                // Type 3 is used for a categorical target and 1 otherwise. The per-category
                // columns below always use type 1.
                VariableType[nvar] = (byte)(bForCategorical ? 3 : 1);
                VariableName[nvar++] = sModelId + "-" + Column[0];
                VariableType[nvar] = (byte)(bForCategorical ? 3 : 1);
                VariableName[nvar++] = sModelId + "-" + Column[1];
                if (categoryCodes != null)
                {
                    for (int catCodes = 0; catCodes < categoryCodes.Length; catCodes++)
                    {
                        VariableType[nvar] = 1;
                        VariableName[nvar++] = sModelId + "-" + categoryCodes[catCodes];
                    }
                }
            }
            // This is the same test as the count check above, so the one extra slot is filled
            // exactly when it was allocated.
            if (SelectedModelIds.Count > 1)
            {
                VariableType[nvar] = (byte)(bForCategorical ? 3 : 1);
                VariableName[nvar++] = Column[2];
            }

            VariableSubType = new int[VariableName.Length];
            nMultiball = 0;
            AssignedVars = new int[VariableName.Length];

            // Opens the data file that receives the results. A null source ends the method without
            // showing the dialog.
            object dbsprD = ProjectProperties.OpenDataSource(DataInputFileNameToWriteBack(), false);
            if (dbsprD == null)
                return;

            if (deployModel.AssignedVariables != null)
            {
                // The stored assignment is a list of 1-based column indexes separated by spaces,
                // with 0 meaning not assigned. For example, "4 0 5" pre-selects columns 4 and 5
                // for the first and third outputs.
                string[] stringArray = deployModel.AssignedVariables.Split(' ');

                int cntAssignVars = 0;
                foreach (string val in stringArray)
                {
                    if (val != null && val.Trim() != "")
                        cntAssignVars++;
                }
                // Tokens are read by position, and an unparsable or empty token becomes 0. Slots
                // past the stored list stay 0.
                if (cntAssignVars > 0)
                {
                    int cnt = 0;
                    // Only the first count of entries is read, and that count is the number of
                    // non-blank tokens, up to the number of output columns.
                    while (cnt < Math.Min(cntAssignVars, AssignedVars.Length))
                    {
                        try
                        {
                            AssignedVars[cnt] = int.Parse(stringArray[cnt]);
                        }
                        catch
                        {
                            AssignedVars[cnt] = 0;
                        }
                        cnt++;
                    }
                }
                else
                {
                    // An assignment made only of blanks is treated as none, and both strings are
                    // cleared.
                    deployModel.AssignedVariables = null;
                    deployModel.AssignedVariableNames = null;
                }
            }
            // The names are passed as an object because the add-in takes them by reference as a
            // variant.
            object varNameObject = VariableName;
            // AssignedVars carries both the starting choices and the user's final choices. The
            // method reads it again after the call.
            int anserval = STATISTICAFunctionsAddIn.ChooseOutputFieldDialog(
                                                        nMultiball, ref dbsprD, ref varNameObject, VariableType, VariableSubType,
                                                        0, AssignedVars,
                                                        DLGCaption[0].ToCharArray(), DLGCaption[1].ToCharArray(), DLGCaption[2].ToCharArray(), DLGCaption[3].ToCharArray(), DLGCaption[4].ToCharArray());
            // A return of 0 is taken as acceptance, and both strings are then rebuilt. Any other
            // return value leaves the stored assignment unchanged.
            if (anserval == 0)
            {
                deployModel.AssignedVariables = "";
                deployModel.AssignedVariableNames = "";
                string zeroString = "0";
                for (int cntAssignVars = 0; cntAssignVars < AssignedVars.Length; cntAssignVars++)
                {
                    deployModel.AssignedVariables += (AssignedVars[cntAssignVars] == 0 ? zeroString : AssignedVars[cntAssignVars].ToString()) + " ";
                    // Unassigned slots are written as "0" in both strings. Assigned slots store
                    // the index and the spreadsheet's column name without formatting. For example,
                    // {4, 0} gives "4 0" and "<name of column 4> 0".
                    deployModel.AssignedVariableNames += (AssignedVars[cntAssignVars] == 0 ? zeroString :
                                            ((Spreadsheet)dbsprD).StripFormatting(((Spreadsheet)dbsprD)[AssignedVars[cntAssignVars]])) + " ";
                }
                deployModel.AssignedVariables = deployModel.AssignedVariables.Trim();
                deployModel.AssignedVariableNames = deployModel.AssignedVariableNames.Trim();
            }
            // The data source is released on every path after a successful open.
            CommonFunctions.ReleaseComObject(ref dbsprD);
        }

        /// <summary>
        /// Function to retrieve the available variables from the given PMML files
        /// </summary>
        /// <returns></returns>
        protected virtual string[] DependentVariableCodesFromPMMFile()
        {
            // Uses the PMML text of the first selected model without writing any file. Parse
            // errors are thrown to the caller, and AssignVariables catches them.
            XmlDocument doc = new XmlDocument();
            string PMMLString = PMMLForSelectedModel(false);
            if (PMMLString == null) return null;
            doc.LoadXml(PMMLString);
            XmlNodeList
                xmlVarSectionList = doc.GetElementsByTagName(DataDictionaryElementID);
            if (xmlVarSectionList != null && xmlVarSectionList.Count > 0)
            {
                string[] categoryCodes = null;
                foreach (XmlNode var in xmlVarSectionList[0].ChildNodes)
                {
                    // The first attribute of each field is compared with the target variable of
                    // the parent node, with spaces trimmed on both sides.
                    if (var.Attributes != null &&
                        var.Attributes[0].Value.Trim() == Node.Parent.VariableName.Trim())
                    {
                        // The array has one slot per child node of the matching field.
                        categoryCodes = new string[var.ChildNodes.Count];
                        int cnt = 0;
                        foreach (XmlNode code in var.ChildNodes)
                        {
                            // The first attribute of each child is taken as a category code.
                            categoryCodes[cnt++] = code.Attributes[0].Value;
                        }
                        return categoryCodes;
                    }
                }
            }
            // Returns null when there is no dictionary or no field matches the target. The caller
            // then adds no category columns.
            return null;
        }

        /// <summary>
        /// Function to return the Dictionary element ID for PMML files
        /// </summary>
        protected virtual string DataDictionaryElementID
        {
            get
            {
                // Names the PMML element that lists the model's fields. Derived engines can
                // override it.
                return "DataDictionary";
            }
        }

        /// <summary>
        /// Function to return a model for the provided id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual SingleModel ModelForId(object id)
        {
            // The model-building step sits two nodes before this one. Its Models collection is
            // keyed by the same ids listed in SelectedModelIds.
            return  (SingleModel)((Model.ModelBuilding)ProjectProperties.get_StepModel(Node.PreviousSibling.PreviousSibling)).Models.GetAtKey(id).Value;
        }

        #endregion
        /// <summary>
        /// Code generator for the deployment step
        /// </summary>
        /// <param name="iCode"></param>
        internal virtual void CodeGenerator(object iCode)
        {
            // Code generation is handed to the model-building engine two steps back, for the first
            // selected model only. The user is warned first if the data definition has a
            // transformation function.
            ArrayList list = SelectedModelIds;
            if (list != null && list.Count > 0)
            {
                if (ProjectProperties.DataDefinitionModel.DataTransformationFunction != null &&
                        ProjectProperties.DataDefinitionModel.DataTransformationFunction.Length > 0)
                    Resource.MessageBoxOK(Message.ID_STATISTICA_DeploymentEngine_PMMLcodeWarning, ProjectProperties);
                ((ModelBuilding)ProjectProperties.get_StepEngine(Node.PreviousSibling.PreviousSibling))
                                .CodeGenerator(iCode, (string)list[0]);
            }
        }

        #region Properties
        /// <summary>
        /// Local model instance for easy access
        /// </summary>
        public virtual Model.Deployment DeploymentModel
        {
            // Casts the step model on each access. No value is cached.
            get { return (Model.Deployment)ModelStep; }
        }

        /// <summary>
        /// Flag to indicate whether the spreadsheet should be written to the STATISTICA DataMiner
        /// workspace. This setting will not affect the local spreadsheet used as the input data
        /// to the deployment step.
        /// </summary>
        override protected bool EmbedSpreadsheetInDataMinerWorkspace
        {
            // The getter always returns false, so the deployment spreadsheet is never embedded in
            // the workspace. The setter still stores the value in the base class.
            get { return false; }
            set { base.EmbedSpreadsheetInDataMinerWorkspace = value; }
        }

        /// <summary>
        /// This value is written to the dictionary under TypeOfLiftChart.
        /// </summary>
        protected virtual int LiftChartType { get { return 3; } }

        /// <summary>
        /// Property to return the key value collection to build the report using built-in reports
        /// </summary>
        internal override ArrayList ReportKeyValueCollection
        {
            get
            {
                // Builds the report rows: the deploy file, the write-back flag, and the assigned
                // column names when write-back is on. The labels are taken from the DeploymentView
                // resources.
                ArrayList retVal = new ArrayList();
                System.ComponentModel.ComponentResourceManager resources = new
                      System.ComponentModel.ComponentResourceManager(typeof(AlreRen.DataMinerRecipe.View.DeploymentView));
                retVal.Add(new SpreadsheetRow(resources.GetObject("buttonDeploymentViewSelect.Text").ToString(),
                                    DeploymentModel.DeployFile, null));
                retVal.Add(new SpreadsheetRow(resources.GetObject("checkBoxWriteBackToDataFile.Text").ToString(),
                                    DeploymentModel.WriteBackToDeployedFile.ToString(), null));
                if (DeploymentModel.WriteBackToDeployedFile)
                {
                    retVal.Add(new SpreadsheetRow(resources.GetObject("buttonXPAssignVariables.Text").ToString(),
                                    DeploymentModel.AssignedVariableNames, null));
                }
                return retVal;
            }
        }

        /// <summary>
        /// Property to return the Message ID used for the Report
        /// </summary>
        internal override string ReportItemID { get { return Message.ID_Deployment_ReportID; } }

        /// <summary>
        /// Resource strings for the "Assign Variables" dialog
        /// </summary>
        protected virtual string[] DialogResource
        {
            get
            {
                // Each caption ends with a null character because AssignVariables passes them as
                // character arrays to the native dialog. Indexes 0 to 4 are all used there.
                return new string[] {
                                Message.ID_STATISTICA_Deployment_AssignVariable_Title + "\0",
                                Message.ID_STATISTICA_Deployment_AssignVariable_ValueCaption + "\0",
                                Message.ID_STATISTICA_Deployment_AssignVariable_VariableCaption + "\0",
                                Message.ID_STATISTICA_Deployment_AssignVariable_AssignedValueCaption + "\0",
                                Message.ID_STATISTICA_Deployment_AssignVariable_AssignedVariableCaption + "\0"
                                };
            }
        }

        /// <summary>
        /// Resource strings for column in the assign variable dialog
        /// </summary>
        protected virtual string[] Columns
        {
            get
            {
                // AssignVariables uses index 0 for the prediction column, 1 for the residual and 2
                // for the voted column.
                return new string[]
                        {
                                ApplicationResource.ID_STATISTICA_Deployment_Prediction,
                                ApplicationResource.ID_STATISTICA_Deployment_Residual,
                                ApplicationResource.ID_STATISTICA_Deployment_VotedPrediction
                        };
            }
        }

        /// <summary>
        /// Flag to indicate whether lift tables should be printed or not
        /// </summary>
        protected virtual int LiftTables { get { return STATISTICAFunctionsAddIn.False; } }

        /// <summary>
        /// Flag to indicate whether the output spreadsheet should have predictions probabilities
        /// </summary>
        protected virtual int IncludePredictionProbabilities { get { return STATISTICAFunctionsAddIn.True; } }

        /// <summary>
        /// A list of selected models in the previous step that will be used for deployment
        /// </summary>
        protected virtual ArrayList SelectedModelIds { get { return ((Model.Evaluation)ProjectProperties.get_StepModel(Node.PreviousSibling)).SelectedModelIDForDeployment; } }
        
        /// <summary>
        /// Multiple target deployment
        /// </summary>
        protected virtual int MultipleTargetDeployment { get { return STATISTICAFunctionsAddIn.False; } }
        #endregion
    }
}
