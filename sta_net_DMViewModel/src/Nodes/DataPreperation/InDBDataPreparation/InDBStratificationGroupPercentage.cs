/*
 * A COM-hidden row holding a group name, an approximate percentage and an N value. Each setter
 * stores the value and raises a property change under the property's own name so bound views
 * refresh.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
	[ComVisible(false)]
	public class InDBStratificationGroupPercentage : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
	{
		private String m_sGroupName;
		private double m_dApproximatePercentage;
		/// <summary>
		/// N is a double, and nothing here checks that it is whole or non-negative, or that the
		/// percentages of several groups add up.
		/// </summary>
		private double m_dN;
		
		/// <summary>
		/// Group Name
		/// </summary>
		public String GroupName
		{
			get
			{
				return m_sGroupName;
			}
			set
			{
				m_sGroupName = value;
				OnPropertyChanged("GroupName");
			}
		}

		/// <summary>
		/// Approximate Percentage
		/// </summary>
		public double ApproximatePercentage
		{
			get
			{
				return m_dApproximatePercentage;
			}
			set
			{
				m_dApproximatePercentage = value;
				OnPropertyChanged("ApproximatePercentage");
			}
		}

		/// <summary>
		/// N
		/// </summary>
		public double N
		{
			get
			{
				return m_dN;
			}
			set
			{
				m_dN = value;
				OnPropertyChanged("N");
			}
		}
	}
}
