/*
 * Declares a dual COM interface for setting up a selection tool, the type returned by
 * Brushing.CreateBrushingSelectionTool and accepted by Brushing.GetSelection. Every method is a
 * setter that takes its values by value and returns nothing, so the settings cannot be read back
 * through this interface.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B0E2-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BrushingSelectionTool
    {
        /// <summary>
        /// The four SetAxis methods share one shape, a minimum then a maximum as doubles, and
        /// differ only in the axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void SetAxisX([In] double min, [In] double max);
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAxisY([In] double min, [In] double max);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void SetAxisZ([In] double min, [In] double max);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAxisV([In] double min, [In] double max);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        void SetViewRect([In] double x1, [In] double y1, [In] double x2, [In] double y2);
        /// <summary>
        /// Both masks are plain ints, so single-bit BrushingStatus values can be combined into
        /// them.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaskBrushingStatus([In] int required, [In] int disallowed);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCategory([In] int category1, [In] int category2);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMatrixVars([In] int xvar, [In] int yvar);
    }
}
