/*
 * Declares a dual COM interface over named run options. Add stores a name/value pair of VARIANTs,
 * Value reads back the pair at an int index through out parameters, and Remove takes a name rather
 * than an index and returns a bool.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("86C68C82-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), ComImport]
    public interface _MonitorRunOption
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void Value([In] int Index, [MarshalAs(UnmanagedType.Struct)] out object Name, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object Name, [MarshalAs(UnmanagedType.Struct), In] object Value);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        bool Remove([MarshalAs(UnmanagedType.Struct), In] object Name);
    }
}
