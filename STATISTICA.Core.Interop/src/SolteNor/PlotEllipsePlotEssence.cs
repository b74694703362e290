/*
 * Declares two COM-imported dual interfaces, PlotEllipse and PlotEssence, through which managed
 * code reads and changes plot objects of a COM graph object model. Neither has a managed body: the
 * runtime wraps the native object and sends each call either through the vtable, in declaration
 * order, or through IDispatch by the member's DispId. Both start with the same nine members at
 * DispIds 0x6002xxxx, then add their own at 0x6003xxxx. Returned interfaces, such as
 * GraphDocument, Style, Add and the plot-type properties, lead on to further objects of the same
 * model.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SolteNor
{
	#region Interfaces

	#region IPlotEllipse Interface

	/// <summary>
	/// The GUID is the interface ID the runtime asks for in QueryInterface when an object is cast
	/// to PlotEllipse, so changing it makes that cast fail. FDual with FDispatchable means callers
	/// may bind early through the vtable or late through IDispatch. Although _IObjectElement is
	/// named as base, its members are declared again here, because a ComImport interface's vtable
	/// comes only from its own declarations; reordering, removing or inserting members shifts every
	/// later slot and calls the wrong native method.
	/// </summary>
	[ComImport, Guid("C9E2B068-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface PlotEllipse
		: _IObjectElement
	{
		[DispId(0x60020000)]
		STATISTICA._Application Application {
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Marshaled as a raw IDispatch, so the caller gets an untyped object to call late-bound or
		/// cast to a known interface.
		/// </summary>
		[DispId(0x60020001)]
		object Parent {
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		/// <summary>
		/// The native BSTR is converted to a managed string; the property is read-only here.
		/// </summary>
		[DispId(0x60020002)]
		string Name {
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020003)]
		SolteNor.Graph GraphDocument {
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// By default a bool return on a COM interface method is marshaled as VARIANT_BOOL.
		/// </summary>
		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsCustomized();
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActivateStyle();
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DefaultStyle();
		/// <summary>
		/// Optional lets callers omit the argument, and MarshalAs Struct passes the object as a
		/// VARIANT.
		/// </summary>
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
		[DispId(0x60020008)]
		SolteNor.GraphObject ParentGraph {
			[DispId(0x60020008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Getter and setter share one DispId, so IDispatch sees a single property with a get and a
		/// put. Here the style is a LinesStyle, unlike the PlotEssenceStyle used by PlotEssence.
		/// </summary>
		[DispId(0x60030000)]
		SolteNor.LinesStyle Style {
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Count, Add, Remove, RemoveAll and Line together work on this plot's collection of
		/// EllipseConfidenceBandsLine objects.
		/// </summary>
		[DispId(0x60030002)]
		int Count {
			[DispId(0x60030002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns the EllipseConfidenceBandsLine created by the native side as an interface
		/// wrapper.
		/// </summary>
		[DispId(0x60030003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SolteNor.EllipseConfidenceBandsLine Add();
		/// <summary>
		/// Calling Remove() with no argument passes index 1.
		/// </summary>
		[DispId(0x60030004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int index = 1);
		[DispId(0x60030005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();
		/// <summary>
		/// As with Remove, omitting the index passes 1.
		/// </summary>
		[DispId(0x60030006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SolteNor.EllipseConfidenceBandsLine Line([In] int index = 1);
		/// <summary>
		/// IndexerName makes this C# indexer appear as the property DataRange, taking a scale
		/// argument, to late-bound callers. The setter takes a DataRange value keyed by the same
		/// scale.
		/// </summary>
		[IndexerName("DataRange")]
		[DispId(0x60030007)]
		SolteNor.DataRange this[[In] int scale] {
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// C# allows a type only one indexer name, so the other indexed properties, DataRangeMin
		/// and DataRangeMax, are declared as get_ and set_ methods. SpecialName and the shared
		/// DispId let COM treat each pair as one property with a scale argument.
		/// </summary>
		[DispId(0x60030009)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		double get_DataRangeMin([In] int scale);
		[DispId(0x60030009)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_DataRangeMin([In] int scale, [In] double value);
		/// <summary>
		/// Same pattern as DataRangeMin, reading and writing the maximum for the given scale.
		/// </summary>
		[DispId(0x6003000B)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		double get_DataRangeMax([In] int scale);
		[DispId(0x6003000B)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_DataRangeMax([In] int scale, [In] double value);
	} 
	#endregion 

	#region IPlotEssence Interface

	/// <summary>
	/// Same interop rules as PlotEllipse: the GUID drives the cast, and the nine base members are
	/// declared again first to keep vtable slots in order. After them come the plot-specific
	/// members, from Style to ParallelCoordPlotLimits.
	/// </summary>
	[Guid("C9E2B09B-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface PlotEssence
		: _IObjectElement
	{
		[DispId(0x60020000)]
		STATISTICA._Application Application {
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(0x60020001)]
		object Parent {
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		[DispId(0x60020002)]
		string Name {
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020003)]
		SolteNor.Graph GraphDocument {
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsCustomized();
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActivateStyle();
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DefaultStyle();
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
		[DispId(0x60020008)]
		SolteNor.GraphObject ParentGraph {
			[DispId(0x60020008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-write like PlotEllipse.Style, but typed as PlotEssenceStyle.
		/// </summary>
		[DispId(0x60030000)]
		SolteNor.PlotEssenceStyle Style {
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Read-only indexer exposed as the property Category; reading it without an argument uses
		/// 1.
		/// </summary>
		[IndexerName("Category")]
		[DispId(0x60030002)]
		SolteNor.Category this[[In] int no = 1] {
			[DispId(0x60030002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This property and the plot-type properties after it are get-only and each returns an
		/// interface wrapper; changes go through the returned object, not through a setter here.
		/// </summary>
		[DispId(0x60030003)]
		SolteNor.HistogramType HistogramType {
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030004)]
		SolteNor.Histogram3DType Histogram3DType {
			[DispId(0x60030004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030005)]
		SolteNor.SequenceType SequenceType {
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030006)]
		SolteNor.BoxWhiskerType BoxWhiskerType {
			[DispId(0x60030006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030007)]
		SolteNor.ScatterplotType ScatterplotType {
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Declared with the same ScatterplotType interface as ScatterplotType, so the 2D and 3D
		/// properties expose the same member set.
		/// </summary>
		[DispId(0x60030008)]
		SolteNor.ScatterplotType Scatterplot3DType {
			[DispId(0x60030008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030009)]
		SolteNor.NormalProbabilityType NormalProbabilityType {
			[DispId(0x60030009)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000A)]
		SolteNor.QuantileQuantileType QuantileQuantileType {
			[DispId(0x6003000A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000B)]
		SolteNor.ProbabilityProbabilityType ProbabilityProbabilityType {
			[DispId(0x6003000B)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000C)]
		SolteNor.MissingDataPlotType MissingDataPlotType {
			[DispId(0x6003000C)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000D)]
		SolteNor.ParallelCoordPlotType ParallelCoordPlotType {
			[DispId(0x6003000D)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000E)]
		SolteNor.TernaryPlotType TernaryPlotType {
			[DispId(0x6003000E)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x6003000F)]
		SolteNor.IconPlotType IconPlotType {
			[DispId(0x6003000F)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A plain int, passed by value with no marshaling attribute, readable and writable.
		/// </summary>
		[DispId(0x60030010)]
		int Statistics {
			[DispId(0x60030010)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030010)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// This bool and the following test flags, up to KruskalWallis, are read-write; on COM
		/// interfaces bool crosses as VARIANT_BOOL by default.
		/// </summary>
		[DispId(0x60030012)]
		bool TotalCount {
			[DispId(0x60030012)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030012)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030014)]
		bool ShapiroWilk {
			[DispId(0x60030014)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030014)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030016)]
		bool Kolmogorov {
			[DispId(0x60030016)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030016)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030018)]
		bool ChiSquare {
			[DispId(0x60030018)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030018)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x6003001A)]
		bool Descriptive {
			[DispId(0x6003001A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x6003001A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x6003001C)]
		bool CorrAndP {
			[DispId(0x6003001C)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x6003001C)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x6003001E)]
		bool Regression {
			[DispId(0x6003001E)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x6003001E)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030020)]
		bool FAndP {
			[DispId(0x60030020)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030020)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030022)]
		bool RSquare {
			[DispId(0x60030022)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030022)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030024)]
		bool MultipleRAndP {
			[DispId(0x60030024)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030024)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030026)]
		bool KruskalWallis {
			[DispId(0x60030026)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030026)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Get-only; returns a PerFactorParametersCollection interface.
		/// </summary>
		[DispId(0x60030028)]
		SolteNor.PerFactorParametersCollection VariabilityParameters {
			[DispId(0x60030028)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030029)]
		SolteNor.BagplotType BagplotType {
			[DispId(0x60030029)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The format strings are passed as BSTR in both directions.
		/// </summary>
		[DispId(0x6003002A)]
		string CategoryNamesFormat {
			[DispId(0x6003002A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x6003002A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(0x6003002C)]
		string CategoryNames2Format {
			[DispId(0x6003002C)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x6003002C)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(0x6003002E)]
		string StatisticsFormat {
			[DispId(0x6003002E)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x6003002E)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Indexed property VariablesOrder, split into get_ and set_ methods for the same
		/// one-indexer reason as DataRangeMin; pos selects the entry and value is an int.
		/// </summary>
		[DispId(0x60030030)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		int get_VariablesOrder([In] int pos);
		[DispId(0x60030030)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_VariablesOrder([In] int pos, [In] int value);
		/// <summary>
		/// Get-only; returns the ParallelCoordLimits object.
		/// </summary>
		[DispId(0x60030032)]
		SolteNor.ParallelCoordLimits ParallelCoordPlotLimits {
			[DispId(0x60030032)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	} 
	#endregion 
	#endregion
}
