/*
 * Copies one binary document from a source object manager to a destination one, either creating it
 * there or updating the existing copy. ValidateSelections and PerformCopy both read fields that
 * are set through the write-only properties and the two public ObjectManager fields, so all of
 * these must be assigned before either method runs. Both methods can replace the shared source
 * document with its approved revision. PerformCopy finds the destination document through the
 * source items and skips the copy when the destination already records this source revision.
 * Otherwise it writes data, type, description and permissions, saves with an audit reason built
 * from the source revision comment, and can approve the result.
 */
using System;
using TalreRix;
using Resources = SYRANIX.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
    class CCopyBinaryDoc
    {
        /// <summary>
        /// The document being copied. In Latest Approved mode, ValidateSelections and PerformCopy
        /// overwrite it with the approved revision, so a later call sees the replaced object rather
        /// than the one originally assigned.
        /// </summary>
        private BinaryDocument m_SourceDocument;
        /// <summary>
        /// Destination counterpart of the source document. It stays null until PerformCopy either
        /// finds it through FindDocument or receives it from AddEx.
        /// </summary>
        private BinaryDocument m_DestDocument;
        private string m_SourcePath;

        /// <summary>
        /// Object managers for the source and destination repositories. Nothing here creates them,
        /// so both must be set before ValidateSelections or PerformCopy is called.
        /// </summary>
        public ObjectManager Source_OM;
        public ObjectManager Dest_OM;
        private CLogger m_Logger;
        private CSourceItems m_SourceItems;

        private const string ITEM_TYPE = "BinaryDocument";

        public CCopyBinaryDoc()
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

        public BinaryDocument SourceDocument
        {
            set
            {
                m_SourceDocument = value;
            }
        }

        /// <summary>
        /// Checks that the selected document can be copied and logs whether it will be new or an
        /// update, without writing to the destination. Returns false when a required approved
        /// revision is missing or when any step throws.
        /// </summary>
        public bool ValidateSelections()
        {
            bool ValidateSelections = default;
            ProjectData.ClearProjectError();

            try
            {
                m_Logger.CurrentItemObject = m_SourceDocument;
                // In Latest Approved mode, a document without an approved revision is still
                // accepted unless FailIfNoApproved is set, in which case validation logs an error
                // and returns false.
                if (m_SourceItems.GetLatestApproved)
                {
                    if (Source_OM.BinaryDocuments.get_ItemByID(m_SourceDocument.ID).HasApprovedRevision)
                        m_SourceDocument = Source_OM.BinaryDocuments.get_ItemByRevision(m_SourceDocument.ID, -100);
                    else if (m_SourceItems.FailIfNoApproved)
                    {
                        m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                        return false;
                    }
                }
                m_SourceItems.ValidateSystemViewPath(m_SourceDocument.Path, m_Logger);
                m_Logger.CurrentOperation = "Finding existing document";
                // The lookup result is only used to choose the log message; PerformCopy searches
                // again and does not reuse it.
                var doc = m_SourceItems.FindDocument(Dest_OM, m_SourceDocument);
                if (doc is null)
                    m_Logger.AddToLog("New Document.", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog("Existing Document.", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                ValidateSelections = true;
            }
            catch (Exception exc)
            {
                // SetProjectError must run before Information.Err() so that the logged VB error
                // object describes this exception; ClearProjectError then resets that error state
                // and the method returns false.
                ProjectData.SetProjectError(exc);
                m_Logger.AddException(Information.Err());
                ProjectData.ClearProjectError();
            }
            return ValidateSelections;
        }

        /// <summary>
        /// Returns the comment recorded for one revision in the document's history. The id is
        /// narrowed with checked, so an id above int.MaxValue throws OverflowException instead of
        /// wrapping to a wrong document.
        /// </summary>
        private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
        {
            return modSupport.GetRevisionComment(OM.BinaryDocuments.get_ItemByID(checked((int)id)).RevisionHistory, revisionNumber);
        }

        /// <summary>
        /// Copies the document and returns true on success, or when the copy is skipped because the
        /// destination already records this revision. Returns false when a required approved
        /// revision is absent, the folder cannot be created, or any step outside the inner handlers
        /// throws.
        /// </summary>
        public bool PerformCopy()
        {
            bool PerformCopy = default;
            try
            {
                m_Logger.CurrentItemObject = m_SourceDocument;

                // True only when an approved source revision was found. It later decides whether
                // sourceRevision is read as the latest revision instead, and whether the copy gets
                // approved.
                bool bWantApprovedRevision = false;
                BinaryDocumentUpdateInfo oUpdateInfo = new BinaryDocumentUpdateInfoClass();
                BinaryDocumentCreateInfo oCreateInfo = default;
                int sourceRevision = default;

                oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                if (m_SourceItems.GetLatestApproved)
                {
                    if (Source_OM.BinaryDocuments.get_ItemByID(m_SourceDocument.ID).HasApprovedRevision)
                    {
                        // sourceRevision holds the approved revision number, and the source
                        // document is swapped for that exact revision so that data, type and
                        // description come from it.
                        sourceRevision = Source_OM.BinaryDocuments.get_ItemByID(m_SourceDocument.ID).ApprovedRevision;
                        m_SourceDocument = Source_OM.BinaryDocuments.get_ItemByRevision(m_SourceDocument.ID, sourceRevision);
                        bWantApprovedRevision = true;
                    }
                    else if (m_SourceItems.FailIfNoApproved) { m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR); return false; }
                }
                // The destination folder must exist before AddEx can place a new document in it.
                if (!m_SourceItems.CreateFolderIfNecessary(m_SourceDocument.Path))
                    return false;
                bool newDocument = false;
                m_DestDocument = m_SourceItems.FindDocument(Dest_OM, m_SourceDocument);
                // A null result marks a new document. An existing one has AutoSave turned off
                // before any property is assigned to it.
                if (m_DestDocument is null)
                    newDocument = true;
                else
                    m_DestDocument.AutoSave = false;
                try
                {
                    if (!bWantApprovedRevision)
                        sourceRevision = Source_OM.BinaryDocuments.get_ItemByID(m_SourceDocument.ID).Revision;
                    // The skip test runs only without ForceUpdate and for a nonzero source
                    // revision. For a new document m_DestDocument is null, so reading its ID
                    // throws NullReferenceException; the inner catch swallows it and the copy
                    // continues.
                    if (m_SourceItems.ForceUpdate == false & sourceRevision != 0)
                    {
                        try
                        {
                            long destRevision = Dest_OM.BinaryDocuments.get_ItemByID(m_DestDocument.ID).Revision;
                            if (destRevision > 0L)
                            {
                                // The check receives the source revision, the source root folder
                                // name and the comment on the destination's latest revision. When
                                // modSupport.RevisionAlreadyExists returns true, nothing is
                                // written and the method reports success.
                                if (modSupport.RevisionAlreadyExists(sourceRevision, Source_OM.RootFolder.Name, GetRevisionComment(m_DestDocument.ID, destRevision, Dest_OM)))
                                {
                                    m_Logger.AddToLog(string.Format(Resources.Resources.SDMSUpdateSkipped, sourceRevision), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                                    PerformCopy = true;
                                    return PerformCopy;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            ProjectData.SetProjectError(exc);
                            ProjectData.ClearProjectError();
                        }
                    }
                    // The audit reason embeds the source revision's comment. If reading it or
                    // building the reason throws, the outer catch falls back to
                    // MakeDefaultChangeReason applied to the global audit reason.
                    oUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oUpdateInfo.AuditLogReason, GetRevisionComment(m_SourceDocument.ID, sourceRevision, Source_OM), Source_OM, sourceRevision);
                }
                catch (Exception exc2)
                {
                    ProjectData.SetProjectError(exc2);
                    oUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oUpdateInfo.AuditLogReason);
                    ProjectData.ClearProjectError();
                }

                oCreateInfo = new BinaryDocumentCreateInfoClass();
                if (newDocument)
                {
                    oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
                    oCreateInfo.Name = m_SourceDocument.Name;
                    oCreateInfo.Type = m_SourceDocument.Type;
                    oCreateInfo.Data = m_SourceDocument.Data;
                    oCreateInfo.Folder = modSupport.PathWithDestRoot(m_SourceDocument, Dest_OM);
                    m_DestDocument = Dest_OM.BinaryDocuments.AddEx(oCreateInfo);

                }
                else
                {
                    m_DestDocument.Data = m_SourceDocument.Data;
                    m_DestDocument.Type = m_SourceDocument.Type;
                }

                // Set again here because a document just returned by AddEx has not had AutoSave
                // switched off yet.
                m_DestDocument.AutoSave = false;
                m_DestDocument.Description = m_SourceDocument.Description;

                // Permissions are copied onto the destination ACL before SaveEx, so they are in
                // place when the single save runs.
                modSupport.CopyAccessPermissions(m_SourceDocument.AccessControlList, m_DestDocument.AccessControlList, Dest_OM, m_SourceItems.AlwaysUpdateACL,
                                    m_SourceItems.RemoveMissingAccountsFromDestination);
                // BumpDocumentVersion is requested only when updating an existing document.
                if (!newDocument)
                    oUpdateInfo.BumpDocumentVersion = true;
                m_DestDocument.SaveEx(oUpdateInfo);
                var psSPC = modSupport.GetSPC(Dest_OM);
                // A "change" entry carrying the document ID as text is written to the destination
                // log only for updates; this path writes none for new documents.
                if (!newDocument)
                    psSPC.AddLogEntry("change", "", "document", Conversions.ToString(m_DestDocument.ID), "", "", "", "", 0, 0, m_DestDocument.Name);

                // Approve this revision of the document?
                m_Logger.CurrentOperation = "Approving document";
                // Approval needs all three conditions: Latest Approved mode, AutoApprove, and an
                // approved source revision that was actually found. It approves the destination's
                // current revision as read back after SaveEx.
                if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & bWantApprovedRevision)
                    Dest_OM.BinaryDocuments.Approve(m_DestDocument.ID, Dest_OM.BinaryDocuments.get_ItemByID(m_DestDocument.ID).Revision, Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType);

                if (newDocument)
                    m_Logger.AddToLog("New Document Created", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog("Updated Existing Document", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                PerformCopy = true;

            }
            catch (Exception exc)
            {
                // Any failure is logged with the exception and the method returns false, because
                // PerformCopy is only set to true at the end.
                ProjectData.SetProjectError(exc);
                Exception e = exc;
                m_Logger.AddException(e, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                ProjectData.ClearProjectError();
                return PerformCopy;
            }
            return PerformCopy;
        }
    }
}
