/*
 * The managed binding of a COM dual interface for the option object of a 2D histogram, which leads
 * back to its Graph through GraphDocument. It repeats the style methods and the Style property of
 * Histogram3DType, then adds read-write settings: integer bar width, bar spacing and group
 * spacing, a ScaleXType, and several bool switches. Every setting is a get/put pair on one DispId,
 * so a read after a write goes back to the server instead of a managed field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SolteNor
{
	/// <summary>
	/// Summary description for HistogramType.
	/// </summary>
	[ComImport]
	[Guid("C9E2B083-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface HistogramType : _IObjectProp
	{
		/// <summary>
		/// Slots follow declaration order after the IDispatch slots and come only from this
		/// interface's own members, so the order must match the type library exactly.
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
		/// Returned as IDispatch, so callers need a cast or dynamic to use it.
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
		/// The optional argument travels as a VARIANT, and the server decides what it may hold.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);
		/// <summary>
		/// Typed as HistogramTypeStyle rather than the 3D style, so a Histogram3DTypeStyle cannot
		/// be assigned here without a compile error.
		/// </summary>
		[DispId(1610874880)]
		HistogramTypeStyle Style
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
		/// TypeHistogram crosses as its integer value, so the enum's values must stay as the server
		/// expects.
		/// </summary>
		[DispId(1610874882)]
		TypeHistogram Type
		{
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Passed as a 32-bit int with no managed range check, so the server alone accepts or
		/// rejects a value such as a negative width.
		/// </summary>
		[DispId(1610874884)]
		int BarWidth
		{
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Also a plain int with no managed check.
		/// </summary>
		[DispId(1610874886)]
		int BarSpace
		{
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Like the other bool switches below, it crosses as a VARIANT_BOOL, and each set is a
		/// separate COM call, so setting four switches costs four calls.
		/// </summary>
		[DispId(1610874888)]
		bool RelativeCumulativeCounts
		{
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// ScaleXType travels as its underlying integer value.
		/// </summary>
		[DispId(1610874890)]
		ScaleXType ScaleX
		{
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Uses the same VARIANT_BOOL get/put pair, with a separate COM call for each read or
		/// write.
		/// </summary>
		[DispId(1610874892)]
		bool PercentRelativeToCategory
		{
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610874894)]
		bool ParetoChart
		{
			[DispId(1610874894)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874894)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610874896)]
		bool PercentRelativeToValidData
		{
			[DispId(1610874896)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874896)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// A plain int like BarWidth and BarSpace, so no managed code checks its range before the
		/// server sees it.
		/// </summary>
		[DispId(1610874898)]
		int SpaceBetweenGroups
		{
			[DispId(1610874898)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1610874898)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

	}
}
