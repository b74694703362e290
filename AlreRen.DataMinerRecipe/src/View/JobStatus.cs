/*
 * Dialog that lists remote jobs, given as WebSTATISTICAJobDescription objects, one row per job
 * with its server status, and lets the user download, open or delete the results of selected rows.
 * AddRowsToListView fetches the server's job list once, matches it by job ID and hides extra
 * values in sub-items, which the button handlers read back by index: 5 for the ID, 6 for the
 * script error, 7 for the numeric status and 8 for the name. Apply downloads completed jobs'
 * results workbooks into the working directory, collecting paths in Output, IDs in JobIDApplied
 * and failures in one message. m_ListOfJobs and the rows must stay in the same order, because a
 * delete removes the same index from both. The second constructor neither builds the form nor
 * fills the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using AlreRen.DataMinerRecipe.Core;
using STATISTICA;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Summary description for JobStatus.
	/// </summary>
	[ComVisible(false)]
	public partial class JobStatus : BaseDialogForm
	{
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonApplySelection;
		private System.Windows.Forms.Button buttonView;
		private System.Windows.Forms.Button buttonDelete;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView listViewJobStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderSubmitTime;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderJobID;
		private System.Windows.Forms.ColumnHeader columnHeaderRunningTime;
		private System.Windows.Forms.ColumnHeader columnHeaderCompleteState;

		private System.Windows.Forms.Label labelHelp;
		/// <summary>
		/// Element i is shown as row i of the list, and every element must be a
		/// WebSTATISTICAJobDescription, as the casts require.
		/// </summary>
		private System.Collections.ArrayList m_ListOfJobs;
		/// <summary>
		/// Local paths of downloaded workbooks, in the same order as m_AppliedJobId; rebuilt on
		/// each Apply, so it reflects only the latest one.
		/// </summary>
		private System.Collections.ArrayList m_OutputWorkBook;		
		private object m_JobDescription = null;
		/// <summary>
		/// False only through the second constructor; it decides whether a delete also removes the
		/// list row.
		/// </summary>
		private bool m_DisplayDialog = true;
		private System.Collections.ArrayList m_AppliedJobId = null;
		/// <summary>
		/// Collects one line per failed job during Apply and is reset to null once shown, so
		/// ErrorMessage reads null after Apply returns.
		/// </summary>
		private string m_ErrorMessage = null;
		public JobStatus(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, System.Collections.ArrayList listOfJobIDs):base(pp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the reference is kept, so deletions below also remove entries from the caller's
			// list.
			m_ListOfJobs = listOfJobIDs;

			// Each row is filled from the server's current state of its job.
			AddRowsToListView();
			AddMouseMoveEventsForControl();
		}

		public JobStatus(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, ref System.Collections.ArrayList listOfJobIDs, bool displayDialog):base(pp)
		{
			// Only the reference is stored, as in the other constructor; neither the form nor the
			// rows are built here.
			m_ListOfJobs = listOfJobIDs;
			m_DisplayDialog = displayDialog;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobStatus));
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonApplySelection = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.listViewJobStatus = new System.Windows.Forms.ListView();
            this.columnHeaderSubmitTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRunningTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCompleteState = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderJobID = new System.Windows.Forms.ColumnHeader();
            this.labelHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            // 
            // buttonApplySelection
            // 
            this.buttonApplySelection.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonApplySelection, "buttonApplySelection");
            this.buttonApplySelection.Name = "buttonApplySelection";
            this.buttonApplySelection.Click += new System.EventHandler(this.buttonApplySelection_Click);
            // 
            // buttonView
            // 
            resources.ApplyResources(this.buttonView, "buttonView");
            this.buttonView.Name = "buttonView";
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // listViewJobStatus
            // 
            this.listViewJobStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSubmitTime,
            this.columnHeaderStatus,
            this.columnHeaderRunningTime,
            this.columnHeaderCompleteState,
            this.columnHeaderJobID});
            this.listViewJobStatus.FullRowSelect = true;
            this.listViewJobStatus.GridLines = true;
            this.listViewJobStatus.HideSelection = false;
            resources.ApplyResources(this.listViewJobStatus, "listViewJobStatus");
            this.listViewJobStatus.MultiSelect = true;
            this.listViewJobStatus.Name = "listViewJobStatus";
            this.listViewJobStatus.UseCompatibleStateImageBehavior = false;
            this.listViewJobStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSubmitTime
            // 
            resources.ApplyResources(this.columnHeaderSubmitTime, "columnHeaderSubmitTime");
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            // 
            // columnHeaderRunningTime
            // 
            resources.ApplyResources(this.columnHeaderRunningTime, "columnHeaderRunningTime");
            // 
            // columnHeaderCompleteState
            // 
            resources.ApplyResources(this.columnHeaderCompleteState, "columnHeaderCompleteState");
            // 
            // columnHeaderJobID
            // 
            resources.ApplyResources(this.columnHeaderJobID, "columnHeaderJobID");
            // 
            // labelHelp
            // 
            this.labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Name = "labelHelp";
            // 
            // JobStatus
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.listViewJobStatus);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.buttonApplySelection);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonRefresh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobStatus";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

		}
		#endregion

		private void buttonApplySelection_Click(object sender, System.EventArgs e)
		{
            try
            {
                if ((ProjectProperties != null) && (ProjectProperties.ProgressBar != null))
                    ProjectProperties.ProgressBar.Start();

                if (listViewJobStatus.SelectedItems != null && listViewJobStatus.SelectedItems.Count > 0)
                {
                    // Disabled while downloads run and re-enabled after the loop.
                    this.buttonApplySelection.Enabled = false;
                    m_ErrorMessage = null;
                    // New lists on each Apply, so Output and JobIDApplied describe only the latest
                    // selection.
                    m_OutputWorkBook = new ArrayList();
                    m_AppliedJobId = new ArrayList();
                    foreach (ListViewItem item in listViewJobStatus.SelectedItems)
                    {
                        if ((ProjectProperties != null) && (ProjectProperties.ProgressBar != null))
                            ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_JobStatus_DownloadingJob + " " + item.SubItems[7].Text);

                        try
                        {
                            // Column 7 holds the numeric status written by AddRowsToListView; text
                            // that fails to parse is reported through the catch below.
                            int jobstatus = int.Parse(item.SubItems[7].Text.Trim());
                            if (jobstatus == (int)WSClientLib.JobStatus.eJSCompleted)
                            {
                                // Only completed jobs are downloaded; the path and the ID are
                                // added together so both lists keep matching positions, even when
                                // the path is null.
                                m_OutputWorkBook.Add(SaveResultsWorkbook(item.SubItems[5].Text));
                                m_AppliedJobId.Add(item.SubItems[5].Text);
                            }
                            else
                            {
                                // A critical error is reported with the script error from column
                                // 6, any other status with its status text from column 1, each
                                // after the job's name from column 8.
                                if (jobstatus == (int)WSClientLib.JobStatus.eJSCriticalError)
                                    m_ErrorMessage = m_ErrorMessage + item.SubItems[8].Text + " (" + Message.ID_STATISTICA_JobStatus_FailedReason + item.SubItems[6].Text + ")\n";
                                else
                                    m_ErrorMessage = m_ErrorMessage + item.SubItems[8].Text + " (" + Message.ID_STATISTICA_JobStatus_FailedReason + item.SubItems[1].Text + ")\n";
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here only adds a line, and the loop continues with the
                            // next selected job.
                            m_ErrorMessage = m_ErrorMessage + item.SubItems[8].Text + " (" + Message.ID_STATISTICA_JobStatus_FailedReason + ex.Message + ")\n";
                        }
                    }
                    this.buttonApplySelection.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_ErrorMessage = m_ErrorMessage + ex.Message + "\n";
            }
            finally
            {
                if ((ProjectProperties != null) && (ProjectProperties.ProgressBar != null))
                    ProjectProperties.ProgressBar.Stop();

                // All collected failures appear in one message box, headed by the download-failed
                // text.
                if (m_ErrorMessage != null)
                {
                    m_ErrorMessage = Message.ID_STATISTICA_JobStatus_FailedToDownloadJob + "\n" + m_ErrorMessage;
                    Resource.MessageBoxOK(m_ErrorMessage, ProjectProperties);
                    m_ErrorMessage = null;
                }
            }
		}

		private void buttonView_Click(object sender, System.EventArgs e)
		{				
			if (listViewJobStatus.SelectedItems != null && listViewJobStatus.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in listViewJobStatus.SelectedItems)
				{
                    int jobstatus = int.Parse(item.SubItems[7].Text.Trim());
					// Passes the ID, the script error and the parsed status; a completed job's
					// workbook opens and the dialog closes.
					ViewResultsWorkBook(item.SubItems[5].Text,item.SubItems[6].Text, jobstatus);
				}
			}
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (listViewJobStatus.SelectedItems != null && listViewJobStatus.SelectedItems.Count > 0)
			{
				foreach (ListViewItem item in listViewJobStatus.SelectedItems)
				{
					// item.Index is passed so the same position is removed from m_ListOfJobs and
					// from the rows.
					DeleteJobFromServer(item.SubItems[5].Text,item.Index);
				}
			}
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			// Rebuilds every row from a fresh server query.
			AddRowsToListView();
		}

		private void ViewResultsWorkBook(string JobID, string scriptError, int jobStatus)
		{            
			// Completed jobs open their workbook and critical errors show their script error;
			// other statuses do nothing.
			if (jobStatus == (int)WSClientLib.JobStatus.eJSCompleted  )
			{                
				Workbook ResultWorkBook = null;
                WSClientLib.JobStatus ResultWorkBookStatus = WSClientLib.JobStatus.eJSCompleted;
                // This overload uses the status passed in instead of asking the server again.
                string temp = ResultsWorkbook(JobID, ref ResultWorkBook, ref ResultWorkBookStatus);
				if (ResultWorkBook != null)
				{
					// The dialog closes only when a workbook was opened; the COM reference is
					// released below in both cases.
					ResultWorkBook.Visible = true;
					// Close the dialog window
					Close();
				}
				CommonFunctions.ReleaseComObject(ref ResultWorkBook);
			}
			else if (jobStatus == (int) WSClientLib.JobStatus.eJSCriticalError)
			{
				object missing = System.Type.Missing;
				Resource.MessageBoxOK(scriptError, MessageBoxButtons.OK,ProjectProperties);
			}
		}

		private void DeleteJobFromServer(string JobID, int index)
		{
			// The job is deleted on the server first, then locally.
			DeleteJobFromServer(JobID);
			m_ListOfJobs.RemoveAt(index);
            if (m_DisplayDialog)
                listViewJobStatus.Items.RemoveAt(index);
			// The dialog closes once its last row is gone.
			if ((listViewJobStatus.Items ==null) ||(!(listViewJobStatus.Items.Count > 0)))
				Close();
		}

		internal void DeleteJobFromServer(string JobID)
		{
			if (JobID != null)
			{
				// One status call per delete skips jobs that the server already reports as saved
				// and deleted.
				if (!(WebSTATISTICAClient.JobClient.JobClient.CheckJobStatus(JobID) == WSClientLib.JobStatus.eJSSavedAndDeleted))
					WebSTATISTICAClient.JobClient.JobClient.DeleteJob(JobID);
			}
		}

		public ArrayList get_OutputWorkBookPath()
		{
			return m_OutputWorkBook;
		}

		public object get_JobDescription()
		{
			return m_JobDescription;
		}

		// optimization - Reducing web calls
		public bool get_JobStatusOfAllJobs(ref System.Array jobStatus)
		{
			String[] jobIDs = get_JobIDsOfAllJobs();
			// One web call covers all jobs of the dialog.
			System.Array jobStatusArray = (System.Array)WebSTATISTICAClient.JobClient.JobClient.CheckJobsStatus(jobIDs);
			for (int k = 0; k < jobStatusArray.GetLength(0); k++)
				jobStatus.SetValue(((WSClientLib.JobStatus)((int)jobStatusArray.GetValue(k))).ToString().Substring(3),k);

			return true;
		}

		public bool get_JobInfoOfAllJobs(ref System.Array jobInfo)
		{
			String[] jobIDs = get_JobIDsOfAllJobs();
			// could throw an exception

            System.Array jobInfoArray = null;
            try
            {
                // If fetching the server's job list fails, false is returned and the caller treats
                // every job as having no info.
                jobInfoArray = (System.Array)WebSTATISTICAClient.JobClient.JobClient.GetJobList(false);         
            }
            catch{
                return false;
            }
			Hashtable ht = new Hashtable();
			foreach(WSClientLib.JobInfo item in jobInfoArray)
			{
				// Indexed by ID so jobs can be matched in any order; a duplicate ID in the server
				// list makes Add throw.
				ht.Add(item.ID,item);
			}
			// the hashtable can contain more items than the array, assign corresponding entries from the hashtable
			// to the array in terms of Job ids
			int ii = 0;
			foreach (String id in jobIDs)
			{
				// Slots are filled in m_ListOfJobs order, and jobs missing from the server list
				// get null.
				if (ht.ContainsKey(id))
					jobInfo.SetValue(ht[id],ii);
				else
                {
                    jobInfo.SetValue(null, ii);
                }
				ii++;

			}

			return true;
		}

		/// <summary>
		/// get the list of job ids
		/// </summary>
		/// <returns></returns>
		private string[] get_JobIDsOfAllJobs()
		{
			string[] jobIDs = new string [m_ListOfJobs.Count];
			for ( int i = 0 ;i < m_ListOfJobs.Count;i++)
			{
				jobIDs[i] = ((AlreRen.DataMinerRecipe.Model.WebSTATISTICAJobDescription)m_ListOfJobs[i]).ID;
			}
			return jobIDs;
		}

		/// <summary>
		/// delete all the jobs associated with this dialog
		/// </summary>
		public void DeleteAllJobs()
		{
			// IDs are copied first because each delete shrinks m_ListOfJobs; index 0 always points
			// at the job currently being deleted.
			string[] jobIDs = get_JobIDsOfAllJobs();
			for (int i = 0;i < jobIDs.GetLength(0);i++)
			{
				// A failure on one job is ignored so the remaining jobs are still deleted.
				try{DeleteJobFromServer(jobIDs[i],0);}catch(Exception){}
			}
		}
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			hevent.Handled = true; 
			// Show help here...
			CommonFunctions.CallHelp(HelpIds.ID_HelpID_JobStatus);
		}
		/// <summary>
		/// Makes one status call and returns its result; the local path, or null, comes back
		/// through localfilepath.
		/// </summary>
		private WSClientLib.JobStatus ResultsWorkbook(string JobID, ref Workbook resultWorkbook, ref string localfilepath)
		{
			// This is a WEB call, the worst case we need to call not more than once
			WSClientLib.JobStatus jobStatus = WebSTATISTICAClient.JobClient.JobClient.CheckJobStatus(JobID);
			localfilepath = ResultsWorkbook(JobID, ref resultWorkbook, ref jobStatus);
			return jobStatus;
		}

		private string ResultsWorkbook(string JobID, ref Workbook resultWorkbook, ref WSClientLib.JobStatus jobStatus)
		{
			if (jobStatus  == WSClientLib.JobStatus.eJSCompleted)
			{
				string output = ResultsWorkbook(JobID);
				if (output !=null && File.Exists(output))
				{
					// A path is returned only for a completed job whose file exists locally, and
					// that workbook is opened in the application.
					resultWorkbook = (Workbook)App.Workbooks.Open(output, false);
					return output;
				}
			}
			return null;
		}

		/// <summary>
		/// One row per job of this dialog, in the order of its list: submit time, status, running
		/// time, completion and job name; then, not shown, the job ID (5), the script error (6),
		/// the status code (7) and the job's name for messages (8).
		/// </summary>
		private void AddRowsToListView()
		{
			// Cleared first so a refresh replaces the rows instead of adding to them.
			listViewJobStatus.Items.Clear();
			// Sized to the job count so get_JobInfoOfAllJobs can fill one slot per job.
			System.Array jobInfo = new object[m_ListOfJobs.Count];
			bool bInfo = get_JobInfoOfAllJobs(ref jobInfo);
			for (int i = 0; i < m_ListOfJobs.Count; i++)
			{
				AlreRen.DataMinerRecipe.Model.WebSTATISTICAJobDescription job = (AlreRen.DataMinerRecipe.Model.WebSTATISTICAJobDescription)m_ListOfJobs[i];
				// When the list call failed, every row takes the fallback branch.
				object info = bInfo ? jobInfo.GetValue(i) : null;
				// The job's AdditionalInfo, when present, names the row; otherwise its ID does.
				string name = job.AdditionalInfo == null ? job.ID : job.AdditionalInfo.ToString();
				ListViewItem item = new ListViewItem(job.JobSubmitted.ToString());
				if (info != null)
				{
					WSClientLib.JobInfo ji = (WSClientLib.JobInfo)info;
					item.SubItems.Add(ji.StatusString);
					item.SubItems.Add(ji.TimeRunning.ToString());
					item.SubItems.Add(ji.Progress_PercentComplete.ToString() + "%");
					item.SubItems.Add(name);
					item.SubItems.Add(job.ID);
					item.SubItems.Add(ji.ScriptErrorString);
					item.SubItems.Add(((int)ji.Status).ToString());
				}
				else
				{
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.SubItems.Add(name);
					item.SubItems.Add(job.ID);
					item.SubItems.Add("");
					// Jobs missing from the server list cost one extra status call each so column
					// 7 still holds a code.
					item.SubItems.Add(((int)WebSTATISTICAClient.JobClient.JobClient.CheckJobStatus(job.ID)).ToString());
				}
				item.SubItems.Add(name);
				listViewJobStatus.Items.Add(item);
			}
		}

		/// <summary>
		/// Downloads the results workbook of a finished job (saved under KeyToResultsWorkbook in
		/// its results) into the working directory; returns the local file, or null.
		/// </summary>
		private string ResultsWorkbook(string JobID)
		{
			object page = null;
			WSClientLib._Dictionary results = WebSTATISTICAClient.JobClient.JobClient.GetJobResults(JobID, out page);
			// Null is returned when the job has no results or no entry under KeyToResultsWorkbook.
			if (results == null) return null;
			object key = KeyToResultsWorkbook;
			object remote = results.get_Item(ref key);
			if (remote == null) return null;
			string local = TempResultsWorkbookName(remote.ToString());
			// The remote file is saved under a fresh local name, and GetFile's result is returned
			// as the local path.
			return WebSTATISTICAClient.JobClient.RepositoryClient.GetFile(remote.ToString(), local, true);
		}

		private string SaveResultsWorkbook(string JobID)
		{
            return  ResultsWorkbook(JobID);
		}

		/// <summary>
		/// Create a name for the memory based result workbook
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		protected virtual string TempResultsWorkbookName(string filename)
		{
			// Example: working directory plus "\" plus a new GUID plus ".stw"; every call makes a
			// new name, so downloading the same job twice gives two files.
			return Path + "\\" +  System.Guid.NewGuid().ToString() +".stw";
		}

		protected override string GetTextToolTip(Control c)
		{   			
			if (c == buttonRefresh)
			{
				return ToolTips.WebSTATISTICA_JobStatus_buttonRefresh;
			}
			else if (c == buttonClose)
			{
				return ToolTips.WebSTATISTICA_JobStatus_buttonClose;
			}
			else if (c == buttonApplySelection)
			{
				return ToolTips.WebSTATISTICA_JobStatus_buttonApplySelection;
			}
			else if (c == buttonView)
			{
				return ToolTips.WebSTATISTICA_JobStatus_buttonView;
			}
			else if (c == buttonDelete)
			{
				return ToolTips.WebSTATISTICA_JobStatus_buttonDelete;
			}
			else if (c == listViewJobStatus)
			{
				return ToolTips.WebSTATISTICA_JobStatus_listViewJobStatus;
			}
			return base.GetTextToolTip(c);
		}

        public ArrayList Output
        {
            get
            {
               return m_OutputWorkBook;
            }
        }

        /// <summary>
        /// Virtual so a subclass can read the workbook from a different results entry.
        /// </summary>
        public virtual string KeyToResultsWorkbook
        {
          get
            {
             return "ResultsWorkbook";
            }
        }

        internal ArrayList JobIDApplied
        {
            get
            {
                return m_AppliedJobId;
            }
        }

        /// <summary>
        /// Read through ProjectProperties on every use, so nothing is cached in the dialog.
        /// </summary>
        AlreRen.DataMinerRecipe.Engine.WebSTATISTICAClient WebSTATISTICAClient
        {
            get
            {
                return ProjectProperties.WebSTATISTICAClientObject;
            }
        }
        string Path
        {
            get
            {
                return ProjectProperties.PathToWorkingDirectory;
            }
        }

        STATISTICA.Application App
        {
            get
            {
                return ProjectProperties.Application;
            }
        }

        internal string ErrorMessage
        {
            get
            {
                return this.m_ErrorMessage;
            }
        }
	}
}
