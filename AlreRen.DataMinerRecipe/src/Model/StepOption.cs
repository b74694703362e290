/*
 * Stores a step's timestamp, taken at construction, and its annotation strings, and reports them
 * as spreadsheet rows. ReportColumns appends a header row, a date row and, only when annotations
 * exist, a row with them joined.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
	//Option class for a step model
	[Guid("07661067-8DA7-4D9C-8E3D-10AFEEE56F67")]
	public class StepOption
	{
		public DateTime m_DateTimeStamp;
		private string[] m_Annotations = null;
		public StepOption()
		{
			m_DateTimeStamp = DateTime.Now;
		}

		/// <summary>
		/// list must be non-null; rows are appended after any already present.
		/// </summary>
		internal void ReportColumns(ref ArrayList list)
		{
			string []statics = {Message.ID_StepOptions_Title,Message.ID_StepOptions_DateTime,Message.ID_StepOptions_Annotations};
			list.Add(new SpreadsheetRow(statics[0]," ",typeof(HeaderRow)));
			list.Add(new SpreadsheetRow(statics[1],DateTimeStamp.ToString(),typeof(TableRow)));
			string concat = Concatannotations;
			if(concat != null)
				list.Add(new SpreadsheetRow(statics[2],concat,typeof(TableRow)));
		}

		[XmlIgnore]
		private string Concatannotations{get{
			// Joins with no separator, e.g. {"a","b"} gives "ab"; a null or empty array gives
			// null, so no annotation row is added.
			if(Annotation != null && Annotation.Length > 0)
			{
				string s = "";
				foreach(string a in Annotation)
					s+=a;

				return s;
			}
			else
				return null;}}

		public string[] Annotation
		{
			get{return m_Annotations;}
			set{m_Annotations = value;}
		}

		public DateTime DateTimeStamp
		{
			get{return m_DateTimeStamp;}
			set{m_DateTimeStamp = value;}
		}
	}
}
