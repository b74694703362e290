/*
 * Declares the COM dual interface through which managed code reaches a plot configuration object
 * of the STATISTICA runtime. Every member is marked InternalCall, so the runtime forwards each
 * call to the native object and no managed body runs. The configuration links to its graph
 * document and exposes a PlotConfigurationStyle through Style, whose members are declared in the
 * next interface.
 */
namespace SolteNor
{
    using STATISTICA;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order below fixes the vtable slots used for early-bound calls, so members must not be
    /// reordered, inserted or removed unless the COM type changes the same way.
    /// </summary>
    [ComImport, Guid("C9E2B085-3D45-11d4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotConfiguration : _IObjectProp
    {
        [DispId(0x60030000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040001)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040002)]
        void DefaultStyle();

        /// <summary>
        /// Optional lets callers omit inStyle, and MarshalAs Struct passes the argument as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040003)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Getter and setter share one DispId, as COM property get and put do, and the style
        /// crosses as an interface pointer both ways.
        /// </summary>
        [DispId(0x60050000)]
        PlotConfigurationStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050000)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
    }
}
