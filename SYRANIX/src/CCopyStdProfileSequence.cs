/*
 * Copies a standard profile sequence from the source ObjectManager to the destination one,
 * creating it when no match exists and updating it otherwise. The caller sets logger, SourceItems,
 * SourceSequence, Source_OM and Dest_OM, then calls ValidateSelections and later PerformCopy.
 * ValidateSelections confirms that each standard profile the sequence references can be found or
 * will be copied. PerformCopy applies the revision skip check, then copies properties, rebuilds
 * the item list through CopySequenceItems, copies permissions, saves and can approve. Failures are
 * logged and returned as false.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SYRANIX.My.Resources;
using TalreRix;
using System;

namespace SYRANIX
{
	internal class CCopyStdProfileSequence
	{
		/// <summary>
		/// Set by the caller; may be replaced with a specific revision in latest-approved mode, and
		/// later steps read the replacement.
		/// </summary>
		private StandardProfileSequence m_SourceSequence;
		/// <summary>
		/// Filled by ValidateSelections and again by PerformCopy from a fresh lookup, or by the
		/// creation step when no match exists.
		/// </summary>
		private StandardProfileSequence m_DestSequence;
		private string m_SourcePath;

		public ObjectManager Source_OM;

		public ObjectManager Dest_OM;

		private CLogger m_Logger;

		private CSourceItems m_SourceItems;

		private const string ITEM_TYPE = "StandardProfileSequenceSequence";

		public CLogger logger
		{
			set
			{
				this.m_Logger = value;
			}
		}

		public CSourceItems SourceItems
		{
			set
			{
				this.m_SourceItems = value;
			}
		}

		public StandardProfileSequence SourceSequence
		{
			set
			{
				this.m_SourceSequence = value;
			}
		}

		private bool ValidateAllInputStation()
		{
			checked
			{
				this.m_Logger.CurrentOperation = Resources.str252;
				InputStations inputStations = (InputStations)NewLateBinding.LateGet(this.m_SourceSequence, null, "InputStations", new object[0], null, null, null);
				short count = (short)inputStations.Count;
				for (short index = 1; index <= count; index += 1)
				{
					string text = (string)inputStations[(int)index];
					if (modStation.FindStation(this.Dest_OM, text) == null)
					{
						if (!this.m_SourceItems.Contains(this.Source_OM.Stations[text]))
						{
							this.m_Logger.AddToLog(Resources.str253 + " " + text, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return false;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Checks approved-revision availability, the system view path and the destination match
		/// (informational only). It then checks that each item's standard profile exists in the
		/// destination or is among the selected items.
		/// </summary>
		public bool ValidateSelections()
		{
			checked
			{
				bool result;
				// Resets the VB Err state so Information.Err() in the catch reports this call's
				// exception.
				ProjectData.ClearProjectError();
				try
				{
					this.m_Logger.CurrentItemObject = this.m_SourceSequence;
					// Without an approved revision, validation fails only when FailIfNoApproved is
					// set; otherwise the current object is kept.
					if (this.m_SourceItems.GetLatestApproved)
					{
						if (this.Source_OM.StandardProfileSequences.get_ItemByID(this.m_SourceSequence.ID).HasApprovedRevision)
						{
							this.m_SourceSequence = (StandardProfileSequence)this.Source_OM.StandardProfileSequences.get_ItemByRevision(this.m_SourceSequence.ID, -100);
						}
						else
						{
							if (this.m_SourceItems.FailIfNoApproved)
							{
								this.m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								bool flag = false;
								result = flag;
								return result;
							}
						}
					}
					// The return value is ignored, so this call does not change the result.
					this.m_SourceItems.ValidateSystemViewPath(this.m_SourceSequence.Path, this.m_Logger);
					this.m_Logger.CurrentOperation = Resources.FindingExistingDESetupSequence;
					this.m_DestSequence = (StandardProfileSequence)this.m_SourceItems.FindStandardProfileSequence(this.Dest_OM, this.m_SourceSequence);
					if (this.m_DestSequence == null)
					{
						this.m_Logger.AddToLog(Resources.NewDESetupSequence, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
					}
					else
					{
						this.m_Logger.AddToLog(Resources.ExistingDESetupSequence, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
					}
					bool flag2 = true;
					int count = this.m_SourceSequence.Items.Count;
					int num = 1;
					// Walks items 1 to count, ignores items without a standard profile, and
					// returns false at the first profile that is neither in the destination nor
					// selected. With an empty sequence it returns true at once.
					while (true)
					{
						if (num > count)
						{
							break;
						}
						StandardProfile standardProfile = this.m_SourceSequence.Items[num].StandardProfile;
						if (standardProfile != null)
						{
							StandardProfile standardProfile2 = (StandardProfile)this.m_SourceItems.FindProfile(this.Dest_OM, standardProfile);
							if (standardProfile2 == null && !this.m_SourceItems.Contains(standardProfile))
							{
								this.m_Logger.AddToLog(Resources.CouldNotLocateDESetup + " " + modSupport.PathNoRoot(standardProfile.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								flag2 = false;
							}
						}
						if (!flag2)
						{
							result = false;
							return result;
						}
						num++;
					}
					bool flag3 = true;
					result = flag3;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					this.m_Logger.AddException(Information.Err());
					ProjectData.ClearProjectError();
					bool flag = false;
					result = flag;
				}
				return result;
			}
		}

		/// <summary>
		/// Clears the destination item list and rebuilds it from the source in order, with each
		/// profile mapped to its destination match. Items without a standard profile are dropped.
		/// At the first unmatched profile it logs and returns false, leaving the list partly
		/// rebuilt; PerformCopy then returns without calling SaveEx.
		/// </summary>
		private bool CopySequenceItems()
		{
			this.m_Logger.CurrentOperation = Resources.CopyingSequenceItems;
			checked
			{
				StandardProfileSequenceItems items = this.m_SourceSequence.Items;
				StandardProfileSequenceItems items2 = this.m_DestSequence.Items;
				items2.RemoveAll();
				int count = items.Count;
				for (int i = 1; i <= count; i++)
				{
					StandardProfile standardProfile = items[i].StandardProfile;
					if (standardProfile != null)
					{
						StandardProfile standardProfile2 = (StandardProfile)this.m_SourceItems.FindProfile(this.Dest_OM, standardProfile);
						if (standardProfile2 != null)
						{
							items2.Add(standardProfile2, 0);
						}
						else
						{
							this.m_Logger.AddToLog(Resources.CouldNotLocateDESetup + " " + modSupport.PathNoRoot(standardProfile.FullPath), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return false;
						}
					}
				}
				return true;
			}
		}

		private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
		{
			// The checked cast to int throws OverflowException for ids outside the int range; the
			// callers' try blocks catch it.
			return modSupport.GetRevisionComment(OM.StandardProfileSequences.get_ItemByID(checked((int)id)).RevisionHistory, revisionNumber);
		}

		public bool PerformCopy()
		{
			checked
			{
				bool result;
				try
				{
					this.m_Logger.CurrentItemObject = this.m_SourceSequence;
					// isLatestApproved gates auto-approval. approvedRevision holds the approved
					// revision in that mode and the current revision otherwise, and feeds the skip
					// check and the audit reason.
					bool isLatestApproved = false;
					int approvedRevision = 0;
					if (this.m_SourceItems.GetLatestApproved)
					{
						if (this.Source_OM.StandardProfileSequences.get_ItemByID(this.m_SourceSequence.ID).HasApprovedRevision)
						{
							approvedRevision = this.Source_OM.StandardProfileSequences.get_ItemByID(this.m_SourceSequence.ID).ApprovedRevision;
							this.m_SourceSequence = (StandardProfileSequence)this.Source_OM.StandardProfileSequences.get_ItemByRevision(this.m_SourceSequence.ID, approvedRevision);
							isLatestApproved = true;
						}
						else
						{
							if (this.m_SourceItems.FailIfNoApproved)
							{
								this.m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								bool flag = false;
								result = flag;
								return result;
							}
						}
					}
					this.m_DestSequence = (StandardProfileSequence)this.m_SourceItems.FindStandardProfileSequence(this.Dest_OM, this.m_SourceSequence);
					bool isNewItem = false;
					if (this.m_DestSequence == null)
					{
						isNewItem = true;
					}
					StandardProfileSequenceUpdateInfo standardProfileSequenceUpdateInfo = new StandardProfileSequenceUpdateInfoClass();
					standardProfileSequenceUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					try
					{
						if (!isLatestApproved)
						{
							approvedRevision = this.Source_OM.StandardProfileSequences.get_ItemByID(this.m_SourceSequence.ID).Revision;
						}
						// Unless ForceUpdate is set or the revision is 0, the copy is skipped with
						// a true result when the latest destination revision comment already
						// records this source revision and root folder name. A null m_DestSequence
						// for a new item throws inside the inner try, and the copy goes on.
						if (!this.m_SourceItems.ForceUpdate && approvedRevision != 0)
						{
							try
							{
								long revision = this.Dest_OM.StandardProfileSequences.get_ItemByID(this.m_DestSequence.ID).Revision;
								if (revision > 0L && modSupport.RevisionAlreadyExists(approvedRevision, this.Source_OM.RootFolder.Name, this.GetRevisionComment(this.m_DestSequence.ID, revision, this.Dest_OM)))
								{
									this.m_Logger.AddToLog(string.Format(Resources.SDMSUpdateSkipped, approvedRevision), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
									bool flag = true;
									result = flag;
									return result;
								}
							}
							catch (Exception projectError)
							{
								ProjectData.SetProjectError(projectError);
								ProjectData.ClearProjectError();
							}
						}
						// Any failure in the surrounding try falls back to
						// MakeDefaultChangeReason.
						standardProfileSequenceUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(standardProfileSequenceUpdateInfo.AuditLogReason, this.GetRevisionComment(this.m_SourceSequence.ID, approvedRevision, this.Source_OM), this.Source_OM, approvedRevision);
					}
					catch (Exception projectError2)
					{
						ProjectData.SetProjectError(projectError2);
						standardProfileSequenceUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(standardProfileSequenceUpdateInfo.AuditLogReason);
						ProjectData.ClearProjectError();
					}
					bool result2;
					// A folder creation failure returns false without logging anything here.
					if (!this.m_SourceItems.CreateFolderIfNecessary(this.m_SourceSequence.Path))
					{
						result2 = false;
					}
					else
					{
						if (isNewItem)
						{
							// The new sequence gets the global audit reason, not the enriched
							// update reason.
							StandardProfileSequenceCreateInfo standardProfileSequenceCreateInfo = new StandardProfileSequenceCreateInfoClass();
							standardProfileSequenceCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
							standardProfileSequenceCreateInfo.Name = this.m_SourceSequence.Name;
							standardProfileSequenceCreateInfo.Folder = modSupport.PathWithDestRoot(this.m_SourceSequence, this.Dest_OM);
							this.m_DestSequence = this.Dest_OM.StandardProfileSequences.AddEx(standardProfileSequenceCreateInfo);
						}
						// AutoSave is turned off before the changes, which SaveEx below then
						// writes together.
						this.m_DestSequence.AutoSave = false;
						this.m_DestSequence.Description = this.m_SourceSequence.Description;
						this.m_DestSequence.AllowOnlyOneChild = this.m_SourceSequence.AllowOnlyOneChild;
						// The item copy runs before permissions and the save, so an unmatched
						// profile stops the method before anything is saved.
						bool boolCopySequenceItems = this.CopySequenceItems();
						if (!boolCopySequenceItems)
						{
							result2 = boolCopySequenceItems;
						}
						else
						{
							modSupport.CopyAccessPermissions(this.m_SourceSequence.AccessControlList, this.m_DestSequence.AccessControlList, this.Dest_OM, this.m_SourceItems.AlwaysUpdateACL, this.m_SourceItems.RemoveMissingAccountsFromDestination);
							this.m_DestSequence.SaveEx(standardProfileSequenceUpdateInfo);
							SPCLib.CssSPC sPC = modSupport.GetSPC(this.Dest_OM);
							// Approval needs latest-approved mode, AutoApprove and a loaded
							// approved revision, and it approves the destination's revision as it
							// stands after the save.
							if (this.m_SourceItems.GetLatestApproved & this.m_SourceItems.AutoApprove & isLatestApproved)
							{
								this.Dest_OM.StandardProfileSequences.Approve(this.m_DestSequence.ID, this.Dest_OM.StandardProfileSequences.get_ItemByID(this.m_DestSequence.ID).Revision, Resources.ApprovedByMigrationUtility, this.m_SourceItems.ApprovalType, false, 0);
							}
							if (isNewItem)
							{
								this.m_Logger.AddToLog(Resources.CreatedStandardProfileSequence, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
							}
							else
							{
								this.m_Logger.AddToLog(Resources.UpdatedStandardProfileSequence, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
							}
							bool flag2 = true;
							result2 = flag2;
						}
					}
					result = result2;
				}
				catch (Exception ex)
				{
					// Any unexpected exception is logged at error level and turned into a false
					// result.
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					this.m_Logger.AddException(ex2, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					bool flag = false;
					ProjectData.ClearProjectError();
					result = flag;
				}
				return result;
			}
		}
	}
}
