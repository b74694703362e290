/*
 * Declares the dual COM interface for a text object's settings: whether its frame line and fill
 * area are drawn, locking, clipping to the graph frame, anchor position, font scaling in a zoomed
 * graph, and the linked TextObjectParametersStyle. TextObject.Parameters_2 returns this type. The
 * style-handling members are declared first and in a fixed order, because a ComImport interface's
 * vtable slots follow declaration order. Each property after CopyToStyle is read-write, with its
 * get and put sharing one DispId.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// The Guid is the interface ID requested through QueryInterface, and FDual allows both vtable
    /// and IDispatch binding.
    /// </summary>
    [ComImport, Guid("C9E2B0FB-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface TextObjectParameters : ObjectParameters
    {
        [DispId(0x60020000)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
        [DispId(0x60040000)]
        bool DisplayLine { [param: In] [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040002)]
        bool DisplayArea { [param: In] [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040004)]
        bool Locked { [param: In] [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040006)]
        bool ClipToGraphFrame { [param: In] [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050000)]
        TextObjectParametersStyle Style { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x60050002)]
        TextAnchorPos AnchorPosition { [param: In] [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050004)]
        bool ScaleFontSizeInZoomedGraph { [param: In] [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
