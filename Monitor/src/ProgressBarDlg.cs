using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Monitor
{
    /// <summary>
    /// Progress form that runs in one of two modes: asynchronous on its own thread when a destroy
    /// event is supplied, or synchronous, where Cancel closes it with DialogResult.Cancel.
    /// </summary>
    [ComVisible(false)]
    public class ProgressBarDlg : System.Windows.Forms.Form
    {
        private System.Threading.ManualResetEvent m_destroyDialogEvent;
        private System.Threading.ManualResetEvent m_cancelEvent;
        private System.Windows.Forms.IWin32Window m_wndCenterOn;
        private System.Windows.Forms.IWin32Window m_wndApp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelMessage;

        public ProgressBarDlg()
        {
            Init(null, null, null);
        }
        public ProgressBarDlg(IWin32Window wndCenterOn, ManualResetEvent stopEvent, ManualResetEvent cancelEvent)
        {
            Init(wndCenterOn, stopEvent, cancelEvent);
        }

        private void Init(IWin32Window wndCenterOn, ManualResetEvent stopEvent, ManualResetEvent cancelEvent)
        {
            // wndCenterOn may be null (parameterless constructor). Its top-level parent is the window this dialog
            // disables, re-enables and keeps in z-order.
            m_wndApp = (wndCenterOn != null ? Win32.GetTopParent(wndCenterOn.Handle) : null);
            m_wndCenterOn = wndCenterOn;
            m_destroyDialogEvent = stopEvent;
            m_cancelEvent = cancelEvent;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Load += new EventHandler(ProgressBarDlg_Load);

            // Without a cancel event there is nothing to signal, so the button stays disabled.
            // This is also why the async branch of cancelButton_Click can call m_cancelEvent.Set()
            // without a null check.
            if (m_cancelEvent == null)
            {
                cancelButton.Enabled = false;
            }
        }

        void ProgressBarDlg_Load(object sender, EventArgs e)
        {
            timer1.Start();
            if (m_wndCenterOn != null)
                Win32.CenterWindow(Handle, m_wndCenterOn.Handle);
        }

        public bool IsCancelling()
        {
            // WaitOne(0) polls without blocking. A manual-reset event stays set, so once cancelled
            // this keeps returning true.
            return (m_cancelEvent != null ? m_cancelEvent.WaitOne(0, false) : false);
        }

        public bool IsDestroying()
        {
            return (m_destroyDialogEvent != null ? m_destroyDialogEvent.WaitOne(0, false) : false);
        }
        /// <summary>
        /// Async mode is decided by the destroy event alone, not by whether cancelling is allowed.
        /// </summary>
        public bool IsAsync()
        {
            return (m_destroyDialogEvent != null);
        }
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            //
            // If this is an asynchronous dialog (progress on separate thread)
            // then we need to signal that a CANCEL is being requested, and then
            // the thread that is running the dialog will check the cancel event
            // and then relay that message back to us via the IsCancel method
            //
            if (this.IsAsync())
            {
                m_cancelEvent.Set();
                // The wait cursor stays until the owning thread sets the destroy event and a timer
                // tick closes the dialog.
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                //
                // If this is a synchronous dialog (because progress was not
                // implemented on a separate thread, we just pass DialogResult.Cancel
                // back to the thread that is managing this dialog.  No need to
                // use the event in this case.
                //
                DialogResult = DialogResult.Cancel;

                timer1.Stop();
                this.Close();
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            //
            // Call IsCancelling to know if the user has requested a CANCEL
            //
            if (!IsCancelling())
            {
                //
                // Tick the progress bar along continuously when we are operating in
                // standard mode, instead of the values being externally controlled
                //
                int nValues = progressBar1.Maximum - progressBar1.Minimum + 1;
                // With Minimum 0 and Maximum 99 there are 100 values. From 97 the next value is
                // 98; from 98 it would be 99, which is reset to 0. The bar therefore cycles 0..98
                // and never shows full.
                int nValue = (progressBar1.Value + 1) % nValues + progressBar1.Minimum;
                if (nValue >= progressBar1.Maximum)
                {
                    nValue = progressBar1.Minimum;
                }
                progressBar1.Value = nValue;
            }
            //
            // Win32 zorder check:
            //
            // Check to see if the progress bar dialog is now the highest zorder
            // window above our main application window.
            // This could have occurred if a .NET MessageBox was launched above
            // our progress bar dialog. It steps over the main application window
            // and then our main window is below that MessageBox, but above our
            // Progress Bar dialog in zorder.
            //
            // Raise the main application window in the zorder so that it now
            // resides between our Progress Bar dialog and the MessageBox
            // (which resides somewhered between the app window and our
            // progress bar dialog), but who cares, lets just plop the main
            // app window one level above the progress bar dialog for now.
            //
            IntPtr hWndNextWindow = this.Handle;
            // Walk down the z-order from this dialog to the first visible window below it.
            // IntPtr.Zero ends the walk when none is found.
            while (hWndNextWindow != IntPtr.Zero)
            {
                hWndNextWindow = Win32.GetWindow(hWndNextWindow, Win32.GW_HWNDNEXT);
                if (Win32.IsWindowVisible(hWndNextWindow))
                {
                    break;
                }
            }
            if (m_wndApp != null && hWndNextWindow != m_wndApp.Handle)
            {
                // Places m_wndApp directly after this dialog in z-order. SWP_ASYNCWINDOWPOS posts
                // the request rather than waiting on the thread that owns the app window.
                Win32.SetWindowPos(m_wndApp.Handle, this.Handle, 0, 0, 0, 0, Win32.SWP_ASYNCWINDOWPOS | Win32.SWP_NOMOVE | Win32.SWP_NOSIZE);
            }

            //
            // If the progress bar dialog is not the active window, then lets force them
            // to replace the progress bar window and NOT our main app window because
            // when the progress window goes away, our main app window will automatically
            // return to the foreground (if we force the app window to the foreground now,
            // the progress window will go away after a few seconds, and when it goes away,
            // our main window will lose the focus, then regain a second later, which
            // looks a bit odd).  
            //
            IntPtr hWndNextActive = Win32.GetForegroundWindow();
            if (m_wndApp != null && hWndNextActive == m_wndApp.Handle)
            {
                Win32.SetForegroundWindow(this.Handle);
            }
            else if ((hWndNextActive == IntPtr.Zero) && (Win32.GetActiveWindow() == IntPtr.Zero) && (Win32.GetFocus() == IntPtr.Zero))
            {
                Activate();
            }

            //
            // IsDestroying indicates if the thread that manages the progress bar wants to close us
            //
            if (IsDestroying())
            {
                //
                // Enable our main app window again in case it was disabled for a synchronous progress bar
                //
                if (m_wndApp != null && m_wndApp.Handle != IntPtr.Zero)
                {
                    // ShowThreadedDialog disabled the app window. It must be re-enabled before
                    // closing, or it stays unusable after the dialog is gone.
                    Win32.EnableWindow(m_wndApp.Handle, true);
                }

                //
                // Close our dialog.  This will end the ShowDialog call we called
                // on ourselves above to display our progress bar dialog.
                //
                timer1.Stop();
                this.Close();
            }
        }

        /// <summary>
        /// Runs on the dialog's own thread and blocks inside ShowDialog until a timer tick sees the
        /// destroy event and closes the form.
        /// </summary>
        private void ShowThreadedDialog()
        {
            //
            // Prevent the main app window from gaining focus (since we may be running an asynchronous dialog on
            // a separate thread, and we want to manually handle the zorder and prevent the main app window from
            // becoming active so that we don't lose cursor focus when we close the dialog)
            //
            // WM_ACTIVATEAPP messages will be sent to the app, but it can't become active, but it can still get
            // focus stepped on it if windows decides to try and do this, such as with a MessageBox call.
            // 
            if (m_wndApp != null && m_wndApp.Handle != IntPtr.Zero)
            {
                Win32.EnableWindow(m_wndApp.Handle, false);
            }

            //
            // Show ourselves as a dialog.  The ShowDialog call will not return control
            // back to this function until the dialog is closed.  Back in the function
            // which created our thread and called Thread.Start, the code will not exit
            // the thread procedure, which destroys the thread and all associated
            // resources until this function returns.
            //
            ShowDialog(null);
        }

        /// <summary>
        /// Returns immediately. The dialog is created later on the new thread, so SetMessage and
        /// SetCancelButton calls made before that are silently dropped.
        /// </summary>
        internal static AsyncProgress ShowAsyncProgress(bool bAllowCancel, IWin32Window wndCenterOn)
        {
            AsyncProgress progressBarCaller = new AsyncProgress(wndCenterOn, bAllowCancel);

            //
            // Create a thread for our progress bar dialog
            //
            Thread t = new Thread(new ThreadStart(progressBarCaller.ThreadProc));

            //
            // Start the thread.  The dialog will now be displayed on a new thread without
            // halting the thread for this function to continue processing until the dialog
            // window is actually created
            //
            t.Start();
            return progressBarCaller;
        }

        internal void SetMessage(string sMessage)
        {
            //
            // SetMessage may be called from another thread, so it is unsafe to directly
            // call methods and references properties through the main form handle.
            //
            if (!InvokeRequired)
            {
                // The message goes to the form caption; labelMessage is not changed.
                Text = sMessage;
            }
            else
            {
                // Invoke blocks the caller until the dialog thread has run SetMessage itself.
                Invoke(new SetMessageDelegate(SetMessage), new object[] { sMessage });
            }
        }
        private void SetLocationOfProgresBar()
        {
            progressBar1.Location = new Point(labelMessage.Location.X + labelMessage.Width + 4, labelMessage.Location.Y);
        }
        internal void SetCancelButton(bool bVisible)
        {
            //
            // SetCancelButton may be called from another thread, so it is unsafe to directly
            // call methods and references properties through the main form handle.
            //
            if (!InvokeRequired)
            {
                cancelButton.Visible = bVisible;
            }
            else
            {
                Invoke(new SetCancelButtonDelegate(SetCancelButton), new object[] { bVisible });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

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

        private delegate void SetCancelButtonDelegate(bool parameter);
        private delegate void SetMessageDelegate(string parameter);

        /// <summary>
        /// Handle held by the caller's thread. The destroy event always exists; the cancel event
        /// exists only when cancelling was allowed.
        /// </summary>
        internal class AsyncProgress
        {
            private System.Threading.ManualResetEvent m_destroyDialogEvent;
            private System.Threading.ManualResetEvent m_cancelEvent;
            private System.Windows.Forms.IWin32Window m_wndCenterOn;
            private ProgressBarDlg m_ProgressDlg;

            public AsyncProgress(System.Windows.Forms.IWin32Window wndCenterOn, bool bAllowCancel)
            {
                m_wndCenterOn = wndCenterOn;
                m_destroyDialogEvent = new System.Threading.ManualResetEvent(false);
                m_cancelEvent = null;
                if (bAllowCancel)
                {
                    m_cancelEvent = new System.Threading.ManualResetEvent(false);
                }
            }

            public void ThreadProc()
            {
                // The form is created on this worker thread so that this thread owns its handle
                // and message loop.
                m_ProgressDlg = new ProgressBarDlg(m_wndCenterOn, m_destroyDialogEvent, m_cancelEvent);

                //
                // Show the progress bar dialog and return control when it is closed
                //
                m_ProgressDlg.ShowThreadedDialog();
            }

            /// <summary>
            /// Closing is not immediate. The dialog notices the event on its next timer tick
            /// (default interval 100 ms).
            /// </summary>
            public void DestroyDialog()
            {
                //
                // The thread in which our progress bar dialog is running on
                // will have to break out of its message loop and close the 
                // progress bar dialog
                //
                m_destroyDialogEvent.Set();
            }

            public void SetMessage(string message)
            {
                //
                // Set the message for this async progress bar
                //
                if (m_ProgressDlg != null)
                {
                    m_ProgressDlg.SetMessage(message);
                }
            }

            public void SetCancelButton(bool bVisible)
            {
                //
                // Set the cancel button visibility for this async progress bar
                //
                if (m_ProgressDlg != null)
                {
                    m_ProgressDlg.SetCancelButton(bVisible);
                }
            }

            public bool IsCancelled()
            {
                // The event is set by the cancel button on the dialog thread and can be polled
                // from any thread.
                return (m_cancelEvent != null ? m_cancelEvent.WaitOne(0, false) : false);
            }
        }
    }
}
