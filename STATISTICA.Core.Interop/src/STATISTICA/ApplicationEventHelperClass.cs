/*
 * Imports a COM class that exposes application events to .NET. Connect takes an _Application
 * interface pointer and Disconnect takes no arguments, and the COM object itself carries out both
 * calls. Its three .NET events are wired through the source interface
 * ApplicationEventHelperEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace STATISTICA;

/// <summary>
/// ComSourceInterfaces lists source interfaces as a null-separated string, so the trailing \0 ends
/// a one-entry list. ClassInterface None means no class interface is generated for the class
/// itself.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
[Guid("3a41cef7-d0cc-4e39-9e65-662f90467fa9")]
[ComSourceInterfaces("STATISTICA.ApplicationEventHelperEvents\0")]
[ClassInterface(ClassInterfaceType.None)]
public class ApplicationEventHelperClass : IApplicationEventHelper, ApplicationEventHelper, ApplicationEventHelperEvents_Event
{
	/// <summary>
	/// InternalCall with extern means the runtime routes the call to the COM object, marshaling
	/// pApp as an interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743808)]
	public virtual extern void Connect([MarshalAs(UnmanagedType.Interface)] _Application pApp);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743809)]
	public virtual extern void Disconnect();

	/// <summary>
	/// Adding a handler makes the runtime sink the method with the same name in
	/// ApplicationEventHelperEvents.
	/// </summary>
	public virtual extern event ApplicationEventHelperEvents_OnActiveDataSetEventHandler OnActiveDataSet;
	public virtual extern event ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler AnalysisBeforeOutput;
	public virtual extern event ApplicationEventHelperEvents_OnFileOutputEventHandler OnFileOutput;
}
