/*
 * Declares the managed COM view of an axis tick-mark property, along with the size enumeration it
 * uses. The members from Application through CopyToStyle repeat those of the base property
 * interface in slot order. After them come Style, which holds the stored tick-mark style, and
 * three tick settings: Type, Size and CustomSize. Type carries DispId 0, and DefaultMember names
 * it, so it is the default value for late-bound callers.
 */
namespace SolteNor
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Type"), ComImport, Guid("C9E2B02A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((short) 0x1040)]
    public interface TickMark : _IObjectProp
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// These base-property IDs start at 0x60030000, not at 0x60020004 as in the text element,
        /// so IDs cannot be copied from one interface to another.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void DefaultStyle();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// The style object is of the companion TickMarkStyle interface, whose own DispId 0 member
        /// also returns a TickMarkType.
        /// </summary>
        [DispId(0x60040000)]
        TickMarkStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0)]
        TickMarkType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] set; }

        [DispId(0x60040004)]
        TickMarkSize Size { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040004)] [param: In] set; }

        [DispId(0x60040006)]
        int CustomSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] [param: In] set; }
    }

    /// <summary>
    /// The members take the implicit values 0 to 3, and those numbers are what crosses the COM
    /// boundary, so inserting or reordering members changes what the other side receives.
    /// </summary>
    public enum TickMarkSize
    {
        scgTmSmall,
        scgTmMedium,
        scgTmLarge,
        scgTmCustom
    }
}
