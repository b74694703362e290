/*
 * IDispatch-only COM interface with three layout callbacks, each given the table metadata;
 * PreLayout alone gets no output spreadsheet.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("c9e2a306-3d45-11d4-9ff4-00c04fa0d540")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface IReportingTableEvents
	{
		void PreLayout(IReportingTableMetadata Metadata);
		void CellLayout(global::STATISTICA.Spreadsheet OutputSpreadsheet, IReportingTableMetadata Metadata);
		void PostLayout(global::STATISTICA.Spreadsheet OutputSpreadsheet, IReportingTableMetadata Metadata);
	}
}
