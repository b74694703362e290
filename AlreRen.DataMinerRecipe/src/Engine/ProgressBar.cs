/*
 * Shows a progress dialog around a long analysis and switches off application options that would
 * interfere while it runs. ProgressBar keeps the dialog, the owning view and the cancel-button
 * flag in one ProgressBarObject, which AnalysisOptionsSettings shares in order to reach the
 * project's options. Opening the dialog first saves and disables auto-minimize, progress display,
 * warnings, spreadsheet logging and auto-recalculate. Closing forces a COM cleanup and then
 * restores the saved values. ShowStatus opens the dialog on demand, and Stop closes it only while
 * the kill flag holds true.
 */
using System;
using STATISTICA;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProgressBar
    {
        #region Local Member Variables

		/// <summary>
		/// Shared with AnalysisOptionsSettings; the AppView and ProgresBar properties read and
		/// write through it.
		/// </summary>
		ProgressBarObject m_ProgressBarObject = null;
        /// <summary>
        /// A boxed true; Start overloads hand this same boxed object to callers through kill, and
        /// Stop(ref kill) closes the dialog only while kill unboxes to true.
        /// </summary>
        object m_Kill = true;
        string m_sMessage = null;
        AnalysisOptionsSettings m_AnalysisOptionsSettings = null;

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// AppView is stored in the shared object before the settings helper is created, so the
        /// helper sees the view through that same instance.
        /// </summary>
        public ProgressBar(AlreRen.DataMinerRecipe.View.ApplicationView app)
        { 
			m_ProgressBarObject = new ProgressBarObject();
			AppView = app;
			// The field starts as null, so this test always passes here and every ProgressBar gets
			// its own settings helper.
			if (m_AnalysisOptionsSettings == null)
				m_AnalysisOptionsSettings = new AnalysisOptionsSettings (ref m_ProgressBarObject);
        }
        #endregion

        #region Private/Protected/Internal Function
		/// <summary>
		/// Options are saved and disabled before the dialog appears; minimizing happens only when a
		/// view exists. DoEvents lets the new dialog paint.
		/// </summary>
		protected void StartProgressBar(bool bCancelButtonVisible, bool bMinimizeApplication)
		{
			if (AppView != null)
			{
				if (m_AnalysisOptionsSettings != null)
					m_AnalysisOptionsSettings.SetOptions ();
                if (bMinimizeApplication)
				    AppView.Minimize();
			}

			m_ProgressBarObject.bCancelButton = bCancelButtonVisible;
			StartProgressBarInSeperateThread(m_ProgressBarObject);
            System.Windows.Forms.Application.DoEvents();
		}
		/// <summary>
		/// Creates the dialog only if none is open, parented to the view's window handle, so
		/// m_AppView must be set before this is called.
		/// </summary>
		protected void StartProgressBarInSeperateThread(object objProgresBar)
		{
			ProgressBarObject pbObject = (ProgressBarObject)objProgresBar;
			if (pbObject.m_ProgressBar == null)
				pbObject.m_ProgressBar = DataMinerRecipe.View.ProgressBarDlg.ShowAsyncProgress(pbObject.bCancelButton, new WindowWrapper(pbObject.m_AppView.Handle));
		}

		/// <summary>
		/// Tears the dialog down, then forces a collection and waits for finalizers so released COM
		/// objects are freed. Options are restored last, even when no dialog was open.
		/// </summary>
		protected void CloseProgressBar()
		{
			if (ProgresBar != null)
			{
				ProgresBar.DestroyDialog();
				ProgresBar = null;
			}
            #region  Cleanup COM
            GC.Collect();
            GC.WaitForPendingFinalizers();

            //needed to properly paint the dialog
            System.Windows.Forms.Application.DoEvents();
            #endregion
			if (m_AnalysisOptionsSettings != null)
				m_AnalysisOptionsSettings.ResetOptions ();
		}
        #endregion

        #region Properties
        /// <summary>
        /// A null value means no dialog is shown; Visible and ShowStatus test for that.
        /// </summary>
        internal DataMinerRecipe.View.ProgressBarDlg.AsyncProgress ProgresBar
		{
			get
			{
				return m_ProgressBarObject.m_ProgressBar;
			}
			set
			{
				m_ProgressBarObject.m_ProgressBar = value;
			}
		}

        /// <summary>
        /// If no dialog is open, one is opened with the stored cancel-button flag and the
        /// application minimized before the message is set.
        /// </summary>
        internal void ShowStatus(string message)
        {

            m_sMessage = message;
            //if visible is set to false, we have already stopped everything..."quit" hitting the other object than we land here!
            //asyncProgress is null if we were run in a non-visible mode (i.e., via IStreamCommands)
            //for such cases, we can't control the progress bar!
            if (ProgresBar == null)
            {
                if (m_ProgressBarObject != null)
                {
                    StartProgressBar(m_ProgressBarObject.bCancelButton, true);
                }
            }
            if (ProgresBar != null)
                ProgresBar.SetMessage(message);

            System.Windows.Forms.Application.DoEvents();
        }
        protected AlreRen.DataMinerRecipe.View.ApplicationView AppView
		{
			get
			{
				return m_ProgressBarObject.m_AppView;
			}
			set
			{
				m_ProgressBarObject.m_AppView = value;
			}
		}

        /// <summary>
        /// Setting true opens the dialog with the stored cancel-button flag and without minimizing;
        /// setting false goes through Stop, which closes only while m_Kill is true.
        /// </summary>
        internal bool Visible
        {
            get
            {
                return (this.ProgresBar != null);
            }
            set
            {
                if (value == true)
                {
                    bool bCancelButton = m_ProgressBarObject != null ? m_ProgressBarObject.bCancelButton : false; 
                    StartProgressBar(bCancelButton, false); //ignor value of local value!
                }                
                else
                    this.Stop();
                //this is not visible, so force to close the dialog properly
                System.Windows.Forms.Application.DoEvents();
            }
        }

		internal void Start()
		{
			Start(ref m_Kill, false, false);
		}
        /// <summary>
        /// bVisible is passed on as the cancel button's visibility, not the dialog's; kill is
        /// overwritten with the boxed m_Kill.
        /// </summary>
        internal void Start(ref object kill, bool bVisible, bool bMinimizeApplication)
        {
            kill = m_Kill;
            StartProgressBar(bVisible, bMinimizeApplication);
        }
        internal void Start(ref object kill)
        {
            Start(ref kill, false, false);
        }
				
		/// <summary>
		/// The only parameterless start that shows the cancel button.
		/// </summary>
		internal void StartWithCancelButton()
		{
			Start(ref m_Kill, true, false);
        }
        internal void Stop()
        {
            Stop(ref m_Kill);           
        }

        /// <summary>
        /// kill must hold a boxed bool; a false value leaves the dialog open and the options
        /// unchanged.
        /// </summary>
        internal void Stop(ref object kill)
        {
            if ((bool)kill == false)
                return;

            CloseProgressBar();
        }

		internal void Start(bool bMinimizeApplication)
		{
            Start(ref m_Kill, false, bMinimizeApplication);
		}

		/// <summary>
		/// Has no effect when no dialog is open; SetCancelButtonEnabled below follows the same
		/// rule.
		/// </summary>
		internal void SetCancelButton(bool bVisible)
		{
			if (m_ProgressBarObject != null && m_ProgressBarObject.m_ProgressBar != null)
				m_ProgressBarObject.m_ProgressBar.SetCancelButton(bVisible);
		}

		internal void SetCancelButtonEnabled(bool bEnabled)
		{
			if (m_ProgressBarObject != null && m_ProgressBarObject.m_ProgressBar != null)
				m_ProgressBarObject.m_ProgressBar.SetCancelButtonEnabled(bEnabled);
		}

    #endregion
    }

	/// <summary>
	/// Saves and restores application options around a progress run. Each saved value is boxed, so
	/// null means "not saved in this cycle". A second SetOptions call before ResetOptions therefore
	/// keeps the original values instead of the already-disabled ones.
	/// </summary>
	internal class AnalysisOptionsSettings
	{
		object m_bTempAutoMinimizeOption = null;
		object m_bProgressBarEnabled = null;
		object m_bShowAnalysisWarningDialog = null;
		object m_bAuditTrialLoggingEnabled = null;
		object m_bAuditTrialLoggingPromptComments = null;
		ProgressBarObject m_ProgressBarObject = null;
		object m_bAutoRecalculateSpreadsheetFormulae = null;

		internal AnalysisOptionsSettings (ref ProgressBarObject pbo)
		{
			m_ProgressBarObject = pbo;
		}

		internal void SetOptions ()
		{
			// Without a view, project properties and analysis, nothing is saved or changed.
			if (m_ProgressBarObject != null && m_ProgressBarObject.m_AppView != null && m_ProgressBarObject.m_AppView.ProjectProperties != null
				&& m_ProgressBarObject.m_AppView.ProjectProperties.Analysis != null)
			{
				if (m_bTempAutoMinimizeOption == null)
				{
					m_bTempAutoMinimizeOption = m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.AutoMinimize;
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.AutoMinimize = false;
				}
				if (m_bProgressBarEnabled == null)
				{
					m_bProgressBarEnabled = m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.DisplayProgressBar;
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.DisplayProgressBar = false;
				}
				if (m_bShowAnalysisWarningDialog == null)
				{
					m_bShowAnalysisWarningDialog = m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.ShowWarnings;
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.ShowWarnings = false;
				}
				if (m_bAuditTrialLoggingEnabled == null)
				{
					m_bAuditTrialLoggingEnabled = m_ProgressBarObject.m_AppView.ProjectProperties.Application.Option.Spreadsheet.LoggingEnabled;
                    // Logging is read from the spreadsheet options but switched off, and later
                    // restored as 1 or 0, through profile entries.
                    STATISTICAFunctionsAddIn.SetProfileEntryIntDMR(STATISTICAFunctionsAddIn.ID_ENTRY_NEWSPREADSHEETS_LOGGING, 0);
				}
				if (m_bAuditTrialLoggingPromptComments == null)
				{
					m_bAuditTrialLoggingPromptComments = m_ProgressBarObject.m_AppView.ProjectProperties.Application.Option.Spreadsheet.LoggingPromptComments;
                    STATISTICAFunctionsAddIn.SetProfileEntryIntDMR(STATISTICAFunctionsAddIn.ID_ENTRY_NEWSPREADSHEETS_LOGGING_PROMPT_COMMENTS, 0);
				}
                if (m_bAutoRecalculateSpreadsheetFormulae == null)
                {
                    m_bAutoRecalculateSpreadsheetFormulae = m_ProgressBarObject.m_AppView.ProjectProperties.Application.Option.Spreadsheet.AutoRecalculate;
                    m_ProgressBarObject.m_AppView.ProjectProperties.Application.Option.Spreadsheet.AutoRecalculate = false;
                }
			}
		}

		/// <summary>
		/// Restores only the values that were saved, then clears all of them even when the guard
		/// fails, so the next SetOptions captures fresh values.
		/// </summary>
		internal void ResetOptions ()
		{
			if (m_ProgressBarObject != null && m_ProgressBarObject.m_AppView != null && m_ProgressBarObject.m_AppView.ProjectProperties != null
				&& m_ProgressBarObject.m_AppView.ProjectProperties.Analysis != null)
			{
				if (m_bTempAutoMinimizeOption != null)
				{
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.AutoMinimize = (bool)m_bTempAutoMinimizeOption;
				}
				if (m_bShowAnalysisWarningDialog != null)
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.ShowWarnings = (bool)m_bShowAnalysisWarningDialog;
				if (m_bProgressBarEnabled != null)
					m_ProgressBarObject.m_AppView.ProjectProperties.Analysis.AnalysisOption.DisplayProgressBar = (bool)m_bProgressBarEnabled;
				if (m_bAuditTrialLoggingEnabled != null)
					STATISTICAFunctionsAddIn.SetProfileEntryIntDMR(STATISTICAFunctionsAddIn.ID_ENTRY_NEWSPREADSHEETS_LOGGING, (bool)m_bAuditTrialLoggingEnabled == true ? 1 : 0);
				if (m_bAuditTrialLoggingPromptComments != null)
					STATISTICAFunctionsAddIn.SetProfileEntryIntDMR(STATISTICAFunctionsAddIn.ID_ENTRY_NEWSPREADSHEETS_LOGGING_PROMPT_COMMENTS, (bool)m_bAuditTrialLoggingPromptComments == true ? 1 : 0);
				if (m_bAutoRecalculateSpreadsheetFormulae != null)
					m_ProgressBarObject.m_AppView.ProjectProperties.Application.Option.Spreadsheet.AutoRecalculate = (bool)m_bAutoRecalculateSpreadsheetFormulae;
			}
			m_bTempAutoMinimizeOption = null;
			m_bShowAnalysisWarningDialog = null;
			m_bProgressBarEnabled = null;
			m_bAuditTrialLoggingEnabled = null;
			m_bAuditTrialLoggingPromptComments = null;
			m_bAutoRecalculateSpreadsheetFormulae = null;
		}
	}

	/// <summary>
	/// A plain holder for a handle object and a cancel flag, with no behavior of its own.
	/// </summary>
	internal class StepCancel
	{
		#region Local variable
		internal object iDMHandle = null;
		internal bool bCancel = false;
		#endregion

		#region Constructor/Destructor
		public StepCancel()
		{
		}
		#endregion
	}

	/// <summary>
	/// State shared by reference between ProgressBar and AnalysisOptionsSettings: the open dialog,
	/// the owning view and whether the cancel button is shown.
	/// </summary>
	internal class ProgressBarObject
	{
		#region Local variable
		internal DataMinerRecipe.View.ProgressBarDlg.AsyncProgress m_ProgressBar = null;
		internal DataMinerRecipe.View.ApplicationView m_AppView = null;
		internal bool bCancelButton = false;
		#endregion

		#region Constructor/Destructor
		public ProgressBarObject()
		{

		}
		#endregion
	}
} // End of AlreRen Namespace

// End of File
