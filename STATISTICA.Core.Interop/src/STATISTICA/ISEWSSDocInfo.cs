/*
 * Declares a hidden COM interface based on IUnknown that describes a document. It has a monitor
 * flag and a characteristic name that can only be read, plus a reporter identifier that can be
 * read and written as a BSTR. Calls go through vtable slots in declared order, so moving a
 * property or accessor would send calls to the wrong native method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "SEWSSDocInfo".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    [Guid("C9E2A06A-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface ISEWSSDocInfo
    {
        [DispId(1610678272)]
        bool IsMonitor
        {
            [DispId(1610678272)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678273)]
        string CharacteristicName
        {
            [DispId(1610678273)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678274)]
        string ReporterIdent
        {
            [DispId(1610678274)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter takes its own vtable slot after the getter, and the managed string is
            // converted to a BSTR on the way in.
            [DispId(1610678274)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
