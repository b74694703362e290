/*
 * Declares managed bindings for a COM monitor-run object and its event source, so .NET code can
 * create it, control a run and subscribe to its status notifications. MonitorRunStatusClass is
 * imported by GUID, so constructing it creates the COM object, and each extern member is forwarded
 * by the runtime to that object instead of having a managed body. Its events use the delegate
 * types declared first. Subscribing makes the runtime attach a sink for the MonitorRunStatusEvents
 * dispatch interface, and each callback the COM object raises by DispId is routed to the delegate
 * of the same name.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #region OnStart
    /// <summary>
    /// The delegates are hidden from COM export because they only give the managed events their
    /// types. Their parameter lists must match the event interface methods, as OnError's does with
    /// its BSTR argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnStartEventHandler();
    #endregion

    #region OnEnd
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnEndEventHandler();
    #endregion

    #region OnError
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ErrorDescription);
    #endregion

    #region OnCancelled
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnCancelledEventHandler();
    #endregion

    #region OnStartUpdating
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnStartUpdatingEventHandler();
    #endregion

    #region OnEndUpdating
    [ComVisible(false)]
    public delegate void MonitorRunStatusEvents_OnEndUpdatingEventHandler();
    #endregion

    #region MonitorRunStatusEvents
    /// <summary>
    /// This is a dispatch-only interface. The COM object fires events by calling Invoke with
    /// DispIds 1 to 6, so each DispId here must stay equal to the one the object raises, or that
    /// notification reaches the wrong handler or none.
    /// </summary>
    [ComImport]
    [Guid("86C68C87-F2D2-11D4-9AD8-00B0D0759467")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface MonitorRunStatusEvents
    {
    
        #region OnStart
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnStart();
        #endregion

        #region OnEnd
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnEnd(); 
        #endregion

        #region OnError
        /// <summary>
        /// The BSTR error text is converted to a managed string before the handler receives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnError([In, MarshalAs(UnmanagedType.BStr)] string ErrorDescription);
        #endregion

        #region OnStartUpdating
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnStartUpdating();
        #endregion

        #region OnEndUpdating
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void OnEndUpdating();
        #endregion

        #region OnCancelled
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void OnCancelled();
        #endregion

    }

    #endregion

    #region MonitorRunStatusClass
    /// <summary>
    /// The source-interface list is a null-terminated string naming the event interface by its full
    /// managed name, so renaming or moving MonitorRunStatusEvents breaks event hookup.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SWLMonitorService.MonitorRunStatusEvents\0")]
    [Guid("6AC90584-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class MonitorRunStatusClass : _MonitorRunStatus, MonitorRunStatus, MonitorRunStatusEvents_Event
    {
        #region Cancel
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
        #endregion

        #region Update
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public virtual extern void Update();
        #endregion

        #region ReRun
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReRun();
        #endregion

        #region SuspendPeriodicUpdate
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SuspendPeriodicUpdate();
        #endregion

        #region ResumePeriodicUpdate
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResumePeriodicUpdate();
        #endregion

        #region Delete
        /// <summary>
        /// Callers that omit AutoCloseResult get true through the optional default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        public virtual extern void Delete([In, Optional, DefaultParameterValue(true)] bool AutoCloseResult);
        #endregion

        #region WaitForComplete
        /// <summary>
        /// TimeOut defaults to 0 when omitted, and the returned WaitResult comes straight from the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020010)]
        public virtual extern WaitResult WaitForComplete([In, Optional, DefaultParameterValue(0)] int TimeOut);
        #endregion

        #region ReRunEx
        /// <summary>
        /// RunDelay is passed as a VARIANT, so any boxed value the COM side accepts can be given.
        /// When it is omitted, it is the integer 0.
        /// </summary>
        [DispId(0x60020012)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ReRunEx([MarshalAs(UnmanagedType.Struct), In, Optional, DefaultParameterValue(0)] object RunDelay);
        #endregion

        #region MonitorData
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized property. C# exposes it as a
        /// method that takes the WhichData key and returns a VARIANT as object.
        /// </summary>
        [DispId(0x60020015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_MonitorData([MarshalAs(UnmanagedType.BStr), In] string WhichData);
        #endregion

        #region AddProfileRunInfo
        [DispId(0x60020016)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddProfileRunInfo([MarshalAs(UnmanagedType.Struct), In] object prof_run_info, [MarshalAs(UnmanagedType.Struct), In] object un_used_arg);
        #endregion

        /// <summary>
        /// Result comes back as an IDispatch pointer wrapped in an object, so its members are
        /// reached late-bound or by casting to a known interface.
        /// </summary>
        [DispId(0x60020001)]
        public virtual extern object Result { [return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        public virtual extern string ErrorMessage { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        #region Events
        /// <summary>
        /// Adding a handler to any of these events makes the runtime connect to the COM object's
        /// connection point for MonitorRunStatusEvents.
        /// </summary>
        public virtual extern event MonitorRunStatusEvents_OnStartEventHandler OnStart;
        public virtual extern event MonitorRunStatusEvents_OnEndEventHandler OnEnd;
        public virtual extern event MonitorRunStatusEvents_OnErrorEventHandler OnError;
        public virtual extern event MonitorRunStatusEvents_OnStartUpdatingEventHandler OnStartUpdating;
        public virtual extern event MonitorRunStatusEvents_OnEndUpdatingEventHandler OnEndUpdating;
        public virtual extern event MonitorRunStatusEvents_OnCancelledEventHandler OnCancelled;
        #endregion

    }
    #endregion
}
