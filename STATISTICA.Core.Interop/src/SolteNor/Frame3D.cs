namespace SolteNor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Frame3D
    /// </summary>
    [
        ComImport, 
        TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), 
        Guid("C9E2B049-3D45-11d4-9FF4-00C04FA0D540")
    ]
    public interface Frame3D : _IObjectProp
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
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// GraphDocument
        /// </summary>
        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IsCustomized
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        bool IsCustomized();
        /// <summary>
        /// ActivateStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void ActivateStyle();

        /// <summary>
        /// DefaultStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void DefaultStyle();

        /// <summary>
        /// CopyToStyle
        /// </summary>
        /// <param name="inStyle">inStyle</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Style
        /// </summary>
        [DispId(0x60040000)]
        Frame3DStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
