/*
 * Declares an IUnknown-based COM interface whose calls bind by vtable position in declaration
 * order. RegisterInterface takes an object and an interface ID written as a string, and returns an
 * int cookie. Each Create method returns a cookie plus an IDispatch object, and RevokeObject takes
 * an int cookie.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x100), Guid("C9E2A070-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _IExternalServiceUtil
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterInterface([In, MarshalAs(UnmanagedType.IUnknown)] object unkwn, [In, MarshalAs(UnmanagedType.BStr)] string iid, out int cookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateSpreadsheet(out int gitCookie, [MarshalAs(UnmanagedType.IDispatch)] out object __MIDL___IExternalServiceUtil0000);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateIQC([MarshalAs(UnmanagedType.Struct), In] object input, out int gitCookie, [MarshalAs(UnmanagedType.IDispatch)] out object __MIDL___IExternalServiceUtil0001);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RevokeObject([In] int cookie);
    }
}
