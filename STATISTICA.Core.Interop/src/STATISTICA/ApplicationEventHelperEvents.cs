/*
 * Declares the dispatch-only interface the COM object calls back on, with one method per event.
 * The COM object selects each method by its DispId, and the ref parameters let a sink hand a value
 * back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace STATISTICA;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[Guid("70999c98-88bc-44a8-b46e-1ce663d0e5cd")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ApplicationEventHelperEvents
{
	/// <summary>
	/// PreserveSig keeps the signature as declared, so no HRESULT becomes an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[DispId(1)]
	void OnActiveDataSet([In][MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] ref _Spreadsheet Spreadsheet);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[DispId(2)]
	void AnalysisBeforeOutput([In][MarshalAs(UnmanagedType.Interface)] Analysis an, [In][MarshalAs(UnmanagedType.IDispatch)] object Doc, ref AnalysisOutputResponse Response);

	/// <summary>
	/// Pathname and targetName arrive as BSTRs and are marshaled to .NET strings.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[PreserveSig]
	[DispId(3)]
	void OnFileOutput([In][MarshalAs(UnmanagedType.BStr)] string Pathname, [In][MarshalAs(UnmanagedType.BStr)] string targetName, ref bool tookOwnership);
}
