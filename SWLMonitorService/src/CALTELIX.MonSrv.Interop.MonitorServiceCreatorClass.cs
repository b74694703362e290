/*
 * Binds the COM factory class for the Guid above, whose extern methods return MonitorService
 * interfaces created by the COM object. FAppObject and FPreDeclId mark it in the type library as
 * an application object with a predeclared instance, so COM clients can call it without creating
 * it first. Managed code still has to construct it.
 */
namespace SWLMonitorService {

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	
	/// <summary>
	///Klasa opakowuj¿³ca _MonitorServiceCreator
	///</summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FPreDeclId)]
	[Guid("6AC90581-F2D2-11D4-9AD8-00B0D0759467")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class MonitorServiceCreatorClass : _MonitorServiceCreator, MonitorServiceCreator {
		/// <summary>
		/// When omitted, App defaults to int 0 and CreateNewAppInstance to int -1, so
		/// CreateBySession(cs, id) sends (cs, id, 0, -1).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorService CreateBySession([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object App, [Optional, In, DefaultParameterValue(-1), MarshalAs(UnmanagedType.Struct)] object CreateNewAppInstance);

		/// <summary>
		/// Unlike CreateBySession, App here is a required IDispatch pointer with no default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorService Create([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In, MarshalAs(UnmanagedType.BStr)] string Station, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.IDispatch)] object App);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorService get_CurrentServiceEx([In, MarshalAs(UnmanagedType.IDispatch)] object App);
	}
}
