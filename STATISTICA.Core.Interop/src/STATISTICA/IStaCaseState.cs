using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "StaCaseState".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A07E-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [DefaultMember("Value")]
    public interface IStaCaseState
    {

        /// <summary>
        /// Only Disconnect is declared. The DefaultMember attribute names "Value", which this
        /// interface does not declare.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void Disconnect();

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Off { get; set; }
    }
}
