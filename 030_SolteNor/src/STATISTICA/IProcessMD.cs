using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "ProcessMD".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A086-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IProcessMD
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Reset();
        /// <summary>
        /// Only Run and Reset are declared here; Run returns the resulting spreadsheet as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet Run([In] bool InPlace, [In] bool RemoveFlaggedVariables);
    }
}
