/*
 * Drives the first step of a data-mining recipe. It brings a user's data file into the project,
 * keeps a hidden working copy in the project's working directory, and records transformation,
 * variable, label, sampling and cleaning choices in the model object held at the project's first
 * node. Most actions reach the working copy through CurrentDataSpreadsheetForThisStep, which
 * builds it on demand from the data file, and they release each COM object they obtain. Clearing
 * runs as a cascade from transformation to variable selection, label selection, subsampling and
 * later steps, with m_FlagClearStepApplied deciding which level rebuilds the working copy.
 * RunAndValidate applies the stored definition, checks the data, writes basic statistics to the
 * result workbook and rolls the step back on failure. Spreadsheets taken from a workbook depend on
 * m_Workbook, so ReleaseWorkbook is called once such a spreadsheet is no longer needed.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using Enums = AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;
using DMRModel = AlreRen.DataMinerRecipe.Model;
using DMRCore = AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Engine {
    /// <summary>
    /// Keeps the class out of COM type export. Instances act as the engine object the project
    /// registers for the data definition node, which is how DataDefinitionEngine finds them through
    /// Node.
    /// </summary>
    [ComVisible(false)]
    public class DataDefinition : StepBase {
    
        /// <summary>
        /// Set to true while one clear method calls the next one in the cascade, so the inner call
        /// skips rebuilding the working copy and leaves that to the outermost caller. Each clear
        /// method saves the previous value and restores it.
        /// </summary>
        bool                    m_FlagClearStepApplied=false;
        /// <summary>
        /// True only while RunAndValidate runs. During that time CurrentDataSpreadsheetForThisStep
        /// returns the data file with original access instead of the working copy.
        /// </summary>
        bool                    m_RunAndValidateBeingExecuted=false;
        /// <summary>
        /// Captured in RunAndValidate from the open spreadsheet's selection condition. The report
        /// reads it to say whether a selection condition applied.
        /// </summary>
        bool                    m_bSpreadsheetSelectionConditions=false;
        /// <summary>
        /// Holds the workbook opened by OpenData when the data lives in a workbook item. The
        /// spreadsheet handed back belongs to this workbook, so the workbook is kept until
        /// ReleaseWorkbook runs.
        /// </summary>
        internal STATISTICA.Workbook m_Workbook = null;

        #region Constructor
        /// <summary>
        /// Passes all three references straight to StepBase. No state of this class is set up here;
        /// the model object is reached later through DataDefObj.
        /// </summary>
        public DataDefinition(ref ProjectProperties projprop, 
                              ref NodeTag           node, 
                              ref object            parentnodetag) : base(ref projprop, ref node, ref parentnodetag) {
          
        }
        #endregion
        /// <summary>
        /// Called after each use of a spreadsheet that OpenData may have taken from a workbook, and
        /// before OpenData opens another one, so at most one workbook is held at a time.
        /// </summary>
        internal void ReleaseWorkbook() {
            CommonFunctions.ReleaseComObject(ref m_Workbook);
        }
        #region DataFile
        /// <summary>
        /// This function will open the data file selected by the user from the open file dialog.
        /// If the data file is already opened then this will send that spreadsheet to the model.
        /// By default this will always do a grid copy of the selected file and the working file
        /// will be a copy of the user selected fine. This will prevent access of the selected
        /// file.
        /// </summary>
        public virtual bool OpenFileDialog(object oData, bool bOpenFileForAlreadyOpenProject) {
            bool bDataFileSelected=false;
            bool bDataOpened=false;
            // Only the interactive path asks InitializeDataFile to close an already open
            // spreadsheet for the file; the other two paths pass false.
            bool bForceSpreadsheetCloseInOpenDataFile=false;
            object oWhichType =null;
            
            // Accepts three kinds of source. Null shows the data source dialog. A string is opened
            // as a path here and closed again below. Any other object is taken as an already open
            // data source that stays with the caller.
            if (oData==null) {
                // If user selection from file open dialog
                bDataFileSelected = STATISTICAFunctionsAddIn.SelectDataSourceDlg(ref oWhichType, false);
                // Cancelling the dialog returns false before anything in the model changes.
                if (!bDataFileSelected) return bDataFileSelected;
                bForceSpreadsheetCloseInOpenDataFile=true;
            } else {
                // Creating data spreadsheet with original task
                if (oData.GetType() == typeof(System.String)) {
                    bDataOpened=true;
                    // Only a string argument sets bDataOpened, so only data opened by this method
                    // is closed at the end.
                    oWhichType= ProjectProperties.OpenDataSource(oData.ToString(), false);
                } else
                    oWhichType = oData;
                
                if (oWhichType!=null) bDataFileSelected=true;
            } 
            // Covers the dialog path, where the dialog can report success yet leave oWhichType
            // null.
            if (oWhichType==null) bDataFileSelected=false;
            
            if (bDataFileSelected) {
                try {
                    // Hands the chosen source to the model's data file object. Any exception is
                    // shown as a resource message followed by the exception text, and the method
                    // then returns false.
                    DataDefObj.DataFile.InitializeDataFile(ProjectProperties, 
                                                           oWhichType, 
                                                           bOpenFileForAlreadyOpenProject, 
                                                           bForceSpreadsheetCloseInOpenDataFile);
                    bDataFileSelected=true;
                } catch (Exception ex) {
                    Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_STAApplication_DataFileNotSTATISTICASpreadsheet + "\n" + ex.Message, ProjectProperties);
                    bDataFileSelected=false;
                }
            }

            // Closes without saving and releases the spreadsheet this method opened from a path,
            // whether or not initialization succeeded.
            if (bDataOpened && oWhichType!=null) {
                ((STATISTICA._Spreadsheet)oWhichType).Close(false, null);
                CommonFunctions.ReleaseComObject(ref oWhichType);
            }
            oWhichType=null;

            return bDataFileSelected;

        }

        /// <summary>
        /// Opens a spreadsheet by one of three routes: an in-place database when the type says so
        /// and no workbook item is named, an item of a workbook when sWorkbookData names one, or a
        /// plain spreadsheet file otherwise. Any exception clears the model's original data file,
        /// releases the workbook and yields null.
        /// </summary>
        internal STATISTICA.Spreadsheet OpenData(string sFilename, bool bVisible, Enums.InputDataType eDataType, string sWorkbookData) {
            try {
                // A workbook item name takes precedence over the in-place database type, so
                // in-place data inside a workbook goes through the workbook route.
                if (eDataType==Enums.InputDataType.InPlaceDB && sWorkbookData==null) {
                    return (STATISTICA.Spreadsheet) ProjectProperties.Application.InPlaceDBDocs.Open(sFilename, bVisible);
                } else {
                    if (sWorkbookData!=null) {
                        // Drops any workbook kept from an earlier call before a new one replaces
                        // m_Workbook.
                        ReleaseWorkbook();
                        m_Workbook = (STATISTICA.Workbook)ProjectProperties.Application.Workbooks.Open(sFilename, false);
                        if (m_Workbook!=null) {
                            // The item is looked up by name, using the value of DataInWorkbook.
                            STATISTICA.WorkbookItem item = m_Workbook[sWorkbookData];
                            if (item==null) {
                                string msg=View.Message.ID_STATISTICA_DataPreparation_WorkbookItemNotFound;
                                // The message template carries the placeholders x1 and x2, which
                                // are filled with the item name and the file name in that order.
                                msg = msg.Replace("x1", sWorkbookData);
                                msg = msg.Replace("x2", sFilename);
                                Resource.MessageBoxOK(msg, ProjectProperties);
                            }
                            return (STATISTICA.Spreadsheet)item.Object;
                        }
                    } else return (STATISTICA.Spreadsheet) ProjectProperties.Application.Spreadsheets.Open(sFilename, bVisible);
                }
            } catch {
                // Clearing OriginalDataFile here leaves the model without a usable source after a
                // failed open.
                DataDefObj.DataFile.OriginalDataFile=null;
                ReleaseWorkbook();
                return null;
            }
            // Reached when the workbook route was taken but the workbook came back null.
            return null;
        }

        /// <summary>
        /// Picks its collection the same way as OpenData but opens read-only. It has no workbook
        /// route and no exception handling, so errors reach the caller.
        /// </summary>
        internal STATISTICA.Spreadsheet OpenDataReadOnly(string sFilename, bool bVisible, bool bInPlace) {
            if (bInPlace) return (STATISTICA.Spreadsheet)ProjectProperties.Application.InPlaceDBDocs.OpenReadOnly(sFilename, bVisible);
            else return (STATISTICA.Spreadsheet)ProjectProperties.Application.Spreadsheets.OpenReadOnly(sFilename, bVisible);
        }

        /// <summary>
        /// Loads a new data file into the project. It warns and clears dependent steps when they
        /// exist, initializes the model through OpenFileDialog, opens the file with original access
        /// and writes the working copy. Returns false if the user refuses, nothing is selected or
        /// the file cannot be opened.
        /// </summary>
        public virtual bool OpenDataFile(object sDataFileName) {
            // Check if subsequent steps already completed, if yes then ask for deletion of future steps
            if (CheckIfSubsequentStepsToOpenDataFileCompleted()) {
                string [] sMessage = {View.ApplicationResource.ID_STATISTICA_STAApplication_Message_DoYouWishToDeleteSubsequentSteps, View.ApplicationResource.ID_STATISTICA};
                if (Resource.MessageBoxOK(sMessage[0], MessageBoxButtons.YesNo, ProjectProperties)== DialogResult.No) return false;
                // ClearStep runs the whole clear cascade before the new file replaces the old one.
                ClearStep();
            }
            // Open the file
            if (OpenFileDialog(sDataFileName, false)) {
                // Makes sure no workbook from an earlier open is still held before OpenData runs.
                ReleaseWorkbook();
                // Opens the file through the path with original access rather than the working
                // copy, because the working copy is what gets rebuilt next.
                STATISTICA.Spreadsheet spr = OpenData(ProjectProperties.DataFileNameWithOriginalAccess, false, DataDefObj.DataFile.InputDataTypeForProject, DataDefObj.DataFile.DataInWorkbook);
                if (spr==null) {
                    ReleaseWorkbook();
                    return false;
                }

                // Writes the full-variable copy into the working directory. The source spreadsheet
                // stays open and is released on the next lines.
                CreateDataSpreadsheet(ref spr);

                CommonFunctions.ReleaseComObject(ref spr);
                ReleaseWorkbook();

                // Add the new node
                DataDefObj.MarkNew();
                return true;
            } else {
                CommonFunctions.ReleaseComObject(ref sDataFileName);
                return false;
            }
        }

        /// <summary>
        /// Copies tempfilename over the project's original working file inside the working
        /// directory.
        /// </summary>
        void MakeCopiesOfFile(string tempfilename) {
            string pathTemp=ProjectProperties.PathToWorkingDirectory + "\\";
            string [] listOfFiles = { ProjectProperties.OriginalWorkingFile };
            CommonFunctions.MakeCopiesOfFile(tempfilename, listOfFiles, ProjectProperties.PathToWorkingDirectory);
        }
        #endregion

        /// <summary>
        /// This function will check if subsequent steps are already completed or not
        /// </summary>
        /// <returns>True if data file step has completed properly else false</returns>
        
        public virtual bool CheckIfSubsequentStepsToOpenDataFileCompleted() {
            // If the dataTransformationFunction is set then check if the variable selection is done or not
            if ((DataDefObj.DataTransformationFunction != null && DataDefObj.DataTransformationFunction.Length > 0)
                || CheckIfSubsequentStepsToDataTransformationIsCompleted()) return true;

            // Reached when no transformation text is stored and no variable is selected. Each
            // check in this chain also consults the next later step, so work found at a later step
            // counts for earlier ones too.
            return false;
        }



        /// <summary>
        /// This function will check if subsequent steps are already completed or not
        /// </summary>
        /// <returns> true if subsequent steps are performed else false</returns>

        public virtual bool CheckIfSubsequentStepsToDataTransformationIsCompleted() {
            // Counts as work after transformation as soon as at least one variable is selected.
            if (VariableSelectionValid()) return true;
            return false;
        }

        /// <summary>
        /// This function will check if subsequent steps are already completed or not
        /// </summary>
        /// <returns>true if subsequent steps are performed else false</returns>
        public virtual bool CheckIfSubsequentStepsToVariableSelectionCompleted() {
            // Selected label variables or a validated data definition both count as work after
            // variable selection.
            if ((DataDefObj.LabelVariables != null && DataDefObj.LabelVariables.Count > 0)
                || DataDefObj.IsValidated) return true;
            return false;
        }
        /// <summary>
        /// This function will check if subsequent steps are already completed or not
        /// </summary>
        /// <returns> true if subsequent steps are performed else false</returns>
        public virtual bool CheckIfSubsequentStepsToLabelSelectionCompleted() {
            // Only validation counts as work after label selection.
            return DataDefObj.IsValidated;
        }
        /// <summary>
        /// Runs the cascade with the flag set so that none of the nested clears rebuilds the
        /// working copy. It then restores the flag and lets StepBase clear its own state.
        /// </summary>
        public override void ClearStep() {
            bool bLastState = m_FlagClearStepApplied;
            m_FlagClearStepApplied=true;
            ClearDataTransfomation(true);
            m_FlagClearStepApplied = bLastState;
            base.ClearStep();
        }

        /// <summary>
        /// Rebuilds the working copy from the data file at its original location and reports
        /// failure through sError, which it leaves untouched on success. For Excel files already
        /// open in the application, the open document is reused instead of opening the file a
        /// second time.
        /// </summary>
        void DataFileForThisStep(ref string sError) {
            // View data file in background (do not show to user)
            ProjectProperties.DataFileAccess.MakeCurrentDataSpreadsheetInVisible();
            STATISTICA.Spreadsheet spr=null;
            // DataFileFromOriginalLocation(false) gates the whole rebuild. If it fails, sError
            // receives the original-location error and nothing is written.
            if (ProjectProperties!=null && ProjectProperties.DataFileWithoutSet!=null && ProjectProperties.DataFileWithoutSet.DataFileFromOriginalLocation(false)) {
                string sSelectedDataFile=ProjectProperties.DataFileAccess.OriginalDataFile;
                bool bFileOpened=false;
                // The extension comparison is exact and case-sensitive, so only extensions that
                // match the resource text take the open-document search.
                if (sSelectedDataFile!=null && Path.GetExtension(sSelectedDataFile)!=null && Path.GetExtension(sSelectedDataFile)==View.ApplicationResource.ID_STATISTICA_Excel_Extension) {
                    STATISTICA.DocumentHost doc=null;
                    object objName=null;
                    // Document hosts are indexed from 1 to Count.
                    for (int i=1; i<=ProjectProperties.Application.DocumentHosts.Count; i++) {
                        doc = (STATISTICA.DocumentHost)ProjectProperties.Application.DocumentHosts[i];
                        if (doc!=null) {
                            objName=doc.Pathname;
                            // Paths are compared after trimming, ignoring case in the current
                            // culture.
                            if (objName!=null && ((string)objName).Trim().Equals(sSelectedDataFile.Trim(), StringComparison.CurrentCultureIgnoreCase)) {
                                // The matching host's data set is taken as the spreadsheet to
                                // copy, and the search stops at the first match.
                                spr = (STATISTICA.Spreadsheet)doc.get_DataSet(-1, -1, -1, -1, -1, -1, Type.Missing, Type.Missing, Type.Missing);
                                bFileOpened=true;
                                break;
                            }
                        }
                        // After each non-matching host the reference is dropped and a full garbage
                        // collection runs, waiting for finalizers, so the wrapper for that host is
                        // freed before the next index is read.
                        doc=null;
                        GC.Collect(); 
                        GC.WaitForPendingFinalizers();
                    }
                }
                // Reached when the file was not found open or is not an Excel file. It is then
                // opened by path through OpenData, which may also take a workbook item.
                if (!bFileOpened) spr = OpenData(sSelectedDataFile, false, DataDefObj.DataFile.InputDataTypeForProject,DataDefObj.DataFile.DataInWorkbook);
                if (spr==null) {
                    // A failed open clears the model's original data file.
                    DataDefObj.DataFile.OriginalDataFile=null;
                    sError=View.ApplicationResource.ID_STATISTICA_DMR_DataFileOpenProblemFromOriginalLoacation; return;
                }
            } else {
                sError=View.ApplicationResource.ID_STATISTICA_DMR_DataFileOpenProblemFromOriginalLoacation; return;
            }
            // Create copy of selected file in the working directory to show the hidden variables
            CreateDataSpreadsheet(ref spr);
            
            // Once the working copy is written, the source spreadsheet is released and any
            // workbook kept by OpenData is let go.
            CommonFunctions.ReleaseComObject(ref spr);
            ReleaseWorkbook();
        }



        /// <summary>
        /// Rebuilds the working copy and reapplies the stored transformation text to it. When no
        /// transformation is stored, nothing happens and the existing working copy stays as it is.
        /// </summary>
        void DataFileAfterTransformation(ref string sError) {
            DMRModel.DataDefinition dt = DataDefObj;
            
            if (dt.DataTransformationFunction != null &&
                dt.DataTransformationFunction.Length > 0) {
                
                // Create copy of selected file in the working directory to show the hidden variables
                DataFileForThisStep(ref sError);
                // Stops before any transformation is applied if the rebuild failed. Otherwise the
                // working copy is opened hidden by path and transformed in place.
                if (sError != null) return;
                
                // Apply data definition and model fitting steps on the current data spreadsheet
                object spreadsheet = ProjectProperties.Application.Spreadsheets.Open(CurrentDataSpreadsheetForThisStep,false);
                
                // Apply data transformation functions, variable selection and sub sampling steps
                CommonFunctions.ApplyTransformations(ref spreadsheet, dt.DataTransformationFunction);

                // The spreadsheet opened for transforming is released without an explicit close.
                CommonFunctions.ReleaseComObject(ref spreadsheet);
            }
        }

        /// <summary>
        /// Clears everything from variable selection downward first. When clearmodelvalues is true
        /// it then empties the stored transformation text. The working copy is rebuilt from the
        /// untransformed data only when no outer clear is running.
        /// </summary>
        public virtual void ClearDataTransfomation(bool clearmodelvalues) {
            bool bLastState = m_FlagClearStepApplied;
            DMRModel.DataDefinition dt = DataDefObj;
            m_FlagClearStepApplied = true;
            ClearVariableSelection(true);
            m_FlagClearStepApplied = bLastState;
            if (dt != null) {
                // With false the transformation text is kept.
                if (clearmodelvalues) dt.DataTransformationFunction = "";
                if (!m_FlagClearStepApplied) {
                    string sError=null;
                    // Uses the plain data file, because the transformation level is the one being
                    // cleared.
                    DataFileForThisStep(ref sError);
                }
                m_FlagClearStepApplied = true;
            }
            m_FlagClearStepApplied = bLastState;
        }

        /// <summary>
        /// Clears labels and later work first. When clearmodelvalues is true it then drops the
        /// target variable nodes and empties the variable list. The working copy is rebuilt with
        /// the transformation applied only when called outside the cascade.
        /// </summary>
        public virtual void ClearVariableSelection(bool clearmodelvalues) {
            bool bLastState = m_FlagClearStepApplied;
            DMRModel.DataDefinition dt = DataDefObj;
            m_FlagClearStepApplied = true;
            ClearLabelSelection(true);
            m_FlagClearStepApplied = bLastState;
            if (dt != null) {
                if (clearmodelvalues) {
                    if (dt.Variables != null) {
                        // Target variable nodes are removed before the list they depend on is
                        // emptied.
                        RemoveTargetVariables();
                        dt.Variables.Clear();
                    }
                }
                if (!m_FlagClearStepApplied) {
                    string sError=null;
                    DataFileAfterTransformation(ref sError);
                }
                m_FlagClearStepApplied = true;
            }
            m_FlagClearStepApplied = bLastState;
        }


        /// <summary>
        /// Clears the subsample and later steps first, then empties the label list when
        /// clearmodelvalues is true. A rebuild happens only outside the cascade.
        /// </summary>
        public virtual void ClearLabelSelection(bool clearmodelvalues) {
            bool bLastState = m_FlagClearStepApplied;
            m_FlagClearStepApplied = true;
            ClearSubsample(true);
            m_FlagClearStepApplied = bLastState;
            
            DMRModel.DataDefinition dt = DataDefObj;
            if (dt != null) {
                if (clearmodelvalues) {
                    // A null label list is left null rather than created.
                    if (dt.LabelVariables != null) dt.LabelVariables.Clear();
                }
                if (!m_FlagClearStepApplied) {
                    string sError=null;
                    DataFileAfterTransformation(ref sError);
                }
            }
        }



        /// <summary>
        /// Clears later steps, removes the data file item from the result workbook and resets the
        /// subsample choice. When the data definition had been validated, it also deletes the
        /// current data file and recreates the working data under a recomputed name. The node turns
        /// yellow at the end.
        /// </summary>
        public virtual void ClearSubsample(bool clearmodelvalues) {
            bool bLastState = m_FlagClearStepApplied;
            DMRModel.DataDefinition dt = DataDefObj;
            // Read before ClearFutureSteps runs, so the cleanup below follows the state the step
            // had on entry.
            bool isDataSetValidated=dt.IsValidated;
            m_FlagClearStepApplied = true;
            ClearFutureSteps();

            m_FlagClearStepApplied = bLastState;
            string sError=null;
            if (dt != null) {
                //
                // Delete data file in the results workbook
                //
                dt.DataFile.RemoveDataFileFromResultWorkbook();

                // Resetting sets the subsample flag to whether the file counts as large, so a
                // large file keeps subsampling switched on.
                if (clearmodelvalues) dt.DataFile.IsSubSampleUsed = dt.DataFile.DataFileLarge;
                if (!m_FlagClearStepApplied) {
                    DataFileAfterTransformation(ref sError);
                }
                m_FlagClearStepApplied = true;
            }

            // The validated data file is removed only when the step was validated and the rebuild
            // above reported no error.
            if (isDataSetValidated && sError==null) {
                if (System.IO.File.Exists(dt.DataFile.CurrentDataFile)) {
                    dt.DataFile.MakeCurrentDataSpreadsheetInVisible();
                    System.IO.File.Delete(dt.DataFile.CurrentDataFile);
                }
                
                dt.DataFile.OriginalWorkingFile=null; // This is done so that file is created again with correct extension
                
                // The new name keeps the old one up to its last dot and adds the spreadsheet
                // extension for Excel input, or the original data file's extension otherwise. For
                // example, work.abc with original data sales.txt becomes work.txt.
                dt.DataFile.OriginalWorkingFile= dt.DataFile.OriginalWorkingFile.Substring(0, dt.DataFile.OriginalWorkingFile.LastIndexOf("."))+ 
                                                 (dt.DataFile.InputDataTypeForProject==Enums.InputDataType.Excel? View.ApplicationResource.ID_STATISTICA_Spreadsheet_Extension : Path.GetExtension(dt.DataFile.OriginalDataFile));
                
                // Without transformation text, only the plain working copy is needed.
                if (dt.DataTransformationFunction==null || dt.DataTransformationFunction.Length==0)
                    DataFileForThisStep(ref sError); // This will create the temporary file
                else
                    DataFileAfterTransformation(ref sError); // This will create the temporary file after
                // data transformation, variable selection, etc.
            }
            // Yellow is set whether or not a rebuild succeeded.
            Node.Color=Enums.NodeColor.Yellow;
            m_FlagClearStepApplied = bLastState;

        }

        /// <summary>
        /// Accepts a data file in three cases: the model's current data file exists, the file with
        /// original access exists, or the data file lives in the result workbook and has a name.
        /// Any other case, including a null model, returns false.
        /// </summary>
        public virtual bool DataFileSelectionValid() {
            DMRModel.DataDefinition dt = this.DataDefObj;
            if (dt != null) {
                // Bug id 123960
                // Earlier the file were either deleted after the project was accepted.
                // But now file is retained so, need to check if this has to checked
                // from data file or its present in ProjectProperties variable
                if ((dt.DataFileName != null && dt.DataFile.CurrentDataFile != null &&
                    System.IO.File.Exists(dt.DataFile.CurrentDataFile)) ||
                    (ProjectProperties.DataFileNameWithOriginalAccess != null
                    && System.IO.File.Exists(ProjectProperties.DataFileNameWithOriginalAccess))) return true;
                else if (dt.DataFile != null && dt.DataFile.IsDataFileInResultWorkbook) {
                    if (dt.DataFile.DataFileNameOnly!=null) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Valid means at least one variable is stored in the model.
        /// </summary>
        public virtual bool VariableSelectionValid() {
            DMRModel.DataDefinition dt = this.DataDefObj;
            if (dt != null && dt.Variables != null && dt.Variables.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Reports categorical variables that take fewer than two distinct values in the current
        /// data file, collecting their names one per line in list. For example, a variable whose
        /// every case is A is added and the method returns true.
        /// </summary>
        bool CategoricalVariableInvariant(ref string list) {
            string sFilename=DataDefObj.DataFile.CurrentDataFile;
            STATISTICA.Spreadsheet spr=(STATISTICA.Spreadsheet)ProjectProperties.Application.Spreadsheets.Open(sFilename, false);
            bool bReturn=false;
            list="";
            foreach (DictionaryEntry kp in DataDefObj.Variables) {
                ObjectWithKey ownedObject = (ObjectWithKey)kp.Value;
                if (((VariableData)ownedObject.Value).VariableType == DMRCore.Enums.TypeOfVariable.Categorical) {
                    Array aValues;
                    object oCaseNames=null;
                    // Unique values are looked up by the variable number found from its name.
                    spr.GetUniqueValues(spr.VariableNumber(((VariableDataKey)ownedObject.key).m_VariableName), true, out aValues, out oCaseNames);
                    if (aValues.Length<2) {
                        bReturn=true;
                        list=list + ((VariableDataKey)ownedObject.key).m_VariableName + "\n";
                    }
                }
            }
            // The current data file is closed and released before returning.
            spr.Close();
            CommonFunctions.ReleaseComObject(ref spr);
            return bReturn;
        }

        /// <summary>
        /// Applies the stored definition to the data file and checks the outcome, reporting
        /// problems through messageID. Internal error codes choose the rollback: 2 means no
        /// variables, 3 a label failure, 4 a missing file, 5 an exception and 9999 a failed open.
        /// Values returned by the model's own RunAndValidate are also used, and 0 or below means
        /// continue.
        /// </summary>
        public override void RunAndValidate(ref string messageID) {

            int nErrorCode=0;
            // From here until the checks end, CurrentDataSpreadsheetForThisStep returns the file
            // with original access, so no working copy is created during the run.
            m_RunAndValidateBeingExecuted=true;

            // Take the spreadsheet from the current project and then do data transformation and variable selection
            string sDataFileToUse=CurrentDataSpreadsheetForThisStep;

            // When that file is missing, the original data location is tried before failing with
            // code 4.
            if (!System.IO.File.Exists(sDataFileToUse)) { // Bug id 106809
                if (DataDefObj.DataFile!=null && DataDefObj.DataFile.DataFileFromOriginalLocation(true)) {
                    sDataFileToUse= DataDefObj.DataFile.OriginalDataFile;
                } else {
                    messageID=View.Message.ID_STATISTICA_DataFileNotSpecified;
                    nErrorCode=4;
                }
            }

            // View data file in background (do not show to user)
            DataDefObj.DataFile.MakeCurrentDataSpreadsheetInVisible();

            object spr = null;
            object _subset = null;

            // The progress bar is hidden before the file is opened and given a status text
            // afterwards, in both cases only while no error has occurred.
            if (nErrorCode <= 0 && ProjectProperties!=null && ProjectProperties.ProgressBar!=null)
                ProjectProperties.ProgressBar.Visible = false; // Bug id 120830
            if (nErrorCode <= 0)
            {
                // The spreadsheet may come from a workbook item. In that case m_Workbook stays
                // held until ReleaseWorkbook at the end.
                spr = OpenData(sDataFileToUse, false, DataDefObj.DataFile.InputDataTypeForProject, DataDefObj.DataFile.DataInWorkbook);
                if (spr == null)
                {
                    nErrorCode = 9999;
                    messageID = View.Message.ID_STATISTICA_DataPreparation_FileOpenFailed;
                }
            }
            if (nErrorCode <= 0 && ProjectProperties!=null && ProjectProperties.ProgressBar!=null)
                ProjectProperties.ProgressBar.ShowStatus(View.Message.ID_DataDefinition_ApplyingDataDefinitionStep);

            try {
                if (nErrorCode <= 0)
                {
                    if (DataDefObj.Variables == null || !(DataDefObj.Variables.Count > 0))
                    {
                        nErrorCode = 2;
                    }
                }
                // Variable numbers are refreshed by name before the model applies its definition,
                // so stored numbers match the layout of the file just opened.
                if (nErrorCode <= 0)
                    UpdateVariableNumber(ref spr);
                if (nErrorCode <= 0)
                {
                    // Save spreadsheet selection conditions
                    #region Handle selection conditions
                    STATISTICA.SelectionCondition ss = null;
                    STATISTICA.Spreadsheet _spr = null;
                    try
                    {
                        _spr = (STATISTICA.Spreadsheet)spr;
                        m_bSpreadsheetSelectionConditions = false;
                        // Reading the selection condition can throw, and any failure records it as
                        // disabled. The local references are then dropped and a collection is
                        // forced so the wrapper for the condition object is freed.
                        ss = _spr.SelectionCondition;
                        if (ss != null)
                            m_bSpreadsheetSelectionConditions = ss.Enabled;
                    }
                    catch
                    {
                        m_bSpreadsheetSelectionConditions = false;
                    }
                    finally
                    {
                        ss = null;
                        _spr = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    #endregion
                    // The model's data file object works on spr and may replace it. Its return
                    // value becomes the error code.
                    nErrorCode = DataDefObj.DataFile.RunAndValidate(ref messageID, ref spr);
                }

                // Labels are applied only when no error or message exists yet and at least one
                // label variable is stored. A duplicate case name gives code 3.
                if (nErrorCode <= 0 && messageID==null && (DataDefObj.LabelVariables != null && DataDefObj.LabelVariables.Count > 0)) {
                    messageID=ApplyCaseLabels(ref spr);
                    if (messageID!=null) nErrorCode=3;
                }

                if (nErrorCode<=0 && messageID==null) {
                    if (ProjectProperties!=null && ProjectProperties.ProgressBar!=null) ProjectProperties.ProgressBar.ShowStatus(View.Message.ID_DataDefinition_ValidatingData);
                    // A null spreadsheet at this point is reported as a sampling failure.
                    if (spr==null) messageID=View.Message.ID_STATISTICA_Error_SamplingFailed;
                    if (messageID==null) ValidateData(ref spr, ref messageID);

                    // Numbers are refreshed a second time, this time against the processed
                    // spreadsheet.
                    if (messageID == null && spr != null) UpdateVariableNumber(ref spr);
                }

                try {
                    // A protected spreadsheet that is not a database is replaced by a subset of
                    // all its data. The copy is saved over the same file name after
                    // CloseAllSTATISTICASpreadsheetsInDirectory is called with that name. Errors
                    // in this block are ignored.
                    if (spr!=null && !((STATISTICA.Spreadsheet)spr).IsDatabase && ((STATISTICA.Spreadsheet)spr).Protected) {
                        _subset = ((STATISTICA.Spreadsheet)spr).get_Subset("*", "", "", "", "");
                        string sFile=((STATISTICA.Spreadsheet)spr).FullName;
                        CommonFunctions.ReleaseComObject(ref spr);
                        STATISTICAFunctionsAddIn.CloseAllSTATISTICASpreadsheetsInDirectory(ProjectProperties, sFile);
                        spr=_subset;
                        ((STATISTICA.Spreadsheet)spr).SaveAs(sFile, true);
                        _subset=null;
                    }
                    // The spreadsheet is closed only on success. With an error code the reference
                    // is dropped without closing.
                    if (spr!=null && nErrorCode<=0) ((STATISTICA.Spreadsheet)spr).Close();
                    else spr=null;
                } catch {
                }
                CommonFunctions.ReleaseComObject(ref spr);

                // Update prepare result message
                if (nErrorCode <= 0 && messageID == null) {
                    try {
                        // Builds the statistics and report items first. A variable with zero
                        // variance then yields a message listing those variables. Exceptions from
                        // either part are ignored.
                        PrepareResult();
                        string variablelist=null;
                        if (DataDefObj.IsAnyVariableWithZeroVariance(ref variablelist)) messageID=View.Message.ID_STATISTICA_DATADEFINITION_ZeroVariance + "\n" + variablelist;
                    } catch {
                    }
                    try {
                        if (messageID==null) {
                            string list=null;
                            // Only reached when zero variance gave no message, so at most one of
                            // the two variance messages is reported.
                            if (CategoricalVariableInvariant(ref list)) messageID=View.Message.ID_STATISTICA_DATADEFINITION_InvariantVariables + "\n" + list;
                        }
                    } catch {
                    }
                }


                if (messageID == null) {
                    // A clean run clears the flag saying the data file was not loaded on opening,
                    // then saves the validated data file.
                    if (ProjectProperties!=null) ProjectProperties.SetDataFileNotLoadedWhileOpeningProjectFlag(false);
                    DataDefObj.DataFile.SaveDataFileAfterValidation();
                }  else {
                    // For any message other than a failed open, the original working file is
                    // deleted after closing spreadsheets in its folder, and its name is cleared.
                    if (nErrorCode!=9999) {
                        if (DataDefObj.DataFile.OriginalWorkingFile!=null && System.IO.File.Exists(DataDefObj.DataFile.OriginalWorkingFile)) {
                            STATISTICAFunctionsAddIn.CloseAllSTATISTICASpreadsheetsInDirectory(ProjectProperties, System.IO.Path.GetDirectoryName(DataDefObj.DataFile.OriginalWorkingFile));
                            System.IO.File.Delete(DataDefObj.DataFile.OriginalWorkingFile);
                        }
                        DataDefObj.DataFile.OriginalWorkingFile=null;
                    }
                }
            } catch (Exception ex) {
                // Any exception ends the checks, with its text as the message and code 5.
                messageID=ex.Message;
                nErrorCode=5;
            } finally {
                CommonFunctions.ReleaseComObject(ref spr);
            }
            m_RunAndValidateBeingExecuted=false;

            // Rollback runs when no variables remain selected or a message exists. The nested
            // clears run with the flag set so they do not rebuild. The working copy is then
            // rebuilt once afterwards, unless the open had failed.
            if (!CheckIfSubsequentStepsToDataTransformationIsCompleted() || messageID!=null) {
                object i=true;
                if (ProjectProperties!=null && ProjectProperties.ProgressBar!=null) ProjectProperties.ProgressBar.Stop(ref i);
                // Code 4 replaces the earlier not-specified message with one saying the file does
                // not exist.
                if (nErrorCode==4) messageID=View.Message.ID_DataDefinition_DataFileDoNotExists;

                bool flagClearStepApplied = m_FlagClearStepApplied;
                m_FlagClearStepApplied=true;
                switch (nErrorCode) {
                    // Code 1 keeps the transformation text but clears what depends on it. Code 2
                    // clears variable-level work and code 3 clears labels and later work. Other
                    // codes clear nothing here.
                    case 1:
                        ClearDataTransfomation(false);
                        messageID = View.Message.ID_DataDefinition_ApplyTransformationFailed;
                        break;
                    case 2:
                        ClearVariableSelection(false);
                        messageID = View.Message.ID_DataDefinition_NoVariablesSelected;
                        break;
                    case 3:
                        ClearLabelSelection(false);
                        break;
                }
                m_FlagClearStepApplied = false;

                string sError=null; // Try to create the data spreadsheet in the working directory
                // The rebuild's error is reported only when no other message is set.
                if (nErrorCode!=9999) DataFileForThisStep(ref sError);  
                if (messageID==null) messageID=sError;
                m_FlagClearStepApplied = flagClearStepApplied;
            }

            // StepBase's own validation runs only outside project loading.
            if (ProjectProperties.IsProjectLoading == false)
            {
                base.RunAndValidate(ref messageID);
            }
            // Releases any workbook that OpenData kept for the run.
            ReleaseWorkbook();
        }

        /// <summary>
        /// Looks up each selected variable in spr by name and writes the number found into both the
        /// dictionary key and the variable data. Later code that addresses variables by number then
        /// matches spr's layout. A null variable list does nothing.
        /// </summary>
        void UpdateVariableNumber(ref object spr) {
            if (ProjectProperties.DataDefinitionModel.Variables == null) return;

            ObjectWithKey owk = null;
            VariableData varData = null;
            VariableDataKey varDataKey = null;
            int varno = 0;

            // Update variable numbers with the list given by STATISTICA
            foreach (DictionaryEntry myEntry in ProjectProperties.DataDefinitionModel.Variables) {
                owk = (ObjectWithKey)myEntry.Value;
                if (owk != null) {
                    varData = (VariableData)owk.Value;
                    varDataKey = (VariableDataKey)owk.key;
                    if (varDataKey != null) {
                        varno = ((STATISTICA.Spreadsheet)spr).VariableNumber(varData.VariableName);
                        varDataKey.m_VariableNumber = varno;
                        if (varData != null) varData.VariableNumber = varno; // this is to handle
                        // new load from .pil file
                    }
                }
            }
        }

        #region PrepareResult
        /// <summary>
        /// This function will add the basic statistics and the transformation report to the results workbook
        /// </summary>
        private void PrepareResult() {
            // Statistics are computed over all cases. A summary spreadsheet is then built from
            // them and added to the result workbook under this node, with a name that carries the
            // current date and time.
            if (ProjectProperties!=null && ProjectProperties.ProgressBar!=null) ProjectProperties.ProgressBar.ShowStatus(View.Message.ID_DataDefinition_ComputeBasicStatistics);
            ComputeBasicStatistics(Enums.SampleIdentifier.All); // testing data is not used for the basic statistics
            DataTableBasicStatistics bs = new DataTableBasicStatistics(ProjectProperties, Enums.SampleIdentifier.All);
            object spreadsheetBasicStatisticsTable=null;
            bs.CreateBasicStatisticsSpreadsheet(ProjectProperties, ref spreadsheetBasicStatisticsTable);

            NodeTag node = Node;
            string sString = View.ApplicationResource.ID_STATISTICA_DataDefinition_SummarySpreadsheet;
            string sname = sString + " " + DateTime.Now.ToString();
            ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref spreadsheetBasicStatisticsTable, STATISTICA.WorkbookItemType.wbt_Spreadsheet, sString, ref node, sname, true);
            CommonFunctions.ReleaseComObject(ref spreadsheetBasicStatisticsTable); // Added to release after use

            object rlog=null;
            string filename = DataDefObj.DataTransformationFunction;
            // A transformation report log is added only when transformation text is stored.
            if (filename != null && filename.Length > 0) {
                string sStringLog = View.ApplicationResource.ID_STATISTICA_DataDefinition_TransformationFunctions;
                STATISTICAFunctionsAddIn.PrepareReport(ProjectProperties, ref rlog, ref filename);
                ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref rlog, STATISTICA.WorkbookItemType.wbt_Log, sStringLog, ref node, sStringLog + " " + DateTime.Now.ToString(), true);
            }

        }

        #endregion
        #region Overriden Functions

        public override void RunAndValidateAdvance(ref string messageID, System.Type advanceTabType) {
            // Adds nothing to StepBase's behaviour.
            base.RunAndValidateAdvance(ref messageID, advanceTabType);
        }

        #endregion

        #region Label selection

        /// <summary>
        /// Builds case names from the stored label variables and requires them to be unique.
        /// Duplicates return the message ID for unique labels; unique names save the spreadsheet
        /// and return null.
        /// </summary>
        public virtual string ApplyCaseLabels(ref object spr) {
            STATISTICA.Spreadsheet spreadsheet = (STATISTICA.Spreadsheet) spr;

            int[] varNameList = new int[DataDefObj.LabelVariables.Count];
            int varIndex = 0;
            foreach(object str in DataDefObj.LabelVariables) {
                // Names are resolved to numbers in spr's current layout, in the stored order.
                varNameList[varIndex] = spreadsheet.VariableNumber((string) str);
                varIndex++;
            }
            ApplyUserDefinedLabels(ref spreadsheet, ref varNameList, DataDefObj.LabelVariables.Count);

            bool bReturn = CheckForUniqueCaseNames(ref spreadsheet);

            if (!bReturn) return View.Message.ID_STATISTICA_SelectUniqueLabels;
            else spreadsheet.Save();
            return null;
        }
        #endregion

        #region Data Transformation

        /// <summary>
        /// This method will store the transformation function in the model and 
        /// will apply data transformations on the data file.
        /// </summary>

        public virtual void DefineApplyDataTransformation(string sValue) {
            // Make the current data spreadsheet in hidden state and make sure apply transformation
            // is done on this spreadsheet of the file   
            DataDefObj.DataFile.MakeCurrentDataSpreadsheetInVisible();

            // flag decides at the end whether the transformed temporary file replaces the working
            // copy and whether the text is stored.
            bool flag = true;
            string tempPath = ProjectProperties.PathToWorkingDirectory;
            // Transformations run on a temporary copy inside the working directory, so the working
            // copy stays unchanged until the result is accepted.
            string sFileName = tempPath + "\\" + "tepFleFrDaaTansfomaton.sta";
            STATISTICA._Spreadsheet spr;

            try {
                // Overwrites any earlier temporary file. Reading CurrentDataSpreadsheetForThisStep
                // may itself create the working copy, and a null reference anywhere in that chain
                // is shown as a missing data file.
                System.IO.File.Copy(CurrentDataSpreadsheetForThisStep, sFileName, true);
            } catch (Exception e) {
                if (e.GetType() == typeof(System.NullReferenceException)) Resource.MessageBoxOK(View.Message.ID_STATISTICA_DataFileNotSpecified, ProjectProperties);
                else Resource.MessageBoxOK(e.Message, ProjectProperties);
                return;
            }
            spr=null;
            try {
                // If the copy cannot be opened, the method returns before the model is touched.
                spr = (STATISTICA._Spreadsheet)ProjectProperties.Application.Spreadsheets.Open(sFileName, false);
            } catch  {
                CommonFunctions.ReleaseComObject(ref spr);
                return;
            }
            object obj1 = spr;
            object fx=null;
            // A supplied text replaces the stored one; with null, the stored text is used.
            if (sValue != null) DataDefObj.DataTransformationFunction = sValue;
            fx=DataDefObj.DataTransformationFunction;
            // Non-empty text is converted to the international format before it goes to the
            // transformation routine. It is converted back to the US format before being stored
            // below.
            if (DataDefObj.DataTransformationFunction != null && DataDefObj.DataTransformationFunction.Trim().Length > 0)
                STATISTICAFunctionsAddIn.PARSE_TEXT_TO_SPECFORMAT(ref fx, STATISTICAFunctionsAddIn.PARSE_TO_INTERNATIONAL);

            // The last argument is 1 when text was supplied and 0 otherwise. Only a result of 1
            // goes on to save.
            if (STATISTICAFunctionsAddIn.TransformationFunction(ref obj1, ref fx, sValue==null?0:1) == 1) { // Bug id 90153
                // If later steps exist, the user must agree to lose them. Agreeing saves the
                // project first and clears everything after transformation without rebuilding;
                // refusing leaves the working copy unchanged.
                if (CheckIfSubsequentStepsToDataTransformationIsCompleted()) {
                    if (Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_QuestionDeleteSubsequentSteps, MessageBoxButtons.YesNo, ProjectProperties) == DialogResult.No) flag=false;
                    else {
                        ProjectProperties.SaveProject(true, false, null);
                        bool flagClearStepApplied = m_FlagClearStepApplied;
                        m_FlagClearStepApplied=true;
                        ClearDataTransfomation(false);
                        m_FlagClearStepApplied=flagClearStepApplied;
                    }
                }
                if (flag) {
                    spr.Save();
                }
            } else {
                flag = false;
            }
            try {
                // Closing errors are ignored so the wrappers are still released.
                spr.Close();
            } catch {
            }
            CommonFunctions.ReleaseComObject(ref obj1);
            CommonFunctions.ReleaseComObject(ref spr);
            if (flag) {
                string[] listOfFiles = { CurrentDataSpreadsheetForThisStep };
                // The temporary file replaces the working copy. If that copy fails, the stored
                // text is not converted back and the user is told the file is in use.
                if (CommonFunctions.MakeCopiesOfFile(sFileName, listOfFiles, ProjectProperties.PathToWorkingDirectory)) {
                    STATISTICAFunctionsAddIn.PARSE_TEXT_TO_SPECFORMAT(ref fx, STATISTICAFunctionsAddIn.PARSE_TO_US);
                    DataDefObj.DataTransformationFunction=(string)fx;
                } else Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_ViewingFileInUse, MessageBoxButtons.OK, ProjectProperties);
            }

            // The temporary file is removed once the transformation attempt is over, whether it
            // succeeded or not.
            if (System.IO.File.Exists(sFileName)) System.IO.File.Delete(sFileName);
        }

        #endregion Data Transformation
        #region Select Variables
        /// <summary>
        /// This function will select the variables
        /// </summary>
        public virtual bool SelectVariables(string sValue) {
            // If labels or validation exist, the user must confirm. Agreeing saves the project and
            // clears the variable selection outside the cascade, which rebuilds the working copy
            // with transformations applied. The method stops there if the data file was not loaded
            // when the project opened.
            if (CheckIfSubsequentStepsToVariableSelectionCompleted()) {
                if (Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_QuestionDeleteSubsequentSteps, MessageBoxButtons.YesNo, ProjectProperties) == DialogResult.Yes) {         
                    ProjectProperties.SaveProject(true, false, null);
                    ClearVariableSelection(false);
                    if (ProjectProperties.IsDataFileNotLoadedWhileOpeningProject) return false;
                }
                else return false; 
            } else if (DataDefObj.Variables != null && DataDefObj.Variables.Count > 0) {
                // With no later steps but an earlier selection, the working copy is rebuilt from
                // the transformed data before choosing again.
                string sError=null;
                DataFileAfterTransformation(ref sError); // Create work file after data transformation
                if (sError != null) {
                    Resource.MessageBoxOK(sError, ProjectProperties);
                    return false;
                }
            }
            if (DataDefObj.Variables != null) {
                // Target variable nodes of the old selection are removed before the new selection.
                RemoveTargetVariables();
            }
            
            // Returns true even when the selection itself stored nothing.
            SelectVariableDataDefinitionStep(sValue);
            return true;
        }

        /// <summary>
        /// Adds the first nvars[0] variables of VarList to the model with the given type and role.
        /// Each number is turned into a name with formatting removed and back into a number, so the
        /// stored number is the spreadsheet's own.
        /// </summary>
        protected void AddVariablesToList(ref STATISTICA.Spreadsheet spreadsheet, ref int[] VarList, ref int[] nvars, ref string textVariables, DMRCore.Enums.TypeOfVariable type, DMRCore.Enums.RoleOfVariable role) {

            string variableName;
            int n = 0;
            for (int i = 0; i < nvars[0]; i++) {
                variableName = spreadsheet.StripFormatting(spreadsheet[VarList[i]]);
                n = spreadsheet.VariableNumber(variableName);
                DataDefObj.AddVariable(new VariableData(variableName, n, role, type));
            }
        }

        /// <summary>
        /// This function will select the variable
        /// </summary>

        internal virtual void SelectVariableDataDefinitionStep(string vSelected) {
            // Stops silently when neither the data file nor the file with original access exists.
            // An exception while checking is shown to the user.
            try {
                if (System.IO.File.Exists(this.ProjectProperties.DataFileName) == false &&
                    System.IO.File.Exists(this.ProjectProperties.DataFileNameWithOriginalAccess) == false) return;
            } catch (Exception ex) {
                Resource.MessageBoxOK(ex.Message, ProjectProperties);
                return;
            }

            DataDefObj.DataFile.MakeCurrentDataSpreadsheetInVisible();
            // Open the data file
            STATISTICA.Spreadsheet spreadsheet = null;
            // Opens the working copy for editing; it is closed at the end.
            if (!DataFileForStep(ref spreadsheet)) return;

            int numberOfAllVariables = spreadsheet.NumberOfVariables;

            int NContinuousVariables = 0;
            int NDependentVariables = 0;
            int NLabelVariables = 0;
            int NCategoricalVariables = 0;
            int NValidationSampleVariables = 0;

            int VarListContinuousVariables = numberOfAllVariables;
            int VarListDependentVariables = numberOfAllVariables;
            int VarListCategoricalVariables = numberOfAllVariables;
            int VarListValidationSampleVariables = numberOfAllVariables;
            int VarListLabelVariables = 1;

            int[] listOfVarListContinuousVariables = new int[VarListContinuousVariables];
            int[] listOfVarListDependentVariables = new int[VarListDependentVariables];
            int[] listOfVarListCategoricalVariables = new int[VarListCategoricalVariables];
            int[] listOfVarListLabelVariables = new int[VarListValidationSampleVariables];
            int[] listOfVarListValidationSampleVariables = new int[VarListLabelVariables];
            // Counts are one-element arrays so the called routines can write the number of chosen
            // variables into element 0.
            int[] nContinuousVariables=new int[1];
            int[] nDependentVariables = new int[1];
            int[] nCategoricalVariables = new int[1];
            int[] nLabelVariables = new int[1];
            int[] nValidationSampleVariables = new int[1];

            bool bStatus = true;
            // A supplied string has five parts separated by |, in this order: continuous targets,
            // categorical targets, continuous predictors, categorical predictors and validation
            // sample, for example a|b|c|d|e. Any other number of parts sets bStatus false, which
            // clears the selection and adds nothing.
            if (vSelected != null) {
                string[] varString = vSelected.Split('|');
                if (varString == null) return;
                object o = spreadsheet;
                if (varString.Length != 5) bStatus = false;
                else {
                    STATISTICAFunctionsAddIn.TableVariantToArray(ref o, varString[0], listOfVarListContinuousVariables, nContinuousVariables);
                    STATISTICAFunctionsAddIn.TableVariantToArray(ref o, varString[1], listOfVarListDependentVariables, nDependentVariables);
                    STATISTICAFunctionsAddIn.TableVariantToArray(ref o, varString[2], listOfVarListCategoricalVariables, nCategoricalVariables);
                    STATISTICAFunctionsAddIn.TableVariantToArray(ref o, varString[3], listOfVarListLabelVariables, nLabelVariables);
                    STATISTICAFunctionsAddIn.TableVariantToArray(ref o, varString[4], listOfVarListValidationSampleVariables, nValidationSampleVariables);
                }
            } else {
                // Without a string, the lists are prefilled from names stored in the model and the
                // five-list dialog is shown. The arrays are used by position, not by their names,
                // so the third array carries continuous predictors and the fourth categorical
                // predictors.
                string[] sVariables=DataDefObj.ContinuousDependentVariablesName;
                STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref sVariables, ref listOfVarListContinuousVariables, ref spreadsheet, ref nContinuousVariables);
                sVariables=DataDefObj.CategoricalDependentVariablesName;
                STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref sVariables, ref listOfVarListDependentVariables, ref spreadsheet, ref nDependentVariables);
                sVariables=DataDefObj.ContinuousVariablesName;
                STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref sVariables, ref listOfVarListCategoricalVariables, ref spreadsheet, ref nCategoricalVariables);
                sVariables=DataDefObj.CategoricalVariablesName;
                STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref sVariables, ref listOfVarListLabelVariables, ref spreadsheet, ref nLabelVariables);
                sVariables=DataDefObj.ValidationSampleVariableName;
                STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref sVariables, ref listOfVarListValidationSampleVariables, ref spreadsheet, ref nValidationSampleVariables);
                
                string[] strTextString = { View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_Title, 
                                         View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_TargetVariableContinuous, 
                                         View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_TargetVariableCategorical, 
                                         View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_ContinuousPredictors,
                                         View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_CategoricalPredictors,
                                         View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelection_ValidationSample};
                object o = spreadsheet;
                int selectVariableBehaviour = STATISTICAFunctionsAddIn.SelectVariable5(ref o, strTextString[0],
                                                                                       NContinuousVariables, VarListContinuousVariables, listOfVarListContinuousVariables, nContinuousVariables, strTextString[1],
                                                                                       NDependentVariables, VarListDependentVariables, listOfVarListDependentVariables, nDependentVariables, strTextString[2],
                                                                                       NLabelVariables, VarListCategoricalVariables, listOfVarListCategoricalVariables, nCategoricalVariables, strTextString[3],
                                                                                       NCategoricalVariables, VarListValidationSampleVariables, listOfVarListLabelVariables, nLabelVariables, strTextString[4],
                                                                                       NValidationSampleVariables, VarListLabelVariables, listOfVarListValidationSampleVariables, nValidationSampleVariables, strTextString[5], ProjectProperties, View.Message.ID_STATISTICA_DataDefinition_VariableSelectionFailed);
                // Dialog results 1 and -1 keep the chosen lists; any other result clears the
                // selection.
                if (selectVariableBehaviour == 1 || selectVariableBehaviour == -1)
                    bStatus = true;
                else
                    bStatus = false;
                o = null;
            }

            // The old selection and its target nodes are removed whatever the outcome above,
            // including a cancelled dialog.
            if (DataDefObj.Variables != null) {
                RemoveTargetVariables();
                DataDefObj.Variables.Clear();
            }
            if (bStatus) {
                VariablesSelected(ref spreadsheet,
                                  ref listOfVarListContinuousVariables, nContinuousVariables,
                                  ref listOfVarListDependentVariables, nDependentVariables,
                                  ref listOfVarListCategoricalVariables, nCategoricalVariables,
                                  ref listOfVarListLabelVariables, nLabelVariables,
                                  ref listOfVarListValidationSampleVariables, nValidationSampleVariables);
            }
            // Closes the working copy, passing the project data file name as the second argument.
            spreadsheet.Close(false, ProjectProperties.DataFileName);
            CommonFunctions.ReleaseComObject(ref spreadsheet);
        }

        /// <summary>
        /// Stores the five lists in a fixed order: continuous targets, categorical targets,
        /// continuous predictors, categorical predictors, then the validation sample variable typed
        /// as categorical. Returns true.
        /// </summary>
        internal bool VariablesSelected(ref STATISTICA.Spreadsheet spreadsheet,
                                        ref int[] VarList1, int[] nvars1,
                                        ref int[] VarList2, int[] nvars2,
                                        ref int[] VarList3, int[] nvars3,
                                        ref int[] VarList4, int[] nvars4,
                                        ref int[] VarList5, int[] nvars5) {
            string textVariables = "";
            AddVariablesToList(ref spreadsheet, ref VarList1, ref nvars1, ref textVariables, DMRCore.Enums.TypeOfVariable.Continuous, DMRCore.Enums.RoleOfVariable.Output); //Target Variable
            AddVariablesToList(ref spreadsheet, ref VarList2, ref nvars2, ref textVariables, DMRCore.Enums.TypeOfVariable.Categorical, DMRCore.Enums.RoleOfVariable.Output); //Target Variable 
            AddVariablesToList(ref spreadsheet, ref VarList3, ref nvars3, ref textVariables, DMRCore.Enums.TypeOfVariable.Continuous, DMRCore.Enums.RoleOfVariable.Input); //Predictor Variable 
            AddVariablesToList(ref spreadsheet, ref VarList4, ref nvars4, ref textVariables, DMRCore.Enums.TypeOfVariable.Categorical, DMRCore.Enums.RoleOfVariable.Input); //Predictor Variable
            AddVariablesToList(ref spreadsheet, ref VarList5, ref nvars5, ref textVariables, DMRCore.Enums.TypeOfVariable.Categorical, DMRCore.Enums.RoleOfVariable.ValidationSample); //Validation Sample Variable
            if (textVariables.Length>0) {
                Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_DataCleaning_TextVariableSelected + "\n" + textVariables, MessageBoxButtons.OK, ProjectProperties); // Bug id 102476
            }
            if (nvars4[0]>0) ConvertCategoricalPredictorsToContinuousPredictors(ref spreadsheet);
            return true;
        }

        void ConvertCategoricalPredictorsToContinuousPredictors(ref STATISTICA.Spreadsheet spreadsheet) {
        }
        #endregion
        #region Select Label Variables
        /// <summary>
        /// This function will select the label variables of the data file
        /// </summary>
        public virtual void SelectLabelVariables(string sValue) {
            
            // Hides the visible data spreadsheet before labels are chosen.
            DataDefObj.DataFile.MakeCurrentDataSpreadsheetInVisible();
            // Check if subsequent steps already completed, if yes then ask for deletion of future steps
            if (CheckIfSubsequentStepsToLabelSelectionCompleted()) {
                // With a validated definition the user must agree to clear labels and later work.
                // Otherwise any existing labels are cleared at once. Either clear runs outside the
                // cascade and rebuilds the working copy from transformed data.
                if (Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_QuestionDeleteSubsequentSteps, MessageBoxButtons.YesNo, ProjectProperties) == DialogResult.Yes) {
                    ProjectProperties.SaveProject(true, false, null);
                    ClearLabelSelection(false);
                    if (ProjectProperties.IsDataFileNotLoadedWhileOpeningProject) return;
                }
                else return;
            }
            else if (DataDefObj != null && DataDefObj.LabelVariables != null && DataDefObj.LabelVariables.Count > 0) ClearLabelSelection(false);
            
            // Open the data file
            STATISTICA.Spreadsheet spreadsheet = null;
            // Opens the working copy; at the end it is released but not closed.
            if (!DataFileForStep(ref spreadsheet)) return;
        
            int       []  ListOfVariables=null;
            int         []  lVarNo = new int[1];

            int nNoOfVars = spreadsheet.NumberOfVariables;
            int lUpperR = 0;

            // The number list has room for three label variables.
            int VL = 3;
            ListOfVariables = new int[VL];
            int test = 0;
            object o=spreadsheet;

            if (sValue==null) {
                // On the interactive path, existing label names are turned into numbers to
                // preselect them in the dialog.
                CommonFunctions.VariableNumberList(ref spreadsheet, DataDefObj.LabelVariables, ref ListOfVariables, ref lVarNo[0]);
                string [] sText={View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelectionDialogTitle, View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelectionDialogTextLabelForVariable};
                test = STATISTICAFunctionsAddIn.SelectVariable1(ref o, sText[0], lUpperR, VL, ListOfVariables, lVarNo, sText[1], ProjectProperties);
            } else {
                // On the scripted path, sValue is parsed into numbers, and successful parsing
                // counts as result 1.
                bool bStat=STATISTICAFunctionsAddIn.TableVariantToArray(ref o, sValue, ListOfVariables, lVarNo);
                if (bStat) test=1;
            }
            o=null;
            // Since && binds tighter than ||, this accepts result 1, or result -1 only when labels
            // are already stored. With -1 the inner test leaves those labels in place, so only
            // result 1 replaces them.
            if (   test == 1 
			    || test == -1 
                    && DataDefObj.LabelVariables!=null 
                    && DataDefObj.LabelVariables.Count>0) {                // Bug id 98063
                if (lVarNo[0] >= lUpperR) {                             // Bug id 97930
                    if (test != -1) {   // Bug id 97469
                        if (DataDefObj.LabelVariables == null) DataDefObj.LabelVariables = new ArrayList();
                        else DataDefObj.LabelVariables.Clear();
                        string curVarName;
                        int j = 0;
                        // Stored labels are names with formatting removed, in the order the
                        // numbers were returned.
                        for (; j < lVarNo[0]; j++) {
                            curVarName = spreadsheet.StripFormatting(spreadsheet[ListOfVariables[j]]);
                            DataDefObj.LabelVariables.Add(curVarName);
                        }
                    }
                }
            }
            CommonFunctions.ReleaseComObject(ref spreadsheet);
        }

        /// <summary>
        /// Names each case j, from 1 to NumberOfCases, with the text of the label variables joined
        /// by spaces and trimmed; a case whose texts are all blank gets its number. For example,
        /// texts Smith and John give Smith John, while blank texts on case 7 give 7. Only the first
        /// nvars entries are read.
        /// </summary>
        private void ApplyUserDefinedLabels(ref STATISTICA.Spreadsheet spreadsheet, ref int[] arrayofVarNo, int nvars) {
            if (nvars <= 0) return;
            int iCaseNo = spreadsheet.NumberOfCases;
            if (arrayofVarNo != null && arrayofVarNo.Length != 0) {
                string sName;
                for (int j = 1; j <= iCaseNo; j++) {
                    sName = "";
                    for (int k = 0; k < nvars; k++)
                        sName += spreadsheet.get_Text(j, arrayofVarNo[k]) + " ";
                    sName = sName.Trim();
                    if (sName == null || sName.Length == 0) sName = j.ToString();
                    spreadsheet.set_CaseName(j, sName);
                }
                // Saves once after all cases are named.
                spreadsheet.Save();
            }
        }

        /// <summary>
        /// Resolves label names to numbers against the given spreadsheet and passes them, with
        /// their count, to the array overload.
        /// </summary>
        private void ApplyUserDefinedLabels(ref STATISTICA.Spreadsheet spreadsheet, ArrayList labelVars) {
            if (labelVars != null && labelVars.Count > 0) {
                int[] arrayofVarNo = new int[labelVars.Count];
                for (int i = 0; i < labelVars.Count; i++)
                    arrayofVarNo[i] = spreadsheet.VariableNumber(labelVars[i].ToString());
                ApplyUserDefinedLabels(ref spreadsheet, ref arrayofVarNo, labelVars.Count);
            }
        }

        /// <summary>
        /// Returns false at the first case name already seen, so A, B, A stops at case 3. A
        /// spreadsheet without cases counts as unique.
        /// </summary>
        private bool CheckForUniqueCaseNames(ref STATISTICA.Spreadsheet spreadsheet) {
            bool bResult = true;
            int caseNo = spreadsheet.NumberOfCases;
            DerivedDictionary sNameList = new DerivedDictionary();
            string sName;
            for (int j = 1; j <= caseNo; j++) {
                sName = spreadsheet.get_CaseName(j);
                if(sNameList != null && !sNameList.ContainsKey(sName))
                    sNameList.Add(sName,sName);
                else{
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
        #endregion

        #region Subset

        /// <summary>
        /// This function will let the user define the subsample options for the selected sampling method
        /// </summary>
        public void DefineSampling(Enums.SamplingMethod method) {
            // Only the three named methods open a dialog; any other value does nothing.
            if (method==Enums.SamplingMethod.Systematic) DefineSystematicSampling();
            else if (method==Enums.SamplingMethod.Stratified) DefineStratifiedSampling();
            else if (method==Enums.SamplingMethod.SimpleRandom) DefineSimpleRandomSampling();

        }
        protected virtual void DefineStratifiedSampling() { // Stratified sampling
            AlreRen.DataMinerRecipe.View.StratifiedSamplingDialog dlg = new AlreRen.DataMinerRecipe.View.StratifiedSamplingDialog(this.ProjectProperties, Node);
            // Confirming only marks the subsample as used; no settings are read back from this
            // dialog here.
            if (dlg.ShowDialog() == DialogResult.OK) {
                DataDefObj.DataFile.IsSubSampleUsed=true;
            }
            dlg.Dispose();
        }
        protected virtual void DefineSystematicSampling() { // Systematic sampling
            AlreRen.DataMinerRecipe.View.SystematicRandomSampling dlg = new AlreRen.DataMinerRecipe.View.SystematicRandomSampling(this.ProjectProperties);
            if (dlg.ShowDialog() == DialogResult.OK) {
                DataDefObj.DataFile.IsSubSampleUsed=true;
                // A changed k on a validated definition needs the user's consent, which clears
                // later steps and deletes the validated data file. Declining keeps the old k, but
                // the subsample stays marked as used.
                if (DataDefObj.IsValidated && dlg.KValue!=DataDefObj.DataFile.Sampling.SystematicSamplingSettings.KValue) {
                    if (DataDefinitionEngine!=null && !DataDefinitionEngine.DoUserWishToContinue()) {dlg.Dispose(); return;}
                    DataDefinitionEngine.ClearFutureStepsWithValidatedDataFileDeletion();
                }
                DataDefObj.DataFile.Sampling.SystematicSamplingSettings.KValue=dlg.KValue;
            }
            dlg.Dispose();
        }
        protected virtual void DefineSimpleRandomSampling() {
            AlreRen.DataMinerRecipe.View.SimpleRandomSampling dlg = new AlreRen.DataMinerRecipe.View.SimpleRandomSampling(this.ProjectProperties);
            if (dlg.ShowDialog() == DialogResult.OK) {
                DataDefObj.DataFile.IsSubSampleUsed=true;
                // Uses the same consent rule as systematic sampling, with a change detected by
                // Equals on the settings object. Accepted settings are copied into the existing
                // settings object.
                if (DataDefObj.IsValidated && !dlg.Sample.Equals(DataDefObj.DataFile.Sampling.SimpleRandomSamplingSettings)) { // Bug id 122408
                    if (DataDefinitionEngine!=null && !DataDefinitionEngine.DoUserWishToContinue()) {dlg.Dispose(); return;}
                    DataDefinitionEngine.ClearFutureStepsWithValidatedDataFileDeletion();
                }
                AlreRen.DataMinerRecipe.Model.SimpleRandomSampling simpleSampling =  dlg.Sample;
                DataDefObj.DataFile.Sampling.SimpleRandomSamplingSettings.Copy(ref simpleSampling);
            }
            dlg.Dispose();
        }

        #endregion Subset
        #region Remove Target Variables

        /// <summary>
        /// Finds the target variable node. For each of its children, it removes the grandchildren
        /// after clearing their result workbook items, then removes the child itself. The child
        /// list is then cut, and the steps tree on this step's first tab page is told to drop the
        /// children.
        /// </summary>
        public virtual void RemoveTargetVariables() {
            NodeTag nt = new NodeTag();
            nt.ID = Enums.StepID.TargetVariable;
            NodeTag nodeTag = null;
            this.ProjectProperties.FindNode(ref nt, ref nodeTag);
            View.StepTabBase sBase;
            if (nodeTag != null) {
                nt = nodeTag.FirstChild;
                for (; nt != null; nt = nt.NextSibling) {
                    NodeTag nt1 = nt.FirstChild;
                    for (; nt1 != null; nt1 = nt1.NextSibling) {
                        StepBase targetVar = (StepBase)this.ProjectProperties.get_StepEngine(nt1);
                        if (targetVar != null)  targetVar.ClearWorkBookResults();
                        this.ProjectProperties.RemoveNode(ref nt1);
                    }
                    this.ProjectProperties.RemoveNode(ref nt);
                    // Each removed child is also deleted from the result workbook by its node.
                    this.ProjectProperties.Project.ResultWorkbook.DeleteItem(nt, 0, null);
                }
                nodeTag.FirstChild = null;
            }
            // Tab pages are registered per node; the first entry for this step's node provides the
            // steps tree to update.
            sBase = (View.StepTabBase)((System.Array)ProjectProperties.TabPagesDefined.GetAtKey(Node)).GetValue(0);
            if (sBase != null && nodeTag!=null && sBase.StepsView!=null) sBase.StepsView.StepsTree.RemoveChildOfTargetVariableNode(ref nodeTag);
        }
        #endregion
        #region Validate data

        /// <summary>
        /// Clears later steps and deletes the saved validated data file. For Excel input, the
        /// current data file path is remembered first and refilled from the unsaved file
        /// afterwards.
        /// </summary>
        internal void ClearFutureStepsWithValidatedDataFileDeletion() {
            string dataToBeCreated=null;
            if (this.ProjectProperties!=null && this.ProjectProperties.DataFileWithoutSet!=null && this.ProjectProperties.DataFileWithoutSet.InputDataTypeForProject==Enums.InputDataType.Excel) 
                dataToBeCreated=this.ProjectProperties.DataFileWithoutSet.CurrentDataFile;

            // Bug id 129460
            // Instead of deleting special purpose file, the workbook file is deleted
            if (this.ProjectProperties!=null && this.ProjectProperties.DataFileWithoutSet!=null 
                && !string.IsNullOrEmpty(this.ProjectProperties.DataFileWithoutSet.SavedFileAfterDataDefinitionValidation)
                && System.IO.File.Exists(this.ProjectProperties.DataFileWithoutSet.SavedFileAfterDataDefinitionValidation)) {
                // Spreadsheets open from that folder are closed first so that no open document
                // holds the file being deleted.
                STATISTICAFunctionsAddIn.CloseAllSTATISTICASpreadsheetsInDirectory(ProjectProperties, System.IO.Path.GetDirectoryName(ProjectProperties.DataFileWithoutSet.SavedFileAfterDataDefinitionValidation));
                System.IO.File.Delete(this.ProjectProperties.DataFileWithoutSet.SavedFileAfterDataDefinitionValidation);
            }

            ClearFutureSteps();

            if (dataToBeCreated!=null) {
                try {
                    // File.Copy without an overwrite argument fails when the target exists, and
                    // that exception, like any other here, is swallowed.
                    if (this.ProjectProperties.DataFileWithoutSet.UnsavedFile!=null && System.IO.File.Exists(this.ProjectProperties.DataFileWithoutSet.UnsavedFile)) 
                        System.IO.File.Copy(this.ProjectProperties.DataFileWithoutSet.UnsavedFile, dataToBeCreated);
                } catch {
                }
            }
        }

        /// <summary>
        /// After StepBase's clear, the data cleaning tab pages of the next node are cleared and
        /// that node turns red. The type test is exact, so subclasses of DataCleaning are not
        /// cleared here.
        /// </summary>
        internal override void ClearFutureSteps() {
            base.ClearFutureSteps();
            if (Node.NextSibling != null) {
                Array aSupportedTabArray = (Array)this.ProjectProperties.TabPagesDefined.GetAtKey(Node.NextSibling);
                for (int i = 0; i < aSupportedTabArray.Length; i++) {
                    View.StepTabBase supportedTab = (View.StepTabBase)aSupportedTabArray.GetValue(i);
                    if (supportedTab.GetType() == typeof(View.DataCleaning)) {
                        ((View.DataCleaning)supportedTab).ClearStep(true);
                    }
                }
                Node.NextSibling.Color = Enums.NodeColor.Red;
            }
        }


        #endregion Validate data

        #region Create Data Spreadsheet and Save the Statings Information
        /// <summary>
        /// Writes the working copy from the project data file, falling back to the original data
        /// file. If neither exists, it throws with the file-not-found text and the last name tried.
        /// Returns the working copy's path.
        /// </summary>
        string CreateDataSpreadsheet() {
            string sSpreadsheetName=this.ProjectProperties.DataFileName;
            if (sSpreadsheetName==null || !System.IO.File.Exists(sSpreadsheetName)) {
                sSpreadsheetName=this.ProjectProperties.DataFileWithoutSet.OriginalDataFile;
                if (sSpreadsheetName==null || !System.IO.File.Exists(sSpreadsheetName)) throw new Exception(AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_DMR_FileNotFound + "\n" + sSpreadsheetName);
            } 
            // May take the data from a workbook item; that workbook is released after the copy.
            STATISTICA.Spreadsheet spr=OpenData(sSpreadsheetName, false, DataDefObj.DataFile.InputDataTypeForProject, this.DataDefObj.DataFile.DataInWorkbook);
            sSpreadsheetName=CreateDataSpreadsheet(ref spr);
            CommonFunctions.ReleaseComObject(ref spr);
            ReleaseWorkbook();
            return sSpreadsheetName;
        }

        /// <summary>
        /// This function is used to create data spreadsheet in the project's temp directory 
        /// It just creates the file but does not close spreadsheet handles
        /// </summary>
        string CreateDataSpreadsheet(ref STATISTICA.Spreadsheet spr) {
            // Any existing working copy is deleted before the new one is written.
            if (System.IO.File.Exists(CurrentDataSpreadsheetNameOnly)) System.IO.File.Delete(CurrentDataSpreadsheetNameOnly);
        
            // Copies every variable and every case into the working file: the first argument runs
            // from 1 to the variable count, so a file with 12 variables gives "1-12".
            STATISTICA._Spreadsheet _subset=spr.get_Subset("1-"  + (spr.NumberOfVariables).ToString(), "", "", "", "");
            // Saved with overwrite under the working copy's name. The subset is released, but the
            // source spr is left to the caller.
            _subset.SaveAs(CurrentDataSpreadsheetNameOnly, true);
            CommonFunctions.ReleaseComObject(ref _subset);

            return CurrentDataSpreadsheetNameOnly;
        }

        #endregion Create Data Spreadsheet and Save the Statings Information

        #region Data cleaning
               
        #region Events Handler for Data Defintion Step - Data Cleaning

        /// <summary>
        /// Edits which variables define duplicate cases, defaulting an empty list to all stored
        /// variable names. On OK an unchanged definition is left alone. A changed one on a
        /// validated definition needs the user's consent, which clears later steps and deletes the
        /// validated data file, and is then copied into the existing definition object.
        /// </summary>
        public void DefineVariablesForDuplicateRecords() { // Duplicate cases defintion
            if (DataDefObj.DataFile.DuplicateCasesDefinition==null) DataDefObj.DataFile.DuplicateCasesDefinition=new DuplicateCases();
            bool definedValuesVaries = true;
            if (DataDefObj.DataFile.DuplicateCasesDefinition.ListOfVariables==null || DataDefObj.DataFile.DuplicateCasesDefinition.ListOfVariables.Count<=0)
                DataDefObj.DataFile.DuplicateCasesDefinition.ListOfVariables = DataDefObj.VariableNameStringList;
            AlreRen.DataMinerRecipe.View.DuplicateCases  duplicateCases = new AlreRen.DataMinerRecipe.View.DuplicateCases(ProjectProperties, DataDefObj.DataFile.DuplicateCasesDefinition);
            if (duplicateCases.ShowDialog() == DialogResult.OK) {
                if (DataDefObj.DataFile.DuplicateCasesDefinition.Equals(duplicateCases.DuplicateCasesDefinition)) definedValuesVaries = false;
                else if (DataDefObj.IsValidated) {
                    if (DoUserWishToContinue()) ClearFutureStepsWithValidatedDataFileDeletion(); else definedValuesVaries = false;
                }
                if (definedValuesVaries)  DataDefObj.DataFile.DuplicateCasesDefinition.Copy(duplicateCases.DuplicateCasesDefinition);
            }
            duplicateCases.Dispose();
        }

        /// <summary>
        /// Follows the same consent pattern as duplicates, but an accepted outlier setting replaces
        /// the model's object with the dialog's. The variable list defaults to all stored names
        /// when empty.
        /// </summary>
        internal void DefineOutlier(View.ApplicationView app) { // Outlier defintion
            if (DataDefObj.DataFile.Outliers.ListOfVariables==null || DataDefObj.DataFile.Outliers.ListOfVariables.Count<=0)
                DataDefObj.DataFile.Outliers.ListOfVariables = this.ProjectProperties.DataDefinitionModel.VariableNameStringList;
            View.OutlierRemoval outrem = new View.OutlierRemoval(this.ProjectProperties, DataDefObj.DataFile.Outliers);
            if (outrem.ShowDialog() == DialogResult.OK) {
                bool definedValuesVaries = true;
                if (outrem.UserDefinedValues.Equals(DataDefObj.DataFile.Outliers)) {
                    definedValuesVaries = false;
                } else if (DataDefObj.IsValidated) {
                    if (DoUserWishToContinue()) ClearFutureStepsWithValidatedDataFileDeletion(); else definedValuesVaries = false;
                }
                if (definedValuesVaries) DataDefObj.DataFile.Outliers = outrem.UserDefinedValues;
            }
            outrem.Dispose();
        }

        /// <summary>
        /// Follows the same pattern for missing data definitions, without a default variable list.
        /// Accepted values replace the model's object.
        /// </summary>
        internal void DefineMissingData(View.ApplicationView app) { // Missing data defintion
            View.MissingDataDefinition  missingData = new AlreRen.DataMinerRecipe.View.MissingDataDefinition(this.ProjectProperties, DataDefObj.DataFile.MissingData);
            if (missingData.ShowDialog() == DialogResult.OK) {
                bool definedValuesVaries = true;
                if (missingData.UserDefinedValues.Equals(DataDefObj.DataFile.MissingData)) {
                    definedValuesVaries = false;
                } else if (DataDefObj.IsValidated) {
                    if (DoUserWishToContinue()) ClearFutureStepsWithValidatedDataFileDeletion(); else definedValuesVaries = false;
                }
                if (definedValuesVaries) DataDefObj.DataFile.MissingData = missingData.UserDefinedValues;
            }
            missingData.Dispose();
        }

        /// <summary>
        /// Edits lower and upper limits per variable in a table whose columns are name, lower limit
        /// and upper limit. If the dialog cannot be built, the error is shown and the method
        /// returns.
        /// </summary>
        internal void DefineValidDataRange(View.ApplicationView app) { // Valid data range defintion
            View.MissingDataInvalidCaseDefinition vdd = null;
            try {
                vdd = new AlreRen.DataMinerRecipe.View.MissingDataInvalidCaseDefinition(this.ProjectProperties, DataDefObj.Variables);
            } catch(Exception ex) {
                if (vdd!=null) vdd.Dispose();
                Resource.MessageBoxOK(ex.Message, ProjectProperties);
                return;
            }
            if (vdd.ShowDialog() == DialogResult.OK) {
                DataTable dt = vdd.m_dataSet.Table;
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow dr = dt.Rows[i];
                    // Each row is matched to its variable by name and by the number held at the
                    // same index in the dialog's number list.
                    VariableData var = (VariableData)DataDefObj.Variables.GetAtKey(new VariableDataKey((string)dr[0], vdd.m_VariableNumberList[i]));
                    // Both limits pass through SetObjectToNaN and are then read as doubles.
                    dr[1] = CommonFunctions.SetObjectToNaN(dr[1]);
                    dr[2] = CommonFunctions.SetObjectToNaN(dr[2]);
                    // Only rows whose limits differ are stored. When the model step is validated,
                    // the user is asked for each changed row. Declining stops the loop, so earlier
                    // rows keep their new limits while this row and later ones keep the old ones.
                    if (!var.LowerSpecLimit.Equals((double)dr[1]) || !var.UpperSpecLimit.Equals((double)dr[2])) {
                        if (ModelStep.IsValidated) {
                            if (!DoUserWishToContinue()) {
                                break;
                            }
                            ClearFutureStepsWithValidatedDataFileDeletion();
                        }
                        var.LowerSpecLimit = (double)dr[1];
                        var.UpperSpecLimit = (double)dr[2];
                    }
                }
            }
            vdd.Dispose();
        }
        #endregion
        #region ComputeBasicStatistics

        /// <summary>
        /// Runs a basic statistics job on the current data file, or on the validation file for the
        /// validation sample, and stores the per-variable results. Returns at once if the file is
        /// missing.
        /// </summary>
        internal void ComputeBasicStatistics(Enums.SampleIdentifier Sample) {
            string sFileToOpen=DataDefObj.DataFile.CurrentDataFile;
            if (Sample==Enums.SampleIdentifier.Validation) sFileToOpen=this.ProjectProperties.ValidationDataFileNameDCStep;
            if (!System.IO.File.Exists(sFileToOpen)) return;

            object spr = ProjectProperties.Application.Spreadsheets.Open(sFileToOpen, false);
            // Ask the data miner to create the job
            DataMiner.BasicStatistics bs = new AlreRen.DataMinerRecipe.Engine.DataMiner.BasicStatistics(this.ProjectProperties);
            // Only variables of continuous type, in any role, are analysed.
            string s = bs.DefineDataMinerWorkspace(ref spr, "Basic statistics", 
                                                             DataDefObj.VariableNames(Enums.RoleOfVariable.Any, Enums.TypeOfVariable.Continuous), 
                                                             null, null, null, false, null, false);
            // The case count is taken before the job runs. All and Training both write the
            // training count.
            if (Sample==Enums.SampleIdentifier.All) DataDefObj.DataFile.NumberOfCasesInTrainingData=((STATISTICA.Spreadsheet)spr).NumberOfCases;
            else if (Sample==Enums.SampleIdentifier.Training) DataDefObj.DataFile.NumberOfCasesInTrainingData=((STATISTICA.Spreadsheet)spr).NumberOfCases;
            else if (Sample==Enums.SampleIdentifier.Validation) DataDefObj.DataFile.NumberOfCasesInTestingData=((STATISTICA.Spreadsheet)spr).NumberOfCases;

            CommonFunctions.ReleaseComObject(ref spr); // Added to release non static resources
            STATISTICA.Workbook wb=null;
            try {
                // Failures of the job are swallowed and leave no workbook.
                bs.ExecuteDataminerWorkspace(s, ref wb, true); // The data miner must be run synchronously since the later steps depend on this
            } catch {
                wb=null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Spreadsheets from the data file's folder are closed before the results are read.
            STATISTICAFunctionsAddIn.CloseAllSTATISTICASpreadsheetsInDirectory(ProjectProperties, System.IO.Path.GetDirectoryName(sFileToOpen));

            STATISTICA.Spreadsheet part=null;
            STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref wb, ref part, 0);

            // Without a result spreadsheet, no statistics are stored.
            if (part == null) return;

            CreateStatisticsForEachVariable(ref part, Sample);

            CommonFunctions.ReleaseComObject(ref part);
            CommonFunctions.ReleaseComObject(ref wb);
        }

        /// <summary>
        /// Each case of the result spreadsheet stands for one variable, found by its case name with
        /// formatting removed; names that match no stored variable are skipped. The summary object
        /// for the requested sample is created on first use and then filled.
        /// </summary>
        internal void CreateStatisticsForEachVariable(ref STATISTICA.Spreadsheet spr, Enums.SampleIdentifier ValidationSample) {
            if (spr == null) return;
            for (int j = 1; j <= spr.NumberOfCases; j++) {
                string varName = spr.StripFormatting(spr.get_CaseName(j));
                VariableData currentVar = null;
                DataDefObj.VariableDataFor(varName, ref currentVar);
                if (currentVar != null) {
                    StatisticalSummary currentStatSummary=null;
                    if (ValidationSample==Enums.SampleIdentifier.Validation) {
                        if (currentVar.SummaryStatisticsValidationCases == null) currentVar.SummaryStatisticsValidationCases = new StatisticalSummary();
                        currentStatSummary = currentVar.SummaryStatisticsValidationCases;
                    } else if (ValidationSample==Enums.SampleIdentifier.All) {
                        if (currentVar.SummaryStatisticsAllCases == null) currentVar.SummaryStatisticsAllCases = new StatisticalSummary();
                        currentStatSummary = currentVar.SummaryStatisticsAllCases;
                    } else if (ValidationSample==Enums.SampleIdentifier.Training) {
                        if (currentVar.SummaryStatisticsTrainingCases == null) currentVar.SummaryStatisticsTrainingCases = new StatisticalSummary();
                        currentStatSummary = currentVar.SummaryStatisticsTrainingCases;
                    } 

                    AssignValues(ref currentStatSummary, ref spr, j);
                }
            }
        }

        /// <summary>
        /// Reads fixed columns of the result row: mean from 2, standard deviation from 11, minimum
        /// from 8 and maximum from 9. Skewness and kurtosis from 15 and 16 are read only when the
        /// spreadsheet has at least 16 variables; otherwise they keep their earlier values.
        /// </summary>
        private void AssignValues(ref StatisticalSummary ss, ref STATISTICA.Spreadsheet spr, int caseno) {
            ss.Mean = spr.get_Value(caseno, 2);
            ss.StdDev = spr.get_Value(caseno, 11);
            ss.Minimum = spr.get_Value(caseno, 8);
            ss.Maximum = spr.get_Value(caseno, 9);
            if (spr.NumberOfVariables >= 16) {
                ss.Skewness = spr.get_Value(caseno, 15);
                ss.Kurtosis = spr.get_Value(caseno, 16);
            }
        }
        #endregion ComputeBasicStatistics
        #region DEF - Advance

        /// <summary>
        /// Opens the working copy read-only for the advanced options. If it is missing or fails to
        /// open, the project supplies a read-only data file instead. Returns false with a message
        /// when neither works.
        /// </summary>
        internal bool DefineDataForAdvancedTabOptions(ref STATISTICA.Spreadsheet spr) {
            string sWhichFile = null;

            try {
                // View data file in background (do not show to user)
                sWhichFile=CurrentDataSpreadsheetForThisStep;
            } catch (Exception ex) {
                if (ex.GetType() == typeof(System.NullReferenceException)) Resource.MessageBoxOK(View.Message.ID_STATISTICA_DataFileNotSpecified, ProjectProperties);
                else Resource.MessageBoxOK(ex.Message, ProjectProperties);
                return false;
            }
            if (sWhichFile!=null && System.IO.File.Exists(sWhichFile)) {
                try {
                    spr = (STATISTICA.Spreadsheet) ProjectProperties.Application.Spreadsheets.OpenReadOnly(sWhichFile, false);
                } catch {
                    spr=null;
                }
            }
            if (spr==null) {
                try {
                    ProjectProperties.DataFileReadOnlyToSetOptionsOrDefaults(ref spr);
                } catch {
                    spr=null;
                }
                if (spr==null) {
                    Resource.MessageBoxOK(View.Message.ID_STATISTICA_DataFileNotSpecified, ProjectProperties);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Opens the working copy for editing; sError holds the file path, not an error. A null
        /// reference while resolving the path shows the missing-file message, while an open failure
        /// returns false silently.
        /// </summary>
        bool DataFileForStep(ref STATISTICA.Spreadsheet spreadsheet) {
            string sError=null;

            try {
                // View data file in background (do not show to user)
                sError=CurrentDataSpreadsheetForThisStep;
            } catch(Exception ex) {
                if (ex.GetType() == typeof(System.NullReferenceException)) Resource.MessageBoxOK(View.Message.ID_STATISTICA_DataFileNotSpecified, ProjectProperties);
                else Resource.MessageBoxOK(ex.Message, ProjectProperties);
                return false;
            }
            try {
                spreadsheet = (STATISTICA.Spreadsheet) ProjectProperties.Application.Spreadsheets.Open(sError, false);
            } catch {
                CommonFunctions.ReleaseComObject(ref spreadsheet);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the variable bundles of the original working file with those of spreadsheet,
        /// and does the same for the data file item in the result workbook when one exists. The
        /// original working file is saved; the result workbook item is not saved here.
        /// </summary>
        private void SaveBundles(ref STATISTICA.Spreadsheet spreadsheet) {
            ProjectProperties d = (ProjectProperties)ProjectProperties;

            STATISTICA.VarBundles vb = spreadsheet.VarBundle;
            STATISTICA.Spreadsheet oldSheet = (STATISTICA.Spreadsheet)this.ProjectProperties.Application.Spreadsheets.Open(d.OriginalWorkingFile, false);

            STATISTICA.Spreadsheet newSheet = null;
            STATISTICA.WorkbookItem wbItem = null;
            string idname =  View.ApplicationResource.ID_STATISTICA_DataDefinition_DataFileIDValue;
            NodeTag myTag = Node;
            if (d.Project.ResultWorkbook.CheckIfItemExists(ref myTag, ref wbItem, STATISTICA.WorkbookItemType.wbt_Spreadsheet, idname)) {
                newSheet = (STATISTICA.Spreadsheet)wbItem.Object;
            }
            STATISTICA.VarBundles vb1 = oldSheet.VarBundle;
            STATISTICA.VarBundles vb2 = null;
            if (newSheet != null) {
                vb2 = newSheet.VarBundle;
                RemoveAllBundles(ref vb2);
            }
            RemoveAllBundles(ref vb1);
            // Bundles are numbered from 1, and each is copied by name and variable list.
            for (int i = 1; i <= vb.Count; i++) {
                string item1 = vb.get_ItemName(i);
                string item2 = vb.get_ItemVars(i);
                vb1.Add(item1, item2);
                if (vb2 != null) vb2.Add(item1, item2);
            }
            oldSheet.Save();
            CommonFunctions.ReleaseComObject(ref vb);
            CommonFunctions.ReleaseComObject(ref vb1);
            CommonFunctions.ReleaseComObject(ref vb2);
            CommonFunctions.ReleaseComObject(ref oldSheet);

        }

        

        /// <summary>
        /// Removes the first bundle repeatedly until none remain.
        /// </summary>
        private void RemoveAllBundles(ref STATISTICA.VarBundles vbundle) {
            if (vbundle != null && vbundle.Count > 0) {
                while (vbundle.Count > 0) {
                    vbundle.Remove(1);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Adds one yes/no row per advanced option to the report, labelled with the text of the
        /// matching check box on the advanced tab. Each row is followed by that option's details.
        /// </summary>
        private void AddAdvanceTabSettingsToReport(ref ArrayList list) {
            string [] strYesNo={View.Message.ID_Yes, View.Message.ID_No};
            System.ComponentModel.ComponentResourceManager resourceComponent=new System.ComponentModel.ComponentResourceManager(typeof(View.DataDefinitionAdvance1));

            // Sample data
            string sRowHeading=resourceComponent.GetObject("checkBoxUseSampleData.Text").ToString();
            list.Add(new ObjectWithKey(sRowHeading, DataDefObj.DataFile.IsSubSampleUsed?strYesNo[0]:strYesNo[1]));
            AddSubSampleOptions(ref list);
            // Figure 1: Remove duplicate records
            sRowHeading=resourceComponent.GetObject("checkBoxRemoveDuplicateRecords.Text").ToString();
            list.Add(new ObjectWithKey(sRowHeading, DataDefObj.DataFile.RemoveDuplicateCases?strYesNo[0]:strYesNo[1]));
            AddDuplicateRecordOptions(ref list);
            // Figure 2: Valid data range
            sRowHeading=resourceComponent.GetObject("checkBoxValidDataRange.Text").ToString();
            list.Add(new ObjectWithKey(sRowHeading, DataDefObj.DataFile.ApplyValidRange?strYesNo[0]:strYesNo[1]));
            AddValidRangeOptions(ref list);
            // Figure 3: Remove outlier
            sRowHeading=resourceComponent.GetObject("checkBoxRemoveOutlier.Text").ToString();
            list.Add(new ObjectWithKey(sRowHeading, DataDefObj.DataFile.RemoveOutlier?strYesNo[0]:strYesNo[1]));
            AddRemoveOutlierOptions(ref list);
            // Figure 4: Missing data definition
            sRowHeading=resourceComponent.GetObject("checkBoxMissingDataDefinition.Text").ToString();
            list.Add(new ObjectWithKey(sRowHeading, DataDefObj.DataFile.ApplyMissingData?strYesNo[0]:strYesNo[1]));
            AddMissingDataOptions(ref list);
        }

        private void AddSubSampleOptions(ref ArrayList list) {

            // Details appear only when subsampling is on.
            if (!DataDefObj.DataFile.IsSubSampleUsed) return;
                    
            // The method name falls back to systematic for any method other than simple random or
            // stratified.
            string [] str={View.Message.ID_DataDefinition_SubSamplingOptions, View.Message.ID_DataDefinition_SamplingMethod, 
                          DataDefObj.DataFile.Sampling.SamplingMethod==Enums.SamplingMethod.SimpleRandom?View.Message.ID_DataDefinition_SamplingMethodType_SimpleRandom:
                          DataDefObj.DataFile.Sampling.SamplingMethod==Enums.SamplingMethod.Stratified?View.Message.ID_DataDefinition_SamplingMethodType_Stratified:
                          View.Message.ID_DataDefinition_SamplingMethodType_Systematic};
            list.Add(new ObjectWithKey(str[1], str[2]));

            SpreadsheetRow row=new SpreadsheetRow(str[0], " ", typeof(HeaderRow));
            switch(DataDefObj.DataFile.Sampling.SamplingMethod) {
                case Enums.SamplingMethod.SimpleRandom:
                    AddSimpleRandomSamplingOptions(ref list);
                    break;
                case Enums.SamplingMethod.Stratified:
                    AddStratifiedSamplingOptions(ref list);
                    break;
                case Enums.SamplingMethod.Systematic:
                    AddSystematicSamplingOptions(ref list);
                    break;
            }
        }

        /// <summary>
        /// Reports either the percentage or the number of cases, depending on which one the
        /// settings use.
        /// </summary>
        private void AddSimpleRandomSamplingOptions(ref ArrayList list) {
            // Simple random options
            System.ComponentModel.ComponentResourceManager resourceComponent=new System.ComponentModel.ComponentResourceManager(typeof(View.SimpleRandomSampling));
            string row;
            object val;

            if (DataDefObj.DataFile.Sampling.SimpleRandomSamplingSettings.IsPercentage) {
                row=resourceComponent.GetObject("radioButtonPercentageOfCases.Text").ToString();
                val=DataDefObj.DataFile.Sampling.SimpleRandomSamplingSettings.Percentage.ToString();
            } else {
                row=resourceComponent.GetObject("radioButtonNumberOfCases.Text").ToString();
                val=DataDefObj.DataFile.Sampling.SimpleRandomSamplingSettings.Cases.ToString();
            }
            list.Add(new SpreadsheetRow(row, val, typeof(TableRow)));
        }

        /// <summary>
        /// Reports the strata variable, then either the equal-numbers options or one row per
        /// stratum with its requested number of cases.
        /// </summary>
        private void AddStratifiedSamplingOptions(ref ArrayList list) {
            System.ComponentModel.ComponentResourceManager resourceComponent=new System.ComponentModel.ComponentResourceManager(typeof(View.StratifiedSamplingDialog));
            string row=resourceComponent.GetObject("buttonStrataVariables.Text").ToString();
            list.Add(new SpreadsheetRow(row, DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.StrataVariable, typeof(TableRow)));
            
            string [] str={View.Message.ID_Yes, View.Message.ID_No};
            if (DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases) { // Bug id 97469
                row=resourceComponent.GetObject("groupBoxEqualNumberOfCases.Text").ToString();
                list.Add(new SpreadsheetRow(row, str[0], typeof(TableRow)));

                row=resourceComponent.GetObject("checkBoxMaxNumFromSmallStratum.Text").ToString();
                list.Add(new SpreadsheetRow(row, DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.SelectMaxFromSmallestStratum?str[0]:str[1], typeof(TableRow)));

                // The number of cases is listed only when the maximum from the smallest stratum is
                // not used.
                if (!DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.SelectMaxFromSmallestStratum) {
                    row=resourceComponent.GetObject("labelNumberOfCases.Text").ToString();
                    list.Add(new SpreadsheetRow(row, DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.NumberOfCases.ToString(), typeof(TableRow)));
                }
            } else {
                row=resourceComponent.GetObject("buttonXPSpecNumOfCases.Text").ToString();
                list.Add(new SpreadsheetRow(row, str[0], typeof(TableRow)));
                string [] headr={View.Message.ID_STATISTICA_StratifiedSampling_ColumnName_StratificationGroups, View.Message.ID_STATISTICA_StratifiedSampling_ColumnName_ApproximateNumberOfCases};
                list.Add(new SpreadsheetRow(headr[0], headr[1], typeof(HeaderRow)));

                // Per-stratum counts are a space-separated string matched to groups by position.
                // For example, 10 20 with groups A, B and C gives A 10, B 20 and a blank for C.
                string [] sEachNums=DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.NumberOfCasesForEachStrata.Split(' ');
                int i=0;
                foreach (string s in DataDefObj.DataFile.Sampling.StratifiedSamplingSettings.StrataGroups) {
                    list.Add(new SpreadsheetRow(s, sEachNums.Length>i?sEachNums[i]:" ", typeof(TableRow)));
                    i++;
                }
            }
        }

        /// <summary>
        /// Reports the systematic sampling k.
        /// </summary>
        private void AddSystematicSamplingOptions(ref ArrayList list) {
            System.ComponentModel.ComponentResourceManager resourceComponent=new System.ComponentModel.ComponentResourceManager(typeof(View.SystematicRandomSampling));
            string row=resourceComponent.GetObject("labelKValue.Text").ToString();
            
            list.Add(new SpreadsheetRow(row, DataDefObj.DataFile.Sampling.SystematicSamplingSettings.KValue.ToString(), typeof(TableRow)));
        }
        private void AddDuplicateRecordOptions(ref ArrayList list) {
            if (!DataDefObj.DataFile.RemoveDuplicateCases) return;
        }
        private void AddValidRangeOptions(ref ArrayList list) {
            if (!DataDefObj.DataFile.ApplyValidRange) return;
         }
        private void AddRemoveOutlierOptions(ref ArrayList list) {
            if (!DataDefObj.DataFile.RemoveOutlier) return;
        }
        private void AddMissingDataOptions(ref ArrayList list) {
            if (!DataDefObj.DataFile.ApplyMissingData) return;
        }

        /// <summary>
        /// Checks the case count against Const_MinimumNumberOfCases, then runs the data validation
        /// workspace from the application's data miner folder on the selected variables. Returns
        /// false with messageID set on any problem.
        /// </summary>
        private bool ValidateData(ref object spr, ref string messageID) {
            // With the minimum of 3, a data set of 2 cases fails at once without running the
            // workspace.
            if (((STATISTICA.Spreadsheet)spr).NumberOfCases < Const_MinimumNumberOfCases) {
                messageID = View.Message.ID_DataValidation_NumberOfCasesLess;
                return false;
            }

            // Create a new DataMinerDerived object for running data mining
            ProjectProperties d = (ProjectProperties)ProjectProperties;
            NodeTag nt = Node;
            KeyValueCustomCollection options=null;
            string dataMinerWorkspaceLocation=ProjectProperties.Application.Path + "\\" + View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" + ConstantResource.ID_STATISTICA_DataMiner_DataValidation;
            DataMinerDerived dataMinerObject = new DataMinerDerived(ref d, ref nt, 
                                                                STATISTICA.AnalysisIdentifier.sc2dBoxPlots, dataMinerWorkspaceLocation, 
                                                                ref options);
            string s = dataMinerObject.DefineDataMinerWorkspace(ref spr, "", DataDefObj.VariablesNamesSelected, null, null, null, false, null, false);

            STATISTICA.Workbook wb=null;
            dataMinerObject.ExecuteDataminerWorkspace(s, ref wb, true);
            if (wb != null) {
                STATISTICA.Spreadsheet spread=null;
                STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref wb, ref spread, 0);
                if (spread != null) {
                    KeyValueCustomCollection list = new KeyValueCustomCollection();
                    // Result rows are read as name and value pairs from the first two columns.
                    // Rows with an empty name are skipped, and a later row with the same name
                    // replaces an earlier one.
                    for (int i = 1; i <= spread.NumberOfCases; i++) {
                        string [] sVal=new string[2];
                        sVal[0] = spread.get_Text(i, 1); 
                        sVal[1] = spread.get_Text(i, 2);
                        if (sVal[0]!=null && sVal[0].Length>0) list.ReplaceOrAddValueAtKey(sVal[0], sVal[1]);
                    }

                    bool bDuplicateCaseNames=false;
                    bool bMissingData=false;
                    if(list.Count>0) {
                        // Missing data is flagged only when the value under MissingData reads
                        // exactly True.
                        bMissingData=(list.GetAtKey("MissingData").Value.ToString()=="True");
                    }

                    if (bMissingData) messageID=View.Message.ID_DataValidation_MissingData;
                    else if (bDuplicateCaseNames) messageID=View.Message.ID_DataValidation_DuplicateCaseNames;
                    else if (((STATISTICA.Spreadsheet)spr).NumberOfCases < Const_MinimumNumberOfCases) messageID = View.Message.ID_DataValidation_NumberOfCasesLess;
                }
                CommonFunctions.ReleaseComObject(ref spread);
            }
            CommonFunctions.ReleaseComObject(ref wb);
            if (messageID != null)
                return false;
            return true;
        }

        #region Properties
        /// <summary>
        /// Property to check if Data Definition and file selection is valid
        /// </summary>
        internal bool IdDataFileDefined {
            // True when the model, its data file object and a data file name all exist.
            get {
                DMRModel.DataDefinition dt = DataDefObj;
                if (dt!=null && dt.DataFile!=null && dt.DataFileName!=null) return true;
                return false;
            }
        }

        protected DMRModel.DataDefinition DataDefObj {
            // The data definition model is the object stored at the project's first node; it is
            // null without project properties.
            get {
                if (this.ProjectProperties != null) {
                    object vObject=null;
                    NodeTag n = ProjectProperties.Project.FirstNode;
                    ProjectProperties.Project.get_Node(ref n, ref vObject);
                    return (DMRModel.DataDefinition)vObject;
                }
                return null;
            }
        }

        internal string CurrentDataSpreadsheetForThisStep {
            // During RunAndValidate the file with original access is used. Otherwise it returns
            // the working copy, creating it from the data file when it does not exist yet, which
            // throws if no data file is found.
            get {
                if (m_RunAndValidateBeingExecuted) return ProjectProperties.DataFileNameWithOriginalAccess; 
                string sFileName=CurrentDataSpreadsheetNameOnly;
                if (!System.IO.File.Exists(sFileName)) sFileName=CreateDataSpreadsheet();
                return sFileName;
            }
        }
        private string CurrentDataSpreadsheetNameOnly {
            get {
                // Built from the working directory, a backslash, a resource prefix, a dash and the
                // data file's name. For example, folder W, prefix P and file cars.sta give
                // W\P-cars.sta.
                return ProjectProperties.PathToWorkingDirectory + "\\" +  View.ApplicationResource.ID_STATISTICA_DataDefinition_CurrentSpreadsheet + "-" + DataDefObj.DataFile.DataFileNameOnly;
            }
        }
        protected DataDefinition DataDefinitionEngine {
            get {
                // Returns the engine registered for this step's node, cast to this class.
                object obj=ProjectProperties.get_StepEngine(Node);
                if (obj!=null) return (DataDefinition) obj;
                return null;
            }
        }
        internal override ArrayList ReportKeyValueCollection {
            // Report rows in order: original data file, transformation text if set, a header, one
            // row per variable with role and type, and cases after the step. A selection-condition
            // row follows, Yes only if the condition was enabled at the last run and no subsample
            // is used, then the advanced settings.
            get {
                ArrayList lst = new ArrayList();
                string [] s={AlreRen.DataMinerRecipe.View.Message.ID_DataDefinition_DataFileName, AlreRen.DataMinerRecipe.View.Message.ID_DataDefinition_DataTransformations, 
                             AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_VariableName, AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_VariableRole,
                             AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_Type,
                             AlreRen.DataMinerRecipe.View.Message.ID_DataDefinition_NumberOfCasesAfterDataDefinitionStep};
                lst.Add(new ObjectWithKey(s[0], DataDefObj.DataFile.OriginalDataFile));
                if (DataDefObj.DataTransformationFunction!=null) {
                    lst.Add(new ObjectWithKey(s[1], DataDefObj.DataTransformationFunction));
                }

                lst.Add(new DMRModel.SpreadsheetRow(s[2], new object [] {s[3], s[4]}, typeof(DMRModel.HeaderRow)));

                foreach (DictionaryEntry curVar in DataDefObj.Variables) {
                    DMRModel.VariableData variableData=(DMRModel.VariableData)(((ObjectWithKey)curVar.Value).Value);
                    lst.Add(new DMRModel.SpreadsheetRow(variableData.VariableName, new object [] {variableData.RoleName, variableData.TypeName}, typeof(DMRModel.TableRow)));
                }

                lst.Add(new ObjectWithKey(s[5], DataDefObj.DataFile.NumberOfCasesInTrainingData.ToString()));

                // Data definition settings
                lst.Add(new DMRModel.SpreadsheetRow(View.Message.ID_DataDefinition_SpreadsheetSelectionCondition, (m_bSpreadsheetSelectionConditions && !(DataDefObj.DataFile!=null && DataDefObj.DataFile.IsSubSampleUsed))?View.Message.ID_Yes:View.Message.ID_No, null));
                AddAdvanceTabSettingsToReport(ref lst);
                return lst;
            }
        }
        internal override int NumberofColumnsForReport {
            get {
                // The report for this step uses three columns, matching the variable rows of name,
                // role and type.
                return 3;
            }
        }
        internal override string ReportItemID {
            get {
                return View.Message.ID_DataDefinition_Report;
            }
        }

        /// <summary>
        /// The minimum case count that ValidateData checks before and after the validation run.
        /// </summary>
        internal static int Const_MinimumNumberOfCases { get {return 3;} }
        #endregion
    }
}
