/*
 * Declares a COM collection of DataMinerNode objects whose members are forwarded to the underlying
 * COM object at run time. Callers read Count and the indexer, enumerate with foreach, and change
 * the collection through Add, Remove and RemoveAll.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace STATISTICADataMiner
{

	[Guid("C9E2A068-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
	[ComImport]
	public interface DataMinerNodes : IEnumerable
	{
		[DispId(1610743808)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743808)]
			get;
		}
		/// <summary>
		/// DispId 0 makes the indexer the default member, so late-bound COM clients can index the
		/// collection without naming it.
		/// </summary>
		[DispId(0)]
		DataMinerNode this[[In] int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard new-enum ID. The custom marshaler wraps the COM enumerator as
		/// an IEnumerator so foreach works. The restricted flag hides this member from scripting
		/// clients.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(((System.Int16)(TypeLibFuncFlags.FRestricted)))]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743811)]
		void Remove([In] int index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743812)]
		void RemoveAll();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743813)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
	}

}
