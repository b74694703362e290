/*
 * Validates and copies characteristics from a source object manager to a destination one, matching
 * them by name within their folder paths. ValidateChar and CopyChar can both switch to the latest
 * approved source revision, then use FindChar to locate the destination counterpart. CopyChar
 * creates or updates that counterpart, maps its defect, cause and action label IDs to destination
 * labels found through modLabel.FindLabel, saves it, may approve it and writes an SPC log entry.
 * Both catch exceptions, report them to the logger and return false. ExtractAllChar collects the
 * characteristics a standard profile takes as inputs.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SYRANIX
{
	static class modChar
	{
		
		/// <summary>
		/// Tries each path from GetItemPaths in order and returns the first destination
		/// characteristic whose name matches src_char's name, ignoring case. Returns null if no
		/// path yields a match.
		/// </summary>
		public static TalreRix.Characteristic FindChar(TalreRix.ObjectManager OM, TalreRix.Characteristic src_char)
		{
			string[] paths = modSupport.GetItemPaths(src_char);
			for (int i = Information.LBound( paths, 1); i <= Information.UBound( paths, 1); i++)
			{
				//root                    
				if (StringType.StrCmp(paths[i], "", true) == 0)
				{
					// An empty path means the root. Only characteristics whose own Path is empty
					// count here, and the search ends with null if none matches, so any later
					// paths are not tried.
					foreach (TalreRix.Characteristic char_obj in OM.Characteristics)
					{
						{
							if (Strings.StrComp(char_obj.Name, src_char.Name, CompareMethod.Text) == 0)
							{
								if (StringType.StrCmp(char_obj.Path, "", true) == 0)
								{
									return char_obj;
								}
							}
						}
					}
					return null;
				}
				
				//folder            
				TalreRix.SPCFolder folder;
				// The path is rebased onto the destination's root folder; if that folder is
				// missing, the loop moves on to the next path.
				folder = OM.FindFolder(modSupport.PathWithDestRoot(paths[i], OM));
				if (folder != null)
				{
					object rtn_array;
					// The folder list is a late-bound array, so each element's name is read
					// through late binding and compared as text, ignoring case.
					rtn_array = folder.get_List(TalreRix.FolderObjectType.spcFolderObjChar);
					for (int j = Information.LBound( (Array)rtn_array, 1); j <= Information.UBound( (Array)rtn_array, 1); j++)
					{
						if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(rtn_array, new object[] {j}, null), null, "name", new object[0], null, null, null)), src_char.Name, CompareMethod.Text) == 0)
						{
							return (TalreRix.Characteristic) NewLateBinding.LateIndexGet(rtn_array, new object[] {j}, null);
						}
					}
				}
			}

			return null;
		}
		
		
		/// <summary>
		/// Passes when the label already exists in the destination or is itself among the source
		/// items selected for migration. Otherwise it logs an error naming the label.
		/// </summary>
		private static bool DoValidateDefectLabel(TalreRix.ObjectManager dst_om, TalreRix.Label src_lab, CLogger oLogger, CSourceItems oSourceItems)
		{
			bool rtn = false;
			
			//determine if the defect label can be migrated
			TalreRix.Label l = modLabel.FindLabel(dst_om, src_lab);
			if ((l == null) && (! oSourceItems.Contains(src_lab)))
			{
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str250 + " " + src_lab.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
			}
			else
			{
				//ok
				rtn = true;
			}
						
			return rtn;
						
		}
		
		/// <summary>
		/// Only attribute charts are checked. Any other type, or a defect label ID of 0, is treated
		/// as having no label and passes.
		/// </summary>
		private static bool ValidateDefectLabel(TalreRix.ObjectManager src_om, TalreRix.Characteristic src_char, TalreRix.ObjectManager dst_om, CLogger oLogger, CSourceItems oSourceItems)
		{
			if (src_char.Type == TalreRix.CharacteristicType.spcAttributeChart)
			{
				short src_dl_id = (short) src_char.DefectLabelID;
				if (src_dl_id != 0)
				{
					TalreRix.Label src_dl_label = src_om.Labels.get_ItemByID(src_dl_id);
					if (! DoValidateDefectLabel(dst_om, src_dl_label, oLogger, oSourceItems))
					{
						return false;
					}
				}
			}
						
			return true;
						
		}
		
		//Function: ValidateChar
		//Description: This function is called to validate the characteristic object.  It will update the current activity
		//             on the user interface and check to see if the characteristic already exists.
		//Inputs: src_om - Current Source Object Manager
		//        src_char - Current Source Characteristic Object
		//        dst_om - Current Destination Object Manager
		//        oLogger - Current logger object
		//        oSourceItems - Current Source Items Object
		//Outputs: Boolean - True if collection item validated, false otherwise
		public static bool ValidateChar(TalreRix.ObjectManager src_om, TalreRix.Characteristic src_char, TalreRix.ObjectManager dst_om, CLogger oLogger, CSourceItems oSourceItems)
		{
			bool rtn = false;
			
			// Resets the VB Err state so that what Information.Err reports in the catch block
			// comes from this call.
			Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						
			try
			{
				oLogger.CurrentItemObject = src_char;
				if (oSourceItems.GetLatestApproved)
				{
					// With GetLatestApproved set, the latest approved revision replaces src_char
					// for the rest of the method. Without an approved revision the current one is
					// used, unless FailIfNoApproved makes this an error.
					if (src_om.Characteristics.get_ItemByID(src_char.ID).HasApprovedRevision)
					{
						src_char = src_om.Characteristics.get_ItemByRevision(src_char.ID, (int) TalreRix.ApprovedDocVersionNumber.spcLatestApprovedRevision);
					}
					else
					{
						if (oSourceItems.FailIfNoApproved)
						{
							oLogger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return false;
						}
					}
				}
				oSourceItems.ValidateSystemViewPath(src_char.Path, oLogger);
				oLogger.CurrentOperation = SYRANIX.My.Resources.Resources.str207;
				
				//check to see if it already exists
				TalreRix.Characteristic dst_char = modChar.FindChar(dst_om, src_char);
				// Whether the destination exists only changes the info message; the result comes
				// from the defect label check alone.
				if (dst_char == null)
				{
					oLogger.AddToLog(SYRANIX.My.Resources.Resources.str209, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				else
				{
					oLogger.AddToLog(SYRANIX.My.Resources.Resources.str237, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}
				
				//validate defect label
				rtn = ValidateDefectLabel(src_om, src_char, dst_om, oLogger, oSourceItems);
				
			}
			catch (Exception exc)
			{
				// Any exception is recorded through the VB Err object and leaves rtn false.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
				oLogger.AddException(Information.Err());
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			
			
			return rtn;
		}
		
		/// <summary>
		/// Maps an attribute chart's defect label to the destination label with the same name and
		/// path, and sets that label's ID on dst_char. It returns false with an error only when the
		/// destination lacks that label. Other chart types and an ID of 0 leave dst_char untouched
		/// and return true.
		/// </summary>
		private static bool CopyDefectLab(TalreRix.ObjectManager src_om, TalreRix.Characteristic src_char, TalreRix.ObjectManager dst_om, TalreRix.Characteristic dst_char, CLogger oLogger)
		{
			bool rtn = false;
			if (src_char.Type == TalreRix.CharacteristicType.spcAttributeChart)
			{
				
				//get src defect label
				short src_dl_id = (short) src_char.DefectLabelID;
				if (src_dl_id != 0)
				{
					
					//find dst defect label
					TalreRix.Label src_dl_label = src_om.Labels.get_ItemByID(src_dl_id);
					TalreRix.Label dst_dl_label = modLabel.FindLabel(dst_om, src_dl_label);
					if (dst_dl_label == null)
					{
						oLogger.AddToLog2(SYRANIX.My.Resources.Resources.str242 + " " + src_dl_label.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(dst_char.Path), "Label");
						return rtn;
					}
					
					//assign destination defect label
					dst_char.set_DefectLabel(dst_dl_label.ID);
				}
				
			}
						
			//ok
			rtn = true;
						
			return rtn;
						
		}
		
		/// <summary>
		/// Handles one label-ID property, such as CauseLabels or ActionLabels. The source value is
		/// read as a short label ID, resolved to the source label and matched in the destination.
		/// The destination label's ID is then written, so the property holds the destination's ID.
		/// </summary>
		private static bool CopyCALabel(TalreRix.ObjectManager src_om, TalreRix.Characteristic src_char, TalreRix.ObjectManager dst_om, TalreRix.Characteristic dst_char, string lab_prop_name, CLogger oLogger)
		{
			bool rtn = false;
			TalreRix.Properties src_prop = src_char.Properties;
			TalreRix.Properties dst_prop = dst_char.Properties;
			if ((src_prop.get_HasProperty(lab_prop_name)) & ! (src_prop[lab_prop_name] == null))
			{
				
				//get src cause label
				short src_cl_id = Conversions.ToShort( src_prop[lab_prop_name]);
				TalreRix.Label src_cl_label = src_om.Labels.get_ItemByID(src_cl_id);
				TalreRix.Label dst_cl_label = modLabel.FindLabel(dst_om, src_cl_label);
				if (dst_cl_label == null)
				{
					oLogger.AddToLog(SYRANIX.My.Resources.Resources.str250 + " " + src_cl_label.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					return rtn;
				}
				
				//assign destination cause label
				dst_prop[lab_prop_name] = dst_cl_label.ID;
				
			}
			else
			{
				// Without a source value, the destination property is removed rather than kept.
				if (dst_prop.get_HasProperty(lab_prop_name))
				{
					//remove
					dst_prop.Remove(lab_prop_name);
				}
			}
			
			//ok
			rtn = true;
			
			return rtn;
						
		}
		
		/// <summary>
		/// Reads the comment for one revision in a characteristic's revision history. The long ID
		/// is narrowed with Convert.ToInt32, which throws on overflow.
		/// </summary>
		private static string GetRevisionComment(long id, long revisionNumber, TalreRix.ObjectManager OM)
		{
			return modSupport.GetRevisionComment(OM.Characteristics.get_ItemByID(Convert.ToInt32(id)).RevisionHistory, revisionNumber);
		}
		
		//Function: CopyChar
		//Description: This function is called to migrate the characteristic.  It will update the current activity
		//             on the user interface and create the characteristic in the destination database
		//Inputs: src_om - Current Source Object Manager
		//        src_char - Current Source Characteristic Object
		//        dst_om - Current Destination Object Manager
		//        oLogger - Current logger object
		//        sourceItems - Current Source Items Object
		//Outputs: Boolean - True if collection item copied, false otherwise			
		public static bool CopyChar(TalreRix.ObjectManager src_om, TalreRix.Characteristic src_char, TalreRix.ObjectManager dst_om, CLogger oLogger, CSourceItems sourceItems)
		{
			bool rtn = false;
			bool getLatestApproved = false;
			int src_rev = default(int);
			
			try
			{
				
				//update the activity
				oLogger.CurrentItemObject = src_char;
				
				// Here src_rev comes from ApprovedRevision. The getLatestApproved flag then stops
				// the current Revision from overwriting it, and it also enables the approval step.
				if (sourceItems.GetLatestApproved)
				{
					if (src_om.Characteristics.get_ItemByID(src_char.ID).HasApprovedRevision)
					{
						src_char = src_om.Characteristics.get_ItemByRevision(src_char.ID, (int) TalreRix.ApprovedDocVersionNumber.spcLatestApprovedRevision);
						src_rev = src_om.Characteristics.get_ItemByID(src_char.ID).ApprovedRevision;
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
				
				//create the characteristic update object
				TalreRix.CharacteristicUpdateInfo oUpdateInfo = new TalreRix.CharacteristicUpdateInfoClass();
				// The global audit reason is the starting point. The revision-based reason built
				// below replaces it, or the default reason does if building that one fails.
				oUpdateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
				
				// Stops with false when CreateFolderIfNecessary reports failure for the source
				// path.
				if (! sourceItems.CreateFolderIfNecessary(src_char.Path))
				{
					return false;
				}
				
				//check to see if it already exists
				TalreRix.Characteristic dst_char;
				dst_char = modChar.FindChar(dst_om, src_char);
				bool bNewObject = true;
				
				
				try
				{
					
					if (! getLatestApproved)
					{
						src_rev = src_om.Characteristics.get_ItemByID(src_char.ID).Revision;
					}
					
					
					// The skip check runs unless ForceUpdate is set or the source revision is 0.
					// If the destination's current revision comment already records this source
					// revision and root folder name, the skip is logged and the method returns
					// true without saving. When no destination characteristic exists, reading
					// dst_char.ID throws, and the empty catch lets the copy go on.
					if (! sourceItems.ForceUpdate && src_rev != 0)
					{
						//validate the revision comment
						try
						{
							//get the revision number
							long dest_rev = dst_om.Characteristics.get_ItemByID(dst_char.ID).Revision;
							
							if (dest_rev > 0L)
							{
								if (modSupport.RevisionAlreadyExists(src_rev, src_om.RootFolder.Name, GetRevisionComment(dst_char.ID, dest_rev, dst_om)))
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
					
					// Any failure while reading revision data falls through to
					// MakeDefaultChangeReason.
					oUpdateInfo.AuditLogReason = modSupport.MakeChangeReason(oUpdateInfo.AuditLogReason, GetRevisionComment(src_char.ID, src_rev, src_om), src_om, src_rev);
					
				}
				catch (Exception xe)
				{
					oUpdateInfo.AuditLogReason = modSupport.MakeDefaultChangeReason(oUpdateInfo.AuditLogReason);
				}
				
				
				
				//create the characteristic create object (when creating the new characteristic)
				TalreRix.CharacteristicCreateInfo oCreateInfo = new TalreRix.CharacteristicCreateInfoClass();
				// A new characteristic is created with type, name, chart type and destination
				// folder, while an existing one only has its Type overwritten. bNewObject is
				// cleared on creation and stays true for an existing characteristic; the logging
				// at the end depends on this.
				if (dst_char == null)
				{
					bNewObject = false;
					oCreateInfo.AuditLogReason = modLogging.g_AuditLoggingReason;
					oCreateInfo.Type = src_char.Type;
					oCreateInfo.Name = src_char.Name;
					oCreateInfo.ChartType = src_char.ChartType;
					oCreateInfo.Folder = modSupport.PathWithDestRoot(src_char, dst_om);
					
					//add the new characteristic
					
					dst_char = dst_om.Characteristics.AddEx(oCreateInfo);
					// AutoSave is turned off in both branches before any property is assigned.
					// SaveEx below then writes the changes with oUpdateInfo's audit reason.
					dst_char.AutoSave = false;
					
				}
				else
				{
					dst_char.AutoSave = false;
					dst_char.Type = src_char.Type;
				}
				
				//assign the data
				dst_char.Description = src_char.Description;
				
				//assign the product traceability role
				dst_char.ProductTraceabilityRole = src_char.ProductTraceabilityRole;
				
				//assign the product traceability aggregation type
				dst_char.ProductTraceabilityAggregationType = src_char.ProductTraceabilityAggregationType;
				
				
				//assign the enableCheckReasonableValue
				if (src_char.Type == TalreRix.CharacteristicType.spcVariableChart)
				{
					// Reasonable-value checking applies only to variable charts, and the high and
					// low bounds are copied only when the check is enabled.
					dst_char.EnableCheckReasonableValue = src_char.EnableCheckReasonableValue;
					//assign the new high end point and low end point
					if (dst_char.EnableCheckReasonableValue)
					{
						dst_char.ResolutionHigh = src_char.ResolutionHigh;
						dst_char.ResolutionLow = src_char.ResolutionLow;
					}
				}
				
				
				//assign the defect label
				if (! CopyDefectLab(src_om, src_char, dst_om, dst_char, oLogger))
				{
					// A missing destination defect label stops the copy with false before SaveEx,
					// so the values assigned above are not saved.
					return rtn;
				}
				
				//copy props
				modSupport.CopyProps(src_char.Properties, dst_char.Properties, true);
				
				//cause and action
				
				//cause labels
				if (! CopyCALabel(src_om, src_char, dst_om, dst_char, "CauseLabels", oLogger))
				{
					// Cause and action labels are handled after CopyProps, so the destination
					// label IDs they set, or the properties they remove, are what gets saved.
					return rtn;
				}
				
				//action label
				if (! CopyCALabel(src_om, src_char, dst_om, dst_char, "ActionLabels", oLogger))
				{
					return rtn;
				}
				
				//save the characteristic
				dst_char.SaveEx(oUpdateInfo);
				
				oLogger.AddToLog(SYRANIX.My.Resources.Resources.str200, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				
				//approve
				oLogger.CurrentOperation = "Approving document";
				
				// Approval happens only when latest approved was requested, auto-approve is on and
				// an approved source revision was actually used. It approves the destination's
				// current revision after the save.
				if (sourceItems.GetLatestApproved && sourceItems.AutoApprove && getLatestApproved)
				{
					dst_om.Characteristics.Approve(dst_char.ID, dst_om.Characteristics.get_ItemByID(dst_char.ID).Revision, SYRANIX.My.Resources.Resources.ApprovedByMigrationUtility, sourceItems.ApprovalType, false, 0);
				}
				
				
				//logging
				
				SPCLib.CssSPC spc;
				spc = modSupport.GetSPC(dst_om);
				// bNewObject is true for an updated characteristic, which logs change; a created
				// one logs create.
				if (bNewObject)
				{
					spc.AddLogEntry("change", "", "char", Convert.ToString(dst_char.ID), "", "", "", "", 0, 0, dst_char.Name);
				}
				else
				{
					spc.AddLogEntry("create", "", "char", Convert.ToString(dst_char.ID), "", "", "", "", 0, 0, dst_char.Name);
				}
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
		
		/// <summary>
		/// Returns the characteristics among a standard profile's input items, in input order.
		/// Non-characteristic inputs are skipped, and an empty array is returned when there are
		/// none.
		/// </summary>
		public static TalreRix.Characteristic[] ExtractAllChar(TalreRix.ObjectManager OM, TalreRix.StandardProfile prof)
		{
			TalreRix.Characteristic[] rtn_char =  new TalreRix.Characteristic[0];
			TalreRix.StandardProfileInputDescription inputDesc = prof.InputDescription;
			short count = 0;
			foreach (TalreRix.StandardProfileInputItem inputItem in inputDesc)
			{
				{
					if (inputItem.IsCharacteristic)
					{
						TalreRix.Characteristic tmp_char = OM.Characteristics.get_ItemByID(inputItem.ID);
						count = (short) (count + 1);
						// CopyArray keeps the existing elements while the array grows by one per
						// match. After the third characteristic the array has length 3, and the
						// new one sits at index 2.
						rtn_char = (TalreRix.Characteristic[]) Microsoft.VisualBasic.CompilerServices.Utils.CopyArray( (Array) rtn_char, new TalreRix.Characteristic[checked(count - 1 + 1)]);
						rtn_char[count - 1] = tmp_char;
					}
				}
			}
			return rtn_char;
		}
	}
}
