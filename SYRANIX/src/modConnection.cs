/*
 * Checks, finds and copies external database connections in a destination object manager, matching
 * them by name regardless of case. ValidateConnection and CopyConnection both rely on
 * FindConnection. CopyConnection creates a missing connection, overwrites its settings and access
 * control list from the source, saves it and writes an SPC log entry. ConnectionExists answers the
 * same name question and can cache its answers in a Hashtable the caller supplies.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SYRANIX
{
	static class modConnection
	{
		/// <summary>
		/// Logs whether the named connection exists in the destination. If it exists but its
		/// connect string differs, ignoring case, a warning shows both strings, because
		/// CopyConnection would replace the destination's string with the source's.
		/// </summary>
		public static void ValidateConnection(TalreRix.ObjectManager OM, TalreRix.ExternalDatabaseConnection oSourceConnection, CLogger oLogger)
		{
			oLogger.CurrentItemObject = oSourceConnection;
			oLogger.CurrentOperation = SYRANIX.My.Resources.Resources.str265;
			TalreRix.ExternalDatabaseConnection tmp_conn = FindConnection(OM, oSourceConnection.Name);
			if (tmp_conn == null)
			{
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str134, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
			}
			else
			{
				//check the connection string for an overwrite situation
				if (StringType.StrCmp(oSourceConnection.ConnectString, tmp_conn.ConnectString, true) != 0)
				{
					string sMsg = SYRANIX.My.Resources.Resources.ConnectionOverwriteWarning;
					string sDetails = SYRANIX.My.Resources.Resources.ConnectionSource + oSourceConnection.ConnectString + "\r\n\r\n" + SYRANIX.My.Resources.Resources.ConnectionDestination + tmp_conn.ConnectString;
					
					oLogger.AddToLogExtended(sMsg, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING, sDetails);
				}
				else
				{
					oLogger.AddToLog(SYRANIX.My.Resources.Resources.str135, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
			}
		}
		
		
		public static TalreRix.ExternalDatabaseConnection FindConnection(TalreRix.ObjectManager OM, string connectionName)
		{
			// The collection is indexed from 1 up to Count. The first case-insensitive name match
			// wins, and null means no match.
			for (int i = 1; i <= OM.ExternalDatabaseConnections.Count; i++)
			{
				TalreRix.ExternalDatabaseConnection tmp_ext_conn = OM.ExternalDatabaseConnections[i];
				if (tmp_ext_conn.Name.Equals(connectionName, System.StringComparison.InvariantCultureIgnoreCase))
				{
					//found
					return tmp_ext_conn;
				}
			}
			return null;
		}

		public static bool ConnectionExists(TalreRix.ObjectManager OM, string connectionName, System.Collections.Hashtable htConnections = null)
		{
			// With a cache, every connection is scanned once for each new name, and the answer,
			// true or false, is stored. Later calls for that name read it from the Hashtable. Keys
			// are compared exactly as given, so names that differ only in case are cached
			// separately.
			if (htConnections != null)
			{
				//use the cached result if this connection was already checked
				//a result of False is cached too for faster performance
				if (!htConnections.ContainsKey(connectionName))
				{
					bool bRtn = false;
					foreach (TalreRix.ExternalDatabaseConnection tmp_ext_conn in OM.ExternalDatabaseConnections)
					{
						if (StringType.StrCmp(tmp_ext_conn.Name, connectionName, true) == 0)
						{
							bRtn = true;
						}
					}
					htConnections.Add(connectionName, bRtn);
					return bRtn;
				}
				else
				{
					return Conversions.ToBoolean(htConnections[connectionName]);
				}
			}
			else
			{
				// Without a cache, the scan stops at the first match.
				foreach (TalreRix.ExternalDatabaseConnection tmp_ext_conn in OM.ExternalDatabaseConnections)
				{
					if (StringType.StrCmp(tmp_ext_conn.Name, connectionName, true) == 0)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		

		public static bool CopyConnection(TalreRix.ObjectManager OM, TalreRix.ExternalDatabaseConnection oSourceConnection, CLogger oLogger, CSourceItems oSourceItems)
		{
			Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			bool rtn = false;
			try
			{
				//update activity
				oLogger.CurrentItemObject = oSourceConnection;
				oLogger.CurrentOperation = SYRANIX.My.Resources.Resources.str196;
				
				TalreRix.ExternalDatabaseConnection dst_conn = FindConnection(OM, oSourceConnection.Name);
				
				// bSkipProps stays true when the connection already exists and is cleared when one
				// is created. It only chooses between the change and create log entries.
				bool bSkipProps = true;
				TalreRix.ExternalDatabaseConnectionCreateInfo oCreateInfo = new TalreRix.ExternalDatabaseConnectionCreateInfoClass();
				if (dst_conn == null)
				{
					//create new connection
					bSkipProps = false;
					
					oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					oCreateInfo.Name = oSourceConnection.Name;
					oCreateInfo.ConnectionString = oSourceConnection.ConnectString;
					dst_conn = OM.ExternalDatabaseConnections.AddEx(oCreateInfo);
					
				}
				// These settings are assigned to new and existing connections alike, so an
				// existing destination connection takes the source's connect string, description
				// and quoting options.
				dst_conn.AutoSave = false;
				dst_conn.ConnectString = oSourceConnection.ConnectString;
				dst_conn.Description = oSourceConnection.Description;
				dst_conn.ForceRetrieveRowsetInfo = oSourceConnection.ForceRetrieveRowsetInfo;
				dst_conn.QuoteCatalog = oSourceConnection.QuoteCatalog;
				dst_conn.QuoteColumn = oSourceConnection.QuoteColumn;
				dst_conn.QuoteSchema = oSourceConnection.QuoteSchema;
				dst_conn.QuoteTable = oSourceConnection.QuoteTable;
				
				//copy access control list
				modSupport.CopyAccessPermissions(oSourceConnection.AccessControlList, dst_conn.AccessControlList, OM, oSourceItems.AlwaysUpdateACL, oSourceItems.RemoveMissingAccountsFromDestination);
				
				
				//save
				TalreRix.ExternalDatabaseConnectionUpdateInfo oUpdateInfo = new TalreRix.ExternalDatabaseConnectionUpdateInfoClass();
				oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
				// The save uses the global audit reason, and success is logged only after it
				// returns.
				dst_conn.SaveEx(oUpdateInfo);
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str136, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				
				
				
				//logging
				SPCLib.CssSPC spc = modSupport.GetSPC(OM);
				if (bSkipProps)
				{
					spc.AddLogEntry("change", "", "extdb", dst_conn.Name, "", "", "", "", 0, 0, "");
				}
				else
				{
					spc.AddLogEntry("create", "", "extdb", dst_conn.Name, "", "", "", "", 0, 0, "");
				}
				rtn = true;
			}
			catch (Exception xe)
			{
				// Exceptions are reported through the VB Err object and leave the result false.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(xe);
				oLogger.AddException(Information.Err());
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			return rtn;
		}
	}
}
