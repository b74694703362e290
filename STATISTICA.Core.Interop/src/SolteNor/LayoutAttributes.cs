/*
 * Declares a COM interface through which managed code drives a graph's layout attributes object,
 * which lives in an unmanaged server. No member has a managed body, so every call is forwarded by
 * the runtime to the COM object behind a runtime callable wrapper. Its Style property reads and
 * replaces a LayoutAttributesStyle. Parameters, Background and Font return further wrapped COM
 * objects.
 */
namespace SolteNor {
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A cast to this interface issues QueryInterface with the Guid below, so that Guid must match
    /// the server's interface or the cast throws InvalidCastException. Members bind to vtable slots
    /// in declaration order, and the C# base interface adds no slots here, so inserting or
    /// reordering members calls the wrong method.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B04E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LayoutAttributes : _IObjectElement {
        [DispId(0x60020000)]
        STATISTICA._Application Application {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Marshaled as IDispatch and surfaced as plain object, so callers must cast it or use
        /// dynamic binding to reach its members.
        /// </summary>
        [DispId(0x60020001)]
        object Parent {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only here; the string crosses as a BSTR.
        /// </summary>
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
        /// The signature does not preserve the HRESULT, so a failing server call is thrown as an
        /// exception. The bool crosses as a VARIANT_BOOL by default.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// inStyle is marshaled as a VARIANT and marked Optional, so callers may leave it out.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)] [Optional] [In] object inStyle);
        
        [DispId(0x60020008)]
        GraphObject ParentGraph {
            [DispId(0x60020008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both accessors share DispId 0x60030000. The setter passes its argument as an In
        /// interface pointer of the same type that LayoutAttributesStyle.CopyFrom takes.
        /// </summary>
        [DispId(0x60030000)]
        LayoutAttributesStyle Style {
            [DispId(0x60030000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x60030002)]
        LayoutParameters Parameters {
            [DispId(0x60030002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60030003)]
        Background Background {
            [DispId(0x60030003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60030004)]
        GraphicsFont2 Font {
            [DispId(0x60030004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
