/*
 * Declares the interop contracts for graph documents: a dual interface for graph margin settings,
 * a dispatch-only event interface, one delegate type per event and an enum of graph file formats.
 * Calls on GraphMargin reach the native object through the runtime's COM wrapper, and each
 * property's getter and setter share one DispId. The native graph raises events by calling
 * GraphEvents methods by DispId 1 to 23. Each of the 23 delegates copies one event's parameter
 * list, but some in/out flags become out parameters. Nothing here holds state: every value lives
 * in the COM objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;
using SolteNor;
namespace SolteNor{
	/// <summary>
	/// Dual interface, so it can be called through its vtable or through IDispatch. For vtable
	/// calls the slot order follows the declaration order, so reordering or inserting members here
	/// changes which native method each call reaches.
	/// </summary>
	[ComImport, GuidAttribute("C9E2B0C2-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface GraphMargin : _IObjectProp
	{
		/// <summary>
		/// Comes back as an interface pointer that the runtime wraps in a COM callable object. Each
		/// getter here has no setter, so these properties are read-only from .NET.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Returned as a plain IDispatch object, so callers must cast it or use late binding to
		/// reach its members.
		/// </summary>
		[DispId(1610743809)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		/// <summary>
		/// The native BSTR is converted to a .NET string on return.
		/// </summary>
		[DispId(1610743810)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Typed as the Graph interface, so the returned pointer is exposed through that interface
		/// rather than late-bound IDispatch.
		/// </summary>
		[DispId(1610743811)]
		SolteNor.Graph GraphDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		bool IsCustomized();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		void ActivateStyle();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		void DefaultStyle();
		/// <summary>
		/// The argument crosses as a VARIANT. Because it is marked Optional, a C# caller may leave
		/// it out, and the language then passes Type.Missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
		/// <summary>
		/// Getter and setter share this DispId, as COM property get and put do. The setter passes
		/// an interface pointer in.
		/// </summary>
		[DispId(1610874880)]
		SolteNor.GraphMarginStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Each margin is a double read and written through one DispId. Nothing on this side checks
		/// its range, so any value, including a negative one or NaN, goes straight to the native
		/// object.
		/// </summary>
		[DispId(1610874882)]
		double VerticalSubgraphsSideMargin
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
			[param: In]
			set;
		}
		[DispId(1610874884)]
		double VerticalBetweenSubgraphsMargin
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)]
			[param: In]
			set;
		}
		[DispId(1610874886)]
		double HorizontalSubgraphsSideMargin
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)]
			[param: In]
			set;
		}
		[DispId(1610874888)]
		double HorizontalBetweenSubgraphsMargin
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874888)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874888)]
			[param: In]
			set;
		}
		/// <summary>
		/// The enum value crosses as its underlying integer.
		/// </summary>
		[DispId(1610874890)]
		CompoundScaleStep ScaleStepInCompoundGraphs
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874890)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610874890)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// Dispatch-only and hidden. The native side calls these methods through IDispatch.Invoke by
	/// DispId, so each DispId must match the event it stands for, while method names and
	/// declaration order play no part in dispatch.
	/// </summary>
	[Guid("C9E2B0D8-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
	public interface GraphEvents
	{
		/// <summary>
		/// PreserveSig keeps each signature exactly as declared, so no HRESULT is turned into an
		/// exception on this path.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void Open();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void Activate();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void Deactivate();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
		void SelectionChange();
		/// <summary>
		/// flags arrives as a plain integer. Cancel is in/out, so a value the handler writes is
		/// marshalled back to the caller after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		void BeforeDoubleClick([In] int flags, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		void BeforeRightClick([In] int flags, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
		void BeforeClose([In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
		void BeforeSave([In] bool SaveAsUI, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
		void BeforePrint([In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
		void OnClose();
		/// <summary>
		/// Mode is in/out: the handler sees the incoming value, and any change it makes goes back
		/// to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
		void BeforeAddToWorkbook([In, Out] ref int Mode);
		/// <summary>
		/// pCancel is in/out here, but the matching delegate declares it as out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
		void OnEODragSelect([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pCancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
		void OnEODrag([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pApply);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
		void OnEODragEnd([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype);
		/// <summary>
		/// Both arrays are passed by reference but marked In only, so they carry data to the
		/// handler and are not copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
		void CaseStatesChange([In] int firstCase, [In] int lastCase, [In, MarshalAs(UnmanagedType.IDispatch)] object pTable, [In] ref System.Array Plots, [In] ref System.Array flags);
		/// <summary>
		/// scale and PlotPoints are input arrays, and nPlotPoints arrives beside PlotPoints as a
		/// separate integer. Text is an in/out BSTR, so the string the handler leaves in it goes
		/// back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
		void OnToolTipDisplay([In] bool bScale, [In] ref System.Array scale, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject, [In] int nPlotPoints, [In] ref System.Array PlotPoints, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
		void OnPointSelect([In, MarshalAs(UnmanagedType.Interface)] SolteNor.PointCollection Points, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
		void OnScaleChange([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Axis pAxis);
		/// <summary>
		/// status and FitName are in/out. FitValues is ref with no direction attribute, so by
		/// default it is marshalled in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
		void OnCalculateFit2D([In] SolteNor.UserFitMode Mode, [In] int PlotID, [In] int FitID, [In] double xStart, [In] double xStep, [In] int xCut, [In] int dataCount, [In] ref System.Array xValues, [In] ref System.Array yValues, [In, Out] ref int status, ref System.Array FitValues, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FitName);
		/// <summary>
		/// Same pattern as the 2D call, with a y start, step and cut and a zValues array added.
		/// status, FitValues and FitName are the only parameters that can return data.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
		void OnCalculateFit3D([In] SolteNor.UserFitMode Mode, [In] int PlotID, [In] int FitID, [In] double xStart, [In] double xStep, [In] int xCut, [In] double yStart, [In] double yStep, [In] int yCut, [In] int dataCount, [In] ref System.Array xValues, [In] ref System.Array yValues, [In] ref System.Array zValues, [In, Out] ref int status, ref System.Array FitValues, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FitName);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
		void OnLegendSelect([In] SolteNor.LegendElement Code, [In, MarshalAs(UnmanagedType.IDispatch)] object pElement, [In, MarshalAs(UnmanagedType.IDispatch)] object pAttribute, [In, Out] ref bool Cancel);
		/// <summary>
		/// The first four arguments arrive as VARIANTs boxed into object. Their runtime types
		/// depend on the caller, so handlers must test them before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
		void OnGroupingSelect([In, MarshalAs(UnmanagedType.Struct)] object CategoryNames, [In, MarshalAs(UnmanagedType.Struct)] object ClassNames, [In, MarshalAs(UnmanagedType.Struct)] object Types, [In, MarshalAs(UnmanagedType.Struct)] object Roles, [In, MarshalAs(UnmanagedType.IDispatch)] object Plot, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
		void OnReferenceLineMoved([In] int AxisID, [In] double NewValue, [In] double OldValue, [In, MarshalAs(UnmanagedType.IDispatch)] object ReferenceLine);
	}
	/// <summary>
	/// Marked ComVisible(false), so these delegate types are not exposed to COM. They exist only
	/// for .NET code that handles the events.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OpenEventHandler();
	[ComVisible(false)]
	public delegate void GraphEvents_ActivateEventHandler();
	[ComVisible(false)]
	public delegate void GraphEvents_DeactivateEventHandler();
	[ComVisible(false)]
	public delegate void GraphEvents_SelectionChangeEventHandler();
	[ComVisible(false)]
	public delegate void GraphEvents_BeforeDoubleClickEventHandler([In] int flags, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_BeforeRightClickEventHandler([In] int flags, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_BeforePrintEventHandler([In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_OnCloseEventHandler();
	[ComVisible(false)]
	public delegate void GraphEvents_BeforeAddToWorkbookEventHandler([In, Out] ref int Mode);
	/// <summary>
	/// Unlike the interface method, this delegate declares pCancel as out. A handler must assign it
	/// on every path and cannot read the incoming value.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OnEODragSelectEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [Out] out bool pCancel);
	[ComVisible(false)]
	public delegate void GraphEvents_OnEODragEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pApply);
	[ComVisible(false)]
	public delegate void GraphEvents_OnEODragEndEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype);
	[ComVisible(false)]
	public delegate void GraphEvents_CaseStatesChangeEventHandler([In] int firstCase, [In] int lastCase, [In, MarshalAs(UnmanagedType.IDispatch)] object pTable, [In] ref System.Array Plots, [In] ref System.Array flags);
	[ComVisible(false)]
	public delegate void GraphEvents_OnToolTipDisplayEventHandler([In] bool bScale, [In] ref System.Array scale, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject, [In] int nPlotPoints, [In] ref System.Array PlotPoints, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text);
	/// <summary>
	/// Cancel is out here, but ref on the interface method, so a handler must always assign it.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OnPointSelectEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.PointCollection Points, [Out] out bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_OnScaleChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Axis pAxis);
	/// <summary>
	/// FitValues is out here, so a handler must assign an array, or null, before returning. status
	/// and FitName stay ref as on the interface method.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OnCalculateFit2DEventHandler([In] SolteNor.UserFitMode Mode, [In] int PlotID, [In] int FitID, [In] double xStart, [In] double xStep, [In] int xCut, [In] int dataCount, [In] ref System.Array xValues, [In] ref System.Array yValues, [In, Out] ref int status, out System.Array FitValues, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FitName);
	[ComVisible(false)]
	public delegate void GraphEvents_OnCalculateFit3DEventHandler([In] SolteNor.UserFitMode Mode, [In] int PlotID, [In] int FitID, [In] double xStart, [In] double xStep, [In] int xCut, [In] double yStart, [In] double yStep, [In] int yCut, [In] int dataCount, [In] ref System.Array xValues, [In] ref System.Array yValues, [In] ref System.Array zValues, [In, Out] ref int status, out System.Array FitValues, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FitName);
	/// <summary>
	/// Cancel is out, as in the point-select and drag-select delegates.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OnLegendSelectEventHandler([In] SolteNor.LegendElement Code, [In, MarshalAs(UnmanagedType.IDispatch)] object pElement, [In, MarshalAs(UnmanagedType.IDispatch)] object pAttribute, [Out] out bool Cancel);
	/// <summary>
	/// Cancel is out. The four VARIANT arguments keep their Struct marshalling, as on the interface
	/// method.
	/// </summary>
	[ComVisible(false)]
	public delegate void GraphEvents_OnGroupingSelectEventHandler([In, MarshalAs(UnmanagedType.Struct)] object CategoryNames, [In, MarshalAs(UnmanagedType.Struct)] object ClassNames, [In, MarshalAs(UnmanagedType.Struct)] object Types, [In, MarshalAs(UnmanagedType.Struct)] object Roles, [In, MarshalAs(UnmanagedType.IDispatch)] object Plot, [Out] out bool Cancel);
	[ComVisible(false)]
	public delegate void GraphEvents_OnReferenceLineMovedEventHandler([In] int AxisID, [In] double NewValue, [In] double OldValue, [In, MarshalAs(UnmanagedType.IDispatch)] object ReferenceLine);
	/// <summary>
	/// No member has the value 0, so default(GraphFileFormat) and an uninitialized field hold 0,
	/// which matches no named format.
	/// </summary>
	public enum GraphFileFormat
	{
		/// <summary>
		/// Numbering starts at 1, and each later member is one more than the one before it.
		/// </summary>
		scgFormatGraph = 1,
		scgFormatGraphV6,
		scgFormatGraphV7,
		scgFormatBMP,
		/// <summary>
		/// Counting on from 1: scgFormatGraph is 1, its two variants are 2 and 3, scgFormatBMP is
		/// 4, and scgFormatJPG is 5.
		/// </summary>
		scgFormatJPG,
		scgFormatPNG,
		scgFormatWMF,
		scgFormatEMF,
		scgFormatPDF,
		scgFormatGIF,
		scgFormatTIF,
		scgFormatSVG,
		/// <summary>
		/// The last member is 13, so inserting a member anywhere above it shifts every value after
		/// the insertion point.
		/// </summary>
		scgFormatYAML
	}
}
