/*
 * Declares the COM interface for a style object that groups a graph's layout settings as nested
 * style objects: category name formats, layout and 3D fit parameters, 2D and 3D frames, point of
 * view, background colour, font and area. Each nested member has a getter and a setter, so a style
 * can be built by assigning sub-styles one by one or copied whole through CopyFrom.
 * LayoutAttributes.Style returns and accepts objects of this type. Its Fit3DParameters member uses
 * the LayoutFitParametersStyle type that LayoutFitParameters.Style also exchanges.
 */
namespace SolteNor {
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is what QueryInterface receives when an object is cast to this interface, and
    /// member order fixes vtable slots. Both must match the server exactly for early-bound calls to
    /// reach the right code.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B04D-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LayoutAttributesStyle : _IGStyle {
        [DispId(0x60020000)]
        STATISTICA._Application Application {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returned as IDispatch and seen as object, so it needs a cast before use.
        /// </summary>
        [DispId(0x60020001)]
        object Parent {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Unlike LayoutAttributes.Name, this Name has a setter. Both accessors marshal the string
        /// as a BSTR and share DispId 0x60020002.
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
        
        /// <summary>
        /// Read-only and returned without a MarshalAs, so GraphicsStyleType uses its default
        /// marshaling.
        /// </summary>
        [DispId(0x60020005)]
        GraphicsStyleType Type {
            [DispId(0x60020005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The bool result crosses as a VARIANT_BOOL. A failing HRESULT is thrown instead of
        /// returned, so a false result and an exception are separate outcomes.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// The source style crosses as an In interface pointer of this same interface type. A null
        /// argument is sent as a null pointer and handled by the server.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface)] [In] LayoutAttributesStyle Style);
        
        /// <summary>
        /// From here on, DispIds rise by two (0x60030001, 0x60030003, 0x60030005 and so on).
        /// Late-bound callers find members by these ids, not by position, so the values must stay
        /// as written.
        /// </summary>
        [DispId(0x60030001)]
        NumberFormatStyle CategoryNamesFormat {
            [DispId(0x60030001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x60030003)]
        NumberFormatStyle CategoryNames2Format {
            [DispId(0x60030003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Style-side counterpart typed LayoutParametersStyle, whereas LayoutAttributes.Parameters
        /// returns a LayoutParameters object.
        /// </summary>
        [DispId(0x60030005)]
        LayoutParametersStyle Parameters {
            [DispId(0x60030005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x60030007)]
        Frame2DStyle Frame2D {
            [DispId(0x60030007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x60030009)]
        Frame3DStyle Frame3D {
            [DispId(0x60030009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Holds a LayoutFitParametersStyle, the same type that LayoutFitParameters.Style reads and
        /// writes.
        /// </summary>
        [DispId(0x6003000B)]
        LayoutFitParametersStyle Fit3DParameters {
            [DispId(0x6003000B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x6003000B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x6003000D)]
        PointOfViewStyle PointOfView {
            [DispId(0x6003000D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x6003000D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// A ColorStyle on this side, while LayoutAttributes.Background returns a Background
        /// object, so the two values cannot be assigned to each other.
        /// </summary>
        [DispId(0x6003000F)]
        ColorStyle Background {
            [DispId(0x6003000F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x6003000F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        [DispId(0x60030011)]
        GraphicsFontStyle Font {
            [DispId(0x60030011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The property shares its name with its type Area; inside this interface the name refers
        /// to the property.
        /// </summary>
        [DispId(0x60030013)]
        Area Area {
            [DispId(0x60030013)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60030013)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }
    }
}
