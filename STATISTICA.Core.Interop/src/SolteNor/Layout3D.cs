/*
 * Exposes, as a hidden dual COM interface, a server-side object whose members cover data links,
 * category naming, label placement, surface cuts, contours, opacity and a point of view. Nothing
 * runs in managed code: each member is an InternalCall stub that the runtime forwards to the
 * server, so ranges, validation and behaviour come from the server, and a failing HRESULT comes
 * back as a managed exception. Members sit in the order the runtime uses for vtable slots, so that
 * order must not change. Properties that take an argument, which C# cannot declare by name, appear
 * as SpecialName get_ and set_ methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// FHidden keeps the interface out of type-library browsers, while FDual and FDispatchable
	/// still allow both vtable and IDispatch calls. A ComImport interface gets vtable slots only
	/// for members it declares itself, so every slot the server's vtable holds must be listed here
	/// in order, even if a base interface also declares it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2B118-3D45-11D4-9FF4-00C04FA0D540")]
	[ComImport]
	public interface Layout3D : Layout3DST
	{
		[DispId(1610743808)]
		STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743809)]
		object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743810)]
		string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743811)]
		Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsCustomized();

		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ActivateStyle();

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DefaultStyle();

		/// <summary>
		/// [Optional] lets a caller leave inStyle out, and Struct sends whatever object is given as
		/// a VARIANT.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CopyToStyle([In][MarshalAs(UnmanagedType.Struct)][Optional] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph { [DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// IndexerName makes the compiler emit this accessor as get_Category, which matches the
		/// server's parameterized property, while C# callers write layout[no]; no is passed on
		/// unchecked, so the server alone decides what happens with an out-of-range value.
		/// </summary>
		[IndexerName("Category")]
		[DispId(1610809344)]
		Category this[[In] int no]
		{
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Enum-typed properties such as this one carry no MarshalAs and cross as their underlying
		/// integer value; the setter's In marks a value that only flows to the server.
		/// </summary>
		[DispId(1610809345)]
		CategoriesLayout CategoriesLayout { [DispId(1610809345)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809345)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809347)]
		Plots Plots { [DispId(1610809347)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// DataLinksCount and get_DataLink work as a pair: read the count, then fetch each link by
		/// position. SpecialName marks get_DataLink as a property accessor, because C# cannot
		/// declare a named property that takes an argument.
		/// </summary>
		[DispId(1610809348)]
		int DataLinksCount { [DispId(1610809348)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610809349)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		DataLink get_DataLink([In] int pos);

		/// <summary>
		/// Each get or set goes straight to the server on every access, and nothing is cached on
		/// the managed side, so reading back after a set returns whatever the server stored.
		/// </summary>
		[DispId(1610809350)]
		DataUpdateType DataUpdate { [DispId(1610809350)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809350)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// bool properties without MarshalAs use the COM interop default, VARIANT_BOOL, so true
		/// crosses as -1 and false as 0.
		/// </summary>
		[DispId(1610809352)]
		bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph { [DispId(1610809352)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809352)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// UpdateNow and UpdateSpreadsheetNow take no arguments and return nothing, so any failure
		/// reaches the caller only as an exception.
		/// </summary>
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UpdateNow();

		[DispId(1610809355)]
		LegendSymbolType LegendSymbolWidth { [DispId(1610809355)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809355)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// CreateDataLink sends FileName as a BSTR and returns the new link as an interface pointer
		/// that the runtime wraps for managed use.
		/// </summary>
		[DispId(1610809357)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		DataLink CreateDataLink([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(1610809358)]
		ReconnectType ReconnectOnLoad { [DispId(1610809358)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809358)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809360)]
		bool UpdateSpreadsheetCaseStates { [DispId(1610809360)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809360)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UpdateSpreadsheetNow();

		[DispId(1610809363)]
		PointsReductionType PointsReduction { [DispId(1610809363)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809363)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809365)]
		Background Background { [DispId(1610809365)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610809366)]
		int ConnectedLinksCount { [DispId(1610809366)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// get_CategoryNamesFormat and set_CategoryNamesFormat share one DispId because they are
		/// the get and put halves of a single COM property indexed by no; the setter takes the
		/// index first and the new value last, the order the server's put method expects.
		/// </summary>
		[DispId(1610809367)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		string get_CategoryNamesFormat([In] int no);

		[DispId(1610809367)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_CategoryNamesFormat([In] int no, [In][MarshalAs(UnmanagedType.BStr)] string Style);

		/// <summary>
		/// Double properties such as MarkersOpacity and PlotAreasOpacity pass as plain 8-byte
		/// floating-point values, and any limit on their range is applied, if at all, by the
		/// server.
		/// </summary>
		[DispId(1610809369)]
		double MarkersOpacity { [DispId(1610809369)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809369)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809371)]
		double PlotAreasOpacity { [DispId(1610809371)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809371)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809373)]
		PlotGradientType PlotAreasGradient { [DispId(1610809373)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809373)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// Font has no setter here, so the font object itself cannot be replaced through this
		/// interface.
		/// </summary>
		[DispId(1610809375)]
		GraphicsFont2 Font { [DispId(1610809375)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610809376)]
		double MaxObjZoomFontSize { [DispId(1610809376)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809376)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610809378)]
		bool UseVariableLongNames { [DispId(1610809378)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610809378)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// Members from here on carry DispIds from a third, separate range, after the shared group
		/// and the group that starts with the Category indexer; a new member must keep both its
		/// DispId and its position to match the server.
		/// </summary>
		[DispId(1610874880)]
		PointOfView PointOfView { [DispId(1610874880)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1610874881)]
		bool Enable3DText { [DispId(1610874881)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874881)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// SurfaceXCuts and SurfaceYCuts are plain 32-bit integers with no bound set by this
		/// interface, so zero or negative values reach the server unchanged.
		/// </summary>
		[DispId(1610874883)]
		int SurfaceXCuts { [DispId(1610874883)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874883)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874885)]
		int SurfaceYCuts { [DispId(1610874885)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874885)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874887)]
		ContourType ContourPlotType { [DispId(1610874887)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874887)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874889)]
		bool SurfaceContourDisplay { [DispId(1610874889)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874889)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874891)]
		int SurfaceContourDistance { [DispId(1610874891)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874891)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874893)]
		SurfaceLegendType LegendSurfaceContour { [DispId(1610874893)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874893)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874895)]
		int LegendSurfaceContourIntervals { [DispId(1610874895)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874895)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874897)]
		bool UseMoveableLabels { [DispId(1610874897)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874897)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874899)]
		ConnectLabelsType ConnectLabels { [DispId(1610874899)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874899)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874901)]
		int ConnectLabelsDistance { [DispId(1610874901)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874901)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874903)]
		bool DrawFrameWhenConnectingPointAndLabel { [DispId(1610874903)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874903)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1610874905)]
		bool ShowCategoryClassNames { [DispId(1610874905)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874905)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// ShowCategoryClassNamesEx takes a CategoryNamesType value where ShowCategoryClassNames
		/// takes a bool; they are separate server properties with their own DispIds, and any link
		/// between them is kept by the server, since this interface only forwards each call.
		/// </summary>
		[DispId(1610874907)]
		CategoryNamesType ShowCategoryClassNamesEx { [DispId(1610874907)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874907)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// Like every setter here, AutoDistributeLabels marks its value In, so nothing is copied
		/// back to the caller after the call.
		/// </summary>
		[DispId(1610874909)]
		bool AutoDistributeLabels { [DispId(1610874909)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1610874909)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
	}
}
