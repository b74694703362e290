/*
 * Dual COM interface for one statistic's output: which statistic, relative to which total, its
 * name, formats and conditional formats. MB aliases the statistic identifier enum.
 */
using System;
using System.Runtime.InteropServices;
using MB = STABasicStatistics.BasicStatisticsIdentifier;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("c9e2a2ff-3d45-11d4-9ff4-00c04fa0d540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IOutputParametersSettings
	{
		object CustomName { get; set; }
		MB Statistic { get; set; }
		RelativeStatistics RelativeTo { get; set; }
		object HeaderFormat { get; set; }
		object DataFormat { get; set; }
		void AddConditionalFormat(object Operator, object RefVal, object FormatSpecification);
	}
}
