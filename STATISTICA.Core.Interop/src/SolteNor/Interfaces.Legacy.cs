/*
 * COM interop declarations for the axes collection of a 2D graph, the axes collection of a 3D
 * graph, and the style object that holds per-axis styles. No member has a body; the runtime
 * forwards each call to the COM object through the interface's vtable, and the DispId keeps
 * late-bound callers on the same member. Each interface first redeclares its parent's members with
 * new, in the parent's order, because a ComImport interface's vtable does not include inherited
 * members. Reordering, inserting or removing any member shifts every later vtable slot, so calls
 * would reach the wrong server method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	// Type Library: SolteNor
	[ComImport]
	[Guid("C9E2B042-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Axes2D : _AxesBase
	{
		// Members defined in parent interface SolteNor._AxesBase
		// Read-only property
		[DispId(1610743808)] // 0x60020000
		new STATISTICA._Application Application
		{
			// InternalCall with no body means the runtime supplies the call. The returned
			// interface pointer is wrapped in a runtime callable wrapper for the application
			// object.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)] // 0x60020000
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610743809)] // 0x60020001
		new object Parent
		{
			// Marshaled as IDispatch and typed object, so callers must cast it to a concrete
			// interface or use dynamic to call members on the parent.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)] // 0x60020001
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		// Read-only property
		[DispId(1610743810)] // 0x60020002
		new string Name
		{
			// The BStr result is copied into a managed string, and the COM string is freed by the
			// marshaler.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)] // 0x60020002
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		// Read-only property
		[DispId(1610743811)] // 0x60020003
		new Graph GraphDocument
		{
			// Returns the graph document that owns these axes, as a wrapped COM interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)] // 0x60020003
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// In a COM interface a bool return marshals as VARIANT_BOOL by default, so nonzero from
		/// the server reads as true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)] // 0x60020004
		new bool IsCustomized();

		/// <summary>
		/// Takes no arguments and returns nothing; any failure HRESULT from the server surfaces as
		/// a COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)] // 0x60020005
		new void ActivateStyle();

		/// <summary>
		/// Like ActivateStyle, this passes no data, and a failing HRESULT is thrown as a
		/// COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)] // 0x60020006
		new void DefaultStyle();

		/// <summary>
		/// The argument travels as a VARIANT. Because of Optional, C# callers may omit it, and the
		/// compiler then passes Type.Missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)] // 0x60020007
		new void CopyToStyle([In][Optional][MarshalAs(UnmanagedType .Struct)] object inStyle);

		// Read-only property
		[DispId(1610743816)] // 0x60020008
		new GraphObject ParentGraph
		{
			// Returns the parent graph as a typed GraphObject, unlike Parent, which comes back
			// untyped.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)] // 0x60020008
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Properties and methods inside interface SolteNor.Axes2D
		// Read/Write property
		[DispId(1610809344)] // 0x60040000
		AxesStyle Style
		{
			// The getter and setter share one DispId, as a COM property get and put pair do.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)] // 0x60040000
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Assignment passes the AxesStyle interface pointer to the server; the value is not
			// copied on the managed side.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)] // 0x60040000
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		// Read-only property
		[DispId(1610809346)] // 0x60040002
		int Count
		{
			// The int maps directly to a 32-bit COM long, so no MarshalAs is needed.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)] // 0x60040002
			get;
		}

		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as an
		/// IEnumerator so foreach works, and FRestricted hides the member from scripting clients.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)] // 0xfffffffc
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();

		// Read-only property
		[DispId(1610809348)] // 0x60040004
		Axis XAxis
		{
			// Typed Axis, not Axis2D; XAxis_2 below is a separate member under its own DispId that
			// returns Axis2D.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)] // 0x60040004
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809349)] // 0x60040005
		Axis YAxis
		{
			// Uses the same DispId as the matching member in Axes3D, so late-bound callers reach
			// it the same way on either interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809349)] // 0x60040005
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809350)] // 0x60040006
		Axis ZAxis
		{
			// Declared on the 2D collection as well; what the server returns for it is not
			// determined here.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)] // 0x60040006
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809351)] // 0x60040007
		Axis VAxis
		{
			// Read-only, like the other axis shortcuts, returning the general Axis interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809351)] // 0x60040007
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(0)]
		Axis2D this[[In][MarshalAs(UnmanagedType.Struct)] object axid]
		{
			// DispId 0 is DISPID_VALUE, the default member, so axes[axid] and late-bound default
			// calls reach it. The key is passed as a VARIANT, so any type the server accepts can
			// be used.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// SpecialName marks a COM property that takes parameters, which C# cannot declare. With
		/// only a scale given, the call uses the primary position, main-graph status and number 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874881)] // 0x60050001
		[return: MarshalAs(UnmanagedType.Interface)]
		Axis2D get_Axis([In] Axis2DScale scale, [In] Axis2DPosition position = Axis2DPosition.scgAxPosPrimary, [In] Axis2DStatus status = Axis2DStatus.scgAxStatusMainGraph, [In] int no = 1);

		/// <summary>
		/// Unlike get_Axis and Remove, neither argument has a default, so both the scale and the
		/// position must be given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610874882)] // 0x60050002
		[return: MarshalAs(UnmanagedType.Interface)]
		Axis2D Add([In] Axis2DScale scale, [In] Axis2DPosition position);

		/// <summary>
		/// Uses the same defaults as get_Axis except status, so Remove(scale) targets the primary
		/// axis numbered 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610874883)] // 0x60050003
		void Remove([In] Axis2DScale scale, [In] Axis2DPosition position = Axis2DPosition.scgAxPosPrimary, [In] int no = 1);

		// Read-only property
		[DispId(1610874884)] // 0x60050004
		Axis2D XAxis_2
		{
			// FHidden hides this member from browsers but not from calls. It returns Axis2D under
			// a DispId different from XAxis.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874884)] // 0x60050004
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610874885)] // 0x60050005
		Axis2D YAxis_2
		{
			// Returns the 2D axis type, so 2D-specific members are reachable without a cast.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874885)] // 0x60050005
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610874886)] // 0x60050006
		Axis2D LYAxis
		{
			// A read-only shortcut that returns an Axis2D.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874886)] // 0x60050006
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610874887)] // 0x60050007
		Axis2D RYAxis
		{
			// Like LYAxis, read-only and typed Axis2D.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874887)] // 0x60050007
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610874888)] // 0x60050008
		Axis2D TopAxis
		{
			// Last vtable slot before the two SpecialName accessors for index and existence
			// lookups.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874888)] // 0x60050008
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874889)] // 0x60050009
		[return: MarshalAs(UnmanagedType.Interface)]
		Axis get_AxisByIndex([In] int index);

		// Read-only property
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874890)] // 0x6005000a
		bool get_AxisExists([In][MarshalAs(UnmanagedType.Struct)] object axid);
	}
	
	/// <summary>
	/// The 3D collection derives from Axes rather than _AxesBase. It reuses several DispIds from
	/// Axes2D, but its indexer and shortcuts return Axis, and slot 0x60050001 takes an AxisGenScale
	/// instead of an Axis2DScale.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2B111-3D45-11D4-9FF4-00C04FA0D540")]
	public interface Axes3D : Axes
	{
		// Members defined in parent interface SolteNor.Axes
		// Read-only property
		[DispId(1610743808)] // 0x60020000
		new STATISTICA._Application Application
		{
			// Same DispId and marshaling as the Axes2D member, redeclared here to keep the vtable
			// order.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)] // 0x60020000
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610743809)] // 0x60020001
		new object Parent
		{
			// Returned as untyped IDispatch, so cast or use dynamic before calling its members.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)] // 0x60020001
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		// Read-only property
		[DispId(1610743810)] // 0x60020002
		new string Name
		{
			// Read-only here, while the Name on AxesStyle below also has a setter.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)] // 0x60020002
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		// Read-only property
		[DispId(1610743811)] // 0x60020003
		new Graph GraphDocument
		{
			// Returns the owning graph document as a wrapped COM interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)] // 0x60020003
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Marshals as VARIANT_BOOL like the other bool results of these COM interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)] // 0x60020004
		new bool IsCustomized();

		/// <summary>
		/// Passes no data; a failing HRESULT becomes a COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)] // 0x60020005
		new void ActivateStyle();

		/// <summary>
		/// Passes no data; a failing HRESULT becomes a COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)] // 0x60020006
		new void DefaultStyle();

		/// <summary>
		/// Optional lets the argument be omitted, in which case Type.Missing is sent as the
		/// VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)] // 0x60020007
		new void CopyToStyle([In][Optional][MarshalAs(UnmanagedType .Struct)] object inStyle);

		// Read-only property
		[DispId(1610743816)] // 0x60020008
		new GraphObject ParentGraph
		{
			// Returns the parent graph as a typed GraphObject.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)] // 0x60020008
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Properties and methods inside interface SolteNor.Axes3D
		// Read/Write property
		[DispId(1610809344)] // 0x60040000
		new AxesStyle Style
		{
			// The getter and setter share one DispId, as a COM property get and put pair do.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)] // 0x60040000
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Passes the style interface pointer to the server.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)] // 0x60040000
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		// Read-only property
		[DispId(1610809346)] // 0x60040002
		new int Count
		{
			// Maps to a 32-bit COM long.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)] // 0x60040002
			get;
		}

		/// <summary>
		/// DISPID_NEWENUM again, wrapped by the same custom marshaler so foreach works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)] // 0xfffffffc
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		// Read-only property
		[DispId(1610809348)] // 0x60040004
		new Axis XAxis
		{
			// Typed Axis, like the other axis shortcuts on this interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809348)] // 0x60040004
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809349)] // 0x60040005
		new Axis YAxis
		{
			// Uses the same DispId as the Axes2D member of the same name.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809349)] // 0x60040005
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809350)] // 0x60040006
		new Axis ZAxis
		{
			// Read-only and typed Axis.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)] // 0x60040006
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610809351)] // 0x60040007
		new Axis VAxis
		{
			// Read-only and typed Axis.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809351)] // 0x60040007
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(0)]
		new Axis this[[In][MarshalAs(UnmanagedType.Struct)] object axid]
		{
			// The default member, keyed by a VARIANT, returns Axis instead of Axis2D.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Same DispId as the Axes2D get_Axis but with a different parameter type, so DispIds must
		/// be read per interface and not carried across.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874881)] // 0x60050001
		[return: MarshalAs(UnmanagedType.Interface)]
		new Axis get_Axis([In] AxisGenScale scale);

		// Read-only property
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874882)] // 0x60050002
		[return: MarshalAs(UnmanagedType.Interface)]
		new Axis get_AxisByIndex([In] int index);

		// Read-only property
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610874883)] // 0x60050003
		new bool get_AxisExists([In][MarshalAs(UnmanagedType.Struct)] object axid);

		/// <summary>
		/// C# picks between the two get_Axis overloads by argument type: an AxisGenScale argument
		/// calls the one at 0x60050001, and an Axis2DScale argument calls this one, with position
		/// defaulting to primary.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610940416)] // 0x60060000
		[return: MarshalAs(UnmanagedType.Interface)]
		Axis get_Axis([In] Axis2DScale scale, [In] Axis2DPosition position = Axis2DPosition.scgAxPosPrimary);

		// Read-only property
		[DispId(1610940417)] // 0x60060001
		Axis LYAxis
		{
			// Unlike the Axes2D member of this name, this one returns Axis, not Axis2D.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610940417)] // 0x60060001
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610940418)] // 0x60060002
		Axis RYAxis
		{
			// Typed Axis on this interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610940418)] // 0x60060002
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610940419)] // 0x60060003
		Axis TopAxis
		{
			// The last slot of the 3D interface, typed Axis.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610940419)] // 0x60060003
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	
	/// <summary>
	/// A style object from the graphics-styles family holding one AxisStyle per AxisType. It is
	/// read and assigned through the Style property of both axes interfaces.
	/// </summary>
	[ComImport]
	[Guid("C9E2B03F-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface AxesStyle : _IGStyle
	{
		// Members defined in parent interface SolteNor._IGStyle
		// Read-only property
		[DispId(1610743808)] // 0x60020000
		new STATISTICA._Application Application
		{
			// Redeclared from _IGStyle so that the vtable slots line up.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)] // 0x60020000
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610743809)] // 0x60020001
		new object Parent
		{
			// Returned as untyped IDispatch.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)] // 0x60020001
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		// Read/Write property
		[DispId(1610743810)] // 0x60020002
		new string Name
		{
			// This style's Name is read/write, unlike the read-only Name on the axes interfaces.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)] // 0x60020002
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The managed string is passed to the server as a BStr.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)] // 0x60020002
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		// Read-only property
		[DispId(1610743812)] // 0x60020004
		new GraphicsStyles GraphicsStyles
		{
			// The styles collection this style belongs to, returned as a wrapped interface.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743812)] // 0x60020004
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		// Read-only property
		[DispId(1610743813)] // 0x60020005
		new GraphicsStyleType Type
		{
			// The enum marshals as its underlying integer, so no MarshalAs is needed.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743813)] // 0x60020005
			get;
		}

		/// <summary>
		/// The result marshals as VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)] // 0x60020006
		new bool Clear();

		// Properties and methods inside interface SolteNor.AxesStyle
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)] // 0x60040000
		void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] AxesStyle Style);

		// Read/Write property
		[IndexerName("Axis")]
		[DispId(1610809345)] // 0x60040001
		AxisStyle this[[In] AxisType axid]
		{
			// IndexerName exposes this indexer as a property named Axis. It is keyed by the
			// AxisType enum rather than a VARIANT.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)] // 0x60040001
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// Assigning replaces the style for that axis type by passing the AxisStyle interface
			// pointer to the server.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)] // 0x60040001
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
}
