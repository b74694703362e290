using System;
using System.Windows;
using STATISTICA;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.Model;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Timers;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Progress bar and data representing it.
    /// </summary>
    public class Progressbar : ViewModelBase
    {
        private string m_Title;

        /// <summary>
        /// Title of the progress bar.
        /// </summary>
        [XmlIgnoreAttribute]
        public string Title 
        { get { return m_Title; } set { m_Title = value; OnPropertyChanged("Title"); } }

        /// <summary>
        /// User cancellation of the analysis
        /// </summary>
        private bool m_IsCancelled = false; // Used by Treelearners to determine if user cancelled.
        /// <summary>
        /// Indicates user trying to cancel the progress bar
        /// </summary>
        public bool IsCancelled
        {
            get { return m_IsCancelled; }
            set { m_IsCancelled = value; OnPropertyChanged("IsCancelled"); }
        }
        /// <summary>
        /// progress bar is cyclic as there is no way to communicate progress to the dialogbox to the progress bar
        /// </summary>
        private bool m_bAutoCyclicProgress = false;
        /// <summary>
        /// Indicates whether to step the progress to indicate that some progress is being made
        /// </summary>
        [XmlIgnoreAttribute]
        public bool AutoCyclicProgress
        {
            get { return m_bAutoCyclicProgress; }
            set { m_bAutoCyclicProgress = value; }
        }

        /// <summary>
        /// Command bound to the cancel button of the progress dialog.
        /// </summary>
        [XmlIgnoreAttribute]
        public RelayCommand CancelCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Progress starts at 1 out of 100, not at 0.
        /// </summary>
        private double m_dlabelProgress = 1;
        /// <summary>
        /// how much of the progress bar to display.
        /// </summary>
        public double lableProgress
        {
            get { return m_dlabelProgress; }
            set { m_dlabelProgress = value; OnPropertyChanged("lableProgress"); }
        }

        private double m_dMaximumlabelProgress = 100;
        /// <summary>
        /// Maximum value for the progress bar
        /// </summary>
        public double MaximumlableProgress
        {
            get { return m_dMaximumlabelProgress; }
            set { m_dMaximumlabelProgress = value; OnPropertyChanged("MaximumlableProgress"); }
        }
        /// <summary>
        /// To progress dialog box commands hookup.
        /// </summary>
        public void WireCommands()
        {
            CancelCommand = new RelayCommand(new Action<object>(Cancel));
        }
        /// <summary>
        /// Marks the progress as cancelled, disables the cancel button and notifies the running analysis.
        /// </summary>
        /// <param name="sender"></param>
        public void Cancel(object sender)
        {
            // sender must be the cancel Button; the cast throws on anything else. The button is
            // disabled so that it can't be pressed again.
            IsCancelled = true;
            Button ctrl = (Button)sender;
            ctrl.IsEnabled = false;

            if (m_AnalysisContainer != null && m_AnalysisContainer.ITreesSpecificationDialog != null)
            {
                // Setting WOECancelFlag to 1 tells the running tree specification dialog about the
                // cancel, in addition to IsCancelled.
                m_AnalysisContainer.ITreesSpecificationDialog.WOECancelFlag = 1;
            }
        }

        bool m_bOldProgressStatus = true;
        AlreRen.STATISTICA.Solution.WoE.Model.WoEAnalysisContainer m_AnalysisContainer;

        /// <summary>
        /// Commands invoked from the main dialog box. Progress bar is activated
        /// Based on time the progress bar shows progress at fixed intervals until the actual progress is reported
        /// </summary>
        /// <param name="analysiscontainer"></param>
        public void StartProgress(WoEAnalysisContainer analysiscontainer)
        {
            WireCommands();
            m_AnalysisContainer = analysiscontainer;
            if (m_AnalysisContainer != null && m_AnalysisContainer.m_App != null)
            {
                // The application's own progress bar is switched off while this one runs. The
                // previous setting is kept and Close restores it, so every StartProgress needs a
                // matching Close.
                m_bOldProgressStatus = m_AnalysisContainer.m_App.Option.Analysis.DisplayProgressBar;
                m_AnalysisContainer.m_App.Option.Analysis.DisplayProgressBar = false;
            }

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so lableProgress and its
            // change notification are updated off the UI thread.
            m_UpdateTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_UpdateTimer_Elapsed);
            m_UpdateTimer.Start();
        }

        // in milliseconds
        private Timer m_UpdateTimer = new Timer(30000);

        /// <summary>
        /// Called every 30 seconds to show progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_UpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (IsCancelled == false && AutoCyclicProgress == true)
            {
                // Cycles with no real progress: starting at 1 in steps of 20 it reads 1, 21, 41,
                // 61, 81, 101, then goes back to 1. At one step per 30 s, a full cycle takes 3
                // minutes.
                if (lableProgress < MaximumlableProgress)
                {
                    lableProgress = lableProgress + 20;
                }
                else
                {
                    lableProgress = 1;
                }
            }
        }
        /// <summary>
        /// Stop the timer used in Treelearner
        /// </summary>
        internal void StopTimer()
        {
            if (m_UpdateTimer != null)
            {
                // used in TreeLearner to stop the timer.
                try
                {
                    m_UpdateTimer.Stop();
                    // The bar shows full once stopped. Errors from stopping or closing the timer
                    // are ignored.
                    lableProgress = MaximumlableProgress;
                    m_UpdateTimer.Close();
                }
                catch { }
            }
            m_UpdateTimer = null;
        }
        /// <summary>
        /// Invoked on close (okcancel) of the progress dialog.
        /// </summary>
        internal void Close()
        {
            StopTimer();
            if (m_AnalysisContainer != null && m_AnalysisContainer.m_App != null)
            {
                m_AnalysisContainer.m_App.Option.Analysis.DisplayProgressBar = m_bOldProgressStatus;
            }
            // Once the container is dropped, a later Cancel no longer reaches the dialog.
            m_AnalysisContainer = null;
        }
    }// Progressbar
}
