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
