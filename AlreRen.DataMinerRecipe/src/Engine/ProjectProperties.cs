using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

using STATISTICA;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.Engine
{
	/// <summary>
	/// Holds the state and services of the open project.
	/// </summary>
	[ComVisible(false)]
	public class ProjectProperties
	{
		public ProjectProperties(ApplicationView app)
		{
			m_ApplicationView = app;
			if (m_Progress == null)
				m_Progress = new ProgressBar(ApplicationView);
			if (m_Project == null)
			{
				m_Project = new Project(this);
			}
			if (m_Steps == null)
				m_Steps = new DerivedDictionary();
			InitializeTempDirectory();
		}
		/// <summary>
		/// Destroy data members
		/// </summary>
		/// <remarks>
		/// After COM objects are set to null in this method, destructor is 
		/// called as result of the calling garbage collection.
		/// </remarks>
		public void DestructObject(bool donotdistructSTATISTICA, bool bCloseTempFiles, bool bCallFromDispose)
		{
			//Unlock Project file
			if (m_ProjectLock.IsProjectLocked)
				m_ProjectLock.UnlockProject();

			//Destruct STATISTICA
			if (m_Analysis != null && !donotdistructSTATISTICA)
			{
				CommonFunctions.ReleaseComObject(ref m_Analysis);
				m_Analysis = null;
			}

			//Close HTTP connection
			if (m_WebSTATISTICAClient != null)
				m_WebSTATISTICAClient.Dispose();

			// Step and workbook references are released before the objects in the working
			// directory are closed and before the application reference is dropped, so no step
			// still holds a document that is about to be closed or deleted.
			ReleaseCOMReferences(bCallFromDispose);

			//Make temp files invisible and close them
			if (bCloseTempFiles)
				STATISTICAFunctionsAddIn.CloseAllObjectsInDirectory(this, m_PathToWorkingDirectory);

			// The application object is released only after the temporary documents are closed,
			// because closing them goes through this application.
			if (m_STATISTICAApplication != null && !donotdistructSTATISTICA)
			{
				CommonFunctions.ReleaseComObject(ref m_STATISTICAApplication);
				m_STATISTICAApplication = null;
			}

			//Delete temporary folder contents, copied and created files in it
			CommonFunctions.DeleteDirectoryContents(m_PathToWorkingDirectory);
			if (System.IO.Directory.Exists(m_PathToWorkingDirectory))
				System.IO.Directory.Delete(m_PathToWorkingDirectory, true);
			// Collecting and waiting for finalizers lets the runtime callable wrappers that were
			// just set to null release their COM objects now instead of at an unknown later time.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		/// <summary>
		/// Clear COM object references in overridden methods
		/// </summary>
		public void ReleaseCOMReferences(bool bDisposed)
		{
			if (DataDefinitionEngine != null)
				DataDefinitionEngine.ReleaseWorkbook();
			if (Project != null)
				Project.ReleaseCOMReferences(bDisposed);
		}
		/// <summary>
		/// Create temporary directory
		/// </summary>
		public void InitializeTempDirectory()
		{
			// On a second call the existing folder is kept and only emptied, so the path already
			// handed out to steps and workbooks stays valid.
			if (m_PathToWorkingDirectory != null)
			{
				// References are released before deletion because files still open in the host
				// application cannot be deleted.
				ReleaseCOMReferences(false);
				CommonFunctions.DeleteDirectoryContents(m_PathToWorkingDirectory);
			}
			else
			{
				string sDirectoryname = ApplicationResource.ID_STATISTICA_STAApplication_WorkingDirectoryName;
				// The name suffix is only the millisecond part of the current time (0 to 999), so
				// two instances started in the same millisecond share one folder name;
				// CreateDirectory does not fail when the folder already exists.
				m_PathToWorkingDirectory = System.IO.Path.GetTempPath() + sDirectoryname + DateTime.Now.Millisecond.ToString();
				System.IO.Directory.CreateDirectory(m_PathToWorkingDirectory);
			}
		}
		/// <summary>
		/// Adds analysis events handlers
		/// </summary>
		public void AddAnalysisEvents()
		{

		}
		#region -Project loading

		/// <summary>
		/// Gets a step object associated with a node
		/// </summary>
		/// <param name="node">This node is a key in Dictionary for the Engine classes</param>
		/// <returns>Engine object of the step at a node</returns>
		public object get_StepEngine(object node)
		{
			if (m_Steps != null)
			{
				return m_Steps.GetAtKey(node);
			}
			return null;
		}
		/// <summary>
		/// Adds the object's references corresponding to the node into the dictionary. 
		/// </summary>
		/// <param name="node">This node is a key in Dictionary for the Engine classes</param>
		/// <param name="parentnodetag">Parent node tag of the step</param>
		public void AddStep(ref NodeTag node, ref object parentnodetag)
		{
			if (m_Steps == null)
				m_Steps = new DerivedDictionary();
			if (m_Steps != null)
			{
                //Create a new instance of the engine class and add in dictionary
                object value = null;
                object[] params1 = new object[] { this, node, parentnodetag };
                object oNode = null;
                // The model node is looked up first so that an existing engine is cleared only
                // when the model still has this node and no project is loading.
                this.m_Project.get_Node(ref node, ref oNode);
                // While a project is loading, the old engine is replaced without ClearStep, so
                // results restored from the file are not wiped.
                if ((oNode != null) && !this.IsProjectLoading && (this.m_Steps.GetAtKey(node) != null))
                    ((StepBase)this.m_Steps.GetAtKey(node)).ClearStep();
                // The engine type comes from the node and must have a constructor taking
                // (ProjectProperties, NodeTag, object); otherwise CreateInstance throws and the
                // dictionary keeps its old entry.
                value = Activator.CreateInstance(node.EngineClassType, params1);
                // Remove then Add keeps exactly one engine per node, even when AddStep runs again
                // for the same node.
                m_Steps.Remove(node);
				if (value != null)
				{
                    m_Steps.Add(node, value);
				}
			}
		} // AddStep

		/// <summary>
		/// Gets a step model object associated with a node
		/// </summary>
		/// <param name="node">This node is a key in Dictionary for the Model classes</param>
		/// <returns>Step model object</returns>
		public object get_StepModel(NodeTag node)
		{
			object value = null;
			this.m_Project.get_Node(ref node, ref value);
			return value;
		}
		#endregion

		#region - Open and save project

		/// <summary>
		/// Open a .dmr and associated project result workbook (.ndw)
		/// </summary>
		public virtual bool OpenProject(string projectfilename, string projectworkbookname, bool IsUndoRedo, ref object oDataFile, string workbooknametouse)
		{
			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "");
			// Unlock Project file
			if (!IsUndoRedo && m_ProjectLock.IsProjectLocked)
				m_ProjectLock.UnlockProject();

			// Marks loading before deserialization so that AddStep and DataFileName skip their
			// clearing and lazy data loading while the model is still incomplete.
			m_FlagLoadProject = true;

			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "Project unlocked.");

			//Restore content from xml
			try
			{
                // Deserialization replaces m_Project; the back reference to this object is set
                // again further down because it is not part of the file.
                m_Project = (Project)m_Project.CreateObjectFromXMLFile(m_Project, projectfilename, XML.XmlIncludeTypes.XmlIncludeList(), Application);
                
				STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "Completed reading xml file.");
				//Check project version
				if (m_Project != null && m_Project.IsProjectVersionSame())
				{
				}
				else
				{
					// A missing model or a version mismatch stops the open here, before any
					// workbook is touched.
					Resource.MessageBoxOK(View.Message.ID_STATISTICA_ProjectVersionFailed, this);
					return false;
				}
			}
			catch (Exception exc)
			{
                STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Exception, exc.Message);
				// Rethrowing with "throw exc" resets the stack trace to this line.
				throw exc;
			}
			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "XML reading complete. Project version checking done.");
			if (m_Project == null)
				throw new Exception();
			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "Opening project workbook.");
			m_Project.m_ProjectProperties = this;

			//Open .ndw file
			if (projectworkbookname == null && !IsUndoRedo)
				projectworkbookname = m_Project.ProjectFileNames.ProjectWorkbookName;

			bool bFileExists = false;
			// Fallback: the workbook is looked for by its file name in the folder of the project
			// file. Example: project D:\a\p.dmr with stored workbook C:\x\r.stw gives D:\a\r.stw.
			if (projectworkbookname != null && File.Exists(projectworkbookname))
				bFileExists = true;
			else
			{
				string sFullPath = Path.GetFullPath(projectfilename);
				if (sFullPath != null && projectworkbookname != null)
				{
					string sWfileName = Path.GetFileName(projectworkbookname);
					string sMfileName = Path.GetFileName(projectfilename);

					// Replace acts on every occurrence of the project file name in the full path,
					// not only at its end.
					sWfileName = sFullPath.Replace(sMfileName, sWfileName);
					if (sWfileName != null && File.Exists(sWfileName))
					{
						projectworkbookname = sWfileName;
						bFileExists = true;
					}
				}
			}
			// The user is asked to pick the workbook only on a real open; undo and redo fail
			// silently to the message below.
			if (!IsUndoRedo && !bFileExists)
			{
				//Set application status
				if (this.ProgressBar != null)
					this.ProgressBar.Visible = false;

				// The progress bar is hidden while the dialog is shown so it does not cover the
				// prompt, and shown again afterwards.
				if (Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_WishOpenWorkbook, MessageBoxButtons.YesNo, this) == DialogResult.Yes)
				{
					OpenFileDialog ofdWorkbook = new OpenFileDialog();
					ofdWorkbook.Title = View.Message.ID_STATISTICA_OpenProjectWorkbook;
					ofdWorkbook.Filter = ApplicationResource.ID_STATISTICA_WorkbookFileFilter;
					ofdWorkbook.Multiselect = false;
					if (ofdWorkbook.ShowDialog(ApplicationView.OwnerWindow) == DialogResult.Cancel)
					{
						ofdWorkbook.Dispose();
						return false;
					}
					projectworkbookname = ofdWorkbook.FileName;
					bFileExists = true;
					ofdWorkbook.Dispose();
				}
				//Set application status
				if (this.ProgressBar != null)
					this.ProgressBar.Visible = true;
			}

			if (bFileExists)
			{
				// On undo or redo the saved state's workbook is copied under the previous
				// workbook's name in the same folder, so the restored project keeps the workbook
				// name that was already open.
				if (IsUndoRedo && workbooknametouse != null)
				{
					//Create workbook with the specified name in the same folder where the project file is located
					string sFullPath = Path.GetFullPath(projectworkbookname);
					int iSlashIndex = sFullPath.LastIndexOf('\\');
					if (iSlashIndex > 0)
					{
						sFullPath = sFullPath.Substring(0, iSlashIndex);
						string sTempPath = sFullPath + "\\" + workbooknametouse;
						// A failed copy is ignored and the original workbook path is opened
						// instead.
						try
						{
							if (File.Exists(sTempPath))
								File.Delete(sTempPath);
							File.Copy(projectworkbookname, sTempPath, true);
							projectworkbookname = sTempPath;
						}
						catch
						{
						}
					}
				}
				// bFileExists now means the workbook really opened, not only that the file exists.
				bFileExists = m_Project.OpenResutlsWorkBook(projectworkbookname);

				// On undo or redo a data spreadsheet handed in by the caller is filed under the
				// first node and then released here; the caller's reference is set to null.
				if (IsUndoRedo && oDataFile != null)
				{
					if (m_Project.ResultWorkbook != null)
					{
						NodeTag dataCleaningNT = m_Project.FirstNode;
						m_Project.ResultWorkbook.AddItemToWorkBook(ref oDataFile, WorkbookItemType._1_Spreadsheet, ApplicationResource.ID_STATISTICA_DataFileID, ref dataCleaningNT, ((Spreadsheet)oDataFile).Name, true);
						CommonFunctions.ReleaseComObject(ref oDataFile);
					}
				}
			}
			if (!bFileExists)
			{
				Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_ProjectWorkbookNotFound, this);
				return false;
			}
			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "After project workbook is opened.");
			// The node tree is rebuilt only after the workbook is open, so nodes can be matched to
			// workbook items.
			m_Project.CreateNodeStructureAfterLoadingXML();
			// A real open locks the files and records the project in the recent list; undo or redo
			// keeps the existing lock and instead resolves the data file at once.
			if (!IsUndoRedo)
			{
				//Lock Project file
				m_ProjectLock.LockProject(new ProjectFileState(projectfilename, projectworkbookname));
				//Entry in configuration file
				Configuration.AddProject(new FileProperties(projectfilename));
			}
			else
				CallMethodsOnOpenProject();
			// Add editing events for the project workbook
			STATISTICAFunctionsAddIn.DebugLogEntry(this.Application, DebugLog.LogLevel.Debug, "After calling methods on open project.");

			if (m_Project != null)
				m_Project.AddEditingEventsOnProjectOpening();
			return true;
		}

		/// <summary>
		/// Set flag on opening project
		/// </summary>
		internal void SetFlagOnOpeningProject()
		{
			SetDataFileNotLoadedWhileOpeningProjectFlag(true);
		}
		/// <summary>
		/// Set value of of flag indicating whether the data file is loaded at the time of opening project
		/// </summary>
		/// <param name="bValue">Flag value to be set</param>
		internal void SetDataFileNotLoadedWhileOpeningProjectFlag(bool bValue)
		{
			this.m_bDataFileNotLoadedWhileOpeningProject = bValue;
		}
		/// <summary>
		/// It calls the methods which perform operations on blank steps after the model is loaded in Opne project or Undo or Redo.
		/// </summary>
		internal virtual bool CallMethodsOnOpenProject()
		{
			object autominimizeoption = null;
			// AutoMinimize is switched off while data files are opened and restored in finally,
			// even when opening throws.
			if (Analysis != null)
			{
				//Disable AutoMinimize option
				autominimizeoption = Analysis.AnalysisOption.AutoMinimize;
				Analysis.AnalysisOption.AutoMinimize = false;
			}


			bool bFileFound = false;
			try
			{
				ProjectProperties currentprojectproperties = this;
				//Sets project properties in Data file before calling following methods because project properties is not serialized.
				if (DataFileWithoutSet != null)
					DataFileWithoutSet.InitializeDataFile(ref currentprojectproperties);
				//Before assigning data file, set this flag to false to avoid recursively calling of this method.
				bool bTempValue = this.m_bDataFileNotLoadedWhileOpeningProject;
				// Clearing the flag first stops the DataFileName getter from calling this method
				// again while the file is being resolved. The old value is restored afterwards and
				// stays cleared only when a file was found.
				this.m_bDataFileNotLoadedWhileOpeningProject = false;

				try
				{
					bFileFound = DataFileAfterDataCleaningStep();
					this.m_bDataFileNotLoadedWhileOpeningProject = bTempValue;
					if (bFileFound)
						this.m_bDataFileNotLoadedWhileOpeningProject = false;
				}
				catch (Exception exc)
				{
					this.m_bDataFileNotLoadedWhileOpeningProject = bTempValue;
					throw exc;
				}	//try
			}
			catch (Exception ex)
			{
				throw ex;
			} //try
			finally
			{
				//Revert back AutoMinimize option
				if (autominimizeoption != null && Analysis != null)
					Analysis.AnalysisOption.AutoMinimize = (bool)autominimizeoption;
			}
			return bFileFound;
		}

		protected virtual bool DataFileAfterDataDefinitionStep()
		{
			// The saved file after validation is used only while its file still exists; otherwise
			// the data file is rebuilt below.
			if (DataDefinitionModel != null && DataDefinitionModel.IsValidated && File.Exists(DataFileWithoutSet.SavedFileAfterDataDefinitionValidation))
			{
				OriginalWorkingFile = DataFileWithoutSet.SavedFileAfterDataDefinitionValidation;
				return true;
			}
			if (DataDefinitionModel != null && DataDefinitionModel.DataFile != null)
			{
				if (DataDefinitionModel.DataFile.CurrentDataFile != null && File.Exists(DataDefinitionModel.DataFile.CurrentDataFile))
					CommonFunctions.DeleteFile(DataFileName);
			}
			// A leftover validation file is hidden and deleted unless it is the current data file
			// itself.
			if (ValidationDataFileName != null && File.Exists(ValidationDataFileName) && DataFileWithoutSet != null && ValidationDataFileName != DataFileWithoutSet.CurrentDataFile)
			{
				if (DataFileWithoutSet != null)
					DataFileWithoutSet.MakeDataSpreadsheetInVisible(ValidationDataFileName);
				CommonFunctions.DeleteFile(ValidationDataFileName);
			}
			bool bFileExist = false;
			// Order of sources: first the copy stored in the results workbook, then the original
			// location. The second path revalidates when the definition was validated.
			if (DataFileWithoutSet.IsDataFileInResultWorkbook)
			{
				if (!System.IO.Directory.Exists(PathToDataFileAfterDataDefinitionStep))
					System.IO.Directory.CreateDirectory(PathToDataFileAfterDataDefinitionStep);
				DataFileWithoutSet.OriginalWorkingFile = DataFileWithoutSet.SavedFileAfterDataDefinitionValidation;
				bFileExist = DataFileWithoutSet.DataFileFromResultsWorkbook(WorkbookExtractOptions._0_Overwrite);
			}

			if (!bFileExist)
			{
				DataFileWithoutSet.OriginalWorkingFile = null;
				if (!DataFileWithoutSet.DataFileFromOriginalLocation(true))
					throw new Exception(ApplicationResource.ID_STATISTICA_DMR_DataFileOpenProblemFromOriginalLoacation);
				if (DataDefinitionModel != null && DataDefinitionModel.IsValidated)
				{
					string strMsg = null;
					//Following will open data file and calls its validation.
					((DataDefinition)get_StepEngine(Project.FirstNode)).RunAndValidate(ref strMsg);
					if (strMsg != null)
						throw new Exception(strMsg);
				}
				bFileExist = true;
			}
			return bFileExist;
		}
		private void DeleteDataCleaningStepFiles()
		{
			// Files that are the same as the saved validation output are kept, so the data
			// definition result is not deleted with the cleaning files.
			if (ValidationDataFileName != null && File.Exists(ValidationDataFileName) && ValidationDataFileName != DataFileWithoutSet.SavedFileAfterDataDefinitionValidation)
			{
				if (DataFileWithoutSet != null)
					DataFileWithoutSet.MakeDataSpreadsheetInVisible(ValidationDataFileName);
				File.Delete(ValidationDataFileName);
			}
			if (TestingDataFileName != null && TestingDataFileName != DataFileWithoutSet.SavedFileAfterDataDefinitionValidation && File.Exists(TestingDataFileName))
			{
				if (DataFileWithoutSet != null)
					DataFileWithoutSet.MakeDataSpreadsheetInVisible(TestingDataFileName);
				File.Delete(TestingDataFileName);
			}
		}

		protected virtual bool DataFileAfterDataCleaningStep()
		{
			bool bFileExist = false;
			//Set Working file
			if (Project.FirstNode.NextSibling != null && Project.FirstNode.NextSibling.Color == Core.Enums.NodeColor.Green)
			{
				DataCleaning dcEngine = (DataCleaning)get_StepEngine(Project.FirstNode.NextSibling);
				Model.DataCleaning dcModel = (Model.DataCleaning)get_StepModel(Project.FirstNode.NextSibling);
				if (dcModel != null && dcModel.IsValidated)
				{
					if (dcModel.ValidationSampling != null && dcModel.ValidationSampling.SamplingMethod != Core.Enums.ValidationSamplingMethod.NotDefined)
					{
						string sTestFileName = TestingDataFileName;
						// The shortcut is taken only when both sample files still exist; otherwise
						// the samples are rebuilt from the data definition output below.
						if (File.Exists(sTestFileName) && File.Exists(ValidationDataFileName))
						{
							OriginalWorkingFile = sTestFileName;								
							return true;
						}
					}																				
				}
			}
			else
			{
				DeleteDataCleaningStepFiles();
			}
			try
			{
				bFileExist = DataFileAfterDataDefinitionStep();
				// Following statements are to be executed when changes are made after defining validation sample and any other parameter after that.				
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// After falling back to the data definition file, a green cleaning step rebuilds its
			// sample spreadsheets; a non-null message means failure.
			if (bFileExist && Project.FirstNode.NextSibling != null && Project.FirstNode.NextSibling.Color == Core.Enums.NodeColor.Green)
			{
				DataCleaning dcEngine = (DataCleaning)get_StepEngine(Project.FirstNode.NextSibling);
				try
				{
					string strMsg = null;
					dcEngine.PrepareSampleSpreadsheetsAfterValidationSampling(ref strMsg, false);
					bFileExist = strMsg == null;
					if (strMsg != null)
						throw new Exception(strMsg);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}		
			return bFileExist;
		}
		/// <summary>
		/// Undo an editing step
		/// </summary>
		public virtual void UndoStep()
		{
			object IsoldState = null;
			// Undo or Redo returns true with a state object; a null state leaves the project as it
			// is.
			if (Project.Undo(ref IsoldState))
			{
				if (IsoldState != null)
				{
					OpenProjectWhileUndoRedo(ref IsoldState);
				}
			}
		}
		/// <summary>
		/// Redo an editing step
		/// </summary>
		public virtual void RedoStep()
		{
			object IsoldState = null;
			if (Project.Redo(ref IsoldState))
			{
				if (IsoldState != null)
				{
					OpenProjectWhileUndoRedo(ref IsoldState);
				}
			}
		}
		/// <summary>
		/// Opens project while undo/redo
		/// </summary>
		protected virtual void OpenProjectWhileUndoRedo(ref object state)
		{
			//while calling of close node, most of the steps are cleared and project window reinitailzed.
			//remembering only undo stack.
			UndoStack = Project.UndoStack;
			RedoStack = Project.RedoStack;
			// Stacks, current state and last step are saved before m_Project is replaced, because
			// the reopened model starts without its history; they are put back after OpenProject.
			object currentstate = Project.CurrentState;
			string strPreviousResutlsWorkBook = null;
			int iLastStep = Project.LastStep;
			object oDataFile = null;
			//Important to destroy previous stuffs otherwise we get exceptions for null feeding.

			if (m_Project != null)
			{
				if (m_Project.ResultWorkbook != null)
				{
					// The previous workbook name is passed on so OpenProject copies the restored
					// workbook under the same name.
					strPreviousResutlsWorkBook = m_Project.ResultWorkbook.Workbook != null ? m_Project.ResultWorkbook.Workbook.Name : null;
					m_Project.ResultWorkbook.Release(false);
				}
				m_Project.Steps.Clear();
			}
			// Collecting here finalizes the released workbook and step COM wrappers before the
			// project file is opened again.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			m_Project = new Project();
			ProjectFileState file = (ProjectFileState)state;
			OpenProject(file.ProjectFileName, file.ProjectWorkbookName, true, ref oDataFile, strPreviousResutlsWorkBook);
			CommonFunctions.ReleaseComObject(ref oDataFile);
			Project.UndoStack = UndoStack;
			Project.RedoStack = RedoStack;
			Project.CurrentState = currentstate;
			Project.LastStep = iLastStep;
			Project.MarkProjectAfterRedoUndo();
			Project.AddEditingEventsOnProjectOpening();
			ReferenceNodeAfterUndoRedo();
			// The state reached by undo or redo differs from the file on disk, so the project
			// counts as unsaved.
			Project.IsProjectSaved = false;
		}
		/// <summary>
		/// Reference a node
		/// </summary>
		internal void ReferenceNodeAfterUndoRedo()
		{
			NodeTag rootnode = Project.FirstNode;
			Steps steps = null;
			ReferenceNode(ref rootnode, ref steps);
		}
		/// <summary>
		/// Reference a node
		/// </summary>
		internal void ReferenceNodeAfterUndoRedo(ref Steps steps)
		{
			NodeTag rootnode = Project.FirstNode;
			ReferenceNode(ref rootnode, ref steps);
		}
		/// <summary>
		/// Reference a node
		/// </summary>
		protected void ReferenceNode(ref NodeTag rootnode, ref Steps steps)
		{
			NodeTag current = rootnode;
			// Walks siblings iteratively and children recursively, so every node in the tree is
			// visited once. With a Steps object the nodes are bound through it; otherwise to their
			// engines.
			for (NodeTag temp = current; temp != null; temp = temp.NextSibling)
			{
				if (steps != null)
					steps.ReferenceNode(ref temp);
				else
					AssignNodeToEngineClassAndViewClass(ref temp);
				NodeTag child = temp.FirstChild;
				if (child != null)
					ReferenceNode(ref child, ref steps);
			}
		}
		/// <summary>
		/// Create engine and view class objects for a node
		/// </summary>
		/// <param name="node">Node for which the two objects to be created</param>
		protected void AssignNodeToEngineClassAndViewClass(ref NodeTag node)
		{
			//Create the Engine class object
			((DataMinerBase)get_StepEngine(node)).ReferneceNode(ref node);
		}
		/// <summary>
		/// Save the project
		/// </summary>
		/// <remarks>
		/// This will save the dmr and .stw files.
		/// </remarks>
		/// <param name="ask">Flag indicating whether this needs to ask about saving</param>
		/// <param name="SaveAs">Flag indicating whether this needs to ask about file name even if it exists.</param>
		/// <param name="sFilename">File name to be used to save project with default extension dmr if it does not exist, to be used asis if it exists in the specified folder</param>
		/// <returns></returns>
		public virtual bool SaveProject(bool ask, bool SaveAs, string sFilename)
		{
			bool bOldValue = false;
			try
			{
				//Ask
				if (ask)
				{
					//Set application status
					if (this.ProgressBar != null)
					{
						bOldValue = this.ProgressBar.Visible;
						this.ProgressBar.Visible = false;
					}
					// Answering No returns false with the progress bar still hidden; finally still
					// locks the project again.
					if (Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_QuestionSaveProject, MessageBoxButtons.YesNo, this) == DialogResult.No)
						return false;
					//Set application status
					if (this.ProgressBar != null)
						this.ProgressBar.Visible = bOldValue;

				}
				ProjectFileState file = null;
				//Unlock Project file
				if (m_ProjectLock.IsProjectLocked)
					m_ProjectLock.UnlockProject();

				if (Project.ProjectFileNames == null)
					file = new ProjectFileState();
				else
					file = Project.ProjectFileNames;
				bool bNeedNotification = false;
				// The save dialog is skipped only when this is not Save As and the stored project
				// file exists on disk.
				if (!SaveAs && Project.ProjectFileNames != null && Project.ProjectFileNames.ProjectFileName != null && Project.ProjectFileNames.ProjectFileName.Length > 0 && Path.GetFullPath(Project.ProjectFileNames.ProjectFileName).Length > 0 && File.Exists(Project.ProjectFileNames.ProjectFileName))
				{
				}
				else
				{
					//Set application status
					if (this.ProgressBar != null)
					{
						bOldValue = this.ProgressBar.Visible;
						this.ProgressBar.Visible = false;
					}
					SaveFileDialog sfdProject = new SaveFileDialog();
					if (sFilename != null)
					{
						sfdProject.FileName = sFilename;
					}
					else if (Project.ProjectFileNames != null && Project.ProjectFileNames.ProjectFileName != null && Project.ProjectFileNames.ProjectFileName.Length > 0)
						sfdProject.FileName = file.ProjectFileName;
					else
					{
						// With no name given, the default name gets a random suffix from 1 to 99,
						// for example "<default name>42".
						Random rand = new Random();
						sfdProject.FileName = View.Message.ID_STATISTICA_SaveProject_DefaultName + rand.Next(1, 100).ToString();
						rand = null;
					}
					sfdProject.Filter = ApplicationResource.ID_STATISTICA_ProjectFileFilter;
					// A given sFilename is used without showing the dialog.
					if (sFilename == null && sfdProject.ShowDialog(ApplicationView.OwnerWindow) == DialogResult.Cancel)
					{
						sfdProject.Dispose();
						return false;
					}
					file.ProjectFileName = sfdProject.FileName;
					sfdProject.Dispose();
					bNeedNotification = true;
					//Set application status
					if (this.ProgressBar != null)
						this.ProgressBar.Visible = bOldValue;


				}
				// The workbook name is always derived from the project name: C:\p\x.dmr gives
				// C:\p\x.stw.
				file.ProjectWorkbookName = CommonFunctions.get_PathWithoutExtension(file.ProjectFileName);
				file.ProjectWorkbookName += ".stw";
				Project.ProjectFileNames = file;
				//Save
				SaveProject(file);
				Project.IsProjectSaved = true;
				// The recent list is updated only when a new file name was chosen.
				if (bNeedNotification)
					m_ProjectConfiguration.AddProject(new FileProperties(Project.ProjectFileNames.ProjectFileName));
				return true;
			}
			catch (Exception exc)
			{
				// Errors are not thrown; the message is kept for the caller and false is returned.
				CurrentErrorMessage = exc.Message;
				return false;
			}
			finally
			{
				m_ProjectLock.LockProject(Project.ProjectFileNames);
			}
		}
		/// <summary>
		/// Save the project
		/// </summary>
		/// <remarks>
		/// This will save the dmr and .stw files.
		/// </remarks>
		protected virtual void SaveProject(ProjectFileState file)
		{
			//Temporarily make data file visible this will save data file in the workbook as native file.
			bool bVisibleState = false;
			// The validated data file is put into the results workbook only for the save, so the
			// workbook holds a copy of it. It is taken out again afterwards only if adding it
			// reported that it had been added.
			if (Project.ResultWorkbook != null && DataDefinitionModel != null && DataDefinitionModel.IsValidated && DataFileWithoutSet != null)
			{
				bVisibleState = DataFileWithoutSet.AddDataFileToResultWorkbook();
			}

			//Save the prject file
			Project.SaveProject(file.ProjectFileName);
			//Save the results workbook
			Project.SaveResultsWorkBook(file.ProjectWorkbookName, false);
			//restore back visible state
			try
			{
				if (bVisibleState && Project.ResultWorkbook != null && DataDefinitionModel != null && DataFileWithoutSet != null)
				{
					DataFileWithoutSet.RemoveDataFileFromResultWorkbook();
				}
			}
			catch
			{ }
		}

		#endregion

		#region -Project host

		#region ---File item

		/// <summary>
		/// View data file
		/// </summary>
		/// <remarks>
		/// The datafile can be shown always, if it does not exists in project folder, show the original. 
		/// </remarks>
		public void ViewDataFile()
		{
			string sDataFileName = null;
			try
			{
				sDataFileName = DataFileName;
			}
			catch
			{ }

			if (sDataFileName != null && File.Exists(sDataFileName))
			{
				CommonFunctions_Restore();
				// For in-place database input, an unvalidated definition shows the working file
				// and exports it; a validated one opens the saved file without export.
				bool bexport = DataDefinitionModel.DataFile.InputDataTypeForProject == Core.Enums.InputDataType.InPlaceDB;
				if (bexport)
				{
					if (!DataDefinitionModel.IsValidated)
					{
						sDataFileName = OriginalWorkingFile;
					}
					else
						bexport = false;
				}
				Spreadsheet doc = ((DataDefinition)get_StepEngine(Project.FirstNode)).OpenDataReadOnly(sDataFileName, true, bexport);
				if (doc != null)
					doc.Activate();
				CommonFunctions.ReleaseComObject(ref doc);
			}
			else
			{
				// When no current data file exists, the original source is opened instead.
				if (DataFileWithoutSet != null && DataFileWithoutSet.OriginalDataFile != null && File.Exists(DataFileWithoutSet.OriginalDataFile))
				{
					CommonFunctions_Restore();
					Application.Open(DataFileWithoutSet.OriginalDataFile, false, true);
				}
			}
		}

		#endregion

		public void ResultsAllSteps(object tag)
		{
			if (Project.ResultWorkbook == null || Project.ResultWorkbook.Workbook == null)
				return;
			WorkbookItem item = null;
			NodeTag nt = (NodeTag)tag;
			// A step's folder is activated only when the first step is green and the folder
			// exists; the workbook is shown in every case.
			if (Project.FirstNode != null && Project.FirstNode.Color == Core.Enums.NodeColor.Green && Project.ResultWorkbook.CheckIfItemExists(ref nt, ref item, WorkbookItemType._0_Folder, null))
				item.Activate();
			CommonFunctions_Restore();
			Project.ResultWorkbook.Visible(true);
		}
		public void ResultsThisSteps()
		{
		}

		public void CreateReportThisStep()
		{
		}

		public void SummaryReport()
		{
			ResultsAllSteps(SummaryResultsFolderNode);
		}

		/// <summary>
		/// Clear the results container and engine objects for the steps after the current step.
		/// </summary>
		/// <param name="tag">Current step</param>
		/// <remarks>
		/// This only clears the engine object returned by get_StepEngine
		/// </remarks>

		public virtual void ClearNextNodes(NodeTag tag)
		{
			if (tag != null)
			{
				if (tag.FirstChild != null)
					ClearStep(tag.FirstChild);
				if (tag.NextSibling != null)
					ClearStep(tag.NextSibling);
			}
		}

		private void ClearStep(NodeTag tag)
		{
			// The engine is cast with no null check, so every node passed here must have an engine
			// registered.
			StepBase eng = (StepBase)get_StepEngine(tag);
			eng.ClearStep();
		}
		/// <summary>
		/// Set the access to all the steps
		/// </summary>
		/// <param name="pp">Project properties</param>
		/// <param name="dd">Data Definition model object</param>
		/// <param name="datafilename">Name of the data file as specified for Data source. This may be the edit box string.</param>
		public void SetDataFileAccess(ProjectProperties pp, ref Model.DataDefinition dd, string datafilename)
		{
			// Initialization happens while loading or when the named file exists; every other
			// call shows the "not a spreadsheet" message.
			if (pp != null && (pp.IsProjectLoading || File.Exists(datafilename)))
			{
				dd.DataFile.InitializeDataFile(ref pp);
			}
			else
			{
				Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_STAApplication_DataFileNotSTATISTICASpreadsheet, this);
			}
		}

		#endregion

		#region - Find and remove node
		/// <summary>
		/// Finds the NodeTag corresponding to the ChildNodes of Project passed to the function
		/// </summary>
		/// <param name="nodetosearch">Node to searched in the Project.ChildNodes</param> 
		/// <param name="referencetothenode">Node to be returned if nodetosearch is found in Project.ChildNodes</param>
		public void FindNode(ref NodeTag nodetosearch, ref NodeTag referencetothenode)
		{
			NodeTag current = Project.FirstNode;
			FindNode(ref current, ref nodetosearch, ref referencetothenode);
		}
		/// <summary>
		/// Finds the node tag and returns
		/// </summary>
		/// <param name="current">Current node</param>
		/// <param name="nodetosearch">Node to search</param>
		/// <param name="referencetothenode">Reference to node to return when found</param>
		protected void FindNode(ref NodeTag current, ref NodeTag nodetosearch, ref NodeTag referencetothenode)
		{
			// Searching stops once referencetothenode is set; at most one match is returned, and
			// the caller must pass null in it.
			if (current != null && referencetothenode == null)
			{
				if (current.Equals(nodetosearch))
				{
					referencetothenode = current;
					current = null;
				}
				else
				{
					// Sibling and child searches use their own variables, so the child check
					// starts from the original node.
					if (current != null && current.NextSibling != null)
					{
						NodeTag sibling = current.NextSibling;
						FindNode(ref sibling, ref nodetosearch, ref referencetothenode);
					}
					if (current != null && current.FirstChild != null)
					{
						NodeTag child = current.FirstChild;
						FindNode(ref child, ref nodetosearch, ref referencetothenode);
					}
				}
			}
		}
		/// <summary>
		/// Remove stored nodetag from the stored containers. call during delete.
		/// </summary>
		public void RemoveNode(ref NodeTag node)
		{
			TabPagesDefined.Remove(node);
			Project.Steps.RemoveAtKey(node);
		}
		#endregion

		/// <summary>
		/// Adds 'Summary report' folder to the results workbook
		/// </summary>		
		internal void AddResultFolder()
		{
			if (Project.ResultWorkbook != null)
			{
				NodeTag folderNode = SummaryResultsFolderNode;
				Project.ResultWorkbook.AddFolder(ref folderNode);
			}
		}
		/// <summary>
		/// Unbounds a node from other nodes
		/// </summary>
		/// <param name="nt">Node to be unbounded</param>
		internal void RemoveNodeTag(ref NodeTag nt)
		{
			if (nt == null)
				return;
			NodeTag prevsibling = nt.PreviousSibling;
			NodeTag parent = nt.Parent;
			NodeTag nextsibling = nt.NextSibling;
			// Only the sibling and parent links of the neighbours are changed; nt keeps its own
			// links. A first child with a null Parent throws here.
			if (prevsibling != null)
				prevsibling.NextSibling = nextsibling;
			else
				nt.Parent.FirstChild = nextsibling;
			if (nextsibling != null)
				nextsibling.PreviousSibling = prevsibling;
		}
		/// <summary>
		/// Saves the project
		/// </summary>
		/// <returns>true: when saved successfully else false</returns>
		internal bool SaveExistingProject()
		{
			// ask=false means the project is saved without this method asking; SaveProject is then
			// called with ask=true.
			return SaveExistingProjectAndClose(false, true);
		}
		/// <summary>
		/// Saves the existing project and closes
		/// </summary>
		/// <param name="bAllowCancel"></param>
		/// <returns></returns>
		internal bool SaveExistingProjectAndClose(bool ask, bool bAllowCancel)
		{
			if (Project != null && !Project.IsProjectSaved && Project.IsProjectStarted)
			{
				if (this.ProgressBar != null)
					this.ProgressBar.Start(false);
				//Ask for saving project
				if (ask)
				{
					//Set application status
					if (this.ProgressBar != null)
						this.ProgressBar.Visible = false;

                    // When the answer is Yes, SaveProject is called with ask=false, so the user is
                    // not asked a second time.
                    DialogResult result = bAllowCancel ? Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_QuestionSaveCloseProject, MessageBoxButtons.YesNoCancel, this) :
                             Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_QuestionSaveCloseProjectNoCancel, MessageBoxButtons.YesNo, this);
					//Otherwise ask
					if (result == DialogResult.No)
					{
						if (this.ProgressBar != null)
							this.ProgressBar.Stop();
						// No means close without saving, which counts as success.
						return true;
					}
					if (result == DialogResult.Cancel)
					{
						if (this.ProgressBar != null)
							this.ProgressBar.Stop();
						return false;
					}
					//Set application status
					if (this.ProgressBar != null)
						this.ProgressBar.Visible = true;
					ask = false;
				}
				else
					ask = true;
				//Save project
				bool bReturnValue = SaveProject(ask, false, null);
				if (this.ProgressBar != null)
					this.ProgressBar.Stop();
				return bReturnValue;
			}
			// A project that is saved or not started needs no save and reports success.
			return true;
		}
		/// <summary>
		/// Sets the window title
		/// </summary>
		/// <param name="bNew">Flag indicating a new project</param>
		internal void SetWindowTitle(bool bNew)
		{
			string[] sStrings = { ApplicationResource.ID_STATISTICA_DialogWindowTitle, ApplicationResource.ID_STATISTICA_Project_New };
			string strTitleText = sStrings[0] + " : ";
			bool bProjectNameIsSet = false;
			if (!bNew)
			{
				if (Project != null && Project.ProjectFileNames != null && Project.ProjectFileNames.ProjectFileName != null)
				{
					strTitleText += Path.GetFileName(Project.ProjectFileNames.ProjectFileName);
					if (!Project.IsProjectSaved)
						strTitleText += "*";
					bProjectNameIsSet = true;
				}
			}
			if (!bProjectNameIsSet)
				strTitleText += sStrings[1] + "*";
			// The title is set on the host window through its handle; m_AnalysisHandle starts at
			// -1 until it is assigned.
			Core.Win32.SetWindowText(new IntPtr(m_AnalysisHandle), strTitleText);
		}

		internal int SetMaximumTextLabelSettingOption()
		{
			int iMaximumNumberOfTextVariableSetting = Application.Option.Spreadsheet.MaxNumberOfTextLabels;
			// Returns the old limit so the caller can restore it with
			// ResetMaximumTextLabelSettingOption after raising it.
			Application.Option.Spreadsheet.MaxNumberOfTextLabels = 65536;//Set to its max	
			return iMaximumNumberOfTextVariableSetting;
		}

		internal void ResetMaximumTextLabelSettingOption(int iMaximumNumberOfTextVariableSetting)
		{
			Application.Option.Spreadsheet.MaxNumberOfTextLabels = iMaximumNumberOfTextVariableSetting;
		}

		internal object OpenDataSource(string sFilepath, bool bVisible)
		{
			object DataFileObject = null;
			try
			{
				// Tries a spreadsheet first, then an in-place database document. It returns null
				// when both fail.
				DataFileObject = Application.Spreadsheets.Open(sFilepath, bVisible);
			}
			catch
			{
				CommonFunctions.ReleaseComObject(ref DataFileObject);
				try
				{
					DataFileObject = Application.InPlaceDBDocs.Open(sFilepath, bVisible);
				}
				catch
				{
				}
			}
			return DataFileObject;
		}

		internal string DataFileNameIfExist()
		{
			try
			{
				string sDataFileName = DataFileName;
				if (sDataFileName != null && File.Exists(sDataFileName))
					return sDataFileName;
			}
			catch
			{ }
			return null;
		}

		internal void DataFileReadOnlyToSetOptionsOrDefaults(ref Spreadsheet spr)
		{
			string sDataFileName = DataFileNameIfExist();
			if (sDataFileName == null)
			{
				if (m_bOptionSettingMode && DataFileWithoutSet != null && DataFileWithoutSet.OriginalDataFile != null && File.Exists(DataFileWithoutSet.OriginalDataFile))
				{
					if (DataFileWithoutSet.InputDataTypeForProject == Core.Enums.InputDataType.InPlaceDB)
						spr = (Spreadsheet)Application.InPlaceDBDocs.OpenReadOnly(DataFileWithoutSet.OriginalDataFile, false);
					else
						spr = (Spreadsheet)Application.Spreadsheets.OpenReadOnly(DataFileWithoutSet.OriginalDataFile, false);
				}
				else
					return;
			}
			else
			{
				if (DataFileAccess != null && DataFileAccess.SavedFileAfterDataDefinitionValidation != null && File.Exists(DataFileAccess.SavedFileAfterDataDefinitionValidation))
					sDataFileName = DataFileAccess.SavedFileAfterDataDefinitionValidation;
				// Used with no null check, while the branch above checks DataFileAccess for null.
				DataFileAccess.MakeCurrentDataSpreadsheetInVisible();
				spr = (Spreadsheet)Application.Spreadsheets.OpenReadOnly(sDataFileName, false);
			}
		}

		internal void SendRedrawMessage()
		{
			if (Analysis != null && this.m_AnalysisHandle > 0)
			{
				// Only posted while the handle has been set, that is greater than zero.
				Core.Win32.PostMessage(m_AnalysisHandle, 33188, 0, 0);
			}
		}
		internal void ShowToolTipText(string text, Control pWindow)
		{
			if (CurrentToolTip != null && text != null)
			{
				ToolTip pTool = CurrentToolTip;
				String sText = pTool.GetToolTip(pWindow);
				// The tooltip is set only when the text changes, which avoids resetting the
				// tooltip on every call.
				if (sText.CompareTo(text) != 0)
					pTool.SetToolTip(pWindow, text);
			}
		}
		internal void m_Analysis_BeforeClose(ref bool Cancel)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		public STATISTICA.Application Application
		{
			get
			{
				return m_STATISTICAApplication;
			}
			set
			{
				m_STATISTICAApplication = value;
			}
		}
		public STATISTICA.Analysis Analysis
		{
			get
			{
				return m_Analysis;
			}
			set
			{
				m_Analysis = value;
			}
		}
		public Project Project
		{
			get
			{
				return m_Project;
			}
			set
			{
				m_Project = value;
			}
		}
		public bool IsProjectLoading
		{
			get
			{
				return m_FlagLoadProject;
			}
			set
			{
				m_FlagLoadProject = value;
			}
		}
		/// <summary>
		/// Read only property to get corresponding source data file name at the current stage in the project.
		/// </summary>
		/// <remarks>
		/// There are two stages in the project where the inputdata file is created 
		/// and copied at the temporary location in both cases calculation is not required.
		/// 1) After data definition - Actions : Column selection done in open dialog box as per the specification, Text to numeric conversion, Default missing value, Sampling
		/// 2) After data cleaning - Actions to exclude variables or omit missing in rows are performed.
		/// In all other steps input data file name will be the file saved from 2) or 1) or
		/// the original saved file name or the file name opened at the step by the user after openeing in project.
		/// </remarks>		
		public string DataFileName
		{
			get
			{
				// Lazy load: a project opened without its data file resolves it the first time the
				// name is asked for, but not while loading.
				if (m_bDataFileNotLoadedWhileOpeningProject && !IsProjectLoading)
				{
					CallMethodsOnOpenProject();
					if (this.ProgressBar != null)
						//Hide progress bar
						this.ProgressBar.Visible = false;
				}
				return DataFileAccess.CurrentDataFile;
			}
		}

		public string DataFileNameWithOriginalAccess
		{
			get
			{
				string datafilename = DataFileWithoutSet.CurrentDataFile;
				//if current file saved is not existing get original file of data source
				if (datafilename != null && File.Exists(datafilename))
					return datafilename;
				else
				{
					datafilename = DataFileWithoutSet.OriginalDataFile;
					return datafilename;
				}
			}
		}
		/// <summary>
		/// Returns the name of the validation sample in order specified for following parameters
		/// </summary>
		/// <remarks>
		/// 1) DataCleaningValidationFile.stw If validation sample generated.
		/// 2) CurrentDataFile
		/// 
		/// </remarks>
		public string ValidationDataFileName
		{
			get
			{
				string datafilename = ValidationDataFileNameDCStep;
				if (Project.FirstNode != null && Project.FirstNode.NextSibling != null)
				{
					Model.DataCleaning dataCngModel = (Model.DataCleaning)get_StepModel(Project.FirstNode.NextSibling);
					// The cleaning step's validation sample is used only when it exists and
					// sampling is on; otherwise the current data file is used.
					if (File.Exists(datafilename) && dataCngModel != null && dataCngModel.ValidationSampling != null && dataCngModel.ValidationSampling.SamplingMethod != Core.Enums.ValidationSamplingMethod.NotDefined)
						return datafilename;
				}

				return DataFileWithoutSet.CurrentDataFile;
			}
		}
		/// <summary>
		/// Returns the name of the DataCleaningValidationFile.stw file.
		/// </summary>
		/// <returns>DataCleaningValidationFile.stw</returns>
		public string ValidationDataFileNameDCStep
		{
			get
			{
				return PathToWorkingDirectory + "\\" + Path.GetFileNameWithoutExtension(DataFileWithoutSet.DataFileNameOnly) + ApplicationResource.ID_STATISTICA_ValiddationSpreadsheet_FileName + ApplicationResource.ID_STATISTICA_Spreadsheet_Extension;
			}
		}
		public virtual bool IsValidationSampleExists
		{
			get
			{
				if (Project != null && Project.FirstNode != null && Project.FirstNode.NextSibling != null)
				{
					Model.DataCleaning dataCngModel = (Model.DataCleaning)get_StepModel(Project.FirstNode.NextSibling);
					if (dataCngModel != null && dataCngModel.ValidationSampling != null && dataCngModel.ValidationSampling.SamplingMethod != Core.Enums.ValidationSamplingMethod.NotDefined)
						return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Specify the data file name without calculating again.
		/// </summary>
		public string OriginalWorkingFile
		{
			get
			{
				return DataFileAccess.OriginalWorkingFile;
			}
			set
			{
				DataFileAccess.OriginalWorkingFile = value;
			}
		}
		/// <summary>
		/// Path of working directory
		/// </summary>
		/// <remarks>Contents of this directory to be deleted.
		/// This path created in constructor should not be deleted after deleting its content.
		/// </remarks>

		public string PathToWorkingDirectory
		{
			get
			{
				return m_PathToWorkingDirectory;
			}
			set
			{
				m_PathToWorkingDirectory = value;
			}
		}
		/// <summary>
		/// Path to the original location for the file that was not saved
		/// </summary>
		internal string PathToOriginalFileLocationForNotSavedFile
		{
			get
			{
				return PathToWorkingDirectory + "\\" + ApplicationResource.ID_STATISTICA_DMR_FolderUnsavedDataFile;
			}
		}
		/// <summary>
		/// Path to the original location for the file at the end of Data definition step
		/// </summary>
		internal string PathToDataFileAfterDataDefinitionStep
		{
			get
			{
				return PathToWorkingDirectory + "\\" + ApplicationResource.ID_STATISTICA_DMR_FolderDataFileAfterDataDefinitonStep;
			}
		}
		/// <summary>
		/// Returns the training data file file name at the end of Data cleaning step
		/// </summary>
		/// <remarks>File is named in the same name as original file with extension .stw in the working directory</remarks>
		private string TestingDataFileName
		{
			get
			{
				return PathToWorkingDirectory + "\\" + Path.GetFileNameWithoutExtension(DataFileWithoutSet.OriginalDataFile) + ApplicationResource.ID_STATISTICA_Spreadsheet_Extension;
			}
		}
		/// <summary>
		/// Undo Stack
		/// </summary>
		public Stack UndoStack
		{
			get
			{
				return m_UndoStack;
			}
			set
			{
				m_UndoStack = value;
			}
		}
		/// <summary>
		/// Redo Stack
		/// </summary>
		public Stack RedoStack
		{
			get
			{
				return m_RedoStack;
			}
			set
			{
				m_RedoStack = value;
			}
		}
		/// <summary>
		/// Returns data file access object
		/// </summary>
		public InputDataFileAccess DataFileAccess
		{
			get
			{
				Model.DataDefinition datadefnmodel = DataDefinitionModel;
				if (datadefnmodel != null)
				{
					// Reading this property may set up the data file access when a name is stored
					// but no current file is set, which can show a message box.
					if (datadefnmodel != null && datadefnmodel.DataFileName != null && datadefnmodel.DataFile.CurrentDataFile == null)
						SetDataFileAccess(this, ref datadefnmodel, datadefnmodel.DataFileName);
					if (datadefnmodel != null)
						return datadefnmodel.DataFile;
				}
				return null;
			}
		}
		/// <summary>
		/// Returns data file access object
		/// </summary>
		internal InputDataFileAccess DataFileWithoutSet
		{
			get
			{
				// Sets the back reference when it is missing but never resolves the current file,
				// unlike DataFileAccess.
				if (DataDefinitionModel != null && DataDefinitionModel.DataFile != null && DataDefinitionModel.DataFile.ProjectProperties == null)
				{
					ProjectProperties currentprojectproperties = this;
					DataDefinitionModel.DataFile.InitializeDataFile(ref currentprojectproperties);
				}
				if (DataDefinitionModel != null)
					return DataDefinitionModel.DataFile;
				return null;
			}
		}
		/// <summary>
		/// Target variable node
		/// </summary>
		public NodeTag TargetVariableNode
		{
			get
			{
				for (NodeTag tmp = m_Project.FirstNode; tmp != null; tmp = tmp.NextSibling)
				{
					if (tmp.ID == Core.Enums.StepID.TargetVariable)
						return tmp;
				}
				return null;
			}
		}
		/// <summary>
		/// Project data definition model
		/// </summary>
		public virtual Model.DataDefinition DataDefinitionModel
		{
			get
			{
				if (m_Project.FirstNode != null)
				{
					if (m_Project.FirstNode.ID == Core.Enums.StepID.DataDefinition)
						return (Model.DataDefinition)get_StepModel(m_Project.FirstNode);
				}
				return null;
			}
		}
		/// <summary>
		/// Project step engine model
		/// </summary>
		public virtual Engine.DataDefinition DataDefinitionEngine
		{
			get
			{
				if (m_Project.FirstNode != null)
				{
					if (m_Project.FirstNode.ID == Core.Enums.StepID.DataDefinition)
						return (Engine.DataDefinition)get_StepEngine(m_Project.FirstNode);
				}
				return null;
			}
		}

		public DerivedDictionary TabPagesDefined
		{
			get
			{
				return m_TabPagesDefined;
			}
			set
			{
				m_TabPagesDefined = value;
			}
		}
		/// <summary>
		/// Web Rest API client object
		/// </summary>
		public WebSTATISTICAClient WebSTATISTICAClientObject
		{
			get
			{
				if (m_WebSTATISTICAClient == null)
					m_WebSTATISTICAClient = new WebSTATISTICAClient(this);
				return m_WebSTATISTICAClient;
			}
		}
		/// <summary>
		/// Flag indicating whether all the steps after current step has notification to be cleared.
		/// </summary>
		internal bool ClearingStep
		{
			get
			{
				return m_ClearStep;
			}
			set
			{
				m_ClearStep = value;
			}
		}
		/// <summary>
		/// Flag for all steps to run to completion
		/// </summary>
		internal bool RunToCompletion
		{
			get
			{
				return m_RunToCompletion;
			}
			set
			{
				m_RunToCompletion = value;
			}
		}
		/// <summary>
		/// Information in the project configuration file
		/// </summary>
		internal ProjectConfiguration Configuration
		{
			get
			{
				return m_ProjectConfiguration;
			}
		}
		/// <summary>
		/// Node Tag for a folder to be created in results
		/// </summary>
		internal NodeTag SummaryResultsFolderNode
		{
			get
			{
				NodeTag tag = new NodeTag();
				tag.ID = Core.Enums.StepID.ResultFolderNode;
				tag.NodeName = View.Message.ID_STATISTICA_SummaryReportFolder;
				return tag;
			}
		}
		/// <summary>
		/// Member Status bar that shows the progress of analysis.
		/// </summary>
		internal ProgressBar ProgressBar
		{
			get
			{
				return m_Progress;
			}
			set
			{
				m_Progress = value;
			}
		}
		/// <summary>
		/// ApplicationView object of the add in.
		/// </summary>
		internal ApplicationView ApplicationView
		{
			get
			{
				return m_ApplicationView;
			}
		}
		/// <summary>
		/// Boolean variable to record whether options setting to be updated from dialogs
		/// </summary>
		internal bool OptionSettingMode
		{
			get
			{
				return m_bOptionSettingMode;
			}
			set
			{
				m_bOptionSettingMode = value;
			}
		}
		/// <summary>
		/// tool tip object 
		/// </summary>
		protected virtual System.Windows.Forms.ToolTip CurrentToolTip
		{
			get
			{
				if (ApplicationView == null)
					return null;
				if (m_ToolTip == null)
				{
					m_ToolTip = new ToolTip();
					m_ToolTip.AutoPopDelay = 5000; //5s
					m_ToolTip.ShowAlways = true;
					m_ToolTip.InitialDelay = 1000;//1s
					m_ToolTip.ReshowDelay = 500;//0.5sec
				}
				return m_ToolTip;
			}
			set
			{
				m_ToolTip = value;
			}
		}

		/// <summary>
		/// Option defining whether formatting of cell color,font, bold property should be used for highlighting missing cells if formatting is applied whereever missing values assigned
		/// </summary>
		internal bool UseCellFormatting
		{
			get
			{
				//Currently highliting with cell formatting is not supported
				return false;
			}
		}
		/// <summary>
		/// Value of flag indicating whether the data file is loaded at the time of opening project
		/// </summary>
		internal bool IsDataFileNotLoadedWhileOpeningProject
		{
			get
			{
				return this.m_bDataFileNotLoadedWhileOpeningProject;
			}
		}
		internal string CurrentErrorMessage
		{
			get
			{
				return m_sTempErrorMessage;
			}
			set
			{
				m_sTempErrorMessage = value;
			}
		}
		/// <summary>
		/// Restores the STATISTICA window
		/// </summary>
		private void CommonFunctions_Restore()
		{
			Core.Win32.SendMessageUserDefined(m_AnalysisHandle, Core.Win32.WM_SYSCOMMAND, Core.Win32.SC_RESTORE, 0);
		}
		#region - Private data members

		/// <summary>
		///Data Structure to store project content
		///</summary>
		private DerivedDictionary m_Steps;
		/// <summary>
		/// STATISTICA Application object
		/// </summary>
		private STATISTICA.Application m_STATISTICAApplication = null;
		/// <summary>
		/// STATISTICA Analysis object
		/// </summary>	
		private STATISTICA.Analysis m_Analysis = null;
		/// <summary>
		/// Model of the project
		/// </summary>
		protected Project m_Project = null;
		/// <summary>
		/// Flag on project loading
		/// </summary>
		/// <remarks>
		/// Its value is false till a project open call is called and becomes true when project is loaded.
		/// </remarks>
		protected bool m_FlagLoadProject = false;
		/// <summary>
		/// Name of the working directory's path
		/// </summary>
		protected string m_PathToWorkingDirectory = null;
		/// <summary>
		/// Undo stack of the project
		/// </summary>
		private Stack m_UndoStack = null;
		/// <summary>
		/// Redo stack of the project
		/// </summary>
		private Stack m_RedoStack = null;
		/// <summary>
		/// Object to lock a project 
		/// </summary>
		protected ProjectLock m_ProjectLock = new ProjectLock();
		/// <summary>
		/// DerivedDictionary to hold TabPages defined in the project. For example, Log and parameter setting in SVM
		/// </summary>
		private DerivedDictionary m_TabPagesDefined = new DerivedDictionary();
		/// <summary>
		/// Web REST API client object used in HTTP REST call from Data Miner recipe
		/// </summary>
		private WebSTATISTICAClient m_WebSTATISTICAClient = null;
		/// <summary>
		/// Flag indicating whether steps are being cleared
		/// </summary>
		private bool m_ClearStep = false;
		/// <summary>
		/// To run all steps mode.
		/// </summary>
		private bool m_RunToCompletion = false;
		/// <summary>
		/// Project configuration to set number of recent projects
		/// </summary>
		private ProjectConfiguration m_ProjectConfiguration = new ProjectConfiguration();

		internal int m_AnalysisHandle = -1;//To send window messages to STATISTICA title.
		/// <summary>
		/// Boolean variable to record whether options setting to be updated from dialogs
		/// </summary>

		internal bool m_bOptionSettingMode = false;
		/// <summary>
		/// Status bar with progress control to show status of computation
		/// </summary>
		private ProgressBar m_Progress = null;
		/// <summary>
		/// ApplicationView Object (Main form of STATISTICA Data Miner)
		/// </summary>
		private ApplicationView m_ApplicationView = null;
		/// <summary>
		/// Flag indicating that the data file was not loaded when the project was opened
		/// </summary>
		/// <remarks>
		/// Defines whether a file is loaded when project is opened which in turn sets the project properties in InputDataFileAccess object
		/// which results in entry of current data file property in DataFile container
		/// DataFileName property checks whether this flag is true then assigns the data file to the DataFile container and returns the value.
		/// </remarks>
		private bool m_bDataFileNotLoadedWhileOpeningProject = false;
		/// <summary>
		/// Tooltips for this window
		/// </summary>
		private ToolTip m_ToolTip = null;

		/// <summary>
		/// Error message to be used internally
		/// </summary>
		private string m_sTempErrorMessage = null;
		#endregion
	}
}
