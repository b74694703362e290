/*
 * Extends the plot collection contract for two-dimensional plots by repeating every Plots member
 * and then adding a typed item accessor and several ways to create plots. A ComImport interface
 * gets no vtable slots from its base. The repeated members must therefore keep the same order,
 * types and DispIds as in Plots, with the new members following them. Plots created through Add,
 * AddEx and the two scatterplot variants come back as Plot2D, the same type that get_Item_2
 * returns.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0B8-3D45-11D4-9FF4-00C04FA0D540")]
	public interface Plots2D : Plots
	{
		/// <summary>
		/// Redeclaring this member hides the Plots version, so calls through a Plots2D reference
		/// use this slot.
		/// </summary>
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
		/// DispId 0 makes this the default member for late-bound callers. Unlike the inherited
		/// indexer, it returns Plot2D, so no cast is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot2D get_Item_2([In][MarshalAs(UnmanagedType.Struct)] object index);
		/// <summary>
		/// When only the type is given, the plot is created with numPoints 10 and bWeight false.
		/// These defaults are inserted by the calling code, not by the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot2D Add([In] Plot2DType Type, [In] int numPoints = 10, [In] bool bWeight = false);
		/// <summary>
		/// numVariables defaults to 1, so a call with no arguments asks for one variable and 10
		/// points.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot2D AddScatterplotWithHistograms([In] int numVariables = 1, [In] int numPoints = 10, [In] bool bWeight = false);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874883)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot2D AddScatterplotWithBoxPlots([In] int numVariables = 1, [In] int numPoints = 10, [In] bool bWeight = false);
		/// <summary>
		/// AddEx is the same as Add except for an extra BuddyPlotID argument placed before
		/// numPoints, so positional calls written for Add will not line up here. BuddyPlotID
		/// defaults to 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Plot2D AddEx([In] Plot2DType Type, [In] int BuddyPlotID = 1, [In] int numPoints = 10, [In] bool bWeight = false);
	}
}
