/*
 * Copies one taskset from a source ObjectManager into a destination one. ValidateSelections checks
 * ahead that every task's monitor can be resolved in the destination or is contained in
 * SourceItems, and logs whether the taskset will be created or updated. PerformCopy then picks the
 * source revision and may skip a revision already copied. Otherwise it creates or updates the
 * destination taskset, rebuilds its tasks and copies schedule, options, alarm rules and access
 * permissions before one save and an optional approval. Logger, SourceItems, SourceTaskset,
 * Source_OM and Dest_OM must all be set first, and both methods may replace m_SourceTaskset and
 * set m_DestTaskset, so state carries over between calls.
 */
using System;
using System.Collections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TalreRix;

namespace SYRANIX
{
  
  internal partial class CCopyTaskset
  {
    
    /// <summary>
    /// Taskset being copied; when GetLatestApproved is set, ValidateSelections and PerformCopy
    /// overwrite it with a revision fetched from Source_OM.
    /// </summary>
    private Taskset m_SourceTaskset;
    
    /// <summary>
    /// Destination match found through SourceItems.FindTaskset; it stays null until a match is
    /// found, and PerformCopy creates one when none exists.
    /// </summary>
    private Taskset m_DestTaskset;
    
    public ObjectManager Source_OM;
    
    public ObjectManager Dest_OM;
    
    private CLogger m_Logger;
    
    /// <summary>
    /// Supplies both the copy options (GetLatestApproved, FailIfNoApproved, ForceUpdate,
    /// AutoApprove and others) and the lookup helpers used to find monitors, tasksets and folders
    /// in the destination.
    /// </summary>
    private CSourceItems m_SourceItems;
    
    public CCopyTaskset()
    {}

    /// <summary>
    /// These setters are write-only; the values are read only inside ValidateSelections and
    /// PerformCopy.
    /// </summary>
    public CLogger Logger
    {
      set => m_Logger = value;
    }

    public CSourceItems SourceItems
    {
      set => m_SourceItems = value;
    }

    public Taskset SourceTaskset
    {
      set => m_SourceTaskset = value;
    }

    /// <summary>
    /// Returns true when every task's monitor can be resolved, whether or not the destination
    /// taskset exists yet; a missing destination only produces an info entry.
    /// </summary>
    public bool ValidateSelections()
    {
      bool functionReturnValue = false;
      try
      {
        m_Logger.CurrentItemObject = m_SourceTaskset;
        // If latest-approved is requested but no approved revision exists and FailIfNoApproved is
        // off, validation carries on with the revision already held.
        if (m_SourceItems.GetLatestApproved)
        {
          if (Source_OM.Tasksets.get_ItemByID(m_SourceTaskset.ID).HasApprovedRevision)
            m_SourceTaskset = Source_OM.Tasksets.get_ItemByRevision(m_SourceTaskset.ID, -100);
          else if (m_SourceItems.FailIfNoApproved)
          {
            m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
            return false;
          }
        }

        m_SourceItems.ValidateSystemViewPath(m_SourceTaskset.Path, m_Logger);
        // check if all monitors used by this taskset exist in destinatin instance - if not log an error and return
        dynamic Task;
        // All tasks are checked before returning, so each missing monitor gets its own error entry
        // instead of stopping at the first one.
        bool MonitorsExist = true;
        IEnumerator _ForEachEnumerator0 = m_SourceTaskset.Tasks.GetEnumerator();
        while (_ForEachEnumerator0.MoveNext())
        {
          Task = _ForEachEnumerator0.Current;
          {
            Monitor SourceMonitor = Task.Monitor;
            Monitor DestMonitor = (Monitor) m_SourceItems.FindMonitor(Dest_OM, SourceMonitor, true);
            // A monitor absent from the destination is still accepted when SourceItems contains
            // it.
            if (DestMonitor is null && !m_SourceItems.Contains(SourceMonitor))
            {
              m_Logger.AddToLog(My.Resources.Resources.str214 + " " + modSupport.PathNoRoot(Convert.ToString(Task.Monitor.FullPath)), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
              MonitorsExist = false;
            }
          }
        }

        if (_ForEachEnumerator0 is IDisposable)
          (_ForEachEnumerator0 as IDisposable)?.Dispose();
        if (!MonitorsExist)
          return false;

        // check that destination taskset exists
        m_DestTaskset = m_SourceItems.FindTaskset(Dest_OM, m_SourceTaskset);
        // Neither outcome is a failure, because PerformCopy creates the taskset when FindTaskset
        // returns null.
        if (m_DestTaskset is null)
          m_Logger.AddToLog(My.Resources.Resources.str212, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
        else
          m_Logger.AddToLog(My.Resources.Resources.str213, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
        return true;
      }
      catch (Exception exc)
      {
        // SetProjectError makes Information.Err().Description on the next line describe exc.
        ProjectData.SetProjectError(exc);
        m_Logger.AddToLog(My.Resources.Resources.str151 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
        ProjectData.ClearProjectError();
      }

      return functionReturnValue;
    }

    /// <summary>
    /// Looks the taskset up by id in the given ObjectManager, narrowing the id to int, and takes
    /// the comment for revisionNumber from its revision history.
    /// </summary>
    private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
    {
      return
        modSupport.GetRevisionComment(OM.Tasksets.get_ItemByID((int)id).RevisionHistory, revisionNumber);
    }

    public bool PerformCopy()
    {
      bool functionReturnValue = false;
      bool approvedRevision = false;
      int sourceRevision = 0;
      try
      {
        m_Logger.CurrentItemObject = m_SourceTaskset;
        // With an approved revision, that revision number is used and approvedRevision is set,
        // which later allows auto-approval. Without one and with FailIfNoApproved off, the copy
        // continues from the latest revision and approvedRevision stays false.
        if (m_SourceItems.GetLatestApproved)
        {
          if (Source_OM.Tasksets.get_ItemByID(m_SourceTaskset.ID).HasApprovedRevision)
          {
            sourceRevision = Source_OM.Tasksets.get_ItemByID(m_SourceTaskset.ID).ApprovedRevision;
            m_SourceTaskset = Source_OM.Tasksets.get_ItemByRevision(m_SourceTaskset.ID, sourceRevision);
            approvedRevision = true;
          }
          else
          {
            if (m_SourceItems.FailIfNoApproved)
            {
              m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
              return false;
            }
          }
        }

        // UPD carries the audit reason that SaveEx records at the end; the reason is refined below
        // from the source revision comment.
        var UPD = (TasksetUpdateInfo) new TasksetUpdateInfoClass();
        {
          UPD.AuditLogReason = modLogging.g_AuditLoggingReason;

          // if we cannot create the SystemView path to save this taskset, log an error and return
          if (!m_SourceItems.CreateFolderIfNecessary(m_SourceTaskset.Path))
            return false;

          // if the destination object exists, check to see if the source revision exists on the destination revision history
          // (deals with the problem that this job may copy the same revision multiple times - without being able to track this the
          // first copy would create the destination with revision 1, the second would modify the object creating revision 2 - etc.)
          m_DestTaskset = m_SourceItems.FindTaskset(Dest_OM, m_SourceTaskset);
          TasksetCreateInfo InfoParam;
          {
            try
            {
              if (!approvedRevision)
                sourceRevision = Source_OM.Tasksets.get_ItemByID(m_SourceTaskset.ID).Revision;
              // The duplicate-revision check runs only when ForceUpdate is off and a non-zero
              // source revision is known; otherwise the copy always proceeds.
              if (!m_SourceItems.ForceUpdate && sourceRevision != 0)
              {
                // If the destination item does not exist an error will be raised
                try
                {
                  // When m_DestTaskset is null this line throws; the catch below swallows it so
                  // that creation continues.
                  long destRevision = Dest_OM.Tasksets.get_ItemByID(m_DestTaskset.ID).Revision;
                  // If RevisionAlreadyExists reports that the destination's latest revision
                  // comment already matches sourceRevision and the source root folder name,
                  // nothing is written and true is returned.
                  if (destRevision > 0L && modSupport.RevisionAlreadyExists(sourceRevision, Source_OM.RootFolder.Name, GetRevisionComment(m_DestTaskset.ID, destRevision, Dest_OM)))
                  {
                    m_Logger.AddToLog(string.Format(My.Resources.Resources.SDMSUpdateSkipped, sourceRevision), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                    return true;
                  }
                }
                catch (Exception exc)
                {
                  ProjectData.SetProjectError(exc);
                  ProjectData.ClearProjectError();
                }
              }

              // The new audit reason combines the current reason with the source revision's
              // comment, the source ObjectManager and the revision number.
              UPD.AuditLogReason = modSupport.MakeChangeReason(UPD.AuditLogReason, GetRevisionComment(m_SourceTaskset.ID, sourceRevision, Source_OM), Source_OM, sourceRevision);

            }
            catch (Exception exc)
            {
              // Any failure while reading revisions or comments falls back to the default change
              // reason; the copy itself continues.
              ProjectData.SetProjectError(exc);
              UPD.AuditLogReason = modSupport.MakeDefaultChangeReason(UPD.AuditLogReason);
              ProjectData.ClearProjectError();
            }

            InfoParam = (TasksetCreateInfo) new TasksetCreateInfoClass();
            if (m_DestTaskset is null)
            {
              // Create a new taskset object
              m_Logger.CurrentOperation = My.Resources.Resources.str221;
              {
                InfoParam.AuditLogReason = modLogging.g_AuditLoggingReason;
                InfoParam.Name = m_SourceTaskset.Name;
                InfoParam.Folder = modSupport.PathWithDestRoot(m_SourceTaskset, Dest_OM);
                // A new taskset is created under the destination root at the folder derived from
                // the source taskset's path.
                m_DestTaskset = Dest_OM.Tasksets.AddEx((TasksetCreateInfo) InfoParam);
              }
              m_Logger.AddToLog(My.Resources.Resources.str222, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
            }
            else
            {
              // Update the existing taskset
              m_Logger.AddToLog(My.Resources.Resources.str223, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
            }

            // configure the object for saving
            m_DestTaskset.AutoSave = false;
            m_DestTaskset.Description = m_SourceTaskset.Description;
            m_DestTaskset.InUse = m_SourceTaskset.InUse;

            // copy tasks
            if (!CopyTasks(m_SourceTaskset, m_DestTaskset))
              return false;

            CopyScheduleInfo();
            CopyOptions();
            // CopyAlarmRules must run after CopyTasks because it pairs destination tasks with
            // source tasks by position.
            CopyAlarmRules();
            // copy ACL
            modSupport.CopyAccessPermissions(m_SourceTaskset.AccessControlList, m_DestTaskset.AccessControlList, Dest_OM, m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);
            // Setting CurrentOperation lets AddException name the save step if SaveEx throws.
            m_Logger.CurrentOperation = My.Resources.Resources.str224;
            // AutoSave was turned off, so this single SaveEx writes the description, tasks,
            // schedule, options, alarm rules and ACL together with the audit reason in UPD.
            m_DestTaskset.SaveEx((TasksetUpdateInfo) UPD);
            m_Logger.CurrentOperation = "Approving document";
            // Approval happens only when an approved source revision was copied and AutoApprove is
            // on; the destination's new revision number is re-read after the save.
            if (m_SourceItems.GetLatestApproved && m_SourceItems.AutoApprove && approvedRevision)
              Dest_OM.Tasksets.Approve(m_DestTaskset.ID, Dest_OM.Tasksets.get_ItemByID(m_DestTaskset.ID).Revision, My.Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType, false, 0);

            var destinationSPC = modSupport.GetSPC(Dest_OM);

            // work out what to return (regardless of whether document was new or existing - the function
            // returning TRUE indicates everything was ok)
            functionReturnValue = true;
          }
        }
      }
      catch (Exception exc)
      {
        // AddException reads Information.Err(), so SetProjectError must come before it.
        ProjectData.SetProjectError(exc);
        m_Logger.AddException(Information.Err());
        ProjectData.ClearProjectError();
      }

      return functionReturnValue;
    }

    // rebuild the destination tasks from the source tasks, each on the destination copy of its monitor
    private bool CopyTasks(Taskset oSource, Taskset oDest)
    {
      // Existing destination tasks are removed first, so the rebuilt list follows source order. On
      // the first unresolved monitor this returns false, and PerformCopy then returns before
      // SaveEx is reached.
      m_Logger.CurrentOperation = My.Resources.Resources.str225;
      oDest.Tasks.RemoveAll();
      foreach (Task oSourceTask in oSource.Tasks)
      {
        Monitor DestMonitor = (Monitor) m_SourceItems.FindMonitor(Dest_OM, oSourceTask.Monitor, true);
        if (DestMonitor is null)
        {
          m_Logger.AddToLog(My.Resources.Resources.str214 + " " + modSupport.PathNoRoot(oSourceTask.Monitor.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
          return false;
        }
        // Each task is added on the destination copy of its monitor, and only its name and enabled
        // flag are carried over.
        Task oDestTask = oDest.Tasks.Add(DestMonitor);
        oDestTask.Name = oSourceTask.Name;
        oDestTask.Enabled = oSourceTask.Enabled;
      }
      return true;
    }

    // copy the alarm rules of each task; a rule is kept only when the column it watches exists in
    // the data configuration of the destination monitor
    private void CopyAlarmRules()
    {
      // Destination tasks are walked in step with source tasks; the loop stops early if the
      // destination has fewer tasks. Each destination task's rules are replaced as a whole.
      m_Logger.CurrentOperation = My.Resources.Resources.str226;
      IEnumerator oDestTasks = m_DestTaskset.Tasks.GetEnumerator();
      foreach (Task oSourceTask in m_SourceTaskset.Tasks)
      {
        if (!oDestTasks.MoveNext())
          break;
        Task oDestTask = (Task) oDestTasks.Current;
        oDestTask.AlarmRules.RemoveAll();
        foreach (TaskAlarmRule oRule in oSourceTask.AlarmRules)
        {
          object oColumn = null;
          object oProf = oDestTask.Monitor.Profile;
          // Only SVB and external profiles are searched. For any other profile type oColumn stays
          // null, so the rule is dropped with a warning.
          if (oProf is SVBProfile)
            oColumn = FindColumn((SVBProfile) oProf, oRule.ColumnName);
          else if (oProf is ExternalProfile)
            oColumn = FindColumn((ExternalProfile) oProf, oRule.QueryName, oRule.ColumnName);
          if (oColumn is null)
            m_Logger.AddToLog(My.Resources.Resources.str226 + " " + oRule.ColumnName, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
          else
            oDestTask.AlarmRules.Add(oRule.QueryName, oRule.ColumnName, oRule.Condition);
        }
      }
    }

    /// <summary>
    /// Copies the start date, end date, repeat string and schedule string unchanged.
    /// </summary>
    private void CopyScheduleInfo()
    {
      m_DestTaskset.ScheduleInfo.StartDate = m_SourceTaskset.ScheduleInfo.StartDate;
      m_DestTaskset.ScheduleInfo.EndDate = m_SourceTaskset.ScheduleInfo.EndDate;
      m_DestTaskset.ScheduleInfo.RepeatString = m_SourceTaskset.ScheduleInfo.RepeatString;
      m_DestTaskset.ScheduleInfo.ScheduleString = m_SourceTaskset.ScheduleInfo.ScheduleString;
    }

    /// <summary>
    /// Copies the admin email, alarm search limit (days, months, years, enabled), action and
    /// error-handling settings, and the default task timeout.
    /// </summary>
    private void CopyOptions()
    {
      m_DestTaskset.Options.AdminEmailAddress = m_SourceTaskset.Options.AdminEmailAddress;
      m_DestTaskset.Options.AlarmSearchLimit.Days = m_SourceTaskset.Options.AlarmSearchLimit.Days;
      m_DestTaskset.Options.AlarmSearchLimit.Enabled = m_SourceTaskset.Options.AlarmSearchLimit.Enabled;
      m_DestTaskset.Options.AlarmSearchLimit.Months = m_SourceTaskset.Options.AlarmSearchLimit.Months;
      m_DestTaskset.Options.AlarmSearchLimit.Years = m_SourceTaskset.Options.AlarmSearchLimit.Years;
      m_DestTaskset.Options.AlwaysExecuteActions = m_SourceTaskset.Options.AlwaysExecuteActions;
      m_DestTaskset.Options.DefaultTaskTimeOut_Hour = m_SourceTaskset.Options.DefaultTaskTimeOut_Hour;
      m_DestTaskset.Options.DefaultTaskTimeOut_Minute = m_SourceTaskset.Options.DefaultTaskTimeOut_Minute;
      m_DestTaskset.Options.TaskErrorExecutionAction = m_SourceTaskset.Options.TaskErrorExecutionAction;
    }

    /// <summary>
    /// CopyAlarmRules treats a null result as a missing column.
    /// </summary>
    private SVBProfileColumn FindColumn(SVBProfile oProf, string sColName)
    {
      return oProf.Columns.get_ItemByName(sColName);
    }

    /// <summary>
    /// Compares query and column names case-insensitively and returns the first matching column. If
    /// a matching query lacks the column, later queries with the same name are still searched, and
    /// null is returned when nothing matches.
    /// </summary>
    private ExternalColumn FindColumn(ExternalProfile oProf, string sQueryName, string sColName)
    {
      IEnumerator _ForEachEnumerator0 = null;
      try
      {
        _ForEachEnumerator0 = oProf.ExternalQueries.GetEnumerator();
        while (_ForEachEnumerator0.MoveNext())
        {
          ExternalQuery oQuery = (ExternalQuery) _ForEachEnumerator0.Current;
          {
            if (Operators.CompareString(sQueryName, oQuery.Name, true) == 0)
            {
              IEnumerator _ForEachEnumerator1 = null;
              try
              {
                _ForEachEnumerator1 = oQuery.Columns.GetEnumerator();
                while (_ForEachEnumerator1.MoveNext())
                {
                  ExternalColumn oCol = (ExternalColumn) _ForEachEnumerator1.Current;
                  {
                    if (Operators.CompareString(oCol.Name, sColName, true) == 0)
                      return oCol;
                  }
                }
              }
              finally
              {
                // Enumerators are disposed in finally blocks, so they are released even when a
                // column is returned from inside the loops.
                if (_ForEachEnumerator1 is IDisposable)
                  (_ForEachEnumerator1 as IDisposable)?.Dispose();
              }
            }
          }
        }
      }
      finally
      {
        if (_ForEachEnumerator0 is IDisposable)
          (_ForEachEnumerator0 as IDisposable)?.Dispose();
      }

      return null;
    }
  }
}
