/*
 * Dual COM interface, usable both late-bound through IDispatch and through a vtable, for how one
 * axis variable is shown: naming, sort order, missing-data display, header and total placement,
 * and formats.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("c9e2a2fd-3d45-11d4-9ff4-00c04fa0d540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IAxisParametersSettings
	{
		/// <summary>
		/// Names, labels and formats are typed object so COM callers can pass any variant.
		/// </summary>
		object CustomName { get; set; }
		object MissingDataDisplayName { get; set; }
		SortOrderCode SortOrder { get; set; }
		bool DisplayMissingData { get; set; }
		HeaderPlacementCode HeaderPlacement { get; set; }
		bool IsHeaderPlacementInherited { get; set; }
		TotalPlacementCode TotalPlacement { get; set; }
		bool ComputeTotalWithMissingData { get; set; }
		bool ComputeTotalWithoutMissingData { get; set; }
		Object TotalWithMDLabelName { get; set; }
		Object TotalWithoutMDLabelName { get; set; }
		object HeaderFormat { get; set; }
		object LevelHeaderFormat { get; set; }
		object TotalFormat { get; set; }
	}
}
