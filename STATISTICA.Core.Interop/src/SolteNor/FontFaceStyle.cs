namespace SolteNor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FontFaceStyle
    /// </summary>
    [
        DefaultMember("FaceName"), 
        ComImport, 
        TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), 
        Guid("C9E2B017-3D45-11d4-9FF4-00C04FA0D540")
    ]
    public interface FontFaceStyle : _IGStyle
    {
        /// <summary>
        /// Application
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// GraphicsStyles
        /// </summary>
        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Type
        /// </summary>
        [DispId(0x60020005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }

        /// <summary>
        /// Clear
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool Clear();

        /// <summary>
        /// CopyFrom
        /// </summary>
        /// <param name="Style">Style</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FontFaceStyle Style);

        /// <summary>
        /// FaceName
        /// </summary>
        [DispId(0x00000000)]
        string FaceName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x00000000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Bold
        /// </summary>
        [DispId(0x60030003)]
        bool Bold { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [param: In] set; }

        /// <summary>
        /// Italic
        /// </summary>
        [DispId(0x60030005)]
        bool Italic { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] [param: In] set; }

        /// <summary>
        /// Underline
        /// </summary>
        [DispId(0x60030007)]
        bool Underline { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)] [param: In] set; }

        /// <summary>
        /// StrikeOut
        /// </summary>
        [DispId(0x60030009)]
        bool StrikeOut { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] [param: In] set; }
    }
}
