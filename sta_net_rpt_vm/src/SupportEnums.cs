using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	#region Enumerations 

    /// <summary>
    /// An enumaration similar to a Table layout orientation. Defines if the the tree view is
    /// used for page, column, row or statistic layout axis.
    /// </summary>
	public enum AxisTreeType
	{
		/// <summary>
		/// Each value is a distinct bit and None is 0, so bitwise combinations such as Row | Column
		/// stay unambiguous.
		/// </summary>
		None = 0,
		Layers = 1,
		Row = 2,
		Column = 4,
		Statistics = 8,
		// the names the views and the model use
		Layer = Layers,
		Statistic = Statistics
	}

	[Guid("D6B7DF1C-A5F3-4774-99F2-48DEF8B6AD6B")]
	[ComVisible(true)]
	public enum HeaderPlacementCode
	{
		Suppressed,
		Stacked,
		Spanned,
		Inherited
	}

	[Guid("F32C5CAF-AB6E-4070-A0AD-0F689B7F435C")]
	[ComVisible(true)]
	public enum TotalPlacementCode
	{
		/// <summary>
		/// Suppressed is 0, so an unset TotalPlacement reads as Suppressed.
		/// </summary>
		Suppressed,
		After,
		Before
	}

	public enum ConditonalOperators
	{
		Less,
		LessOrEqual,
		Equal,
		GreaterOrEqual,
		Greater
	}

	public enum CommandType
	{
		OK,
		Cancel,
		Unknown
	}
	#endregion Enumerations
}
