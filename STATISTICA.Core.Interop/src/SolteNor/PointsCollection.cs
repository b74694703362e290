/*
 * Declares the COM dual interface for a collection of point coordinates that belongs to a graph
 * object. Points are read by index or enumerated with foreach, added from percX/percY pairs or
 * from X, Y and optional Z coordinates, and removed one at a time or all at once. The
 * _IObjectElement members are repeated first so that this interface's vtable lines up with the
 * type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Resources;

using STATISTICA;
using SolteNor;


namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0F9-3D45-11D4-9FF4-00C04FA0D540")]
	public interface PointsCollection : _IObjectElement, IEnumerable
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
		}

		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsCustomized();
		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActivateStyle();
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DefaultStyle();
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[DispId(1610743816)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610809344)]
		int Count
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Dispatch id -4 is the standard DISPID_NEWENUM, and FRestricted hides the member from
		/// scripting browsers. The custom marshaler turns the COM IEnumVARIANT into an IEnumerator,
		/// which is what lets foreach work over this interface.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// Dispatch id 0 makes this indexer the default member, so late-bound callers can index the
		/// collection directly.
		/// </summary>
		[DispId(0)]
		PointCoordinates this[[In] int pos]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Omitted trailing ids default to -1. That constant is compiled into each caller, so
		/// changing it here only affects code rebuilt against this interface.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		PointCoordinates AddFixed([In] double percX, [In] double percY, [In] int GraphID = -1);
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		PointCoordinates AddDynamic([In] double X, [In] double Y, [In] int PlotID = -1, [In] int GraphID = -1);
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		PointCoordinates Add3DDynamic([In] double X, [In] double Y, [In] double Z, [In] int PlotID = -1, [In] int GraphID = -1);
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int index);
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();
	}
}
