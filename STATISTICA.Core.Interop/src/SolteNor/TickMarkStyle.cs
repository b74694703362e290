/*
 * Declares the managed COM view of a stored tick-mark style, along with the tick-mark type
 * enumeration. Application through Clear repeat the base style members in slot order, and CopyFrom
 * copies from another tick-mark style. The style's own tick type is the DispId 0 member, and
 * DefaultMember points late-bound callers to it.
 */
namespace SolteNor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C9E2B02B-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Type_2"), TypeLibType((short) 0x1040)]
    public interface TickMarkStyle : _IGStyle
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TickMarkStyle Style);

        /// <summary>
        /// The name Type is already taken by the inherited GraphicsStyleType property, so this
        /// DispId 0 tick-type property uses the name Type_2, and the DefaultMember attribute has to
        /// match that name.
        /// </summary>
        [DispId(0)]
        TickMarkType Type_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] set; }
    }

    /// <summary>
    /// These members take the implicit values 0, 1 and 2, and those values are exchanged with COM
    /// by both TickMark.Type and TickMarkStyle.Type_2.
    /// </summary>
    public enum TickMarkType
    {
        scgInside,
        scgOutside,
        scgCrossed
    }
}
