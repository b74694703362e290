/*
 * Declares the dual COM interface for driving and reading a monitor run. It can cancel, update,
 * rerun, suspend and resume periodic updates, delete, wait, and read data, the result and error
 * text. Calls bind by vtable position in declaration order, so Result and ErrorMessage take the
 * slots after AddProfileRunInfo even though their DispIds are lower.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("86C68C83-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface _MonitorRunStatus
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Update();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ReRun();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void SuspendPeriodicUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void ResumePeriodicUpdate();
        /// <summary>
        /// Because this is an optional C# parameter, omitting it passes true.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] bool AutoCloseResult = true);
        /// <summary>
        /// The call returns one of the WaitResult values, and an omitted TimeOut passes 0.
        /// </summary>
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        WaitResult WaitForComplete([In] int TimeOut = 0);
        /// <summary>
        /// RunDelay is an optional VARIANT that is sent as 0 when omitted.
        /// </summary>
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)]
        bool ReRunEx([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object RunDelay);
        /// <summary>
        /// This read-only parameterized property is written as a SpecialName getter, and WhichData
        /// is passed as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)]
        object get_MonitorData([MarshalAs(UnmanagedType.BStr), In] string WhichData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        void AddProfileRunInfo([MarshalAs(UnmanagedType.Struct), In] object prof_run_info, [MarshalAs(UnmanagedType.Struct), In] object un_used_arg);
        /// <summary>
        /// The run's output (a data-only run gives its spreadsheet) and the error text of a failed
        /// run; called by ProductTraceabilityLib. DispIds not confirmed (in the gap before Cancel).
        /// </summary>
        [DispId(0x60020001)]
        object Result { [return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] get; }
        [DispId(0x60020002)]
        string ErrorMessage { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; }
    }
}
