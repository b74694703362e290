/*
 * Copies one monitor from a source object manager into a destination one. The caller first sets
 * Logger, SourceItems and SourceMonitor and assigns Source_OM and Dest_OM. It then calls
 * ValidateSelections, which checks that the monitor's profile and each dependency either already
 * exist in the destination or are also selected. After that it calls PerformCopy. PerformCopy
 * picks the source revision, then either creates the destination monitor or updates the one
 * FindMonitor returns. It copies criteria, display formats, options, SPC settings, extra data and
 * permissions through private helpers that share the m_SourceMonitor and m_DestMonitor fields, and
 * finally saves once and may approve. Before the extra data is stored, paths inside it lose a
 * leading segment equal to the source root folder's name.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Linq;
using TalreRix;
using SYRANIX.My;
using System.IO;
using System.Text.RegularExpressions;
using SPCLib;
using System.Runtime.CompilerServices;
using System.Xml;

namespace SYRANIX
{
    partial class CCopyMonitor
    {
        /// <summary>
        /// The monitor being copied. ValidateSelections and PerformCopy may replace it with an
        /// approved revision object, so every later step reads that revision rather than the object
        /// first assigned.
        /// </summary>
        TalreRix.Monitor m_SourceMonitor;
        /// <summary>
        /// The destination counterpart, found by FindMonitor or created by AddEx in PerformCopy.
        /// Every Copy helper writes to it, so it must be set before any of them runs.
        /// </summary>
        TalreRix.Monitor m_DestMonitor;
        /// <summary>
        /// Object manager the source monitor, its revisions and its revision history are read from.
        /// The caller assigns it directly before validation or copying.
        /// </summary>
        public TalreRix.ObjectManager Source_OM;
        /// <summary>
        /// Object manager written to. Profiles, documents, characteristics and the destination
        /// monitor are looked up or created here.
        /// </summary>
        public TalreRix.ObjectManager Dest_OM;
        /// <summary>
        /// Receives messages and exceptions. Its CurrentItemObject and CurrentOperation are set as
        /// the work moves between items and copy stages.
        /// </summary>
        CLogger m_Logger;
        /// <summary>
        /// The selection for the whole run. It carries the options (latest approved, fail if none
        /// approved, force update, auto approve, ACL handling) and the lookups that map source
        /// objects to destination ones.
        /// </summary>
        CSourceItems m_SourceItems;

        /// <summary>
        /// Does nothing. All state comes through the setters and public fields, which must be
        /// filled before ValidateSelections or PerformCopy, since both use the logger, the
        /// selection and the source monitor directly.
        /// </summary>
        public CCopyMonitor()
        {

        }

        /// <summary>
        /// Write-only. Set it before any other call, because even the catch blocks log through it.
        /// </summary>
        public CLogger Logger
        {
            set
            {
                m_Logger = value;
            }
        }

        /// <summary>
        /// Write-only. The same object is consulted for options and for destination lookups
        /// throughout both public methods.
        /// </summary>
        public CSourceItems SourceItems
        {
            set
            {
                m_SourceItems = value;
            }
        }

        /// <summary>
        /// Readable so a caller can see the monitor after ValidateSelections or PerformCopy has
        /// swapped in a revision object.
        /// </summary>
        public TalreRix.Monitor SourceMonitor
        {
            get
            {
                return m_SourceMonitor;
            }
            set
            {
                m_SourceMonitor = value;
            }
        }

        /// <summary>
        /// Checks whether the monitor can be copied. When latest-approved mode is on, an approved
        /// revision must exist unless FailIfNoApproved is off. The profile must exist in the
        /// destination or be in the selection. Each dependent object must be selected or found in
        /// the destination. If all hold, it logs whether the monitor will be created or updated and
        /// returns true; any exception is logged and gives false.
        /// </summary>
        public bool ValidateSelections()
        {
            try
            {
                // Messages logged from here are attributed to this monitor until CurrentItemObject
                // is changed, as happens in the dependency loop below.
                m_Logger.CurrentItemObject = m_SourceMonitor;
                if (m_SourceItems.GetLatestApproved)
                {
                    // Fetches the stored object by ID and reads HasApprovedRevision through late
                    // binding, converting the result to bool.
                    if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
                    {
                        // Replaces the field with a revision object fetched by ID, so the profile
                        // and dependency checks below run against that revision. The replacement
                        // stays in place for PerformCopy afterwards.
                        m_SourceMonitor = (TalreRix.Monitor)Source_OM.Monitors.get_ItemByRevision(m_SourceMonitor.ID, -100);
                    }
                    else
                    {
                        // With no approved revision and FailIfNoApproved off, validation carries
                        // on with the monitor object as it was set.
                        if (m_SourceItems.FailIfNoApproved)
                        {
                            m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.",
                                        CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                    }
                }

                // The return value is not used, so this call does not change the result of
                // validation.
                m_SourceItems.ValidateSystemViewPath(m_SourceMonitor.Path, m_Logger);

                if (m_SourceMonitor.Profile != null)
                {
                    // FindProfile returns an object or null; null means no matching profile exists
                    // in the destination.
                    object oFindProfile = m_SourceItems.FindProfile(Dest_OM, m_SourceMonitor.Profile);
                    // Check to be sure we have a Profile object in the destination. Error if we don't
                    if (RuntimeHelpers.GetObjectValue(oFindProfile) == null)
                    {
                        // A profile missing from the destination is still acceptable if it is part
                        // of this selection, since the run will copy it.
                        if (!m_SourceItems.Contains(m_SourceMonitor.Profile))
                        {
                            // Logs a resource message followed by the profile's FullPath, read by
                            // late binding, with its root segment removed.
                            m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str148 + " " +
                                    modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(m_SourceMonitor.Profile, null, "FullPath", new object[0], null, null, null))), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                    }
                }
   
                // A separate selection used only to work out what this monitor depends on;
                // m_SourceItems is left untouched. It gets the logger only when debug logging is
                // on.
                CSourceItems SelectedItems = new CSourceItems(Source_OM, Dest_OM, null);

                if(modLogging.g_DebugLogging)
                { 
                    SelectedItems.Logger = m_Logger;
                }
                // Copies both flags so the dependency walk includes or leaves out connection and
                // data objects the same way the real selection does.
                SelectedItems.CopyConnectionObjects = m_SourceItems.CopyConnectionObjects;
                SelectedItems.CopyDataObjects = m_SourceItems.CopyDataObjects;
                // Select dependent objects for our monitor
                SelectedItems.SelectDependentObjects(m_SourceMonitor);

                // Any required references missing from our selection?
                bool bMissingObject = false;
                // Every dependency is checked rather than stopping at the first gap, so all
                // missing items are logged in one pass. bMissingObject records that at least one
                // failed.
                Collection colDependentItems = SelectedItems.GetAllObjects(false);
                foreach (object vItem_loopVariable in colDependentItems)
                {
                    object vItem = RuntimeHelpers.GetObjectValue(vItem_loopVariable);
                    // A dependency passes if it is in the main selection or Find locates it in the
                    // destination. Only when both fail is it reported.
                    if (!m_SourceItems.Contains(vItem))
                    {
                        if (!m_SourceItems.Find(Dest_OM, vItem))
                        {
                            // The error is attributed to the missing dependency, while the message
                            // text names the monitor that needs it.
                            m_Logger.CurrentItemObject = RuntimeHelpers.GetObjectValue(vItem);
                            m_Logger.AddToLog("This object is a required dependency of " +
                                    modSupport.PathNoRoot(m_SourceMonitor.FullPath) +
                                    " but is not selected.",
                                    CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            bMissingObject = true;
                        }
                    }
                }

                if (bMissingObject)
                {
                    return false;
                }

                // Now that we know our profile is good, find the destination monitor
                m_DestMonitor = (TalreRix.Monitor)m_SourceItems.FindMonitor(Dest_OM, m_SourceMonitor, true);

                // The null or non-null result of FindMonitor picks the create or update message.
                // The found monitor is kept in m_DestMonitor, and PerformCopy looks it up again
                // anyway.
                if (m_DestMonitor == null)
                    m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str149, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str150, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                return true;
            }
            catch (Exception e)
            {
                // SetProjectError and ClearProjectError bracket the handler for the Visual Basic
                // error state. The failure is logged as a resource message and then as the full
                // exception.
                ProjectData.SetProjectError(e);
                Exception ex = e;
                m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str151, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                m_Logger.AddException(ex, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                ProjectData.ClearProjectError();
                return false;
            }
        }
 
        /// <summary>
        /// Reads the revision history of the monitor with this ID from the given object manager,
        /// and returns modSupport's comment for revisionNumber. The checked cast throws
        /// OverflowException if id does not fit in an int, instead of wrapping.
        /// </summary>
        string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
        {
            RevisionHistory revHistory = (RevisionHistory)NewLateBinding.LateGet(OM.Monitors.get_ItemByID(checked((int)id)), null, "RevisionHistory", new object[0], null, null, null);
            return modSupport.GetRevisionComment(revHistory, revisionNumber);
        }

        /// <summary>
        /// Writes the monitor into the destination. Returns true after a create or update, and also
        /// true when the update is skipped because the destination already carries this source
        /// revision. Returns false when the approved revision, the folder or the destination
        /// profile is missing, or when an exception escapes. Property writes are committed by one
        /// SaveEx, which comes before the SPC log entry and the optional approval.
        /// </summary>
        public bool PerformCopy()
        {
            // The source revision number to copy. It stays 0 when none is read, and 0 turns off
            // the already-copied check below.
            int lRevNumber = 0;
            // True only when an approved revision was found and fetched. It stops the revision
            // number from being overwritten and is required for auto-approval.
            bool bWasApproved = false;
            try
            {
                m_Logger.CurrentItemObject = m_SourceMonitor;
                if (m_SourceItems.GetLatestApproved)
                {
                    if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
                    {
                        // The approved revision number is read and then used to fetch that exact
                        // revision, which replaces m_SourceMonitor for every later step.
                        lRevNumber = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "ApprovedRevision", new object[0], null, null, null));
                        m_SourceMonitor = (TalreRix.Monitor)Source_OM.Monitors.get_ItemByRevision(m_SourceMonitor.ID, lRevNumber);
                        bWasApproved = true;
                    }
                    else
                    {
                        if (m_SourceItems.FailIfNoApproved)
                        {
                            m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.",
                                        CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                            return false;
                        }
                    }
                }
                // The destination folder is derived from the source monitor's Path. If it cannot
                // be made, nothing else is written.
                if (!m_SourceItems.CreateFolderIfNecessary(m_SourceMonitor.Path))
                {
                    return false;
                }
                object oProfile = null;
                if (m_SourceMonitor.Profile != null)
                {
                    // Here a missing destination profile fails the copy, whether or not the
                    // profile was selected.
                    oProfile = m_SourceItems.FindProfile(Dest_OM, m_SourceMonitor.Profile);
                    // Check to be sure we have a Profile object in the destination. Error if we don't
                    if (RuntimeHelpers.GetObjectValue(oProfile) == null)
                    {
                        // The message concatenates the profile object itself through a late-bound
                        // conversion, rather than the root-stripped path used in
                        // ValidateSelections.
                        m_Logger.AddToLog(Conversions.ToString(Operators.ConcatenateObject(SYRANIX.My.Resources.Resources.str148 + " ",
                                RuntimeHelpers.GetObjectValue(m_SourceMonitor.Profile))), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                        return false;
                    }
                }

                bool bCreate = false;
                Monitor mSourceMon = m_SourceMonitor;

                // Find our destination monitor
                m_DestMonitor = (TalreRix.Monitor)m_SourceItems.FindMonitor(Dest_OM, mSourceMon, true);

                // Set up our MonitorCreateInfo record
                MonitorCreateInfo oMonitorInfo = new MonitorCreateInfoClass();
                // No destination match means a new monitor will be added; otherwise the found
                // monitor is updated in place.
                if (m_DestMonitor == null)
                    bCreate = true;

                // Set up our MonitorUpdateInfo record
                MonitorUpdateInfo oMonitorUpdateInfo = new MonitorUpdateInfoClass();
                // Starts from the global audit reason. The block below replaces it with a reason
                // built from the source revision, or with a default reason if reading revisions
                // fails.
                oMonitorUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;

                try
                {
                    // When the approved revision was used its number is kept; otherwise the source
                    // monitor's current Revision is read by late binding.
                    if (!bWasApproved)
                    {
                        lRevNumber = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "Revision", new object[0], null, null, null));
                    }
                    // ForceUpdate bypasses the skip check, so the destination is rewritten even if
                    // it already carries this revision.
                    if (!m_SourceItems.ForceUpdate)
                    {
                        if (lRevNumber != 0)
                        {
                            try
                            {
                                // When creating, m_DestMonitor is null here, so reading its ID
                                // throws and the inner catch swallows it. The effect is simply
                                // that no skip happens.
                                long lDestRevision = Conversions.ToLong(NewLateBinding.LateGet(Dest_OM.Monitors.get_ItemByID(m_DestMonitor.ID), null, "Revision", new object[0], null, null, null));
                                if (lDestRevision > 0L)
                                {
                                    // RevisionAlreadyExists compares the source revision number
                                    // and source root folder name with the comment on the
                                    // destination's latest revision. A match means this source
                                    // revision was copied before, so the method logs a skip and
                                    // returns true without saving.
                                    if (modSupport.RevisionAlreadyExists(lRevNumber, Source_OM.RootFolder.Name, GetRevisionComment(m_DestMonitor.ID, lDestRevision, Dest_OM)))
                                    {
                                        m_Logger.AddToLog(string.Format(SYRANIX.My.Resources.Resources.SDMSUpdateSkipped, lRevNumber), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                                        return true;
                                    }
                                }
                            }
                            catch (Exception exOpenDest)
                            {
                                // A failure reading destination revisions only means the skip
                                // check is not done; the copy goes on.
                                ProjectData.SetProjectError(exOpenDest);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                    // Builds the audit reason from the global reason, the comment of the chosen
                    // source revision, the source object manager and the revision number.
                    oMonitorUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oMonitorUpdateInfo.AuditLogReason,
                                        GetRevisionComment(m_SourceMonitor.ID,
                                        lRevNumber, Source_OM), Source_OM, lRevNumber);
                }
                catch (Exception e)
                {
                    ProjectData.SetProjectError(e);
                    // If revision data cannot be read, a default reason derived from the global
                    // one is used, and the copy still proceeds.
                    oMonitorUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oMonitorUpdateInfo.AuditLogReason);
                    ProjectData.ClearProjectError();
                }

                if (bCreate)
                {
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str152;
                    // A new monitor is created from its type, name, destination profile ID (read
                    // by late binding), audit reason and the destination folder mapped from the
                    // source path. Description and everything else are set afterwards on the
                    // returned object.
                    oMonitorInfo.MonitorType = m_SourceMonitor.Type;
                    oMonitorInfo.Name = m_SourceMonitor.Name;
                    if (oProfile != null)
                        oMonitorInfo.Profile = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(oProfile, null, "ID", new object[0], null, null, null));
                    oMonitorInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                    oMonitorInfo.Folder = modSupport.PathWithDestRoot(m_SourceMonitor.Path, Dest_OM);
                    m_DestMonitor = (TalreRix.Monitor)Dest_OM.Monitors.AddEx(oMonitorInfo);
                    // AutoSave is set false on both the create and the update path before any
                    // further property is written; the single SaveEx below commits the changes.
                    m_DestMonitor.AutoSave = false;
                }
                else
                {
                    bCreate = false;
                    m_DestMonitor.AutoSave = false;
                    // An existing monitor gets the destination profile's ID, or has its profile
                    // cleared. oProfile can only be null here when the source has no profile,
                    // since a missing destination profile returned earlier.
                    if (oProfile != null)
                        m_DestMonitor.Profile = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(oProfile, null, "ID", new object[0], null, null, null));
                    else
                    {
                        m_DestMonitor.Profile = null;
                    }
                }

                m_DestMonitor.Description = m_SourceMonitor.Description;
                // Type is copied on update as well, so the type tests below look at the
                // destination, which now matches the source.
                m_DestMonitor.Type = m_SourceMonitor.Type;

                // test monitor special properties
                if (m_DestMonitor.Type == MonitorType.eMonSoftware)
                {
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str155;
                    m_DestMonitor.SVBText = m_SourceMonitor.SVBText;
                    m_DestMonitor.SVBMonitorSubType = m_SourceMonitor.SVBMonitorSubType;
                    // Software monitors whose code is a linked binary document point to the
                    // matching destination document found by FindDocument. Any other case sets the
                    // destination's code type to embedded text.
                    if ((m_SourceMonitor.SVBCodeInfo.Type == CodeType.eswlCodeTypeBinaryDocument) && !(m_SourceMonitor.SVBCodeInfo.LinkedObject == null))
                    {
                        m_DestMonitor.SVBCodeInfo.Type = CodeType.eswlCodeTypeBinaryDocument;
                        m_DestMonitor.SVBCodeInfo.LinkedObject = m_SourceItems.FindDocument(Dest_OM, (TalreRix.BinaryDocument)m_SourceMonitor.SVBCodeInfo.LinkedObject);
                    }
                    else
                    {
                        m_DestMonitor.SVBCodeInfo.Type = CodeType.eswlCodeTypeEmbeddedText;
                    }
                }
                if (m_DestMonitor.Type == MonitorType.eMonWebDataHTML)
                {
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str236;
                    // Web data monitors also carry their script text, copied as is.
                    m_DestMonitor.RScriptText = m_SourceMonitor.RScriptText;
                }

                // Options
                CopyAutoUpdateProperties(m_SourceMonitor.AutoUpdateProperties, m_DestMonitor.AutoUpdateProperties);
                // Criteria, additional variables, display formats and options depend on the kind
                // of profile, so they are copied only when there is one. Auto-update and other
                // properties are copied in every case.
                if (oProfile != null)
                {
                    CopyCriteria();
                    CopyAdditionalVariables();
                    CopyDisplayFormats();
                    CopyMonitorOptions();
                    
                }
                CopyOtherMonitorProperties();

                // SPC options are copied only for SPC data monitors that have a source profile.
                // The helper used depends on the destination profile's kind.
                if ((m_DestMonitor.Type == MonitorType.eMonSPCData) && (m_SourceMonitor.Profile != null))
                {
                    // statistical options
                    CopySPCOptions();
                }

                // Extra data
                m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str157;
                // Extra data is stored after the source root folder has been stripped from model
                // and rules paths inside it, for the subtypes that RemoveRootNodes handles.
                m_DestMonitor.ExtraData = RemoveRootNodes(m_SourceMonitor);


                // Permissions
                modSupport.CopyAccessPermissions(m_SourceMonitor.AccessControlList, m_DestMonitor.AccessControlList, Dest_OM,
                            m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);


                // And finally, save!
                m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str158;

                // Only updates bump the document version; a newly created monitor is saved at its
                // initial version.
                if (!bCreate)
                    oMonitorUpdateInfo.BumpDocumentVersion = true;

                m_DestMonitor.SaveEx(oMonitorUpdateInfo);

                // A change entry goes into the destination's SPC log only for updates; creations
                // get no entry here.
                SPCLib.CssSPC oSPC = modSupport.GetSPC(Dest_OM);
                if ((!bCreate))
                {
                    // log the transaction
                    oSPC.AddLogEntry("change", "", "monitor", Conversions.ToString(m_DestMonitor.ID), "", "", "", "", 0, 0, m_DestMonitor.Name);
                }

                // Approval time
                m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.ApprovingMonitor;
                // Auto-approval needs all three conditions: latest-approved mode, the AutoApprove
                // option, and an approved source revision actually used. It approves the
                // destination's Revision as read after SaveEx, with the selection's approval type.
                if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & bWasApproved)
                {
                    Dest_OM.Monitors.Approve(m_DestMonitor.ID,
                                Conversions.ToInteger(NewLateBinding.LateGet(Dest_OM.Monitors.get_ItemByID(m_DestMonitor.ID), null, "Revision", new object[0], null, null, null)),
                                SYRANIX.My.Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType, false, 0);
                }
                if (bCreate)
                    m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str153, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str154, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                return true;
            }
            catch (Exception e)
            {
                // Any exception in the main body is logged in full, and the method falls through
                // to return false.
                ProjectData.SetProjectError(e);
                Exception ex2 = e;
                m_Logger.AddException(ex2, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Picks the criteria copier by the destination profile's kind. The source criteria are
        /// cast to the same kind, so a mismatch raises InvalidCastException, which PerformCopy
        /// catches. SVB profiles get no criteria copied.
        /// </summary>
        private void CopyCriteria()
        {
            if (m_DestMonitor.Profile is TalreRix.StandardProfile)
            {
                CopyStandardMonitorCriteria((TalreRix.StandardMonitorCriteria)m_SourceMonitor.Criteria, (TalreRix.StandardMonitorCriteria)m_DestMonitor.Criteria);
                CopyStandardDateTimeCriteria((TalreRix.DateTimeCriterion)m_SourceMonitor.DateTimeCriteria, (TalreRix.DateTimeCriterion)m_DestMonitor.DateTimeCriteria);
            }
            else if(m_DestMonitor.Profile is TalreRix.ExternalProfile)
            {
                CopyExternalMonitorCriteria((TalreRix.ExternalMonitorCriteria)m_SourceMonitor.Criteria, (TalreRix.ExternalMonitorCriteria)m_DestMonitor.Criteria);
                CopyExternalDateTimeCriteria((TalreRix.ExternalDateTimeCriteria)m_SourceMonitor.DateTimeCriteria, (TalreRix.ExternalDateTimeCriteria)m_DestMonitor.DateTimeCriteria);
            }
            else if (m_DestMonitor.Profile is TalreRix.SVBProfile)
            {
            }
        }

        /// <summary>
        /// Replaces the destination's station criteria with the source's. It then replaces the
        /// label criteria with those source labels that the source profile's input description
        /// still defines; others are dropped. Then it copies the storage, station,
        /// incomplete-sample, status and text flags. The collections are indexed from 1.
        /// </summary>
        private void CopyStandardMonitorCriteria(TalreRix.StandardMonitorCriteria oSourceCriteria, TalreRix.StandardMonitorCriteria oDestCriteria)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str256;
            TalreRix.StationCriteria oSourceStationCriteria = oSourceCriteria.StationCriteria;
            TalreRix.StationCriteria oDestStationCriteria = oDestCriteria.StationCriteria;
            // RemoveAll first makes this a replacement rather than a merge.
            oDestStationCriteria.RemoveAll();
            for (short i = 1; i <= oSourceStationCriteria.Count; i++)
                oDestStationCriteria.Add(oSourceStationCriteria[i]);
            TalreRix.LabelCriteria oSourceLabelCriteria = oSourceCriteria.LabelCriteria;
            TalreRix.LabelCriteria oDestLabelCriteria = oDestCriteria.LabelCriteria;
            TalreRix.StandardProfile sourceStandardProfile = (TalreRix.StandardProfile)m_SourceMonitor.Profile;
            oDestLabelCriteria.RemoveAll();
            for (short i = 1; i <= oSourceLabelCriteria.Count; i++)
            {
                TalreRix.LabelCriterion labelCriterion = oSourceLabelCriteria[i];
                // FindLabelItem gives null for a label the profile does not define. For example,
                // with source labels A and B and only A in the input description, only A is added.
                if (sourceStandardProfile.InputDescription.FindLabelItem(labelCriterion.Name) != null)
                    oDestLabelCriteria.Add(labelCriterion.Name, labelCriterion.Value);
            }
            oDestCriteria.StoreInDataFile = oSourceCriteria.StoreInDataFile;
            oDestCriteria.RetrieveOnlyThisStation = oSourceCriteria.RetrieveOnlyThisStation;
            oDestCriteria.IncludeIncompleteSamples = oSourceCriteria.IncludeIncompleteSamples;
            // Both status values are objects. GetObjectValue gives a boxed value type its own
            // copy, so the destination does not share the box.
            oDestCriteria.SampleApprovalStatus = RuntimeHelpers.GetObjectValue(oSourceCriteria.SampleApprovalStatus);
            oDestCriteria.SampleCompleteStatus = RuntimeHelpers.GetObjectValue(oSourceCriteria.SampleCompleteStatus);
            oDestCriteria.StoreAsText = oSourceCriteria.StoreAsText;
        }

        /// <summary>
        /// For each query index from 1 to n, where n is the destination's LabelCriteriaCount,
        /// copies the store-in-data-file flag and replaces that query's label criteria with the
        /// source's name and value pairs. The loop follows the destination count, so the source
        /// needs at least that many queries.
        /// </summary>
        private void CopyExternalMonitorCriteria(TalreRix.ExternalMonitorCriteria oSourceCriteria, TalreRix.ExternalMonitorCriteria oDestCriteria)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str159;
            int queryCount = oDestCriteria.LabelCriteriaCount;
            for (int iCriteriaCount = 1; iCriteriaCount <= queryCount; iCriteriaCount++)
            {
                oDestCriteria.set_StoreInDataFile(iCriteriaCount, oSourceCriteria.get_StoreInDataFile(iCriteriaCount));
                oDestCriteria.get_LabelCriteria(iCriteriaCount).RemoveAll();
                int columnCount = oSourceCriteria.get_LabelCriteria(iCriteriaCount).Count;
                for (int iColumn = 1; iColumn <=columnCount; iColumn++)
                    oDestCriteria.get_LabelCriteria(iCriteriaCount).Add(oSourceCriteria.get_LabelCriteria(iCriteriaCount)[iColumn].Name, oSourceCriteria.get_LabelCriteria(iCriteriaCount)[iColumn].Value);        }
        }

        /// <summary>
        /// Copies type, fixed range and relative range. The clear before and the empty catch mean a
        /// failure part way leaves the destination partly updated and is otherwise ignored.
        /// </summary>
        private void CopyStandardDateTimeCriteria(TalreRix.DateTimeCriterion oSourceCriteria, TalreRix.DateTimeCriterion oDestCriteria)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str160;
            ProjectData.ClearProjectError();
            try
            {
                oDestCriteria.Type = oSourceCriteria.Type;
                oDestCriteria.FixedFrom = oSourceCriteria.FixedFrom;
                oDestCriteria.FixedTo = oSourceCriteria.FixedTo;
                oDestCriteria.RangeNumber = oSourceCriteria.RangeNumber;
                oDestCriteria.RangeUnit = oSourceCriteria.RangeUnit;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// AllQueries is copied outside the try, so a failure there propagates to PerformCopy. The
        /// per-query date filters for indexes 1 to the destination Count are then copied, with
        /// errors swallowed.
        /// </summary>
        private void CopyExternalDateTimeCriteria(TalreRix.ExternalDateTimeCriteria oSourceCriteria, TalreRix.ExternalDateTimeCriteria oDestCriteria)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str160;
            oDestCriteria.AllQueries = oSourceCriteria.AllQueries;
            ProjectData.ClearProjectError();
            try
            {
                int dtFilterCount = oDestCriteria.Count;
                for (int query = 1; query <= dtFilterCount; query++)
                {
                    ((TalreRix.DateTimeCriterion)oDestCriteria[query]).Type = ((TalreRix.DateTimeCriterion)oSourceCriteria[query]).Type;
                    ((TalreRix.DateTimeCriterion)oDestCriteria[query]).FixedFrom = ((TalreRix.DateTimeCriterion)oSourceCriteria[query]).FixedFrom;
                    ((TalreRix.DateTimeCriterion)oDestCriteria[query]).FixedTo = ((TalreRix.DateTimeCriterion)oSourceCriteria[query]).FixedTo;
                    ((TalreRix.DateTimeCriterion)oDestCriteria[query]).RangeNumber = ((TalreRix.DateTimeCriterion)oSourceCriteria[query]).RangeNumber;
                    ((TalreRix.DateTimeCriterion)oDestCriteria[query]).RangeUnit = ((TalreRix.DateTimeCriterion)oSourceCriteria[query]).RangeUnit;
                }
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Rebuilds the additional variables. It clears the destination, then for each source
        /// variable adds one by short and long name and copies its chart type, IQC flag, IQC
        /// properties, static spec and IQC options.
        /// </summary>
        private void CopyAdditionalVariables()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str161;
            m_DestMonitor.AdditionalVariables.RemoveAll();
            foreach (MonitorAdditionalVariable oSourceAdditionalVariable in m_SourceMonitor.AdditionalVariables)
            {
                MonitorAdditionalVariable oAdditionVar;
                oAdditionVar = m_DestMonitor.AdditionalVariables.Add(oSourceAdditionalVariable.ShortName, oSourceAdditionalVariable.LongName);
                oAdditionVar.ChartType = oSourceAdditionalVariable.ChartType;
                oAdditionVar.IQCVariable = oSourceAdditionalVariable.IQCVariable;
                // IQC properties are copied by index, from 1 to the new variable's own count.
                for (int x = 1; x <= oAdditionVar.IQCProperties.Count; x++)
                    oAdditionVar.IQCProperties[x] = RuntimeHelpers.GetObjectValue(oSourceAdditionalVariable.IQCProperties[x]);
                modSupport.CopyProps(oSourceAdditionalVariable.StaticSpec, oAdditionVar.StaticSpec, true);
                modSupport.CopyProps(oSourceAdditionalVariable.IQCOptions,
                            oAdditionVar.IQCOptions, true);
            }
        }

        /// <summary>
        /// Display formats come in two parts. The positions the destination still has after
        /// RemoveAllSpecific are overwritten from the source. Source entries beyond that count are
        /// appended with Add. For example, with destination Count 3 and source Count 5, indexes 1
        /// to 3 are assigned, then 4 and 5 are read with Get and added.
        /// </summary>
        private void CopySVBDataMonitorDisplayFormats()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str162;
            TalreRix.SVBDataMonitorDisplayFormats mSourceDisplayFormats = ((TalreRix.SVBDataMonitorDisplayFormats)m_SourceMonitor.DisplayFormats);
            TalreRix.SVBDataMonitorDisplayFormats mDestDisplayFormats = ((TalreRix.SVBDataMonitorDisplayFormats)m_DestMonitor.DisplayFormats);
            mDestDisplayFormats.RemoveAllSpecific();
            for (int i = 1; i <= mDestDisplayFormats.Count; i++)
                mDestDisplayFormats[i] = mSourceDisplayFormats[i];
            string format = "";
            string description = "";
            // Starts after the destination count; if the source has no more entries the loop does
            // not run.
            for (int j = (mDestDisplayFormats.Count + 1); j <= mSourceDisplayFormats.Count; j++)
            {
                mSourceDisplayFormats.Get(j, out format, out description);
                mDestDisplayFormats.Add(format, description);
            }
        }

        /// <summary>
        /// Same overwrite-then-append scheme as the SVB variant, applied to standard monitor
        /// display formats.
        /// </summary>
        private void CopyStandardMonitorDisplayFormats()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str162;
            TalreRix.StandardMonitorDisplayFormats mSourceDisplayFormats = ((TalreRix.StandardMonitorDisplayFormats)m_SourceMonitor.DisplayFormats);
            TalreRix.StandardMonitorDisplayFormats mDestDisplayFormats = ((TalreRix.StandardMonitorDisplayFormats)m_DestMonitor.DisplayFormats);
            mDestDisplayFormats.RemoveAllSpecific();
            for (int i = 1; i <= mDestDisplayFormats.Count; i++)
                mDestDisplayFormats[i] = mSourceDisplayFormats[i];
            string format = "";
            string description = "";
            for (int j = (mDestDisplayFormats.Count + 1); j <= mSourceDisplayFormats.Count; j++)
            {
                mSourceDisplayFormats.Get(j, out format, out description);
                mDestDisplayFormats.Add(format, description);
            }
        }

        /// <summary>
        /// Same scheme, but each appended entry has three parts, column name, description and
        /// format, in that order for both Get and Add.
        /// </summary>
        private void CopyExternalMonitorDisplayFormats()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str162;
            TalreRix.ExternalMonitorDisplayFormats mSourceDisplayFormats = ((TalreRix.ExternalMonitorDisplayFormats)m_SourceMonitor.DisplayFormats);
            TalreRix.ExternalMonitorDisplayFormats mDestDisplayFormats = ((TalreRix.ExternalMonitorDisplayFormats)m_DestMonitor.DisplayFormats);
            mDestDisplayFormats.RemoveAllSpecific();
            for (int i = 1; i <= mDestDisplayFormats.Count; i++)
                mDestDisplayFormats[i] = mSourceDisplayFormats[i];
            string description = "";
            string format = "";
            string strColumnName = "";
            for (int j = (mDestDisplayFormats.Count + 1); j <= mSourceDisplayFormats.Count; j++)
            {
                mSourceDisplayFormats.Get(j, out strColumnName, out description, out format);
                mDestDisplayFormats.Add(strColumnName, description, format);
            }
        }

        /// <summary>
        /// Unlike CopyCriteria and CopyMonitorOptions, this picks by the source monitor's profile
        /// kind; each helper then casts both monitors' formats to that kind.
        /// </summary>
        private void CopyDisplayFormats()
        {
            if (m_SourceMonitor.Profile is TalreRix.StandardProfile)
                CopyStandardMonitorDisplayFormats();
            else if (m_SourceMonitor.Profile is TalreRix.ExternalProfile)
                CopyExternalMonitorDisplayFormats();
            else if (m_SourceMonitor.Profile is TalreRix.SVBProfile)
                CopySVBDataMonitorDisplayFormats();
        }

        /// <summary>
        /// Copies a fixed list of option fields one to one; any field not listed keeps the
        /// destination's value.
        /// </summary>
        private void CopyStandardMonitorOptions()
        {
            TalreRix.StandardMonitorOption oSourceOption =
                    (TalreRix.StandardMonitorOption)m_SourceMonitor.Option;
            TalreRix.StandardMonitorOption oDestOption =
                    (TalreRix.StandardMonitorOption)m_DestMonitor.Option;

            oDestOption.CacheSize = oSourceOption.CacheSize;
            oDestOption.UserDefinedSQL = oSourceOption.UserDefinedSQL;
            oDestOption.DataFileHeader = oSourceOption.DataFileHeader;
            oDestOption.FileName = oSourceOption.FileName;
            oDestOption.HideIQCDialog = oSourceOption.HideIQCDialog;
            oDestOption.IncludeDataFileHeader = oSourceOption.IncludeDataFileHeader;
            oDestOption.IncludeIQCChartHeader = oSourceOption.IncludeIQCChartHeader;
            oDestOption.IQCChartHeader = oSourceOption.IQCChartHeader;
            oDestOption.LockFlag = oSourceOption.LockFlag;
            oDestOption.MaxCases = oSourceOption.MaxCases;
            oDestOption.ShowDefiningDataDialog = oSourceOption.ShowDefiningDataDialog;
            oDestOption.ShowMultipleIQCProjectes = oSourceOption.ShowMultipleIQCProjectes;
            oDestOption.SuppressProgressBar = oSourceOption.SuppressProgressBar;
            oDestOption.WeekStartDay = oSourceOption.WeekStartDay;
            oDestOption.DataExtractionMode = oSourceOption.DataExtractionMode;
        }

        /// <summary>
        /// External options add column formatting, parameter and SQL dialog, and timestamp sorting
        /// fields to the shared set, all copied one to one.
        /// </summary>
        private void CopyExternalMonitorOptions()
        {
            TalreRix.ExternalMonitorOption oSourceOption =
                    (TalreRix.ExternalMonitorOption)m_SourceMonitor.Option;
            TalreRix.ExternalMonitorOption oDestOption =
                    (TalreRix.ExternalMonitorOption)m_DestMonitor.Option;

            oDestOption.CacheSize = oSourceOption.CacheSize;
            oDestOption.DataExtractionMode = oSourceOption.DataExtractionMode;
            oDestOption.DataFileHeader = oSourceOption.DataFileHeader;
            oDestOption.FileName = oSourceOption.FileName;
            oDestOption.FormatTextColumnAsText = oSourceOption.FormatTextColumnAsText;
            oDestOption.FormatVariantColumnAsText = oSourceOption.FormatVariantColumnAsText;
            oDestOption.HideIQCDialog = oSourceOption.HideIQCDialog;
            oDestOption.IncludeDataFileHeader = oSourceOption.IncludeDataFileHeader;
            oDestOption.IncludeIQCChartHeader = oSourceOption.IncludeIQCChartHeader;
            oDestOption.IQCChartHeader = oSourceOption.IQCChartHeader;
            oDestOption.LockFlag = oSourceOption.LockFlag;
            oDestOption.MaxCases = oSourceOption.MaxCases;
            oDestOption.OverrideColumnFormatting = oSourceOption.OverrideColumnFormatting;
            oDestOption.ShowDefiningDataDialog = oSourceOption.ShowDefiningDataDialog;
            oDestOption.ShowMultipleIQCProjectes = oSourceOption.ShowMultipleIQCProjectes;
            oDestOption.ShowOLEDBParameterDialog = oSourceOption.ShowOLEDBParameterDialog;
            oDestOption.ShowParameterDialog = oSourceOption.ShowParameterDialog;
            oDestOption.ShowSQLCriteiraDialog = oSourceOption.ShowSQLCriteiraDialog;
            oDestOption.ShowSubstParameterDialog = oSourceOption.ShowSubstParameterDialog;
            oDestOption.SortDataByTimeStamp = oSourceOption.SortDataByTimeStamp;
            oDestOption.SuppressProgressBar = oSourceOption.SuppressProgressBar;
            oDestOption.WeekStartDay = oSourceOption.WeekStartDay;
        }

        /// <summary>
        /// SVB data options are the shared display, file and IQC fields plus ShowFilteringDialog,
        /// with no cache or extraction fields.
        /// </summary>
        private void CopySVBDataMonitorOptions()
        {
            TalreRix.SVBDataMonitorOption oSourceOption =
                    (TalreRix.SVBDataMonitorOption)m_SourceMonitor.Option;
            TalreRix.SVBDataMonitorOption oDestOption =
                    (TalreRix.SVBDataMonitorOption)m_DestMonitor.Option;
            oDestOption.DataFileHeader = oSourceOption.DataFileHeader;
            oDestOption.FileName = oSourceOption.FileName;
            oDestOption.HideIQCDialog = oSourceOption.HideIQCDialog;
            oDestOption.IncludeDataFileHeader = oSourceOption.IncludeDataFileHeader;
            oDestOption.IncludeIQCChartHeader = oSourceOption.IncludeIQCChartHeader;
            oDestOption.IQCChartHeader = oSourceOption.IQCChartHeader;
            oDestOption.LockFlag = oSourceOption.LockFlag;
            oDestOption.MaxCases = oSourceOption.MaxCases;
            oDestOption.ShowDefiningDataDialog = oSourceOption.ShowDefiningDataDialog;
            oDestOption.ShowFilteringDialog = oSourceOption.ShowFilteringDialog;
            oDestOption.ShowMultipleIQCProjectes = oSourceOption.ShowMultipleIQCProjectes;
            oDestOption.SuppressProgressBar = oSourceOption.SuppressProgressBar;
            oDestOption.WeekStartDay = oSourceOption.WeekStartDay;
        }

        /// <summary>
        /// Picks the options copier by the destination profile's kind; no branch matches a profile
        /// of any other kind.
        /// </summary>
        private void CopyMonitorOptions()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str163;
            if (m_DestMonitor.Profile is TalreRix.StandardProfile)
                CopyStandardMonitorOptions();
            else if (m_DestMonitor.Profile is TalreRix.ExternalProfile)
                CopyExternalMonitorOptions();
            else if (m_DestMonitor.Profile is TalreRix.SVBProfile)
                CopySVBDataMonitorOptions();
        }

        /// <summary>
        /// Handles each characteristic input of the source standard profile. It finds the same
        /// characteristic in the destination with FindChar and copies its initial spec, static
        /// spec, IQC options and three flags, keyed by source ID on one side and destination ID on
        /// the other. The first characteristic with no match is logged and ends the method, so
        /// later ones are not copied, and PerformCopy still saves.
        /// </summary>
        private void CopyStandardSPCOptions()
        {
            TalreRix.StandardProfile oStandardProfile = (TalreRix.StandardProfile)m_SourceMonitor.Profile;
            TalreRix.StandardProfileInputDescription oStandardInputDesc = oStandardProfile.InputDescription;
            foreach (TalreRix.StandardProfileInputItem oInput in oStandardInputDesc)
            {
                if (oInput.IsCharacteristic)
                {
                    TalreRix.Characteristic oChar = Source_OM.Characteristics.get_ItemByID(oInput.ID);
                    TalreRix.Characteristic destChar = modChar.FindChar(Dest_OM, oChar);
                    if (destChar == null)
                    {
                        m_Logger.AddToLog2(SYRANIX.My.Resources.Resources.str242 + oChar.Name,
                                        CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR,
                                        modSupport.PathNoRoot(m_DestMonitor.Path),
                                        "Characteristic");
                        return;
                    }
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str164;
                    // The last CopyProps argument is false for the initial spec and true for
                    // static spec and IQC options; the other SPC copiers follow the same pattern.
                    modSupport.CopyProps(m_SourceMonitor.get_InitialSpecByCharID(oChar.ID), m_DestMonitor.get_InitialSpecByCharID(destChar.ID), false);
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str165;
                    modSupport.CopyProps(m_SourceMonitor.get_StaticSpecByCharID(oChar.ID), m_DestMonitor.get_StaticSpecByCharID(destChar.ID), true);
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str166;
                    modSupport.CopyProps(m_SourceMonitor.get_IQCOptionsByCharID(oChar.ID), m_DestMonitor.get_IQCOptionsByCharID(destChar.ID), true);
                    m_DestMonitor.set_StoreSpecInDataFile(destChar.ID, m_SourceMonitor.get_StoreSpecInDataFile(oChar.ID));
                    m_DestMonitor.set_OneSidedRChart(destChar.ID, m_SourceMonitor.get_OneSidedRChart(oChar.ID));
                    m_DestMonitor.set_OneSidedXChart(destChar.ID, m_SourceMonitor.get_OneSidedXChart(oChar.ID));
                }
            }
        }

        /// <summary>
        /// Pairs source and destination SVB profile columns by position, so both profiles need
        /// their columns in the same order and at least as many on the destination side. For each
        /// characteristic column it copies the same settings as the standard case, using each
        /// side's CharID.
        /// </summary>
        private void CopySVBDataSPCOptions()
        {   
            TalreRix.SVBProfile oSVBProfile = (TalreRix.SVBProfile)m_SourceMonitor.Profile;
            TalreRix.SVBProfile destSVBProfile = (TalreRix.SVBProfile)m_DestMonitor.Profile;
            for (int iColumn = 1; iColumn <= oSVBProfile.Columns.Count; iColumn++)
            {
                TalreRix.SVBProfileColumn oColumn = oSVBProfile.Columns.get_Item(iColumn);
                TalreRix.SVBProfileColumn destColumn = destSVBProfile.Columns.get_Item(iColumn);
                if (modSupport.IsColumnCharacteristic(oColumn))
                {
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str164;
                    modSupport.CopyProps(m_SourceMonitor.get_InitialSpecByCharID(oColumn.CharID), m_DestMonitor.get_InitialSpecByCharID(destColumn.CharID), false);
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str165;
                    modSupport.CopyProps(m_SourceMonitor.get_StaticSpecByCharID(oColumn.CharID), m_DestMonitor.get_StaticSpecByCharID(destColumn.CharID), true);
                    m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str166;
                    modSupport.CopyProps(m_SourceMonitor.get_IQCOptionsByCharID(oColumn.CharID), m_DestMonitor.get_IQCOptionsByCharID(destColumn.CharID), true);
                    m_DestMonitor.set_StoreSpecInDataFile(destColumn.CharID, m_SourceMonitor.get_StoreSpecInDataFile(oColumn.CharID));
                    m_DestMonitor.set_OneSidedRChart(destColumn.CharID, m_SourceMonitor.get_OneSidedRChart(oColumn.CharID));
                    m_DestMonitor.set_OneSidedXChart(destColumn.CharID, m_SourceMonitor.get_OneSidedXChart(oColumn.CharID));
                }
            }
        }

        /// <summary>
        /// Pairs source and destination queries by index. Within a query, columns are matched by
        /// TargetName, and characteristic columns with no destination match are skipped without a
        /// message. Unlike the other variants it copies initial IQC properties instead of the
        /// initial spec, and it also copies the dynamic spec.
        /// </summary>
        private void CopyExternalSPCOptions()
        {
            TalreRix.ExternalProfile oExtProfile = (TalreRix.ExternalProfile)m_SourceMonitor.Profile;
            TalreRix.ExternalProfile destExtProfile = (TalreRix.ExternalProfile)m_DestMonitor.Profile;
            // Returns when the source has no profile; the cast above succeeds on null, so this
            // check is what stops the loop.
            if (oExtProfile == null)
                return;
            for (int iQuery = 1; iQuery <= oExtProfile.Queries.Count; iQuery++)
            {
                TalreRix.ExternalQuery oQuery = oExtProfile.Queries[iQuery];
                TalreRix.ExternalQuery destQuery = destExtProfile.Queries[iQuery];
                foreach (TalreRix.ExternalColumn oColumn in oQuery.Columns)
                {
                    if (modSupport.IsColumnCharacteristic(oColumn))
                    {
                        TalreRix.ExternalColumn destColumn = destQuery.Columns.get_ItemByTargetName(oColumn.TargetName);
                        if (destColumn != null)
                        {
                            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str164;
                            modSupport.CopyProps(m_SourceMonitor.get_InitialIQCPropertiesByCharID(oColumn.CharID), m_DestMonitor.get_InitialIQCPropertiesByCharID(destColumn.CharID), false);
                            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str165;
                            modSupport.CopyProps(m_SourceMonitor.get_StaticSpecByCharID(oColumn.CharID), m_DestMonitor.get_StaticSpecByCharID(destColumn.CharID), true);
                            CopyDynamicSpec(m_SourceMonitor.get_DynamicSpecByCharID(oColumn.CharID), m_DestMonitor.get_DynamicSpecByCharID(destColumn.CharID));
                            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str166;
                            modSupport.CopyProps(m_SourceMonitor.get_IQCOptionsByCharID(oColumn.CharID),  // source IQCOptions
                                        m_DestMonitor.get_IQCOptionsByCharID(destColumn.CharID), true);    // dest IQCOptions
                            m_DestMonitor.set_StoreSpecInDataFile(destColumn.CharID, m_SourceMonitor.get_StoreSpecInDataFile(oColumn.CharID));
                            m_DestMonitor.set_OneSidedRChart(destColumn.CharID, m_SourceMonitor.get_OneSidedRChart(oColumn.CharID));
                            m_DestMonitor.set_OneSidedXChart(destColumn.CharID, m_SourceMonitor.get_OneSidedXChart(oColumn.CharID));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches by the destination profile's kind; each helper casts the source profile to
        /// the same kind.
        /// </summary>
        private void CopySPCOptions()
        {
            if (m_DestMonitor.Profile is TalreRix.StandardProfile)
                CopyStandardSPCOptions();
            else if (m_DestMonitor.Profile is TalreRix.ExternalProfile)
                CopyExternalSPCOptions();
            else if (m_DestMonitor.Profile is TalreRix.SVBProfile)
                CopySVBDataSPCOptions();
        }

        /// <summary>
        /// Copies each listed auto-update field, including the secondary code's type. The linked
        /// document is remapped to its destination copy through FindDocument only when the source
        /// has one; otherwise the destination's existing link is left as is.
        /// </summary>
        private void CopyAutoUpdateProperties(TalreRix.MonitorAutoUpdateProperties oSourceProps,
                                                    TalreRix.MonitorAutoUpdateProperties oDestProps)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str167;
            oDestProps.AutoTransferEnabled = oSourceProps.AutoTransferEnabled;
            oDestProps.AutoTransferHowOften = oSourceProps.AutoTransferHowOften;
            oDestProps.AutoTransferHowOftenUnit = oSourceProps.AutoTransferHowOftenUnit;
            oDestProps.DisplayWarning = oSourceProps.DisplayWarning;
            oDestProps.Enabled = oSourceProps.Enabled;
            oDestProps.LocalSVBFileName = oSourceProps.LocalSVBFileName;
            oDestProps.Recreate = oSourceProps.Recreate;
            oDestProps.RunLocalSVBFile = oSourceProps.RunLocalSVBFile;
            oDestProps.RunPrimarySVBFile = oSourceProps.RunPrimarySVBFile;
            oDestProps.RunSecondarySVB = oSourceProps.RunSecondarySVB;
            oDestProps.SecondarySVBText = oSourceProps.SecondarySVBText;
            oDestProps.TransferOnlyCompleteSample = oSourceProps.TransferOnlyCompleteSample;
            oDestProps.SecondarySVBCodeInfo.Type = oSourceProps.SecondarySVBCodeInfo.Type;
            oDestProps.RunSecondarySVBEmbeddedCode = oSourceProps.RunSecondarySVBEmbeddedCode;
            oDestProps.RunSecondarySVBLinkedCode = oSourceProps.RunSecondarySVBLinkedCode;
            if (oSourceProps.SecondarySVBCodeInfo.LinkedObject != null)
                oDestProps.SecondarySVBCodeInfo.LinkedObject = m_SourceItems.FindDocument(Dest_OM, (TalreRix.BinaryDocument)oSourceProps.SecondarySVBCodeInfo.LinkedObject);
        }

        /// <summary>
        /// Copies only when both sides have a dynamic spec. CopyDynSpec takes the destination
        /// first, then the source.
        /// </summary>
        private void CopyDynamicSpec(TalreRix.DynamicSpec oSourceDynamicSpec, TalreRix.DynamicSpec oDestDynamicSpec)
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str168;
            if ((oSourceDynamicSpec != null && oDestDynamicSpec != null))
                modSupport.CopyDynSpec(oDestDynamicSpec, oSourceDynamicSpec, m_Logger);
        }

        /// <summary>
        /// Copies the monitor's own named properties, those the steps above do not cover.
        /// </summary>
        private void CopyOtherMonitorProperties()
        {
            m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str157;
            modSupport.CopyProps(m_SourceMonitor.Properties, m_DestMonitor.Properties, true);
        }

        /// <summary>
        /// Cached name of the source root folder; empty means it has not been read yet.
        /// </summary>
        private string _SourceRootFolder = "";
        private string SourceRootFolder
        {
            get
            {
                // Loaded on first use from Source_OM. An empty name is not cached, so it would be
                // read again on each call.
                if ((_SourceRootFolder ?? "") == "")
                    _SourceRootFolder = Source_OM.RootFolder.Name;
                return _SourceRootFolder;
            }
        }

        /// <summary>
        /// Returns the extra data to store on the destination. Only software monitors of the
        /// model-results or rules-results subtype are rewritten. All others, and any case where
        /// parsing or rewriting throws, get the source string unchanged. If no referenced rules or
        /// model path changes when the root is stripped, the original text is returned.
        /// </summary>
        string RemoveRootNodes(TalreRix.Monitor oAnalysisConfig)
        {
            string sFinalXML = "";

            string sConfigData = oAnalysisConfig.ExtraData;
            if (oAnalysisConfig.Type == MonitorType.eMonSoftware)
            {
                if (oAnalysisConfig.SVBMonitorSubType == SVBMonitorSubType.eSVBModelResults || oAnalysisConfig.SVBMonitorSubType == SVBMonitorSubType.eSVBRulesResults)
                {
                    // remove the roots for model/rules references
                    bool bUseDataMiner = (oAnalysisConfig.SVBMonitorSubType == SVBMonitorSubType.eSVBRulesResults);

                    try
                    {

                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(oAnalysisConfig.ExtraData);
                        XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                        if (bUseDataMiner)
                        {
                            nsmgr.AddNamespace("dm", "http://www.alreren.com/schema/dataminer");
                        }


                        XmlNodeList nodesToEdit;
                        string[] arrXPaths;

                        if (bUseDataMiner)
                        {
                            arrXPaths = new string[] { "//dm:ReferencedRules/dm:Rules", "//dm:ReferencedModels/dm:Model" };
                        }
                        else
                        {
                            arrXPaths = new string[] { "//ReferencedRules/Rules", "//ReferencedModels/Model" };
                        }

                        bool bChanged = false;
                        foreach (string xpath in arrXPaths)
                        {
                            if (bUseDataMiner)
                            {
                                nodesToEdit = xmlDoc.SelectNodes(xpath, nsmgr);
                            }
                            else
                            {
                                nodesToEdit = xmlDoc.SelectNodes(xpath);
                            }
                            foreach (XmlNode node in nodesToEdit)
                            {
                                string sNewValue = RemoveRootNodeIfFound(node.InnerText);
                                // Compares case-insensitively and only detects a change; the nodes
                                // are not edited here. The actual rewrite is done by the branch
                                // below.
                                if (String.Compare(node.InnerText, sNewValue, true) != 0)
                                    bChanged = true;
                            }
                        }

                        if (bChanged == true)
                        {
                            if (bUseDataMiner == true)
                            {
                                // For rules results, the XML is imported into a new data-miner
                                // document. File nodes named Rules.DMI, in any case, have their
                                // Rules parameter rewritten by UpdateRulesXML, and the document is
                                // then exported again.
                                STATISTICADataMiner.DataMiner dmpApp = (STATISTICADataMiner.DataMiner)modSupport.StatApp(Source_OM, m_SourceItems.SourceConnectionString, m_Logger).DataMinerDocs.New();
                                dmpApp.ImportXML(sConfigData, false);
                                foreach (STATISTICADataMiner.DataMinerNode node in dmpApp.get_Nodes(STATISTICADataMiner.DMNodeType.dmpFileNode))
                                {
                                    if (node.DMIFile.Equals("Rules.DMI", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        object oNodeParm = node.Parameters;
                                        // Exists is checked first, so nodes without a Rules
                                        // parameter are left alone. The parameter is read and
                                        // written through late-bound indexers.
                                        if (Conversions.ToBoolean(NewLateBinding.LateGet(oNodeParm, null, "Exists", new object[] { "Rules"}, null, null, null)) == true)
                                            NewLateBinding.LateIndexSet(oNodeParm, new object[] { "Rules", UpdateRulesXML(Conversions.ToString(NewLateBinding.LateIndexGet(oNodeParm, new object[]{"Rules"}, null)))}, null);
                                    }
                                }
                                sFinalXML = dmpApp.ExportXML(112);
                            }
                            else
                            {
                                // Model results are rewritten directly as XML by UpdateRulesXML.
                                sFinalXML = UpdateRulesXML(oAnalysisConfig.ExtraData);
                            }
                        }
                        else
                        {
                            sFinalXML = sConfigData;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including malformed XML, falls back to the unmodified
                        // source extra data.
                        ProjectData.SetProjectError(ex);
                        sFinalXML = sConfigData;
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    sFinalXML = sConfigData;
                }
            }
            else
            {
                sFinalXML = sConfigData;
            }
            return sFinalXML;
        }
        /// <summary>
        /// Rewrites the quoted path arguments of ImportRules and EvalModel calls in the rules text,
        /// then the ReferencedRules/Rules and ReferencedModels/Model elements, stripping the source
        /// root from each, and returns the whole document. If anything fails, such as a missing
        /// //RulesObject/Rules node, the input is returned unchanged.
        /// </summary>
        public string UpdateRulesXML(string sXML)
        {
            string sResult = null;
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sXML);
                XmlNode node = doc.SelectSingleNode("//RulesObject/Rules");
                string text = node.InnerText;
                // The lookbehind requires the call name, an open parenthesis and a quote, with
                // optional whitespace between them, so the match is only the text up to the next
                // quote. For example, in ImportRules( "/Src/A/r1" ) the match is /Src/A/r1.
                string importRulesPattern = @"(?<=ImportRules\s*\(\s*\"")[^""]*";
                string modelPattern = @"(?<=EvalModel\s*\(\s*\"")[^""]*";
                // IgnoreCase also lets lower- or upper-case call names match. Multiline only
                // affects ^ and $, which these patterns do not use.
                text = Regex.Replace(text, importRulesPattern, new MatchEvaluator(RemoveRootNodeIfFoundMatch), RegexOptions.IgnoreCase | RegexOptions.Multiline);
                text = Regex.Replace(text, modelPattern, new MatchEvaluator(RemoveRootNodeIfFoundMatch), RegexOptions.IgnoreCase | RegexOptions.Multiline);
                node.InnerText = text;

                string[] arrXPaths = new string[] { "//ReferencedRules/Rules", "//ReferencedModels/Model" };
                foreach (string xpath in arrXPaths)
                {
                    XmlNodeList nodesToEdit = doc.SelectNodes(xpath);
                    foreach (XmlNode n in nodesToEdit)
                    {
                        n.InnerText = RemoveRootNodeIfFound(n.InnerText);
                    }
                }
                sResult = doc.OuterXml;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                sResult = sXML;
                ProjectData.ClearProjectError();
            }
            return sResult;
        }
        /// <summary>
        /// Lets Regex.Replace pass each match's text to RemoveRootNodeIfFound and use the returned
        /// path as the replacement.
        /// </summary>
        public string RemoveRootNodeIfFoundMatch(Match match)
        {
            string sPath = match.Value;
            return RemoveRootNodeIfFound(sPath);
        }
        /// <summary>
        /// Drops the first segment of a slash-separated path when it equals the source root folder
        /// name, ignoring case, and returns the rest with a leading slash. With root Src, both
        /// Src/A/B and /Src/A/B become /A/B. Other/A, a single-segment path and any string without
        /// a slash are returned as given.
        /// </summary>
        private string RemoveRootNodeIfFound(string sPath)
        {
            if (sPath.Contains("/"))
            {
                string sVersion = sPath;
                if (sVersion.StartsWith("/"))
                    sVersion = sVersion.Substring(1);

                string[] arrPathNodes = sVersion.Split('/');
                // At least two segments are needed, so a path made of the root name alone is never
                // reduced to an empty string.
                if(arrPathNodes.Length > 1)
                {
                    if (arrPathNodes[0].Equals(SourceRootFolder, StringComparison.InvariantCultureIgnoreCase))
                    {
                        sVersion = String.Join("/", arrPathNodes, 1, (arrPathNodes.Length - 1));
                        sPath = "/" + sVersion;
                    }
                }
            }
            
            return sPath;
        }
    }
}
