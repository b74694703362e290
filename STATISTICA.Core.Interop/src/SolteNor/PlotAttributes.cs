/*
 * Declares a COM dual interface through which managed code reads and changes a plot's attribute
 * object inside the host application. Each call goes through a runtime callable wrapper to the
 * native object. Getters return further wrapped COM objects for the plot's style, configuration,
 * line, area, font, markers and related settings, so callers move from here into those parts.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as an existing COM interface,
    /// and calls go through vtable slots in the order the members are declared here. Reordering,
    /// inserting or removing members shifts the slots, and calls would reach the wrong native
    /// method.
    /// </summary>
    [ComImport, Guid("C9E2B09D-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotAttributes : _IObjectElement
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020000)] get; }

        /// <summary>
        /// Parent comes back as a bare IDispatch, so its concrete type is known only at run time
        /// and callers must cast it or use dynamic.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020001)] get; }

        [DispId(0x60020002)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020002)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020003)] get; }

        /// <summary>
        /// Without PreserveSig, a failing HRESULT is thrown as an exception and the bool is the
        /// retval; a bool in a COM interface is marshaled as VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// The argument travels as a VARIANT; when a caller omits it, the runtime passes
        /// Type.Missing, which reaches the native side as a missing parameter.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([In, MarshalAs(UnmanagedType.Struct), Optional] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020008)] get; }

        /// <summary>
        /// Getter and setter share one DispId because IDispatch tells a property read from a write
        /// by invoke flags, not by id.
        /// </summary>
        [DispId(0x60030000)]
        PlotAttributesStyle Style { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030000)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030000)] set; }

        [DispId(0x60030002)]
        PlotConfiguration Configuration { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030002)] get; }

        [DispId(0x60030003)]
        NumberFormat LabelsFormat { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030003)] get; }

        [DispId(0x60030004)]
        Line Line { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030004)] get; }

        [DispId(0x60030005)]
        Area Area { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030005)] get; }

        [DispId(0x60030006)]
        GraphicsFont2 Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030006)] get; }

        [DispId(0x60030007)]
        Marker Marker { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030007)] get; }

        /// <summary>
        /// SelectedPoints and FrequencyPoints return the same collection type but are separate
        /// native properties, told apart only by their DispIds.
        /// </summary>
        [DispId(0x60030008)]
        Markers SelectedPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030008)] get; }

        [DispId(0x60030009)]
        Markers FrequencyPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60030009)] get; }

        [DispId(0x6003000a)]
        CategorizedOverlaidAttributes CatOvlAttributes { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6003000a)] get; }

        [DispId(0x6003000b)]
        PlotEssence PlotEssence { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6003000b)] get; }
    }
}
