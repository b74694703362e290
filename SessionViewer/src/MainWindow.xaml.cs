using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Diagnostics;

using CommandLine;
using CommandLine.Text;

using SPCLib;
using TalreRix;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;

namespace SessionViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private ICssSPC cssSPC;

        private static int refreshIntervalSecs = 5;
        private static bool IsRefreshing = false;

        private static System.Threading.Timer loadGridViewTimer;
        private static System.Threading.Timer typingTimer;

        private static object _locker = new object();

        private static LogonOptions logonOption;

        private int? selectedSessionID;

        private ObjectManager objectManager;

        public MainWindow()
        {
            this.InitializeComponent();
            this.txtIntervalSecond.Text = refreshIntervalSecs.ToString();
            this.Title = SessionViewer.Properties.Resources.SessionViewer;    

            // Closing in the constructor still returns here, so each failed step must return
            // before the timer starts.
            if(!this.GetLogonopOptions())
            {
                this.Close();
                return;
            }

            if (this.Logon(true) == false)
            {
                this.Close();
                return;
            }

            // Start asynchronous task to refresh GridView 
            this.InitInterval();
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Refresh GridView manually by pressing the Refresh button
            if(!IsRefreshing)
            {
                Refresh();
            }
        }

        private void TxtIntervalSecond_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Allows digits only
            Regex regExIsDigits = new Regex("[^0-9]+");
            // Marks non-digit input as handled so it never reaches the box; pasted text does not
            // pass through this check.
            e.Handled = regExIsDigits.IsMatch(e.Text);
        }

        private void TxtIntervalSecond_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = this.txtIntervalSecond.Text;

            // typingTimer is used to check if user has stopped typing 
            if(typingTimer != null)
            {
                typingTimer.Dispose();
            }

            // Each keystroke replaces the pending timer, so only text left unchanged for 500 ms
            // reaches ResetInterval.
            typingTimer = new System.Threading.Timer((object state) =>
            {
                int interval = 0;
                // Empty or too-large text parses to 0, which stops automatic refresh.
                if(!Int32.TryParse(text, out interval))
                {
                    interval = 0;
                }

                this.ResetInterval(interval);
                typingTimer.Dispose();
            
            }, null, 500, 10000);
        }

        private void DgSessionViewer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var session = (Session)this.dgSessionViewer.SelectedItem;
            lock(_locker)
            {
                // Clearing the selection keeps the last ID, so it is reselected on the next
                // refresh.
                if (session != null) 
                {
                    this.selectedSessionID = session.ID;
                }
            }
        }

        private bool Logon(bool tryIntegratedLogon)
        {
            // This method calls the global ICssSPC interface to open the Statistica session 
            this.cssSPC = new CssSPCClass();

            InteractiveLogonFlags flags = 0;
            if (tryIntegratedLogon)
            {
                flags = InteractiveLogonFlags.ILF_TRY_INTEGRATED_LOGON;
            }

            // Set the application name
            this.cssSPC.SPCOption3(SessionViewer.Properties.Resources.SessionViewer, 3);

            // Sharing needs both a session ID and a connection string; otherwise it falls through
            // to normal logon.
            if (logonOption.SessionId > 0 && !string.IsNullOrEmpty(logonOption.ConnectionString))
            {
                try
                {
                    // Share session with the specified session Id
                    this.cssSPC.SPCReconnect(logonOption.ConnectionString, logonOption.SessionId);
                }
                catch (COMException ex)
                {
                    MessageBox.Show(ex.Message);
                    // Logon manually if share session fails
                    this.cssSPC.SPCInteractiveLogon(logonOption.ConnectionString, String.Empty, String.Empty, String.Empty, flags);
                }
            }
            else // Logon with credentials from the command line or logon from UI
            {
                // Explicit credentials send no flags, so integrated logon is tried only when no
                // user or password was given.
                this.cssSPC.SPCInteractiveLogon(logonOption.ConnectionString, String.Empty, logonOption.UserName, logonOption.Password, !String.IsNullOrEmpty(logonOption.UserName) || !String.IsNullOrEmpty(logonOption.Password) ? 0 : flags);
            }

            // Is the login valid?
            try
            {
                // Only called to check the logon; an exception here means no valid session.
                int UserID = this.cssSPC.SPCGetUserID();
            }
            catch (COMException)
            {
                // The logon attempt was unsuccessful
                return false;
            }

            // Check for the permission level of the user.
            bool allowed = ((this.cssSPC.SPCGetPermissions() & 32) | (this.cssSPC.SPCGetPermissions() & 4)) != 0;

            // User is missing the proper permissions to proceed
            if (!allowed)
            {
                MessageBox.Show("You must be an Enterprise System or User Administrator to run this application.");
                logonOption.UserName = null;
                logonOption.Password = null;
                logonOption.SessionId = 0;
                // Retries without integrated logon so the user can enter other credentials; this
                // repeats until an administrator logs on or logon fails.
                return this.Logon(false);
            }
            return true;
        }

        private void InitInterval()
        {
            // Start asynchronous task to refresh GridView periodically
            loadGridViewTimer = new System.Threading.Timer(new TimerCallback(this.RefreshTimerCallback), null, 0, refreshIntervalSecs*1000);
        }

        private void ResetInterval(int newInterval)
        {
            lock(_locker)
            {
                // An unchanged interval leaves the timer alone, so typing the same value does not
                // delay the next refresh.
                if(newInterval == refreshIntervalSecs)
                {
                    // Nothing to change
                    return; 
                }

                // Turning off if new interval is 0
                refreshIntervalSecs = newInterval;
                if(refreshIntervalSecs == 0)
                {
                    // A 0 interval fully stops the timer, and a refresh in progress leaves it
                    // stopped.
                    loadGridViewTimer?.Change(Timeout.Infinite, Timeout.Infinite);
                }
                else // Changing interval and turning on
                {
                    loadGridViewTimer?.Change(IntervalMs(refreshIntervalSecs), IntervalMs(refreshIntervalSecs));
                }
            }
        }

        // This method is called by the thread "loadGridViewTimer"
        // that's why we have to use the dispatcher when we wanna
        // change UI elements inside Refresh() Method
        private void RefreshTimerCallback(Object state)
        {
            Refresh();
        }

        private static long IntervalMs(int secs)
        {
            return Math.Min(secs * 1000L, uint.MaxValue - 1L);
        }

        private void Refresh()
        {
            // Guards against the timer and the Refresh button overlapping; the flag is not locked,
            // so it only lowers the chance.
            if(IsRefreshing)
            {
                // Previous refersh task hasn't been completed, skip
                return;
            }

            try
            {
                IsRefreshing = true;

                lock (_locker)
                {
                    // The timer is stopped for the whole refresh so a slow server call does not
                    // pile up callbacks.
                    loadGridViewTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }

                Thread t = new Thread(new ThreadStart(this.RefreshThreadProc));
                // The interop objects are created on a separate STA thread, and Join blocks the
                // caller until it ends.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join(); // Wait until thread has finished
                                
                lock (_locker)
                {
                    // Restarted from now, so the next refresh comes a full interval after this one
                    // finishes.
                    if (refreshIntervalSecs != 0)
                    {
                        loadGridViewTimer.Change(IntervalMs(refreshIntervalSecs), IntervalMs(refreshIntervalSecs));
                    }
                }
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        private void RefreshThreadProc()
        {
            try
            {
                // All UI controls need to be completed in "this.Dispatcher.BeginInvoke"
                // since they are interacting with a different thread than the main thread
                this.objectManager = new ObjectManagerClass();
                this.objectManager.Reconnect(this.cssSPC);
                var sessionDataContext = new SessionData(this.objectManager.Sessions);
                // Updating the grid view
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.lblError.Content = String.Empty;
                    this.dgSessionViewer.ItemsSource = sessionDataContext.Sessions;
                    this.lblActiveSession.Content = sessionDataContext.Sessions.Count;

                    int? selectedID;
                    lock(_locker)
                    {
                        // Read under the lock because selection changes and this read run on
                        // different threads.
                        selectedID = this.selectedSessionID;
                    }
                    this.SetSelectedGridViewItem(selectedID);
                }));
            }
            catch (COMException ex)
            {
                // Displays error when refresh fails
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.lblError.Content = ex.Message;
                    this.lblActiveSession.Content = 0;
                }));
            }
            catch (Exception)
            {
                // General error, not displayed
            }
        }

        private void SetSelectedGridViewItem(int? selectedSessionID)
        {
            if (selectedSessionID == null)
            {
                return;
            }

            // UpdateLayout makes the new rows get containers; rows scrolled out of view can still
            // return null, so row is null-checked.
            this.dgSessionViewer.UpdateLayout();
            this.dgSessionViewer.Focus();

            for (int i = 0; i < this.dgSessionViewer.Items.Count; i++)
            {
                // Keep the same highlight on the next cycle of polling the table with the same session ID
                DataGridRow row = (DataGridRow)this.dgSessionViewer.ItemContainerGenerator.ContainerFromIndex(i);

                Session session = (Session)dgSessionViewer.Items[i];
                // Matched by ID because each refresh creates new Session objects, so reference
                // equality would never match.
                if (session.ID == (int)selectedSessionID)
                {
                    this.dgSessionViewer.SelectedItem = session;
                    this.dgSessionViewer.ScrollIntoView(session);
                    row?.Focus();
                    break;
                }
            }
        }

        // Parse the arguments into logonOption
        private bool GetLogonopOptions()
        {
            logonOption = new LogonOptions();

            string[] args = Environment.GetCommandLineArgs();
            // Parses the full argument list including the program path, which the parser can take
            // as an unbound value.
            var parseResult = Parser.Default.ParseArguments<LogonOptions>(args);
            if (parseResult.Tag == ParserResultType.Parsed)
            {
                parseResult.WithParsed(o =>
                {
                    logonOption.Password = o.Password?.Trim();
                    logonOption.SessionId = o.SessionId;
                    logonOption.UserName = o.UserName?.Trim();
                    logonOption.ConnectionString = o.ConnectionString?.Trim();
                });

                return true;
            }
            else
            {
                parseResult.WithNotParsed(errs =>
                {
                    this.ShowHelpDialog(parseResult, errs);
                });
                return false;
            }
        }

        private void ShowHelpDialog(ParserResult<LogonOptions> parserResult, IEnumerable<Error> errs)
        {
            var helpText = "Statistica Enterprise Session Viewer";
            // A version request also ends in NotParsed, so it is handled here before the usage
            // text.
            if (errs.IsVersion())  //check if version request or error
            {
                var version = new List<string>();
                Assembly thisExe = Assembly.GetExecutingAssembly();

                object[] attribs = thisExe.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attribs.Length > 0)
                {
                    var titleAttribute = (AssemblyTitleAttribute)attribs[0];
                    version.Add(titleAttribute.Title);
                }

                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(thisExe.Location);
                version.Add(fileInfo.FileVersion);

                MessageBox.Show(String.Join(" ", version), helpText); //Request for version
                return;
            }

            // Show Usage
            var helpMessage = HelpText.AutoBuild(parserResult);
            MessageBox.Show(helpMessage, helpText); 
        }
    }
}
