#region using

using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	#region SortObject

	/// <summary>
	/// The Sort Object
	/// </summary>
	[ComVisible(false)]
	public class SortObject
	{
		/// <summary>
		/// Variables
		/// </summary>
		public string[] Variables { get; set; }

		/// <summary>
		/// Direction
		/// </summary>
		public SpreadsheetSortOrder[] Direction { get; set; }

		/// <summary>
		/// SortBy
		/// </summary>
		public SpreadsheetSortType[] SortBy { get; set; }

		/// <summary>
		/// Formatting
		/// </summary>
		public bool Formatting { get; set; }

		/// <summary>
		/// CreateNewSpreadsheet
		/// </summary>
		[XmlIgnore]
		public bool CreateNewSpreadsheet { get { return true; } }
	}

	#endregion
}
