/*
 * The managed binding of the top-level COM style collection, whose Parent is typed as the
 * application interface. Indexing by a GraphicsStyleType gives one GraphicsStyle, whose entries
 * are _IGStyle objects, and each GraphicsStyle can lead back here. Two read-write flags sit on the
 * collection itself, each stored and read by the server through property get and put calls rather
 * than kept in a managed field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace SolteNor
{
	/// <summary>
	/// Summary description for GraphicsStyles.
	/// </summary>
	[ComImport]
	[Guid("C9E2B001-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface GraphicsStyles : IEnumerable
	{
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Unlike Parent in GraphicsStyle, this one is typed as the application interface rather
		/// than a bare IDispatch, so no cast is needed.
		/// </summary>
		[DispId(1610743809)]
		STATISTICA._Application Parent
		{
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.Interface)]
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
		int Count
		{
			[DispId(1610743811)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		IEnumerator GetEnumerator();
		/// <summary>
		/// The key crosses as the enum's integer value, and DispId 0 makes this the default member
		/// for late-bound callers.
		/// </summary>
		[DispId(0)]
		GraphicsStyle this[[In] SolteNor.GraphicsStyleType Type]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The getter and setter share one DispId, so IDispatch clients see a single property, and
		/// the bool crosses as a VARIANT_BOOL.
		/// </summary>
		[DispId(1610743814)]
		bool GetOnlyVisualAttributesFromStyle
		{
			[DispId(1610743814)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610743814)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Same get/put pattern as the flag above, where [param: In] sends the value one way only,
		/// from caller to server.
		/// </summary>
		[DispId(1610743816)]
		bool GetManualScaleFromStyle
		{
			[DispId(1610743816)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610743816)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

	}
}
