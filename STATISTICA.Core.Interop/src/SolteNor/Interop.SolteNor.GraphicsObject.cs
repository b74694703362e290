/*
 * Declares a COM interface that lets managed code reach a graphics object living in an external
 * automation server, through either its vtable or IDispatch. Calls on any member have no managed
 * body: the runtime marshals arguments and returns as the attributes specify and forwards the call
 * to the COM object. Callers get an instance by casting a COM object they already hold, such as
 * one returned by another interop call. The object can then lead on to its application, graph
 * document and parent graph, and can change its style, position, user ID and selection.
 */
namespace SolteNor {
    
    
    /// <summary>
    /// ComImport with this GUID makes a cast to the interface run QueryInterface for that IID, so
    /// the GUID must equal the server's interface ID or the cast fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B10C-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface GraphicsObject : _IObjectElement2 {
        
        /// <summary>
        /// The getter repeats the property's DispId because COM tells a property get from a put by
        /// the invoke kind, not by a separate ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Marshalled as a bare IDispatch pointer and surfaced as object, so the caller must cast
        /// it or call it late-bound to use it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// BStr marshalling turns the server's BSTR into a managed string and frees the native copy
        /// after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A bool return on a COM interface marshals by default as a two-byte VARIANT_BOOL, where
        /// true is -1 and false is 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// The argument travels as a VARIANT because of the Struct marshalling. Since it is
        /// Optional, C# callers may omit it and the runtime then sends a missing-argument value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Returns an interface pointer that the runtime wraps as GraphObject. A cast to that type
        /// issues its own QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// From here the DispIds start a new numeric block, so changing an ID here without the
        /// server's type library breaks late-bound calls to this member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int LocalID {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        ObjectTypes ObjectType {
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
        ObjectParameters Parameters {
            [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any failure reported by the server surfaces
        /// only as an exception from the interop layer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveToFront();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610874883)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveToBack();
        
        /// <summary>
        /// The one string property with a setter; both accessors share the DispId, so a put and a
        /// get reach the same server property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        string UserID {
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // In marks the string as input only, so the server's changes to the BSTR are not
            // copied back.
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Setting this goes through the server like every other member, so the new value is
        /// whatever the server stores, not a field in managed memory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
        bool Selected {
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
