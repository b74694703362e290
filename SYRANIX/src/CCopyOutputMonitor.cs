using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
	internal class CCopyOutputMonitor
	{

		// General class that handle copying all types of output monitors as
		// well as their attributes

		// this class should contain all code related to copying the output
		// monitor and should not in any way interact with the UI
		private TalreRix.OutputMonitor m_SourceMonitor;
		private TalreRix.OutputMonitor m_DestMonitor;
		public TalreRix.ObjectManager Source_OM;
		public TalreRix.ObjectManager Dest_OM;

		private CLogger m_Logger;
		private CSourceItems m_SourceItems;

		public CLogger Logger {
			set { this.m_Logger = value;}
		}
		public CSourceItems SourceItems {
			set { m_SourceItems = value;}
		}
		public TalreRix.OutputMonitor SourceMonitor {
			set { m_SourceMonitor = value; }
		}

		// this is the main function called in CUI. For each source output monitor, they will run
		// this function to copy the item to the destination server
		public bool ValidateSelections()
		{
			bool ValidateSelections = false;
			// clear last error
			ProjectData.ClearProjectError();

			try {
				m_Logger.CurrentItemObject = m_SourceMonitor;
				if (m_SourceItems.GetLatestApproved) {
					// Monitors.get_ItemByID returns a general Monitor, so HasApprovedRevision is
					// read by late binding. When no approved revision exists and FailIfNoApproved
					// is off, the latest revision loaded earlier is kept and validation goes on.
					if (Conversions.ToBoolean(NewLateBinding.LateGet(this.Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "HasApprovedRevision", new object[0], null, null, null))) {
						// From here on m_SourceMonitor holds the revision fetched with -100, so
						// every later check and the destination lookup work on that revision.
						m_SourceMonitor = (TalreRix.OutputMonitor)this.Source_OM.Monitors.get_ItemByRevision(m_SourceMonitor.ID, -100);
					}
					else if (m_SourceItems.FailIfNoApproved) {
						// Log this information
						m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return false;
					}
				}

				// validate the system view path of the Monitor
				m_SourceItems.ValidateSystemViewPath(m_SourceMonitor.Path, m_Logger);
				bool bProceed = true;
				// Every component is checked before returning, so all missing monitors are logged
				// in one pass and not only the first.
				foreach (TalreRix.OutputMonitorComponentItem oComponentItem in m_SourceMonitor.Component)
				{
					TalreRix.Monitor oMonitor = this.Source_OM.Monitors.get_ItemByID(oComponentItem.MonitorID);
					if (oMonitor != null) {
						TalreRix.Monitor oDestMonitor = (TalreRix.Monitor)m_SourceItems.FindMonitor(this.Dest_OM, oMonitor, true);
						if (oDestMonitor == null) {
							// A monitor that is absent on the destination is still accepted when
							// it is among the items being copied, since it will exist by the time
							// the components are copied.
							if (!m_SourceItems.Contains(oMonitor)) {
								// Log this information
								m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str170 + " " + modSupport.PathNoRoot(oMonitor.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								bProceed = false;
							}
						}
					}
				}
				if (!bProceed)
					return false;

				// check to verify if this monitor already exist on the destination server
				// if it does not exist it can always be created
				m_DestMonitor = (TalreRix.OutputMonitor)m_SourceItems.FindMonitor(this.Dest_OM, m_SourceMonitor, true);
				if (m_DestMonitor == null) {
					// Log this information
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str171, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				else {
					// Log this information
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str172, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				ValidateSelections = true;

			}
			catch(Exception exc) {
				// Err().Description on the next line reads the error set here, so the call must
				// come before the log entry.
				ProjectData.SetProjectError(exc);
				// log error and exit
				m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str151 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				ValidateSelections = false;
				ProjectData.ClearProjectError();
			}
			return ValidateSelections;
		}

		private string GetRevisionComment(long id, long revisionNumber, TalreRix.ObjectManager OM)
		{
			// we need to get the revision history for this item first
			// revision history is only exposed through the output monitor object
			// therefore we have to get it from there
			return modSupport.GetRevisionComment((TalreRix.RevisionHistory)NewLateBinding.LateGet(OM.Monitors.get_ItemByID(checked((int)id)), null, "RevisionHistory", new object[0], null, null, null), revisionNumber);
		}

		// this function copies the output monitor to the destination server, creating it when it
		// does not exist there, and approves the copy when the approved source revision was used
		public bool PerformCopy()
		{
			bool PerformCopy = false;
			bool bWasApproved = false;
			int lRevNumber = 0;
			try {
				m_Logger.CurrentItemObject = m_SourceMonitor;
				if (m_SourceItems.GetLatestApproved) {
					if (Conversions.ToBoolean(NewLateBinding.LateGet(this.Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "HasApprovedRevision", new object[0], null, null, null))) {
						lRevNumber = Conversions.ToInteger(NewLateBinding.LateGet(this.Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "ApprovedRevision", new object[0], null, null, null));
						m_SourceMonitor = (TalreRix.OutputMonitor)this.Source_OM.Monitors.get_ItemByRevision(m_SourceMonitor.ID, lRevNumber);
						bWasApproved = true;
					}
					else if (m_SourceItems.FailIfNoApproved) {
						m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return false;
					}
				}
				if (!m_SourceItems.CreateFolderIfNecessary(m_SourceMonitor.Path))
					return false;

				m_DestMonitor = (TalreRix.OutputMonitor)m_SourceItems.FindMonitor(this.Dest_OM, m_SourceMonitor, true);
				bool bCreate = m_DestMonitor == null;

				TalreRix.MonitorUpdateInfo oUpdateInfo = new TalreRix.MonitorUpdateInfoClass();
				oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
				try {
					if (!bWasApproved)
						lRevNumber = Conversions.ToInteger(NewLateBinding.LateGet(this.Source_OM.Monitors.get_ItemByID(m_SourceMonitor.ID), null, "Revision", new object[0], null, null, null));
					// the copy is skipped when the destination already holds this source revision
					if (!m_SourceItems.ForceUpdate && lRevNumber != 0) {
						try {
							long lDestRevision = Conversions.ToLong(NewLateBinding.LateGet(this.Dest_OM.Monitors.get_ItemByID(m_DestMonitor.ID), null, "Revision", new object[0], null, null, null));
							if (lDestRevision > 0L && modSupport.RevisionAlreadyExists(lRevNumber, this.Source_OM.RootFolder.Name, GetRevisionComment(m_DestMonitor.ID, lDestRevision, this.Dest_OM))) {
								m_Logger.AddToLog(string.Format(SYRANIX.My.Resources.Resources.SDMSUpdateSkipped, lRevNumber), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
								return true;
							}
						}
						catch (Exception exc) {
							ProjectData.SetProjectError(exc);
							ProjectData.ClearProjectError();
						}
					}
					oUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oUpdateInfo.AuditLogReason, GetRevisionComment(m_SourceMonitor.ID, lRevNumber, this.Source_OM), this.Source_OM, lRevNumber);
				}
				catch (Exception exc) {
					ProjectData.SetProjectError(exc);
					oUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oUpdateInfo.AuditLogReason);
					ProjectData.ClearProjectError();
				}

				if (bCreate) {
					m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str173;
					TalreRix.MonitorCreateInfo oCreateInfo = new TalreRix.MonitorCreateInfoClass();
					oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					oCreateInfo.OutputMonitor = true;
					oCreateInfo.Name = m_SourceMonitor.Name;
					oCreateInfo.Folder = modSupport.PathWithDestRoot(m_SourceMonitor.Path, this.Dest_OM);
					m_DestMonitor = (TalreRix.OutputMonitor)(object)this.Dest_OM.Monitors.AddEx(oCreateInfo);
				}
				m_DestMonitor.AutoSave = false;
				m_DestMonitor.Description = m_SourceMonitor.Description;

				// the component monitors have to exist on the destination already
				if (!CopyComponentMonitors(m_SourceMonitor.Component, m_DestMonitor.Component))
					return false;
				CopyScheduleInfo(m_SourceMonitor.ScheduleInfo, m_DestMonitor.ScheduleInfo);

				modSupport.CopyAccessPermissions(m_SourceMonitor.AccessControlList, m_DestMonitor.AccessControlList, this.Dest_OM, m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);

				m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str176;
				if (!bCreate)
					oUpdateInfo.BumpDocumentVersion = true;
				m_DestMonitor.SaveEx(oUpdateInfo);

				if (!bCreate)
					modSupport.GetSPC(this.Dest_OM).AddLogEntry("change", "", "monitor", Conversions.ToString(m_DestMonitor.ID), "", "", "", "", 0, 0, m_DestMonitor.Name);

				m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.ApprovingOutputMonitor;
				if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & bWasApproved)
					this.Dest_OM.Monitors.Approve(m_DestMonitor.ID, Conversions.ToInteger(NewLateBinding.LateGet(this.Dest_OM.Monitors.get_ItemByID(m_DestMonitor.ID), null, "Revision", new object[0], null, null, null)), SYRANIX.My.Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType, false, 0);

				if (bCreate)
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str174, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				else
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str175, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				PerformCopy = true;
			}
			catch (Exception exc) {
				ProjectData.SetProjectError(exc);
				m_Logger.AddException(exc, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				ProjectData.ClearProjectError();
			}
			return PerformCopy;
		}

		private bool CopyComponentMonitors(TalreRix.OutputMonitorComponent oSourceComponent, TalreRix.OutputMonitorComponent oDestComponent)
		{
			// add the same monitors as found in the source to the
			// destination

			// log this operation
			m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str178;

			//First, remove all existing objects. Otherwise, we end up with all objects listed twice
			oDestComponent.RemoveAll();

			foreach (TalreRix.OutputMonitorComponentItem oComponentItem in oSourceComponent) {
				TalreRix.Monitor oMonitor = this.Source_OM.Monitors.get_ItemByID(oComponentItem.MonitorID);
				// Component items whose monitor no longer exists on the source are skipped quietly
				// rather than treated as an error.
				if (oMonitor != null) {
					TalreRix.Monitor oDestMonitor = (TalreRix.Monitor)m_SourceItems.FindMonitor(this.Dest_OM, oMonitor, true);
					if (oDestMonitor != null) {
						oDestComponent.Add(oDestMonitor);
					}
					else {
						// Log this information
						m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str170 + " " + modSupport.PathNoRoot(oMonitor.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						// Returns as soon as one monitor is missing, which leaves the destination
						// component partly filled after RemoveAll.
						return false;
					}
				}
			}
			return true;
		}
		private void CopyScheduleInfo(TalreRix.OutputMonitorScheduleInfo oSourceScheduleInfo, TalreRix.OutputMonitorScheduleInfo oDestScheduleInfo)
		{
			// let us know that it is working on this operation
			m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str167;
			oDestScheduleInfo.ScheduleString = oSourceScheduleInfo.ScheduleString;
			oDestScheduleInfo.RepeatString = oSourceScheduleInfo.RepeatString;
			// GetObjectValue copies boxed value types, so the destination does not share a boxed
			// date with the source.
			oDestScheduleInfo.StartDate = RuntimeHelpers.GetObjectValue(oSourceScheduleInfo.StartDate);
			oDestScheduleInfo.EndDate = RuntimeHelpers.GetObjectValue(oSourceScheduleInfo.EndDate);
		}
	}
}
