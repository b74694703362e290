/*
 * The managed binding of a COM dual interface for a named style that holds 3D histogram settings.
 * Unlike GraphicsStyle's Name, this Name can be written. The style links back to the
 * GraphicsStyles collection and reports its kind as a GraphicsStyleType. Clear reports its result
 * as a bool, and CopyFrom takes another object of this same interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SolteNor
{
	/// <summary>
	/// Summary description for Histogram3DTypeStyle.
	/// </summary>
	[ComImport]
	[Guid("C9E2B109-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface Histogram3DTypeStyle : _IGStyle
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
		/// Returned as IDispatch, so a cast or dynamic is needed to use it.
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
			// The new name is sent to the server as a BSTR.
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743810)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610743812)]
		GraphicsStyles GraphicsStyles
		{
			[DispId(1610743812)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743813)]
		GraphicsStyleType Type
		{
			[DispId(1610743813)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returns the server's VARIANT_BOOL as true or false, while a failing HRESULT surfaces as
		/// an exception instead.
		/// </summary>
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Clear();
		/// <summary>
		/// The source is passed as an interface pointer typed to this interface, so a style of
		/// another kind will not compile here.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] Histogram3DTypeStyle Style);
	}
}
