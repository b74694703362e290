/*
 * Declares the COM dual interface for a plot configuration style, the type that
 * PlotConfiguration.Style gets and sets. Members are InternalCall, so every get, set or method
 * call passes through the interop layer to the native object, with strings marshalled as BSTR and
 * objects as COM interface or IDispatch pointers. Besides identity members, Clear and a CopyFrom
 * that takes another style of the same interface, most members are boolean flags read and written
 * directly on the native object, with no managed state kept between calls.
 */
namespace SolteNor
{
    using STATISTICA;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// As with PlotConfiguration, declaration order sets the vtable slots, so this sequence must
    /// match the native type exactly.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B086-3D45-11d4-9FF4-00C04FA0D540")]
    public interface PlotConfigurationStyle : _IGStyle
    {
        /// <summary>
        /// Late-bound callers reach each member only by its DispId, so these values must equal
        /// those in the type library.
        /// </summary>
        [DispId(0x60030000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Unlike PlotConfiguration.Name, this Name has a setter, and the string crosses as a BSTR
        /// in both directions.
        /// </summary>
        [DispId(0x60030002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(0x60030004)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// No MarshalAs is given here, so the value uses default marshalling for GraphicsStyleType.
        /// </summary>
        [DispId(0x60030005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        bool Clear();

        /// <summary>
        /// Takes the parameter as this same interface, so a style got from one PlotConfiguration
        /// can be passed straight in; MarshalAs Interface sends it as an interface pointer rather
        /// than as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PlotConfigurationStyle Style);

        /// <summary>
        /// Each flag property crosses as a COM VARIANT_BOOL, the default for bool on COM
        /// interfaces, and its getter and setter share one DispId; the flags' DispIds step by two
        /// from here on.
        /// </summary>
        [DispId(0x60040001)]
        bool DisplayPointLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040001)] [param: In] set; }

        [DispId(0x60040003)]
        bool DisplayPointTextLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040003)] [param: In] set; }

        [DispId(0x60040005)]
        bool DisplayPointLabelsX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040005)] [param: In] set; }

        [DispId(0x60040007)]
        bool DisplayPointLabelsY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040007)] [param: In] set; }

        [DispId(0x60040009)]
        bool DisplayPointLabelsZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040009)] [param: In] set; }

        [DispId(0x6004000b)]
        bool DisplayPointLabelsV { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000b)] [param: In] set; }

        [DispId(0x6004000d)]
        bool DisplayPointLabelsWeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000d)] [param: In] set; }

        [DispId(0x6004000f)]
        bool DisplayPointLabelsPercentage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)] [param: In] set; }

        [DispId(0x60040011)]
        bool DisplayPointLabelsCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040011)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040011)] [param: In] set; }

        [DispId(0x60040013)]
        bool DisplayPointLabelsClassNames { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040013)] [param: In] set; }

        [DispId(0x60040015)]
        bool DisplayMarkers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)] [param: In] set; }

        [DispId(0x60040017)]
        bool DisplayLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)] [param: In] set; }

        [DispId(0x60040019)]
        bool DisplayArea { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040019)] [param: In] set; }

        [DispId(0x6004001b)]
        bool DisplaySpike3D { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001b)] [param: In] set; }

        [DispId(0x6004001d)]
        bool Voronoi { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001d)] [param: In] set; }

        [DispId(0x6004001f)]
        bool DisplayValidClassN { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001f)] [param: In] set; }

        [DispId(0x60040021)]
        bool DisplayPointLabelsNextToAxis { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040021)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040021)] [param: In] set; }

        /// <summary>
        /// As the last declared member this property holds the final vtable slot, so any member
        /// added to the interface belongs after it only if the COM type places it there too.
        /// </summary>
        [DispId(0x60040023)]
        bool DisplayPointLabelsVertical { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040023)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040023)] [param: In] set; }
    }
}
