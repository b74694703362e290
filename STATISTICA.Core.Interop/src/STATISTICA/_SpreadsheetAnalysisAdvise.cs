/*
 * Declares a COM interface that exposes only a vtable and is hidden in the type library. An
 * analysis object registers through Advise and gets an integer cookie back. Unadvise, Processing
 * and the processing-state count getter and setter each take that cookie, so Advise must be called
 * first. Callers bind to these members by slot order, not by name.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;


    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("C9E2A013-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _SpreadsheetAnalysisAdvise
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object Analysis, out int dwAdvise);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unadvise([In] int dwAdvise);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Processing([In] int dwAdvise, [In] bool bProcessing);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetProcessingState([In] int dwAdvise, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetProcessingState([In] int dwAdvise, out int Count);
    }
}
