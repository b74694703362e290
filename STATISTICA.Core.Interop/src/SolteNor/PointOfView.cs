/*
 * Declares the managed view of a COM dual interface for a graph's point of view. It gives
 * read-only links to the application, the parent and the owning graph, style operations, and
 * read-write doubles for X, Y, Z, Distance, HorizontalAngle and VerticalAngle. Every member is an
 * InternalCall stub, so the runtime forwards each call to the underlying COM object, and the
 * marshaling attributes fix how values cross that boundary. Members inherited from _IObjectProp
 * are declared again here because a ComImport interface takes its vtable only from its own
 * members, in declaration order. The order of declarations must therefore match the type library.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;

using STATISTICA;
using SolteNor;


namespace SolteNor
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B04B-3D45-11D4-9FF4-00C04FA0D540")]
	public interface PointOfView : _IObjectProp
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
			// Returned as IDispatch and typed object, so callers get a late-bound object that has
			// to be cast or used through dynamic to reach its members.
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

		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsCustomized();
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActivateStyle();
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DefaultStyle();
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);
		[DispId(1610874880)]
		PointOfViewStyle Style
		{
			[DispId(1610874880)][return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// The setter shares the getter's dispatch id, which is how IDispatch pairs a property
			// get with its put. A different id here would break late-bound assignment.
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In][param: MarshalAs(UnmanagedType.Interface)]
			set;
		}



		[DispId(1610874882)]
		double X
		{
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610874884)]
		double Y
		{
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610874886)]
		double Z
		{
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}


		[DispId(1610874888)]
		double Distance
		{
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610874890)]
		double HorizontalAngle
		{
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610874892)]
		double VerticalAngle
		{
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
