using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Holds data related to jobs submitted to WebSTATISTICA
	/// </summary>
	[ComVisible(false)]
	public class WebSTATISTICAJobDescription
	{
		private string m_JobID= null;
		/// <summary>
		/// Defaults to the time the object was created, until it is overwritten.
		/// </summary>
		private DateTime m_JobSubmitted = DateTime.Now;
		private object m_AnalysisIdentifierAsKey = null;//Analysis ID as key & it's associated Job IDs as values
		private object m_AdditionalInfo = null;//Method Names etc.

		public WebSTATISTICAJobDescription()
		{
		}

		public override bool Equals(object obj)
		{
			WebSTATISTICAJobDescription other = obj as WebSTATISTICAJobDescription;
			// Identity is the job ID alone, but GetHashCode stays reference-based, so equal jobs
			// can hash differently.
			return (other != null && m_JobID == other.ID);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		internal bool EqualTo(string id)
		{
			return (ID == id);
		}

		public string ID
		{
			get{return m_JobID;}
			set{m_JobID = value;}
		}
		public DateTime JobSubmitted
		{
			get { return m_JobSubmitted;}
			set{m_JobSubmitted = value;}
		}

		public object Key
		{
			get{return m_AnalysisIdentifierAsKey;}
			set{m_AnalysisIdentifierAsKey = value;}
		}
		public object AdditionalInfo
		{
			get{return m_AdditionalInfo;}
			set{m_AdditionalInfo = value;}
		}
	}//Job Desc
}
