/*
 * Declares the COM dual interface for a ternary graph layout, so .NET code can call the layout
 * object inside the host application. Each property accessor and method has no body: InternalCall
 * hands the call to the runtime, which forwards it to the COM object. Callers can bind through the
 * vtable, in declaration order, or late-bind by DispId through IDispatch. Strings cross as BSTRs
 * and object-valued members as interface pointers. The members fall into five DispId blocks, from
 * general document members through data links and labels to 3D view and style settings.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
	/// <summary>
	/// ComImport with this Guid binds the interface to the COM interface of that IID. No
	/// InterfaceType attribute is given, so the runtime treats it as dual, and early-bound calls go
	/// through vtable slots in declaration order. Reordering, inserting or removing a member
	/// therefore shifts every later slot and sends calls to the wrong native method. The slot
	/// layout comes only from members declared here, not from Layout3DST, so each member reachable
	/// through the vtable must appear in this list.
	/// </summary>
	[ComImport]
	[Guid("C9E2B058-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface LayoutTernary : Layout3DST {
		
		/// <summary>
		/// First DispId block, covering the general document members. Each getter repeats its
		/// property's DispId, so IDispatch callers resolve both names to the same member.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// Typed as object but marshalled as an IDispatch pointer, so callers must cast it or
		/// late-bind to use it.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// Marshalled as a BSTR, which the interop layer turns into a managed string.
		/// </summary>
		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// For COM interface methods, an unattributed bool marshals by default as a VARIANT_BOOL.
		/// </summary>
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
		/// The argument travels as a VARIANT. Because it is Optional, C# callers may omit it, and a
		/// Type.Missing value is passed in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void CopyToStyle([In, Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);
		
		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// IndexerName makes this indexer appear as a Category property taking an int, not as Item.
		/// Its DispId opens the second block, which holds the data-link and label settings.
		/// </summary>
		[IndexerName("Category")]
		[DispId(1610809344)]
		Category this[[In] int no]
		{
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// From here on, the DispId after each read-write property skips one value: 1610809345 is
		/// followed by 1610809347. Read-only members and methods advance by one. This holds in
		/// every block of the interface.
		/// </summary>
		[DispId(1610809345)]
		CategoriesLayout CategoriesLayout
		{
			[DispId(1610809345)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809345)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809347)]
		Plots Plots
		{
			[DispId(1610809347)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610809348)]
		int DataLinksCount
		{
			[DispId(1610809348)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// A parameterized property that C# cannot declare by name, so it is written as an explicit
		/// get_ method. SpecialName marks it as an accessor for tools and late binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809349)]
		DataLink get_DataLink([In] int pos);
		
		[DispId(1610809350)]
		DataUpdateType DataUpdate
		{
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809350)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809352)]
		bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
		{
			[DispId(1610809352)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809352)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		void UpdateNow();
		
		[DispId(1610809355)]
		LegendSymbolType LegendSymbolWidth
		{
			[DispId(1610809355)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809355)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
        /// <summary>
        /// Takes the file name as a BSTR and returns the new link as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809357)]
        DataLink CreateDataLink([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
		
		[DispId(1610809358)]
		ReconnectType ReconnectOnLoad
		{
			[DispId(1610809358)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809358)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809360)]
		bool UpdateSpreadsheetCaseStates
		{
			[DispId(1610809360)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809360)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		void UpdateSpreadsheetNow();
		
		[DispId(1610809363)]
		PointsReductionType PointsReduction
		{
			[DispId(1610809363)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809363)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		/// <summary>
		/// Only a getter is declared, so the Background reference itself cannot be replaced through
		/// this interface.
		/// </summary>
		[DispId(1610809365)]
		Background Background
		{
			[DispId(1610809365)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610809366)]
		int ConnectedLinksCount
		{
			[DispId(1610809366)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// Getter half of a parameterized property. It shares DispId 1610809367 with
		/// set_CategoryNamesFormat, and both take the same int index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809367)]
		string get_CategoryNamesFormat([In] int no);
		
		/// <summary>
		/// Setter half of the pair above. It takes the index first and the new BSTR value second,
		/// the order the COM side expects for a parameterized put.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809367)]
		void set_CategoryNamesFormat([In] int no, [In] [MarshalAs(UnmanagedType.BStr)] string Style);
		
		[DispId(1610809369)]
		double MarkersOpacity
		{
			[DispId(1610809369)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809369)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809371)]
		double PlotAreasOpacity
		{
			[DispId(1610809371)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809371)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809373)]
		PlotGradientType PlotAreasGradient
		{
			[DispId(1610809373)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809373)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809375)]
		GraphicsFont2 Font
		{
			[DispId(1610809375)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610809376)]
		double MaxObjZoomFontSize
		{
			[DispId(1610809376)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809376)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610809378)]
		bool UseVariableLongNames
		{
			[DispId(1610809378)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610809378)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		/// <summary>
		/// Third DispId block, holding the 3D view, surface, contour and label-layout settings.
		/// </summary>
		[DispId(1610874880)]
		PointOfView PointOfView
		{
			[DispId(1610874880)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610874881)]
		bool Enable3DText
		{
			[DispId(1610874881)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874881)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874883)]
		int SurfaceXCuts
		{
			[DispId(1610874883)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874883)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874885)]
		int SurfaceYCuts
		{
			[DispId(1610874885)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874885)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874887)]
		ContourType ContourPlotType
		{
			[DispId(1610874887)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874887)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874889)]
		bool SurfaceContourDisplay
		{
			[DispId(1610874889)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874889)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874891)]
		int SurfaceContourDistance
		{
			[DispId(1610874891)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874891)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874893)]
		SurfaceLegendType LegendSurfaceContour
		{
			[DispId(1610874893)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874893)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874895)]
		int LegendSurfaceContourIntervals
		{
			[DispId(1610874895)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874895)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874897)]
		bool UseMoveableLabels
		{
			[DispId(1610874897)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874897)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874899)]
		ConnectLabelsType ConnectLabels
		{
			[DispId(1610874899)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874899)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874901)]
		int ConnectLabelsDistance
		{
			[DispId(1610874901)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874901)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874903)]
		bool DrawFrameWhenConnectingPointAndLabel
		{
			[DispId(1610874903)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874903)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874905)]
		bool ShowCategoryClassNames
		{
			[DispId(1610874905)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874905)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874907)]
		CategoryNamesType ShowCategoryClassNamesEx
		{
			[DispId(1610874907)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874907)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610874909)]
		bool AutoDistributeLabels
		{
			[DispId(1610874909)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610874909)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		/// <summary>
		/// Fourth DispId block. The setter passes the new style as an interface pointer, matching
		/// the getter's return marshalling.
		/// </summary>
		[DispId(1610940416)]
		LayoutStyle Style
		{
			[DispId(1610940416)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610940416)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
			set;
			
		}
		
		[DispId(1610940418)]
		Layout3DAttributes Attribute
		{
			[DispId(1610940418)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610940419)]
		Axes Axes
		{
			[DispId(1610940419)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		/// <summary>
		/// Declared under the name Plots_2 because the name Plots is already taken by the
		/// PlotsTernary-independent Plots member at DispId 1610809347. This one returns the
		/// ternary-specific PlotsTernary collection.
		/// </summary>
		[DispId(1610940420)]
		PlotsTernary Plots_2
		{
			[DispId(1610940420)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610940421)]
		Functions3D Functions
		{
			[DispId(1610940421)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
		[DispId(1610940422)]
		DisplayType DisplayType
		{
			[DispId(1610940422)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610940422)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610940424)]
		double DeviationLevel
		{
			[DispId(1610940424)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610940424)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		[DispId(1610940426)]
		bool DeviationLevelOn
		{
			[DispId(1610940426)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
			[DispId(1610940426)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
			
		}
		
		/// <summary>
		/// Last member, so a member appended after it takes a new slot without shifting any
		/// existing one.
		/// </summary>
		[DispId(1610940428)]
		GraphTable Table
		{
			[DispId(1610940428)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			
		}
		
	}
}
