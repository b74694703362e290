/*
 * Declares a hidden COM interface based on IUnknown, with three read-only properties: a flag, a
 * characteristic name returned as a BSTR, and an integer characteristic id. Because it does not
 * derive from IDispatch, calls go only through vtable slots in declared order, so the getters must
 * stay in the order the native layout expects.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "SEWSSAnalysisInfo".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation)]
    [Guid("C9E2A06B-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface ISEWSSAnalysisInfo
    {
        [DispId(1610678272)]
        bool IsSEWSS
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678273)]
        string CharacteristicName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678274)]
        int CharID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
