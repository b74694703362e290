/*
 * The managed binding of a COM dual interface for the option object of a 3D histogram, which leads
 * back to its Graph and carries a Histogram3DTypeStyle in Style. Its vtable slots come only from
 * its own declarations, in order, and not from _IObjectProp. IsCustomized, ActivateStyle,
 * DefaultStyle and CopyToStyle return no data except the bool from IsCustomized, so any effect
 * they have shows up only in later reads such as Style. Type selects a TypeHistogram3D value
 * through a get/put pair.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SolteNor
{
	/// <summary>
	/// Summary description for Histogram3DType.
	/// </summary>
	[ComImport]
	[Guid("C9E2B108-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface Histogram3DType : _IObjectProp
	{
		/// <summary>
		/// Member order must match the type library exactly, because each call uses the slot its
		/// position gives.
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
		/// Returned as IDispatch, so callers need a cast or dynamic to use the parent.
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
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The server's VARIANT_BOOL arrives as true or false.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsCustomized();
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ActivateStyle();
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DefaultStyle();
		/// <summary>
		/// [Optional] lets the argument be left out, and whatever is passed travels as a VARIANT,
		/// so the server decides what it accepts.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);
		/// <summary>
		/// Get and put share one DispId, so late-bound callers see a single read-write property,
		/// and the setter takes an interface pointer.
		/// </summary>
		[DispId(1610874880)]
		Histogram3DTypeStyle Style
		{
			[DispId(1610874880)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// TypeHistogram3D crosses as its underlying integer, so the enum's values must stay as the
		/// server expects.
		/// </summary>
		[DispId(1610874882)]
		TypeHistogram3D Type
		{
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

	}
}
