/*
 * Base class for step models, tracking whether a step has been validated, its StepOption, and a
 * list of WebSTATISTICA job descriptions looked up by job ID. Any change reported through
 * MarkChanged clears the validated flag, and RunAndValidate marks the step valid only when no
 * message ID was produced. Virtual members such as Dictionary, AnalysisIdentifier,
 * SelectedPredictors and the advanced-settings accessors return defaults here for subclasses to
 * override.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	[ComVisible(false)]
	public class StepModelBase : BusinessBase
	{
		private bool m_Validated = false;
		private ArrayList m_WebSTATISTICAJobs = null;//Keeps the jobids for web statistica submitted jobs, AnalysisIdentifier is key
		private StepOption m_Option = null;
        private string m_AdvanceSettings = null;

		public StepModelBase():base()
		{	
			m_Option = new StepOption();
		}

		internal virtual void RunAndValidate(ref string messageID)
		{
			// A null messageID means success; any non-null ID leaves the step unvalidated.
			IsValidated = (messageID == null) ? true : false;
		}

		internal virtual KeyValueCustomCollection Dictionary(object key)
		{
			return null;
		}

		internal virtual void Dictionary(object key, object val)
		{}

		protected override void MarkChanged()
		{
			m_Validated = false;
			base.MarkChanged ();
		}


		internal WebSTATISTICAJobDescription JobOnWebServer(string id)
		{
			// Returns the first description whose ID equals id, or null when the list is absent or
			// nothing matches.
			if(m_WebSTATISTICAJobs == null)return null;
			for(int count = 0; count < m_WebSTATISTICAJobs.Count;count++)
			{
				if(((WebSTATISTICAJobDescription)m_WebSTATISTICAJobs[count]).EqualTo(id))
					return (WebSTATISTICAJobDescription)m_WebSTATISTICAJobs[count];
			}

			return null;
		}

		internal bool RemoveJobFromList(string id)
		{
			if(m_WebSTATISTICAJobs == null)return true;

			for(int count = 0; count < m_WebSTATISTICAJobs.Count;count++)
			{
				if(((WebSTATISTICAJobDescription)m_WebSTATISTICAJobs[count]).EqualTo(id))
				{
					m_WebSTATISTICAJobs.RemoveAt(count);
					// Only the first matching job is removed.
					break;
				}
			}
			return false;
		}

		//For spreadsheet
		internal virtual void SetAdvancedSettings(object key, string value)
		{}
        internal virtual string GetAdvancedSettings(object key)
		{
			return null;
		}

		public bool IsValidated
		{
			get{return m_Validated;}
			set
			{
				// Calls BusinessBase's MarkChanged directly, skipping this class's override that
				// would clear m_Validated before the new value is stored.
				base.MarkChanged();
				m_Validated = value;
			}
		}

		[XmlIgnore]
		public virtual object AnalysisIdentifier
		{
			// Always reports aiMLP; the setter discards its value.
			get{return STATISTICA.AnalysisIdentifier.aiMLP;}
			set
			{}
		}


		[XmlIgnore]
		public virtual ArrayList SelectedPredictors
		{
			get{return null;}
			set
			{}
			}


		public virtual ArrayList WebSTATISTICAJobs
		{
			get{return m_WebSTATISTICAJobs;}
			set{m_WebSTATISTICAJobs = value;}
		}

		public StepOption Option
		{
			get{return m_Option;}
			set
			{
				m_Option = value;
			}
		}

		[XmlIgnore]
		internal virtual bool AreResultsOnServer
		{
			get
			{
				if(m_WebSTATISTICAJobs != null && (m_WebSTATISTICAJobs.Count > 0))return true;
				else return false;
			}
		}
		[XmlIgnore]
		internal string AdvanceSettings
		{
			get{return m_AdvanceSettings;}
			set
			{
				m_AdvanceSettings = value;
			}
		}
	}
}
