using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SYRANIX
{
	/// <summary>
	/// Validates and finds labels, resolving them by folder path and name.
	/// </summary>
	static class modLabel
	{
		
		public static bool ValidateLabel(TalreRix.ObjectManager Dest_OM, CSourceItems sourceItems, TalreRix.ObjectManager Source_OM, TalreRix.Label oSourceLabel, CLogger oLogger)
		{
			
			oLogger.CurrentItemObject = oSourceLabel;
			
			// The latest approved revision is used when it is requested and one exists. The
			// absence of one fails validation only when FailIfNoApproved is set.
			if (sourceItems.GetLatestApproved)
			{
				if (Source_OM.Labels.get_ItemByID(oSourceLabel.ID).HasApprovedRevision)
				{
					oSourceLabel = Source_OM.Labels.get_ItemByRevision(oSourceLabel.ID, (int) TalreRix.ApprovedDocVersionNumber.spcLatestApprovedRevision);
				}
				else
				{
					if (sourceItems.FailIfNoApproved)
					{
						oLogger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return false;
					}
				}
			}
			
			
			TalreRix.Label found_label = FindLabel(Dest_OM, oSourceLabel);
			if (found_label == null)
			{
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str137, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
			}
			else
			{
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str138, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
			}
			
			
			
			//do source validation
			
			//external database connection
			if (oSourceLabel.ListType == TalreRix.LabelListType.spcLabelExternalDBList)
			{
				if (oSourceLabel.ExternalDatabaseConnection != null)
				{
					  TalreRix.ExternalDatabaseConnection extConn = (TalreRix.ExternalDatabaseConnection) oSourceLabel.ExternalDatabaseConnection;
						if (modConnection.FindConnection(Dest_OM, extConn.Name) == null)
						{
							if (! sourceItems.Contains(extConn))
							{
								oLogger.AddToLog(SYRANIX.My.Resources.Resources.str183 + " " + extConn.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
								return false;
							}
						}
				}
			}
			
			return true;
			
		}
		
		/// <summary>
		/// The label id is narrowed to Int32 for ItemByID, and an out-of-range value throws.
		/// </summary>
		private static string GetRevisionComment(long id, long revisionNumber, TalreRix.ObjectManager OM)
		{
			return modSupport.GetRevisionComment(OM.Labels.get_ItemByID(Convert.ToInt32(id)).RevisionHistory, revisionNumber);
		}

		//Function: FindLabel
		//Description: This function is called to find a label.
		//Inputs: OM - The object manager being used
		//        lbl - The label being searched for        
		//Outputs: Label - A label object
		public static TalreRix.Label FindLabel(TalreRix.ObjectManager OM, TalreRix.Label lbl)
		{
			// This follows the same lookup as modChar.FindChar: paths are tried in order, and the
			// root path ends the search.
			string[] paths = modSupport.GetItemPaths(lbl);
			for (int i = Information.LBound( paths, 1); i <= Information.UBound( paths, 1); i++)
			{
				//root                    
				if (StringType.StrCmp(paths[i], "", true) == 0)
				{
					foreach (TalreRix.Label lbl_obj in OM.Labels)
					{
						{
							if (Strings.StrComp(lbl_obj.Name, lbl.Name, CompareMethod.Text) == 0)
							{
								if (StringType.StrCmp(lbl_obj.Path, "", true) == 0)
								{
									return lbl_obj;
								}
							}
						}
					}
					return null;
				}
				
				//folder            
				TalreRix.SPCFolder folder;
				folder = OM.FindFolder(modSupport.PathWithDestRoot(paths[i], OM));
				if (folder != null)
				{
					object rtn_array;
					rtn_array = folder.get_List(TalreRix.FolderObjectType.spcFolderObjLabel);
					for (int j = Information.LBound( (Array)rtn_array, 1); j <= Information.UBound( (Array)rtn_array, 1); j++)
					{
						if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(rtn_array, new object[] {j}, null), null, "name", new object[0], null, null, null)), lbl.Name, CompareMethod.Text) == 0)
						{
							return (TalreRix.Label) NewLateBinding.LateIndexGet(rtn_array, new object[] {j}, null);
						}
					}
				}
			}

			return null;
		}

		//Function: CopyLabel
		//Description: This function is called to migrate the label.  It creates the label in the destination
		//             database, or updates the one found there, with its values and its database connection
		//Inputs: Dest_OM - Current Destination Object Manager
		//        Source_OM - Current Source Object Manager
		//        oSourceLabel - Current Source Label Object
		//        oLogger - Current logger object
		//        sourceItems - Current Source Items Object
		//Outputs: Boolean - True if the label was copied, false otherwise
		public static bool CopyLabel(TalreRix.ObjectManager Dest_OM, TalreRix.ObjectManager Source_OM, TalreRix.Label oSourceLabel, CLogger oLogger, CSourceItems sourceItems)
		{
			bool rtn = false;
			bool getLatestApproved = false;
			int src_rev = default(int);

			try
			{
				oLogger.CurrentItemObject = oSourceLabel;

				// As for characteristics, the approved revision is copied when it is asked for and
				// there is one.
				if (sourceItems.GetLatestApproved)
				{
					if (Source_OM.Labels.get_ItemByID(oSourceLabel.ID).HasApprovedRevision)
					{
						oSourceLabel = Source_OM.Labels.get_ItemByRevision(oSourceLabel.ID, (int) TalreRix.ApprovedDocVersionNumber.spcLatestApprovedRevision);
						src_rev = Source_OM.Labels.get_ItemByID(oSourceLabel.ID).ApprovedRevision;
						getLatestApproved = true;
					}
					else
					{
						if (sourceItems.FailIfNoApproved)
						{
							oLogger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return false;
						}
					}
				}

				TalreRix.LabelUpdateInfo oUpdateInfo = new TalreRix.LabelUpdateInfoClass();
				oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;

				if (! sourceItems.CreateFolderIfNecessary(oSourceLabel.Path))
				{
					return false;
				}

				TalreRix.Label dst_label = FindLabel(Dest_OM, oSourceLabel);
				bool bNewObject = dst_label == null;

				try
				{
					if (! getLatestApproved)
					{
						src_rev = Source_OM.Labels.get_ItemByID(oSourceLabel.ID).Revision;
					}

					// The copy is skipped when the destination's current revision comment already
					// names this source revision and root folder.
					if (! sourceItems.ForceUpdate && src_rev != 0)
					{
						try
						{
							long dest_rev = Dest_OM.Labels.get_ItemByID(dst_label.ID).Revision;
							if (dest_rev > 0L)
							{
								if (modSupport.RevisionAlreadyExists(src_rev, Source_OM.RootFolder.Name, GetRevisionComment(dst_label.ID, dest_rev, Dest_OM)))
								{
									oLogger.AddToLog(string.Format(SYRANIX.My.Resources.Resources.SDMSUpdateSkipped, src_rev), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
									return true;
								}
							}
						}
						catch (Exception xe)
						{
							//first version
						}
					}

					oUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oUpdateInfo.AuditLogReason, GetRevisionComment(oSourceLabel.ID, src_rev, Source_OM), Source_OM, src_rev);
				}
				catch (Exception xe)
				{
					oUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oUpdateInfo.AuditLogReason);
				}

				if (bNewObject)
				{
					TalreRix.LabelCreateInfo oCreateInfo = new TalreRix.LabelCreateInfoClass();
					oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					oCreateInfo.Name = oSourceLabel.Name;
					oCreateInfo.Type = oSourceLabel.Type;
					oCreateInfo.ListType = oSourceLabel.ListType;
					oCreateInfo.Folder = modSupport.PathWithDestRoot(oSourceLabel, Dest_OM);
					dst_label = Dest_OM.Labels.AddEx(oCreateInfo);
				}

				dst_label.AutoSave = false;
				dst_label.Description = oSourceLabel.Description;
				dst_label.DisplayFormat = oSourceLabel.DisplayFormat;
				dst_label.ProductTraceabilityRole = oSourceLabel.ProductTraceabilityRole;
				dst_label.ProductTraceabilityAggregationType = oSourceLabel.ProductTraceabilityAggregationType;

				// A list read from a database keeps its query, on the destination connection of the
				// same name; any other list gets the source's values.
				if (oSourceLabel.ListType == TalreRix.LabelListType.spcLabelExternalDBList)
				{
					if (oSourceLabel.ExternalDatabaseConnection != null)
					{
						TalreRix.ExternalDatabaseConnection extConn = (TalreRix.ExternalDatabaseConnection) oSourceLabel.ExternalDatabaseConnection;
						TalreRix.ExternalDatabaseConnection dst_conn = modConnection.FindConnection(Dest_OM, extConn.Name);
						if (dst_conn == null)
						{
							oLogger.AddToLog(SYRANIX.My.Resources.Resources.str183 + " " + extConn.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return rtn;
						}
						dst_label.ExternalDatabaseConnection = dst_conn;
					}
					dst_label.SQL = oSourceLabel.SQL;
				}
				else
				{
					dst_label.LabelValueList.RemoveAll();
					foreach (TalreRix.LabelValue oValue in oSourceLabel.LabelValueList)
					{
						dst_label.LabelValueList.Add(oValue.Name);
					}
				}

				dst_label.SaveEx(oUpdateInfo);

				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str200, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

				oLogger.CurrentOperation = "Approving document";
				if (sourceItems.GetLatestApproved && sourceItems.AutoApprove && getLatestApproved)
				{
					Dest_OM.Labels.Approve(dst_label.ID, Dest_OM.Labels.get_ItemByID(dst_label.ID).Revision, SYRANIX.My.Resources.Resources.ApprovedByMigrationUtility, sourceItems.ApprovalType, false, 0);
				}

				SPCLib.CssSPC spc = modSupport.GetSPC(Dest_OM);
				spc.AddLogEntry(bNewObject ? "create" : "change", "", "label", Convert.ToString(dst_label.ID), "", "", "", "", 0, 0, dst_label.Name);
				rtn = true;
			}
			catch (Exception xe)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(xe);
				oLogger.AddException(Information.Err());
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}

			return rtn;
		}

		//Function: FindSEWSSLabels
		//Description: Finds the labels whose values the columns of a data configuration are bound to
		//Inputs: OM - The object manager being used
		//        oProf - The data configuration
		//        labels - Receives the labels found, each once
		//Outputs: Integer - The number of labels found
		public static int FindSEWSSLabels(TalreRix.ObjectManager OM, TalreRix.ExternalProfile oProf, ref TalreRix.Label[] labels)
		{
			int count = 0;
			foreach (TalreRix.ExternalQuery oQuery in oProf.ExternalQueries)
			{
				foreach (TalreRix.ExternalColumn oCol in oQuery.Columns)
				{
					if (oCol.CAValueListLabel != 0)
					{
						TalreRix.Label lbl = OM.Labels.get_ItemByID(oCol.CAValueListLabel);
						if (lbl != null && Array.IndexOf(labels, lbl) < 0)
						{
							count = count + 1;
							labels = (TalreRix.Label[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray( (Array) labels, new TalreRix.Label[count]);
							labels[count - 1] = lbl;
						}
					}
				}
			}
			return count;
		}
	}
}
