/*
 * Declares the COM interface for a graph's fit parameters object, forwarding each call to the
 * unmanaged server through a runtime callable wrapper. It offers the same IsCustomized,
 * ActivateStyle, DefaultStyle and CopyToStyle calls as LayoutAttributes, but under 0x6003xxxx
 * DispIds instead of 0x6002xxxx. Its Style property exchanges LayoutFitParametersStyle objects.
 */
namespace SolteNor {
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Casting an object to this interface issues QueryInterface with this Guid. Member order sets
    /// vtable slots, so reordering breaks early-bound calls.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B045-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LayoutFitParameters : _IObjectProp {
        [DispId(0x60020000)]
        STATISTICA._Application Application {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60020001)]
        object Parent {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(0x60020002)]
        string Name {
            [DispId(0x60020002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(0x60020003)]
        Graph GraphDocument {
            [DispId(0x60020003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same name as LayoutAttributes.IsCustomized but with DispId 0x60030000 here, so
        /// late-bound code must use each interface's own id. The result crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// The argument crosses as a VARIANT and is marked Optional, so it may be left out.
        /// </summary>
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)] [Optional] [In] object inStyle);
        
        /// <summary>
        /// Both accessors share DispId 0x60040000. The setter sends the style as an In interface
        /// pointer.
        /// </summary>
        [DispId(0x60040000)]
        LayoutFitParametersStyle Style {
            [DispId(0x60040000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60040000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
    }
}
