/*
 * Declares the COM dual interface for a polyline drawn on a graph. It exposes the polyline's
 * points, line and area settings, and PolylineParameters, alongside generic object members such as
 * ordering, selection and a user id. The members inherited through GraphicsObject are redeclared
 * first, in vtable order, so that early-bound calls reach the right slots. Adding or reordering
 * members shifts every later slot. DefaultMember and dispatch id 0 both point at Points, so the
 * object's default value is its point collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Resources;

using STATISTICA;
using SolteNor;


namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0EC-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Points")]
	public interface PolylineObject : GraphicsObject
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

		/// <summary>
		/// Read-only integer id; unlike UserID, it has no setter.
		/// </summary>
		[DispId(1610809344)]
		int LocalID
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610874880)]
		ObjectTypes ObjectType
		{
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns the generic ObjectParameters. Parameters_2 below returns PolylineParameters
		/// under a different dispatch id, so the two must not be confused.
		/// </summary>
		[DispId(1610874881)]
		ObjectParameters Parameters
		{
			[DispId(1610874881)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874882)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveToFront();
		[DispId(1610874883)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveToBack();

		/// <summary>
		/// Read and written as a BSTR, the COM string type, in both directions.
		/// </summary>
		[DispId(1610874884)]
		string UserID
		{
			[DispId(1610874884)][return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In][param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Selection state can be both read and set. Both accessors share one dispatch id, as
		/// IDispatch property get/put pairs require.
		/// </summary>
		[DispId(1610874886)]
		bool Selected
		{
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0)]
		PointsCollection Points
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940417)]
		PolylineParameters Parameters_2
		{
			[DispId(1610940417)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Line and Area have getters only, so they can be read but not replaced.
		/// </summary>
		[DispId(1610940418)]
		Line Line
		{
			[DispId(1610940418)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610940419)]
		Area Area
		{
			[DispId(1610940419)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
