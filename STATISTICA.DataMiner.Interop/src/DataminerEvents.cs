/*
 * Declares the dispatch event interface through which the DataMiner workspace notifies managed
 * code, and one delegate type for each of its twenty events. Each interface method carries a fixed
 * DispId from 1 to 20, and the caller uses that number to pick the handler. The delegates are
 * hidden from COM and give managed subscribers the same signatures. The events cover window and
 * document notices, clicks with coordinates, changes to the node graph passing DataMinerNode
 * references, and notices around whole runs and single nodes. Several events pass a ref parameter,
 * so the receiver gets the caller's value by reference rather than as a copy.
 */
namespace STATISTICADataMiner
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Source interface the workspace calls back through IDispatch. Calls arrive by DispId, not by
	/// method name or order, so each DispId must stay exactly as it is or notices reach the wrong
	/// handler.
	/// </summary>
	[ComImport, Guid("C9E2A064-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DataMinerEvents
	{
		/// <summary>
		/// PreserveSig keeps the raw dispatch call with no HRESULT-to-exception translation.
		/// InternalCall leaves the body to the runtime's COM layer, so no managed body is ever
		/// written here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Open();
		
		/// <summary>
		/// Activate and Deactivate (DispIds 2 and 3) take no arguments, so only the DispId tells
		/// them apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Activate();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Deactivate();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SelectionChange();
		
		/// <summary>
		/// x and y arrive by value as int, while Cancel is passed by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void BeforeDoubleClick([In] int x, [In] int y, [In] ref bool Cancel);
		
		/// <summary>
		/// Has the same parameter list as BeforeDoubleClick, so only DispId 6 versus 5 routes a
		/// call to one or the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void BeforeRightClick([In] int x, [In] int y, [In] ref bool Cancel);
		
		/// <summary>
		/// [In, Out] declares Cancel as travelling both ways, so the value the handler leaves in it
		/// is marshaled back to the caller when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void BeforeClose([In, Out] ref bool Cancel);
		
		/// <summary>
		/// SaveAsUI is passed by value, so changing it inside a handler has no effect on the
		/// caller; only Cancel is by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void BeforeSave([In] bool SaveAsUI, [In] ref bool Cancel);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void BeforePrint([In] ref bool Cancel);
		
		/// <summary>
		/// Unlike BeforeClose at DispId 7, this carries no Cancel argument, so the handler has
		/// nothing to hand back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void OnClose();
		
		/// <summary>
		/// Mode is an int marshaled both in and out, so a handler can read the incoming value and
		/// replace it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void BeforeAddToWorkbook([In, Out] ref int Mode);
		
		/// <summary>
		/// UnmanagedType.Struct marshals docs as a VARIANT, so managed code receives an object of
		/// whatever type the VARIANT holds, by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		void BeforeRouteOutput([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Creator, [In, MarshalAs(UnmanagedType.Struct)] ref object docs, [In] ref bool Cancel);
		
		/// <summary>
		/// Node arrives as a COM interface pointer (UnmanagedType.Interface), which managed code
		/// sees through a runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		void OnAddNode([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		void OnRemoveNode([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
		
		/// <summary>
		/// Parent comes first and Child second in both connect and disconnect, and swapping them
		/// would give handlers the link reversed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void OnConnectNodes([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Parent, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Child);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		void OnDisconnectNodes([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Parent, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Child);
		
		/// <summary>
		/// BeforeExecute and AfterExecute (17 and 18) surround a whole run, while 19 and 20 pass
		/// the single DataMinerNode involved.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		void BeforeExecute([In] ref bool Cancel);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void AfterExecute();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		void BeforeExecuteNode([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node, [In] ref bool Cancel);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		void AfterExecuteNode([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
	}
	
	/// <summary>
	/// These delegates are kept out of COM and mirror the interface signatures one for one,
	/// including marshaling attributes. If an interface parameter changes, its delegate must change
	/// with it.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_ActivateEventHandler();
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_AfterExecuteEventHandler();
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_AfterExecuteNodeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
	
	/// <summary>
	/// Mode keeps [In, Out] to match DispId 11, so a handler assigns to it to return a new value.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeAddToWorkbookEventHandler([In, Out] ref int Mode);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);
	
	/// <summary>
	/// The order x, y, Cancel matches DispId 5, and the right-click delegate below has the same
	/// shape.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeDoubleClickEventHandler([In] int x, [In] int y, [In] ref bool Cancel);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeExecuteEventHandler([In] ref bool Cancel);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeExecuteNodeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node, [In] ref bool Cancel);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforePrintEventHandler([In] ref bool Cancel);
	
	/// <summary>
	/// Parameter order here must match DispId 12 exactly: Creator, then docs, then Cancel.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeRouteOutputEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Creator, [In, MarshalAs(UnmanagedType.Struct)] ref object docs, [In] ref bool Cancel);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeRightClickEventHandler([In] int x, [In] int y, [In] ref bool Cancel);
	
	/// <summary>
	/// SaveAsUI comes before Cancel, as in DispId 8.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In] ref bool Cancel);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_DeactivateEventHandler();
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_OnAddNodeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_OnCloseEventHandler();
	
	/// <summary>
	/// Parent first, then Child, as in DispId 15.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_OnConnectNodesEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Parent, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Child);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_OnDisconnectNodesEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Parent, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Child);
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_OnRemoveNodeEventHandler([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);

	/// <summary>
	/// Open handlers take no arguments, like those for Activate, Deactivate and OnClose.
	/// </summary>
	[ComVisible(false)]
	public delegate void DataMinerEvents_OpenEventHandler();
	
	[ComVisible(false)]
	public delegate void DataMinerEvents_SelectionChangeEventHandler();
}
