/*
 * Copies one HDFS server definition into a destination object manager, either creating it there or
 * updating a matching server already present. Callers supply the source server, the logger and the
 * source-items helper through the constructor or the write-only properties. ValidateSelections
 * only reports whether a match exists. PerformCopy repeats the same FindHDFSServer lookup against
 * Dest_OM, so it does not depend on an earlier validation. Both methods report through the shared
 * logger and return false instead of throwing when an exception occurs.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
    internal class CCopyHDFSServer
    {
        private TalreRix.HDFSServer m_SourceHDFSServer;
        /// <summary>
        /// Set by PerformCopy to either the matched destination server or the newly added one, and
        /// null before that.
        /// </summary>
        private TalreRix.HDFSServer m_DestHDFSServer;
        private string m_SourcePath;
        public TalreRix.ObjectManager Source_OM;
        public TalreRix.ObjectManager Dest_OM;
        private CLogger m_Logger;
        private CSourceItems m_SourceItems;
        private const string ITEM_TYPE = ("HDFSServer");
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
        public TalreRix.HDFSServer SourceHDFSServer
        {
            set
            {
                m_SourceHDFSServer = value;
            }
        }
        /// <summary>
        /// Logs whether the source server would be new or existing in the destination, without
        /// changing anything. Returns true once the lookup completes, whatever it finds, and false
        /// only when an exception is caught and passed to the logger.
        /// </summary>
        public bool ValidateSelections()
        {
            ProjectData.ClearProjectError();
            bool returnValue = default;
            try
            {
                // Setting the current item and operation first lets the logger attach any message
                // or exception below to this server.
                m_Logger.CurrentItemObject = m_SourceHDFSServer;
                m_Logger.CurrentOperation = "Finding existing HDFS Server";
                TalreRix.HDFSServer existingServer = m_SourceItems.FindHDFSServer(Dest_OM, m_SourceHDFSServer);
                if (existingServer == null)
                    m_Logger.AddToLog("New HDFS Server", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                    m_Logger.AddToLog("Existing HDFS Server", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                returnValue = true;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                m_Logger.AddException(Information.Err());
                ProjectData.ClearProjectError();
            }
            return returnValue;
        }

        /// <summary>
        /// Creates or updates the destination server, copies the shared properties and access
        /// permissions, then saves once. Returns true on success; any exception is logged at error
        /// level and the method returns false.
        /// </summary>
        public bool PerformCopy()
        {
            bool returnValue = default;
            try
            {
                m_Logger.CurrentItemObject = m_SourceHDFSServer;
                TalreRix.HDFSServerUpdateInfo update_info = new TalreRix.HDFSServerUpdateInfoClass();
                update_info.AuditLogReason = modLogging.g_AuditLoggingReason;
                m_DestHDFSServer = m_SourceItems.FindHDFSServer(Dest_OM, m_SourceHDFSServer);
                bool isNew = m_DestHDFSServer == null;
                // AutoSave is turned off on existing and newly added servers alike, and the
                // changes below are written by the explicit SaveEx call at the end.
                if (!isNew)
                    m_DestHDFSServer.AutoSave = false;
                TalreRix.HDFSServerCreateInfo create_info = new TalreRix.HDFSServerCreateInfoClass();
                // A new server takes its name from the source when it is created. An existing
                // match keeps its name and has only its url, user name and Kerberos flag
                // overwritten.
                if (isNew)
                {
                    create_info.AuditLogReason = modLogging.g_AuditLoggingReason;
                    create_info.Name = m_SourceHDFSServer.Name;
                    create_info.UserName = m_SourceHDFSServer.UserName;
                    create_info.UseKerberos = m_SourceHDFSServer.UseKerberos;
                    create_info.url = m_SourceHDFSServer.url;
                    m_DestHDFSServer = Dest_OM.HDFSServers.AddEx(create_info);
                    m_DestHDFSServer.AutoSave = false;
                }
                else
                {
                    m_DestHDFSServer.url = m_SourceHDFSServer.url;
                    m_DestHDFSServer.UserName = m_SourceHDFSServer.UserName;
                    m_DestHDFSServer.UseKerberos = m_SourceHDFSServer.UseKerberos;
                }
                // Description, SSL error action and permissions are copied in both cases. The two
                // source-items flags decide how the permission copy treats the existing
                // destination ACL.
                m_DestHDFSServer.Description = m_SourceHDFSServer.Description;
                m_DestHDFSServer.SSLErrorAction = m_SourceHDFSServer.SSLErrorAction;
                modSupport.CopyAccessPermissions( m_SourceHDFSServer.AccessControlList, m_DestHDFSServer.AccessControlList, Dest_OM, m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);
                m_DestHDFSServer.SaveEx(update_info);

                SPCLib.CssSPC spc = modSupport.GetSPC(Dest_OM);
                // Only an update of an existing server writes a "change" entry to the SPC log,
                // keyed by the destination ID as a string and carrying its name.
                if (!isNew)
                    spc.AddLogEntry("change", "", "hdfs", Conversions.ToString(m_DestHDFSServer.ID), "", "", "", "", 0, 0, m_DestHDFSServer.Name);
                if (isNew)
                    m_Logger.AddToLog("New HDFS Server Created", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                else
                {
                    m_Logger.AddToLog("Updated Existing HDFS", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                }

                returnValue = true;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Exception ex = e;
                m_Logger.AddException(ex, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                ProjectData.ClearProjectError();
            }
            return returnValue;
        }

        /// <summary>
        /// Leaves every reference null, so the logger, source items, source server and Dest_OM must
        /// be assigned before either method is called.
        /// </summary>
        public CCopyHDFSServer()
        {
        }

        /// <summary>
        /// Stores all dependencies at once, so both methods can be called right after construction.
        /// </summary>
        public CCopyHDFSServer(TalreRix.ObjectManager SourceOM, TalreRix.ObjectManager DestOM, TalreRix.HDFSServer oSourceHDFSServer, CLogger oLogger, CSourceItems oSourceItems)
        {
            Source_OM = SourceOM;
            Dest_OM = DestOM;
            m_SourceHDFSServer = oSourceHDFSServer;
            m_SourceItems = oSourceItems;
            m_Logger = oLogger;
        }
    }
}
