/*
 * Copies an external-database profile from the Source_OM object manager to Dest_OM. The caller
 * first sets the write-only properties and the two public object managers. ValidateSelections then
 * checks that the copy can go ahead, and PerformCopy does the copy. PerformCopy picks the source
 * revision, skips work the destination already has, creates or updates the destination profile and
 * chooses its connection. It then rebuilds the queries and columns, copies access permissions,
 * saves, may approve, and brings unit membership in line. When the profile is tied to the
 * standard-profile database, its SQL goes through MapIDs, which rewrites profile, label and
 * characteristic IDs to their destination values. Both public operations log their errors instead
 * of throwing them, and return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SPCLib;
using TalreRix;

namespace SYRANIX
{
    partial class CCopyExtProfile
	{
    	/// <summary>
    	/// Both ValidateSelections and PerformCopy may replace this with another revision of the
    	/// same profile, so later steps read that revision.
    	/// </summary>
    	private ExternalProfile m_SourceProfile;
		/// <summary>
		/// Found with FindProfile in the destination, or created by PerformCopy with AddEx when
		/// none is found.
		/// </summary>
		private ExternalProfile m_DestProfile;
		private string m_SourcePath;
		public	ObjectManager Source_OM;
		public ObjectManager Dest_OM;
		private CLogger m_Logger;
		private CSourceItems m_SourceItems;
		/// <summary>
		/// Decides whether MapIDs runs on query SQL and on column filter value list SQL;
		/// PerformCopy sets it before CopyExternalQueries reads it.
		/// </summary>
		private bool m_bCreatedFromStdProfile;
		/// <summary>
		/// True when a source query came from a standard profile and the destination has a default
		/// standard-profile database; it forces m_bCreatedFromStdProfile on.
		/// </summary>
		private bool m_bCreatedFromStdProfileDynamic;
		private const string ITEM_TYPE = "ExternalProfile";
public CCopyExtProfile()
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

public ExternalProfile SourceProfile
{
set
{
m_SourceProfile = value;
}
}

		/// <summary>
		/// Checks that the data configuration can be copied: its approved revision when one is
		/// required, its database connection on the destination or among the selected items, and
		/// the standard profiles its queries are made from. Every problem is logged.
		/// </summary>
		public bool ValidateSelections()
		{
			bool result = default(bool);
			try
			{
				// Set before any log call in this method.
				this.m_Logger.CurrentItemObject = m_SourceProfile;
				if (m_SourceItems.GetLatestApproved)
				{
					// When the latest approved revision is wanted and one exists, the source is
					// swapped for the object get_ItemByRevision returns, and the checks below run
					// against it. With no approved revision and FailIfNoApproved off, the current
					// object is checked instead.
					if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
					{
						m_SourceProfile = (ExternalProfile) Source_OM.Profiles.get_ItemByRevision(m_SourceProfile.ID, -100);
					}
					else if (m_SourceItems.FailIfNoApproved)
					{
						m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return false;
					}
				}

				m_SourceItems.ValidateSystemViewPath(m_SourceProfile.Path, m_Logger);

				// The connection is looked up by name, as PerformCopy does. One that is selected
				// for copying will be there by the time the profile is copied.
				if (m_SourceProfile.ExternalDatabaseConnection != null)
				{
					ExternalDatabaseConnection oConn = m_SourceProfile.ExternalDatabaseConnection;
					// The connection passes if the destination already has one of that name or if
					// the connection object is itself among the selected items.
					if (modConnection.FindConnection(Dest_OM, oConn.Name) == null && !m_SourceItems.Contains(oConn))
					{
						m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str183 + " " + oConn.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return false;
					}
				}

				bool bMissingObject = false;
				// Every query is checked before returning, so all missing standard profiles are
				// logged in one pass rather than only the first.
				foreach (ExternalQuery oQuery in m_SourceProfile.Queries)
				{
					if (oQuery.SourceStandardProfileInfo != null && oQuery.SourceStandardProfileInfo.Profile != null)
					{
						object oProfile = oQuery.SourceStandardProfileInfo.Profile;
						if (m_SourceItems.FindProfile(Dest_OM, oProfile) == null && !m_SourceItems.Contains(oProfile))
						{
							m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str148 + " " + modSupport.GetItemDescription(oProfile), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							bMissingObject = true;
						}
					}
				}
				if (bMissingObject)
				{
					return false;
				}

				// The lookup here only chooses between the "will create" (str182) and "will
				// update" (str184) messages; PerformCopy finds the destination again itself.
				m_DestProfile = (ExternalProfile) m_SourceItems.FindProfile(Dest_OM, m_SourceProfile);
				if (m_DestProfile == null)
				{
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str182, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				else
				{
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str184, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				result = true;
			}
			catch (Exception ex) {
				// Any exception logs str151 and the exception, and leaves the result false.
				ProjectData.SetProjectError(ex);
				m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str151, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				m_Logger.AddException(ex, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the destination queries in source order, so that monitors can pair queries by
		/// position. Columns are matched by FindDestColumn; a column the destination query lacks is
		/// added, and every column then takes the source column's settings.
		/// </summary>
		private void CopyExternalQueries(ExternalQueries oSourceQueries, ExternalQueries oDestQueries)
		{
			this.m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str189;
			// Clearing and re-adding drops any destination query the source lacks and makes the
			// destination order follow the source.
			oDestQueries.RemoveAll();
			foreach (ExternalQuery oSourceQuery in oSourceQueries)
			{
				ExternalQuery oDestQuery = oDestQueries.Add(oSourceQuery.Name);
				if (m_bCreatedFromStdProfile)
				{
					// Rewrites the IDs in the SQL only when PerformCopy has tied this profile to
					// the standard-profile database.
					oDestQuery.SQL = MapIDs(oSourceQuery.SQL);
				}
				else
				{
					oDestQuery.SQL = oSourceQuery.SQL;
				}
				// Computed once per query; FindDestColumn uses it to choose between matching
				// columns by position and matching them by name.
				int dupCount = CountDuplicteColumnByName(oSourceQuery);
				// Columns are indexed from 1 to Count.
				for (int i = 1; i <= oSourceQuery.Columns.Count; i++)
				{
					ExternalColumn oSourceColumn = oSourceQuery.Columns[i];
					ExternalColumn oDestColumn = FindDestColumn(oDestQuery, oSourceQuery, i, dupCount);
					if (oDestColumn == null)
					{
						oDestColumn = oDestQuery.Columns.Add(oSourceColumn.Name, oSourceColumn.Type);
					}
					CopyExternalColumn(oSourceColumn, oDestColumn);
				}
				CopySetInfo(oSourceQuery.SetInfo, oDestQuery.SetInfo);
			}
		}

		/// <summary>
		/// The cast to int is checked, so an ID outside the int range throws OverflowException;
		/// both callers in PerformCopy sit inside catch blocks.
		/// </summary>
		private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
		{
			return modSupport.GetRevisionComment(
			    (RevisionHistory) NewLateBinding.LateGet(OM.Profiles.get_ItemByID(checked((int)id)), null, "RevisionHistory", new object[0], null, null, null), 
			    revisionNumber);
		}
    
		/// <summary>
		/// Copies or updates the destination profile and returns true when it is saved or when the
		/// destination already holds this source revision. Every other early return leaves the
		/// result false.
		/// </summary>
		public bool PerformCopy()
		{
			bool result = default(bool);
			bool isApproved = default(bool);
			int nSourceRevision = default(int);
			bool hadToCreateDestination = default(bool);
			
			try
			{
				this.m_Logger.CurrentItemObject = m_SourceProfile;
				
				if (m_SourceItems.GetLatestApproved)
				{
					// these functions will always work because they apply to all objects.
					if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
					{
						// The approved revision number is used later for the skip check and the
						// change reason; isApproved also gates auto-approval.
						nSourceRevision = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "ApprovedRevision", new object[0], null, null, null));
						m_SourceProfile = (ExternalProfile) Source_OM.Profiles.get_ItemByRevision(m_SourceProfile.ID, nSourceRevision);
						isApproved = true;
					}
					else
					{
						if (m_SourceItems.FailIfNoApproved)
						{
							m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							result = false;
							return result;
						}
					}
				}
				
				// If the destination folder can't be made, nothing is created and the method
				// returns false.
				if(!m_SourceItems.CreateFolderIfNecessary(m_SourceProfile.Path)) {
					return result;
				}
				
				m_DestProfile = (ExternalProfile) m_SourceItems.FindProfile(Dest_OM, m_SourceProfile);
				if (m_DestProfile == null) {
					// This flag drives creation, the version bump, the SPC log entry and the final
					// log message.
					hadToCreateDestination = true;
				}
				
				ProfileUpdateInfo updateInfo = new ProfileUpdateInfoClass();
				updateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
				
				try
				{
					if (!isApproved)
					{
						// Without an approved revision, the revision compared and recorded is the
						// source's current one.
						nSourceRevision = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(this.m_SourceProfile.ID), null, "Revision", new object[0], null, null, null));
					}
				    
					// The skip check runs only when ForceUpdate is off and the source revision is
					// nonzero.
					if (!m_SourceItems.ForceUpdate & nSourceRevision != 0)
					{
						//'see if the destination is already in the correct state
						try
						{
							// With no destination profile yet, reading its ID throws. The catch
							// below ignores that, and the copy goes ahead.
							long DestinationRevision = Conversions.ToLong(NewLateBinding.LateGet(Dest_OM.Profiles.get_ItemByID(this.m_DestProfile.ID), null, "Revision", new object[0], null, null, null));
							if (DestinationRevision > 0L)
							{
								// When RevisionAlreadyExists matches the source revision and
								// source root folder name against the destination's latest
								// revision comment, the method returns true without changing
								// anything.
								if (modSupport.RevisionAlreadyExists(nSourceRevision, this.Source_OM.RootFolder.Name, GetRevisionComment(this.m_DestProfile.ID, DestinationRevision, this.Dest_OM)))
								{
									m_Logger.AddToLog(string.Format(SYRANIX.My.Resources.Resources.SDMSUpdateSkipped, nSourceRevision), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
									result = true;
									return result;
								}
							}
						}
						catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
					
					// The audit reason combines the global reason with the source revision
					// comment. If anything in this try fails, the catch falls back to
					// MakeDefaultChangeReason.
					updateInfo.AuditLogReason = modSupport.MakeChangeReason(updateInfo.AuditLogReason, GetRevisionComment(this.m_SourceProfile.ID, nSourceRevision, this.Source_OM), this.Source_OM, nSourceRevision);
				}
				catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					updateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(updateInfo.AuditLogReason);
					ProjectData.ClearProjectError();
				}
				
				if (hadToCreateDestination)
				{
					// A new profile is created as non-standard, in the folder that maps the source
					// path under the destination root.
					ProfileCreateInfo createInfo = new ProfileCreateInfoClass();
					createInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					
					createInfo.Name = this.m_SourceProfile.Name;
					createInfo.StandardProfile = false;
					createInfo.Folder = modSupport.PathWithDestRoot(this.m_SourceProfile, this.Dest_OM);
					this.m_DestProfile = (ExternalProfile) this.Dest_OM.Profiles.AddEx(createInfo);
				}
				
				// AutoSave is switched off before the edits below, which are then written by the
				// single SaveEx call.
				m_DestProfile.AutoSave = false;
				m_DestProfile.Description = m_SourceProfile.Description;
				
				m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str188;
				
				// Reset on every call so a previous copy can't carry it over.
				this.m_bCreatedFromStdProfileDynamic = false;
				IEnumerator enumerator = this.m_SourceProfile.Queries.GetEnumerator();
				
				try
				{
					while (enumerator.MoveNext())
					{
						ExternalQuery pSourceSDMSQuery = (ExternalQuery) enumerator.Current;
						
						// The first source query made from a standard profile decides, and only if
						// the destination has a default standard-profile database. The loop then
						// breaks, so later queries are not looked at.
						if (pSourceSDMSQuery.SourceStandardProfileInfo != null)
						{
							if (Dest_OM.SystemOptions.DataEntryOptions.DefaultDatabaseForStandardProfile != null)
							{
								this.m_bCreatedFromStdProfileDynamic = true;
								this.m_DestProfile.Connection = Conversions.ToString(NewLateBinding.LateGet(this.Dest_OM.SystemOptions.DataEntryOptions.DefaultDatabaseForStandardProfile, null, "Name", new object[0], null, null, null));
								break;
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						((IDisposable) enumerator).Dispose();
					}
				}
				
				if (this.m_bCreatedFromStdProfileDynamic)
				{
					//'always set this if they are using dynamic
					this.m_bCreatedFromStdProfile = true;
				}
				else
				{
					// The destination connection is looked up by the source's connection name. If
					// none is found, the error is logged and the method returns false before any
					// query is copied.
					ExternalDatabaseConnection pDestConn = modConnection.FindConnection(this.Dest_OM, this.m_SourceProfile.Connection);
					
					if (pDestConn == null)
					{
						m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str183 + " " + this.m_SourceProfile.Connection, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return result;
					}
					else
					{
						this.m_DestProfile.Connection = this.m_SourceProfile.Connection;
						
						// The flag is also set when the source's default standard-profile database
						// is this very connection. The names are compared case-sensitively, so
						// "LabDB" and "labdb" do not match.
						if (Source_OM.SystemOptions.DataEntryOptions.DefaultDatabaseForStandardProfile != null)
						{
							ExternalDatabaseConnection defaultStdConn = (ExternalDatabaseConnection) Source_OM.SystemOptions.DataEntryOptions.DefaultDatabaseForStandardProfile;
							if (defaultStdConn.Name.Equals(m_SourceProfile.Connection, StringComparison.InvariantCulture))
							{
								this.m_bCreatedFromStdProfile = true;
							}
						}
					}
				}
				
				// This must follow the connection step, because the copy of queries and columns
				// reads m_bCreatedFromStdProfile.
				this.CopyExternalQueries(this.m_SourceProfile.ExternalQueries, this.m_DestProfile.ExternalQueries);
				
				// AlwaysUpdateACL and RemoveMissingAccountsFromDestination are passed on from the
				// selected items to control the permission copy.
				modSupport.CopyAccessPermissions(this.m_SourceProfile.AccessControlList, this.m_DestProfile.AccessControlList, this.Dest_OM, m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);
				
				if (!hadToCreateDestination)
				{
					// Only an existing profile gets a document version bump; a new one is saved
					// without it.
					updateInfo.BumpDocumentVersion = true;
				}
				
				m_DestProfile.SaveEx(updateInfo);
				
				// The SPC "change" entry carries the destination profile's ID and name, and is
				// written only for updated profiles.
				SPCLib.ICssSPC spc = modSupport.GetSPC(Dest_OM);
				if (!hadToCreateDestination)
				{
					//'bumping newly created profiles sometimes creates 'bad' profiles. Don't bump if it's newly created.
					((SPCLib.ICssSPC)spc).AddLogEntry("change", "", "profile", Conversions.ToString(m_DestProfile.ID), "", "", "", "", 0, 0, m_DestProfile.Name);
				}
				
				m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.ApprovingProfile;
				
				// Approves the destination's revision as read after SaveEx, only when
				// latest-approved, auto-approve and a real source approval all hold.
				if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & isApproved)
				{
				    object appRevision = NewLateBinding.LateGet(this.Dest_OM.Profiles.get_ItemByID(this.m_DestProfile.ID), null, "Revision", new object[0], null, null, null);
				    Dest_OM.Profiles.Approve(this.m_DestProfile.ID, Conversions.ToInteger(appRevision), SYRANIX.My.Resources.Resources.ApprovedByMigrationUtility,
				                             m_SourceItems.ApprovalType, false, 0);
				}
				
				if (hadToCreateDestination)
				{
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str186, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				else
				{
					m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str187, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				
				// Unit membership follows the source. If the source profile belongs to a unit
				// folder, the destination joins the matching unit; otherwise it is removed from
				// any unit it belongs to.
				SPCFolder unit = (SPCFolder) Source_OM.ProductTraceabilityHelper[m_SourceProfile];
				if ((unit != null))
				{
					// The destination unit is found by mapping the source unit's path under the
					// destination root.
					SPCFolder myUnit = Dest_OM.FindFolder(modSupport.PathWithDestRoot(unit.Path, Dest_OM));
					if (!myUnit.UnitOperationInfo.Participants.get_Contain(m_DestProfile))
					{
						myUnit.UnitOperationInfo.Participants.Add(m_DestProfile);
					}
				}
				else
				{
					unit = (SPCFolder) Dest_OM.ProductTraceabilityHelper[m_DestProfile];
					if ((unit != null))
					{
						if (unit.UnitOperationInfo.Participants.get_Contain(m_DestProfile))
						{
							unit.UnitOperationInfo.Participants.Remove(m_DestProfile);
						}
					}
				}
				
				result = true;
			}
			catch (Exception ex) {
				// An exception anywhere in the copy is logged and leaves the result false, even
				// when SaveEx has already run.
				ProjectData.SetProjectError(ex);
				Exception exc = ex;
				m_Logger.AddException(exc, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				ProjectData.ClearProjectError();
			}
			
			return result;
		}
		
		/// <summary>
		/// Counts the columns that have a later column of the same name, ignoring case, each
		/// counted once. For names A, B, a, A: column 1 matches column 3 and column 3 matches
		/// column 4, so the result is 2. With zero or one column it returns 0.
		/// </summary>
		private int CountDuplicteColumnByName(ExternalQuery q)
		{
			int i = 0;
			int j = 0;
			int ctr = 0;
			
			int loopTo = q.Columns.Count - 1;
			for (i = 1; i <= loopTo; i++)
			{
				int loopTo1 = q.Columns.Count;
				for (j = i + 1; j <= loopTo1; j++)
				{
					if (Strings.StrComp(q.Columns[i].Name, q.Columns[j].Name, Microsoft.VisualBasic.CompareMethod.Text) == 0)
					{
						ctr++;
						break;
					}
				}
			}
			return ctr;
		}

		/// <summary>
		/// Names are trimmed and compared ignoring case, and the first match in column order wins;
		/// null means no match.
		/// </summary>
		private ExternalColumn FindColumnByName(ExternalQuery q, string name)
		{
            IEnumerator enumerator = q.Columns.GetEnumerator();
			
			try
			{
				while (enumerator.MoveNext())
				{
				    ExternalColumn col = (ExternalColumn) enumerator.Current;
					if (string.Compare(col.Name.Trim(), name.Trim(), true) == 0)
					{
						return col;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable) enumerator).Dispose();
				}
			}
			
			return null;
		}

		/// <summary>
		/// Same as FindColumnByName, but the column type must also be equal.
		/// </summary>
		private ExternalColumn FindColumnByNameAndType(ExternalQuery q, string name, int type)
		{
            IEnumerator enumerator = q.Columns.GetEnumerator();
			
			try
			{
				while (enumerator.MoveNext())
				{
				    ExternalColumn col = (ExternalColumn) enumerator.Current;
					if (string.Compare(col.Name.Trim(), name.Trim(), true) == 0 && col.Type == type)
					{
						return col;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable) enumerator).Dispose();
				}
			}

			return null;
		}

		private ExternalColumn FindDestColumn(ExternalQuery dstQuery,
		                                      ExternalQuery srcQuery,
		                                      int srcColumnIndex,
											  int srcQueryDupColCount)
		{
            // A destination query made from a standard profile is matched purely by position.
            if (dstQuery.SourceStandardProfileInfo != null)
			{
				return dstQuery.Columns[srcColumnIndex];
			}
			else
			{
				if (srcQueryDupColCount == 0)
				{
					ExternalColumn oFind = null;
					
					// The exact name-and-type match is preferred. Failing that, a same-named
					// column of another type is used; its type stays as it is, because
					// CopyExternalColumn doesn't set Type.
					oFind = FindColumnByNameAndType(dstQuery, srcQuery.Columns[srcColumnIndex].Name, srcQuery.Columns[srcColumnIndex].Type);
					
					if (oFind == null)
					{
						oFind = FindColumnByName(dstQuery, srcQuery.Columns[srcColumnIndex].Name);
					}
					
					// Null makes CopyExternalQueries add a new column with the source's name and
					// type.
					return oFind;
				}
				
				// With duplicate names, a lookup by name would return the first same-named column
				// for each of them, so position is used instead.
				return dstQuery.Columns[srcColumnIndex];
			}
		}

		private void CopySetInfo(SetInfo oSourceSetInfo, SetInfo oDestSetInfo)
		{
			// Only these three set settings are carried over.
			m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str190;
			
			oDestSetInfo.CalcSigmaSampleCount = oSourceSetInfo.CalcSigmaSampleCount;
			oDestSetInfo.Enabled = oSourceSetInfo.Enabled;
			oDestSetInfo.StartingName = oSourceSetInfo.StartingName;
		}
		
		/// <summary>
		/// Copies the column's settings but not its Name or Type; CopyExternalQueries supplies
		/// those when it creates a missing column.
		/// </summary>
		private void CopyExternalColumn(ExternalColumn oSourceExtColumn, ExternalColumn oDestExtColumn)
		{
			this.m_Logger.CurrentOperation = SYRANIX.My.Resources.Resources.str191;
			
			oDestExtColumn.TargetName = oSourceExtColumn.TargetName;
			oDestExtColumn.TargetType = oSourceExtColumn.TargetType;
			oDestExtColumn.AssociatedCharacteristics = oSourceExtColumn.AssociatedCharacteristics;
			oDestExtColumn.AutoUpdate = oSourceExtColumn.AutoUpdate;
			
			if (oSourceExtColumn.TargetType == ExternalColumnTargetType.CharBoundProperty || oSourceExtColumn.TargetType == ExternalColumnTargetType.CharBoundPropertyList)
			{
				//'find the equivalent label and if it exists set the id
				if (oSourceExtColumn.CAValueListLabel != 0)
				{
					Label lbl = this.Source_OM.Labels.get_ItemByID(oSourceExtColumn.CAValueListLabel);
					Label destLbl = modLabel.FindLabel(this.Dest_OM, lbl);
					
					if (destLbl != null)
					{
						oDestExtColumn.CAValueListLabel = destLbl.ID;
					}
					else
					{
						// With no matching label, the destination keeps its previous label ID, and
						// the copy goes on with a warning.
						this.m_Logger.AddToLog(SYRANIX.My.Resources.Resources.str185 + " " + lbl.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
					}
				}
			}
			
			// These SQL texts are copied as they are, without going through MapIDs.
			oDestExtColumn.CAValueListSQL = oSourceExtColumn.CAValueListSQL;
			oDestExtColumn.CAValueListType = oSourceExtColumn.CAValueListType;
			oDestExtColumn.CAWriteBackSQL = oSourceExtColumn.CAWriteBackSQL;
			oDestExtColumn.Crosstab = oSourceExtColumn.Crosstab;
			oDestExtColumn.DBInfoCatalog = oSourceExtColumn.DBInfoCatalog;
			oDestExtColumn.DBInfoSchema = oSourceExtColumn.DBInfoSchema;
			oDestExtColumn.DBInfoTable = oSourceExtColumn.DBInfoTable;
			oDestExtColumn.Filterable = oSourceExtColumn.Filterable;
			oDestExtColumn.FilterForAllQuery = oSourceExtColumn.FilterForAllQuery;
			oDestExtColumn.FilterRequired = oSourceExtColumn.FilterRequired;
			oDestExtColumn.FilterSequence = oSourceExtColumn.FilterSequence;
			oDestExtColumn.FilterValueListSuppressed = oSourceExtColumn.FilterValueListSuppressed;
			
			// TargetType was copied from the source above, so this tests the source's type. Defect
			// columns take DefectSQL, and all others take the filter value list SQL.
			if (oDestExtColumn.TargetType == ExternalColumnTargetType.DefectColumn)
			{
				oDestExtColumn.DefectSQL = oSourceExtColumn.DefectSQL;
			}
			else
			{
				if (m_bCreatedFromStdProfile)
				{
					oDestExtColumn.FilterValueListSQL = MapIDs(oSourceExtColumn.FilterValueListSQL);
				}
				else
				{
					oDestExtColumn.FilterValueListSQL = oSourceExtColumn.FilterValueListSQL;
				}
			}
			
			oDestExtColumn.SpecificationType = oSourceExtColumn.SpecificationType;
			oDestExtColumn.MASAuxiliaryData = oSourceExtColumn.MASAuxiliaryData;
			oDestExtColumn.FullyQualifiedColumnName = oSourceExtColumn.FullyQualifiedColumnName;
			oDestExtColumn.SingleCriterionOnly = oSourceExtColumn.SingleCriterionOnly;
			oDestExtColumn.SQLOperatorList2 = oSourceExtColumn.SQLOperatorList2;
			oDestExtColumn.DisplayInSQLCriteria = oSourceExtColumn.DisplayInSQLCriteria;
			oDestExtColumn.FullyQualifiedTableName = oSourceExtColumn.FullyQualifiedTableName;
			oDestExtColumn.QuoteOption = oSourceExtColumn.QuoteOption;
			
			// The original database names are written only when at least one of the four is
			// non-empty.
			if (Strings.StrComp(oSourceExtColumn.DBOriginalCatalogName, "", Microsoft.VisualBasic.CompareMethod.Text) != 0 || Strings.StrComp(oSourceExtColumn.DBOriginalColumnName, "", Microsoft.VisualBasic.CompareMethod.Text) != 0 || Strings.StrComp(oSourceExtColumn.DBOriginalSchemaName, "", Microsoft.VisualBasic.CompareMethod.Text) != 0 || Strings.StrComp(oSourceExtColumn.DBOriginalTableName, "", Microsoft.VisualBasic.CompareMethod.Text) != 0)
			{
				// ChangeDBOriginalData takes its arguments in the order column, table, schema,
				// catalog.
				oDestExtColumn.ChangeDBOriginalData(oSourceExtColumn.DBOriginalColumnName, oSourceExtColumn.DBOriginalTableName, oSourceExtColumn.DBOriginalSchemaName, oSourceExtColumn.DBOriginalCatalogName);
			}
			oDestExtColumn.ProductTraceabilityRole = oSourceExtColumn.ProductTraceabilityRole;
			oDestExtColumn.ProductTraceabilityAggregationType = oSourceExtColumn.ProductTraceabilityAggregationType;
			
		}
		
		/// <summary>
		/// Each pattern's lookbehind matches only the digits after the keyword, ignoring case, so
		/// only the ID text is handed to the callback. "PROFID = 12" passes "12" to ReplaceProfID,
		/// and "LABELID IN (3, 4)" passes "3, 4" to ReplaceLabelID. The same keyword written any
		/// other way, such as "PROFID &lt;&gt; 5", is left unchanged.
		/// </summary>
		public string MapIDs(string sql)
		//this function takes a sql string and translates any characteristic,  label, or profile IDs it can find. 
		//we don't know the table so we need to use regex.
		{
			string profIDPattern = "(?<=PROFID\\s*=\\s*)[0-9]+";
			sql = Regex.Replace(sql, profIDPattern, ReplaceProfID, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			
			// keywords: in, =
			string labelIDPattern = "(?<=LABELID\\s*=\\s*)[0-9]+";
			sql = Regex.Replace(sql, labelIDPattern, ReplaceLabelID, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			string labelIDPatternList = "(?<=LABELID\\s*(IN)\\s*\\()[0-9, ]+";
			sql = Regex.Replace(sql, labelIDPatternList, ReplaceLabelID, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			
			// keywords: in, =
			string charIDPattern = "(?<=CHRTID\\s*=\\s*)[0-9]+";
			sql = Regex.Replace(sql, charIDPattern, ReplaceCharID, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			string charIDPatternList = "(?<=CHRTID\\s*(IN)\\s*\\()[0-9, ]+";
			sql = Regex.Replace(sql, charIDPatternList, ReplaceCharID, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			
			return sql;
		}

		/// <summary>
		/// Maps only IDs of standard profiles. An ID that fails to load, is not a standard profile,
		/// or has no destination match is returned unchanged.
		/// </summary>
		public string ReplaceProfID(Match match)
		{
			string strSourceProfID = match.Value;
			if (Versioned.IsNumeric(strSourceProfID)) {
				var nSourceProfID = Conversions.ToInteger(strSourceProfID);
				Object pSourceProfile = null;
				try {
				    pSourceProfile = Source_OM.Profiles.get_ItemByID(nSourceProfID);
				    
				} catch (Exception ex) {
				    ProjectData.SetProjectError(ex);
				    //'The ID in the sql doesn't exist.
				    ProjectData.ClearProjectError();
				    return strSourceProfID;
				}
				
				if (pSourceProfile is StandardProfile) {
					try {
						StandardProfile pDestProfile = null;
						pDestProfile = (StandardProfile) m_SourceItems.FindProfile(this.Dest_OM, pSourceProfile);
						if ((pDestProfile != null)) {
							return pDestProfile.ID.ToString();
						}
					} catch (Exception ex) {
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
			}

			return strSourceProfID;
		}
		/// <summary>
		/// For a comma list such as "3,4" where 3 maps to 21 and 4 has no match, the result is
		/// "21,4". A mapped element is replaced by the bare destination ID, so any space around it
		/// is dropped, while an unmapped element keeps its original text.
		/// </summary>
		public string ReplaceCharID(Match match)
		{
			string strSourceCharIDs = match.Value;
			
			if (strSourceCharIDs.Contains(","))
			{
				string[] arrSourceCharIDs = strSourceCharIDs.Split(',');
				for (int i = 0; i <= arrSourceCharIDs.Length - 1; i++) {
					if (Versioned.IsNumeric(arrSourceCharIDs[i]))
					{
						int nSourceCharID = Conversions.ToInteger(arrSourceCharIDs[i]);
						Characteristic pSourceChar = null;
						try {
							pSourceChar = this.Source_OM.Characteristics.get_ItemByID(nSourceCharID);
							
							if (pSourceChar != null)
							{
								Characteristic pDestChar = modChar.FindChar(this.Dest_OM, pSourceChar);
								
								if (pDestChar != null)
								{
									arrSourceCharIDs[i] = pDestChar.ID.ToString();
								}
							}

						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
				}

				strSourceCharIDs = string.Join(",", arrSourceCharIDs);
			}else if (Versioned.IsNumeric(strSourceCharIDs)) {
				int nSourceCharID = Conversions.ToInteger(strSourceCharIDs);
				Characteristic pSourceChar = null;

				try {
					pSourceChar = this.Source_OM.Characteristics.get_ItemByID(nSourceCharID);
					
					if (pSourceChar != null)
					{
						Characteristic pDestChar = modChar.FindChar(this.Dest_OM, pSourceChar);
						
						if (pDestChar != null)
						{
							strSourceCharIDs = pDestChar.ID.ToString();
						}
					}
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}

			return strSourceCharIDs;
		}
		/// <summary>
		/// Works like ReplaceCharID, but looks up labels and matches them in the destination with
		/// modLabel.FindLabel.
		/// </summary>
		public string ReplaceLabelID(Match match)
		{
			string strLabelIDs = match.Value;

			if (strLabelIDs.Contains(",")){
				string[] arrLabelIDs = strLabelIDs.Split(',');
				
				for (int i = 0; i <= arrLabelIDs.Length - 1; i++) {
					if (Versioned.IsNumeric(arrLabelIDs[i]))
					{
						int nSourceLabelID = Conversions.ToInteger(arrLabelIDs[i]);
						Label pSourceLabel = null;

						try {
							pSourceLabel = this.Source_OM.Labels.get_ItemByID(nSourceLabelID);
							
							if (pSourceLabel != null)
							{
								Label pDestLabel = modLabel.FindLabel(this.Dest_OM, pSourceLabel);

								if (pDestLabel != null)
								{
									arrLabelIDs[i] = pDestLabel.ID.ToString();
								}
							}
						} catch (Exception ex) {
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
				}
				
				strLabelIDs = string.Join(",", arrLabelIDs);
			}else if (Versioned.IsNumeric(strLabelIDs)) {
				int nSourceLabelID = Conversions.ToInteger(strLabelIDs);
				Label pSourceLabel = null;
				
				try {
					pSourceLabel = this.Source_OM.Labels.get_ItemByID(nSourceLabelID);
					
					if (pSourceLabel != null)
					{
						Label pDestLabel = modLabel.FindLabel(this.Dest_OM, pSourceLabel);
						
						if (pDestLabel != null)
						{
							strLabelIDs = pDestLabel.ID.ToString();
						}
					}
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}

			return strLabelIDs;
		}
    }
}
