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
				if (Source_OM.Labels.ItemByID[oSourceLabel.ID].HasApprovedRevision)
				{
					oSourceLabel = Source_OM.Labels.ItemByRevision[oSourceLabel.ID, (int) TalreRix.ApprovedDocVersionNumber.spcLatestApprovedRevision];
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
			return modSupport.GetRevisionComment(OM.Labels.ItemByID[Convert.ToInt32(id)].RevisionHistory, revisionNumber);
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
					rtn_array = folder.List[TalreRix.FolderObjectType.spcFolderObjLabel];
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
	}
}
