/*
 * COM enum for an axis's sort order, set through IAxisParametersSettings.SortOrder; members are
 * numbered 0 to 4.
 */
using System;
using System.Runtime.InteropServices;


namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("7D9AB8C0-96DD-4543-AC1F-55652261C1A2")]
	[ComVisible(true)]
	public enum SortOrderCode
	{
		Ascending,
		Descending,
		AscendingNumeric,
		DescendingNumeric,
		UserOrder
	}
}
