/*
 * Binds a COM class to managed code: constructing MonitorServiceClass makes the runtime create the
 * registered COM object for the Guid above, and every member is an extern call that the runtime
 * forwards to that object, with no managed body. No fields exist, so any state the calls share
 * lives inside the COM object. Connection calls identify the caller either by a connect string
 * with a session id or by station, user name and password. Run and query calls take monitors and
 * profiles as VARIANTs or IDispatch pointers and return COM interfaces. The host-facing calls at
 * the end pass cookies out through out parameters.
 */
namespace SWLMonitorService {

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	
	/// <summary>
	///Klasa opakowuj¹ca _MonitorService
	///</summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("6AC90580-F2D2-11D4-9AD8-00B0D0759467")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class MonitorServiceClass : _MonitorService, MonitorService, _IExternalService, _IExternalServiceUtil {
		/// <summary>
		/// The bool result is marshalled as a COM VARIANT_BOOL by default. The ConnectString and
		/// SessionID pair matches what Reconnect and MonitorServiceCreatorClass.CreateBySession
		/// take.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		public virtual extern bool Verify([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		public virtual extern void Reconnect([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID);

		/// <summary>
		/// This is the alternative to the session-based calls above: the same four strings that
		/// MonitorServiceCreatorClass.Create takes before its App argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string ConnectString, [In, MarshalAs(UnmanagedType.BStr)] string Station, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		public virtual extern void Disconnect();

		/// <summary>
		/// Monitor and RunOption cross as VARIANTs, so any COM-marshallable value can be passed. If
		/// RunOption is omitted, the C# compiler supplies the boxed int 0 from
		/// DefaultParameterValue, not null. FHidden only hides the method from type-library
		/// browsers; it stays callable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunMonitor([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunProfile([In, MarshalAs(UnmanagedType.Struct)] object Profile, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption);

		/// <summary>
		/// SpecialName with a get_ prefix and an argument marks a parameterised COM property
		/// getter. C# can only call it as a method, for example svc.get_ProfileRunStatus(profile).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus get_ProfileRunStatus([In, MarshalAs(UnmanagedType.Struct)] object Profile);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743818)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ExtSQLCriteria([In, MarshalAs(UnmanagedType.Struct)] object Monitor);

		/// <summary>
		/// Unlike the Monitor and Profile getters, this one marshals its argument as an IDispatch
		/// pointer, so a COM object must be passed rather than a plain value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743819)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus get_RunStatus([In, MarshalAs(UnmanagedType.IDispatch)] object Obj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743820)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ProfileExtSQLCriteria([In, MarshalAs(UnmanagedType.Struct)] object Profile);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		public virtual extern bool DeleteAll();

		/// <summary>
		/// This adds Suspended and RunDelay to RunMonitor. Each omitted trailing VARIANT becomes
		/// boxed int 0, so RunMonitorEx(m) sends (m, 0, 0, 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunMonitorEx([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Suspended, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunDelay);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunProfileEx([In, MarshalAs(UnmanagedType.Struct)] object Profile, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Suspended, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunDelay);

		/// <summary>
		/// Revision is a plain int with no default, so unlike the VARIANT options it must always be
		/// supplied.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743825)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ExtSQLCriteriaEx([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743826)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ProfileExtSQLCriteriaEx([In, MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision);

		/// <summary>
		/// RunOption is typed as the MonitorRunOption interface here rather than as a VARIANT, and
		/// it has no default, so an option object or null must be passed explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743829)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunMonitor_Old([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743830)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunProfile_Old([In, MarshalAs(UnmanagedType.Struct)] object Profile, [In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);

		/// <summary>
		/// Suspended and RunDelay are typed bool and int here, with C# defaults false and 0. In the
		/// VARIANT versions, an omitted value reaches COM as int 0 instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunMonitorEx_Old([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [Optional, In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption, [In] bool Suspended = false, [In] int RunDelay = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743832)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunProfileEx_Old([In, MarshalAs(UnmanagedType.Struct)] object Profile, [Optional, In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption, [In] bool Suspended = false, [In] int RunDelay = 0);

		/// <summary>
		/// This getter and its Profile counterpart below differ only in the object they take; both
		/// require a Revision.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743833)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SVBDataMonitorFiltering get_SVBDataMonitorFiltering([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743834)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SVBDataMonitorFiltering get_ProfileSVBDataMonitorFiltering([In, MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision);

		/// <summary>
		/// The result is a VARIANT unwrapped to object, so its runtime type has to be checked
		/// before casting. An omitted RunOption is sent as int 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743835)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object MakeProfileRunSQL([In, MarshalAs(UnmanagedType.Struct)] object Profile, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743837)]
		public virtual extern void ReconnectWith([In, MarshalAs(UnmanagedType.IDispatch)] object Object);

		/// <summary>
		/// get_Param and set_Param share one DispId, which makes them the getter and setter of a
		/// single COM property indexed by Name. C# exposes that property only as these two methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743838)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Param([In, MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Value crosses as a VARIANT, so any COM-marshallable value can be stored under Name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743838)]
		public virtual extern void set_Param([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743840)]
		public virtual extern void RefreshProfileRunSQL();

		/// <summary>
		/// This adds an optional RunOption to get_ExtSQLCriteriaEx. Omitting it passes int 0, so
		/// get_ExtSQLCriteriaEx2(m, r) sends (m, r, 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743841)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ExtSQLCriteriaEx2([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610743842)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ExtSQLCriteria get_ProfileExtSQLCriteriaEx2([In, MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743843)]
		public virtual extern void ValidateDatabaseConnection();

		/// <summary>
		/// It takes the same interface-typed RunOption as RunMonitor_Old, but has no FHidden flag,
		/// so this variant stays visible to type-library browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743845)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunMonitor_New([In, MarshalAs(UnmanagedType.Struct)] object Monitor, [In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743846)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MonitorRunStatus RunProfile_New([In, MarshalAs(UnmanagedType.Struct)] object Profile, [In, MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743849)]
		public virtual extern void SuspendAllPeriodicUpdate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743850)]
		public virtual extern void ResumeAllPeriodicUpdate();

		/// <summary>
		/// From here on, members carry no DispId. The runtime reaches them through the
		/// _IExternalService and _IExternalServiceUtil interfaces the class implements, so their
		/// signatures and order must stay in step with those interface declarations. App arrives as
		/// IUnknown here, not as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.IUnknown)] object App);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Shutdown();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisplayUI();

		/// <summary>
		/// The text comes back through an out BSTR rather than a return value; the runtime turns it
		/// into a managed string and releases the BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDescription([MarshalAs(UnmanagedType.BStr)] out string description);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void IsRunning();

		/// <summary>
		/// iid is a string rather than a Guid, so the interface id has to be in whatever text form
		/// the COM object parses. The int cookies from this method, CreateSpreadsheet and CreateIQC
		/// are the only cookie outputs here, and RevokeObject is the only member that takes a
		/// cookie back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegisterInterface([In, MarshalAs(UnmanagedType.IUnknown)] object unkwn, [In, MarshalAs(UnmanagedType.BStr)] string iid, out int cookie);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateSpreadsheet(out int gitCookie, [MarshalAs(UnmanagedType.IDispatch)] out object __MIDL___IExternalServiceUtil0000);

		/// <summary>
		/// Like CreateSpreadsheet, it returns an IDispatch object and a cookie through out
		/// parameters, but it first takes one VARIANT input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateIQC([In, MarshalAs(UnmanagedType.Struct)] object input, out int gitCookie, [MarshalAs(UnmanagedType.IDispatch)] out object __MIDL___IExternalServiceUtil0001);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RevokeObject([In] int cookie);
	}
}
