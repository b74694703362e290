/*
 * Describes one dataset variable: its name, number, role, type, specification limits and three
 * summaries of its statistics, for all, training and validation cases. Every property setter calls
 * MarkNew before storing the value, and RoleName and TypeName turn the role and type enums into
 * message strings for the spreadsheet. VariableDataKey pairs a name with a number, and
 * VariableDataComparer orders such keys by number, then name, treating equal names as the same
 * key.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Class holds information related to each variable.
	/// </summary>
	[ComVisible(false)]
	public class VariableData : BusinessBase
	{
		#region Members

		private string m_VariableName;
		private RoleOfVariable m_Role;
		private TypeOfVariable m_TypeOfVar;
		private double m_UpperSpecLimit;
		private double m_LowerSpecLimit;
		private StatisticalSummary m_SummaryStatisticsAllCases;
		private StatisticalSummary m_SummaryStatisticsTrainingCases;
		private StatisticalSummary m_SummaryStatisticsValidationCases;

		private string m_ParentOfDummyVariable = null;
		private int m_VariableNumber = 0;

		#endregion

		public VariableData() : base()
		{
		}

		/// <summary>
		/// Spec limits start at NaN here but at 0 under the parameterless constructor.
		/// </summary>
		public VariableData(string name, int number, RoleOfVariable role, TypeOfVariable typeofVar)
		{
			VariableName = name;
			Role = role;
			VariableType = typeofVar;
			VariableNumber = number;
			UpperSpecLimit = double.NaN;
			LowerSpecLimit = double.NaN;

		}

		/// <summary>
		/// A null source leaves every field at its default. Each summary is rebuilt through
		/// StatisticalSummary's copy constructor, so the copy never shares summaries with o, and a
		/// null summary in o becomes a new default one rather than null.
		/// </summary>
		public VariableData(VariableData o)
		{
			if (o == null)
				return;

			VariableName = o.VariableName;
			ParentOfDummyVariable = o.ParentOfDummyVariable;
			Role = o.Role;
			VariableType = o.VariableType;
			UpperSpecLimit = o.UpperSpecLimit;
			LowerSpecLimit = o.LowerSpecLimit;
			SummaryStatisticsAllCases = new StatisticalSummary(o.SummaryStatisticsAllCases);
			SummaryStatisticsTrainingCases = new StatisticalSummary(o.SummaryStatisticsTrainingCases);
			SummaryStatisticsValidationCases = new StatisticalSummary(o.SummaryStatisticsValidationCases);
			VariableNumber = o.VariableNumber;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public string VariableName
		{
			get { return m_VariableName; }
			set
			{
				// Setters call MarkNew on every assignment, including the same value and the
				// assignments made by the constructors.
				MarkNew();
				m_VariableName = value;
			}
		}

		public double LowerSpecLimit
		{
			get { return m_LowerSpecLimit; }
			set
			{
				MarkNew();
				m_LowerSpecLimit = value;
			}
		}

		public double UpperSpecLimit
		{
			get { return m_UpperSpecLimit; }
			set
			{
				MarkNew();
				m_UpperSpecLimit = value;
			}
		}

		public string ParentOfDummyVariable
		{
			get { return m_ParentOfDummyVariable; }
			set
			{
				MarkNew();
				m_ParentOfDummyVariable = value;
			}
		}

		public RoleOfVariable Role
		{
			get { return m_Role; }
			set
			{
				MarkNew();
				m_Role = value;
			}
		}

		public StatisticalSummary SummaryStatisticsAllCases
		{
			get { return m_SummaryStatisticsAllCases; }
			set
			{
				MarkNew();
				m_SummaryStatisticsAllCases = value;
			}
		}

		public StatisticalSummary SummaryStatisticsValidationCases
		{
			get { return m_SummaryStatisticsValidationCases; }
			set
			{
				MarkNew();
				m_SummaryStatisticsValidationCases = value;
			}
		}

		public StatisticalSummary SummaryStatisticsTrainingCases
		{
			get { return m_SummaryStatisticsTrainingCases; }
			set
			{
				MarkNew();
				m_SummaryStatisticsTrainingCases = value;
			}
		}

		public TypeOfVariable VariableType
		{
			get { return m_TypeOfVar; }
			set
			{
				MarkNew();
				m_TypeOfVar = value;
			}
		}

		public int VariableNumber
		{
			get { return m_VariableNumber; }
			set
			{
				MarkNew();
				m_VariableNumber = value;
			}
		}

		[XmlIgnore]
		internal string RoleName
		{
			get
			{
				string name = null;
				// Roles not listed here return null.
				switch (Role)
				{
					case RoleOfVariable.Input:
						name = Message.ID_RoleOfVariable_Input;
						break;
					case RoleOfVariable.Output:
						name = Message.ID_RoleOfVariable_Output;
						break;
					case RoleOfVariable.NotDefined:
						name = Message.ID_RoleOfVariable_NotDefined;
						break;
					case RoleOfVariable.ValidationSample:
						name = Message.ID_RoleOfVariable_ValidationSample;
						break;
				}
				return name;
			}
		}

		[XmlIgnore]
		internal string TypeName
		{
			get
			{
				string name = null;
				// Types not listed here return null.
				switch (VariableType)
				{
					case TypeOfVariable.Categorical:
						name = Message.ID_TypeOfVariable_Categorical;
						break;
					case TypeOfVariable.Continuous:
						name = Message.ID_TypeOfVariable_Continuous;
						break;
					case TypeOfVariable.Binary:
						name = Message.ID_TypeOfVariable_Binary;
						break;
					case TypeOfVariable.NotDefined:
						name = Message.ID_RoleOfVariable_NotDefined;
						break;
					case TypeOfVariable.CategoricalConvertedToContinuous:
						name = Message.ID_TypeOfVariable_CategoricalConvertedToContinuous;
						break;
				}
				return name;
			}
		}
	}

	/// <summary>
	/// Class that compares two VariableData objects
	/// </summary>
	[ComVisible(false)]
	public class VariableDataComparer : IComparer
	{
		public int Compare(object X, object Y)
		{
			// Both arguments must be VariableDataKey instances, not VariableData, or the casts
			// throw InvalidCastException.
			VariableDataKey left = (VariableDataKey)X;
			VariableDataKey right = (VariableDataKey)Y;

			// Equal names mean equal keys whatever the numbers. Otherwise lower numbers come
			// first, e.g. (B,1) before (A,2); names decide only on a number tie, so (B,2) follows
			// (A,2). A null left name throws NullReferenceException.
			if (left.m_VariableName.CompareTo(right.m_VariableName) == 0)
				return 0;//Equal
			else if (left.m_VariableNumber != right.m_VariableNumber)//Sort by number
				return left.m_VariableNumber.CompareTo(right.m_VariableNumber);
			else//Sort by name
				return left.m_VariableName.CompareTo(right.m_VariableName);
		}
	}

	[ComVisible(false)]
	public class VariableDataKey
	{
		/// <summary>
		/// Public fields read directly by VariableDataComparer.
		/// </summary>
		public string m_VariableName;
		public int m_VariableNumber;

		public VariableDataKey()
		{ }
		public VariableDataKey(string varname, int varno)
		{
			m_VariableName = varname;
			m_VariableNumber = varno;
		}

		/// <summary>
		/// Returns just the name, so the number is not shown when a key is displayed as text.
		/// </summary>
		public override string ToString()
		{
			return m_VariableName;
		}
	}
}
