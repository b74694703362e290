using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// An indeterminate progress dialog that runs a modal loop on its own thread. It closes itself
    /// once the destroy event is signalled.
    /// </summary>
    [ComVisible(false)] 
    public class ProgressBarDlg : Form
    {
        #region NonUserMethods

        /// <summary>
        /// Do not use it
        /// </summary>
        private System.Threading.ManualResetEvent m_destroyDialogEvent = null;
        
        /// <summary>
        /// Do not use it
        /// </summary>
        private System.Threading.ManualResetEvent m_cancelEvent = null;

        /// <summary>
        /// Do not use it
        /// </summary>
        private IWin32Window m_wndCenterOn = null;
        
        /// <summary>
        /// Do not use it
        /// </summary>
        private IWin32Window m_wndApp = null;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelMessage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Class constructor, do not use it
        /// </summary>
        public ProgressBarDlg()
        {
            Init(null, null, null, false);
        }

        /// <summary>
        /// Class constructor, do not use it
        /// </summary>
        /// <param name="wndCenterOn"></param>
        /// <param name="stopEvent"></param>
        /// <param name="cancelEvent"></param>
        /// <param name="bAllowCancel"></param>
        public ProgressBarDlg(IWin32Window wndCenterOn, System.Threading.ManualResetEvent stopEvent, System.Threading.ManualResetEvent cancelEvent, bool bAllowCancel)
        {
            Init(wndCenterOn, stopEvent, cancelEvent, bAllowCancel);
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="wndCenterOn"></param>
        /// <param name="stopEvent"></param>
        /// <param name="cancelEvent"></param>
        /// <param name="bAllowCancel"></param>
        private void Init(IWin32Window wndCenterOn, System.Threading.ManualResetEvent stopEvent, System.Threading.ManualResetEvent cancelEvent, bool bAllowCancel)
        {
            // The top-level application window is disabled while this dialog shows and re-enabled
            // when it closes.
            m_wndApp = (wndCenterOn != null ? Win32.GetTopParent(wndCenterOn.Handle) : null);
            m_wndCenterOn = wndCenterOn;
            m_destroyDialogEvent = stopEvent;
            m_cancelEvent = cancelEvent;

            InitializeComponent();

            Load += new EventHandler(ProgressBarDlg_Load);

            if (m_cancelEvent == null)
                cancelButton.Enabled = false;

            cancelButton.Enabled = bAllowCancel;
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBarDlg_Load(object sender, EventArgs e)
        {
            timer1.Start();
            if (m_wndCenterOn != null)
                Win32.CenterWindow(Handle, m_wndCenterOn.Handle);		
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <returns></returns>
        public bool IsCancelling()
        {
            // A zero timeout only polls the event and never blocks the UI thread.
            return (m_cancelEvent != null) && m_cancelEvent.WaitOne(0, false);
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <returns></returns>
        public bool IsDestroying()
        {
            return (m_destroyDialogEvent != null) && m_destroyDialogEvent.WaitOne(0, false);
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <returns></returns>
        public bool IsAsync()
        {
            // The dialog counts as asynchronous only when it was given a destroy event, as
            // AsyncProgress always does.
            return m_destroyDialogEvent != null;
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // In async mode cancel only signals the worker. The dialog stays open until the worker
            // sets the destroy event, and the wait cursor shows that it is pending.
            if (IsAsync())
            {
                m_cancelEvent.Set();
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                timer1.Stop();
                Close();
            }
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Once cancel has been requested the bar stops moving.
            if (!IsCancelling())
            {
                // With Minimum 0 and Maximum 99, range is 100. A value of 98 gives 99, which is
                // reset to 0 below, so the bar cycles through 0 to 98.
                int range = progressBar1.Maximum - progressBar1.Minimum + 1;
                int pos = (progressBar1.Value + 1) % range + progressBar1.Minimum;

                if ( pos >= progressBar1.Maximum )
                    pos = progressBar1.Minimum;
                
                progressBar1.Value = pos;
            }

            // Walks the z-order below this dialog to find the next visible window.
            IntPtr hWndPrev = Handle;
            while (hWndPrev != IntPtr.Zero)
            {
                hWndPrev = Win32.GetWindow(hWndPrev, Win32.GW_HWNDNEXT);
                if (Win32.IsWindowVisible(hWndPrev))
                {
                    break;
                }
            }

            // Keeps the application window directly beneath the dialog so the dialog is never
            // covered by it. The async flag posts the request instead of waiting on the thread
            // that owns that window.
            if (m_wndApp != null && hWndPrev != m_wndApp.Handle)
            {
                Win32.SetWindowPos(m_wndApp.Handle, Handle, 0, 0, 0, 0, 
							    Win32.SWP_ASYNCWINDOWPOS | 
                                Win32.SWP_NOMOVE |
                                Win32.SWP_NOSIZE);
            }

            // If the application holds the foreground, it is handed to the dialog. If nothing is
            // active at all, the dialog activates itself.
            IntPtr hWndFore = Win32.GetForegroundWindow();
            if (m_wndApp != null && hWndFore == m_wndApp.Handle)
            {
                Win32.SetForegroundWindow(Handle);
            } 
            else if (hWndFore == IntPtr.Zero && 
                     Win32.GetActiveWindow() == IntPtr.Zero && 
                     Win32.GetFocus() == IntPtr.Zero )
            {
                Activate();
            }

            if (IsDestroying())
            {
                // The application window must be re-enabled before Close, because
                // ShowThreadedDialog disabled it by hand.
                if (m_wndApp != null && m_wndApp.Handle != IntPtr.Zero)
                    Win32.EnableWindow(m_wndApp.Handle, true);
                timer1.Stop();
                Close();
            }
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        private void ShowThreadedDialog()
        {
            // No owner is passed to ShowDialog. The application window is disabled here instead,
            // and the timer re-enables it.
            if (m_wndApp != null && m_wndApp.Handle != IntPtr.Zero)
                Win32.EnableWindow(m_wndApp.Handle, false);

            ShowDialog((IWin32Window)null);
        }
        #endregion

        #region UserMethods

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="bAllowCancel"></param>
        /// <param name="wndCenterOn"></param>
        /// <returns></returns>
        public static AsyncProgress ShowAsyncProgress(bool bAllowCancel, IWin32Window wndCenterOn)
        {
            // The dialog itself is created later on the new thread, inside ThreadProc, so its
            // controls belong to that thread.
            AsyncProgress progress = new AsyncProgress(wndCenterOn, bAllowCancel);

            System.Threading.Thread thread = new System.Threading.Thread(
                new System.Threading.ThreadStart(progress.ThreadProc));
            
            // Set before Start so that DestroyDialog can always Join the thread.
            progress.m_thread = thread;
            thread.Start();

            // Returns only once the dialog and its window exist on the new thread.
            progress.m_dialogReadyEvent.WaitOne();

            return progress;
        }

        /// <summary>
        /// Sets the dialog's text with the message parameter
        /// </summary>
        /// <param name="sMessage"></param>
        internal void SetMessage(string sMessage)
        {
            // This sets the window caption, not labelMessage. Calls from other threads are
            // marshalled with Invoke and block until the update has run.
            if (!InvokeRequired)
            {
                Text = sMessage;
            }
            else
                Invoke(new SetMessageDelegate(SetMessage), new object[] { sMessage });
        }

        /// <summary>
        /// Sets the Location Of ProgresBar
        /// </summary>
        private void SetLocationOfProgresBar()
        {
            progressBar1.Location = new Point(labelMessage.Location.X + labelMessage.Width + 4,labelMessage.Location.Y);
        }

        /// <summary>
        /// Sets the cancel button on the Visible or not
        /// </summary>
        /// <param name="bVisible"></param>
        internal void SetCancelButton(bool bVisible)
        {
            if (!InvokeRequired)
            {
                cancelButton.Visible = bVisible;
            }
            else
                Invoke(new SetCancelButtonDelegate(SetCancelButton), new object[] { bVisible });
        }

        /// <summary>
        /// Sets the Visible property of the dialog
        /// </summary>
        /// <param name="bVisible"></param>
        internal void SetVisible(bool bVisible)
        {
            if (!InvokeRequired)
            {
                Visible = bVisible;
            }
            else
                Invoke(new SetCancelButtonDelegate(SetVisible), new object[] { bVisible });
        }

        /// <summary>
        /// Sets the the cancel button enabled or not
        /// </summary>
        /// <param name="bEnabled"></param>
        internal void SetCancelButtonEnabled(bool bEnabled)
        {
            if (!InvokeRequired)
            {
                // Enabling also makes the button visible. Disabling leaves its visibility
                // unchanged.
                if (bEnabled)
                    cancelButton.Visible = bEnabled;
                cancelButton.Enabled = bEnabled;
            }
            else
                Invoke(new SetCancelButtonDelegate(SetCancelButtonEnabled), new object[] {bEnabled } );
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressBarDlg));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 99;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // ProgressBarDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region AsyncProgress Class

        [ComVisible(false)] 
        public class AsyncProgress
        {
            public AsyncProgress(IWin32Window wndCenterOn, bool bAllowCancel)
            {
                m_wndCenterOn = wndCenterOn;
                m_destroyDialogEvent = new System.Threading.ManualResetEvent(false);
                m_cancelEvent = null;
                m_cancelEvent = new System.Threading.ManualResetEvent(false);
                m_bAllowCancel = bAllowCancel;
            }

            public void ThreadProc()
            {
                ProgressBarDlg dlg = new ProgressBarDlg(m_wndCenterOn, m_destroyDialogEvent, m_cancelEvent, m_bAllowCancel);
                IntPtr hWnd = dlg.Handle; // creates the window on this thread
                m_ProgressDlg = dlg;
                m_dialogReadyEvent.Set();
                dlg.ShowThreadedDialog();
            }

            public void DestroyDialog()
            {
                // The timer sees the event on its next tick and closes the dialog. Join then waits
                // until ShowDialog has returned on the dialog thread.
                m_destroyDialogEvent.Set();
                m_thread.Join();
            }

            public void SetMessage(string message)
            {
                //some one cancel the operation and closes the dialog
                if (m_ProgressDlg != null)
                    m_ProgressDlg.SetMessage(message);
            }

            public void SetCancelButton(bool bVisible)
            {
                //some one cancel the operation and closes the dialog
                if (m_ProgressDlg != null)
                    m_ProgressDlg.SetCancelButton(bVisible);
            }

            public void SetCancelButtonEnabled(bool bEnabled)
            {
                //some one cancel the operation and closes the dialog
                if (m_ProgressDlg != null)
                    m_ProgressDlg.SetCancelButtonEnabled(bEnabled);
            }

            public void SetVisible(bool bVisible)
            {
                //some one cancel the operation and closes the dialog
                if (m_ProgressDlg != null)
                    m_ProgressDlg.SetVisible(bVisible);
            }

            public bool IsDialogDestroyed
            {
                get
                {
                    // A requested cancel counts as destroyed even while the window is still on
                    // screen.
                    if ((m_ProgressDlg == null || m_ProgressDlg.IsDisposed) || IsCancelled())
                        return true;
                    else
                        return false;
                }           
            }

            public bool IsCancelled()
            {
                return (m_cancelEvent != null) && m_cancelEvent.WaitOne(0, false);
            }

            private System.Threading.ManualResetEvent m_destroyDialogEvent = null;
            private System.Threading.ManualResetEvent m_cancelEvent = null;
            internal System.Threading.ManualResetEvent m_dialogReadyEvent = new System.Threading.ManualResetEvent(false);
            public System.Threading.Thread m_thread = null;
            private ProgressBarDlg m_ProgressDlg = null;
            private IWin32Window m_wndCenterOn = null;
            private bool m_bAllowCancel = false;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Shared by all the bool setters, including SetVisible and SetCancelButtonEnabled.
        /// </summary>
        private delegate void SetCancelButtonDelegate(bool parameter);
        private delegate void SetMessageDelegate(string parameter);

        #endregion
    }
}
