/*
 * Declares the early-bound COM view of a two-dimensional plot object that lives in the host
 * application, so .NET code can read and change its labels, styles, brushing state, per-case
 * flags, axis assignment and unit conversions. No member has a managed body: the runtime forwards
 * each call to the native object through this interface. Plain settings are C# properties.
 * Settings that need an index are exposed as get_/set_ method pairs that share one DispId. Strings
 * cross as BSTR, sub-objects as interface pointers, VARIANT arguments as object, and Array
 * arguments as SAFEARRAYs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// The GUID is the interface identifier the runtime asks the COM object for when a reference is
	/// cast to this type, so changing it makes every cast throw InvalidCastException. FDual with
	/// FDispatchable means the object answers both vtable calls and IDispatch calls by DispId.
	/// Because of ComImport, the vtable is built from the members declared here, in declaration
	/// order. Inserting, removing or reordering a member shifts every later slot and sends
	/// early-bound calls to the wrong native function.
	/// </summary>
	[Guid("C9E2B0B0-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface Plot2DHistogram : Plot2DSequential
	{
		/// <summary>
		/// Returns the owning application object as a typed interface pointer. InternalCall with
		/// MethodCodeType.Runtime means the runtime supplies the body that performs the COM call.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Marshalled as IDispatch rather than a typed interface, so the caller gets a plain
		/// object. It must be cast to a known interface or used late-bound through its DispIds.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-only. The native BSTR is copied into a managed string by the marshaler.
		/// </summary>
		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returns the graph document that holds this plot, as an interface pointer.
		/// </summary>
		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A bool in a COM interface signature marshals as VARIANT_BOOL by default, so any nonzero
		/// native value reads as true.
		/// </summary>
		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsCustomized();

		/// <summary>
		/// There is no PreserveSig, so any failing HRESULT from this call or from any member below
		/// is thrown as a COMException instead of being returned.
		/// </summary>
		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ActivateStyle();

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DefaultStyle();

		/// <summary>
		/// The argument travels as a VARIANT. When C# omits it, Type.Missing is passed, which the
		/// marshaler sends as a missing-parameter VARIANT rather than null.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

		/// <summary>
		/// Returns the parent graph as a typed GraphObject, unlike Parent, which returns an untyped
		/// IDispatch.
		/// </summary>
		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[DispId(1610743816)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only integer identifier supplied by the native object.
		/// </summary>
		[DispId(1610809344)]
		int LocalID
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The getter and setter carry the same DispId, which makes them one COM property. The
		/// setter hands an interface pointer to the native side as an in-parameter.
		/// </summary>
		[DispId(1610874880)]
		PlotStyle Style
		{
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Read-write name stored on the native side. It is separate from the read-only Name above
		/// and has its own DispId.
		/// </summary>
		[DispId(1610874882)]
		string PlotName
		{
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610874882)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This flag and the DisplayPointLabels variants after it are independent read-write
		/// booleans, each with its own DispId. Setting one does not touch the others in this code.
		/// </summary>
		[DispId(1610874884)]
		bool DisplayPointLabels
		{
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874884)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874886)]
		bool DisplayPointTextLabels
		{
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874886)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874888)]
		bool DisplayPointLabelsX
		{
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874888)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874890)]
		bool DisplayPointLabelsY
		{
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874890)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874892)]
		bool DisplayPointLabelsZ
		{
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874892)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874894)]
		bool DisplayPointLabelsV
		{
			[DispId(1610874894)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874894)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874896)]
		bool DisplayPointLabelsWeight
		{
			[DispId(1610874896)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874896)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874898)]
		bool DisplayPointLabelsPercentage
		{
			[DispId(1610874898)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874898)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874900)]
		bool DisplayPointLabelsCounts
		{
			[DispId(1610874900)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874900)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874902)]
		bool DisplayPointLabelsClassNames
		{
			[DispId(1610874902)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874902)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The enum crosses as its underlying integer value. A value outside the defined members
		/// still marshals, and only the native object decides whether to accept it.
		/// </summary>
		[DispId(1610874904)]
		PlotLegendType LegendType
		{
			[DispId(1610874904)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874904)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874906)]
		bool DisplayMarkers
		{
			[DispId(1610874906)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874906)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874908)]
		bool DisplayLine
		{
			[DispId(1610874908)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874908)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874910)]
		bool DisplayArea
		{
			[DispId(1610874910)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874910)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Format strings for point labels, percentages and counts are passed as BSTR in both
		/// directions. Each one is a separate native setting.
		/// </summary>
		[DispId(1610874912)]
		string LabelsFormat
		{
			[DispId(1610874912)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610874912)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610874914)]
		string PercentFormat
		{
			[DispId(1610874914)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610874914)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610874916)]
		string CountsFormat
		{
			[DispId(1610874916)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610874916)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The property and its type share the name Line, which C# allows. The returned interface
		/// is read-only here, so line settings are changed through the returned object.
		/// </summary>
		[DispId(1610874918)]
		Line Line
		{
			[DispId(1610874918)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874919)]
		Area Area
		{
			[DispId(1610874919)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874920)]
		GraphicsFont2 Font
		{
			[DispId(1610874920)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Marker, SelectedPoints and FrequencyPoints return sub-objects by interface. The two
		/// Markers-typed properties differ only by DispId.
		/// </summary>
		[DispId(1610874921)]
		Marker Marker
		{
			[DispId(1610874921)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874922)]
		Markers SelectedPoints
		{
			[DispId(1610874922)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874923)]
		Markers FrequencyPoints
		{
			[DispId(1610874923)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns the categorized and overlaid attributes sub-object as a typed interface.
		/// </summary>
		[DispId(1610874924)]
		CategorizedOverlaidAttributes CatOvlAttributes
		{
			[DispId(1610874924)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only counts reported by the native object. Managed code uses them to bound indices
		/// such as pos in the indexer below.
		/// </summary>
		[DispId(1610874925)]
		int ValuesCount
		{
			[DispId(1610874925)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610874926)]
		int VariablesCount
		{
			[DispId(1610874926)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// IndexerName makes this C# indexer compile to get_Variable, so plot[pos] is the COM
		/// property Variable with an int argument. Managed code does not range-check pos, and a
		/// rejected index comes back as a COMException.
		/// </summary>
		[IndexerName("Variable")]
		[DispId(1610874927)]
		Variable this[[In] int pos]
		{
			[DispId(1610874927)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// SpecialName marks this as a parameterized property getter. There is no matching set_
		/// method, so this indexed property is read-only from .NET.
		/// </summary>
		[SpecialName]
		[DispId(1610874928)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Variable get_ActualVariable([In] ActualVar pos);

		[DispId(1610874929)]
		PointLabels PointLabels
		{
			[DispId(1610874929)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only flag reported by the native object. Managed code does not consult it before
		/// calling the brushing methods below.
		/// </summary>
		[DispId(1610874930)]
		bool SupportsBrushing
		{
			[DispId(1610874930)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// point selects one point. flags and UserFlags are written back through out pointers, so
		/// both variables hold new values after the call.
		/// </summary>
		[DispId(1610874931)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetBrushingInfo([In] int point, out int flags, out int UserFlags);

		[DispId(1610874932)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);

		/// <summary>
		/// Both arrays marshal as SAFEARRAYs. Points goes in by reference, and flags comes back as
		/// a new array that the caller receives through the out parameter.
		/// </summary>
		[DispId(1610874933)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetBrushingFlags([In] ref Array Points, out Array flags);

		/// <summary>
		/// Sends a points array and a flags array together. Managed code does not check that the
		/// two arrays have matching lengths.
		/// </summary>
		[DispId(1610874934)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);

		/// <summary>
		/// Per-point data comes back as a SAFEARRAY through the out parameter. The matching setter
		/// below takes the array by reference.
		/// </summary>
		[DispId(1610874935)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetBrushingData([In] int point, out Array data);

		[DispId(1610874936)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetBrushingData([In] int point, [In] ref Array data);

		/// <summary>
		/// The optional no defaults to 1 in C#, so get_CategoryVariablesCount() sends 1 to the
		/// native side.
		/// </summary>
		[SpecialName]
		[DispId(1610874937)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CategoryVariablesCount([In] int no = 1);

		/// <summary>
		/// pos picks the variable and no defaults to 1. For example, get_CategoryVariable(0) sends
		/// pos 0 and no 1.
		/// </summary>
		[SpecialName]
		[DispId(1610874938)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Variable get_CategoryVariable([In] int pos, [In] int no = 1);

		/// <summary>
		/// Unlike the category accessors, nSubgraph defaults to 0. For example,
		/// get_CalculatedVariablesCount() sends 0.
		/// </summary>
		[SpecialName]
		[DispId(1610874939)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CalculatedVariablesCount([In] int nSubgraph = 0);

		/// <summary>
		/// pos picks the variable and nSubgraph defaults to 0. For example,
		/// get_CalculatedVariable(2) sends pos 2 and nSubgraph 0.
		/// </summary>
		[SpecialName]
		[DispId(1610874940)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);

		/// <summary>
		/// The getter and the setter below share one DispId and form the indexed COM property
		/// CategoryFormat. The index no defaults to 1.
		/// </summary>
		[SpecialName]
		[DispId(1610874941)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CategoryFormat([In] int no = 1);

		/// <summary>
		/// The index comes first and the new value last, following the COM property-put convention.
		/// The default of 1 for no is declared through attributes because it comes before a
		/// required parameter.
		/// </summary>
		[SpecialName]
		[DispId(1610874941)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CategoryFormat([In][Optional][DefaultParameterValue(1)] int no, [In][MarshalAs(UnmanagedType.BStr)] string val);

		/// <summary>
		/// Read-only indexed property keyed by an ActualFormatType value, returned as VARIANT_BOOL.
		/// </summary>
		[SpecialName]
		[DispId(1610874943)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_IsFormatActuallyUsed([In] ActualFormatType Type);

		/// <summary>
		/// CaseMarked, CaseLabeled, CaseExcluded and CaseHidden are per-point boolean flags. Each
		/// get_/set_ pair shares one DispId, and the set_ method takes the point index before the
		/// new value.
		/// </summary>
		[SpecialName]
		[DispId(1610874944)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_CaseMarked([In] int point);

		[SpecialName]
		[DispId(1610874944)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseMarked([In] int point, [In] bool value);

		[SpecialName]
		[DispId(1610874946)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_CaseLabeled([In] int point);

		[SpecialName]
		[DispId(1610874946)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseLabeled([In] int point, [In] bool value);

		[SpecialName]
		[DispId(1610874948)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_CaseExcluded([In] int point);

		[SpecialName]
		[DispId(1610874948)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseExcluded([In] int point, [In] bool value);

		[SpecialName]
		[DispId(1610874950)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_CaseHidden([In] int point);

		[SpecialName]
		[DispId(1610874950)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseHidden([In] int point, [In] bool value);

		/// <summary>
		/// CaseColor and CaseMarker store an int per point. Managed code applies no range to the
		/// value, and the native object interprets it.
		/// </summary>
		[SpecialName]
		[DispId(1610874952)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CaseColor([In] int point);

		[SpecialName]
		[DispId(1610874952)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseColor([In] int point, [In] int value);

		[SpecialName]
		[DispId(1610874954)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CaseMarker([In] int point);

		[SpecialName]
		[DispId(1610874954)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseMarker([In] int point, [In] int value);

		/// <summary>
		/// Both clear methods take no arguments and return nothing. Whatever they reset is decided
		/// entirely by the native object.
		/// </summary>
		[DispId(1610874956)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClearBrushingFlags();

		[DispId(1610874957)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClearHighlightFlags();

		/// <summary>
		/// Read-write flag that shares one DispId between its getter and setter, like every
		/// settable property in this interface.
		/// </summary>
		[DispId(1610874958)]
		bool DisplayPlot
		{
			[DispId(1610874958)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874958)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the PlotEssence sub-object as a typed interface.
		/// </summary>
		[DispId(1610874960)]
		PlotEssence PlotEssence
		{
			[DispId(1610874960)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The three DataStoreMode enums cross as integers. varNumbers is sent as a VARIANT, so an
		/// int array arrives as a SAFEARRAY wrapped in a VARIANT. specOptions is optional, and
		/// leaving it out sends 0.
		/// </summary>
		[DispId(1610874961)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void LinkToSpreadsheet([In][MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In][MarshalAs(UnmanagedType.Struct)] object varNumbers, [In][Optional][DefaultParameterValue(0)] int specOptions);

		/// <summary>
		/// Read-only count of cases reported by the native object.
		/// </summary>
		[DispId(1610874962)]
		int CasesCount
		{
			[DispId(1610874962)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returns a separate Marker sub-object, distinct from the one returned by Marker.
		/// </summary>
		[DispId(1610874963)]
		Marker SpecialMarker
		{
			[DispId(1610874963)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Per-point highlight flag with a shared-DispId get/set pair, in the same shape as the
		/// case flags above.
		/// </summary>
		[SpecialName]
		[DispId(1610874964)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_CaseHighlighted([In] int point);

		[SpecialName]
		[DispId(1610874964)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CaseHighlighted([In] int point, [In] bool value);

		/// <summary>
		/// The display flags that follow are independent read-write booleans, each with its own
		/// DispId.
		/// </summary>
		[DispId(1610874966)]
		bool DisplayValidClassN
		{
			[DispId(1610874966)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874966)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874968)]
		bool DisplayPointLabelsNextToAxis
		{
			[DispId(1610874968)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874968)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874970)]
		bool DisplayPointLabelsVertical
		{
			[DispId(1610874970)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874970)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874972)]
		bool TurnOffGradient
		{
			[DispId(1610874972)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874972)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Enum-typed setting. As with LegendType, its value crosses as an integer.
		/// </summary>
		[DispId(1610874974)]
		PlotToolTipType ToolTipTextX
		{
			[DispId(1610874974)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610874974)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returns the PointStates sub-object as a typed interface.
		/// </summary>
		[DispId(1610874976)]
		PointStates PointStates
		{
			[DispId(1610874976)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-write boolean that shares one DispId between its getter and setter.
		/// </summary>
		[DispId(1610940416)]
		bool IgnoreMissingData
		{
			[DispId(1610940416)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610940416)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Enum-typed setting whose value crosses as an integer.
		/// </summary>
		[DispId(1610940418)]
		PlotLineType LineType
		{
			[DispId(1610940418)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610940418)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Indexed property keyed by a Plot2DScale value. The getter and setter share one DispId,
		/// and the setter takes the scale before the new assignment.
		/// </summary>
		[SpecialName]
		[DispId(1610940420)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);

		[SpecialName]
		[DispId(1610940420)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);

		/// <summary>
		/// Same shape as AxisAssignment, but the value is a plain int rather than a Plot2DAxAssign
		/// enum.
		/// </summary>
		[SpecialName]
		[DispId(1610940422)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CustomAxisAssignment([In] Plot2DScale scale);

		[SpecialName]
		[DispId(1610940422)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);

		/// <summary>
		/// Returns the PicturePoints sub-object as a typed interface.
		/// </summary>
		[DispId(1610940424)]
		PicturePoints PicturePoints
		{
			[DispId(1610940424)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// IgnoreOutOfFrame and DrawOutOfFrameBox are separate read-write booleans with their own
		/// DispIds.
		/// </summary>
		[DispId(1610940425)]
		bool IgnoreOutOfFrame
		{
			[DispId(1610940425)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610940425)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Attribute returns Plot2DAttributes, while Attribute_2 further down returns
		/// PlotPieAttributes. Calls bind by DispId, so the two never collide.
		/// </summary>
		[DispId(1610940427)]
		Plot2DAttributes Attribute
		{
			[DispId(1610940427)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940428)]
		bool DrawOutOfFrameBox
		{
			[DispId(1610940428)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610940428)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The connecting line, frame line and frame area for labels are each returned as their own
		/// sub-object, separate from the plot's Line and Area.
		/// </summary>
		[DispId(1610940430)]
		Line LabelsConnectingLine
		{
			[DispId(1610940430)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940431)]
		Line LabelsFrameLine
		{
			[DispId(1610940431)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940432)]
		Area LabelsFrameArea
		{
			[DispId(1610940432)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Per-point label offsets stored as doubles. Right and up are separate indexed properties,
		/// and each has its own shared-DispId get/set pair.
		/// </summary>
		[SpecialName]
		[DispId(1610940433)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double get_MoveLabelRight([In] int point);

		[SpecialName]
		[DispId(1610940433)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MoveLabelRight([In] int point, [In] double value);

		[SpecialName]
		[DispId(1610940435)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double get_MoveLabelUp([In] int point);

		[SpecialName]
		[DispId(1610940435)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MoveLabelUp([In] int point, [In] double value);

		/// <summary>
		/// The four conversion methods each take one double for a single axis and return one
		/// double. Managed code does no conversion; every call crosses to the native object.
		/// </summary>
		[DispId(1610940437)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double PlotToGraphUnitsX([In] double value);

		[DispId(1610940438)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double PlotToGraphUnitsY([In] double value);

		[DispId(1610940439)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GraphToPlotUnitsX([In] double value);

		[DispId(1610940440)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double GraphToPlotUnitsY([In] double value);

		/// <summary>
		/// Returns the Fits2D sub-object as a typed interface.
		/// </summary>
		[DispId(1611005952)]
		Fits2D Fits
		{
			[DispId(1611005952)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// FHidden hides this getter in type-library browsers, but early-bound calls through this
		/// interface still reach it.
		/// </summary>
		[DispId(1611005953)]
		Bar Bar
		{
			[DispId(1611005953)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Box and Whisker return the same Bar type as Bar but have different DispIds, so each
		/// reaches its own native sub-object.
		/// </summary>
		[DispId(1611005954)]
		Bar Box
		{
			[DispId(1611005954)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1611005955)]
		Bar Whisker
		{
			[DispId(1611005955)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only typed sub-object. Its getter has its own DispId, separate from the one used by
		/// Attribute.
		/// </summary>
		[DispId(1611071488)]
		PlotPieAttributes Attribute_2
		{
			[DispId(1611071488)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns the PieSettings sub-object as a typed interface.
		/// </summary>
		[DispId(1611071489)]
		PieSettings PieSettings
		{
			[DispId(1611071489)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only indexed property. The optional no defaults to 1, so get_Category() sends 1.
		/// </summary>
		[SpecialName]
		[DispId(1611071490)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Category get_Category([In] int no = 1);
	}
}
