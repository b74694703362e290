/*
 * Declares a dual COM interface for a font element on a graph, with no managed implementation: the
 * runtime forwards every member to the COM object behind the reference. Callers read the element's
 * context (application, parent, graph) and manage its style through Style and the style methods.
 * They edit the font directly through FaceName and four bool flags, while Color, Size and Face
 * return further COM objects that are read-only from this side.
 */
namespace SolteNor {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to the COM type by identity, so the GUID must
    /// stay exactly as registered. FDual plus FDispatchable lets callers bind early through vtable
    /// slots, taken in declaration order, or late through IDispatch by DispId, and both must keep
    /// matching the server.
    /// </summary>
    [ComImport()]
    [GuidAttribute("C9E2B021-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("FaceName")]
    public interface GraphicsFont : _IObjectElement {
        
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
        
        /// <summary>
        /// inStyle is marshaled as a VARIANT and marked Optional, so callers may leave it out; the
        /// runtime type of the object passed decides the VARIANT type the server receives.
        /// </summary>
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
        /// Style uses one DispId for both its getter and setter, as does every read-write property
        /// here. Its type is GraphicsFontStyle, whose CopyFrom accepts only another
        /// GraphicsFontStyle.
        /// </summary>
        [DispId(1610809344)]
        GraphicsFontStyle Style {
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
        /// DispId 0 together with DefaultMember on the interface makes FaceName the object's
        /// default value, so late-bound callers that read or assign the object itself reach this
        /// property.
        /// </summary>
        [DispId(0)]
        string FaceName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Bold, Italic, Underline and StrikeOut are settable flags with DispIds two apart. Without
        /// MarshalAs, each value crosses COM as VARIANT_BOOL, and setters pass it in only.
        /// </summary>
        [DispId(1610809348)]
        bool Bold {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In()]
            set;
        }
        
        [DispId(1610809350)]
        bool Italic {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In()]
            set;
        }
        
        [DispId(1610809352)]
        bool Underline {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In()]
            set;
        }
        
        [DispId(1610809354)]
        bool StrikeOut {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In()]
            set;
        }
        
        [DispId(1610809356)]
        ForegroundColor Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809357)]
        Size Size {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809358)]
        FontFace Face {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
