/*
 * Builds and maintains a WinForms TreeView that mirrors an SPC system-view folder hierarchy,
 * loading folders lazily. A folder node that has not been expanded holds one placeholder child
 * with a null Tag. PopulateTree removes that placeholder and adds the folder's subfolders and
 * objects. Type-specific helpers then hang related items under each object node: labels, stations,
 * connections, component monitors or HDFS servers. SelectObjectInTree follows an object's path
 * from the first root node, expanding placeholders with PopulateTree on the way. It then checks
 * the matching node and cascades the check through ChkAllChildNodes, while CheckForDummyNodes
 * reports whether unexpanded placeholders remain below a node.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SYRANIX.My.Resources;
using SPCLib;
using STATISTICADataMiner;
using TalreRix;
using Label = TalreRix.Label;

namespace SYRANIX
{
	/// <summary>
	/// Holds only static methods and no fields, so every call works purely on the TreeNode,
	/// ObjectManager and CLogger passed to it.
	/// </summary>
	internal sealed class modTreeView
	{
		/// <summary>
		/// oTreeFolder.Tag must be an SPCFolder. Returns true unless an exception reaches the outer
		/// catch, which shows a message box and returns false. A recursive call passes only the
		/// first five arguments, so deeper levels run with bCheckForHDFSandSBDAObjects at its
		/// default of false.
		/// </summary>
		public static bool PopulateTree(TreeNode oTreeFolder, ObjectManager OM, CLogger oLogger, bool bNoAliasedItems = false, bool bRecursive = false, bool bCheckForHDFSandSBDAObjects = false)
		{
			// A first child with a null Tag is the placeholder added by the non-recursive branch
			// below; it is removed before the real children are added under the folder.
			if (oTreeFolder.FirstNode != null && oTreeFolder.FirstNode.Tag == null)
			{
				oTreeFolder.FirstNode.Remove();
			}
			checked
			{
				bool result;
				try
				{
					// Repainting stays suspended until EndUpdate, which is called both on the
					// normal path and in the outer catch.
					oTreeFolder.TreeView.BeginUpdate();
					SPCFolder sPCFolder = (SPCFolder)oTreeFolder.Tag;
					IEnumerator enumerator = default(IEnumerator);
					try
					{
						// Subfolders are added first, so they come before all other object nodes
						// in the folder's node order.
						enumerator = ((IEnumerable)sPCFolder.get_List(FolderObjectType.SPC_FO_FOLDER)).GetEnumerator();
						while (enumerator.MoveNext())
						{
							SPCFolder sPCFolder2 = (SPCFolder)enumerator.Current;
							TreeNode treeNode = new TreeNode();
							treeNode = new TreeNode(sPCFolder2.@Name);
							treeNode.@ImageKey = "Folder";
							treeNode.@SelectedImageKey = "Folder";
							treeNode.@Tag = sPCFolder2;
							// Node Name is the lookup key used by TreeNodeCollection.Find in
							// SelectObjectInTree.
							treeNode.@Name = sPCFolder2.@Name;
							oTreeFolder.Nodes.Add(treeNode);
							if (bRecursive)
							{
								PopulateTree(treeNode, OM, oLogger, bNoAliasedItems, bRecursive);
							}
							else
							{
								// An empty child with a null Tag makes the node show an expand
								// glyph without loading its contents; CheckForDummyNodes and
								// SelectObjectInTree recognise it by the null Tag.
								treeNode.Nodes.Add(new TreeNode());
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}
					// If listing the folder's objects fails, the failure is logged against the
					// folder and obj stays null, so only the subfolders appear.
					object obj = null;
					try
					{
						obj = (sPCFolder.get_List(FolderObjectType.cOBJECT_SYSTEMVIEW_ALL));
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						oLogger.CurrentItemObject = sPCFolder;
						oLogger.AddToLog(string.Format(Resources.ErrorListingFolderContents, ex2.Message), CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						ProjectData.ClearProjectError();
					}
					if (obj != null)
					{
						// The late-bound array may not start at index zero, so bounds come from
						// LBound/UBound and every element is read by late-bound index.
						long lowerBound = Information.LBound((Array)obj, 1);
						long upperBound = Information.UBound((Array)obj, 1);
						for (long num = lowerBound; num <= upperBound; num++)
						{
							if (NewLateBinding.LateIndexGet(obj, new object[1]
							{
								num
							}, null) != null)
							{
								object obj2 = NewLateBinding.LateIndexGet(obj, new object[1]
								{
									num
								}, null);
								// An element for which CurrentItemObject cannot be assigned is
								// skipped silently, and no node is created for it.
								try
								{
									oLogger.CurrentItemObject = (obj2);
								}
								catch (Exception ex3)
								{
									ProjectData.SetProjectError(ex3);
									ProjectData.ClearProjectError();
									continue;
								}
								// The non-short-circuit & means HasAliases runs for every item,
								// even when bNoAliasedItems is false. Only when both are true is
								// the item left out, with a warning.
								bool flag = bNoAliasedItems & modSupport.HasAliases(obj2);
								if (flag)
								{
									oLogger.AddToLog(Resources.str144, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
								}
								else
								{
									TreeNode treeNode2 = new TreeNode(Conversions.ToString(NewLateBinding.LateGet(obj2, null, "Name", new object[0], null, null, null)));
									// The image list is taken from the TreeView's parent cast to
									// frmMain, so this code needs the tree to sit directly on that
									// form.
									frmMain frmMain = (frmMain)oTreeFolder.TreeView.Parent;
									treeNode2.@ImageKey = (modSupport.GetImageKey(obj2, frmMain.ImageList1));
									treeNode2.@SelectedImageKey = (treeNode2.@ImageKey);
									treeNode2.@Name = (Conversions.ToString(NewLateBinding.LateGet(obj2, null, "Name", new object[0], null, null, null)));
									oTreeFolder.Nodes.Add(treeNode2);
									// Dispatch works on the case-insensitive runtime type name. In
									// each branch a failed child population removes the new node
									// and continues, so the node never reaches the Tag assignment
									// at the bottom.
									string a = Versioned.TypeName(obj2);
									bool flag2 = Operators.CompareString(a, "Monitor", TextCompare: true) == 0;
									if (flag2)
									{
										Monitor monitor;
										try
										{
											monitor = (Monitor)obj2;
											int arg = (monitor.Profile == null) ? 1 : 0;
											// Workspace children are only added for SVB monitors
											// of the visual-setup subtype when
											// bCheckForHDFSandSBDAObjects is set, and the helper's
											// return value is not consulted.
											if (monitor.Type == MonitorType.SPC_MON_SVB && monitor.SVBMonitorSubType == SVBMonitorSubType.SPC_SMON_VISUAL_SETUP && bCheckForHDFSandSBDAObjects)
											{
												PopulateWorkspaceChildren(monitor, treeNode2, OM, oLogger);
											}
										}
										catch (Exception ex4)
										{
											// An exception from the monitor cast or from workspace
											// population is logged with the Err description, and
											// the monitor node is dropped.
											ProjectData.SetProjectError(ex4);
											oLogger.AddToLog(Resources.str208 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
											treeNode2.Remove();
											ProjectData.ClearProjectError();
											continue;
										}
									}
									else
									{
										flag2 = (Operators.CompareString(a, "Characteristic", TextCompare: true) == 0);
										if (flag2)
										{
											Characteristic char_ = (Characteristic)obj2;
											if (!PopulateCharChildren(char_, treeNode2, OM, oLogger))
											{
												treeNode2.Remove();
												continue;
											}
										}
										else
										{
											flag2 = (Operators.CompareString(a, "StandardProfile", TextCompare: true) == 0);
											if (flag2)
											{
												StandardProfile oProf = (StandardProfile)obj2;
												if (!PopulateStdProfileChildren(oProf, treeNode2, OM, oLogger))
												{
													treeNode2.Remove();
													continue;
												}
											}
											else
											{
												flag2 = (Operators.CompareString(a, "ExternalProfile", TextCompare: true) == 0);
												if (flag2)
												{
													ExternalProfile oProf2 = (ExternalProfile)obj2;
													if (!PopulateExtProfileChildren(oProf2, treeNode2, OM, oLogger))
													{
														treeNode2.Remove();
														continue;
													}
												}
												else
												{
													flag2 = (Operators.CompareString(a, "OutputMonitor", TextCompare: true) == 0);
													if (flag2)
													{
														OutputMonitor oReport = (OutputMonitor)obj2;
														if (!PopulateOutputMonitorChildren(oReport, treeNode2, OM, oLogger))
														{
															treeNode2.Remove();
															continue;
														}
													}
													else
													{
														// The && short-circuit runs PopulateLabelChildren
														// only for Label items, so flag2 ends up true only
														// when that population failed.
														flag2 = (Operators.CompareString(a, "Label", TextCompare: true) == 0 && !PopulateLabelChildren((Label)obj2, treeNode2, oLogger));
														if (flag2)
														{
															treeNode2.Remove();
															continue;
														}
													}
												}
											}
										}
									}
									// The Tag is assigned last, read again from the same array
									// slot. Every node that survives the checks above therefore
									// carries its object.
									treeNode2.@Tag = (NewLateBinding.LateIndexGet(obj, new object[1]
									{
										num
									}, null));
								}
							}
						}
					}
					oTreeFolder.TreeView.EndUpdate();
					result = true;
				}
				catch (Exception ex5)
				{
					ProjectData.SetProjectError(ex5);
					Exception ex6 = ex5;
					oTreeFolder.TreeView.EndUpdate();
					// The message box shows the Err description, which ProjectData.SetProjectError
					// has just set from the caught exception.
					Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Exclamation, "Error while populating the system view folder contents.");
					result = false;
					ProjectData.ClearProjectError();
				}
				return result;
			}
		}

		/// <summary>
		/// A null label adds nothing. Otherwise the label becomes a child with an empty key, the
		/// label's Name as text and "Label" as both image keys.
		/// </summary>
		private static void AddLabToCharNode(Characteristic char_, Label lab, TreeNode oNode)
		{
			bool flag = lab != null;
			if (flag)
			{
				TreeNode treeNode = oNode.Nodes.Add("", lab.@Name, "Label", "Label");
				treeNode.@Tag = (lab);
			}
		}

		/// <summary>
		/// Adds up to three label children: the defect label for defect-type characteristics, then
		/// the labels named by the CauseLabels and ActionLabels properties. On an exception it logs
		/// and returns false, and children added before the failure stay on the node.
		/// </summary>
		private static bool PopulateCharChildren(Characteristic char_, TreeNode oNode, ObjectManager OM, CLogger oLogger)
		{
			ProjectData.ClearProjectError();
			bool result;
			checked
			{
				bool flag = false;
				try
				{
					bool flag2 = char_.Type == CharacteristicType.SPC_CT_DEF;
					if (flag2)
					{
						// The ID is narrowed to short under checked. A value outside -32768..32767
						// throws OverflowException, which the catch below logs; an ID of 0 means
						// no defect label.
						short iD = (short)char_.DefectLabelID;
						bool flag5 = (iD != 0);
						if (flag5)
						{
							AddLabToCharNode(char_, OM.Labels.get_ItemByID(iD), oNode);
						}
					}

					// The property value goes through Conversions.ToInteger, so a value that
					// cannot convert throws and is reported through the same catch.
					bool flag3 = char_.Properties["CauseLabels"] != null;
					if (flag3)
					{
						AddLabToCharNode(char_, OM.Labels.get_ItemByID(Conversions.ToInteger(char_.Properties["CauseLabels"])), oNode);
					}
					bool flag4 = char_.Properties["ActionLabels"] != null;
					if (flag4)
					{
						AddLabToCharNode(char_, OM.Labels.get_ItemByID(Conversions.ToInteger(char_.Properties["ActionLabels"])), oNode);
					}
					flag = true;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					oLogger.CurrentItemObject = char_;
					oLogger.AddToLog(Resources.str258 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					ProjectData.ClearProjectError();
				}
				result = flag;
			}
			return result;
		}

		/// <summary>
		/// Adds the profile's input stations, then one node per input label or characteristic, then
		/// the profile's own external connection. Returns false when an exception is logged or when
		/// a characteristic's children fail.
		/// </summary>
		private static bool PopulateStdProfileChildren(StandardProfile oProf, TreeNode oNode, ObjectManager OM, CLogger oLogger)
		{
			bool result = default(bool);
			ProjectData.ClearProjectError();
			try
			{
				InputStations inputStations = oProf.InputStations;
				// Count is narrowed to short under checked, and stations are read 1-based: a Count
				// of 3 reads indices 1, 2 and 3.
				short num = checked((short)inputStations.Count);
				for (short num2 = 1; num2 <= num; num2 = checked((short)(num2 + 1)))
				{
					string text = inputStations[num2];
					TreeNode treeNode = oNode.Nodes.Add("", text, "Station", "Station");
					// The station object is looked up in the ObjectManager by the station name
					// string shown as node text.
					treeNode.@Tag = (OM.Stations[text]);
				}
				Label label = null;
				Characteristic characteristic = null;
				IEnumerator enumerator = oProf.InputDescription.GetEnumerator();
				while (enumerator.MoveNext())
				{
					// The label is tested before the characteristic. Both are reset at the end of
					// each pass, so an item that is neither kind adds no node.
					StandardProfileInputItem current = (StandardProfileInputItem)enumerator.Current;
					if (current.IsLabel)
					{
						label = OM.Labels.get_ItemByID(current.ID);
					}
					else if (current.IsCharacteristic)
					{
						characteristic = OM.Characteristics.get_ItemByID(current.ID);
					}
					if (label != null)
					{
						TreeNode treeNode2 = oNode.Nodes.Add("", label.@Name, modSupport.GetImageKey(label), modSupport.GetImageKey(label));
						treeNode2.@Tag = label;
						// A label backed by an external database list also gets its connection as
						// a grandchild under the label node.
						bool flag3 = label.ListType == LabelListType.SPC_LIST_EXT_DB && label.ExternalDatabaseConnection != null;
						if (flag3)
						{
							ExternalDatabaseConnection externalDatabaseConnection = (ExternalDatabaseConnection)label.ExternalDatabaseConnection;
							treeNode2 = treeNode2.Nodes.Add("", externalDatabaseConnection.@Name, modSupport.GetImageKey(externalDatabaseConnection), modSupport.GetImageKey(externalDatabaseConnection));
							treeNode2.@Tag = (externalDatabaseConnection);
						}
					}
					else if (characteristic != null)
					{
						TreeNode treeNode3 = oNode.Nodes.Add("", characteristic.@Name, modSupport.GetImageKey(characteristic), modSupport.GetImageKey(characteristic));
						treeNode3.@Tag = characteristic;
						// A failure in the characteristic's children ends the method at once with
						// result still false, leaving the remaining input items unprocessed.
						// PopulateCharChildren has already logged the cause.
						if (!PopulateCharChildren(characteristic, treeNode3, OM, oLogger))
						{
							return result;
						}
					}
					label = null;
					characteristic = null;
				}
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
				// The profile-level connection is added after all input items, so it appears last
				// under the profile.
				bool flag5 = oProf.ExternalDatabaseConnection != null;
				if (flag5)
				{
					ExternalDatabaseConnection externalDatabaseConnection2 = (ExternalDatabaseConnection)oProf.ExternalDatabaseConnection;
					TreeNode treeNode4 = oNode.Nodes.Add("", externalDatabaseConnection2.@Name, modSupport.GetImageKey(externalDatabaseConnection2), modSupport.GetImageKey(externalDatabaseConnection2));
					treeNode4.@Tag = (externalDatabaseConnection2);
				}
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				oLogger.CurrentItemObject = (oProf);
				oLogger.AddToLog(Resources.str147 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Only labels whose list type is an external database and which have a connection get a
		/// child node; any other label succeeds with no children. Exceptions are logged with
		/// AddException and give false.
		/// </summary>
		private static bool PopulateLabelChildren(Label oLabel, TreeNode oNode, CLogger oLogger)
		{
			bool result;
			checked
			{
				bool flag;
				try
				{
					bool flag2 = oLabel.ListType == LabelListType.SPC_LIST_EXT_DB && oLabel.ExternalDatabaseConnection != null;
					if (flag2)
					{
						ExternalDatabaseConnection externalDatabaseConnection = (ExternalDatabaseConnection)oLabel.ExternalDatabaseConnection;
						TreeNode treeNode = oNode.Nodes.Add("", externalDatabaseConnection.@Name, modSupport.GetImageKey(externalDatabaseConnection), modSupport.GetImageKey(externalDatabaseConnection));
						treeNode.@Tag = (externalDatabaseConnection);
					}
					flag = true;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					oLogger.CurrentItemObject = (oLabel);
					oLogger.AddException(ex2, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					flag = false;
					ProjectData.ClearProjectError();
				}
				result = flag;
			}
			return result;
		}

		/// <summary>
		/// A profile whose queries include one with SourceStandardProfileInfo returns true at once
		/// with no children. Otherwise its connection node is added, then the labels found by
		/// modLabel.FindSEWSSLabels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private static bool PopulateExtProfileChildren(ExternalProfile oProf, TreeNode oNode, ObjectManager OM, CLogger oLogger)
		{
			ProjectData.ClearProjectError();
			bool result = default(bool);
			checked
			{
				try
				{
					IEnumerator enumerator = default(IEnumerator);
					try
					{
						enumerator = ((IEnumerable)oProf.Queries).GetEnumerator();
						while (enumerator.MoveNext())
						{
							ExternalQuery eq = (ExternalQuery)enumerator.Current;
							bool flag2 = eq.SourceStandardProfileInfo != null;
							if (flag2)
							{
								result = true;
								return result;
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}

					// The connection is resolved by the name held in oProf.Connection.
					ExternalDatabaseConnection externalDatabaseConnection = modConnection.FindConnection(OM, oProf.Connection);
					bool flag3 = externalDatabaseConnection != null;
					if (flag3)
					{
						TreeNode treeNode = oNode.Nodes.Add("", externalDatabaseConnection.@Name, modSupport.GetImageKey(externalDatabaseConnection), modSupport.GetImageKey(externalDatabaseConnection));
						treeNode.@Tag = (externalDatabaseConnection);
					}
					else
					{
						// Err.Raise throws, and the catch below logs str147 and returns false, so
						// no label nodes are added when the connection cannot be resolved. The
						// message includes the connection name only when that name is non-empty.
						bool flag4 = Operators.CompareString(oProf.Connection, "", TextCompare: true) != 0;
						if (flag4)
						{
							Information.Err().Raise(-1, null, Resources.str145 + " " + oProf.Connection, null, null);
						}
						else
						{
							Information.Err().Raise(-1, null, Resources.str146, null, null);
						}
					}
					Label[] array = new Label[0];
					// FindSEWSSLabels fills the array by reference and returns a count. The array
					// is walked only when that count is positive, using its actual bounds.
					int num = modLabel.FindSEWSSLabels(OM, oProf, ref array);
					bool flag5 = num > 0;
					if (flag5)
					{
						int lowerBound = Information.LBound(array, 1);
						int upperBound = Information.UBound(array, 1);
						for (int i = lowerBound; i <= upperBound; i++)
						{
							Label label = array[i];
							TreeNode treeNode2 = oNode.Nodes.Add("", label.@Name, modSupport.GetImageKey(label), modSupport.GetImageKey(label));
							treeNode2.@Tag = (label);
						}
					}
					result = true;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					oLogger.CurrentItemObject = (oProf);
					oLogger.AddToLog(Resources.str147 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					ProjectData.ClearProjectError();
				}
			}
			return result;
		}

		/// <summary>
		/// Adds one child per component monitor, keyed by the monitor's FullPath. A component whose
		/// MonitorID is not found raises an error that stops the loop. Nodes already added remain,
		/// and the method returns false after logging.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public static bool PopulateOutputMonitorChildren(OutputMonitor oReport, TreeNode oNode, ObjectManager OM, CLogger oLogger)
		{
			ProjectData.ClearProjectError();
			bool result = default(bool);
			checked
			{
				try
				{
					// CurrentItemObject is set before the loop, so log entries from the catch are
					// attributed to this report.
					oLogger.CurrentItemObject = (oReport);
					IEnumerator enumerator = default(IEnumerator);
					try
					{
						enumerator = ((IEnumerable)oReport.Component).GetEnumerator();
						while (enumerator.MoveNext())
						{
							OutputMonitorComponentItem item = (OutputMonitorComponentItem)enumerator.Current;
							Monitor monitor = (Monitor)OM.Monitors.get_ItemByID(item.MonitorID);
							bool flag = monitor == null;
							if (flag)
							{
								Information.Err().Raise(-1, null, Resources.str211, null, null);
							}
							else
							{
								TreeNode treeNode = oNode.Nodes.Add(monitor.FullPath, monitor.@Name, modSupport.GetImageKey(monitor), modSupport.GetImageKey(monitor));
								treeNode.@Tag = (monitor);
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}
					result = true;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					oLogger.AddToLog(Resources.str210 + " " + Information.Err().Description, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					ProjectData.ClearProjectError();
				}
			}
			return result;
		}

		/// <summary>
		/// Opens a new DataMiner document from the statistics application and imports the monitor's
		/// ExtraData XML into it. It reads the dependencies as two index-aligned arrays,
		/// identifiers in source and types in source2, then closes the document before building
		/// nodes. Each distinct HDFS-server dependency becomes one child.
		/// </summary>
		public static bool PopulateWorkspaceChildren(Monitor oAnalysisConfig, TreeNode oNode, ObjectManager OM, CLogger oLogger)
		{
			bool result = default(bool);
			DataMiner dataMiner = (DataMiner)(modSupport.StatApp(OM, ((ICssSPC)modSupport.GetSPC(OM)).SPCGetConnectionString(), oLogger).DataMinerDocs.New());
			((DataMiner)dataMiner).ImportXML(oAnalysisConfig.ExtraData, true);
			object source = null;
			object source2 = null;
			((DataMiner)dataMiner).GetDependencies2(out source, out source2);
			((DataMiner)dataMiner).Close(false);
			// The Collection is used only as a key set: Contains tests the identifier and Add
			// stores an empty item under it. A server referenced twice therefore gets one node.
			Collection collection = new Collection();
			checked
			{
				// The loop bounds come from source, and source2 is read at the same index i to get
				// that dependency's type.
				int lowerBound = Information.LBound((Array)source, 1);
				int upperBound = Information.UBound((Array)source, 1);
				for (int i = lowerBound; i <= upperBound; i++)
				{
					object obj = NewLateBinding.LateIndexGet(source2, new object[1]
					{
						i
					}, null);
					if (Operators.ConditionalCompareObjectEqual(obj, DMDependencyObjectType.DM_DEP_HDFS_SERVER, TextCompare: true) && !collection.Contains(Conversions.ToString(NewLateBinding.LateIndexGet(source, new object[1]
					{
						i
					}, null))))
					{
						// The server object comes from OM.HDFSServers indexed by the dependency
						// identifier. Its Name is used as both the node key and the node text.
						object obj2 = OM.HDFSServers[NewLateBinding.LateIndexGet(source, new object[1]
						{
							i
						}, null)];
						TreeNode treeNode = oNode.Nodes.Add(Conversions.ToString(NewLateBinding.LateGet(obj2, null, "Name", new object[0], null, null, null)), Conversions.ToString(NewLateBinding.LateGet(obj2, null, "Name", new object[0], null, null, null)), modSupport.GetImageKey(obj2), modSupport.GetImageKey(obj2));
						treeNode.@Tag = (obj2);
						collection.Add("", Conversions.ToString(NewLateBinding.LateIndexGet(source, new object[1]
						{
							i
						}, null)));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Scans the children of oNode. It returns true as soon as a child's first child is a
		/// null-Tag placeholder. Otherwise it recurses on that child's first child, which scans the
		/// first child's own children, and returns false when the scan ends.
		/// </summary>
		public static bool CheckForDummyNodes(TreeNode oNode)
		{
			TreeNode nextNode = oNode.FirstNode;
			while (nextNode != null)
			{
				bool flag = nextNode.FirstNode != null && nextNode.FirstNode.Tag == null;
				checked
				{
					bool result;
					if (!flag)
					{
						flag = (nextNode.FirstNode != null && CheckForDummyNodes(nextNode.FirstNode));
						if (!flag)
						{
							nextNode = nextNode.NextNode;
							continue;
						}
						result = true;
					}
					else
					{
						result = true;
					}
					return result;
				}
			}
			return false;
		}

		/// <summary>
		/// Locates oEntObj by its path, expanding placeholder folders on the way, and sets its
		/// node's Checked state to bSelect. Returns true when a check state changed or the object's
		/// Path is empty. Throws when a path segment or the object node cannot be found, and
		/// returns false if a folder expansion fails.
		/// </summary>
		public static bool SelectObjectInTree(TreeView treeView, ObjectManager SourceOM, ObjectManager DestOM, object oEntObj, bool bSelect = true)
		{
			bool result = false;
			checked
			{
				bool flag;
				bool flag2 = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oEntObj, null, "Path", new object[0], null, null, null), "", TextCompare: true);
				if (flag2)
				{
					result = true;
				}
				else
				{
					// Only the first path from GetItemPaths is used, with its root removed.
					string obj = modSupport.PathNoRoot(modSupport.GetItemPaths(oEntObj)[0]);
					string text = "";
					string[] array = null;
					// For a folder, the last segment is cut off so only its parents are walked.
					// For example, "A\B\C" walks A and B, then C is searched by name. A folder
					// path with no backslash leaves array null, and the search starts directly
					// under the root node.
					flag2 = (oEntObj is SPCFolder);
					if (flag2)
					{
						flag2 = obj.Contains("\\");
						if (flag2)
						{
							obj = obj.Substring(0, obj.LastIndexOf("\\"));
							array = obj.Split(new char[1]
							{
								'\\'
							});
						}
					}
					else
					{
						array = obj.Split(new char[1]
						{
							'\\'
						});
					}
					TreeNode treeNode = treeView.Nodes[0];
					bool flag3 = false;
					if (array != null)
					{
						string[] array2 = array;
						foreach (string text2 in array2)
						{
							if (Operators.CompareString(text, "", TextCompare: true) == 0)
							{
								text = text2;
							}
							else
							{
								text = text + "\\" + text2;
							}
							flag = false;
							// Find matches node Names non-recursively, and only folder-tagged
							// matches are accepted. A matched folder still holding a placeholder
							// is expanded with a fresh CLogger before descent.
							TreeNode[] array3 = treeNode.Nodes.Find(text2, false);
							foreach (TreeNode treeNode2 in array3)
							{
								bool flag7 = treeNode2.Tag is SPCFolder;
								if (flag7)
								{
									if (treeNode2.FirstNode != null && treeNode2.FirstNode.Tag == null)
									{
										CLogger oLogger = new CLogger(null);
										flag = PopulateTree(treeNode2, SourceOM, oLogger);
										if (!flag)
										{
											result = false;
											return result;
										}
									}
									treeNode = treeNode2;
									flag = true;
									break;
								}
							}
							// When no folder matches, the path text built so far, for example
							// "A\B" on the second segment, goes into the
							// CouldNotFindSystemViewPath message that is thrown.
							if (!flag)
							{
								if (Operators.CompareString(text, "", TextCompare: true) != 0)
								{
									string message = string.Format(Resources.CouldNotFindSystemViewPath, text);
									throw new Exception(message);
								}
								result = false;
								return result;
							}
						}
					}
					flag = false;
					// The node is searched by the Name of the object's latest version in SourceOM.
					// A match must also have the same runtime type and an equal late-bound id.
					string name = Conversions.ToString(NewLateBinding.LateGet(modSupport.GetLatestVersion(oEntObj, SourceOM), null, "Name", new object[0], null, null, null));
					TreeNode[] array4 = treeNode.Nodes.Find(name, false);
					for (int j = 0; j < array4.Length; j++)
					{
						TreeNode treeNode3 = array4[j];
						flag2 = (oEntObj.GetType().Equals(treeNode3.Tag.GetType()) && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(oEntObj, null, "id", new object[0], null, null, null), NewLateBinding.LateGet(treeNode3.Tag, null, "id", new object[0], null, null, null), TextCompare: true));
						if (flag2)
						{
							// flag3 records whether any check state actually changed, and it
							// becomes the return value.
							if (treeNode3.Checked != bSelect)
							{
								treeNode3.Checked = bSelect;
								flag3 = true;
							}
							// Profiles, characteristics and SVB visual-setup monitors also cascade
							// the check to their descendants, filtered through DestOM.
							flag2 = (treeNode3.Tag is ExternalProfile || treeNode3.Tag is StandardProfile || treeNode3.Tag is Characteristic);
							if (flag2)
							{
								ChkAllChildNodes(treeNode3.FirstNode, true, DestOM);
							}
							flag2 = (treeNode3.Tag is Monitor && ((Monitor)treeNode3.Tag).Type == MonitorType.SPC_MON_SVB && ((Monitor)treeNode3.Tag).SVBMonitorSubType == SVBMonitorSubType.SPC_SMON_VISUAL_SETUP);
							if (flag2)
							{
								ChkAllChildNodes(treeNode3.FirstNode, true, DestOM);
							}
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						string message2 = string.Format(Resources.CouldNotSelectObject, modSupport.PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oEntObj, null, "FullPath", new object[0], null, null, null))));
						throw new Exception(message2);
					}
					result = flag3;
				}
				return result;
			}
		}

		/// <summary>
		/// Starting at oNode, sets Checked on it, on every following sibling and on all of their
		/// descendants. When checking, a connection node is checked only if DestOM is null or
		/// ConnectionExists reports the connection name absent, with htConnections passed through.
		/// Unchecking applies to every node.
		/// </summary>
		public static void ChkAllChildNodes(TreeNode oNode, bool bChk, ObjectManager DestOM, Hashtable htConnections = null)
		{
			if (oNode != null)
			{
				checked
				{
					TreeNode nextNode = oNode;
					while (nextNode != null)
					{
						// A node already in the wanted state is left alone, but its descendants
						// are still visited.
						bool flag = nextNode.Checked != bChk;
						if (flag)
						{
							flag = (bChk && nextNode.Tag is ExternalDatabaseConnection);
							if (flag)
							{
								try
								{
									ExternalDatabaseConnection externalDatabaseConnection = (ExternalDatabaseConnection)(nextNode.Tag);
									flag = (DestOM == null || !modConnection.ConnectionExists(DestOM, externalDatabaseConnection.@Name, htConnections));
									if (flag)
									{
										nextNode.Checked = true;
									}
								}
								catch (Exception ex)
								{
									// An exception while testing a connection is swallowed,
									// leaving that node unchecked and the walk continuing.
									ProjectData.SetProjectError(ex);
									ProjectData.ClearProjectError();
								}
							}
							else
							{
								nextNode.Checked = bChk;
							}
						}
						ChkAllChildNodes(nextNode.FirstNode, bChk, DestOM, htConnections);
						nextNode = nextNode.NextNode;
					}
				}
			}
		}
	}
}
