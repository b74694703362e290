/*
 * Keeps the state a WoE view works with and persists it. WoEStructsToReconcile holds predictor
 * info and results keyed by variable name, in one ungrouped dictionary and five per-group-type
 * dictionaries, plus the interactions box and the dependent, categorical and continuous ID arrays.
 * WoEWorkspaceNodeOptions records whether a workspace node is discarded, embedded or saved to a
 * project file, and watches the host application's BeforeClose event. WoEViewModel owns the
 * Specifications, writes them as XML after stamping the latest version, and sets the node's save
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
	/// <summary>
	///  This structure is used for reconciling Dependent Variable and Predictor Variables Spec
	/// </summary>
	public class WoEStructsToReconcile
	{

		/// <summary>
		/// Store all Predictor Variable Results
		/// This must be reconciled
		/// </summary>
		Dictionary<string, PredictorResults> m_StoredPredictorResults = new Dictionary<string, PredictorResults>();

		/// <summary>
		/// ContainsResults, GetVariableInfo and GetPredictorResults consult only this ungrouped
		/// dictionary.
		/// </summary>
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo = new Dictionary<string, PredictorVarInfo>();

		/// <summary>
		/// The five per-group dictionaries are filled only by AddVariableInfo when it is called
		/// with the matching GroupType.
		/// </summary>
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo_NoRestrictions = new Dictionary<string, PredictorVarInfo>();
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo_Custom = new Dictionary<string, PredictorVarInfo>();
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo_Monotone = new Dictionary<string, PredictorVarInfo>();
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo_OneMinOrMax = new Dictionary<string, PredictorVarInfo>();
		Dictionary<string, PredictorVarInfo> m_StoredPredictorVarInfo_OneMinAndMax = new Dictionary<string, PredictorVarInfo>();

		/// <summary>
		/// Each ID setter keeps the caller's array reference, so later changes to that array show
		/// through the getter.
		/// </summary>
		private int[] m_DepVarID;

		private int[] m_CatPredID;

		private int[] m_ContPredID;

		/// <summary>
		/// The Interactions Box
		/// </summary>
		Interactions m_Interactions = null;

		public int[] DepVarID
		{
			get
			{
				return m_DepVarID;
			}
			set
			{
				m_DepVarID = value;
			}
		}


		public int[] CatPredID
		{
			get
			{
				return m_CatPredID;
			}
			set
			{
				m_CatPredID = value;
			}
		}


		public int[] ContPredID
		{
			get
			{
				return m_ContPredID;
			}
			set
			{
				m_ContPredID = value;
			}
		}

		public bool ContainsResults(string varname)
		{
			return m_StoredPredictorVarInfo != null && m_StoredPredictorVarInfo.ContainsKey(varname);
		}

		public PredictorVarInfo GetVariableInfo(string varname)
		{
			if (ContainsResults(varname) == true)
			{
				return m_StoredPredictorVarInfo[varname];
			}

			return null;
		}

		public PredictorResults GetPredictorResults(string varname)
		{
			// Results are found only for names that also have ungrouped info.
			// RetainExistingPredictorVariableStructures adds both together, which keeps the two
			// dictionaries in step.
			if (ContainsResults(varname) == true)
			{
				return m_StoredPredictorResults[varname];
			}

			return null;
		}

		public void RetainExistingPredictorVariableStructures(PredictorVarInfo pvi, PredictorResults pr)
		{

			// AddVariableInfo uses its default GroupType.None here, so the info goes into the
			// dictionary that ContainsResults checks.
			AddVariableInfo(pvi);
			AddPredictorResults(pr);
		}

		public void RetainExistingInteractions(Interactions p_Interactions)
		{
			m_Interactions = p_Interactions;
		}

		public bool IsInteractionsAvailable()
		{
			if (m_Interactions != null)
			{
				return true;
			}

			return false;
		}

		public Interactions GetInteractions()
		{
			return m_Interactions;
		}

		/// <summary>
		/// Replaces any entry of the same name in the dictionary chosen by gType. The removal runs
		/// whatever the ungrouped dictionary holds.
		/// </summary>
		public void AddVariableInfo(PredictorVarInfo pvi, GroupType gType = GroupType.None)
		{
			// Remove any existing entry of the same name from the chosen dictionary.
			{
				
				// Dictionary.Remove returns false for a missing key instead of throwing, so the
				// first add of a name passes through this step unchanged.
				switch (gType)
				{
					case GroupType.None:
						{
							m_StoredPredictorVarInfo.Remove(pvi.Name);
							
							break;
						}
					case GroupType.Custom:
						{
							m_StoredPredictorVarInfo_Custom.Remove(pvi.Name);
							break;
						}
					case GroupType.Monotone:
						{
							m_StoredPredictorVarInfo_Monotone.Remove(pvi.Name);
							break;
						}
					case GroupType.NoRestrictions:
						{
							m_StoredPredictorVarInfo_NoRestrictions.Remove(pvi.Name);
							break;
						}
					case GroupType.OneMaxorMin:
						{
							m_StoredPredictorVarInfo_OneMinOrMax.Remove(pvi.Name);
							break;
						}
					case GroupType.OneMinandOneMax:
						{
							m_StoredPredictorVarInfo_OneMinAndMax.Remove(pvi.Name);
							break;
						}
					
				}
			}
			 
			// With the old entry already removed, Add cannot hit a duplicate key. Adding "Age"
			// twice under Monotone leaves only the second. A GroupType value not listed in either
			// switch changes nothing.
			switch (gType)
			{
				case GroupType.None:
					{
						m_StoredPredictorVarInfo.Add(pvi.Name, pvi);
						break;
					}
				case GroupType.Custom:
					{
						m_StoredPredictorVarInfo_Custom.Add(pvi.Name, pvi);
						break;
					}
				case GroupType.Monotone:
					{
						m_StoredPredictorVarInfo_Monotone.Add(pvi.Name, pvi);
						break;
					}
				case GroupType.NoRestrictions:
					{
						m_StoredPredictorVarInfo_NoRestrictions.Add(pvi.Name, pvi);
						break;
					}
				case GroupType.OneMaxorMin:
					{
						m_StoredPredictorVarInfo_OneMinOrMax.Add(pvi.Name, pvi);
						break;
					}
				case GroupType.OneMinandOneMax:
					{
						m_StoredPredictorVarInfo_OneMinAndMax.Add(pvi.Name, pvi);
						break;
					}
			}

			return;
		}

		public void AddPredictorResults(PredictorResults pr)
		{
			if (m_StoredPredictorResults != null)
			{
				// Replaces an entry with the same VarName, so each variable keeps only its latest
				// results.
				if (m_StoredPredictorResults.ContainsKey(pr.VarName))
				{
					m_StoredPredictorResults.Remove(pr.VarName);
				}

				m_StoredPredictorResults.Add(pr.VarName, pr);
			}
		}
	}

	/// <summary>
	/// This class is used in maintaining a consistent view amongst that dependent variable view, groupings and the predictor variable spec
	/// </summary>
	public class PredictorFlags
	{
		public PredictorFlags(string pName, bool pRebin, bool pApplybins)
		{
			Name = pName;
			Rebin = pRebin;
			Applybins = pApplybins;
		}

		public String Name { get; set; }

		public bool Rebin { get; set; }

		public bool Applybins { get; set; }
	}

	[ComVisible(false)]
	public class WoEWorkspaceNodeOptions
	{
		/// <summary>
		/// Every public field is marked XmlIgnore, so serializing this class writes no field data.
		/// The parameterless constructor at the end is what XmlSerializer needs.
		/// </summary>
		[XmlIgnore]
		public bool m_DiscardChanges;

		[XmlIgnore]
		public bool m_IsSavedAsProjectFile;

		[XmlIgnore]
		public bool m_ShowClosePrompt;

		[XmlIgnore]
		public bool m_AppWasClosed;

		/// <summary>
		/// The flag is static and shared by all instances, but each instance's constructor resets
		/// it to false, so the next Subscribe call on any instance adds a handler.
		/// </summary>
		[XmlIgnore]
		public static bool m_SubscribedToAppsBeforeClose;

		[XmlIgnore]
		public string m_SavedFilePath = "";

		[XmlIgnore]
		public WoEViewModel m_NewViewModelFromOpenProject;

		public WoEWorkspaceNodeOptions(bool p_IsSavedAsProjectFile, string p_SavedFilePath, bool p_ShowClosePrompt)
		{
			m_IsSavedAsProjectFile = p_IsSavedAsProjectFile;
			m_SavedFilePath = p_SavedFilePath;
			m_ShowClosePrompt = p_ShowClosePrompt;
			m_DiscardChanges = false;
			m_AppWasClosed = false;
			m_SubscribedToAppsBeforeClose = false;
			m_NewViewModelFromOpenProject = null;
		}

		public void App_BeforeClose(out global::STATISTICA.ApplicationBeforeCloseOption m_Option)
		{
			// The option is always boAppWillBeClosed, and the subscribing lambda discards it; the
			// only lasting effect is m_AppWasClosed.
			m_Option = global::STATISTICA.ApplicationBeforeCloseOption.boAppWillBeClosed;
			this.m_AppWasClosed = true;
			return;
		}

		private global::STATISTICA.ApplicationEvents_BeforeCloseEventHandler m_AppBeforeClose;

		/// <summary>
		/// Watches the host application closing, so a workspace node knows its dialog went with it
		/// (App_BeforeClose). One subscription is kept for all nodes.
		/// </summary>
		public void Subscribe_AppsBeforeCloseEvent(global::STATISTICA.Application m_app)
		{
			if (m_app == null || m_SubscribedToAppsBeforeClose)
				return;
			// The handler is stored so that UnSubscribe can remove the same delegate instance. It
			// never sets Cancel, so it never stops the close.
			m_AppBeforeClose = (ref bool Cancel) =>
			{
				global::STATISTICA.ApplicationBeforeCloseOption option;
				App_BeforeClose(out option);
			};
			((global::STATISTICA.ApplicationEvents_Event)m_app).BeforeClose += m_AppBeforeClose;
			m_SubscribedToAppsBeforeClose = true;
		}

		public void UnSubscribe_AppsBeforeCloseEvent(global::STATISTICA.Application m_app)
		{
			// Only the instance whose field holds the handler can detach it; on other instances
			// m_AppBeforeClose is null and the call returns at once.
			if (m_app == null || m_AppBeforeClose == null)
				return;
			((global::STATISTICA.ApplicationEvents_Event)m_app).BeforeClose -= m_AppBeforeClose;
			m_AppBeforeClose = null;
			m_SubscribedToAppsBeforeClose = false;
		}

		public WoEWorkspaceNodeOptions()
		{
		}
	}

	public class WoEViewModel : ViewModelMainBase
	{
		string m_DataName;

		#pragma warning disable 649
		[XmlIgnore]
		public WoEWorkspaceNodeOptions m_WorkspaceNode;

		private IWoEWorkspaceEvents m_WorkspaceInterface;


		[XmlIgnore]
		public IWoEWorkspaceEvents ModelWorkspace
		{
			get
			{
				// The fallback uses a direct cast, so a ModelInterface that does not implement
				// IWoEWorkspaceEvents throws InvalidCastException.
				if (m_WorkspaceInterface == null)
					return (IWoEWorkspaceEvents)ModelInterface;
				else
					return m_WorkspaceInterface;
			}
			set
			{
				m_WorkspaceInterface = value;
			}
		}

		public WoEViewSpecifications Specifications { get; set; }

		[XmlIgnore]
		public static string Title
		{
			get
			{
				return Messages.ID_WoE_Title;
			}
		}

		/// <summary>
		/// XmlSerializer also runs this constructor, so a deserialized instance starts with fresh
		/// Specifications before the stored ones are read in.
		/// </summary>
		public WoEViewModel()
		{
			//
			// Create the specifications
			//
			Specifications = new WoEViewSpecifications();
		}

		public void SetTitleSpreadsheet(String val)
		{
			m_DataName = val;
		}

		public override object CreateCopy()
		{
			// Makes a copy by round-tripping through XML with the current flag. XmlIgnore'd
			// members such as m_WorkspaceNode, and the private m_DataName, do not carry over.
			return Serialization.DeserializeObject<WoEViewModel>(SaveXML(XMLSerializationFlag));
		}

		public override string SaveXML(XMLSerializationIdentifiers flag)
		{
			XMLSerializationFlag = flag;

			if (this.Specifications != null)
			{
				// SetViewModel runs and the version is stamped before serializing, so the XML
				// always records LatestVersion rather than the version the specifications were
				// loaded with.
				this.Specifications.SetViewModel();

				this.Specifications.Version = LatestVersion;
			}

			return Serialization.SerializeObject<WoEViewModel>(this);
		}

		/// <summary>
		/// Only Specifications is taken from the parsed object. If parsing yields null, the current
		/// specifications stay.
		/// </summary>
		public override void LoadXML(string xml)
		{
			// The deserialized specifications replace those of this instance.
			WoEViewModel loaded = Serialization.DeserializeObject<WoEViewModel>(xml);
			if (loaded != null)
				Specifications = loaded.Specifications;
		}

		public override void SaveXMLToFilePath(XMLSerializationIdentifiers flag, String filename)
		{
			// Follows the same steps as SaveXML but writes straight to the file instead of
			// returning the string.
			XMLSerializationFlag = flag;

			if (this.Specifications != null)
			{
				this.Specifications.SetViewModel();

				this.Specifications.Version = LatestVersion;
			}

			Serialization.SerializeObjectToFile<WoEViewModel>(this, filename);
		}

		public override void LoadDefaultForModule(string xml)
		{
			LoadXML(xml);
		}

		public override string SaveDefaultForModule(XMLSerializationIdentifiers flag)
		{
			return SaveXML(flag);
		}

		public override void WireCommands(IWoEEvents model)
		{
			//
			// Wire up the parent commands
			//
			base.WireCommands(model);

			//
			// Wire up the subcommands
			//
			Specifications.WireCommands(this);
		}

		/// <summary>
		/// The three save-mode methods differ only in the flags they set: discard clears the file
		/// path and sets DiscardChanges; embed clears the path and keeps changes; save-to-file sets
		/// the file flag and path. Each does nothing without a workspace node.
		/// </summary>
		internal void DoNotSaveWoEProject()
		{
			if (m_WorkspaceNode == null)
				return;
			m_WorkspaceNode.m_IsSavedAsProjectFile = false;
			m_WorkspaceNode.m_SavedFilePath = "";
			m_WorkspaceNode.m_DiscardChanges = true;
		}

		internal void EmbedWoEProject()
		{
			if (m_WorkspaceNode == null)
				return;
			m_WorkspaceNode.m_IsSavedAsProjectFile = false;
			m_WorkspaceNode.m_SavedFilePath = "";
			m_WorkspaceNode.m_DiscardChanges = false;
		}

		internal void SaveWoEProjectFile(string strFilePath)
		{
			if (m_WorkspaceNode == null)
				return;
			m_WorkspaceNode.m_IsSavedAsProjectFile = true;
			m_WorkspaceNode.m_SavedFilePath = strFilePath;
			m_WorkspaceNode.m_DiscardChanges = false;
		}
	}
}
