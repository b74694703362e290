/*
 * Declares a COM dual interface over an editable list of ulong values tied to a graph. It offers a
 * settable count, indexed access, and Delete, Insert and Append edits. The members of _IObjectBase
 * come first so that the vtable layout matches the type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;

using STATISTICA;
using SolteNor;


namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B136-3D45-11D4-9FF4-00C04FA0D540")]
	public interface PointStates : _IObjectBase
	{
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743809)]
		Graph GraphDocument
		{
			[DispId(1610743809)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}


		[DispId(1610809344)]
		int ValuesCount
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// IndexerName exposes this indexer as a property called value to other languages and to
		/// COM. Each element is a 64-bit unsigned value.
		/// </summary>
		[IndexerName("value"), DispId(1610809346)]
		ulong this[[In]int pos]
		{
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] int pos, [In] int Count);
		/// <summary>
		/// Insert and Append take the value as a VARIANT-marshaled object, not as the ulong that
		/// the indexer uses.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert([In] int pos, [In][MarshalAs(UnmanagedType.Struct)] object value);
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Append([In][MarshalAs(UnmanagedType.Struct)] object value);
	}
}
