/*
 * COM enum for which total a statistic is expressed against; None, value 0, is GetStatistic's
 * default.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("ADADCC48-EE39-4342-8D43-68382C6411F6")]
	[ComVisible(true)]
	public enum RelativeStatistics
	{
		None,
		PercentRowTotal,
		PercentColumnTotal,
		PercentPageTotal,
		PercentGrandTotal
	}
}
