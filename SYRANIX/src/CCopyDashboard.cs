/*
 * Copies a dashboard, including its rows of child dashboards and task monitors, from a source
 * object manager to a destination one. ValidateSelections walks every row item and checks that
 * each referenced dashboard, taskset and task is either part of the selection or already present
 * at the destination. It logs every miss before returning false. PerformCopy resolves the approved
 * revision when asked and skips the copy when the destination already records that source
 * revision. Otherwise it creates or reuses the destination dashboard, rebuilds its rows through
 * CopyDashboard, copies permissions, saves, and can approve the result. The two static helpers
 * collect child dashboards and match a dashboard by its path without root.
 */
using System;
using System.Windows.Forms;
using TalreRix;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Resources = SYRANIX.My.Resources;

namespace SYRANIX
{
    partial class CCopyDashboard
    {
        /// <summary>
        /// Source dashboard set through SourceDashboard. In Latest Approved mode it is replaced by
        /// its approved revision, and later calls see that replacement.
        /// </summary>
        private Dashboard m_SourceDashboard;
        /// <summary>
        /// Destination dashboard. ValidateSelections looks it up, and PerformCopy looks it up
        /// again, creating it when the lookup returns null. CopyDashboard writes its rows into it.
        /// </summary>
        private Dashboard m_DestDashboard;

        /// <summary>
        /// Source and destination object managers. Both must be assigned before any instance method
        /// runs, since nothing here creates them.
        /// </summary>
        public ObjectManager Source_OM;
        public ObjectManager Dest_OM;
        private CLogger m_Logger;
        private CSourceItems m_SourceItems;

        public CCopyDashboard()
        {

        }

        public CLogger Logger
        {
            set
            {
                m_Logger = value;
            }
        }

        public CSourceItems SourceItems
        {
            set
            {
                m_SourceItems = value;
            }
        }

        public Dashboard SourceDashboard
        {
            set
            {
                m_SourceDashboard = value;
            }
        }

        /// <summary>
        /// Checks every row item of the source dashboard against the selection and the destination,
        /// without writing anything. It keeps going after a missing reference so that all of them
        /// are logged, then returns false if any were found.
        /// </summary>
        public bool ValidateSelections()
        {
            bool ValidateSelections = default;
            ProjectData.ClearProjectError();
            DashboardRow currentRowRef;
            bool IsOK;
            DashboardRowItem currentRowItem;
            Taskset currentRowItemTS, sourceTS;
            object monitorTask, foundTask;
            string ErrorMessage;
            try
            {
                m_Logger.CurrentItemObject = m_SourceDashboard;
                // In Latest Approved mode, a dashboard without an approved revision passes unless
                // FailIfNoApproved is set, which logs an error and returns false.
                if (m_SourceItems.GetLatestApproved)
                {
                    if (Source_OM.Dashboards.get_ItemByID(m_SourceDashboard.ID).HasApprovedRevision)
                        m_SourceDashboard = Source_OM.Dashboards.get_ItemByRevision(m_SourceDashboard.ID, -100);
                    else if (m_SourceItems.FailIfNoApproved)
                    {
                        m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                        return false;
                    }
                }
                m_SourceItems.ValidateSystemViewPath(m_SourceDashboard.Path, m_Logger);

                IsOK = true;
                Taskset taskRef;
                foreach (DashboardRow currentLocalRow in m_SourceDashboard.Rows)
                {
                    currentRowRef = currentLocalRow;
                    foreach (DashboardRowItem currentLocalRowItem in currentRowRef)
                    {
                        currentRowItem = currentLocalRowItem;
                        bool Found = false;
                        // Object items are child dashboards. Each one is accepted when the
                        // selection contains it, or when FindDashboard finds a copy at the
                        // destination.
                        if (currentRowItem.ObjectType == DashboardRowItemType.DashRI_Object)
                        {

                            if (m_SourceItems.Contains(currentRowItem.Object))
                            {
                                Found = true;
                            }
                            if (!Found)
                            {
                                Dashboard FoundDash = m_SourceItems.FindDashboard(Dest_OM, (Dashboard)currentRowItem.Object);
                                if (FoundDash != null)
                                {
                                    Found = true;
                                }
                            }
                            if (!Found)
                            {
                                // The message is the str260 resource with every "%1" replaced,
                                // case-insensitively, by the child's FullPath. That path is read
                                // through late binding and passed through PathNoRoot.
                                ErrorMessage = Strings.Replace(Resources.Resources.str260, "%1", modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(currentRowItem.Object, null, "FullPath", new object[0], null, null, null))), 1, -1, CompareMethod.Text);
                                m_Logger.AddToLog(ErrorMessage, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                                IsOK = false;
                            }
                        }
                        else
                        {
                            // Check for referenced taskset
                            currentRowItemTS = currentRowItem.Taskset;
                            sourceTS = null;
                            // Any other item refers to a task in a taskset. The taskset counts as
                            // selected when a SourceTasksets entry has the same FullPath under
                            // case-insensitive comparison; sourceTS then holds the row item's own
                            // taskset, not the matching entry.
                            foreach (Taskset taskRefLocal in m_SourceItems.SourceTasksets)
                            {
                                taskRef = taskRefLocal;
                                if (Strings.StrComp(currentRowItemTS.FullPath, taskRef.FullPath, CompareMethod.Text) == 0)
                                {
                                    sourceTS = currentRowItemTS;
                                    break;
                                }
                            }
                            if (sourceTS == null)
                            {
                                // A taskset that is not in the selection must already exist at the
                                // destination, and the task is then searched for in that
                                // destination copy.
                                sourceTS = m_SourceItems.FindTaskset(Dest_OM, currentRowItemTS);
                            }
                            if (sourceTS == null)
                            {
                                m_Logger.AddToLog(Resources.Resources.str219 + " " + modSupport.PathNoRoot(currentRowItemTS.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                                IsOK = false;
                            }
                            else
                            {
                                monitorTask = currentRowItem.Task;
                                // The task must be found by modSupport.FindTask in the chosen
                                // taskset. Otherwise the str220 message is logged with %1 set to
                                // the task's Monitor path and %2 to its Parent path, both read by
                                // late binding.
                                foundTask = modSupport.FindTask(monitorTask, sourceTS);
                                if (foundTask is null)
                                {
                                    string template = Strings.Replace(Resources.Resources.str220, "%1", modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(monitorTask, null, "Monitor", new object[0], null, null, null), null, "FullPath", new object[0], null, null, null))), 1, -1, CompareMethod.Text);
                                    ErrorMessage = Strings.Replace(template, "%2", modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(monitorTask, null, "Parent", new object[0], null, null, null), null, "FullPath", new object[0], null, null, null))), 1, -1, CompareMethod.Text);
                                    m_Logger.AddToLog(ErrorMessage, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                                    IsOK = false;
                                }
                            }
                        }
                    }
                }
                // Checked only after the whole scan, so a single run reports every broken
                // reference.
                if (!IsOK)
                    return false;
                // Stored in the field, but PerformCopy looks it up again; here it only chooses
                // between the str217 and str218 messages.
                m_DestDashboard = m_SourceItems.FindDashboard(Dest_OM, m_SourceDashboard);
                if (m_DestDashboard is null)
                    m_Logger.AddToLog(Resources.Resources.str217, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog(Resources.Resources.str218, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                ValidateSelections = true;

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Logs the str151 resource followed by the VB error description. That description
                // reflects this exception because SetProjectError ran first, and the method then
                // returns false.
                m_Logger.AddToLog(Resources.Resources.str151 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                ProjectData.ClearProjectError();
            }
            return ValidateSelections;
        }

        /// <summary>
        /// Reads the comment for one revision from a dashboard's history. Checked narrowing makes
        /// an id above int.MaxValue throw OverflowException.
        /// </summary>
        private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
        {
            return modSupport.GetRevisionComment(OM.Dashboards.get_ItemByID(checked((int)id)).RevisionHistory, revisionNumber);
        }

        /// <summary>
        /// Copies the dashboard and returns true on success, or when the copy is skipped because
        /// the destination already records this source revision. Returns false when a required
        /// approved revision is missing, the folder cannot be created, a row reference cannot be
        /// resolved, or a step throws.
        /// </summary>
        public bool PerformCopy()
        {
            bool PerformCopy = default;
            try
            {
                m_Logger.CurrentItemObject = m_SourceDashboard;
                bool bWantApprovedRevision = false;
                int sourceRevision = default;
                if (m_SourceItems.GetLatestApproved)
                {
                    if (Source_OM.Dashboards.get_ItemByID(m_SourceDashboard.ID).HasApprovedRevision)
                    {
                        // sourceRevision keeps the approved number, and the source is swapped for
                        // that exact revision so that rows, description and flags come from it.
                        sourceRevision = Source_OM.Dashboards.get_ItemByID(m_SourceDashboard.ID).ApprovedRevision;
                        m_SourceDashboard = Source_OM.Dashboards.get_ItemByRevision(m_SourceDashboard.ID, sourceRevision);
                        bWantApprovedRevision = true;
                    }
                    else if (m_SourceItems.FailIfNoApproved) { m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR); return false; }
                }
                DashboardUpdateInfo oUpdateInfo = new DashboardUpdateInfoClass();
                bool newDashboard;
                oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                if (!m_SourceItems.CreateFolderIfNecessary(m_SourceDashboard.Path))
                    return false;
                // Looked up before the skip test so the destination's latest revision comment can
                // be compared. A null result makes the ID access below throw, and the inner catch
                // ignores that exception.
                m_DestDashboard = m_SourceItems.FindDashboard(Dest_OM, m_SourceDashboard);
                try
                {
                    if (!bWantApprovedRevision)
                        sourceRevision = Source_OM.Dashboards.get_ItemByID(m_SourceDashboard.ID).Revision;
                    // The skip check runs only without ForceUpdate and for a nonzero
                    // sourceRevision. When RevisionAlreadyExists returns true for the source
                    // revision, the source root name and the destination revision comment, the
                    // method logs SDMSUpdateSkipped and returns true without writing.
                    if (m_SourceItems.ForceUpdate == false & sourceRevision != 0)
                    {
                        try
                        {
                            long destRevision = Dest_OM.Dashboards.get_ItemByID(m_DestDashboard.ID).Revision;
                            if (destRevision > 0L)
                            {
                                if (modSupport.RevisionAlreadyExists(sourceRevision, Source_OM.RootFolder.Name, GetRevisionComment(m_DestDashboard.ID, destRevision, Dest_OM)))
                                {
                                    m_Logger.AddToLog(string.Format(Resources.Resources.SDMSUpdateSkipped, sourceRevision), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                                    PerformCopy = true;
                                    return PerformCopy;
                                }
                            }
                        }
                        catch (Exception exc2)
                        {
                            ProjectData.SetProjectError(exc2);
                            ProjectData.ClearProjectError();
                        }
                    }
                    // The audit reason embeds the source revision comment. Any failure while
                    // reading it or building the reason falls back to MakeDefaultChangeReason.
                    oUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oUpdateInfo.AuditLogReason, GetRevisionComment(m_SourceDashboard.ID, sourceRevision, Source_OM), Source_OM, sourceRevision);
                }
                catch (Exception exc3)
                {
                    ProjectData.SetProjectError(exc3);
                    oUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oUpdateInfo.AuditLogReason);
                    ProjectData.ClearProjectError();
                }

                DashboardCreateInfo oCreateInfo = new DashboardCreateInfoClass();

                // A null destination means a new dashboard, added under the folder from
                // PathWithDestRoot. An existing one is reused, and CopyDashboard replaces its rows
                // later.
                if (m_DestDashboard is null)
                {
                    newDashboard = true;
                    m_Logger.CurrentOperation = Resources.Resources.str229;
                    oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                    oCreateInfo.Name = m_SourceDashboard.Name;
                    oCreateInfo.Folder = modSupport.PathWithDestRoot(m_SourceDashboard, Dest_OM);
                    m_DestDashboard = Dest_OM.Dashboards.AddEx(oCreateInfo);
                    m_Logger.AddToLog(Resources.Resources.str227, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                }
                else
                {
                    m_Logger.AddToLog(Resources.Resources.str228, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                    newDashboard = false;
                }
                // AutoSave is turned off before the properties and rows change; the changes are
                // then written by the SaveEx call further down.
                m_DestDashboard.AutoSave = false;
                m_DestDashboard.Description = m_SourceDashboard.Description;
                m_DestDashboard.InUse = m_SourceDashboard.InUse;
                m_DestDashboard.KeepRowItemNameInSync = m_SourceDashboard.KeepRowItemNameInSync;
                // Rows are rebuilt before permissions are copied and before the save. When a
                // reference cannot be resolved, the method returns false before SaveEx runs.
                if (!CopyDashboard())
                    return false;

                modSupport.CopyAccessPermissions(m_SourceDashboard.AccessControlList, m_DestDashboard.AccessControlList, Dest_OM, m_SourceItems.AlwaysUpdateACL,
                                    m_SourceItems.RemoveMissingAccountsFromDestination);

                m_Logger.CurrentOperation = Resources.Resources.str230;
                // Saved with the audit reason computed above.
                m_DestDashboard.SaveEx(oUpdateInfo);
                m_Logger.CurrentOperation = "Approving document";
                // Approval needs Latest Approved mode, AutoApprove and an approved source revision
                // that was found. It applies to the destination's revision as read back after the
                // save.
                if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & bWantApprovedRevision)
                    Dest_OM.Dashboards.Approve(m_DestDashboard.ID, Dest_OM.Dashboards.get_ItemByID(m_DestDashboard.ID).Revision, Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType);
                PerformCopy = true;

            }
            catch (Exception exc)
            {
                // Logs the VB error object for this exception and returns false, because
                // PerformCopy is only set to true at the end.
                ProjectData.SetProjectError(exc);
                m_Logger.AddException(Information.Err());
                ProjectData.ClearProjectError();
                return PerformCopy;
            }
            return PerformCopy;
        }

        /// <summary>
        /// Rebuilds the destination rows from the source rows. A child dashboard is linked to its
        /// copy in the destination, and a task to the task of the same name in the destination
        /// taskset. A reference that cannot be found there is logged and stops the copy.
        /// </summary>
        private bool CopyDashboard()
        {
            m_Logger.CurrentOperation = Resources.Resources.str234;
            // Clearing first makes the destination end up with exactly the source rows in source
            // order, instead of the source rows being appended to the old ones.
            m_DestDashboard.Rows.RemoveAll();
            foreach (DashboardRow currentRow in m_SourceDashboard.Rows)
            {
                DashboardRow destRow = m_DestDashboard.Rows.Add();
                foreach (DashboardRowItem currentRowItem in currentRow)
                {
                    if (currentRowItem.ObjectType == DashboardRowItemType.DashRI_Object)
                    {
                        // Only the destination lookup is used here; the selection check that
                        // ValidateSelections also accepts is not consulted.
                        Dashboard destChild = m_SourceItems.FindDashboard(Dest_OM, (Dashboard)currentRowItem.Object);
                        if (destChild is null)
                        {
                            m_Logger.AddToLog(Strings.Replace(Resources.Resources.str260, "%1", modSupport.PathNoRoot(((Dashboard)currentRowItem.Object).FullPath), 1, -1, CompareMethod.Text), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                        destRow.AddObject(destChild);
                    }
                    else
                    {
                        // The taskset is resolved at the destination and the task is then searched
                        // for inside it, so the new row item points only to destination objects.
                        Taskset destTaskset = m_SourceItems.FindTaskset(Dest_OM, currentRowItem.Taskset);
                        if (destTaskset is null)
                        {
                            m_Logger.AddToLog(Resources.Resources.str219 + " " + modSupport.PathNoRoot(currentRowItem.Taskset.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                        object destTask = modSupport.FindTask(currentRowItem.Task, destTaskset);
                        if (destTask is null)
                        {
                            // The error names the missing task through a late-bound Name property,
                            // after the str235 resource text.
                            m_Logger.AddToLog(Resources.Resources.str235 + " " + Conversions.ToString(NewLateBinding.LateGet(currentRowItem.Task, null, "Name", new object[0], null, null, null)), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                        destRow.AddTask(destTaskset, destTask);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a VB Collection holding the Object of every object-type item, in row and item
        /// order. Task items are left out, a dashboard placed twice appears twice, and a dashboard
        /// with no rows gives an empty collection.
        /// </summary>
        public static Collection GetChildDashboards(Dashboard oDashboard)
        {
            Collection oReturn = new Collection();
            foreach (DashboardRow currentRow in oDashboard.Rows)
            {
                foreach (DashboardRowItem currentRowItem in currentRow)
                {
                    if (currentRowItem.ObjectType == DashboardRowItemType.DashRI_Object)
                        oReturn.Add(currentRowItem.Object);
                }
            }

            return oReturn;
        }

        /// <summary>
        /// Linear search that returns the first dashboard whose PathNoRoot form equals that of
        /// oDashboard under case-insensitive text comparison. Returns null when nothing matches or
        /// the collection is empty. The foreach casts every element to Dashboard, so any other
        /// element type throws InvalidCastException.
        /// </summary>
        public static Dashboard FindDashboardInCollection(Collection oSourceDashboards, Dashboard oDashboard)
        {
            foreach (Dashboard currentDash in oSourceDashboards)
            {
                if (Strings.StrComp(modSupport.PathNoRoot(currentDash.FullPath), modSupport.PathNoRoot(oDashboard.FullPath), CompareMethod.Text) == 0)
                    return currentDash;
            }
            return null;
        }
    }
}
