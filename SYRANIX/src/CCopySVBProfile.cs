/*
 * Copies an SVB profile from the source ObjectManager to the destination one, creating it when no
 * match exists there and updating the match otherwise. The caller sets Logger, SourceItems,
 * SourceProfile and the public Source_OM and Dest_OM fields, then calls ValidateSelections and
 * later PerformCopy. Both methods report problems through the logger and return false instead of
 * throwing. PerformCopy builds an audit reason and skips the copy when the destination already
 * records the source revision. Otherwise it copies properties, columns (through CopyColumn), set
 * info (through CopySetInfo) and permissions, saves, can approve the result, and matches the
 * profile's traceability folder membership to the source.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SYRANIX.My.Resources;
using TalreRix;
using System;
using System.Runtime.CompilerServices;

namespace SYRANIX
{
	internal class CCopySVBProfile
	{
		/// <summary>
		/// Set by the caller, then possibly replaced by ValidateSelections or PerformCopy with a
		/// specific revision. Every later copy step reads from the replacement.
		/// </summary>
		private SVBProfile m_SourceProfile;
		/// <summary>
		/// Null until PerformCopy looks it up; when the lookup fails, it is filled with the profile
		/// created in the destination.
		/// </summary>
		private SVBProfile m_DestProfile;
		private string m_SourcePath;

		/// <summary>
		/// Public fields with no setter logic; both must be assigned before either public method
		/// runs, since both dereference them.
		/// </summary>
		public ObjectManager Source_OM;

		public ObjectManager Dest_OM;

		/// <summary>
		/// Must be set before either public method runs; the catch blocks also write to it.
		/// </summary>
		private CLogger m_Logger;

		private CSourceItems m_SourceItems;

		private const string ITEM_TYPE = "SVBProfile";

		public CLogger Logger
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

		public SVBProfile SourceProfile
		{
			set
			{
				this.m_SourceProfile = value;
			}
		}

		/// <summary>
		/// Checks, in order: approved-revision availability, the system view path, whether the
		/// profile exists in the destination (informational only), and the linked-code dependency.
		/// Returns false at the first failure after logging it, and returns true otherwise.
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
					this.m_Logger.CurrentItemObject = this.m_SourceProfile;
					// In latest-approved mode the source is swapped for a revision object. Without
					// an approved revision, the method fails only when FailIfNoApproved is set;
					// otherwise it goes on with the object it was given.
					if (this.m_SourceItems.GetLatestApproved)
					{
						if (Conversions.ToBoolean(NewLateBinding.LateGet(this.Source_OM.Profiles.get_ItemByID(this.m_SourceProfile.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
						{
							this.m_SourceProfile = (SVBProfile)this.Source_OM.Profiles.get_ItemByRevision(this.m_SourceProfile.ID, -100);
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
					this.m_SourceItems.ValidateSystemViewPath(this.m_SourceProfile.Path, this.m_Logger);
					this.m_Logger.CurrentOperation = "Finding existing SVB data configuration";
					// A missing destination profile is not an error, because PerformCopy creates
					// it; the lookup only chooses which message is logged.
					SVBProfile sVBProfile = (SVBProfile)this.m_SourceItems.FindProfile(this.Dest_OM, this.m_SourceProfile);
					if (sVBProfile == null)
					{
						this.m_Logger.AddToLog(Resources.str180, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
					}
					else
					{
						this.m_Logger.AddToLog(Resources.str181, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
					}
					// A linked code document must either be among the selected items or already
					// exist in the destination, or the link cannot be remapped during the copy.
					// The error is logged against the linked object, not the profile.
					if (this.m_SourceProfile.SVBCodeInfo.Type == CodeType.cstLink && this.m_SourceProfile.SVBCodeInfo.LinkedObject != null)
					{
						if (!this.m_SourceItems.Contains(RuntimeHelpers.GetObjectValue(this.m_SourceProfile.SVBCodeInfo.LinkedObject)))
						{
							if (!this.m_SourceItems.Find(this.Dest_OM, RuntimeHelpers.GetObjectValue(this.m_SourceProfile.SVBCodeInfo.LinkedObject)))
							{
								this.m_Logger.CurrentItemObject = RuntimeHelpers.GetObjectValue(this.m_SourceProfile.SVBCodeInfo.LinkedObject);
								this.m_Logger.AddToLog("This object is a required dependency of " + modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(this.m_SourceProfile.SVBCodeInfo.LinkedObject), null, "FullPath", new object[0], null, null, null))) + " but is not selected.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								bool flag2 = false;
								result = flag2;
								return result;
							}
						}
					}
					bool flag3 = true;
					result = flag3;
				}
				catch (Exception ex)
				{
					// After SetProjectError, Information.Err() carries this exception into the
					// log.
					ProjectData.SetProjectError(ex);
					this.m_Logger.AddException(Information.Err());
					bool flag = false;
					ProjectData.ClearProjectError();
					result = flag;
				}
				return result;
			}
		}

		/// <summary>
		/// Reads RevisionHistory by late binding from the object found by id and passes it on with
		/// the revision number. The checked cast to int throws OverflowException for ids outside
		/// the int range; callers catch it.
		/// </summary>
		private string GetRevisionComment(long id, long revisionNumber, ObjectManager OM)
		{
			return modSupport.GetRevisionComment((RevisionHistory)NewLateBinding.LateGet(OM.Profiles.get_ItemByID(checked((int)id)), null, "RevisionHistory", new object[0], null, null, null), revisionNumber);
		}

		public bool PerformCopy()
		{
			checked
			{
				bool result;
				try
				{
					this.m_Logger.CurrentItemObject = this.m_SourceProfile;
					// flag is true only when an approved revision was actually loaded, and it
					// later gates auto-approval. num holds the source revision number used for the
					// skip check and the audit reason.
					bool flag = false;
					int num = 0;
					if (this.m_SourceItems.GetLatestApproved)
					{
						if (Conversions.ToBoolean(NewLateBinding.LateGet(this.Source_OM.Profiles.get_ItemByID(this.m_SourceProfile.ID), null, "HasApprovedRevision", new object[0], null, null, null)))
						{
							// Unlike ValidateSelections, this loads the explicit ApprovedRevision
							// number, so num can be reused below.
							num = Conversions.ToInteger(NewLateBinding.LateGet(this.Source_OM.Profiles.get_ItemByID(this.m_SourceProfile.ID), null, "ApprovedRevision", new object[0], null, null, null));
							this.m_SourceProfile = (SVBProfile)this.Source_OM.Profiles.get_ItemByRevision(this.m_SourceProfile.ID, num);
							flag = true;
						}
						else
						{
							if (this.m_SourceItems.FailIfNoApproved)
							{
								this.m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								bool flag2 = false;
								result = flag2;
								return result;
							}
						}
					}
					// flag3 is true when no destination profile exists and one must be created.
					this.m_DestProfile = (SVBProfile)this.m_SourceItems.FindProfile(this.Dest_OM, this.m_SourceProfile);
					bool flag3 = false;
					if (this.m_DestProfile == null)
					{
						flag3 = true;
					}
					ProfileUpdateInfo profileUpdateInfo = new ProfileUpdateInfoClass();
					profileUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					try
					{
						// Outside approved mode, num becomes the source's current Revision.
						if (!flag)
						{
							num = Conversions.ToInteger(NewLateBinding.LateGet(this.Source_OM.Profiles.get_ItemByID(this.m_SourceProfile.ID), null, "Revision", new object[0], null, null, null));
						}
						// Unless ForceUpdate is set or num is 0, the latest destination revision
						// comment is checked against the source revision and root folder name.
						// Example: source at revision 7 and destination at revision 3, whose
						// comment RevisionAlreadyExists accepts for 7, makes the method log the
						// skip and return true without changes.
						if (!this.m_SourceItems.ForceUpdate && num != 0)
						{
							// Failures are swallowed here. For a new profile m_DestProfile is
							// null, so reading .ID throws, and the copy proceeds.
							try
							{
								long num2 = Conversions.ToLong(NewLateBinding.LateGet(this.Dest_OM.Profiles.get_ItemByID(this.m_DestProfile.ID), null, "Revision", new object[0], null, null, null));
								if (num2 > 0L && modSupport.RevisionAlreadyExists(num, this.Source_OM.RootFolder.Name, this.GetRevisionComment(this.m_DestProfile.ID, num2, this.Dest_OM)))
								{
									this.m_Logger.AddToLog(string.Format(Resources.SDMSUpdateSkipped, num), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
									bool flag4 = true;
									result = flag4;
									return result;
								}
							}
							catch (Exception projectError)
							{
								ProjectData.SetProjectError(projectError);
								ProjectData.ClearProjectError();
							}
						}
						// Any failure in this outer try falls back to MakeDefaultChangeReason, so
						// the save always gets some audit reason.
						profileUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(profileUpdateInfo.AuditLogReason, this.GetRevisionComment(this.m_SourceProfile.ID, num, this.Source_OM), this.Source_OM, num);
					}
					catch (Exception projectError2)
					{
						ProjectData.SetProjectError(projectError2);
						profileUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(profileUpdateInfo.AuditLogReason);
						ProjectData.ClearProjectError();
					}
					bool result2;
					// A folder creation failure returns false without logging anything here.
					if (!this.m_SourceItems.CreateFolderIfNecessary(this.m_SourceProfile.Path))
					{
						result2 = false;
					}
					else
					{
						ProfileCreateInfo profileCreateInfo = new ProfileCreateInfoClass();
						// Creation uses the global audit reason directly, not the enriched one in
						// profileUpdateInfo.
						if (flag3)
						{
							profileCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
							profileCreateInfo.Name = this.m_SourceProfile.Name;
							profileCreateInfo.SVBProfile = true;
							profileCreateInfo.Folder = modSupport.PathWithDestRoot(this.m_SourceProfile, this.Dest_OM);
							this.m_DestProfile = (SVBProfile)this.Dest_OM.Profiles.AddEx(profileCreateInfo);
						}
						// AutoSave is turned off before the property changes, which the single
						// SaveEx below then writes.
						this.m_DestProfile.AutoSave = false;
						this.m_DestProfile.Description = this.m_SourceProfile.Description;
						this.m_DestProfile.CodeParameter = this.m_SourceProfile.CodeParameter;
						this.m_DestProfile.SVBCodeInfo.Type = this.m_SourceProfile.SVBCodeInfo.Type;
						this.m_DestProfile.SVBCodeInfo.EmbeddedCode = this.m_SourceProfile.SVBCodeInfo.EmbeddedCode;
						// Embedded code is copied whatever the type. For links, the source
						// document is remapped to its destination match; a linked object that is
						// not a BinaryDocument makes the cast throw into the outer catch.
						if (this.m_DestProfile.SVBCodeInfo.Type == CodeType.cstLink)
						{
							this.m_DestProfile.SVBCodeInfo.LinkedObject = this.m_SourceItems.FindDocument(this.Dest_OM, (BinaryDocument)this.m_SourceProfile.SVBCodeInfo.LinkedObject);
						}
						this.m_Logger.CurrentOperation = "Retrieving columns";
						// Fills the destination columns using a StatApp built from the source
						// connection. This must run before the loop, which indexes those columns.
						this.m_DestProfile.RetrieveColumns(modSupport.StatApp(this.Source_OM, this.m_SourceItems.SourceConnectionString, this.m_Logger));
						int count = this.m_SourceProfile.Columns.Count;
						// Columns are paired by position, from 1 up to the source column count.
						for (int i = 1; i <= count; i++)
						{
							this.CopyColumn(this.m_SourceProfile.Columns.get_Item(i), this.m_DestProfile.Columns.get_Item(i));
						}
						this.CopySetInfo(this.m_SourceProfile.SetInfo, this.m_DestProfile.SetInfo);
						modSupport.CopyAccessPermissions(this.m_SourceProfile.AccessControlList, this.m_DestProfile.AccessControlList, this.Dest_OM, this.m_SourceItems.AlwaysUpdateACL, this.m_SourceItems.RemoveMissingAccountsFromDestination);
						// Only updates of an existing profile bump the document version and add an
						// SPC change log entry.
						if (!flag3)
						{
							profileUpdateInfo.BumpDocumentVersion = true;
						}
						this.m_DestProfile.SaveEx(profileUpdateInfo);
						SPCLib.CssSPC sPC = modSupport.GetSPC(this.Dest_OM);
						if (!flag3)
						{
							sPC.AddLogEntry("change", "", "profile", Conversions.ToString(this.m_DestProfile.ID), "", "", "", "", 0, 0, this.m_DestProfile.Name);
						}
						this.m_Logger.CurrentOperation = Resources.ApprovingProfile;
						// Approval needs latest-approved mode, AutoApprove and a loaded approved
						// revision, and it approves the destination's revision as it stands after
						// the save.
						if (this.m_SourceItems.GetLatestApproved & this.m_SourceItems.AutoApprove & flag)
						{
							this.Dest_OM.Profiles.Approve(this.m_DestProfile.ID, Conversions.ToInteger(NewLateBinding.LateGet(this.Dest_OM.Profiles.get_ItemByID(this.m_DestProfile.ID), null, "Revision", new object[0], null, null, null)), Resources.ApprovedByMigrationUtility, this.m_SourceItems.ApprovalType, false, 0);
						}
						if (flag3)
						{
							this.m_Logger.AddToLog(Resources.str186, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
						}
						else
						{
							this.m_Logger.AddToLog(Resources.str187, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
						}
						// When the source belongs to a traceability folder, the destination
						// profile joins the folder at the matching destination path; otherwise it
						// leaves any destination folder holding it. An exception in this block
						// returns false even though the save has already happened.
						SPCFolder sPCFolder = (SPCFolder)this.Source_OM.ProductTraceabilityHelper[this.m_SourceProfile];
						if (sPCFolder != null)
						{
							SPCFolder sPCFolder2 = this.Dest_OM.FindFolder(modSupport.PathWithDestRoot(sPCFolder.Path, this.Dest_OM));
							if (!sPCFolder2.UnitOperationInfo.Participants.get_Contain(this.m_DestProfile))
							{
								sPCFolder2.UnitOperationInfo.Participants.Add(this.m_DestProfile);
							}
						}
						else
						{
							sPCFolder = (SPCFolder)this.Dest_OM.ProductTraceabilityHelper[this.m_DestProfile];
							if (sPCFolder != null)
							{
								if (sPCFolder.UnitOperationInfo.Participants.get_Contain(this.m_DestProfile))
								{
									sPCFolder.UnitOperationInfo.Participants.Remove(this.m_DestProfile);
								}
							}
						}
						bool flag5 = true;
						result2 = flag5;
					}
					result = result2;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					this.m_Logger.AddException(ex2, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					bool flag6 = false;
					ProjectData.ClearProjectError();
					result = flag6;
				}
				return result;
			}
		}

		/// <summary>
		/// Copies each listed column setting. GetObjectValue gives the destination its own copy
		/// when AssociatedCharacteristics is a boxed value type.
		/// </summary>
		private void CopyColumn(SVBProfileColumn oSourceColumn, SVBProfileColumn oDestColumn)
		{
			this.m_Logger.CurrentOperation = Resources.CopyingSVBColumns;
			oDestColumn.TargetName = oSourceColumn.TargetName;
			oDestColumn.TargetType = oSourceColumn.TargetType;
			oDestColumn.AssociatedCharacteristics = RuntimeHelpers.GetObjectValue(oSourceColumn.AssociatedCharacteristics);
			oDestColumn.AutoUpdate = oSourceColumn.AutoUpdate;
			oDestColumn.Filterable = oSourceColumn.Filterable;
			oDestColumn.FilterRequired = oSourceColumn.FilterRequired;
			oDestColumn.FilterSequence = oSourceColumn.FilterSequence;
			oDestColumn.SingleCriterionOnly = oSourceColumn.SingleCriterionOnly;
			oDestColumn.SpecificationType = oSourceColumn.SpecificationType;
			oDestColumn.ProductTraceabilityRole = oSourceColumn.ProductTraceabilityRole;
			oDestColumn.ProductTraceabilityAggregationType = oSourceColumn.ProductTraceabilityAggregationType;
		}

		/// <summary>
		/// Copies the three SetInfo settings onto the destination profile's SetInfo.
		/// </summary>
		private void CopySetInfo(SetInfo oSourceSetInfo, SetInfo oDestSetInfo)
		{
			this.m_Logger.CurrentOperation = Resources.str190;
			oDestSetInfo.CalcSigmaSampleCount = oSourceSetInfo.CalcSigmaSampleCount;
			oDestSetInfo.Enabled = oSourceSetInfo.Enabled;
			oDestSetInfo.StartingName = oSourceSetInfo.StartingName;
		}
	}
}
