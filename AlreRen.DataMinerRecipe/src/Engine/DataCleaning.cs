using System;
using System.Collections;
using System.Data;
using System.Runtime;
using System.Runtime.InteropServices;
using System.IO;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Engine
{
    /// <summary>
    /// STATISTICA Data Miner Recipe Data Cleaning step
    /// </summary>
    [ComVisibleAttribute(false)]
    public class DataCleaning : StepBase
    {
        public DataCleaning(ref ProjectProperties projprop, 
            ref NodeTag node, ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)           
        {          
        }

        /// <summary>
        /// Obtain a cleaning transformation ModelStep based on the specified NodeTag
        /// </summary>
        /// <param name="node">specified DefinitionRecipe node tag</param>
        /// <returns>Data Cleaning ModelStep</returns>
        ///
        private Model.DataCleaning get_DataCleaning(ref NodeTag node)
        {
            if (this.ProjectProperties != null)
            {
                object modelstep = null;
                // get_Node fills modelstep by reference. The cast yields null if nothing is
                // returned and throws if the step is of another type.
                this.ProjectProperties.Project.get_Node(ref node, ref modelstep);
                return (Model.DataCleaning)modelstep;
            }
            else
                return null;
        }

        public virtual bool CheckIfSubsequentStepsToMissingDataMethodDefined()
        {
            // Both checks always return true here, so ContinueWithCleaningAndTransformationStep
            // always asks the user. Derived classes may override them.
            return true;
        }

        public virtual bool CheckIfSubsequentStepsToVariableSelectionDefined()
        {
            return true;
        }

        /// <summary>
        /// Remove this data cleaning ModelStep, any future steps and
        /// then update the STATISTICA Project
        /// </summary>
        public override void ClearStep()
        {
            // The sample files are removed and the working file is reset before the base class
            // clears the step itself.
            ClearValidationSample();
            base.ClearStep();
        }


        /// <summary>
        /// Remove this data cleaning step validation sample
        /// </summary>
        public virtual void ClearValidationSample()
        {
            // validation sampling undefined yet
            if (Step.ValidationSampling == null)
                return;
            // validation sampling defined 
            if(Step.ValidationSampling != null && Step.ValidationSampling.SamplingMethod != ValidationSamplingMethod.NotDefined)
            {
                // delete any temporary Training/ Testing workbooks and files
                if(File.Exists(ProjectProperties.ValidationDataFileName))
                    File.Delete(ProjectProperties.ValidationDataFileName);
                
                // delete if the spreadsheetfile was copied, reset the working file to the validation source
                if (File.Exists(ProjectProperties.DataFileAccess.SavedFileAfterDataDefinitionValidation))
                {
                    // delete the auxiliary file
                    if(ProjectProperties.DataFileNameIfExist() != null)
                        File.Delete(ProjectProperties.DataFileName);
                    // save the source temporary file
                    ProjectProperties.OriginalWorkingFile = ProjectProperties.DataFileAccess.SavedFileAfterDataDefinitionValidation;
                }
            }
            // Runs even when no sampling method is defined, so future steps are cleared whenever
            // sampling settings exist.
            ClearFutureSteps();    
        }

        internal override void ClearFutureSteps()
        {
            base.ClearFutureSteps();
            // Yellow, together with IsValidated false, marks the step as needing another run.
            Node.Color = NodeColor.Yellow;
            Step.IsValidated = false;
        }

        private bool ContinueWithCleaningAndTransformationStep()
        {
            // check if subsequent steps to missing data method defined
            if(CheckIfSubsequentStepsToMissingDataMethodDefined())
            {
                // if yes, check if user wishes to delete these subsequent steps
                if( Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_STAApplication_Message_DoYouWishToDeleteSubsequentSteps, 
                    System.Windows.Forms.MessageBoxButtons.YesNo, this.ProjectProperties) == 
                    System.Windows.Forms.DialogResult.No )
                    return false;

                // Runs only after the user agrees, since it removes this step and the steps after
                // it.
                ClearStep();
            }
            return true;
        }
        /// <summary>
        /// Run the data mining procedure, update the mining results, 
        /// highlight success and failure of the mining and validation procedure
        /// </summary>
        /// <param name="messageID">message returned when problems occur</param>
        /// 
        public override void RunAndValidate(ref string messageID)
        {
            // make current spreadsheet invisible (input data) if visibile
            try
            {
                // Any failure while preparing the samples is passed back as the message rather
                // than thrown.
                ProjectProperties.DataFileAccess.MakeCurrentDataSpreadsheetInVisible();
                PrepareSampleSpreadsheetsAfterValidationSampling(ref messageID, true);               
            }
            catch(Exception e)
            {
                messageID = e.Message;
            }
            // compute basic statistics
            try 
            {                
                  // Failures while computing statistics are ignored, so base.RunAndValidate always
                  // runs.
                  ComputeBasicStatistics();  
            }
            catch
            {                
            }                   
            // Runs even when messageID was set above.
            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// Compute basic statistics for all variables in both sub sets of the original data file
        /// Adjust the progress bar showing the  2/3 and 3/3 steps
        /// </summary>
        private void ComputeBasicStatistics()
        {
            if (Step.ValidationSampling != null && Step.ValidationSampling.SamplingMethod != ValidationSamplingMethod.NotDefined)
            {
                // Step 2/3
                if(ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.ShowStatus(Message.ID_DataCleaning_ComputeBasicStatistics);

                // Assumes the previous sibling is the DataDefinition engine. The cast throws
                // otherwise.
                DataDefinition ddstep = (DataDefinition)ProjectProperties.get_StepEngine(Node.PreviousSibling);
                ddstep.ComputeBasicStatistics(SampleIdentifier.Training);
                // This force the spreadsheet to re-draw itself in STATISTICA
                GC.Collect();
                // Forces finalisation of released COM wrappers between the two runs.
                GC.WaitForPendingFinalizers();

                ddstep.ComputeBasicStatistics(SampleIdentifier.Validation);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Step 3/3
                // progress is shown by thr calling procedure

            }
        }
        /// <summary>
        /// This method allows the user to specify the validation sample
        /// 1. Ensure that only continuous independent variables are considered for the validation sample dialog
        /// 2. If no data specified, inform the user
        /// 3. Obtain a sample specification
        /// 4. Reject the the spreadsheet variable sampling with equal codes
        /// </summary>
        public virtual void ValidationSample()
        {
            Spreadsheet spr = null;
            ProjectProperties.DataFileReadOnlyToSetOptionsOrDefaults(ref spr);
            if (spr == null)
            {
                Resource.MessageBoxOK(Message.ID_STATISTICA_DataFileNotSpecified,
                     this.ProjectProperties);
                return;
            }

            // prepare the independent variable mask
            int[] VB = VBMask(ref spr);
            if (VB == null)
            {
                CommonFunctions.ReleaseComObject(ref spr);
                return;
            }
            // The dialog edits the temporary copy. ValidationSampling changes only in the commit
            // at the end of this method.
            Step.ValidationSamplingTemporary.Copy(Step.ValidationSampling);
            // call the validation sample dialog
            ValidationSampleSelectionDialog vlsd = new ValidationSampleSelectionDialog(
                        ProjectProperties, ref spr, ref VB, Step.ValidationSamplingTemporary, ValidationSampleVariableName);
            bool bAccept = false;
            // The loop re-shows the dialog while OK is pressed with equal or unselected training
            // and testing codes. Cancel leaves the loop without copying the dialog's settings.
            while (!bAccept)
            {
                if (vlsd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (vlsd.Sampling.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable)
                    {
                        if (vlsd.Sampling.ClassificationCode[0] == null || vlsd.Sampling.ClassificationCode[1] == null ||
                            vlsd.Sampling.ClassificationCode[0].Trim().CompareTo(vlsd.Sampling.ClassificationCode[1]) == 0)
                            Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_ValidationSample_CodesSame, this.ProjectProperties);
                        else
                            bAccept = true;
                    }
                    else
                       bAccept = true;
                    // Only an accepted result is copied into the temporary sampling.
                    if(bAccept)
                        Step.ValidationSamplingTemporary.Copy(vlsd.Sampling);
                }
                else
                    bAccept = true;

            }
            // The dialog and the spreadsheet are released only after the loop ends, so every
            // re-show of the dialog reuses the same spreadsheet and mask.
            vlsd.Dispose();
            CommonFunctions.ReleaseComObject(ref spr);
            // On first use, the temporary settings become the sampling directly.
            if(Step.ValidationSampling == null)
            {
                Step.ValidationSampling = new Sampling();
                Step.ValidationSampling.Copy(Step.ValidationSamplingTemporary);
            }
            if (Step.IsSamplingChanged)
            {
                bool bContinue = false;
                // A step that has already been validated must first drop its results, and only
                // with the user's consent. If the user declines, the temporary copy is reverted to
                // the stored sampling.
                if(Step.IsValidated)
                {
                    if (DoUserWishToContinue())
                    {
                        ClearStepAfterCahngingValidataion();
                        ClearValidationSample();
                        bContinue = true;
                    }
                }
                else
                    bContinue = true;
                if(bContinue)
                    Step.ValidationSampling.Copy(Step.ValidationSamplingTemporary);
                else
                   Step.ValidationSamplingTemporary.Copy(Step.ValidationSampling);
            }
        }
        private void ClearStepAfterCahngingValidataion()
        {
            // Removes this node's results and its summary report item before the sampling is
            // cleared.
            ProjectProperties.Project.ResultWorkbook.DeleteFolderContents(Node);
            ProjectProperties.Project.ResultWorkbook.DeleteItem(ProjectProperties.SummaryResultsFolderNode, WorkbookItemType.Spreadsheet, this.ReportItemString);
        }
        /// <summary>
        /// Define the mask of continous independent variables
        /// Restrictions:
        /// 
        /// </summary>
        /// <param name="spr">spreadsheet as a parameter</param>
        /// <returns>mask of continous independent variables</returns>
        protected virtual int[] VBMask(ref Spreadsheet spr)
        {
            // Returns null, so the dialog is not shown, unless the previous sibling is the
            // DataDefinition step.
            int[] vb = new int[spr.NumberOfVariables];
            if (Node.PreviousSibling == null || Node.PreviousSibling.ID != StepID.DataDefinition)
                return null;

            SortedListDictionary vardictionary = ((Model.DataDefinition)ProjectProperties.get_StepModel(Node.PreviousSibling)).Variables;
            int counter = 0;
            // Variables are 1-based in STATISTICA. A column goes into the mask only when the data
            // definition has no entry for it. Its number is packed at the front, and the rest of
            // the array stays zero. For example, with 5 columns where 2 and 4 are defined, the
            // mask is {1, 3, 5, 0, 0}.
            for (int iv = 0; iv < spr.NumberOfVariables; iv++)
            {
                // extract any trailing control numbers
                  if (vardictionary.GetAtKeyCheckAllItems(new VariableDataKey(
                      spr.StripFormatting(spr[iv + 1]), iv + 1)) == null)
                  {
                      vb[counter] = iv + 1;
                      counter++;
                 }
            }
            // otherwise update the mask
            for (int iv = counter; iv < spr.NumberOfVariables; iv++)
                vb[iv] = 0;
            return vb;
        }
        /// <summary>
        /// Prepare sample spreadsheet for transformation
        /// Check if the spreadsheet to be validated exists and if not, create it
        /// Update or create the validation sample
        /// </summary>
        /// <param name="messageID"></param>
        /// 
        public virtual void PrepareSampleSpreadsheetsAfterValidationSampling(ref string messageID, bool bCheckForDataFile)
        {
            // Without sampling settings nothing is split and messageID is left unchanged.
            if(Step.ValidationSampling == null)
                return;
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_DataCleaning_PrepareSampleSpreadsheet);
            if (Step.ValidationSampling.SamplingMethod != ValidationSamplingMethod.NotDefined)
            {
                // The data file is checked only when a sampling method is defined and the caller
                // asks for the check.
                if (bCheckForDataFile && ProjectProperties.DataFileNameIfExist() == null)
                {
                    messageID = Message.ID_STATISTICA_DataFileNotSpecified;
                    return;
                }
            }          
            // With NotDefined neither split runs, so no subset files are written.
            if (Step.ValidationSampling.SamplingMethod == ValidationSamplingMethod.PercentageOfCases)
                SplitOnPercentage(ref messageID);
            else if (Step.ValidationSampling.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable)
                SplitOnSpreadsheetVariable(ref messageID);
        }

        /// <summary>
        /// Split the sample onto training and validaiton considering percentage ratio
        /// </summary>
        /// <param name="spr"></param>
        protected virtual void SplitOnPercentage(ref string messageID)
        {
             object spr = 
                ProjectProperties.Application.Spreadsheets.Open(ProjectProperties.DataFileName, false);

            int numofvars = ((Spreadsheet)spr).NumberOfVariables;
            // Only the count is passed. DefineInputDescriptorNode expands it into the full range
            // of variable numbers.
            string[] ContinuousDependentVariables = new string[] { numofvars.ToString() };
            string dmfilepath = this.DefineDataMinerWorkspace(ref spr, null, ContinuousDependentVariables, null,
                null, null, false, null, false);
            

            CommonFunctions.ReleaseComObject(ref spr);
            // Execute the workspace and save the filtered spreadsheets
            ExecuteDataminerWorkspace(dmfilepath, ref messageID);
        }

        internal override void DefineInputDescriptorNode(ref InputDescriptor id, ref Spreadsheet spr,
            ref string[] ContinuousDependentVariables, ref string[] CategoricalDependentVariables,
            ref string[] ContinuousPredictors, ref string[] CategoricalPredictors)
        {
                // Element 0 carries the number of variables as text, not a variable list. All
                // variables 1..n become continuous dependents. For example, "5" gives {1, 2, 3, 4,
                // 5}.
                int[] ContinuousDeps = new int[int.Parse(ContinuousDependentVariables.GetValue(0).ToString())];
                for (int i = 0; i < ContinuousDeps.Length; i++)
                    ContinuousDeps[i] = i + 1;
               id.set_ContinuousDependentVariables(ContinuousDeps);
        }

        /// <summary>
        /// Execute DataMiner Document (*.dmrx file)
        /// Store the results (spredsheets)
        /// Save the workspace and close it 
        /// </summary>
        /// <param name="dmfilepath">filepath of the DataMiner Workspace document</param>
        public bool ExecuteDataminerWorkspace(string dmfilepath, ref string messageID)
        {
            STATISTICADataMiner.DataMiner dataminerdoc = (STATISTICADataMiner.DataMiner)
                ProjectProperties.Application.DataMinerDocs.Open(dmfilepath, false);

            dataminerdoc.Execute();
            DataMinerNodes dns = dataminerdoc.get_Nodes(DMNodeType.SpreadsheetNode);

            // Spreadsheet nodes in the executed workspace are indexed from 1. This step takes the
            // first node as the testing subset and the second as the training subset, so it
            // depends on the node order in the workspace file named by DataMinerFilePath.
            DataMinerNode dn = dns[1] as DataMinerNode;
            Spreadsheet testing = dn.Document as Spreadsheet;
            CommonFunctions.ReleaseComObject(ref dn);
            
            dn = dns[2] as DataMinerNode;
            Spreadsheet training = dn.Document as Spreadsheet;
            CommonFunctions.ReleaseComObject(ref dn);
            CommonFunctions.ReleaseComObject(ref dns);
            
            // The workspace is closed without saving before its file is deleted. The two subset
            // spreadsheets are still held through their own references and are released at the end
            // of this method.
            dataminerdoc.Close(false, dataminerdoc.Name);
            CommonFunctions.ReleaseComObject(ref dataminerdoc);
            // delete temporary files first

            File.Delete(dmfilepath);
           
            // set number of cases as a side effect and inform if system to small
            SetTrainingTestingCases(training.NumberOfCases, testing.NumberOfCases, ref messageID);
            if(messageID == null)
            {                
                SaveTraingingTestingSpreadsheet(ref training, ref testing);                  
            }
            CommonFunctions.ReleaseComObject(ref training);
            CommonFunctions.ReleaseComObject(ref testing);
            // Returns true on every path that does not throw. Callers learn about a problem only
            // through messageID or an exception.
            return true;
        }

        private void SaveTraingingTestingSpreadsheet(ref Spreadsheet training, ref Spreadsheet testing)
        {
           // The working-directory path keeps the data file's name, e.g. "<work dir>\data.sta",
           // and is recorded as the original working file before the data file is overwritten.
           string  newfilepath = ProjectProperties.PathToWorkingDirectory + "\\" +
               Path.GetFileName(ProjectProperties.DataFileName);

            // First save the original spredsheet
            ProjectProperties.DataFileAccess.OriginalWorkingFile = newfilepath;
            // The training subset overwrites DataFileName, so later steps read the training cases
            // as the working data. The testing subset goes to a separate file.
            training.SaveAs(ProjectProperties.DataFileName, true);
          

            // store the testing filtered spreadsheet temporarily
            testing.SaveAs(ProjectProperties.ValidationDataFileNameDCStep, true);
        }
        /// <summary>
        /// Same save as the Spreadsheet overload, taking the _Spreadsheet type returned by
        /// get_Subset.
        /// </summary>
        private void SaveTraingingTestingSpreadsheet(ref _Spreadsheet training, ref _Spreadsheet testing)
        {
            string newfilepath = ProjectProperties.PathToWorkingDirectory + "\\" +
                Path.GetFileName(ProjectProperties.DataFileName);

            // First save the original spredsheet
            ProjectProperties.DataFileAccess.OriginalWorkingFile = newfilepath;
            training.SaveAs(ProjectProperties.DataFileName, true);


            // store the testing filtered spreadsheet temporarily
            testing.SaveAs(ProjectProperties.ValidationDataFileNameDCStep, true);
        }

        internal override string DataMinerFilePath(STATISTICA.AnalysisIdentifier id)
        {
            return ProjectProperties.Application.Path + "\\" + ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" +
                 ConstantResource.ID_STATISTICA_DataMinerFile_SplitInputDataIntoTrainingAndTestingData;
        }
        /// <summary>
        /// Save training and testing cases variables in ProjectProperties
        /// and report messageid if testing cases are less than minimum number of cases
        /// </summary>
        /// <param name="noftraining"></param>
        /// <param name="noftesting"></param>
        /// <param name="messageID"></param>
        private void SetTrainingTestingCases(int noftraining, int noftesting, ref string messageID)
        {
            ProjectProperties.DataDefinitionModel.DataFile.NumberOfCasesInTestingData = noftesting;
            ProjectProperties.DataDefinitionModel.DataFile.NumberOfCasesInTrainingData = noftraining;

            // Only the testing count is checked against the minimum. A small training sample sets
            // no message.
            if (ProjectProperties.DataDefinitionModel.DataFile.NumberOfCasesInTestingData <
                        DataDefinition.Const_MinimumNumberOfCases)
            {
                messageID = Message.ID_DataValidation_NumberOfCasesLess;
            }
        }
        /// <summary>
        /// Split the sample onto training and validaiton considering spreadsheet variable
        /// We are using standard com interface here for the case whrn the data file has been
        /// cleared and somehow we have some left over
        /// </summary>
        /// <param name="spr"></param>
        protected virtual void SplitOnSpreadsheetVariable(ref string messageID)
        {
            Spreadsheet spreadsheet = (Spreadsheet)
                ProjectProperties.Application.Spreadsheets.Open(ProjectProperties.DataFileName, false);

            // The filter uses the column number, not its name. For example, variable 7 with codes
            // A/B gives v7="A" for training and v7="B" for testing. Numeric codes are left
            // unquoted, as in v7=1.
            string trainingfiltercondition = "v" + (spreadsheet.VariableNumber(this.ValidationSampleVariableName)).ToString();
            string testingfiltercondition = trainingfiltercondition;
            // All columns are kept in both subsets, e.g. "1-12" for 12 variables.
            string variables = "1-" + spreadsheet.NumberOfVariables.ToString();
            if (Step.ValidationSampling.IsClassificationCodeText)
            {
                trainingfiltercondition += "=\"" + Step.ValidationSampling.ClassificationCode[0] + "\"";
                testingfiltercondition += "=\"" + Step.ValidationSampling.ClassificationCode[1] + "\"";
            }
            else
            {
                trainingfiltercondition += "=" + Step.ValidationSampling.ClassificationCode[0];
                testingfiltercondition += "=" + Step.ValidationSampling.ClassificationCode[1];
            }

            // Cases whose code matches neither classification code end up in neither subset.
            _Spreadsheet trainingss = spreadsheet.get_Subset(variables, trainingfiltercondition, "", "", "");
            _Spreadsheet testingss = spreadsheet.get_Subset(variables, testingfiltercondition, "", "", "");

            CommonFunctions.ReleaseComObject(ref spreadsheet);
            SetTrainingTestingCases(trainingss.NumberOfCases, testingss.NumberOfCases, ref messageID);
            if (messageID == null)
            {
                SaveTraingingTestingSpreadsheet(ref trainingss, ref testingss);
            }
            CommonFunctions.ReleaseComObject(ref trainingss);
            CommonFunctions.ReleaseComObject(ref testingss);
        }
        
#region HISTORY
        internal void AddBasicStatSpreadsheet(SampleIdentifier si, ref DataTableBasicStatistics dtbs)
        {
            object spreadsheet = null;
            if (dtbs != null)
            {
                dtbs.CreateBasicStatisticsSpreadsheet(this.ProjectProperties, ref spreadsheet);

                if (spreadsheet != null)
                {
                    // The result workbook title is labelled Training or Testing, and the item name
                    // appends the current time.
                    string spreadsheetTitle = si == SampleIdentifier.Training ? ApplicationResource.ID_STATISTICA_DMR_Training : ApplicationResource.ID_STATISTICA_DMR_Testing;
                    NodeTag node = Node;
                    ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref spreadsheet,
                        WorkbookItemType.Spreadsheet,
                        spreadsheetTitle, ref node, spreadsheetTitle + " " + System.DateTime.Now.ToString(), true);
                }
           // The spreadsheet is released even when creation left it null.
           CommonFunctions.ReleaseComObject(ref spreadsheet);
            }
           
        }
        
        /// <summary>
        /// Adds specification details for random subsetting validation 
        /// sample to the key value list that will be displayed on the report
        /// </summary>
        /// <param name="list">key value list obtained from the key value collection</param>
        private void AddPercentageSamplingDetailsToReport(ref ArrayList list)
        {
            // add sepcification strng to key value list
            //When requested, this method should return a list containing individual
            //ObjectWithKey items to be shown in the report
            System.ComponentModel.ComponentResourceManager localizer =
                new System.ComponentModel.ComponentResourceManager(
                typeof(ValidationSampleSelectionDialog));
            // The label text is taken from the dialog's resources, so the report uses the dialog's
            // wording.
            list.Add(new ObjectWithKey(localizer.GetObject("labelSpecifyPercentage.Text").ToString(),
                Step.ValidationSampling.PercentageCase.ToString()));
        }

        /// <summary>
        /// Adds specification details for spreadsheet variable validation 
        /// sample to the key value list that will be displayed on the report
        /// </summary>
        /// <param name="list">key value list obtained from the key value collection</param>
        private void AddSpreadsheetVariableSamplingDetailsToReport(ref ArrayList list)
        {
            // add sepcification strng to key value list
            //When requested, this method should return a list containing individual
            //ObjectWithKey items to be shown in the report
            System.ComponentModel.ComponentResourceManager localizer =
                new System.ComponentModel.ComponentResourceManager(
                typeof(ValidationSampleSelectionDialog));
            // Reports the column name and both codes. The first code is the training sample and
            // the second is the testing sample.
            list.Add(new ObjectWithKey(localizer.GetObject("labelSpreadsheetVariableName.Text").ToString(),
               ValidationSampleVariableName));
            list.Add(new ObjectWithKey(localizer.GetObject("labelTrainingSample.Text").ToString(),
               Step.ValidationSampling.ClassificationCode[0]));
            list.Add(new ObjectWithKey(localizer.GetObject("labelSelectValidationCode.Text").ToString(),
               Step.ValidationSampling.ClassificationCode[1]));

        }
        #endregion
 #region PROPERTIES

        /// <summary>
        /// Data Transformation Recipe cleansing and transformation ModelStep
        /// with the simplified accessor name
        /// </summary>
        private Model.DataCleaning Step
        {
            // The cast throws if the model step is not a DataCleaning model.
            get { return (Model.DataCleaning)ModelStep; }
        }
        /// <summary>
        /// Specified as a DMNodeType
        /// </summary>
        protected override DMNodeType AnalysisNodeType
        {
            get { return DMNodeType.BasicStatsNode; }
        }
        /// <summary>
        /// Return the column spreadhsheet variable name for validation sample
        /// </summary>
        private string ValidationSampleVariableName
        {
            get 
            {
                // Only the first configured name is used. Returns null when none is set.
                string[] vsnames = this.ProjectProperties.DataDefinitionModel.ValidationSampleVariableName;
                if(vsnames == null || vsnames.Length == 0)
                    return null;
                return vsnames[0];
            }
        }
        /// <summary>
        /// Used by derived classes to add specific information
        /// collected during execution of this step.  Returns an array list of key value
        /// pairs to be dsiplayed as a column table spreadsheet, is case of
        /// miming selection: method used and exceptions, if it is not defaul action
        /// </summary>
        internal override ArrayList ReportKeyValueCollection
        {
            get
            {
                // list of acrual restrictoins
                string[] messages = {Message.ID_Yes, Message.ID_No, Message.ID_DataCleaning_ValidationSample,
                Message.ID_DataCleaning_NumberOfTrainingCases, Message.ID_DataCleaning_NumberOfTestingCases};

                // messages is indexed by position: 1 is "No", 2 is the sampling label, and 3 and 4
                // are the case counts.
                ArrayList list = new ArrayList();
                if (Step.ValidationSampling != null)
                {
                    // add the validation sampling method
                    list.Add(new ObjectWithKey(messages[2], (Step.ValidationSampling.SamplingMethod ==
                        ValidationSamplingMethod.NotDefined ? Message.ID_DataCleaning_SamlingMethod_NotDefined :
                        (Step.ValidationSampling.SamplingMethod == ValidationSamplingMethod.PercentageOfCases ?
                        Message.ID_DataCleaning_SamlingMethod_PercentageOfCases :
                        Message.ID_DataCleaning_SamlingMethod_SpreadsheetVariable)
                        )));
                    // add specification details for spreadsheet variable sample
                    // to the kye value list
                    if (Step.ValidationSampling.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable)
                        AddSpreadsheetVariableSamplingDetailsToReport(ref list);
                    else if (Step.ValidationSampling.SamplingMethod == ValidationSamplingMethod.PercentageOfCases)
                        AddPercentageSamplingDetailsToReport(ref list);

                    if (Step.ValidationSampling.SamplingMethod != ValidationSamplingMethod.NotDefined)
                    {
                        // The counts are the ones stored by the last split.
                        list.Add(new ObjectWithKey(messages[3], ProjectProperties.DataDefinitionModel.DataFile.NumberOfCasesInTrainingData.ToString()));
                        list.Add(new ObjectWithKey(messages[4], ProjectProperties.DataDefinitionModel.DataFile.NumberOfCasesInTestingData.ToString()));
                    }
              }
               
              // display default settings, when no options used
              else
                    list.Add(new ObjectWithKey(messages[2], messages[1]));            
            
                return list;
            }
        }

        /// <summary>
        /// obtain the number of columns in the report spreadsheet
        /// </summary>
        internal override int NumberofColumnsForReport
        {
            get
            {
                return base.NumberofColumnsForReport;
            }
            
        }
        /// <summary>
        /// allows the derived step classes to provide a unique ID that is 
        /// combined with the step name to ideniffy the  Excel report spreadhseet
        /// </summary>
        internal override string ReportItemID
        {
            get { return Message.ID_DataCleaning_ReportID; }
        }
        #endregion
    }
}
