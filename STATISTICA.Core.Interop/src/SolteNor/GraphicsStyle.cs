/*
 * The managed binding of a COM dual interface for one style group, the object that the
 * GraphicsStyles indexer returns. The runtime forwards each call to the COM object, either through
 * its vtable or through IDispatch by DispId. From here a caller can count and enumerate entries,
 * fetch one _IGStyle through the indexer, create one with Add, or go back to the collection
 * through GraphicsStyles. No member has a managed body, so a failing HRESULT from the server
 * surfaces as a .NET exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace SolteNor
{
	/// <summary>
	/// Summary description for GraphicsStyle.
	/// </summary>
	[ComImport]
	[Guid("C9E2B002-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface GraphicsStyle : IEnumerable
	{
		/// <summary>
		/// Declaration order fixes each member's vtable slot after the IDispatch slots, so members
		/// must not be reordered, added or removed unless the type library changes to match.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returned as a raw IDispatch, so callers get a late-bound object and must cast it or use
		/// dynamic.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743811)]
		GraphicsStyles GraphicsStyles
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743812)]
		GraphicsStyleType Type
		{
			[DispId(1610743812)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743813)]
		int Count
		{
			[DispId(1610743813)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard enumeration member, and the custom marshaler wraps the
		/// returned IEnumVARIANT as an IEnumerator so that foreach works.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes this the default member for late-bound callers, and the index travels as
		/// a VARIANT, so the server decides which index types it accepts.
		/// </summary>
		[DispId(0)]
		_IGStyle this[[In][MarshalAs(UnmanagedType.Struct)] object index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		_IGStyle Add([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
