namespace SolteNor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Frame2DStyle
    /// </summary>
    [
        ComImport, 
        TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), 
        Guid("C9E2B048-3D45-11d4-9FF4-00C04FA0D540")
    ]
    public interface Frame2DStyle : _IGStyle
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
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] Frame2DStyle Style);
    }
}
