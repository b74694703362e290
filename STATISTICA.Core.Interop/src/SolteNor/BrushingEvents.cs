/*
 * Declares an IUnknown-based COM interface whose methods carry brushing notifications. They cover
 * opening on a Graph, the start and end of persistent and animation phases, selection progress,
 * show, close, dialog messages, and auto-update queries. Because it is declared
 * InterfaceIsIUnknown, calls go only through the vtable in declaration order, and the DispId
 * values are not used for dispatch. Reordering members changes which method each slot reaches.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("C9E2B0DA-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface BrushingEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
        void Open([In, MarshalAs(UnmanagedType.Interface)] Graph Graph);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
        void OnStart();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
        void OnSelectionTool([In, MarshalAs(UnmanagedType.Interface)] BrushingSelectionTool tool);
        /// <summary>
        /// data is passed by reference as a SAFEARRAY, so the callee may replace the array the
        /// caller holds and not only change its contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
        void OnSelectionNotify([In] int PlotID, [In] ref Array data);
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSelectionComplete();
        /// <summary>
        /// bHandled travels both in and out: the callee sees the caller's value and may overwrite
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010005)]
        void OnPointProperties([In] int PlotID, [In] int casenumber, [In, Out] ref bool bHandled);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010006)]
        void OnPersistentStart();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010007)]
        void OnAnimationStart();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010008)]
        void OnAnimationEvent([In] BrushingAnimationControl @event, [In] double value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010009)]
        void OnAnimationEnd();
        [DispId(0x6001000a), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPersistentEnd();
        [DispId(0x6001000b), MethodImpl(MethodImplOptions.InternalCall)]
        void OnShow([In] bool show);
        [DispId(0x6001000c), MethodImpl(MethodImplOptions.InternalCall)]
        void OnClose();
        /// <summary>
        /// message, wParam and lParam are passed as 32-bit ints, and bHandled returns both ways as
        /// in OnPointProperties.
        /// </summary>
        [DispId(0x6001000d), MethodImpl(MethodImplOptions.InternalCall)]
        void OnDlgMsg([In] int message, [In] int wParam, [In] int lParam, [In, Out] ref bool bHandled);
        [DispId(0x6001000e), MethodImpl(MethodImplOptions.InternalCall)]
        void OnUpdate([In] int Mode);
        [DispId(0x6001000f), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSetAutoUpdate([In] bool bOn);
        /// <summary>
        /// OnGetAutoUpdate and OnGetAutoUpdatePossible answer only through out parameters, so no
        /// incoming value reaches the callee.
        /// </summary>
        [DispId(0x60010010), MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetAutoUpdate(out bool bOn);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010011)]
        void OnGetAutoUpdatePossible(out bool bOn);
        [DispId(0x60010012), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSetInteractiveDialog([In] bool bOn);
    }
}
