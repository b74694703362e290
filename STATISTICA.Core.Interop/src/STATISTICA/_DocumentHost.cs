/*
 * Declares the dual COM interface through which .NET code drives a host document: creating or
 * opening it, activating, printing, saving, closing and synchronizing it, and reading its path and
 * a block of its data. The runtime forwards each call to the COM object behind the Guid below.
 * Early-bound calls go through the vtable in declaration order, and late-bound calls go through
 * IDispatch by DispId, so the members must keep their order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	[ComImport]
	[Guid("F520B3A3-6E80-11DA-B41D-00111171342D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface _DocumentHost
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020006)]
		void CreateNew([In][MarshalAs(UnmanagedType.BStr)] string ProgID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020009)]
		void Open([MarshalAs(UnmanagedType.BStr)] string FullFilePath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6002000B)]
		void Activate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6002000C)]
		void PrintOut();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020010)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020011)]
		bool SaveAs([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] [Optional][DefaultParameterValue(0)] object Overwrite);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020012)]
		void Close([In][MarshalAs(UnmanagedType.Struct)] [Optional] object SaveChanges, [In][MarshalAs(UnmanagedType.Struct)] [Optional] object FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020014)]
		void Synchronize();
	    // Called by the Data Miner Recipe; its DispId is not confirmed.
	    [DispId(1610747080)]
	    string Pathname { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747080)] get; }

	    /// <summary>The data of the document (a worksheet range) as a spreadsheet.</summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
	    [DispId(1610747081)]
	    [return: MarshalAs(UnmanagedType.IDispatch)]
	    object get_DataSet([In] int Sheet, [In] int FirstRow, [In] int FirstColumn, [In] int LastRow, [In] int LastColumn, [In] int Options, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CaseNames, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VariableNames, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range);
	}
}
