/*
 * Declares the dual COM interface for a text object on a graph, giving access to its text, anchor
 * point, frame line, fill area, visibility, selection state, stacking order and connecting arrow.
 * The members fall into DispId ranges: style handling first, then identity and placement from
 * 0x60030000 and 0x60040000, then the text-specific members from 0x60050000. Declaration order
 * fixes the vtable slots, so inserting or reordering members shifts every later call into the COM
 * object. Every call is forwarded by the runtime to the implementing object.
 */
namespace SolteNor
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// The Guid is the interface ID used in QueryInterface. DefaultMember names Text as the default
    /// property for reflection-based and late-bound access.
    /// </summary>
    [ComImport, Guid("C9E2B0EA-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Text"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface TextObject : GraphicsObject
    {
        [DispId(0x60020000)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), Optional, In] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040000)]
        ObjectTypes ObjectType { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040001)]
        ObjectParameters Parameters { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60040001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToFront();
        [DispId(0x60040003), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToBack();
        /// <summary>
        /// UserID is both readable and writable as a BSTR, while Name on this interface has only a
        /// getter.
        /// </summary>
        [DispId(0x60040004)]
        string UserID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Selected has a setter, so code can change the object's selection state through COM as
        /// well as read it.
        /// </summary>
        [DispId(0x60040006)]
        bool Selected { [param: In] [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// DispId 0 is the COM default-value ID. Together with the DefaultMember attribute, it
        /// makes Text the value a late-bound caller gets when it uses the object itself as a value.
        /// </summary>
        [DispId(0)]
        TextObjectText Text { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Parameters_2 returns the text-specific TextObjectParameters under its own DispId, while
        /// Parameters returns the general ObjectParameters.
        /// </summary>
        [DispId(0x60050001)]
        TextObjectParameters Parameters_2 { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Anchor, Line, Area and ConnectingArrow have no setter, so the returned objects cannot be
        /// replaced through this interface.
        /// </summary>
        [DispId(0x60050002)]
        PointCoordinates Anchor { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050003)]
        Line Line { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050003), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050004)]
        Area Area { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050005)]
        bool Display { [param: In] [DispId(0x60050005), MethodImpl(MethodImplOptions.InternalCall)] set; [DispId(0x60050005), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60050007)]
        ArrowObject ConnectingArrow { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60050007), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
