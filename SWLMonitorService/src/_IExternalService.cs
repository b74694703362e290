/*
 * Declares an IUnknown-based COM interface, so calls bind only by vtable position in declaration
 * order, and reordering the members breaks them. Initialize receives the application as an
 * IUnknown pointer, and GetDescription returns text through an out BSTR. A failing HRESULT from
 * any member surfaces as a COMException.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9E2A05A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((short) 0x100), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IExternalService
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In, MarshalAs(UnmanagedType.IUnknown)] object App);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayUI();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string description);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsRunning();
    }
}
