/*
 * Declares a dual COM interface over a list of name/value pairs. Add stores a pair of VARIANTs,
 * and Value reads back the pair at an int index through two out parameters.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("86C68CC7-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface _CriteriaOptions
    {
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        void Value([In] int Index, [MarshalAs(UnmanagedType.Struct)] out object Name, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
    }
}
