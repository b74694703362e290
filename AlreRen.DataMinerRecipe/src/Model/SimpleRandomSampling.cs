/*
 * Holds the settings for simple random sampling: whether the sample is sized by percentage or by
 * case count, both sizes, and a random seed. Instances are duplicated through Copy, which both
 * copying constructors call, and compared field by field through Equals.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Defines parameters of simple random sampling.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("1FC9C730-E14D-4B3A-B461-F40D3FCFD0EB")] 
	public class SimpleRandomSampling
	{
		/// <summary>
		/// Percentage and Cases start at -1 and the seed at 500 until they are set.
		/// </summary>
		private bool		m_IsPercentage = true;
		private double	 m_Percentage = -1;
		private int m_Cases = -1;
		private int m_RandomSeed = 500;

		public SimpleRandomSampling( )
		{
		}

		/// <summary>
		/// Overwrites all four fields from sample; a null sample throws NullReferenceException, and
		/// the ref parameter is never reassigned.
		/// </summary>
		public void Copy(ref SimpleRandomSampling sample )
		{
			m_IsPercentage = sample.IsPercentage;
			m_Cases = sample.Cases;
			m_Percentage = sample.Percentage;
			m_RandomSeed = sample.m_RandomSeed;
		}

		public SimpleRandomSampling(ref SimpleRandomSampling sample )
		{
			Copy(ref sample);
		}

		public SimpleRandomSampling(SimpleRandomSampling sample )
		{
			Copy(ref sample);
		}

		public override bool Equals(object obj)
		{
			// Requires the exact type, so a derived instance never equals a SimpleRandomSampling;
			// doubles compare with ==, so two NaN percentages are unequal.
			if (obj == null || !obj.GetType().Equals(typeof(SimpleRandomSampling)))
				return false;
			else
			{
				SimpleRandomSampling sample = (SimpleRandomSampling )obj;
				if ((this.IsPercentage == sample.IsPercentage) && 
					(this.Percentage == sample.Percentage) && 
					(this.Cases == sample.Cases) && 
					(this.RandomSeed == sample.RandomSeed))
					return true;
				else 
					return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public bool IsPercentage
		{
			get{return m_IsPercentage;}
			set{m_IsPercentage = value;}
		}

		public double Percentage
		{
			get{return m_Percentage;}
			set{m_Percentage = value;}
		}

		public int Cases
		{
			get{return m_Cases;}
			set{m_Cases = value;}
		}

		public int RandomSeed
		{
			get{return m_RandomSeed;}
			set{m_RandomSeed = value;}
		}
	}
}
