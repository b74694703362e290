/*
 * Declares the managed face of a dual COM interface for a service object that connects to a data
 * source, runs monitors and profiles, and hands back status, criteria and filtering objects. Every
 * member is an InternalCall on a ComImport interface, so each call goes through the runtime
 * callable wrapper to the COM object. Strings are marshaled as BSTR, and loosely typed arguments
 * are marshaled as VARIANT. Because the interface is dual, early-bound calls use vtable slots in
 * declaration order while late-bound calls use the DispIds. Members must therefore not be
 * reordered, inserted or renumbered. The run members all return a MonitorRunStatus interface
 * pointer, and callers choose among plain, Ex, _Old and _New forms by how they pass run options.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SWLMonitorService
{
    /// <summary>
    /// The Guid is the interface ID used when the wrapper queries the COM object for this
    /// interface, so it must match the type library or the cast to _MonitorService fails.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("86C68C80-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _MonitorService
    {
        /// <summary>
        /// No member uses PreserveSig, so a failing HRESULT from the COM object is raised as an
        /// exception and the declared return value is the retval. Verify and Reconnect take the
        /// same connect string and session ID pair that _MonitorServiceCreator.CreateBySession
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        bool Verify([In][MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void Reconnect([In][MarshalAs(UnmanagedType.BStr)] string ConnectString, [In] int SessionID);
        /// <summary>
        /// Connect identifies the caller by station, user name and password instead of a session
        /// ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Connect([In][MarshalAs(UnmanagedType.BStr)] string ConnectString, [In][MarshalAs(UnmanagedType.BStr)] string Station, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Disconnect();
        /// <summary>
        /// FHidden only hides the member from type-library browsers, and it stays callable. If
        /// RunOption is omitted, DefaultParameterValue(0) makes the call pass a VARIANT holding the
        /// integer 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunMonitor([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunProfile([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption);
        /// <summary>
        /// SpecialName and the get_ prefix mark this as a property getter in the type library. Here
        /// it is declared as a plain method taking an argument, so callers invoke it by this name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus get_ProfileRunStatus([In][MarshalAs(UnmanagedType.Struct)] object Profile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ExtSQLCriteria([In][MarshalAs(UnmanagedType.Struct)] object Monitor);
        /// <summary>
        /// Unlike its neighbours, this takes its argument as an IDispatch pointer rather than
        /// wrapped in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus get_RunStatus([In][MarshalAs(UnmanagedType.IDispatch)] object Obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ProfileExtSQLCriteria([In][MarshalAs(UnmanagedType.Struct)] object Profile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        bool DeleteAll();
        /// <summary>
        /// The Ex forms add Suspended and RunDelay as optional VARIANTs. Each of them, like
        /// RunOption, becomes a VARIANT holding 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunMonitorEx([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object Suspended, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunDelay);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743824)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunProfileEx([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object Suspended, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunDelay);
        /// <summary>
        /// The Ex getters add an integer Revision. The Ex2 getters further down also add the
        /// optional RunOption VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ExtSQLCriteriaEx([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743826)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ProfileExtSQLCriteriaEx([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision);
        /// <summary>
        /// The _Old forms take RunOption as a typed MonitorRunOption interface pointer with no
        /// default, not as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunMonitor_Old([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743830)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunProfile_Old([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);
        /// <summary>
        /// Here Suspended and RunDelay are typed bool and int with C# defaults of false and 0,
        /// rather than VARIANTs as in RunMonitorEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunMonitorEx_Old([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In][Optional][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption, [In] bool Suspended = false, [In] int RunDelay = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunProfileEx_Old([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][Optional][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption, [In] bool Suspended = false, [In] int RunDelay = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743833)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SVBDataMonitorFiltering get_SVBDataMonitorFiltering([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743834)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SVBDataMonitorFiltering get_ProfileSVBDataMonitorFiltering([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision);
        /// <summary>
        /// The result comes back as a VARIANT surfaced as object, so callers have to check its
        /// runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object MakeProfileRunSQL([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        void ReconnectWith([In][MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// get_Param and set_Param share one DispId because they are the getter and setter of a
        /// single named Param property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743838)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Param([In][MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743838)]
        void set_Param([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        void RefreshProfileRunSQL();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ExtSQLCriteriaEx2([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In] int Revision, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtSQLCriteria get_ProfileExtSQLCriteriaEx2([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In] int Revision, [In][Optional][DefaultParameterValue(0)][MarshalAs(UnmanagedType.Struct)] object RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        void ValidateDatabaseConnection();
        /// <summary>
        /// RunMonitor_New has the same signature as RunMonitor_Old but is not hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743845)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunMonitor_New([In][MarshalAs(UnmanagedType.Struct)] object Monitor, [In][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743846)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MonitorRunStatus RunProfile_New([In][MarshalAs(UnmanagedType.Struct)] object Profile, [In][MarshalAs(UnmanagedType.Interface)] MonitorRunOption RunOption);
        /// <summary>
        /// SuspendAllPeriodicUpdate and ResumeAllPeriodicUpdate take no arguments and return
        /// nothing, so a failure shows up only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        void SuspendAllPeriodicUpdate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743850)]
        void ResumeAllPeriodicUpdate();
    }
}
