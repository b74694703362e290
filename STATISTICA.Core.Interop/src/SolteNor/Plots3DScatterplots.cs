/*
 * Specializes the plot collection contract for 3D scatterplots: the full Plots member list is
 * repeated first, then a typed item accessor and an Add method follow. The repetition is required
 * because a ComImport interface maps only its own declared members onto the vtable, in order.
 * These members must therefore match Plots exactly in sequence, DispIds and marshaling, and any
 * new members go after them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// The interface is dual and dispatchable, so both vtable calls and IDispatch calls by DispId
	/// reach the same object.
	/// </summary>
	[ComImport, Guid("C9E2B0BA-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Plots3DScatterplots : Plots
	{
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610743809)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		[DispId(1610743810)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1610743811)]
		Graph GraphDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		bool IsCustomized();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		void ActivateStyle();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void DefaultStyle();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void CopyToStyle([In][MarshalAs(UnmanagedType.Struct), Optional] object inStyle);
		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610809344)]
		PlotsStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(1610809346)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			get;
		}
		/// <summary>
		/// This shares DispId -4 with the base declaration; the custom marshaler turns the server's
		/// enumerator into an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// The indexer returns the base Plot type; use get_Item_2 to get a Plot3DScatterplot
		/// without casting.
		/// </summary>
		[DispId(1610809348)]
		Plot this[[In][MarshalAs(UnmanagedType.Struct)] object index]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// With DispId 0, this is the default member seen by late-bound callers. Both it and the
		/// indexer take the index as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot3DScatterplot get_Item_2([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// Omitted arguments become numPoints 10 and bWeight false at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot3DScatterplot Add([In] int numPoints = 10, [In] bool bWeight = false);
	}
}
