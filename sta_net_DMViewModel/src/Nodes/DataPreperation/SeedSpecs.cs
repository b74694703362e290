/*
 * Keeps the seed choice as two flags plus a seed value, where switching either flag on turns the
 * other off.
 */
#region using

using STATISTICA;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	[Guid("c9e2a360-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SeedSpecs : ViewModelBase, ISeedSpecs
	{

		/// <summary>
		/// Use the user defined seed
		/// </summary>
		public bool UserDefinedSeed
		{
			get
			{
				return m_bUserDefinedSeed;
			}
			set
			{
				m_bUserDefinedSeed = value;
				if (value)
				{
					// Setting true clears the other flag's field directly, bypassing its setter,
					// while setting false leaves the other flag unchanged, so both can end up
					// false. Both names are notified so bound views redraw the pair.
					m_bSystemDateAndTimeSeed = false;
				}
				OnPropertyChanged("UserDefinedSeed");
				OnPropertyChanged("SystemDateAndTimeSeed");
			}
		}

		/// <summary>
		/// Defaults are the user-defined seed on with value 7, and the date-and-time seed off.
		/// </summary>
		private bool m_bUserDefinedSeed = true;

		/// <summary>
		/// User defined seed value
		/// </summary>
		public int UserDefinedSeedValue
		{
			get
			{
				return m_iUserDefinedSeedValue;
			}
			set
			{
				m_iUserDefinedSeedValue = value;
				OnPropertyChanged("UserDefinedSeedValue");
			}
		}

		private int m_iUserDefinedSeedValue = 7;

		/// <summary>
		/// Use the system date and time as seed
		/// </summary>
		public bool SystemDateAndTimeSeed
		{
			get
			{
				return m_bSystemDateAndTimeSeed;
			}
			set
			{
				m_bSystemDateAndTimeSeed = value;
				if (value)
				{
					m_bUserDefinedSeed = false;
				}
				OnPropertyChanged("UserDefinedSeed");
				OnPropertyChanged("SystemDateAndTimeSeed");
			}
		}

		private bool m_bSystemDateAndTimeSeed = false;
	}
}
