/*
 * Declares the dual COM interface for a helper that connects to and disconnects from a database,
 * runs one SQL query or a batch of them, copies to another helper and adds finalization SQL.
 * Strings travel as BSTRs and loosely typed values travel as VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	[Guid("C9E2A0A4-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _InDBQueryHelper
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020000)]
		void Connect([In][MarshalAs(UnmanagedType.Struct)] object EnterpriseDatabaseConnection);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020001)]
		void Disconnect();

		/// <summary>
		/// A caller that omits the last two arguments sends a MaxRecords of 0 and an empty caption.
		/// The result is a VARIANT, so its run-time type depends on the COM object.
		/// </summary>
		[DispId(0x60020008)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ExecuteQuery([In][MarshalAs(UnmanagedType.BStr)] string SQL, [In] bool bWantSpreadsheet, [In] int MaxRecords = 0, [In][MarshalAs(UnmanagedType.BStr)] string progressBarCaption = "");

		/// <summary>
		/// The destination is marshaled as a COM interface pointer, not as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020009)]
		void CopyTo([In][MarshalAs(UnmanagedType.Interface)] InDBQueryHelper dest);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6002000A)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ExecuteQueries([In] ExecuteQueriesOptions Options, [In][MarshalAs(UnmanagedType.Struct)] object queryStringArray, [In][MarshalAs(UnmanagedType.BStr)] string progressBarCaption = "");

		[DispId(0x6002000B)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddFinalizationSQL([In][MarshalAs(UnmanagedType.BStr)] string SQL);

	    // Used by sta_net_DMModel; DispIds and types not confirmed.
	    dynamic DatabaseType { get; set; }
	}
}
