/*
 * Declares a COM dual interface exposing three read/write integer properties on a native
 * cluster-statistics object, each reached through runtime interop by vtable slot or by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAGCluster
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C2E2-3D45-11d4-9FF4-00C04FA0D540")]
    public interface GCLClusterStatistics
    {
        /// <summary>
        /// The getter and setter share one DispId, and as in any ComImport interface their
        /// declaration order maps to vtable slots, so they must stay in this order.
        /// </summary>
        [DispId(0x60020000)]
        int PseudoF
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x60020000)]
            set;
        }

        [DispId(0x60020002)]
        int CCC
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x60020002)]
            set;
        }

        [DispId(0x60020004)]
        int Silhouette
        {
            // The attributes on this getter are listed in a different order from the others, which
            // has no effect; only the DispId value and the slot position matter.
            [DispId(0x60020004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x60020004)]
            set;
        }
    }
}
