/*
 * Declares the managed COM view of a named, stored style for graph text objects. The members from
 * Application through Clear repeat those of the base style interface in slot order, and CopyFrom
 * is the only one added here. Unlike the element interfaces, Name here has a setter.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B0E6-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((short) 0x1040), ComImport]
    public interface TextObjectTextStyle : _IGStyle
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

        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        /// <summary>
        /// The source parameter has this same style type, so only another text object text style
        /// can be passed in.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextObjectTextStyle Style);
    }
}
