/*
 * Holds the settings for stratified sampling: the strata variables, how many cases to take per
 * stratum, the stratification groups and the codes per strata variable. Copy rebuilds the list
 * fields of this instance from a source, duplicating the outer lists and each inner code list
 * while sharing the element objects. StrataVariable and StrataGroups flatten the lists into
 * space-separated strings for the spreadsheet and are excluded from XML.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Define the data type that stratifies sampling.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("69EE7254-80C4-4330-A20D-659B9BC71C33")] 
	public class StratifiedSampling
	{
		/// <summary>
		/// Exposed read-only through MaximumNumberOfStrataVariablesThatCanBeSelected.
		/// </summary>
		private const int m_MaxNOfStrataVariables = 5;
		private ArrayList m_StrataVariables = null;
		private bool m_SelectEqualNumberOfCases = true;
		private int m_NumberOfCases = 50;
		private bool m_SelectMaxFromSmallestStratum = true;
		private int m_NumberOfCasesFromSmallestStratum = 1;
		private string m_NumberOfCasesForEachStrata = null;
		private ArrayList m_StratificationGroups = null;
		private ArrayList m_CodesForStrataVariables = null;
		public StratifiedSampling( )
		{
		}
		/// <summary>
		/// A null source throws NullReferenceException at the first read.
		/// </summary>
		public void Copy(ref StratifiedSampling source )
		{
			m_NumberOfCases = source.NumberOfCases;	
			m_SelectEqualNumberOfCases = source.SelectEqualNumberOfCases;	
			m_SelectMaxFromSmallestStratum = source.m_SelectMaxFromSmallestStratum;

			// Reuses the existing list when there is one, so any other holder of this instance's
			// StrataVariables list sees its contents replaced.
			if(m_StrataVariables == null && (source.StrataVariables != null))
				m_StrataVariables = new ArrayList();

			if(source.StrataVariables == null)
				m_StrataVariables = null;
			else
			{
				m_StrataVariables.Clear();
				foreach(object v in source.StrataVariables)
					m_StrataVariables.Add(v);
			}
			m_NumberOfCasesForEachStrata = source.m_NumberOfCasesForEachStrata;	
			if(source.m_StratificationGroups == null)
				m_StratificationGroups = null;
			else
			{
				if(m_StratificationGroups == null)
					m_StratificationGroups = new ArrayList();
				m_StratificationGroups.Clear();
				foreach(object o in source.m_StratificationGroups)
					m_StratificationGroups.Add(o);
			}
			
			if(source.m_CodesForStrataVariables == null)
				m_CodesForStrataVariables = null;
			else
			{
				if(m_CodesForStrataVariables == null)
					m_CodesForStrataVariables = new ArrayList();
				m_CodesForStrataVariables.Clear();
				foreach(object o in source.m_CodesForStrataVariables)
				{
					// Each entry must be an ArrayList or the cast throws InvalidCastException; a
					// new inner list is built so later edits to the source's codes do not reach
					// this copy.
					ArrayList inList = (ArrayList)o;
					ArrayList outList = new ArrayList();
					foreach(object lst in inList)
						outList.Add(lst);

					m_CodesForStrataVariables.Add(outList);
				}
			}
		}

		[XmlIgnore]
		internal string StrataVariable
		{
			get
			{
				// Joins with single spaces and trims, e.g. [Age, Region] gives "Age Region"; a
				// null StrataVariables throws NullReferenceException.
				string var = "";
				foreach(object v in StrataVariables)
				{
					var = var + v.ToString() +" ";
				}
				return var.Trim();
			}
		}

		public ArrayList StrataVariables
		{
			get{return m_StrataVariables;}
			set{m_StrataVariables = value;}
		}

		public bool SelectEqualNumberOfCases
		{
			get{return m_SelectEqualNumberOfCases;}
			set{m_SelectEqualNumberOfCases = value;}
		}

		public int NumberOfCases
		{
			get{return m_NumberOfCases;}
			set{m_NumberOfCases = value;}
		}

		public bool SelectMaxFromSmallestStratum
		{
			get{return m_SelectMaxFromSmallestStratum;}
			set{m_SelectMaxFromSmallestStratum = value;}
		}

		public int NumberOfCasesFromSmallestStratum
		{
			get{return m_NumberOfCasesFromSmallestStratum;}
			set{m_NumberOfCasesFromSmallestStratum = value;}
		}

		public string NumberOfCasesForEachStrata
		{
			get{return m_NumberOfCasesForEachStrata;}
			set{m_NumberOfCasesForEachStrata = value;}
		}

		public ArrayList StratificationGroups
		{
			get{return m_StratificationGroups;}
			set{m_StratificationGroups = value;}
		}

		public int MaximumNumberOfStrataVariablesThatCanBeSelected
		{
			get{return m_MaxNOfStrataVariables;}
		}

		public ArrayList CodesForStrataVariables
		{
			get{return m_CodesForStrataVariables;}
			set{m_CodesForStrataVariables = value;}
		}

		[XmlIgnore]
		internal string[] StrataGroups //For Spreadsheet
		{
			get
			{
				// A null StratificationGroups throws here; the result has one string per group, in
				// order.
				string[] strgrps = new string[StratificationGroups.Count];
				int count = 0;
				foreach(object o in StratificationGroups)
				{
					// An ArrayList group is joined with a trailing space and not trimmed, e.g. [A,
					// 1] gives "A 1 "; any other group uses its ToString.
					if(o.GetType()==typeof(ArrayList))
					{
						string val2Concat = "";
						foreach(object otherObj in (ArrayList)o)
							val2Concat += (otherObj.ToString() + " ");
						strgrps[count] = val2Concat;
					}
					else
					{
						strgrps[count] = o.ToString();
					}
					count++;
				}
				return strgrps;
			}
		}
	}
}
