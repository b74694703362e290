/*
 * Declares a dual COM interface for the appearance settings of categorized, overlaid plots in a
 * graph. It exposes the owning application, parent and graph, a style object, and point, line and
 * area collections for each plotted part. It derives from _IObjectElement, but a ComImport
 * interface's vtable follows only the members declared in it, so the general members come first
 * and the type-specific ones follow. Reordering either group misaligns every later slot. Most
 * members are read-only properties returning COM interfaces; Style is the only settable one.
 */
namespace SolteNor
{
    using STATISTICA;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("C9E2B099-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CategorizedOverlaidAttributes : _IObjectElement
    {
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Parent is marshaled as an IDispatch and surfaces as object, so callers must cast it or
        /// use late binding to reach its members.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        /// <summary>
        /// inStyle crosses as a VARIANT and is marked Optional, so callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([Optional, In, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter share one dispatch ID, and the setter passes an interface pointer
        /// to the COM object.
        /// </summary>
        [DispId(0x60030000)]
        CategorizedOverlaidAttributesStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
        [DispId(0x60030002)]
        Markers Points { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The property shares its name with its type, Lines, which C# permits in a declaration.
        /// </summary>
        [DispId(0x60030003)]
        Lines Lines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030004)]
        AreaCollection Areas { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// BarLines, FitLines, EllipseLines and ConfidenceLines also return Lines, so one line
        /// interface serves each plotted part; none of them has a setter.
        /// </summary>
        [DispId(0x60030005)]
        Lines BarLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030006)]
        AreaCollection BarAreas { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030007)]
        Lines FitLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030008)]
        Lines EllipseLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030009)]
        Lines ConfidenceLines { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
