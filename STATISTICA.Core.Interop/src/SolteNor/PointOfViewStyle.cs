/*
 * Declares the COM dual interface for a point-of-view style object, redeclaring the _IGStyle
 * members in vtable order ahead of its own CopyFrom. Unlike PointOfView, Name is writable here,
 * and a style is copied from another PointOfViewStyle passed by interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;

using STATISTICA;
using SolteNor;


namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B04C-3D45-11D4-9FF4-00C04FA0D540")]
	public interface PointOfViewStyle : _IGStyle
	{
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)][return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)][return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610743810)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In][param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610743812)]
		GraphicsStyles GraphicsStyles
		{
			[DispId(1610743812)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only enum property with no setter, so the style kind cannot be changed through this
		/// interface.
		/// </summary>
		[DispId(1610743813)]
		GraphicsStyleType Type
		{
			[DispId(1610743813)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Reports its outcome as a bool that callers should check. Failures the COM object reports
		/// through an HRESULT still surface as exceptions.
		/// </summary>
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Clear();
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] PointOfViewStyle Style);
	}
}
