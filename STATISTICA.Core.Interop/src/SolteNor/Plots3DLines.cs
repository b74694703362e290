/*
 * Specializes the plot collection contract for 3D line plots by repeating every Plots member and
 * adding a typed accessor and a single creation method. A ComImport interface does not inherit its
 * base's vtable slots. The repeated members must therefore stay in the same order with the same
 * DispIds and marshaling, with the two new members placed after them. Unlike the 2D collection,
 * Add here takes no plot type.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// This GUID identifies the interface to COM and differs from the one on Plots, so a query for
	/// Plots3DLines succeeds only on objects that implement it.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0BC-3D45-11D4-9FF4-00C04FA0D540")]
	public interface Plots3DLines : Plots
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
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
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
		/// DispId 0 is the default member, so late-bound indexing lands here. It yields a
		/// Plot3DLines rather than the base Plot returned by the inherited indexer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot3DLines get_Item_2([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// Called with no arguments, Add requests 10 points with bWeight false; the calling code
		/// supplies these defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot3DLines Add([In] int numPoints = 10, [In] bool bWeight = false);
	}
}
