/*
 * Declares the dual COM interface that managed code uses to drive brushing on a graph. It covers
 * adding and removing identifiers, switching persistence, running animation, closing or resetting,
 * and reading a selection. Calls go through a runtime-created wrapper, so each member maps both to
 * a vtable slot fixed by declaration order and to the dispatch ID it is given. Reordering or
 * inserting members therefore changes which method a call reaches. CreateBrushingSelectionTool
 * returns the same type that GetSelection takes, so a caller can get a tool here, set its limits
 * and pass it back.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("C9E2B0D9-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface Brushing
    {
        /// <summary>
        /// The identifier crosses to COM as a BSTR, as it does in Remove.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string ident);
        /// <summary>
        /// Remove hands back its second result through the out flag found rather than through a
        /// return value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string ident, out bool found);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void EnablePersistent([In] bool enabled);
        [DispId(0x60020003), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void Animate();
        /// <summary>
        /// Item is marshaled as the enum's underlying int, so BrushingAnimationControl's numbers
        /// are exactly what the COM object receives.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void AnimationControl([In] BrushingAnimationControl Item, [In] double value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void ResetAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CloseAll();
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BrushingSelectionTool CreateBrushingSelectionTool();
        /// <summary>
        /// The Array result has no MarshalAs, so it arrives as a SAFEARRAY wrapped in System.Array;
        /// its element type and rank are set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        Array GetSelection([In, MarshalAs(UnmanagedType.Interface)] BrushingSelectionTool tool);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        void BrushingHelp([In] int helpid);
        /// <summary>
        /// tool and ActivePlot each use one dispatch ID for both get and set, as COM property get
        /// and put pairs do.
        /// </summary>
        [DispId(0x6002000a)]
        BrushingTool tool { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002000a)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002000a)] [param: In] set; }
        [DispId(0x6002000c)]
        int ActivePlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In] set; }
        [DispId(0x6002000e), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void OnShow([In] bool bShow);
        /// <summary>
        /// IndividualPlots is read-only here, since no setter is declared.
        /// </summary>
        [DispId(0x6002000f)]
        bool IndividualPlots { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
    }
}
