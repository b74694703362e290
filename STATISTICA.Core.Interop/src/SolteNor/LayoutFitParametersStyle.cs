/*
 * Declares the COM interface for a fit parameters style. It holds only the common style members
 * plus a CopyFrom that takes another LayoutFitParametersStyle. LayoutFitParameters.Style and
 * LayoutAttributesStyle.Fit3DParameters both exchange objects of this type.
 */
namespace SolteNor {
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is used for QueryInterface on a cast, and declaration order fixes vtable slots, so
    /// neither may change.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B046-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LayoutFitParametersStyle : _IGStyle {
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
        
        /// <summary>
        /// Read-write, with both accessors on DispId 0x60020002 and the string crossing as a BSTR.
        /// </summary>
        [DispId(0x60020002)]
        string Name {
            [DispId(0x60020002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60020002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        
        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles {
            [DispId(0x60020004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60020005)]
        GraphicsStyleType Type {
            [DispId(0x60020005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The bool crosses as a VARIANT_BOOL, and a failing HRESULT surfaces as an exception
        /// rather than as false.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Accepts only another LayoutFitParametersStyle, passed in as an interface pointer. A null
        /// argument arrives at the server as a null pointer.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface)] [In] LayoutFitParametersStyle Style);
    }
}
