using System;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Definition of missing data in a dataset.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MissingDataDefinition
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public MissingDataDefinition ()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MissingDataDefinition (bool nonnumeric, bool whitespace, bool emptystring, bool copyformatting, string additionalval, MissingDataAction catmd, MissingDataAction conmd, bool bAutomaticImputation)
		{
			// The emptystring argument is accepted but never stored, so it has no effect on the
			// new instance; all other settings are taken as given.
			m_AdditionalMDValues = additionalval;
			m_NonNumericValueAsMD = nonnumeric;
			m_WhiteSpaceAsMD = whitespace;
			m_CopyFormatting = copyformatting;
			m_CategoricalMDAction = catmd;
			m_ContinuousMDAction = conmd;
			m_AutomaticImputation = bAutomaticImputation;
		}

		/// <summary>
		/// Returns true if object is MissingDataDefinition and all values are same 
		/// </summary>
		public override bool Equals(object obj)
		{
			// Exact type match, so a subclass instance never compares equal even with the same
			// settings. A null argument throws here rather than returning false.
			if (obj.GetType() != typeof(MissingDataDefinition)) return false; else
			{
				MissingDataDefinition mdef = (MissingDataDefinition)obj;
				// The missing-value string is compared by value with the string operator, so two
				// nulls are equal but null and an empty string are not.
				if (m_AdditionalMDValues == mdef.m_AdditionalMDValues && m_CategoricalMDAction == mdef.m_CategoricalMDAction && m_ContinuousMDAction == mdef.m_ContinuousMDAction && m_CopyFormatting == mdef.CopyFormatting && m_NonNumericValueAsMD == mdef.m_NonNumericValueAsMD && m_WhiteSpaceAsMD == mdef.m_WhiteSpaceAsMD && m_AutomaticImputation == mdef.m_AutomaticImputation) return true; else return false;
			}
		}

		/// <summary>
		/// Overridden together with Equals
		/// </summary>
		public override int GetHashCode()
		{
			// Hash code stays per instance, so two equal definitions can hash differently; hashed
			// collections will treat them as distinct keys.
			return base.GetHashCode();
		}

		/// <summary>
		/// Copies the parameters of the supplied MissingdataDefinition to this
		/// </summary>
		public void Copy(MissingDataDefinition md)
		{
			// Copies every stored setting, including automatic imputation, so after this call
			// Equals against the source returns true.
			m_AdditionalMDValues = md.AdditionalMDValues;
			m_NonNumericValueAsMD = md.NonNumericValueAsMD;
			m_WhiteSpaceAsMD = md.WhiteSpaceAsMD;
			m_CopyFormatting = md.CopyFormatting;
			m_CategoricalMDAction = md.m_CategoricalMDAction;
			m_ContinuousMDAction = md.ContinuousMDAction;
			m_AutomaticImputation = md.m_AutomaticImputation;
		}

		/// <summary>
		/// Non numeric values should be used as Missing value type
		/// </summary>
		public bool NonNumericValueAsMD
		{
			get { return m_NonNumericValueAsMD; }
			set { m_NonNumericValueAsMD = value; }
		}

		/// <summary>
		/// White space values should be used as Missing value type
		/// </summary>
		public bool WhiteSpaceAsMD
		{
			get { return m_WhiteSpaceAsMD; }
			set { m_WhiteSpaceAsMD = value; }
		}

		/// <summary>
		/// CopyFormatting
		/// </summary>
		public bool CopyFormatting
		{
			get { return m_CopyFormatting; }
			set { m_CopyFormatting = value; }
		}

		/// <summary>
		/// comma delimited list of values used as Missing value type
		/// </summary>
		public string AdditionalMDValues
		{
			get { return m_AdditionalMDValues; }
			set { m_AdditionalMDValues = value; }
		}

		/// <summary>
		/// What to assign for continuous variables 
		/// </summary>
		public MissingDataAction ContinuousMDAction
		{
			get { return m_ContinuousMDAction; }
			set { m_ContinuousMDAction = value; }
		}

		/// <summary>
		/// What to assign for categorical variables
		/// </summary>
		public MissingDataAction CategoricalMDAction
		{
			get { return m_CategoricalMDAction; }
			set { m_CategoricalMDAction = value; }
		}

		/// <summary>
		/// Automatic imputation of missing values
		/// </summary>
		public bool AutomaticImputation
		{
			get { return m_AutomaticImputation; }
			set { m_AutomaticImputation = value; }
		}




		//Fields

		/// <summary>
		/// Should non numeric values be used as MD?
		/// </summary>
		private bool m_NonNumericValueAsMD = false;

		/// <summary>
		/// Should white space values be used as MD?
		/// </summary>
		private bool m_WhiteSpaceAsMD = true;

		/// <summary>
		/// Should formatting be copied?
		/// </summary>
		private bool m_CopyFormatting = false;

		/// <summary>
		/// comma delimited string of missing default values
		/// </summary>
		private string m_AdditionalMDValues = null;

		/// <summary>
		/// Action to be applied to missing continuous values
		/// </summary>
		private MissingDataAction m_ContinuousMDAction = MissingDataAction.RecodeToMean;

		/// <summary>
		/// Action to be applied to missing categorical values
		/// </summary>
		private MissingDataAction m_CategoricalMDAction = MissingDataAction.RecodeToFrequentCategory;

		/// <summary>
		/// Off by default, so a definition built with the default constructor never imputes
		/// automatically.
		/// </summary>
		private bool m_AutomaticImputation = false;
	}
}
