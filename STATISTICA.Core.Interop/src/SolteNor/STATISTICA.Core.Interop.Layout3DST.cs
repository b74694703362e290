#pragma warning disable 1591


namespace SolteNor
{

	/// <summary>
	/// ComImport with this GUID makes the runtime treat the type as the COM interface with that
	/// IID, so casting an object to it triggers a QueryInterface for that IID. FDual means members
	/// are reachable both by vtable slot and by DispId, and FHidden keeps the interface out of type
	/// browsers. Vtable slots follow declaration order, and naming a base interface does not add
	/// its slots here. Any slots the COM interface inherits must therefore be redeclared at the
	/// front, and reordering, inserting or removing members shifts every later slot so that calls
	/// land on the wrong native method.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("C9E2B056-3D45-11D4-9FF4-00C04FA0D540")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface Layout3DST : Layout
	{
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper. Several callers
		/// may hold that wrapper at once, so releasing it explicitly can break the other holders.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application
		{
			// The attribute list is repeated on each accessor because the accessor is the method
			// that occupies the vtable slot. InternalCall with no body means the runtime supplies
			// the call into COM.
			[System.Runtime.InteropServices.DispId(1610743808)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Parent is typed as object and marshaled as IDispatch, so the caller must cast it to a
		/// known interface, or use dynamic or late binding, to do anything with it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent
		{
			[System.Runtime.InteropServices.DispId(1610743809)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// The BSTR the object returns is turned into a managed string, and the marshaler frees the
		/// native copy. Callers never handle the BSTR itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(1610743810)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1610743811)]
		Graph GraphDocument
		{
			[System.Runtime.InteropServices.DispId(1610743811)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// With no MarshalAs, a bool return on a COM interface is marshaled as VARIANT_BOOL. A
		/// nonzero native value reads as true.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743812)]
		bool IsCustomized();
		/// <summary>
		/// Takes no arguments and returns nothing to managed code. A failing HRESULT from the
		/// object surfaces as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743813)]
		void ActivateStyle();
		[System.Runtime.InteropServices.DispId(1610743814)]
		void DefaultStyle();
		/// <summary>
		/// UnmanagedType.Struct marshals the object argument as a VARIANT. Because of Optional, a
		/// caller may leave it out, and the runtime then passes a VARIANT meaning "parameter not
		/// found", so the object decides what an omitted style means.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743815)]
		void CopyToStyle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional] object inStyle);
		/// <summary>
		/// Last member of the lowest DispId range, which runs from 1610743808 to 1610743816. The
		/// next range starts at 1610809344, so keep new members out of both ranges unless they
		/// match the type library.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743816)]
		GraphObject ParentGraph
		{
			[System.Runtime.InteropServices.DispId(1610743816)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// C# allows only one indexer per type. IndexerName gives it the metadata name Category, so
		/// other languages and late binding see a Category property that takes an int. The valid
		/// range of no is decided by the COM object, not here.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Category")]
		[System.Runtime.InteropServices.DispId(1610809344)]
		Category this[[System.Runtime.InteropServices.In] int no]
		{
			[System.Runtime.InteropServices.DispId(1610809344)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// A read-write property keeps one DispId for both accessors, as a propget and propput
		/// pair. In this file each settable property is followed by an unused DispId, so the next
		/// member is numbered two higher (1610809345, then 1610809347).
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809345)]
		CategoriesLayout CategoriesLayout
		{
			[System.Runtime.InteropServices.DispId(1610809345)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The In marker on the setter's value matches the by-value default, so nothing is
			// copied back to the caller.
			[System.Runtime.InteropServices.DispId(1610809345)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Read-only, so the following DispId is only one higher: 1610809347, then 1610809348.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809347)]
		Plots Plots
		{
			[System.Runtime.InteropServices.DispId(1610809347)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Count that pairs with get_DataLink. The code does not show whether positions start at 0
		/// or 1, so check against the object before looping.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809348)]
		int DataLinksCount
		{
			[System.Runtime.InteropServices.DispId(1610809348)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Declared as an explicit method because C# cannot declare a named property with a
		/// parameter. It occupies the propget slot for DataLink with DispId 1610809349, and there
		/// is no setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809349)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		DataLink get_DataLink([System.Runtime.InteropServices.In] int pos);
		/// <summary>
		/// Enum values pass through as integers unchanged. An out-of-range value is sent as is, and
		/// the object decides whether to reject it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809350)]
		DataUpdateType DataUpdate
		{
			[System.Runtime.InteropServices.DispId(1610809350)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809350)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Read-write bool, marshaled as VARIANT_BOOL by default like the other bool members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809352)]
		bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
		{
			[System.Runtime.InteropServices.DispId(1610809352)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809352)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// A parameterless command. Calling it while a data source is unavailable shows up as an
		/// exception from the failing HRESULT, if the object reports one.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809354)]
		void UpdateNow();
		[System.Runtime.InteropServices.DispId(1610809355)]
		LegendSymbolType LegendSymbolWidth
		{
			[System.Runtime.InteropServices.DispId(1610809355)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809355)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// FileName is marshaled to a BSTR for the call, and the returned interface is wrapped like
		/// the other object-returning members. A null string is passed as a null BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809357)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		DataLink CreateDataLink([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
		[System.Runtime.InteropServices.DispId(1610809358)]
		ReconnectType ReconnectOnLoad
		{
			[System.Runtime.InteropServices.DispId(1610809358)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809358)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Read-write bool flag, paired by name with the UpdateSpreadsheetNow command below.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809360)]
		bool UpdateSpreadsheetCaseStates
		{
			[System.Runtime.InteropServices.DispId(1610809360)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809360)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Parameterless command. Its DispId, 1610809362, follows the skipped number after the
		/// settable property above.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809362)]
		void UpdateSpreadsheetNow();
		[System.Runtime.InteropServices.DispId(1610809363)]
		PointsReductionType PointsReduction
		{
			[System.Runtime.InteropServices.DispId(1610809363)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809363)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Read-only and returns an interface, so there is one DispId and no gap before
		/// ConnectedLinksCount.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809365)]
		Background Background
		{
			[System.Runtime.InteropServices.DispId(1610809365)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1610809366)]
		int ConnectedLinksCount
		{
			[System.Runtime.InteropServices.DispId(1610809366)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// This method and set_CategoryNamesFormat below share DispId 1610809367 and are the get
		/// and put halves of one indexed property, split because C# cannot declare it directly.
		/// With no MarshalAs, the string return still defaults to BSTR on a COM interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809367)]
		string get_CategoryNamesFormat([System.Runtime.InteropServices.In] int no);
		/// <summary>
		/// The index comes first and the new value last, following the COM propput rule that the
		/// value is the final parameter. Swapping them would send the string where the object
		/// expects the index.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809367)]
		void set_CategoryNamesFormat([System.Runtime.InteropServices.In] int no, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Style);
		/// <summary>
		/// Plain double in both directions. No range is checked on the managed side, so any limits
		/// are enforced, or not, by the object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809369)]
		double MarkersOpacity
		{
			[System.Runtime.InteropServices.DispId(1610809369)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809369)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610809371)]
		double PlotAreasOpacity
		{
			[System.Runtime.InteropServices.DispId(1610809371)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809371)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610809373)]
		PlotGradientType PlotAreasGradient
		{
			[System.Runtime.InteropServices.DispId(1610809373)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809373)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// The font is returned as an interface, so changes are made through that object rather
		/// than by assigning a new font here, since there is no setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809375)]
		GraphicsFont2 Font
		{
			[System.Runtime.InteropServices.DispId(1610809375)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write double that the object stores. The managed side applies no minimum or
		/// maximum.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809376)]
		double MaxObjZoomFontSize
		{
			[System.Runtime.InteropServices.DispId(1610809376)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809376)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610809378)]
		bool UseVariableLongNames
		{
			[System.Runtime.InteropServices.DispId(1610809378)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809378)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// First member of the third DispId range, which starts at 1610874880. The members from
		/// here on still follow the odd-gap numbering for settable properties.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874880)]
		PointOfView PointOfView
		{
			[System.Runtime.InteropServices.DispId(1610874880)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// Read-write bool, marshaled as VARIANT_BOOL by default.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874881)]
		bool Enable3DText
		{
			[System.Runtime.InteropServices.DispId(1610874881)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874881)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Int32 in both directions. Whether zero or negative counts are accepted is up to the
		/// object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874883)]
		int SurfaceXCuts
		{
			[System.Runtime.InteropServices.DispId(1610874883)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874883)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Same shape as SurfaceXCuts, with its own DispId two higher than the previous settable
		/// property.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874885)]
		int SurfaceYCuts
		{
			[System.Runtime.InteropServices.DispId(1610874885)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874885)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Enum-typed setting, passed as its underlying integer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874887)]
		ContourType ContourPlotType
		{
			[System.Runtime.InteropServices.DispId(1610874887)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874887)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610874889)]
		bool SurfaceContourDisplay
		{
			[System.Runtime.InteropServices.DispId(1610874889)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874889)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Int32 setting with no managed validation.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874891)]
		int SurfaceContourDistance
		{
			[System.Runtime.InteropServices.DispId(1610874891)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874891)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610874893)]
		SurfaceLegendType LegendSurfaceContour
		{
			[System.Runtime.InteropServices.DispId(1610874893)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874893)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Int32 setting, separate from the LegendSurfaceContour enum above it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874895)]
		int LegendSurfaceContourIntervals
		{
			[System.Runtime.InteropServices.DispId(1610874895)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874895)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610874897)]
		bool UseMoveableLabels
		{
			[System.Runtime.InteropServices.DispId(1610874897)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874897)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Enum setting, paired with the ConnectLabelsDistance integer that follows.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874899)]
		ConnectLabelsType ConnectLabels
		{
			[System.Runtime.InteropServices.DispId(1610874899)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874899)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610874901)]
		int ConnectLabelsDistance
		{
			[System.Runtime.InteropServices.DispId(1610874901)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874901)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		[System.Runtime.InteropServices.DispId(1610874903)]
		bool DrawFrameWhenConnectingPointAndLabel
		{
			[System.Runtime.InteropServices.DispId(1610874903)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874903)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Plain bool form of the category-names switch. ShowCategoryClassNamesEx below takes an
		/// enum instead, and the two read and write separate DispIds.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874905)]
		bool ShowCategoryClassNames
		{
			[System.Runtime.InteropServices.DispId(1610874905)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874905)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Enum form with its own DispId, 1610874907. Setting one form may or may not change what
		/// the other reads, since that is decided by the object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874907)]
		CategoryNamesType ShowCategoryClassNamesEx
		{
			[System.Runtime.InteropServices.DispId(1610874907)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874907)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// Last slot in the vtable. New members can only be appended here, after it, without
		/// shifting the slots of existing callers.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874909)]
		bool AutoDistributeLabels
		{
			[System.Runtime.InteropServices.DispId(1610874909)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610874909)]
			[param: System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			set;
		}
	}
}
