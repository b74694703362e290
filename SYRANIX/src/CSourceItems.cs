/*
 * Gathers the objects chosen for transfer from a source object manager to a destination one,
 * widens that choice with everything they reference, checks it, then copies it and removes
 * destination leftovers. Selections live in keyed Collections: AddItem and the
 * SelectDependentObjects overloads fill them. ValidateSelections and
 * VerifyFolderOverwriteSelections check the selection and queue deletions, and those deletions are
 * only carried out when PerformCopy runs afterwards. PerformCopy hands each item to a per-type
 * copier, putting referenced kinds before the kinds that refer to them. One shared CLogger
 * collects every message for the report forms, and each copier gets this instance back through
 * SourceItems.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SYRANIX.My;
using STATISTICADataMiner;
using SPCLib;

namespace SYRANIX
{
    /// <summary>
    /// One instance carries a single transfer. It holds the two object managers fixed at
    /// construction, the selection and deletion queues, the option flags, and the logger whose
    /// entries become the report.
    /// </summary>
    internal class CSourceItems
    {
        /// <summary>
        /// Each Source* collection holds source objects keyed by modSupport.GetObjectKey. AddItem
        /// uses the key to skip an object already present, and the Contains overloads use it to
        /// test membership without comparing references.
        /// </summary>
        public Collection SourceLabels = new Collection();
        public Collection SourceStations = new Collection();
        public Collection SourceChars = new Collection();
        public Collection SourceConnections = new Collection();
        public Collection SourceStdProfiles = new Collection();
        public Collection SourceStdProfileSequences = new Collection();
        public Collection SourceExtProfiles = new Collection();
        public Collection SourceSVBProfiles = new Collection();
        public Collection SourceMonitors = new Collection();
        public Collection SourceOutputMonitors = new Collection();
        public Collection SourceTasksets = new Collection();
        public Collection SourceDashboards = new Collection();
        public Collection SourceFolders = new Collection();
        public Collection SourceDocuments = new Collection();
        public Collection SourceSBDAServers = new Collection();
        public Collection SourceHDFSServers = new Collection();
        /// <summary>
        /// Source folders the user ticked in VerifyFolderOverwriteSelections. ValidateSelections
        /// walks the matching destination folders and queues everything in them that is not
        /// selected for deletion.
        /// </summary>
        public Collection FoldersToOverwrite = new Collection();
        /// <summary>
        /// Folder paths already handled by CreateFolderIfNecessary, stored as keys with an empty
        /// value. Each path prefix has its unit-operation settings copied at most once per
        /// transfer.
        /// </summary>
        public Collection FoldersUpdated = new Collection();

        /// <summary>
        /// Destination objects queued by AddItemToDelete, one collection per type and keyed like
        /// the Source* collections. GetAllObjectsToDelete later flattens them into dependency order
        /// for PerformCopy.
        /// </summary>
        public Collection LabelsToDelete = new Collection();
        public Collection CharsToDelete = new Collection();
        public Collection StdProfilesToDelete = new Collection();
        public Collection StdProfileSequencesToDelete = new Collection();
        public Collection ExtProfilesToDelete = new Collection();
        public Collection SVBProfilesToDelete = new Collection();
        public Collection MonitorsToDelete = new Collection();
        public Collection OutputMonitorsToDelete = new Collection();
        public Collection TasksetsToDelete = new Collection();
        public Collection DashboardsToDelete = new Collection();
        public Collection FoldersToDelete = new Collection();
        public Collection DocumentsToDelete = new Collection();
        /// <summary>
        /// Option flags the caller sets before validation or copying. This class itself reads
        /// CopyDataObjects, CopyConnectionObjects, CommandLineMode, GetLatestApproved and
        /// AutoApprove, and PerformCopy may set ForceUpdate. Every flag also reaches the copiers,
        /// which receive this instance through their SourceItems property.
        /// </summary>
        public bool GetLatestApproved = false;
        public bool FailIfNoApproved = false;
        public bool AutoApprove = false;
        /// <summary>
        /// Set by ValidateSelections from the approval type chosen in the report dialog after it
        /// closes. It is not set in CommandLineMode, which returns before the dialog.
        /// </summary>
        public string ApprovalType;
        public bool AlwaysUpdateACL = false;
        public bool RemoveMissingAccountsFromDestination = false;
        public bool CopyDESetupSamples = false;
        public bool CommandLineMode = false;
        public bool ForceUpdate = false;
        public bool CopyConnectionObjects = false;
        /// <summary>
        /// Defaults to true. When false, AddItem refuses external profiles, and the Monitor and
        /// ExternalProfile dependency walks skip data configurations.
        /// </summary>
        public bool CopyDataObjects = true;
        public bool PerformValidation = true;
        public bool PreserveLabelValues = false;
        /// <summary>
        /// Fixed by the constructor. Every lookup of source objects goes through m_SourceOM, and
        /// every lookup, creation or removal on the target goes through m_DestOM.
        /// </summary>
        private TalreRix.ObjectManager m_SourceOM;
        private TalreRix.ObjectManager m_DestOM;
        private bool m_bHavePromptedAboutAliases = false;
        private const string ALIAS_ERROR_MESSAGE = "The selected item [%1] is located in multiple System View folders.  This utility does not support the transfer of items from the source database when they are attached to multiple System View folders.  Each respective item in multiple System View folders has been de-selected.";
        /// <summary>
        /// Shared log for validation, copying and deletion. Its CurrentItemObject decides which
        /// object each entry is attributed to, so methods set it before logging.
        /// </summary>
        private CLogger m_Logger;
        /// <summary>
        /// The image list, when given, is handed to the new logger. PerformCopy and
        /// ValidateSelections later replace the logger's image list with the report form's own.
        /// </summary>
        public CSourceItems(TalreRix.ObjectManager srcOM, TalreRix.ObjectManager dstOM, ImageList oImageList = null)
        {
            m_SourceOM = srcOM;
            m_DestOM = dstOM;
            m_Logger = new CLogger(oImageList);
        }

        /// <summary>
        /// Setting this replaces the logger for every later log call, and for every copier created
        /// after the change.
        /// </summary>
        public CLogger Logger
        {
            get
            {
                return m_Logger;
            }

            set
            {
                m_Logger = value;
            }
        }

        public TalreRix.ObjectManager SourceOM
        {
            get
            {
                return m_SourceOM;
            }
        }

        /// <summary>
        /// Asks the source's SPC object for its connection string on every read. The Monitor
        /// dependency walk passes this to modSupport.StatApp.
        /// </summary>
        public string SourceConnectionString
        {
            get
            {
                return ((ICssSPC)modSupport.GetSPC(m_SourceOM)).SPCGetConnectionString();
            }
        }

        public TalreRix.ObjectManager DestOM
        {
            get
            {
                return m_DestOM;
            }
        }

        /// <summary>
        /// Membership is tested by the key from modSupport.GetObjectKey, the same key AddItem
        /// stores. A different object instance that yields the same key therefore also counts as
        /// contained.
        /// </summary>
        public bool Contains(TalreRix.Station src_stn)
        {
            return SourceStations.Contains(modSupport.GetObjectKey(src_stn));
        }

        public bool Contains(TalreRix.Label src_lab)
        {
            return SourceLabels.Contains(modSupport.GetObjectKey(src_lab));
        }

        public bool Contains(TalreRix.Characteristic src_char)
        {
            return SourceChars.Contains(modSupport.GetObjectKey(src_char));
        }

        public bool Contains(TalreRix.StandardProfile src_prof)
        {
            return SourceStdProfiles.Contains(modSupport.GetObjectKey(src_prof));
        }

        public bool Contains(TalreRix.StandardProfileSequence src_profseq)
        {
            return SourceStdProfileSequences.Contains(modSupport.GetObjectKey(src_profseq));
        }

        public bool Contains(TalreRix.ExternalProfile src_prof)
        {
            return SourceExtProfiles.Contains(modSupport.GetObjectKey(src_prof));
        }

        public bool Contains(TalreRix.ExternalDatabaseConnection src_extdb)
        {
            return SourceConnections.Contains(modSupport.GetObjectKey(src_extdb));
        }

        public bool Contains(TalreRix.Monitor oMonitor)
        {
            return SourceMonitors.Contains(modSupport.GetObjectKey(oMonitor));
        }

        public bool Contains(TalreRix.OutputMonitor oMonitor)
        {
            return SourceOutputMonitors.Contains(modSupport.GetObjectKey(oMonitor));
        }
        public bool Contains(TalreRix.Taskset oTaskset)
        {
            return SourceTasksets.Contains(modSupport.GetObjectKey(oTaskset));
        }

        public bool Contains(TalreRix.Dashboard oDashboard)
        {
            return SourceDashboards.Contains(modSupport.GetObjectKey(oDashboard));
        }

        public bool Contains(TalreRix.SPCFolder oFolder)
        {
            return SourceFolders.Contains(modSupport.GetObjectKey(oFolder));
        }

        public bool Contains(TalreRix.BinaryDocument oDocument)
        {
            return SourceDocuments.Contains(modSupport.GetObjectKey(oDocument));
        }

        public bool Contains(TalreRix.SVBProfile oProfile)
        {
            return SourceSVBProfiles.Contains(modSupport.GetObjectKey(oProfile));
        }

        public bool Contains(TalreRix.HDFSServer oHDFSServer)
        {
            return SourceHDFSServers.Contains(modSupport.GetObjectKey(oHDFSServer));
        }

        /// <summary>
        /// Routes an untyped object to the typed overload by its runtime type. Stations and
        /// standard profile sequences have no branch, so they reach the exception, like any other
        /// unlisted type. RecurseFoldersForDelete calls this for each destination object it visits.
        /// </summary>
        public bool Contains(object oEntObject)
        {
            if (oEntObject is TalreRix.ExternalDatabaseConnection)
                return Contains((TalreRix.ExternalDatabaseConnection)oEntObject);
            else if (oEntObject is TalreRix.Label)
                return Contains((TalreRix.Label)oEntObject);
            else if (oEntObject is TalreRix.Characteristic)
                return Contains((TalreRix.Characteristic)oEntObject);
            else if (oEntObject is TalreRix.StandardProfile)
                return Contains((TalreRix.StandardProfile)oEntObject);
            else if (oEntObject is TalreRix.ExternalProfile)
                return Contains((TalreRix.ExternalProfile)oEntObject);
            else if (oEntObject is TalreRix.SVBProfile)
                return Contains((TalreRix.SVBProfile)oEntObject);
            else if (oEntObject is TalreRix.Monitor)
                return Contains((TalreRix.Monitor)oEntObject);
            else if (oEntObject is TalreRix.OutputMonitor)
                return Contains((TalreRix.OutputMonitor)oEntObject);
            else if (oEntObject is TalreRix.Taskset)
                return Contains((TalreRix.Taskset)oEntObject);
            else if (oEntObject is TalreRix.Dashboard)
                return Contains((TalreRix.Dashboard)oEntObject);
            else if (oEntObject is TalreRix.SPCFolder)
                return Contains((TalreRix.SPCFolder)oEntObject);
            else if (oEntObject is TalreRix.BinaryDocument)
                return Contains((TalreRix.BinaryDocument)oEntObject);
            else if (oEntObject is TalreRix.HDFSServer)
                return Contains((TalreRix.HDFSServer)oEntObject);
            else
                throw new Exception("No CSourceItems.Contains() function supports type: " + Information.TypeName(oEntObject));
        }

        /// <summary>
        /// Copies every selected item to the destination, then carries out the queued deletions,
        /// and returns true only when no copier reported failure. A copier returning false stops
        /// all later copying and the deletions, because each loop breaks on the shared failure
        /// flag. With a main form, progress and a report dialog are shown, and errors go to a
        /// message box with false returned. Without one, errors are rethrown as a new exception
        /// carrying only the message text.
        /// </summary>
        public bool PerformCopy(frmMain fMain = null)
        {
            Information.Err().Clear();
            bool functionReturnValue = default;
            frmProgress fProgress = null;
            try
            {
                var oReport = new frmReport(); // form used for information display
                m_Logger.ImageList = oReport.ImageList1;
                // Both managers are refreshed first so that this run works from their current
                // state.
                m_SourceOM.Refresh();
                m_DestOM.Refresh();
                // The destination parameter is set once here, before any copier runs, so every
                // copier works under the same setting.
                m_DestOM.set_Param("mas.object.unique_name", false);
                // ForceUpdate is switched on when both root folders have the same name, ignoring
                // case; roots named Plant and PLANT, for example, match. The flag stays set on
                // this instance afterwards.
                if (m_SourceOM.RootFolder.Name.Equals(m_DestOM.RootFolder.Name, StringComparison.InvariantCultureIgnoreCase))
                    ForceUpdate = true;
                // The deletion queue is read before copying so the progress maximum can count both
                // the copies and the deletions.
                var colObjectsToDelete = GetAllObjectsToDelete();
                if (fMain != null)
                {
                    fMain.Cursor = Cursors.WaitCursor;
                    fProgress = new frmProgress();
                    fProgress.Cursor = Cursors.WaitCursor;
                    fProgress.ProgressBar1.Minimum = 0;
                    // The maximum is one step per selected object plus one per queued deletion.
                    // With 10 selected and 3 queued it is 13, and each loop below adds one step
                    // for each item it reaches.
                    fProgress.ProgressBar1.Maximum = Count() + colObjectsToDelete.Count;
                    // The progress window is only shown for more than one item. The loops still
                    // update its label and bar whenever a main form was given.
                    if (Count() > 1)
                    {
                        fProgress.Owner = fMain;
                        fProgress.StartPosition = FormStartPosition.CenterScreen;
                        fProgress.ShowInTaskbar = false;
                        fProgress.Show();
                    }
                }

                // True means a copier has failed, despite the name. Every loop tests it and
                // breaks, and the method returns its negation.
                bool bCopyRet = false;
                // Documents go first. The dependency walks show monitors and SVB data
                // configurations linking to documents, so those documents reach the destination
                // before the objects that use them.
                foreach (TalreRix.BinaryDocument oDocument in SourceDocuments)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = "Copying document " + modSupport.PathNoRoot(oDocument.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        // DoEvents lets the progress form repaint while the copy runs on the UI
                        // thread.
                        Application.DoEvents();
                    }

                    // The source document is refreshed so the copier works from its current data.
                    oDocument.RefreshEx(false);
                    var oCopy = new CCopyBinaryDoc();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceDocument = oDocument;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                // Unlike the other loops, the station, label and characteristic loops advance the
                // bar before testing the failure flag. The bar therefore moves one step for the
                // item at which they stop.
                foreach (TalreRix.Station oStn in SourceStations)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str240 + " " + oStn.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    if (bCopyRet)
                    {
                        break;
                    }

                    if (!modStation.CopyStation(m_DestOM, oStn, m_Logger))
                        bCopyRet = true;
                }

                // Connections precede the data configurations, since the ExternalProfile
                // dependency walk shows external profiles referring to a database connection.
                foreach (TalreRix.ExternalDatabaseConnection conn in SourceConnections)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str196 + " " + conn.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    if (!modConnection.CopyConnection(m_DestOM, conn, m_Logger, this))
                        bCopyRet = true;
                }

                // Labels and characteristics are copied before any standard profile, because a
                // standard profile's input items refer to them.
                foreach (TalreRix.Label oLbl in SourceLabels)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str195 + " " + oLbl.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    if (bCopyRet)
                    {
                        break;
                    }

                    if (!modLabel.CopyLabel(m_DestOM, m_SourceOM, oLbl, m_Logger, this))
                        bCopyRet = true;
                }

                foreach (TalreRix.Characteristic oChar in SourceChars)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str259 + " " + oChar.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    if (bCopyRet)
                    {
                        break;
                    }

                    if (!modChar.CopyChar(m_SourceOM, oChar, m_DestOM, m_Logger, this))
                        bCopyRet = true;
                }

                // Standard profiles, sequences and data configurations follow, then HDFS servers.
                // All of them come ahead of the monitors that reference them.
                foreach (TalreRix.StandardProfile oSProf in SourceStdProfiles)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str241 + " " + modSupport.PathNoRoot(oSProf.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oSProf.Refresh();
                    var oCopy = new CCopyStdProfile();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oSProf;
                    oCopy.logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                // Sequences come after standard profiles because each sequence item names a
                // standard profile.
                foreach (TalreRix.StandardProfileSequence oSProf in SourceStdProfileSequences)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str241 + " " + modSupport.PathNoRoot(oSProf.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oSProf.Refresh(false);
                    var oCopy = new CCopyStdProfileSequence();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceSequence = oSProf;
                    oCopy.logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                foreach (TalreRix.ExternalProfile oEProf in SourceExtProfiles)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str197 + " " + modSupport.PathNoRoot(oEProf.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oEProf.Refresh();
                    var oCopy = new CCopyExtProfile();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oEProf;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                foreach (TalreRix.SVBProfile oEProf in SourceSVBProfiles)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str197 + " " + modSupport.PathNoRoot(oEProf.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oEProf.Refresh();
                    var oCopy = new CCopySVBProfile();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oEProf;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                // HDFS servers are copied before monitors because a model monitor can list an HDFS
                // server among its DataMiner dependencies.
                foreach (TalreRix.HDFSServer oHDFSServer in SourceHDFSServers)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = "Copying HDFS Server " + oHDFSServer.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    var oCopy = new CCopyHDFSServer(m_SourceOM, m_DestOM, oHDFSServer, m_Logger, this);
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                // Monitors come after profiles, since a monitor's Profile and its SVB links point
                // at them. They come before output monitors and tasksets, which refer to monitors
                // by ID or per task.
                foreach (TalreRix.Monitor oMonitor in SourceMonitors)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str198 + " " + modSupport.PathNoRoot(oMonitor.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oMonitor.Refresh();
                    var oCopy = new CCopyMonitor();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceMonitor = oMonitor;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                foreach (TalreRix.OutputMonitor oMonitor in SourceOutputMonitors)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str199 + " " + modSupport.PathNoRoot(oMonitor.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oMonitor.Refresh();
                    var oCopy = new CCopyOutputMonitor();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceMonitor = oMonitor;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                foreach (TalreRix.Taskset oTaskset in SourceTasksets)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str215 + " " + modSupport.PathNoRoot(oTaskset.FullPath);
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oTaskset.Refresh(false);
                    var oCopy = new CCopyTaskset();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceTaskset = oTaskset;
                    oCopy.Logger = m_Logger;
                    oCopy.SourceItems = this;
                    if (!oCopy.PerformCopy())
                        bCopyRet = true;
                    oCopy = null;
                }

                // Records dashboards already copied, by full path, for the whole loop. A dashboard
                // reached both as a nested child and as its own selection is therefore copied only
                // once.
                var itemsCopied = new Collection();
                foreach (TalreRix.Dashboard oDashboard in SourceDashboards)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (!CopyDashboardChildrenFirst(oDashboard, itemsCopied, fProgress))
                        bCopyRet = true;
                }

                // Deletions run last, in the order GetAllObjectsToDelete gives. DeleteItem logs
                // and clears its own errors, so a failed deletion never sets the failure flag.
                foreach (var oEntObj in colObjectsToDelete)
                {
                    if (bCopyRet)
                    {
                        break;
                    }

                    if (fMain != null)
                    {
                        fProgress.Label1.Text = string.Format(My.Resources.Resources.DeletingItemStatus, modSupport.GetItemDescription(oEntObj));
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    DeleteItem(oEntObj);
                }

                // Only with a main form is the progress window closed and a report built from the
                // logger shown modally. Its export button is hidden, and its caption depends on
                // whether copying failed.
                if (fMain != null)
                {
                    fProgress.Close();
                    oReport.cmdDoExport.Visible = false;
                    oReport.Text = "Copy Report";
                    if (bCopyRet)
                        oReport.lblCaption.Text = My.Resources.Resources.str201;
                    else
                        oReport.lblCaption.Text = My.Resources.Resources.str202;
                    oReport.Logger = m_Logger;
                    oReport.BuildReport();
                    fMain.Cursor = Cursors.Default;
                    oReport.ShowDialog(fMain);
                }

                // The failure flag is inverted into the result, so true means every copier
                // succeeded.
                functionReturnValue = !bCopyRet;
            }
            catch (Exception e)
            {
                // With a main form, the error is shown and false is returned, because the result
                // was never set. Without one, a new exception carries only the message text, so
                // the original stack trace is not kept.
                if (fMain != null)
                {
                    if (fProgress != null)
                        fProgress.Close();
                    fMain.Cursor = Cursors.Default;
                    Interaction.MsgBox(My.Resources.Resources.str203 + "\r\n\r\n" + e.Message, MsgBoxStyle.OkOnly);
                }
                else
                    throw new Exception(My.Resources.Resources.str203 + "\r\n\r\n" + e.Message);
                Information.Err().Clear();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Copies a dashboard after first copying, depth first, any nested dashboards that are also
        /// selected, so a parent follows its selected children. Example: A contains B, and both are
        /// selected in the order A, B. The call for A copies B, records it, then copies A; the
        /// later loop pass for B returns true at once. Nested dashboards that are not selected are
        /// not copied here. Returns false as soon as any copier fails.
        /// </summary>
        private bool CopyDashboardChildrenFirst(TalreRix.Dashboard oDashboard, Collection colItemsCopied, frmProgress fProgress)
        {
            // A dashboard already copied in this run is skipped, and success is reported for it.
            if (colItemsCopied.Contains(oDashboard.FullPath))
                return true;
            // The dashboard is refreshed so its list of nested dashboards is current.
            oDashboard.Refresh(false);
            // GetChildDashboards supplies the nested dashboards. Only those in the selection are
            // copied before the parent.
            foreach (TalreRix.Dashboard oChildDashboard in CCopyDashboard.GetChildDashboards(oDashboard))
            {
                if (Contains(oChildDashboard))
                {
                    if (!CopyDashboardChildrenFirst(oChildDashboard, colItemsCopied, fProgress))
                        return false;
                }
            }

            // Progress advances here, once for each dashboard actually copied, so the bar counts
            // each selected dashboard once.
            if (fProgress != null)
            {
                fProgress.Label1.Text = My.Resources.Resources.str216 + " " + modSupport.PathNoRoot(oDashboard.FullPath);
                fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                Application.DoEvents();
            }

            var oCopy = new CCopyDashboard();
            oCopy.Source_OM = m_SourceOM;
            oCopy.Dest_OM = m_DestOM;
            oCopy.SourceDashboard = oDashboard;
            oCopy.Logger = m_Logger;
            oCopy.SourceItems = this;
            if (!oCopy.PerformCopy())
                return false;
            // The path is recorded only after a successful copy; it is stored as the key with an
            // empty value.
            colItemsCopied.Add("", oDashboard.FullPath);
            oCopy = null;
            return true;
        }

        /// <summary>
        /// Tests whether the collection already holds an entry under the object's key.
        /// </summary>
        private bool CollectionContains(object oItem, Collection oCollection, CLogger oLogger = null)
        {
            if (oCollection.Contains(modSupport.GetObjectKey(oItem)))
                return true;
            
            return false;
        }

        /// <summary>
        /// Adds a source object to the collection for its runtime type name and returns whether the
        /// object is selected afterwards. An object already present is left alone and still yields
        /// true. A type name with no branch is ignored and also yields true. False comes back when
        /// modSupport.HasAliases reports aliases for the object, or when it is an external profile
        /// and CopyDataObjects is off.
        /// </summary>
        public bool AddItem(object oItem)
        {
            // The logger's current item is switched to this object so an alias warning is
            // attributed to it. The caller's item is put back at the end.
            var oCurrItem = m_Logger.CurrentItemObject;
            m_Logger.CurrentItemObject = oItem;
            // Dispatch is by the runtime type name string, so only these exact names are
            // recognised.
            string sType = Information.TypeName(oItem);
            if (sType == "Label")
            {
                // An aliased item is refused: a warning is logged and the item is not added.
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                    return false;
                }

                if (!SourceLabels.Contains(modSupport.GetObjectKey(oItem)))
                    SourceLabels.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "Station")
            {
                // Stations, connections, folders, documents, SVB data configurations and HDFS
                // servers are added without an alias check.
                if (!SourceStations.Contains(modSupport.GetObjectKey(oItem)))
                    SourceStations.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "Characteristic")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                    return false;
                }

                if (!CollectionContains(oItem, SourceChars, m_Logger))
                    SourceChars.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "StandardProfile")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                    return false;
                }

                if (!CollectionContains(oItem, SourceStdProfiles, m_Logger))
                    SourceStdProfiles.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "StandardProfileSequence")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                    return false;
                }

                if (!CollectionContains(oItem, SourceStdProfileSequences, m_Logger))
                    SourceStdProfileSequences.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "ExternalProfile")
            {
                // External profiles are refused outright when data objects are not being copied.
                if (CopyDataObjects == true)
                {
                    if (modSupport.HasAliases(oItem))
                    {
                        PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                        return false;
                    }

                    if (!CollectionContains(oItem, SourceExtProfiles, m_Logger))
                        SourceExtProfiles.Add(oItem, modSupport.GetObjectKey(oItem));
                }
                else
                {
                    return false;
                }
            }
            else if (sType == "Monitor")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null))));
                    return false;
                }

                if (!CollectionContains(oItem, SourceMonitors, m_Logger))
                    SourceMonitors.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "OutputMonitor")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null)));
                    return false;
                }

                if (!CollectionContains(oItem, SourceOutputMonitors, m_Logger))
                    SourceOutputMonitors.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "Taskset")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null)));
                    return false;
                }

                if (!CollectionContains(oItem, SourceTasksets, m_Logger))
                    SourceTasksets.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "Dashboard")
            {
                if (modSupport.HasAliases(oItem))
                {
                    PromptAboutAliasIfNecessary(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[] {}, null, null, null)));
                    return false;
                }

                if (!CollectionContains(oItem, SourceDashboards, m_Logger))
                    SourceDashboards.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "ExternalDatabaseConnection")
            {
                if (!SourceConnections.Contains(modSupport.GetObjectKey(oItem)))
                    SourceConnections.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "SPCFolder")
            {
                if (!SourceFolders.Contains(modSupport.GetObjectKey(oItem)))
                    SourceFolders.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "BinaryDocument")
            {
                if (!SourceDocuments.Contains(modSupport.GetObjectKey(oItem)))
                    SourceDocuments.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "SVBProfile")
            {
                if (!SourceSVBProfiles.Contains(modSupport.GetObjectKey(oItem)))
                    SourceSVBProfiles.Add(oItem, modSupport.GetObjectKey(oItem));
            }
            else if (sType == "HDFSServer")
            {
                if (!SourceHDFSServers.Contains(modSupport.GetObjectKey(oItem)))
                    SourceHDFSServers.Add(oItem, modSupport.GetObjectKey(oItem));
            }

            // Restores the caller's current item, since AddItem runs inside dependency walks that
            // log against other objects.
            m_Logger.CurrentItemObject = oCurrItem;
            return true;
        }

        /// <summary>
        /// Looks the path up in the source manager and selects the folder found. An unknown path
        /// adds nothing and raises no error.
        /// </summary>
        public void AddFolder(string sPath)
        {
            var oFldSrc = m_SourceOM.FindFolder(sPath);
            if (oFldSrc != null && !SourceFolders.Contains(modSupport.GetObjectKey(oFldSrc)))
                SourceFolders.Add(oFldSrc, modSupport.GetObjectKey(oFldSrc));
        }

        /// <summary>
        /// Checks each selected item against the destination and queues destination content for
        /// deletion. It returns true only when every counted check passed and the user then chose
        /// to proceed in the report. Folders marked for overwrite are scanned first, so their
        /// leftover contents are queued before folder paths are checked and before the deletion
        /// warnings are logged. In CommandLineMode the result is the check outcome, with no dialog.
        /// Station and connection checks are logged but do not change the outcome.
        /// </summary>
        public bool ValidateSelections(frmMain fMain = null)
        {
            bool validateSelections = default;
            var fReport = new frmReport(); // form used for information display
            m_Logger.ImageList = fReport.ImageList1;
            frmProgress fProgress = null;
            CCopyMonitor copyMonitor;
            CCopyOutputMonitor copyOutputMonitor;
            CCopyTaskset copyTaskset;
            CCopyDashboard copyDashboard;
            bool passed = true;

            try
            {
                // Only the destination is refreshed, since the checks compare the selection
                // against its current contents.
                m_DestOM.Refresh();

                if (fMain != null)
                {
                    fMain.Cursor = Cursors.WaitCursor;
                    fProgress = new frmProgress();
                    fProgress.Cursor = Cursors.WaitCursor;
                    fProgress.ProgressBar1.Minimum = 0;
                    // One step per selected object plus one per folder to overwrite.
                    fProgress.ProgressBar1.Maximum = Count() + FoldersToOverwrite.Count;
                    if (Count() > 1)
                    {
                        fProgress.Owner = fMain;
                        fProgress.StartPosition = FormStartPosition.CenterScreen;
                        fProgress.ShowInTaskbar = false;
                        fProgress.Show();
                    }
                }

                // Each source folder to overwrite is matched to the folder at the same path under
                // the destination root. A missing destination folder only advances the bar.
                foreach (TalreRix.SPCFolder oFldSrc in FoldersToOverwrite)
                {
                    var oFldDst = m_DestOM.FindFolder(modSupport.PathWithDestRoot(oFldSrc.Path, m_DestOM));
                    if (fProgress != null)
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                    if (oFldDst != null)
                    {
                        if (fProgress != null)
                        {
                            fProgress.Label1.Text = My.Resources.Resources.str271 + " " + oFldDst.Name;
                            Application.DoEvents();
                        }

                        // Queues for deletion every object of each kind inside the destination
                        // folder and its subfolders that is not itself selected. bRootFolder stops
                        // the walk from moving on to this folder's siblings, while the siblings of
                        // its subfolders are still visited. Dashboards come first and labels last,
                        // the reverse of the copy order.
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Dashboards, bRootFolder: true);
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Tasksets, bRootFolder: true);
                        // Monitors are scanned twice. This pass, with the filter flag set, queues
                        // only analysis configurations, and the next pass queues all remaining
                        // monitors. AddItemToDelete skips a monitor already queued, so the second
                        // pass adds the rest without a duplicate key.
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Monitors, true, true);
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Monitors, bRootFolder: true);
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Profiles, bRootFolder: true);
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Chars, bRootFolder: true);
                        RecurseFoldersForDelete(oFldDst, TalreRix.FolderObjectType.fobj_Labels, bRootFolder: true);
                    }
                }

                // Runs after the overwrite scan. A destination folder found for a selected path
                // can then be taken off FoldersToDelete, and missing folders are added to the
                // selection.
                foreach (TalreRix.SPCFolder oFldSrc in SourceFolders)
                {
                    m_Logger.CurrentItemObject = oFldSrc;
                    ValidateSystemViewPath(oFldSrc.Path, m_Logger);
                }

                foreach (TalreRix.Station oStn in SourceStations)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str261 + " " + oStn.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    // The station check's return value is ignored, so it logs its findings without
                    // failing validation.
                    modStation.ValidateStation(m_DestOM, oStn, m_Logger);
                }

                foreach (TalreRix.Label oLbl in SourceLabels)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str263 + " " + oLbl.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    // A failing check clears passed, but the loop goes on, so every item is
                    // checked and logged before the result is decided.
                    if (!modLabel.ValidateLabel(m_DestOM, this, m_SourceOM, oLbl, m_Logger))
                        passed = false;
                }

                foreach (TalreRix.Characteristic oChar in SourceChars)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str264 + " " + oChar.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    if (!modChar.ValidateChar(m_SourceOM, oChar, m_DestOM, m_Logger, this))
                        passed = false;
                }

                foreach (TalreRix.StandardProfile oSProf in SourceStdProfiles)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str262 + " " + oSProf.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    // The copier is built only to run its ValidateSelections; nothing is copied
                    // during validation.
                    var oCopy = new CCopyStdProfile();
                    oSProf.Refresh();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oSProf;
                    oCopy.SourceItems = this;
                    oCopy.logger = m_Logger;
                    if (!oCopy.ValidateSelections())
                        passed = false;
                    oCopy = null;
                }

                foreach (TalreRix.StandardProfileSequence oSProf in SourceStdProfileSequences)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.ValidatingStandardProfileSequence + " " + oSProf.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    var oCopy = new CCopyStdProfileSequence();
                    oSProf.Refresh(false);
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceSequence = oSProf;
                    oCopy.SourceItems = this;
                    oCopy.logger = m_Logger;
                    if (!oCopy.ValidateSelections())
                        passed = false;
                    oCopy = null;
                }

                foreach (TalreRix.ExternalDatabaseConnection conn in SourceConnections)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str265 + " " + conn.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    // As with stations, the connection check only logs and does not affect passed.
                    modConnection.ValidateConnection(m_DestOM, conn, m_Logger);
                }

                foreach (TalreRix.ExternalProfile oEProf in SourceExtProfiles)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str266 + " " + oEProf.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    var oCopy = new CCopyExtProfile();
                    oEProf.Refresh();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oEProf;
                    oCopy.SourceItems = this;
                    oCopy.Logger = m_Logger;
                    if (!oCopy.ValidateSelections())
                        passed = false;
                    oCopy = null;
                }

                foreach (TalreRix.SVBProfile oEProf in SourceSVBProfiles)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = "Validating SVB data configuration " + oEProf.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    var oCopy = new CCopySVBProfile();
                    oEProf.Refresh();
                    oCopy.Source_OM = m_SourceOM;
                    oCopy.Dest_OM = m_DestOM;
                    oCopy.SourceProfile = oEProf;
                    oCopy.SourceItems = this;
                    oCopy.Logger = m_Logger;
                    if (!oCopy.ValidateSelections())
                        passed = false;
                    oCopy = null;
                }

                foreach (TalreRix.HDFSServer oHDFSServer in SourceHDFSServers)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = "Validating HDFS Server " + oHDFSServer.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    // Unlike the other copiers, the HDFS copier takes its inputs through its
                    // constructor.
                    var oCopy = new CCopyHDFSServer(m_SourceOM, m_DestOM, oHDFSServer, m_Logger, this);
                    if (!oCopy.ValidateSelections())
                        passed = false;
                }

                foreach (TalreRix.Monitor oMonitor in SourceMonitors)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str267 + " " + oMonitor.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oMonitor.Refresh();
                    copyMonitor = new CCopyMonitor();
                    copyMonitor.Source_OM = m_SourceOM;
                    copyMonitor.Dest_OM = m_DestOM;
                    copyMonitor.SourceMonitor = oMonitor;
                    copyMonitor.SourceItems = this;
                    copyMonitor.Logger = m_Logger;
                    if (!copyMonitor.ValidateSelections())
                        passed = false;
                    copyMonitor = null;
                }

                foreach (TalreRix.OutputMonitor oMonitor in SourceOutputMonitors)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str268 + " " + oMonitor.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oMonitor.Refresh();
                    copyOutputMonitor = new CCopyOutputMonitor();
                    copyOutputMonitor.Source_OM = m_SourceOM;
                    copyOutputMonitor.Dest_OM = m_DestOM;
                    copyOutputMonitor.SourceMonitor = oMonitor;
                    copyOutputMonitor.SourceItems = this;
                    copyOutputMonitor.Logger = m_Logger;
                    if (!copyOutputMonitor.ValidateSelections())
                        passed = false;
                    copyOutputMonitor = null;
                }

                foreach (TalreRix.Taskset oTaskset in SourceTasksets)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str269 + " " + oTaskset.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oTaskset.Refresh(false);
                    copyTaskset = new CCopyTaskset();
                    copyTaskset.Source_OM = m_SourceOM;
                    copyTaskset.Dest_OM = m_DestOM;
                    copyTaskset.SourceTaskset = oTaskset;
                    copyTaskset.SourceItems = this;
                    copyTaskset.Logger = m_Logger;
                    if (!copyTaskset.ValidateSelections())
                        passed = false;
                    copyTaskset = null;
                }

                foreach (TalreRix.Dashboard oDashboard in SourceDashboards)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = My.Resources.Resources.str270 + " " + oDashboard.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oDashboard.Refresh(false);
                    copyDashboard = new CCopyDashboard();
                    copyDashboard.Source_OM = m_SourceOM;
                    copyDashboard.Dest_OM = m_DestOM;
                    copyDashboard.SourceDashboard = oDashboard;
                    copyDashboard.SourceItems = this;
                    copyDashboard.Logger = m_Logger;
                    if (!copyDashboard.ValidateSelections())
                        passed = false;
                    copyDashboard = null;
                }

                foreach (TalreRix.BinaryDocument oBinaryDocument in SourceDocuments)
                {
                    if (fMain != null)
                    {
                        fProgress.Label1.Text = "Validating document " + oBinaryDocument.Name;
                        fProgress.ProgressBar1.Value = fProgress.ProgressBar1.Value + 1;
                        Application.DoEvents();
                    }

                    oBinaryDocument.Refresh(false);
                    var copyDocument = new CCopyBinaryDoc();
                    copyDocument.Source_OM = m_SourceOM;
                    copyDocument.Dest_OM = m_DestOM;
                    copyDocument.SourceDocument = oBinaryDocument;
                    copyDocument.SourceItems = this;
                    copyDocument.Logger = m_Logger;
                    if (!copyDocument.ValidateSelections())
                        passed = false;
                    copyDocument = null;
                }

                // Colleciton of Object that should be deleted in destination database
                var oObjectsToDelete = GetAllObjectsToDelete();
                foreach (var oEntObjectToDel in oObjectsToDelete)
                {
                    // Each queued deletion is logged as a warning against its own object, so the
                    // report lists what the copy will remove.
                    m_Logger.CurrentItemObject = oEntObjectToDel;
                    m_Logger.AddToLog(My.Resources.Resources.DeleteItemWarning, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
                }

                // Command-line runs stop here with the check outcome. They use no progress window,
                // report or approval list.
                if (CommandLineMode)
                {
                    validateSelections = passed;
                    return validateSelections;
                }

                // Outside command-line mode this path needs a main form, because the progress form
                // and fMain are used directly.
                fProgress.Close();
                // Export is enabled only when every counted check passed, so the user cannot go on
                // after a failure.
                fReport.cmdDoExport.Enabled = passed;
                fReport.Logger = m_Logger;
                // The report is built with the destination's SPC object, unlike the copy report in
                // PerformCopy, which is built without arguments.
                fReport.BuildReport(modSupport.GetSPC(m_DestOM));

                // Get approval type
                if (GetLatestApproved && AutoApprove)
                {
                    // Approval types are listed only when both latest-approved retrieval and
                    // auto-approval are on. A lookup failure is rethrown with its own message,
                    // then caught by the handler below, which wraps it once more.
                    fReport.cmbApprovalTypes.Items.Clear();
                    try
                    {
                        fReport.cmbApprovalTypes.Items.AddRange(modSupport.GetAllApprovalTypeName(m_DestOM));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(My.Resources.Resources.UnableToRetrieveApprovalTypes + "\r\n\r\n" + ex.Message);
                    }

                    // The first approval type is preselected when any exist, so ApprovalType gets
                    // a value even if the user leaves the list alone.
                    if (fReport.cmbApprovalTypes.Items.Count > 0)
                        fReport.cmbApprovalTypes.SelectedIndex = 0;
                    fReport.panelOptions.Visible = true;
                }

                // Show summary of potential copy and prompt whether to start copy
                fMain.Cursor = Cursors.Default;
                fReport.ShowDialog(fMain);
                // The chosen approval type is kept on this instance for the copy that follows.
                ApprovalType = Conversions.ToString(fReport.cmbApprovalTypes.SelectedItem);
                // True needs both a clean validation and the user's choice to export in the
                // report.
                if (passed && fReport.DoExport)
                    validateSelections = true;
            }
            catch (Exception ex)
            {
                // On error the progress form is closed. Without a main form the error is rethrown
                // with the validation-failure message; otherwise it is shown and false is
                // returned.
                if (fProgress != null)
                    fProgress.Close();
                if (fMain == null)
                    throw new Exception(My.Resources.Resources.str205 + "\r\n\r\n" + ex.Message);
                fMain.Cursor = Cursors.Default;
                Interaction.MsgBox(My.Resources.Resources.str205 + "\r\n\r\n" + ex.Message, MsgBoxStyle.OkOnly);
                Information.Err().Clear();
            }

            return validateSelections;
        }

        /// <summary>
        /// Logs one fixed warning resource against the logger's current item; the path argument
        /// does not appear in the message.
        /// </summary>
        private void PromptAboutAliasIfNecessary(string sCurrentItem)
        {
            m_Logger.AddToLog(My.Resources.Resources.str144, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
        }

        /// <summary>
        /// Rebuilds the flattened selection on every call and returns its size, including stations,
        /// connections and HDFS servers.
        /// </summary>
        private int Count()
        {
            return GetAllObjects().Count;
        }

        /// <summary>
        /// When the SVB data configuration's code is a linked document, that document is selected.
        /// Any other code type, or a null argument, selects nothing.
        /// </summary>
        public void SelectDependentObjects(TalreRix.SVBProfile oSVBDataConfig)
        {
            if (oSVBDataConfig is object)
            {
                if (oSVBDataConfig.SVBCodeInfo.Type == TalreRix.CodeType.ctLinkedDocument)
                {
                    if (oSVBDataConfig.SVBCodeInfo.LinkedObject is object)
                    {
                        var oDoc = (TalreRix.BinaryDocument)oSVBDataConfig.SVBCodeInfo.LinkedObject;
                        if (AddItem(oDoc))
                            m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(oDoc)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                    }
                }
            }
        }

        /// <summary>
        /// Selects what an external data configuration needs: its connection when
        /// CopyConnectionObjects is on, each standard profile used as a query source, and a
        /// document named in its connect string. Nothing happens when CopyDataObjects is off or the
        /// argument is null.
        /// </summary>
        public void SelectDependentObjects(TalreRix.ExternalProfile oDataConfig)
        {
            if (!CopyDataObjects)
                return;
            if (oDataConfig is object)
            {
                if (CopyConnectionObjects)
                {
                    if (AddItem(oDataConfig.ExternalDatabaseConnection))
                        m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, NewLateBinding.LateGet(oDataConfig.ExternalDatabaseConnection, null, "Name", new object[] {}, null, null, null)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDataConfig.ExternalDatabaseConnection);
                }

                // Each query whose source is a standard profile contributes that profile; queries
                // without one add nothing.
                foreach (TalreRix.ExternalQuery oQuery in oDataConfig.Queries)
                {
                    if (oQuery.SourceStandardProfileInfo is object)
                    {
                        if (oQuery.SourceStandardProfileInfo.Profile is object)
                        {
                            if (AddItem(oQuery.SourceStandardProfileInfo.Profile))
                                m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(oQuery.SourceStandardProfileInfo.Profile)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oQuery.SourceStandardProfileInfo.Profile);
                        }
                    }
                }

                // The connection is read again here whatever CopyConnectionObjects says, so an
                // embedded document can be selected even when the connection itself is not.
                var oConn = (TalreRix.ExternalDatabaseConnection)oDataConfig.ExternalDatabaseConnection;
                if (!((oConn)is null))
                {
                    // Only connect strings containing the provider text tested here, in any letter
                    // case, are searched for a document path.
                    if (!(oConn.ConnectString.IndexOf("Provider=STATISTICA.StaOLEDB.1", StringComparison.OrdinalIgnoreCase) < 0))
                    {
                        Match match = Regex.Match(oConn.ConnectString, @"(?<=Data Source=)enterprise://(.*?)(?=;)");
                        if (match.Value != "" && match.Value.EndsWith(".sta", StringComparison.OrdinalIgnoreCase))
                        {
                            // A document lookup that throws is ignored, so a missing document
                            // leaves the selection unchanged.
                            try
                            {
                                var oDocSta = m_SourceOM.BinaryDocuments[match.Value];
                                if (oDocSta is object)
                                {
                                    if (AddItem(oDocSta))
                                        m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(oDocSta)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDocSta);
                                }
                            }
                            catch (Exception e)
                            {
                                Information.Err().Clear();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects nothing for a MergedProfile.
        /// </summary>
        public void SelectDependentObjects(TalreRix.MergedProfile oDataConfig)
        {
        }

        /// <summary>
        /// Selects every label, auto-label or characteristic the standard profile lists among its
        /// input items; other input kinds are skipped.
        /// </summary>
        public void SelectDependentObjects(TalreRix.StandardProfile oDESetup)
        {
            if (oDESetup is object)
            {
                foreach (TalreRix.StandardProfileInputItem oInput in oDESetup.InputDescription)
                {
                    if (oInput.IsAutoLabel || oInput.IsCharacteristic || oInput.IsLabel)
                    {
                        if (AddItem(oInput.Object))
                            m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(oInput.Object)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oInput.Object);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the standard profile behind each sequence item, reading Items by index from 1
        /// through Count.
        /// </summary>
        public void SelectDependentObjects(TalreRix.StandardProfileSequence oDESetupSequence)
        {
            if (oDESetupSequence is object)
            {
                int lLoopIter;
                int lDESetupCount = oDESetupSequence.Items.Count;
                for (lLoopIter = 1; lLoopIter <= lDESetupCount; lLoopIter++)
                {
                    var oDEItem = oDESetupSequence.Items[lLoopIter];
                    if (AddItem(oDEItem.StandardProfile))
                        m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(oDEItem.StandardProfile)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDEItem.StandardProfile);
                }
            }
        }

        /// <summary>
        /// Selects what a monitor depends on. With data objects copied, that is its profile plus
        /// the profile's own dependencies. For every monitor it adds a secondary linked SVB
        /// document. Profile monitors add alarm-handler documents named in per-characteristic
        /// options. SVB monitors add the linked code document, plus the dependencies held in the
        /// monitor's ExtraData XML for the analysis-configuration and model subtypes. Any failure
        /// is logged at debug level and rethrown wrapped in the dependent-objects message.
        /// </summary>
        public void SelectDependentObjects(TalreRix.Monitor oAnalysisConfig)
        {
            m_Logger.AddToLog("SelectDependentObjects(TalreRix.Monitor)", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
            try
            {
                if (CopyDataObjects)
                {
                    m_Logger.AddToLog("Checking Profile object", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                    if (oAnalysisConfig.Profile is object)
                    {
                        m_Logger.AddToLog3("Adding " + Information.TypeName(oAnalysisConfig.Profile), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG, oAnalysisConfig.Profile);
                        if (AddItem(oAnalysisConfig.Profile))
                            m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oAnalysisConfig.Profile, null, "FullPath", new object[] {}, null, null, null)))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oAnalysisConfig.Profile);
                        // Recurses through the untyped dispatcher so the profile's own
                        // dependencies, such as its labels and characteristics, are selected too.
                        SelectDependentObjects(oAnalysisConfig.Profile);
                    }
                }

                m_Logger.AddToLog("Checking SecondarySVBCodeInfo.LinkedObject", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                // This check runs for every monitor type, not just SVB monitors.
                if (oAnalysisConfig.AutoUpdateProperties.SecondarySVBCodeInfo.LinkedObject is object)
                {
                    if (AddItem(oAnalysisConfig.AutoUpdateProperties.SecondarySVBCodeInfo.LinkedObject))
                        m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oAnalysisConfig.AutoUpdateProperties.SecondarySVBCodeInfo.LinkedObject, null, "FullPath", new object[] {}, null, null, null)))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oAnalysisConfig.AutoUpdateProperties.SecondarySVBCodeInfo.LinkedObject);
                }

                m_Logger.AddToLog("Checking for alarm handlers", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                // Alarm handlers are only searched for profile-based monitors.
                if (oAnalysisConfig.Type == TalreRix.MonitorType.mtProfile)
                {
                    string sAlarmHandler = "";
                    var oDoc = (TalreRix.BinaryDocument)null;
                    object oProfile = oAnalysisConfig.Profile;
                    if (oProfile is object)
                    {
                        // The profile is reached late-bound, so its Type decides which cast is
                        // made and which column set is scanned.
                        if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oProfile, null, "Type", new object[] {}, null, null, null), TalreRix.ProfileType.ptExternal, false) == true)
                        {
                            foreach (TalreRix.ExternalQuery oQuery in ((TalreRix.ExternalProfile)oProfile).Queries)
                            {
                                foreach (TalreRix.ExternalColumn oCol in oQuery.Columns)
                                {
                                    if (modSupport.IsColumnCharacteristic(oCol))
                                    {
                                        // Reads the alarm-handler name entry from the IQC options
                                        // for the column's characteristic ID; an empty name means
                                        // no handler.
                                        sAlarmHandler = Conversions.ToString(oAnalysisConfig.get_IQCOptionsByCharID(oCol.CharID)["ChartOptSVBAlarmHandlerName"]);
                                        if (Operators.CompareString(sAlarmHandler, "", false) != 0)
                                        {
                                            if (sAlarmHandler.ToLower().StartsWith("enterprise://", StringComparison.Ordinal))
                                            {
                                                oDoc = m_SourceOM.BinaryDocuments[sAlarmHandler];
                                                if (oDoc is object)
                                                {
                                                    if (AddItem(oDoc))
                                                        m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(oDoc.FullPath)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oProfile, null, "Type", new object[] {}, null, null, null), TalreRix.ProfileType.ptStandard, false) == true)
                        {
                            foreach (TalreRix.StandardProfileInputItem oInput in ((TalreRix.StandardProfile)oProfile).InputDescription)
                            {
                                if (oInput.IsCharacteristic)
                                {
                                    sAlarmHandler = Conversions.ToString(oAnalysisConfig.get_IQCOptionsByCharID(((TalreRix.Characteristic)oInput.Object).ID)["ChartOptSVBAlarmHandlerName"]);
                                    if (Operators.CompareString(sAlarmHandler, "", false) != 0)
                                    {
                                        if (sAlarmHandler.ToLower().StartsWith("enterprise://", StringComparison.Ordinal))
                                        {
                                            oDoc = m_SourceOM.BinaryDocuments[sAlarmHandler];
                                            if (oDoc is object)
                                            {
                                                if (AddItem(oDoc))
                                                    m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(oDoc.FullPath)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oProfile, null, "Type", new object[] {}, null, null, null), TalreRix.ProfileType.ptSVB, false) == true)
                        {
                            foreach (TalreRix.SVBProfileColumn oCol in ((TalreRix.SVBProfile)oProfile).Columns)
                            {
                                if (modSupport.IsColumnCharacteristic(oCol))
                                {
                                    sAlarmHandler = Conversions.ToString(oAnalysisConfig.get_IQCOptionsByCharID(oCol.CharID)["ChartOptSVBAlarmHandlerName"]);
                                    if (Operators.CompareString(sAlarmHandler, "", false) != 0)
                                    {
                                        if (sAlarmHandler.ToLower().StartsWith("enterprise://", StringComparison.Ordinal))
                                        {
                                            oDoc = m_SourceOM.BinaryDocuments[sAlarmHandler];
                                            if (oDoc is object)
                                            {
                                                if (AddItem(oDoc))
                                                    m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(oDoc.FullPath)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // IQC-enabled additional variables can carry alarm handlers of their own,
                        // checked the same way whatever the profile type.
                        if (oAnalysisConfig.AdditionalVariables is object && oAnalysisConfig.AdditionalVariables.Count > 0)
                        {
                            foreach (TalreRix.MonitorAdditionalVariable oVar in oAnalysisConfig.AdditionalVariables)
                            {
                                if (oVar.IQCVariable)
                                {
                                    sAlarmHandler = Conversions.ToString(oAnalysisConfig.get_IQCOptionsByCharID(oVar.CharID)["ChartOptSVBAlarmHandlerName"]);
                                    if (Operators.CompareString(sAlarmHandler, "", false) != 0)
                                    {
                                        if (sAlarmHandler.ToLower().StartsWith("enterprise://", StringComparison.Ordinal))
                                        {
                                            oDoc = m_SourceOM.BinaryDocuments[sAlarmHandler];
                                            if (oDoc is object)
                                            {
                                                if (AddItem(oDoc))
                                                    m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(oDoc.FullPath)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Everything below applies only to SVB monitors; other types return here.
                if (!(oAnalysisConfig.Type == TalreRix.MonitorType.mtSVBMonitor))
                    return;
                m_Logger.AddToLog("Checking SVBCodeInfo.LinkedObject", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                if (oAnalysisConfig.SVBCodeInfo.Type == TalreRix.CodeType.ctLinkedDocument)
                {
                    if (oAnalysisConfig.SVBCodeInfo.LinkedObject is object)
                    {
                        if (AddItem(oAnalysisConfig.SVBCodeInfo.LinkedObject))
                            m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oAnalysisConfig.SVBCodeInfo.LinkedObject, null, "FullPath", new object[] {}, null, null, null)))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oAnalysisConfig.SVBCodeInfo.LinkedObject);
                    }
                }

                // Only the analysis-configuration and model subtypes have their ExtraData walked.
                // Both comparisons are evaluated, and any other subtype returns.
                if (!(oAnalysisConfig.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbmAnalysisConfiguration | oAnalysisConfig.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbmModel))
                    return;
                {
                    // Model subtypes are parsed as a DataMiner document. Analysis-configuration
                    // subtypes go through the rules service in the else branch.
                    bool modelAsRule = oAnalysisConfig.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbmModel;
                    if (modelAsRule)
                    {
                        // A new DataMiner document is created in the application that
                        // modSupport.StatApp returns for the source connection. It is loaded from
                        // ExtraData, asked for its dependencies, and closed before the results are
                        // walked.
                        var oDM = (DataMiner)modSupport.StatApp(SourceOM, SourceConnectionString, m_Logger).DataMinerDocs.New(Missing.Value);
                        m_Logger.AddToLog("oDM.ImportXML", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                        oDM.ImportXML(oAnalysisConfig.ExtraData, true);
                        object oDependencies, oTypes;
                        oDependencies = null;
                        oTypes = null;
                        m_Logger.AddToLog("DataMiner.GetDependencies2", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                        // Two parallel arrays come back: the path at each index of oDependencies,
                        // and its dependency type at the same index of oTypes.
                        oDM.GetDependencies2(out oDependencies, out oTypes);
                        oDM.Close(false, Missing.Value);
                        m_Logger.AddToLog("GetDepencencies2 (" + Information.LBound((Array)oDependencies, 1) + " to " + Information.UBound((Array)oDependencies, 1) + ")", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                        string sDependencyPath;
                        sDependencyPath = "";
                        var loopTo = Information.UBound((Array)oDependencies, 1);
                        // Walks both arrays over the bounds of oDependencies, using those as the
                        // bounds of oTypes as well.
                        for (int i = Information.LBound((Array)oDependencies, 1); i <= loopTo; i++)
                        {
                            m_Logger.AddToLog("Index = " + Conversions.ToString(i), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                            // The path and type at index i are read late-bound from the returned
                            // arrays.
                            sDependencyPath = Conversions.ToString(NewLateBinding.LateIndexGet(oDependencies, new object[] { i }, null));
                            m_Logger.AddToLog("Path: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                            m_Logger.AddToLog(Conversions.ToString(Operators.ConcatenateObject("Type: ", NewLateBinding.LateIndexGet(oTypes, new object[] { i }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                            object dependencyType = NewLateBinding.LateIndexGet(oTypes, new object[] { i }, null);

                            // Add data configurations
                            bool doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyDataConfiguration, false);
                            // Each dependency type picks the source collection to search. Data
                            // configurations are found in Profiles; rules, models and analysis
                            // configurations in Monitors; documents in BinaryDocuments; HDFS
                            // servers in HDFSServers. Any other type is skipped.
                            if (doObjectAddition)
                            {
                                // Data configurations are selected only when data objects are
                                // copied, and their own dependencies are followed. The monitors
                                // selected in the branches below are only added, not walked
                                // further.
                                if (CopyDataObjects)
                                {
                                    m_Logger.AddToLog("Data Configuration: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                    object oProf = m_SourceOM.Profiles[sDependencyPath];
                                    if (AddItem(oProf))
                                        m_Logger.AddToLog3("Added data configuration: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oProf);
                                    SelectDependentObjects(m_SourceOM.Profiles[sDependencyPath]);
                                }
                            }
                            else
                            {
                                // Add rules
                                doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyRule, false);
                                if (doObjectAddition)
                                {
                                    m_Logger.AddToLog("Rule: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                    // Rules, models and analysis configurations are all looked up
                                    // by path in the source Monitors collection.
                                    object oMonitorDepRule = m_SourceOM.Monitors.get_Item(sDependencyPath);
                                    if (AddItem(oMonitorDepRule))
                                        m_Logger.AddToLog3("Added rule dependency: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitorDepRule);
                                }
                                else
                                {
                                    // Add models
                                    doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyModel, false);
                                    if (doObjectAddition)
                                    {
                                        m_Logger.AddToLog("Model: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                        object oMonitorDepModel = m_SourceOM.Monitors.get_Item(sDependencyPath);
                                        if (AddItem(oMonitorDepModel))
                                            m_Logger.AddToLog3("Added model dependency: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitorDepModel);
                                    }
                                    else
                                    {
                                        // Add documents
                                        doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyDocument, false);
                                        if (doObjectAddition)
                                        {
                                            m_Logger.AddToLog("Document: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                            object oDocDep = m_SourceOM.BinaryDocuments[sDependencyPath];
                                            if (AddItem(oDocDep))
                                                m_Logger.AddToLog3("Added document dependency: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDocDep);
                                        }
                                        else
                                        {
                                            // Add HDFS servers
                                            doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyHDFSServer, false);
                                            if (doObjectAddition)
                                            {
                                                m_Logger.AddToLog("HDFS Server: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                                object oHDFSServerDep = m_SourceOM.HDFSServers[sDependencyPath];
                                                if (AddItem(oHDFSServerDep))
                                                    m_Logger.AddToLog3("Added HDFS Server dependency: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oHDFSServerDep);
                                            }
                                            else
                                            {
                                                // Add Analysis Configuration
                                                doObjectAddition = Operators.ConditionalCompareObjectEqual(dependencyType, DMDependencyObjectType.DMDependencyAnalysisConfiguration, false);
                                                if (doObjectAddition)
                                                {
                                                    m_Logger.AddToLog("DM Analysis Config: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                                    object oDMAnalysisConfig = m_SourceOM.Monitors.get_Item(sDependencyPath);
                                                    if (AddItem(oDMAnalysisConfig))
                                                        m_Logger.AddToLog3("Added analysis configuration dependency: " + sDependencyPath, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDMAnalysisConfig);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        m_Logger.AddToLog("RulesNode", CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                        // The ExtraData XML is handed to the rules service obtained by its fixed
                        // GUID. The service then reports the documents, models and rules the XML
                        // references.
                        string sXML = oAnalysisConfig.ExtraData;
                        var oRulesService = (STATISTICA.Rules)modSupport.StatApp(SourceOM, SourceConnectionString, m_Logger).get_ExternalService(new Guid("c9e2802f-3d45-11d4-9ff4-00c04fa0d540"));
                        oRulesService.Rules = sXML;
                        object vaDependentDocumentNames;

                        // Add documents
                        vaDependentDocumentNames = oRulesService.ReferencedDocuments;
                        // Bounds are read from each returned array, so whatever lower bound the
                        // service uses is honoured.
                        int i = Information.LBound((Array)vaDependentDocumentNames, 1);
                        int loopTo1 = Information.UBound((Array)vaDependentDocumentNames, 1);
                        for (int j = i; j <= loopTo1; j++)
                        {
                            // A failed lookup is rethrown naming the document, and the outer
                            // handler wraps that message once more.
                            try
                            {
                                m_Logger.AddToLog(Conversions.ToString(Operators.ConcatenateObject("Document: ", NewLateBinding.LateIndexGet(vaDependentDocumentNames, new object[] { j }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                var oDoc = m_SourceOM.BinaryDocuments[NewLateBinding.LateIndexGet(vaDependentDocumentNames, new object[] { j }, null)];
                                if (AddItem(oDoc))
                                    m_Logger.AddToLog3(Conversions.ToString(Operators.ConcatenateObject("Added document dependency: ", NewLateBinding.LateIndexGet(vaDependentDocumentNames, new object[] { j }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oDoc);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(string.Format(My.Resources.Resources.ErrorRetrievingDocument, NewLateBinding.LateIndexGet(vaDependentDocumentNames, new object[] { j }, null), ex.Message));
                            }
                        }

                        // Add models
                        var vaDependentModels = oRulesService.ReferencedModels;
                        int k = Information.LBound((Array)vaDependentModels, 1);
                        int loopTo2 = Information.UBound((Array)vaDependentModels, 1);
                        for (int l = k; l <= loopTo2; l++)
                        {
                            try
                            {
                                m_Logger.AddToLog(Conversions.ToString(Operators.ConcatenateObject("Model: ", NewLateBinding.LateIndexGet(vaDependentModels, new object[] { l }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                // The cast means a referenced model that does not resolve to a
                                // monitor fails and is reported by name.
                                var oMonitor0 = (TalreRix.Monitor)m_SourceOM.Monitors.get_Item(NewLateBinding.LateIndexGet(vaDependentModels, new object[] { l }, null));
                                if (AddItem(oMonitor0))
                                    m_Logger.AddToLog3(Conversions.ToString(Operators.ConcatenateObject("Added model dependency: ", NewLateBinding.LateIndexGet(vaDependentModels, new object[] { l }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitor0);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(string.Format(My.Resources.Resources.ErrorRetrievingModelAnalysisConfig, NewLateBinding.LateIndexGet(vaDependentModels, new object[] { l }, null), ex.Message));
                            }
                        }

                        // Add analysis configurations
                        var vaDependentMonitors = oRulesService.ReferencedRules;
                        // Referenced rules are selected as monitors; like models, they are added
                        // without walking their own dependencies.
                        int v = Information.LBound((Array)vaDependentMonitors, 1);
                        int loopTo3 = Information.UBound((Array)vaDependentMonitors, 1);
                        for (int w = v; w <= loopTo3; w++)
                        {
                            try
                            {
                                m_Logger.AddToLog(Conversions.ToString(Operators.ConcatenateObject("Rule: ", NewLateBinding.LateIndexGet(vaDependentMonitors, new object[] { w }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                                var oMonitor1 = (TalreRix.Monitor)m_SourceOM.Monitors.get_Item(NewLateBinding.LateIndexGet(vaDependentMonitors, new object[] { w }, null));
                                if (AddItem(oMonitor1))
                                    m_Logger.AddToLog3(Conversions.ToString(Operators.ConcatenateObject("Added rule dependency: ", NewLateBinding.LateIndexGet(vaDependentMonitors, new object[] { w }, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitor1);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(string.Format(My.Resources.Resources.ErrorRetrievingRuleAnalysisConfig, NewLateBinding.LateIndexGet(vaDependentMonitors, new object[] { w }, null), ex.Message));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The full exception is logged at debug level before being replaced by the summary
                // message.
                m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                throw new Exception(string.Format(My.Resources.Resources.ErrorSettingDependentObjects, e.Message));
            }
        }

        /// <summary>
        /// Selects the monitor of each task and follows that monitor's dependencies. Any failure is
        /// rethrown inside the dependent-objects message.
        /// </summary>
        public void SelectDependentObjects(TalreRix.Taskset oTaskset)
        {
            try
            {
                foreach (object oTask in oTaskset.Tasks)
                {
                    // Each task is read late-bound, and its Monitor property is cast to a monitor.
                    var oMonitor = (TalreRix.Monitor)NewLateBinding.LateGet(oTask, null, "Monitor", new object[] {}, null, null, null);
                    if (AddItem(oMonitor))
                        m_Logger.AddToLog3("Added analysis configuration: " + modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oTask, null, "Monitor", new object[] {}, null, null, null), null, "FullPath", new object[] {}, null, null, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitor);
                    SelectDependentObjects(oMonitor);
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(My.Resources.Resources.ErrorSettingDependentObjects, e.Message));
            }
        }

        /// <summary>
        /// Selects everything placed on the dashboard's rows. Nested dashboards are followed
        /// recursively. Every other item contributes the taskset that is its parent, which is
        /// followed through its monitors.
        /// </summary>
        public void SelectDependentObjects(TalreRix.Dashboard oDashboard)
        {
            try
            {
                foreach (TalreRix.DashboardRow oRow in oDashboard.Rows)
                {
                    foreach (TalreRix.DashboardRowItem oItem in oRow)
                    {
                        if (oItem.ObjectType == TalreRix.DashboardRowItemType.robj_Dashboard)
                        {
                            var oNestedDashboard = (TalreRix.Dashboard)oItem.Object;
                            if (AddItem(oNestedDashboard))
                                m_Logger.AddToLog3("Added dashboard: " + modSupport.PathNoRoot(oNestedDashboard.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oNestedDashboard);
                            SelectDependentObjects(oItem.Object);
                        }
                        else
                        {
                            // A non-dashboard row item is taken through its Parent, cast to a
                            // taskset, so the whole taskset is selected rather than the single
                            // item.
                            var oTaskset = (TalreRix.Taskset)NewLateBinding.LateGet(oItem.Object, null, "Parent", new object[] {}, null, null, null);
                            if (AddItem(oTaskset))
                                m_Logger.AddToLog3("Added taskset: " + modSupport.PathNoRoot(oTaskset.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oTaskset);
                            SelectDependentObjects(oTaskset);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(My.Resources.Resources.ErrorSettingDependentObjects, e.Message));
            }
        }

        /// <summary>
        /// Selects the monitor behind each component, found in the source by MonitorID, and follows
        /// that monitor's dependencies.
        /// </summary>
        public void SelectDependentObjects(TalreRix.OutputMonitor oOutputMonitor)
        {
            try
            {
                foreach (TalreRix.OutputMonitorComponentItem oCompItem in oOutputMonitor.Component)
                {
                    // get_ItemByID resolves the component's monitor ID in the source; the cast
                    // expects a monitor.
                    var oMonitor = (TalreRix.Monitor)m_SourceOM.Monitors.get_ItemByID(oCompItem.MonitorID);
                    if (AddItem(oMonitor))
                        m_Logger.AddToLog3("Added analysis configuration: " + modSupport.PathNoRoot(oMonitor.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, oMonitor);
                    SelectDependentObjects(oMonitor);
                }
            }
            catch (Exception e)
            {
                m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_DEBUG);
                throw new Exception(string.Format(My.Resources.Resources.ErrorSettingDependentObjects, e.Message));
            }
        }

        /// <summary>
        /// Selects each object listed directly in the folder, except characteristics and labels,
        /// then follows each listed object's dependencies. Characteristics and labels can still
        /// enter the selection as dependencies of profiles found here. Errors are handled per item,
        /// so one bad object does not stop the rest.
        /// </summary>
        public void SelectDependentObjects(TalreRix.SPCFolder oFolder)
        {
            // fobj_All lists every kind of object held directly in the folder.
            object oItemsInFolder = oFolder.get_List(TalreRix.FolderObjectType.fobj_All);
            if (oItemsInFolder is object)
            {
                for (long i = Information.LBound((Array)oItemsInFolder, 1); i <= Information.UBound((Array)oItemsInFolder, 1); i++)
                {
                    // Empty slots in the list are skipped.
                    if (NewLateBinding.LateIndexGet(oItemsInFolder, new object[] { i }, null) is null)
                        continue;
                    object source = NewLateBinding.LateIndexGet(oItemsInFolder, new object[] { i }, null);
                    {
                        // Characteristics and labels are kept out of direct selection.
                        if (!(source is TalreRix.Characteristic) & !(source is TalreRix.Label))
                        {
                            // If adding throws, the item is skipped entirely, dependencies
                            // included.
                            try
                            {
                                if (AddItem(source))
                                    m_Logger.AddToLog3(string.Format(My.Resources.Resources.AddedItem, modSupport.GetItemDescription(source)), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, source);
                            }
                            catch (Exception e)
                            {
                                Information.Err().Clear();
                                continue;
                            }
                        }

                        // A dependency failure is logged as an error against the item, and the
                        // walk moves on to the next entry. Characteristics and labels reach the
                        // dispatcher but match no branch there.
                        try
                        {
                            SelectDependentObjects(source);
                        }
                        catch (Exception e)
                        {
                            m_Logger.CurrentItemObject = source;
                            m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            Information.Err().Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Documents have nothing to select; the try body is empty, so the handler never runs.
        /// </summary>
        public void SelectDependentObjects(TalreRix.BinaryDocument oDoc)
        {
            try
            {
            }
            catch (Exception e)
            {
                m_Logger.CurrentItemObject = oDoc;
                m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                Information.Err().Clear();
            }
        }

        /// <summary>
        /// Routes an untyped object to its typed overload. Labels, characteristics, stations,
        /// connections, documents, HDFS servers and any other type match no branch and are silently
        /// ignored, unlike Contains and Find, which throw.
        /// </summary>
        public void SelectDependentObjects(object oEntObj)
        {
            if (oEntObj is TalreRix.Monitor)
                SelectDependentObjects((TalreRix.Monitor)oEntObj);
            else if (oEntObj is TalreRix.Taskset)
                SelectDependentObjects((TalreRix.Taskset)oEntObj);
            else if (oEntObj is TalreRix.Dashboard)
                SelectDependentObjects((TalreRix.Dashboard)oEntObj);
            else if (oEntObj is TalreRix.OutputMonitor)
                SelectDependentObjects((TalreRix.OutputMonitor)oEntObj);
            else if (oEntObj is TalreRix.SPCFolder)
                SelectDependentObjects((TalreRix.SPCFolder)oEntObj);
            else if (oEntObj is TalreRix.ExternalProfile)
                SelectDependentObjects((TalreRix.ExternalProfile)oEntObj);
            else if (oEntObj is TalreRix.StandardProfile)
                SelectDependentObjects((TalreRix.StandardProfile)oEntObj);
            else if (oEntObj is TalreRix.StandardProfileSequence)
                SelectDependentObjects((TalreRix.StandardProfileSequence)oEntObj);
            else if (oEntObj is TalreRix.SVBProfile)
                SelectDependentObjects((TalreRix.SVBProfile)oEntObj);
        }

        /// <summary>
        /// Flattens every selection into one new keyless Collection in a fixed type order. With
        /// bExcludeIfNotInSystemView true, stations, connections and HDFS servers are left out.
        /// Count() uses the full list to size the progress bars.
        /// </summary>
        public Collection GetAllObjects(bool bExcludeIfNotInSystemView = false)
        {
            var oAllObjects = new Collection();
            if (!bExcludeIfNotInSystemView)
            {
                foreach (TalreRix.Station oStn in SourceStations)
                    oAllObjects.Add(oStn);
            }

            foreach (TalreRix.Label oLabel in SourceLabels)
                oAllObjects.Add(oLabel);
            foreach (TalreRix.Characteristic oChar in SourceChars)
                oAllObjects.Add(oChar);
            if (!bExcludeIfNotInSystemView)
            {
                foreach (TalreRix.ExternalDatabaseConnection oConnection in SourceConnections)
                    oAllObjects.Add(oConnection);
            }

            foreach (TalreRix.StandardProfile oProfile in SourceStdProfiles)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.StandardProfileSequence oProfile in SourceStdProfileSequences)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.ExternalProfile oProfile in SourceExtProfiles)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.SVBProfile oProfile in SourceSVBProfiles)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.Monitor oAvg in SourceMonitors)
                oAllObjects.Add(oAvg);
            foreach (TalreRix.OutputMonitor oAvg in SourceOutputMonitors)
                oAllObjects.Add(oAvg);
            foreach (TalreRix.Taskset oTasskset in SourceTasksets)
                oAllObjects.Add(oTasskset);
            foreach (TalreRix.Dashboard oDashboard in SourceDashboards)
                oAllObjects.Add(oDashboard);
            foreach (TalreRix.BinaryDocument oDocument in SourceDocuments)
                oAllObjects.Add(oDocument);
            if (!bExcludeIfNotInSystemView)
            {
                foreach (TalreRix.HDFSServer oHDFSServer in SourceHDFSServers)
                    oAllObjects.Add(oHDFSServer);
            }

            foreach (TalreRix.SPCFolder oFolder in SourceFolders)
                oAllObjects.Add(oFolder);
            return oAllObjects;
        }

        /// <summary>
        /// Flattens the deletion queues with users first: dashboards, tasksets, output monitors,
        /// monitors, then sequences and profiles, labels and characteristics, documents, and
        /// finally folders. DeleteItem skips anything HasDependentObjects reports as still in use.
        /// Removing users before what they use therefore lets more of the queue succeed in one
        /// pass, and each folder is reached only after its contents.
        /// </summary>
        public Collection GetAllObjectsToDelete()
        {
            var oAllObjects = new Collection();
            foreach (TalreRix.Dashboard oDashboard in DashboardsToDelete)
                oAllObjects.Add(oDashboard);
            foreach (TalreRix.Taskset oTasskset in TasksetsToDelete)
                oAllObjects.Add(oTasskset);
            foreach (TalreRix.OutputMonitor oAvg in OutputMonitorsToDelete)
                oAllObjects.Add(oAvg);
            foreach (TalreRix.Monitor oAvg in MonitorsToDelete)
                oAllObjects.Add(oAvg);
            foreach (TalreRix.StandardProfileSequence oProfile in StdProfileSequencesToDelete)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.StandardProfile oProfile in StdProfilesToDelete)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.ExternalProfile oProfile in ExtProfilesToDelete)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.SVBProfile oProfile in SVBProfilesToDelete)
                oAllObjects.Add(oProfile);
            foreach (TalreRix.Label oLabel in LabelsToDelete)
                oAllObjects.Add(oLabel);
            foreach (TalreRix.Characteristic oChar in CharsToDelete)
                oAllObjects.Add(oChar);
            foreach (TalreRix.BinaryDocument oBinaryDocument in DocumentsToDelete)
                oAllObjects.Add(oBinaryDocument);
            foreach (TalreRix.SPCFolder oFolder in FoldersToDelete)
                oAllObjects.Add(oFolder);
            return oAllObjects;
        }

        /// <summary>
        /// Lets the user choose which existing folders to overwrite, and stores the ticked ones in
        /// FoldersToOverwrite. An empty argument returns true with nothing shown. Cancelling
        /// returns false and leaves FoldersToOverwrite as it was.
        /// </summary>
        public bool VerifyFolderOverwriteSelections(Collection oRootFolders, frmMain fMain)
        {
            if (oRootFolders.Count < 1)
                return true;

            // Prepare report with a listing of the folders and checkboxes
            var oLogger = new CLogger();
            foreach (TalreRix.SPCFolder oRootFolder in oRootFolders)
            {
                oLogger.CurrentItemObject = oRootFolder;
                oLogger.AddToLog(My.Resources.Resources.OverwriteFolderWarning, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
            }

            var fReport = new frmReport();
            fReport.ListView1.CheckBoxes = true;
            fReport.Logger = oLogger;
            fReport.BuildReport();
            fReport.Text = My.Resources.Resources.OverwriteFoldersCaption;
            fReport.lblCaption.Text = My.Resources.Resources.OverwriteFoldersDescription;
            fReport.cmdDoExport.Text = My.Resources.Resources.OverwriteFoldersButton;
            // Pairs the n-th report row with the n-th folder, starting at 1 because Collection
            // indexes from 1. Every row starts ticked.
            int i = 1;
            foreach (ListViewItem oItem in fReport.ListView1.Items)
            {
                oItem.Checked = true;
                oItem.Tag = oRootFolders[i];
                i = checked(i + 1);
            }

            fReport.ShowDialog(fMain);
            if (!fReport.DoExport)
                return false;

            // Now store the collection of folders to overwrite
            FoldersToOverwrite.Clear();
            // The previous list is replaced rather than extended, so unticked folders drop out.
            foreach (ListViewItem oItem in fReport.ListView1.Items)
            {
                if (oItem.Checked)
                    FoldersToOverwrite.Add(oItem.Tag);
            }

            return true;
        }

        /// <summary>
        /// Queues destination objects of one kind for deletion across a folder tree, skipping any
        /// object the selection contains. Subfolders are handled before the folder's own list, and
        /// the next sibling after it. The walk therefore covers the folder, all its descendants
        /// and, unless bRootFolder is set, the siblings that follow it. With bCheckParentFirst set,
        /// only monitors of the analysis-configuration type are queued.
        /// </summary>
        public void RecurseFoldersForDelete(TalreRix.SPCFolder oFolder, TalreRix.FolderObjectType enType, bool bCheckParentFirst = false, bool bRootFolder = false) // if root folder then we won't try and go to next folder
        {
            // Children are called without bRootFolder, so each child passes on to its own siblings
            // and the whole subtree is covered.
            if (oFolder.FirstChild is object)
                RecurseFoldersForDelete(oFolder.FirstChild, enType, bCheckParentFirst: bCheckParentFirst);
            object oList = oFolder.get_List(enType);

            // Need to travel list in reverse order in order to remove tasksets/analysis configurations
            // that are depended on by other tasksets/analysis configurations, otherwise when we get
            // around to removing the lower taskset/analysis configuration then it's still dependent
            // on the taskset/analysis configuration we jst removed.
            for (long i = Information.UBound((Array)oList, 1); i >= Information.LBound((Array)oList, 1); i -= 1L)
            {
                // The filter flag lets the first Monitors pass in ValidateSelections take analysis
                // configurations on their own, before the general pass.
                if (bCheckParentFirst)
                {
                    // Folder should only contain analysis configurations, not profiles or any other type of object
                    if (NewLateBinding.LateIndexGet(oList, new object[] { i }, null) is TalreRix.Monitor)
                    {
                        if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(oList, new object[] { i }, null), null, "Type", new object[] {}, null, null, null), TalreRix.MonitorType.mtAnalysisConfiguration, false) == true)
                        {
                            if (!Contains(NewLateBinding.LateIndexGet(oList, new object[] { i }, null)))
                                AddItemToDelete(NewLateBinding.LateIndexGet(oList, new object[] { i }, null));
                        }
                    }
                }
                else
                {
                    // Objects that are also selected stay, since the copy will replace them;
                    // everything else of this kind is queued.
                    if (!Contains(NewLateBinding.LateIndexGet(oList, new object[] { i }, null)))
                        AddItemToDelete(NewLateBinding.LateIndexGet(oList, new object[] { i }, null));
                }
            }

            // Siblings are followed through Next only below the starting folder.
            if (!bRootFolder)
            {
                if (oFolder.Next is object)
                    RecurseFoldersForDelete(oFolder.Next, enType, bCheckParentFirst: bCheckParentFirst);
            }
        }

        /// <summary>
        /// Queues a destination object under its key in the deletion collection for its runtime
        /// type name. Only monitors are checked for an existing key. The other collections take
        /// each object once, since a repeated key makes Collection.Add throw. Types not listed,
        /// such as documents and SVB data configurations, are not queued here.
        /// </summary>
        public void AddItemToDelete(object oItem)
        {
            string sType = Information.TypeName(oItem);
            if (sType == "Label")
                LabelsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "Characteristic")
                CharsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "StandardProfile")
                StdProfilesToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "StandardProfileSequence")
                StdProfileSequencesToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "ExternalProfile")
                ExtProfilesToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "Monitor" && !MonitorsToDelete.Contains(modSupport.GetObjectKey(oItem)))
                MonitorsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "OutputMonitor")
                OutputMonitorsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "Taskset")
                TasksetsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "Dashboard")
                DashboardsToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
            else if (sType == "SPCFolder")
                FoldersToDelete.Add(oItem, modSupport.GetObjectKey(oItem));
        }

        /// <summary>
        /// Removes one destination object with the current audit reason. If HasDependentObjects
        /// reports something still depending on it, only a warning is logged instead. Every error
        /// is logged and cleared, so the caller always goes on to the next item.
        /// </summary>
        public void DeleteItem(object oEntObj)
        {
            try
            {
                m_Logger.CurrentItemObject = oEntObj;
                m_Logger.CurrentOperation = My.Resources.Resources.DeleteItemOperation;
                TalreRix.RemoveInfo oRemInfo = new TalreRix.RemoveInfoClass();
                // Each removal carries the shared audit logging reason from modLogging.
                oRemInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                // HasDependentObjects refreshes the object first, so the check sees its current
                // dependents rather than those loaded earlier.
                if (HasDependentObjects(oEntObj))
                {
                    m_Logger.AddToLog(My.Resources.Resources.DeleteFailedDependentItems, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
                    return;
                }

                // RemoveEx is called late-bound with its argument passed by reference. When the
                // binder reports the argument as written back, the returned value is converted to
                // RemoveInfo.
                object[] oParms = new object[] { oRemInfo };
                bool[] resultArguments = new[] { true };
                NewLateBinding.LateCall(oEntObj, null, "RemoveEx", oParms, null, null, resultArguments, true);
                if (resultArguments[0])
                    oRemInfo = (TalreRix.RemoveInfo)Conversions.ChangeType(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(oParms[0]), typeof(TalreRix.RemoveInfo));
                // Logged as done once RemoveEx returns without throwing.
                m_Logger.AddToLog(My.Resources.Resources.DeleteItem2, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
            }
            catch (Exception e)
            {
                m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                Information.Err().Clear();
            }
        }

        /// <summary>
        /// Each Find overload is true when its finder returns an object from the given manager.
        /// Connections are matched by name only.
        /// </summary>
        public bool Find(TalreRix.ObjectManager OM, TalreRix.ExternalDatabaseConnection oConn)
        {
            return modConnection.FindConnection(OM, oConn.Name) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.Characteristic oChar)
        {
            return modChar.FindChar(OM, oChar) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.Label oLabel)
        {
            return modLabel.FindLabel(OM, oLabel) is object;
        }

        /// <summary>
        /// Standard, external and SVB data configurations share FindProfile, which matches on name
        /// and profile Type.
        /// </summary>
        public bool Find(TalreRix.ObjectManager OM, TalreRix.StandardProfile oProfile)
        {
            return this.FindProfile(OM, oProfile) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.StandardProfileSequence oProfile)
        {
            return this.FindStandardProfileSequence(OM, oProfile) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.ExternalProfile oProfile)
        {
            return this.FindProfile(OM, oProfile) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.SVBProfile oProfile)
        {
            return this.FindProfile(OM, oProfile) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.Icon oIcon)
        {
            return this.FindIcon(OM, oIcon) is object;
        }

        /// <summary>
        /// Monitors and output monitors are looked up without the type check, so a same-named
        /// monitor of another type also counts as found.
        /// </summary>
        public bool Find(TalreRix.ObjectManager OM, TalreRix.Monitor oMonitor)
        {
            return this.FindMonitor(OM, oMonitor, false) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.OutputMonitor oMonitor)
        {
            return this.FindMonitor(OM, oMonitor, false) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.Taskset oTaskset)
        {
            return this.FindTaskset(OM, oTaskset) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.Dashboard oDashboard)
        {
            return this.FindDashboard(OM, oDashboard) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.BinaryDocument oBinaryDocument)
        {
            return this.FindDocument(OM, oBinaryDocument) is object;
        }

        public bool Find(TalreRix.ObjectManager OM, TalreRix.HDFSServer oHDFSServer)
        {
            return this.FindHDFSServer(OM, oHDFSServer) is object;
        }

        /// <summary>
        /// Types without a branch, including stations, folders and standard profile sequences,
        /// reach the exception.
        /// </summary>
        public bool Find(TalreRix.ObjectManager OM, object oEntObject)
        {
            if (oEntObject is TalreRix.ExternalDatabaseConnection)
                return Find(OM, (TalreRix.ExternalDatabaseConnection)oEntObject);
            else if (oEntObject is TalreRix.Label)
                return Find(OM, (TalreRix.Label)oEntObject);
            else if (oEntObject is TalreRix.Characteristic)
                return Find(OM, (TalreRix.Characteristic)oEntObject);
            else if (oEntObject is TalreRix.StandardProfile)
                return Find(OM, (TalreRix.StandardProfile)oEntObject);
            else if (oEntObject is TalreRix.ExternalProfile)
                return Find(OM, (TalreRix.ExternalProfile)oEntObject);
            else if (oEntObject is TalreRix.SVBProfile)
                return Find(OM, (TalreRix.SVBProfile)oEntObject);
            else if (oEntObject is TalreRix.Monitor)
                return Find(OM, (TalreRix.Monitor)oEntObject);
            else if (oEntObject is TalreRix.OutputMonitor)
                return Find(OM, (TalreRix.OutputMonitor)oEntObject);
            else if (oEntObject is TalreRix.Taskset)
                return Find(OM, (TalreRix.Taskset)oEntObject);
            else if (oEntObject is TalreRix.Dashboard)
                return Find(OM, (TalreRix.Dashboard)oEntObject);
            else if (oEntObject is TalreRix.BinaryDocument)
                return Find(OM, (TalreRix.BinaryDocument)oEntObject);
            else if (oEntObject is TalreRix.HDFSServer)
                return Find(OM, (TalreRix.HDFSServer)oEntObject);
            else
                throw new Exception("No Find() function supports type: " + Information.TypeName(oEntObject));
        }

        /// <summary>
        /// Looks for the counterpart of a source data configuration in OM. Each folder path the
        /// item has is mapped under OM's root, and the first profile there with the same name,
        /// ignoring case, and an equal Type is returned. Paths with no folder in OM are skipped,
        /// and null comes back when nothing matches.
        /// </summary>
        public object FindProfile(TalreRix.ObjectManager OM, object oProfile)
        {
            object functionReturnValue = default;
            TalreRix.SPCFolder oFolder;
            object colProfileObjects;
            // An item can sit in several folders, so all of its paths are tried in order.
            string[] oPaths = modSupport.GetItemPaths(oProfile);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                if (oFolder is object)
                {
                    colProfileObjects = oFolder.get_List(TalreRix.FolderObjectType.fobj_Profiles);
                    for (int j = Information.LBound((Array)colProfileObjects, 1); j <= Information.UBound((Array)colProfileObjects, 1); j++)
                    {
                        // Names compare with CompareMethod.Text, so Batch and BATCH match. The
                        // Type test then stops, for instance, a standard profile from matching an
                        // external one of the same name.
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colProfileObjects, new object[] { j }, null), null, "name", new object[] {}, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(oProfile, null, "Name", new object[] {}, null, null, null)), CompareMethod.Text) == 0)
                        {
                            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colProfileObjects, new object[] { j }, null), null, "Type", new object[] {}, null, null, null), NewLateBinding.LateGet(oProfile, null, "Type", new object[] {}, null, null, null), false) == true)
                            {
                                functionReturnValue = NewLateBinding.LateIndexGet(colProfileObjects, new object[] { j }, null);
                                return functionReturnValue;
                            }
                        }
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Same search for sequences, but matching on the name alone, ignoring case.
        /// </summary>
        public object FindStandardProfileSequence(TalreRix.ObjectManager OM, TalreRix.StandardProfileSequence oStandardProfileSequence)
        {
            object functionReturnValue = default;
            TalreRix.SPCFolder oFolder;
            var oPaths = modSupport.GetItemPaths(oStandardProfileSequence);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                if (oFolder is object)
                {
                    object oRetProfileSequence = oFolder.get_List(TalreRix.FolderObjectType.fobj_StandardProfileSeqs);
                    for (int j = Information.LBound((Array)oRetProfileSequence, 1); j <= Information.UBound((Array)oRetProfileSequence, 1); j++)
                    {
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(oRetProfileSequence, new object[] { j }, null), null, "Name", new object[] {}, null, null, null)), oStandardProfileSequence.Name, CompareMethod.Text) == 0)
                        {
                            functionReturnValue = NewLateBinding.LateIndexGet(oRetProfileSequence, new object[] { j }, null);
                            return functionReturnValue;
                        }
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Scans all icons without stopping, so when several names match, ignoring case, the last
        /// match in OM.Icons is returned. Null comes back when none match.
        /// </summary>
        public TalreRix.Icon FindIcon(TalreRix.ObjectManager OM, TalreRix.Icon oIcon)
        {
            TalreRix.Icon olcsIcon = null;
            foreach (TalreRix.Icon iconIter in OM.Icons)
            {
                if (Operators.CompareString(iconIter.Name, oIcon.Name, true) == 0)
                    olcsIcon = iconIter;
            }

            return olcsIcon;
        }

        /// <summary>
        /// Looks the server up by name, testing HasName first so a missing name gives null without
        /// an indexer call.
        /// </summary>
        public TalreRix.HDFSServer FindHDFSServer(TalreRix.ObjectManager OM, TalreRix.HDFSServer oHDFSServer)
        {
            if (OM.HDFSServers.get_HasName(oHDFSServer.Name))
                return (TalreRix.HDFSServer)OM.HDFSServers[oHDFSServer.Name];
            return null;
        }

        /// <summary>
        /// Finds a monitor by name, ignoring case, in each of the item's folders mapped under OM's
        /// root, and can also require the same Type. An empty path stands for the root level.
        /// OM.Monitors is then scanned for a same-named monitor whose own Path is empty. The search
        /// ends there, returning null when none matches, without trying further paths.
        /// </summary>
        public object FindMonitor(TalreRix.ObjectManager OM, object oMonitor, bool bCheckMonitorType = false)
        {
            object functionReturnValue = default;
            int Findex;
            TalreRix.SPCFolder oFolder;
            object colAnalysisConfigs;
            var oPaths = modSupport.GetItemPaths(oMonitor);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                if (Operators.CompareString(oPaths[i], "", false) == 0) // When monitor can be a root level object
                {
                    foreach (object oItem in OM.Monitors)
                    {
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(oMonitor, null, "Name", new object[] {}, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(oItem, null, "Name", new object[] {}, null, null, null)), CompareMethod.Text) == 0)
                        {
                            // At root level a same-named monitor inside some folder is not a
                            // match; its own Path must also be empty.
                            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oItem, null, "Path", new object[] {}, null, null, null), "", false) == true)
                            {
                                if (bCheckMonitorType)
                                {
                                    if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oMonitor, null, "Type", new object[] {}, null, null, null), NewLateBinding.LateGet(oItem, null, "Type", new object[] {}, null, null, null), false) == true)
                                    {
                                        return oItem;
                                    }
                                }
                                else
                                {
                                    return oItem;
                                }
                            }
                        }
                    }

                    return null;
                }
                else
                {
                    // For any other path, the folder under OM's root is searched through its
                    // monitor list.
                    oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                    if (oFolder is object)
                    {
                        colAnalysisConfigs = oFolder.get_List(TalreRix.FolderObjectType.fobj_Monitors);
                        for (Findex = Information.LBound((Array)colAnalysisConfigs, 1); Findex <= Information.UBound((Array)colAnalysisConfigs, 1); Findex++)
                        {
                            if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colAnalysisConfigs, new object[] { Findex }, null), null, "Name", new object[] {}, null, null, null)), Conversions.ToString(NewLateBinding.LateGet(oMonitor, null, "Name", new object[] {}, null, null, null)), CompareMethod.Text) == 0)
                            {
                                if (bCheckMonitorType)
                                {
                                    if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oMonitor, null, "Type", new object[] {}, null, null, null), NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colAnalysisConfigs, new object[] { Findex }, null), null, "Type", new object[] {}, null, null, null), false) == true)
                                    {
                                        return NewLateBinding.LateIndexGet(colAnalysisConfigs, new object[] { Findex }, null);
                                    }
                                }
                                else
                                {
                                    return NewLateBinding.LateIndexGet(colAnalysisConfigs, new object[] { Findex }, null);
                                }
                            }
                        }
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Returns the first taskset with the same name, ignoring case, in any of the item's
        /// folders under OM's root, or null.
        /// </summary>
        public TalreRix.Taskset FindTaskset(TalreRix.ObjectManager OM, TalreRix.Taskset oTaskset)
        {
            TalreRix.SPCFolder oFolder;
            object colTaskSets;
            var oPaths = modSupport.GetItemPaths(oTaskset);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                if (oFolder is object)
                {
                    colTaskSets = oFolder.get_List(TalreRix.FolderObjectType.fobj_Tasksets);
                    for (int j = Information.LBound((Array)colTaskSets, 1); j <= Information.UBound((Array)colTaskSets, 1); j++)
                    {
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colTaskSets, new object[] { j }, null), null, "Name", new object[] {}, null, null, null)), oTaskset.Name, CompareMethod.Text) == 0)
                            return (TalreRix.Taskset)NewLateBinding.LateIndexGet(colTaskSets, new object[] { j }, null);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as FindTaskset, applied to the dashboards in each folder.
        /// </summary>
        public TalreRix.Dashboard FindDashboard(TalreRix.ObjectManager OM, TalreRix.Dashboard oDashboard)
        {
            TalreRix.SPCFolder oFolder;
            object colDashboards;
            var oPaths = modSupport.GetItemPaths(oDashboard);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                if (oFolder is object)
                {
                    colDashboards = oFolder.get_List(TalreRix.FolderObjectType.fobj_Dashboards);
                    for (int j = Information.LBound((Array)colDashboards, 1); j <= Information.UBound((Array)colDashboards, 1); j++)
                    {
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colDashboards, new object[] { j }, null), null, "Name", new object[] {}, null, null, null)), oDashboard.Name, CompareMethod.Text) == 0)
                            return (TalreRix.Dashboard)NewLateBinding.LateIndexGet(colDashboards, new object[] { j }, null);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Documents must match on both name and Type text, ignoring case, so two documents of
        /// different types can share a name.
        /// </summary>
        public TalreRix.BinaryDocument FindDocument(TalreRix.ObjectManager OM, TalreRix.BinaryDocument oDocument)
        {
            TalreRix.SPCFolder oFolder;
            object colDocuments;
            var oPaths = modSupport.GetItemPaths(oDocument);
            for (int i = Information.LBound((Array)oPaths, 1); i <= Information.UBound((Array)oPaths, 1); i++)
            {
                oFolder = OM.FindFolder(modSupport.PathWithDestRoot(oPaths[i], OM));
                if (oFolder is object)
                {
                    colDocuments = oFolder.get_List(TalreRix.FolderObjectType.fobj_Documents);
                    for (int j = Information.LBound((Array)colDocuments, 1); j <= Information.UBound((Array)colDocuments, 1); j++)
                    {
                        if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colDocuments, new object[] { j }, null), null, "Name", new object[] {}, null, null, null)), oDocument.Name, CompareMethod.Text) == 0)
                        {
                            if (Strings.StrComp(oDocument.Type, Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(colDocuments, new object[] { j }, null), null, "Type", new object[] {}, null, null, null)), CompareMethod.Text) == 0)
                                return (TalreRix.BinaryDocument)NewLateBinding.LateIndexGet(colDocuments, new object[] { j }, null);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An empty path, or one already selected under its root-less key, needs nothing. When the
        /// path is missing in the destination, its source folder is selected for creation and an
        /// info entry is logged. When it exists, the folder is taken off FoldersToDelete so an
        /// overwrite does not remove it.
        /// </summary>
        public void ValidateSystemViewPath(string sPath, CLogger oLogger)
        {
            // make sure the folder and all nested folders exist, if they don't then add them to the collection to be created
            oLogger.CurrentOperation = My.Resources.Resources.str143;
            if (Operators.CompareString(sPath, "", false) == 0)
                return;
            if (SourceFolders.Contains(modSupport.PathNoRoot(sPath)))
                return;
            string sDstPath = modSupport.PathWithDestRoot(sPath, m_DestOM);
            var folderDst = m_DestOM.FindFolder(sDstPath);
            var folderSrc = m_SourceOM.FindFolder(modSupport.PathNoRoot(sPath));
            if (folderDst is null)
            {
                AddFolder(sPath);
                oLogger.AddToLog2(My.Resources.Resources.str142, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, modSupport.PathNoRoot(sPath), "Folder");
            }
            else
            {
                if (FoldersToDelete.Contains(modSupport.GetObjectKey(folderDst)))
                    FoldersToDelete.Remove(modSupport.GetObjectKey(folderDst));
            }
        }

        /// <summary>
        /// Reports whether a destination object is still in use, after refreshing it. Dashboards
        /// count as users of tasksets; output monitors or tasksets of monitors; monitors of
        /// profiles; profiles of characteristics and labels; any listed content of folders. A
        /// non-null dependents collection counts as in use. Other types, such as documents,
        /// sequences and dashboards, are never reported as in use.
        /// </summary>
        public bool HasDependentObjects(object oEntObj)
        {
            if (oEntObj is TalreRix.Taskset)
            {
                var oTaskset = (TalreRix.Taskset)oEntObj;
                oTaskset.Refresh(false);
                // A taskset counts as used whenever a dependent dashboards collection is returned.
                if (oTaskset.DependentDashboards is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.Monitor)
            {
                var oMonitor = (TalreRix.Monitor)oEntObj;
                oMonitor.Refresh();
                if (oMonitor.DependentOutputMonitors is object)
                    return true;
                if (oMonitor.DependentTasksets is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.ExternalProfile)
            {
                var oProfile = (TalreRix.ExternalProfile)oEntObj;
                oProfile.Refresh();
                if (oProfile.DependentMonitors is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.StandardProfile)
            {
                var oProfile = (TalreRix.StandardProfile)oEntObj;
                oProfile.Refresh();
                if (oProfile.DependentMonitors is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.Characteristic)
            {
                var oChar = (TalreRix.Characteristic)oEntObj;
                oChar.Refresh();
                if (oChar.DependentProfiles is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.Label)
            {
                var oLabel = (TalreRix.Label)oEntObj;
                oLabel.Refresh();
                if (oLabel.DependentProfiles is object)
                    return true;
                return false;
            }
            else if (oEntObj is TalreRix.SPCFolder)
            {
                var oFolder = (TalreRix.SPCFolder)oEntObj;
                object itemInFolder = oFolder.get_List(TalreRix.FolderObjectType.fobj_All);
                if (itemInFolder is object)
                {
                    // The list length is read late-bound; a folder whose list has one or more
                    // entries is treated as in use.
                    if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(itemInFolder, null, "Length", new object[] {}, null, null, null), 0, false))
                        return true;
                }

                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Makes sure a folder path exists in the destination, creating it when missing. It then
        /// copies unit-operation settings from source to destination for each prefix of the path
        /// not yet handled. It returns false only when creation leaves the folder missing. An empty
        /// path, or one already in FoldersUpdated, returns true at once.
        /// </summary>
        public bool CreateFolderIfNecessary(string sPath)
        {
            if (Operators.CompareString(sPath, "", false) == 0)
                return true;
            if (FoldersUpdated.Contains(sPath))
                return true;
            var folderDst = DestOM.FindFolder(modSupport.PathWithDestRoot(sPath, DestOM));
            TalreRix.SPCFolder folderSrc = null;
            if (folderDst is null)
            {
                // The folder is created through modSupport and looked up again, since only the
                // second lookup shows whether creation worked.
                modSupport.CreateFolder(DestOM, modSupport.PathWithDestRoot(sPath, DestOM));
                folderDst = DestOM.FindFolder(modSupport.PathWithDestRoot(sPath, DestOM));
                if (folderDst is null)
                {
                    m_Logger.AddToLog2(My.Resources.Resources.str140, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(sPath), "Folder");
                    return false;
                }
                else
                {
                    m_Logger.AddToLog2(My.Resources.Resources.str141, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO, modSupport.PathNoRoot(sPath), "Folder");
                }
            }

            // Prefixes are built from the backslash-separated parts, starting with the second
            // part. For \Plant\Line1\Cell the loop visits \Plant\Line1 and then \Plant\Line1\Cell,
            // never \Plant alone. A single-part path runs no iteration.
            string[] saParts = sPath.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            string sCurrentPath = "\\" + saParts[Information.LBound((Array)saParts, 1)];
            int i;
            var loopTo = Information.UBound((Array)saParts, 1);
            for (i = checked(Information.LBound((Array)saParts, 1) + 1); i <= loopTo; i++)
            {
                sCurrentPath = sCurrentPath + "\\" + saParts[i];
                if (!FoldersUpdated.Contains(sCurrentPath))
                {
                    // The prefix is recorded before the update is tried, so a prefix whose folders
                    // are not found is not tried again later in the run.
                    FoldersUpdated.Add("", sCurrentPath);
                    folderSrc = m_SourceOM.FindFolder(modSupport.PathNoRoot(sCurrentPath));
                    folderDst = m_DestOM.FindFolder(modSupport.PathNoRoot(sCurrentPath));
                    // Settings are copied only when the prefix exists in both managers; both
                    // lookups here use the root-less path.
                    if (folderSrc is object && folderDst is object)
                    {
                        TalreRix.ProductTraceabilityUpdateInfo oInfo = new TalreRix.ProductTraceabilityUpdateInfoClass();
                        oInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                        // AutoSave is turned off so the changes below are written by the SaveEx
                        // call at the end.
                        folderDst.UnitOperationInfo.AutoSave = false;
                        folderDst.UnitOperationInfo.Enabled = folderSrc.UnitOperationInfo.Enabled;
                        var oSrcIcon = (TalreRix.Icon)folderSrc.UnitOperationInfo.Icon;
                        if (oSrcIcon is object)
                        {
                            // The destination icon is found by name, ignoring case, or created
                            // with the source name. A newly created icon is always filled from the
                            // source.
                            var oDstIcon = FindIcon(DestOM, oSrcIcon);
                            bool doUpdate = false;
                            if (oDstIcon is null)
                            {
                                TalreRix.IconCreateInfo oCreateInfo = new TalreRix.IconCreateInfoClass();
                                oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                                oCreateInfo.Name = oSrcIcon.Name;
                                oDstIcon = DestOM.Icons.AddEx(oCreateInfo);
                                doUpdate = true;
                            }

                            // We need to update if any byte/type doesn't match
                            if (!doUpdate)
                            {
                                if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(oSrcIcon.Data, null, "Length", new object[] {}, null, null, null), NewLateBinding.LateGet(oDstIcon.Data, null, "Length", new object[] {}, null, null, null), false) == true)
                                    doUpdate = true;
                                else
                                {
                                    // The lengths are equal here, so bytes are compared from index
                                    // 0 to length minus one, and the first difference ends the
                                    // scan. Two 4-byte icons differing at index 2 are updated;
                                    // identical ones are not, unless their Type differs.
                                    var iMax = Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(oSrcIcon.Data, null, "Length", new object[] {}, null, null, null), 1));
                                    for (int j = 0, loopTo1 = iMax; j <= loopTo1; j++)
                                    {
                                        if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateIndexGet(oSrcIcon.Data, new object[] { j }, null), NewLateBinding.LateIndexGet(oDstIcon.Data, new object[] { j }, null), false) == true)
                                        {
                                            doUpdate = true;
                                            break;
                                        }
                                    }
                                }

                                if (oSrcIcon.Type != oDstIcon.Type)
                                    doUpdate = true;
                            }

                            if (doUpdate)
                            {
                                oDstIcon.AuditLogReasonForAutoSave = modLogging.g_AuditLoggingReason;
                                oDstIcon.Category = oSrcIcon.Category;
                                oDstIcon.Data = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(oSrcIcon.Data);
                                oDstIcon.AuditLogReasonForAutoSave = modLogging.g_AuditLoggingReason;
                                oDstIcon.Type = oSrcIcon.Type;
                            }

                            // The folder points at the destination icon whether or not its data
                            // was rewritten. A source folder without an icon clears the
                            // destination's icon.
                            folderDst.UnitOperationInfo.Icon = oDstIcon;
                        }
                        else
                        {
                            folderDst.UnitOperationInfo.Icon = null;
                        }

                        // Writes the folder's unit-operation settings in one save, with the audit
                        // reason.
                        folderDst.UnitOperationInfo.SaveEx(oInfo);
                    }
                }
            }

            // Reached for an existing folder as well as a newly created one.
            return true;
        }
    }
}
