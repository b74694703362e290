/*
 * Declares a COM dual interface, identified by its GUID, through which .NET code drives a native
 * 3D function object inside a graph. Each member is an InternalCall stub, so the runtime wrapper
 * forwards every property access or method call to the native object and marshals arguments and
 * results: strings as BSTRs and object references as interface pointers. The object can set and
 * read its formula, its X and Y range limits, its contour settings and its display flags. It can
 * also hand out its style, its attributes and its surface as further COM interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	[Guid("C9E2B07F-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface Function3D : _IObjectElement2
	{
		/// <summary>
		/// The first nine members repeat, in the same order and with the same DispIds, the members
		/// that Function3DAttributes also opens with. For a ComImport interface, declaration order
		/// fixes the native slot order, so inserting, removing or reordering any member shifts
		/// every later call onto the wrong slot.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Typed as object and marshalled as IDispatch, so callers get a late-bound wrapper and
		/// must cast or use dynamic dispatch to reach its members.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1610743810)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610743811)]
		Graph GraphDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		bool IsCustomized();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void ActivateStyle();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void DefaultStyle();

		/// <summary>
		/// The style argument is marshalled as a VARIANT and is optional, so C# callers may leave
		/// it out and let the runtime supply the missing-argument value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// An int needs no MarshalAs because it crosses the boundary as a plain 32-bit value.
		/// </summary>
		[DispId(1610809344)]
		int LocalID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			get;
		}

		/// <summary>
		/// The getter and setter share one DispId, and the next member's id skips one; the same
		/// pattern holds for every read-write property below.
		/// </summary>
		[DispId(1610874880)]
		FunctionStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874880)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874880)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610874882)]
		Function3DAttributes Attribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874882)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874883)]
		Surface Surface
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874883)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The formula crosses as a BSTR in both directions. The runtime allocates the BSTR passed
		/// to the setter and frees the one returned by the getter.
		/// </summary>
		[DispId(1610874884)]
		string Function
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874884)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874884)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Each of the four range flags is a separate call from the matching *Value property
		/// further down. The interface ties a flag to its value by name only, so code that needs
		/// both must set each one.
		/// </summary>
		[DispId(1610874886)]
		bool RangeXMinimum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874886)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874886)]
			[param: In]
			set;
		}

		[DispId(1610874888)]
		bool RangeXMaximum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874888)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874888)]
			[param: In]
			set;
		}

		[DispId(1610874890)]
		bool RangeYMinimum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874890)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874890)]
			[param: In]
			set;
		}

		[DispId(1610874892)]
		bool RangeYMaximum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874892)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874892)]
			[param: In]
			set;
		}

		/// <summary>
		/// Doubles cross by value, so these range values need no marshalling attributes.
		/// </summary>
		[DispId(1610874894)]
		double RangeXMinimumValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874894)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874894)]
			[param: In]
			set;
		}

		[DispId(1610874896)]
		double RangeXMaximumValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874896)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874896)]
			[param: In]
			set;
		}

		[DispId(1610874898)]
		double RangeYMinimumValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874898)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874898)]
			[param: In]
			set;
		}

		[DispId(1610874900)]
		double RangeYMaximumValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874900)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874900)]
			[param: In]
			set;
		}

		/// <summary>
		/// IndexerName makes this indexer the member called Evaluate. In C#, callers write f[x, y]
		/// and leave Z and nSubgraph at 0, or pass all four, as in f[1.0, 2.0, 0.5, 1]. It is
		/// read-only and hidden from type-library browsers.
		/// </summary>
		[IndexerName("Evaluate")]
		[DispId(1610874902)]
		double this[[In] double X, [In] double Y, [In] double Z = 0.0, [In] int nSubgraph = 0]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1610874902)]
			get;
		}

		/// <summary>
		/// C# cannot declare a named property that takes parameters, so the accessor appears as an
		/// ordinary method with SpecialName and the get_ prefix. PlotID must be given, while
		/// nSubgraph defaults to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610874903)]
		[SpecialName]
		double get_RSquare([In] int PlotID, [In] int nSubgraph = 0);

		[DispId(1610874904)]
		string FunctionName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874904)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874904)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The min and max pair is exposed as two independent calls, and nothing in this interface
		/// checks that min stays below max.
		/// </summary>
		[DispId(1610874906)]
		double OverlaidContourMin
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874906)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874906)]
			[param: In]
			set;
		}

		[DispId(1610874908)]
		double OverlaidContourMax
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874908)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874908)]
			[param: In]
			set;
		}

		[DispId(1610874910)]
		bool ShowLegend
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874910)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874910)]
			[param: In]
			set;
		}

		/// <summary>
		/// The enum crosses as its underlying integer value.
		/// </summary>
		[DispId(1610874912)]
		OvlFunctionRangeType OverlaidContourRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874912)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874912)]
			[param: In]
			set;
		}

		[DispId(1610874914)]
		bool Display
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874914)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874914)]
			[param: In]
			set;
		}

		[DispId(1610874916)]
		bool DisplayContour
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874916)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874916)]
			[param: In]
			set;
		}

		[DispId(1610874918)]
		bool EventHandlerCalculations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874918)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610874918)]
			[param: In]
			set;
		}
	}
}
