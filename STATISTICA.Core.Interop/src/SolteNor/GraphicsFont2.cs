/*
 * Declares a second dual COM font element interface, with its own GUID, that shares GraphicsFont's
 * leading members and DispIds up to ParentGraph. It offers no face name and no bold, italic,
 * underline or strike-out flags, so font changes go through Style, typed as GraphicsFont2Style, or
 * through the Color, Face and Size objects. Every call is forwarded by the runtime to the COM
 * object, early bound in declaration order or late bound by DispId.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [GuidAttribute("C9E2B01F-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphicsFont2 : _IObjectElement {
        
        [DispId(1610743808)]
        STATISTICA._Application Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743809)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610743810)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743811)]
        Graph GraphDocument {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);
        
        [DispId(1610743816)]
        GraphObject ParentGraph {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Style takes and returns GraphicsFont2Style, not GraphicsFontStyle. Turning a
        /// GraphicsFontStyle reference into this type needs a cast, which queries the COM object
        /// for this GUID and throws InvalidCastException if the object does not support it.
        /// </summary>
        [DispId(1610809344)]
        GraphicsFont2Style Style {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Color, Face and Size are read-only here and use DispIds 1610809346 to 1610809348, with
        /// Face before Size. In GraphicsFont, Size comes before Face and both DispIds are higher,
        /// so code written against one interface cannot reuse the other's slots or DispIds.
        /// </summary>
        [DispId(1610809346)]
        ForegroundColor Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809347)]
        FontFace Face {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809348)]
        Size Size {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
