/*
 * Declares the managed COM view of a graph text element, whose calls are forwarded by the runtime
 * to the underlying COM object through the dispatch IDs listed on each member. The members from
 * Application through ParentGraph repeat those of the base element interface, followed by the
 * text-specific members. Callers read and write the whole string through Text, or build it up
 * piece by piece with the Append methods. Appearance is handled through the font style in Style,
 * the read-only Font, the rotation in Angle, and the write-only LegendOptions.
 */
namespace SolteNor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines the dual and dispatchable type-library flags, and DefaultMember
    /// names Text so that it matches the DispId 0 member below.
    /// </summary>
    [ComImport, DefaultMember("Text"), Guid("C9E2B0FD-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((short) 0x1040)]
    public interface TextObjectText : _IObjectElement
    {
        /// <summary>
        /// A COM import interface has to list its base interface's members first and in their slot
        /// order, because .NET inheritance does not lay out the base vtable; reordering or removing
        /// any of these shifts every later slot.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Style is read-write and typed as a font style, while Font further down has no setter and
        /// returns the font object itself.
        /// </summary>
        [DispId(0x60030000)]
        GraphicsFont2Style Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// DispId 0 makes Text the dispatch default value, so late-bound callers that read or
        /// assign the object itself reach this string.
        /// </summary>
        [DispId(0)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60030004)]
        GraphicsFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Each Append method adds to the existing text rather than replacing it; to start from
        /// scratch, assign Text first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void AppendText([In, MarshalAs(UnmanagedType.BStr)] string val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void AppendCategoryName([In] int catno, [In] int classno = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        void AppendPlotSymbol([In] int plotno, [In] int plclassno = 1, [In] int classno1 = 1, [In] int classno2 = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void AppendPlotName([In] int plotno);
        /// <summary>
        /// 1610809353 is the decimal form of 0x60030009, so this ID fits the hexadecimal run
        /// between AppendPlotName and AppendPlotCategoryName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void AppendPlotVariableName([In] int plotno, [In] int varno, [In] int Type = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        void AppendPlotCategoryName([In] int plotno, [In] int classno = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
        void AppendPlotStatistics([In] int plotno, [In] int classno1 = 1, [In] int classno2 = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        void AppendFitEquation([In] int plotno, [In] int fitno = 1, [In] int classno1 = 1, [In] int classno2 = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        void AppendCustomFunctionEquation([In] int no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        void AppendFitSurfaceSymbol([In] int no, [In] int plotno, [In] int fitno = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        void AppendCustomFunctionSurfaceSymbol([In] int no, [In] int functno);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void AppendFitSurfaceValue([In] int no, [In] int plotno, [In] int fitno = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        void AppendCustomFunctionSurfaceValue([In] int no, [In] int functno);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        void AppendFitLineSymbol([In] int plotno, [In] int fitno = 1, [In] int classno1 = 1, [In] int classno2 = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void AppendCustomFunctionLineSymbol([In] int functno, [In] int classno1 = 1, [In] int classno2 = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        void AppendFitName([In] int plotno, [In] int fitno = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        void AppendCustomFunctionName([In] int functno);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        void AppendIconsCategoryLineSymbol([In] int no);

        [DispId(0x60030017)]
        double Angle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)] [param: In] set; }

        /// <summary>
        /// The property has only a setter, so managed code can assign legend options but cannot
        /// read them back.
        /// </summary>
        [DispId(0x60030019)]
        int LegendOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)] [param: In] set; }
    }
}
