/*
 * Declares a COM dual interface that lets managed code read and change a three-axis graph layout
 * held by an unmanaged object. No member has a managed body: each accessor and method is an
 * InternalCall stub that the runtime forwards to the COM object. Each call passes through the
 * runtime callable wrapper, which marshals strings as BSTRs and sub-objects as interface pointers
 * in further wrappers, and which turns any failing HRESULT into an exception. The members fall
 * into four runs of DispIds. No value is cached or validated on the managed side, so every read
 * and write reaches the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SolteNor
{
	/// <summary>
	/// The GUID is the interface ID the runtime requests through QueryInterface whenever a COM
	/// object is cast to this type, so it has to match the interface the object implements.
	/// ComImport tells the runtime not to expect a managed implementation. With no InterfaceType
	/// attribute the interface is treated as dual, so early-bound calls go through vtable slots
	/// taken in the order the members are declared below. Inserting, removing or reordering a
	/// member shifts every later slot and sends calls to the wrong method. TypeLibType only records
	/// flags as metadata and does not change how calls are dispatched.
	/// </summary>
	[Guid("C9E2B057-3D45-11D4-9FF4-00C04FA0D540")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface Layout3DScatterplot : Layout3DST
	{
		/// <summary>
		/// The result comes back as an interface pointer wrapped in a runtime callable wrapper, as
		/// with every interface-typed member here. A caller that wants the COM reference dropped
		/// promptly, rather than at finalization, can pass the wrapper to Marshal.ReleaseComObject
		/// once it is done with it.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This is marshalled as IDispatch into a plain object because its static type is not fixed
		/// here. Callers either cast it to a known interface, which triggers a QueryInterface and
		/// throws InvalidCastException if the object lacks that interface, or use late binding
		/// through dynamic.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The BSTR result becomes a managed string, and a null BSTR comes back as null, so callers
		/// should allow for a null name.
		/// </summary>
		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// This and ParentGraph below return different declared types, Graph and GraphObject, and
		/// each has its own DispId.
		/// </summary>
		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// With no MarshalAs, bool results and parameters in this interface cross as a COM
		/// VARIANT_BOOL rather than a 4-byte BOOL. The same applies to every bool property below.
		/// </summary>
		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsCustomized();

		/// <summary>
		/// This and the next two style calls return nothing, so a failure shows only as an
		/// exception. The interface itself imposes no order between them.
		/// </summary>
		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ActivateStyle();

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DefaultStyle();

		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so any value the
		/// marshaler can convert to a VARIANT is accepted. Optional lets C# callers leave it out,
		/// in which case the standard parameter-not-found VARIANT is sent.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopyToStyle([In][MarshalAs(UnmanagedType.Struct)][Optional] object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[DispId(1610743816)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// IndexerName exposes this as a property named Category to other .NET languages, while C#
		/// reaches it as layout[no]. The int is handed straight to the COM object, so its base and
		/// valid range are whatever that object accepts.
		/// </summary>
		[IndexerName("Category")]
		[DispId(1610809344)]
		Category this[[In] int no]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// In this interface the DispId after a read-write property skips one number, while the id
		/// after a read-only property does not. The getter and setter share the property's own id.
		/// </summary>
		[DispId(1610809345)]
		CategoriesLayout CategoriesLayout
		{
			[DispId(1610809345)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809345)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This returns a Plots reference. Plots_2 further down has its own DispId and returns a
		/// different type.
		/// </summary>
		[DispId(1610809347)]
		Plots Plots
		{
			[DispId(1610809347)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This is the bound for get_DataLink below. Reading it fresh before a loop avoids relying
		/// on a count taken before links were added through CreateDataLink.
		/// </summary>
		[DispId(1610809348)]
		int DataLinksCount
		{
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// A COM property that takes an argument cannot be declared in C# as a named indexed
		/// property, so it appears as its raw get_ accessor, and SpecialName marks it as one.
		/// Callers invoke get_DataLink(pos) directly.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		DataLink get_DataLink([In] int pos);

		/// <summary>
		/// This is a read-write value whose type is declared outside this interface. What each
		/// setting does is decided by the COM object.
		/// </summary>
		[DispId(1610809350)]
		DataUpdateType DataUpdate
		{
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The bool crosses as VARIANT_BOOL, and the interface neither links it to DataUpdate nor
		/// requires any order between the two setters.
		/// </summary>
		[DispId(1610809352)]
		bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
		{
			[DispId(1610809352)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809352)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This returns nothing, so a caller can learn only from the absence of an exception that
		/// the call was accepted.
		/// </summary>
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UpdateNow();

		[DispId(1610809355)]
		LegendSymbolType LegendSymbolWidth
		{
			[DispId(1610809355)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809355)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The file name crosses as a BSTR. The return value is a DataLink reference from the COM
		/// object, and whether that link also appears in the get_DataLink sequence is decided on
		/// the COM side.
		/// </summary>
		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DataLink CreateDataLink([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(1610809358)]
		ReconnectType ReconnectOnLoad
		{
			[DispId(1610809358)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809358)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is a VARIANT_BOOL setting. UpdateSpreadsheetNow below is a separate void call with
		/// its own DispId.
		/// </summary>
		[DispId(1610809360)]
		bool UpdateSpreadsheetCaseStates
		{
			[DispId(1610809360)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809360)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UpdateSpreadsheetNow();

		[DispId(1610809363)]
		PointsReductionType PointsReduction
		{
			[DispId(1610809363)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809363)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is read-only, so only the members of the returned Background object, if it has any,
		/// can be used to change it.
		/// </summary>
		[DispId(1610809365)]
		Background Background
		{
			[DispId(1610809365)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This count is separate from DataLinksCount, and nothing in this interface ties its value
		/// to the positions that get_DataLink accepts.
		/// </summary>
		[DispId(1610809366)]
		int ConnectedLinksCount
		{
			[DispId(1610809366)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The getter and setter of this indexed property share DispId 1610809367. The getter
		/// returns the format for index no as a BSTR.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CategoryNamesFormat([In] int no);

		/// <summary>
		/// Following COM's property-put convention, the index comes first and the new value comes
		/// last, and both are passed in.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		void set_CategoryNamesFormat([In] int no, [In][MarshalAs(UnmanagedType.BStr)] string Style);

		/// <summary>
		/// Doubles pass through unchanged. No range is enforced here, so any limit on this value or
		/// on PlotAreasOpacity below comes from the COM object, and rejecting a value would show up
		/// as an exception.
		/// </summary>
		[DispId(1610809369)]
		double MarkersOpacity
		{
			[DispId(1610809369)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809369)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610809371)]
		double PlotAreasOpacity
		{
			[DispId(1610809371)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809371)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is read-write through the same vtable-slot mechanism as the other settings. Its
		/// type is declared outside this interface.
		/// </summary>
		[DispId(1610809373)]
		PlotGradientType PlotAreasGradient
		{
			[DispId(1610809373)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809373)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// There is no setter, so the font cannot be replaced as a whole. Only the returned
		/// GraphicsFont2 object's own members can be used on it.
		/// </summary>
		[DispId(1610809375)]
		GraphicsFont2 Font
		{
			[DispId(1610809375)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This double crosses unchanged, and the interface does not check its sign or size.
		/// </summary>
		[DispId(1610809376)]
		double MaxObjZoomFontSize
		{
			[DispId(1610809376)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809376)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610809378)]
		bool UseVariableLongNames
		{
			[DispId(1610809378)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610809378)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// A new run of DispIds starts here, and another starts at Style. The numbers have to stay
		/// as they are because they record the ids the COM object assigns to these members.
		/// </summary>
		[DispId(1610874880)]
		PointOfView PointOfView
		{
			[DispId(1610874880)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610874881)]
		bool Enable3DText
		{
			[DispId(1610874881)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874881)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This and SurfaceYCuts are plain 32-bit ints passed by value. Zero and negative values
		/// are not rejected on the managed side.
		/// </summary>
		[DispId(1610874883)]
		int SurfaceXCuts
		{
			[DispId(1610874883)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874883)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874885)]
		int SurfaceYCuts
		{
			[DispId(1610874885)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874885)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is read-write. SurfaceContourDisplay and SurfaceContourDistance follow with
		/// consecutive odd ids, and nothing here couples them.
		/// </summary>
		[DispId(1610874887)]
		ContourType ContourPlotType
		{
			[DispId(1610874887)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874887)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874889)]
		bool SurfaceContourDisplay
		{
			[DispId(1610874889)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874889)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874891)]
		int SurfaceContourDistance
		{
			[DispId(1610874891)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874891)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This pair is an enumerated setting plus an int count. The interface does not relate the
		/// count to the chosen setting.
		/// </summary>
		[DispId(1610874893)]
		SurfaceLegendType LegendSurfaceContour
		{
			[DispId(1610874893)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874893)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874895)]
		int LegendSurfaceContourIntervals
		{
			[DispId(1610874895)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874895)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This starts a block of label settings, each with a getter and a setter, that cross
		/// independently. The interface defines no dependency between them.
		/// </summary>
		[DispId(1610874897)]
		bool UseMoveableLabels
		{
			[DispId(1610874897)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874897)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874899)]
		ConnectLabelsType ConnectLabels
		{
			[DispId(1610874899)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874899)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874901)]
		int ConnectLabelsDistance
		{
			[DispId(1610874901)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874901)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874903)]
		bool DrawFrameWhenConnectingPointAndLabel
		{
			[DispId(1610874903)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874903)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This bool and ShowCategoryClassNamesEx below are two settable views of different types.
		/// The interface does not define how setting one affects the other, so read both back when
		/// both matter.
		/// </summary>
		[DispId(1610874905)]
		bool ShowCategoryClassNames
		{
			[DispId(1610874905)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874905)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874907)]
		CategoryNamesType ShowCategoryClassNamesEx
		{
			[DispId(1610874907)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874907)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610874909)]
		bool AutoDistributeLabels
		{
			[DispId(1610874909)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610874909)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The setter marshals the value as an interface pointer. Passing null sends a null
		/// pointer, and how the object handles that is up to the object.
		/// </summary>
		[DispId(1610940416)]
		LayoutStyle Style
		{
			[DispId(1610940416)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1610940416)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// This returns an attribute object as an interface reference and has no setter.
		/// </summary>
		[DispId(1610940418)]
		Layout3DAttributes Attribute
		{
			[DispId(1610940418)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940419)]
		Axes3D Axes
		{
			[DispId(1610940419)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The suffix keeps this name apart from Plots because C# allows only one property of a
		/// given name in an interface. This property has its own DispId and returns
		/// Plots3DScatterplots.
		/// </summary>
		[DispId(1610940420)]
		Plots3DScatterplots Plots_2
		{
			[DispId(1610940420)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940421)]
		Functions3D Functions
		{
			[DispId(1610940421)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610940422)]
		DisplayType DisplayType
		{
			[DispId(1610940422)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940422)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is a plain int. Any limit on the number of planes comes from the COM object.
		/// </summary>
		[DispId(1610940424)]
		int NoOfSpectralPlanes
		{
			[DispId(1610940424)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940424)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This value and DeviationLevelOn below have neighbouring ids, but nothing here makes
		/// setting one change the other.
		/// </summary>
		[DispId(1610940426)]
		double DeviationLevel
		{
			[DispId(1610940426)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940426)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940428)]
		bool DeviationLevelOn
		{
			[DispId(1610940428)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940428)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// AxisProportion is followed by three doubles, one for each axis. They are all set
		/// independently, and the interface does not check their ratios or signs.
		/// </summary>
		[DispId(1610940430)]
		AxisProportion AxisProportion
		{
			[DispId(1610940430)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940430)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940432)]
		double AxisProportionX
		{
			[DispId(1610940432)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940432)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940434)]
		double AxisProportionY
		{
			[DispId(1610940434)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940434)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940436)]
		double AxisProportionZ
		{
			[DispId(1610940436)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940436)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Circular, DrawCircularSides and CircularRadius form a group of settings with consecutive
		/// even ids.
		/// </summary>
		[DispId(1610940438)]
		bool Circular
		{
			[DispId(1610940438)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940438)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940440)]
		bool DrawCircularSides
		{
			[DispId(1610940440)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940440)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is a 16-bit value, so C# callers need an explicit cast from int. An out-of-range
		/// int wraps in an unchecked context and throws in a checked one before the call is made.
		/// </summary>
		[DispId(1610940442)]
		short CircularRadius
		{
			[DispId(1610940442)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940442)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is a block of contour settings. The fill settings end with OverlaidContourFillArea,
		/// which is read-only.
		/// </summary>
		[DispId(1610940444)]
		bool AllowXYLinesForContour
		{
			[DispId(1610940444)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940444)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940446)]
		bool DrawOverlaidContour
		{
			[DispId(1610940446)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940446)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940448)]
		bool DisplayOverlaidContourFill
		{
			[DispId(1610940448)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940448)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This returns an Area reference and has no setter, so only that object's own members can
		/// be used on it.
		/// </summary>
		[DispId(1610940450)]
		Area OverlaidContourFillArea
		{
			[DispId(1610940450)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// ZoomAreaEnable comes first. Six double bounds follow, a minimum and a maximum for each
		/// of X, Y and Z.
		/// </summary>
		[DispId(1610940451)]
		bool ZoomAreaEnable
		{
			[DispId(1610940451)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940451)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Each bound crosses unchanged. The interface does not enforce minimum less than or equal
		/// to maximum, so an inverted pair reaches the COM object as given.
		/// </summary>
		[DispId(1610940453)]
		double ZoomAreaXMinimum
		{
			[DispId(1610940453)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940453)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940455)]
		double ZoomAreaXMaximum
		{
			[DispId(1610940455)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940455)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940457)]
		double ZoomAreaYMinimum
		{
			[DispId(1610940457)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940457)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940459)]
		double ZoomAreaYMaximum
		{
			[DispId(1610940459)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940459)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940461)]
		double ZoomAreaZMinimum
		{
			[DispId(1610940461)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940461)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940463)]
		double ZoomAreaZMaximum
		{
			[DispId(1610940463)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940463)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// Each of the six bounds has a matching bool flag here, in the same X, Y, Z and
		/// minimum-then-maximum order. The interface does not set a flag when its bound is
		/// assigned, so a caller sets both.
		/// </summary>
		[DispId(1610940465)]
		bool ZoomAreaXMinDefined
		{
			[DispId(1610940465)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940465)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940467)]
		bool ZoomAreaXMaxDefined
		{
			[DispId(1610940467)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940467)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940469)]
		bool ZoomAreaYMinDefined
		{
			[DispId(1610940469)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940469)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940471)]
		bool ZoomAreaYMaxDefined
		{
			[DispId(1610940471)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940471)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940473)]
		bool ZoomAreaZMinDefined
		{
			[DispId(1610940473)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940473)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610940475)]
		bool ZoomAreaZMaxDefined
		{
			[DispId(1610940475)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1610940475)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is the last member, so its vtable slot is the final one in this declaration. Any
		/// member added below it takes a new slot after it.
		/// </summary>
		[DispId(1610940477)]
		GraphTable Table
		{
			[DispId(1610940477)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
