/*
 * Declares the managed view of a set of COM graph-formatting objects: marker type and marker list
 * settings, missing-data plot settings, and a handful of option enums. Each interface is a
 * ComImport declaration, so it has no code of its own; the runtime wraps the COM object and sends
 * each call through its vtable or IDispatch. The setting interfaces (MarkerType, Markers,
 * MissingDataPlotType) each expose a Style property typed as a matching style interface. The two
 * CopyFrom methods take that same style type. The enums travel across the boundary as plain ints.
 */
namespace SolteNor {
    /// <summary>
    /// ComImport tells the runtime that the object behind this interface is created and implemented
    /// outside .NET. A cast from a COM object to MarkerType makes the runtime call QueryInterface
    /// with the GUID below. If the GUID is changed, that cast fails at run time, even though it
    /// still compiles.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B010-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Reflection.DefaultMemberAttribute("value")]
    public interface MarkerType : _IObjectProp {
        
        /// <summary>
        /// In a ComImport interface, vtable slots follow the order in which members are declared,
        /// and this holds for the members shared with the base interface as well. Moving, inserting
        /// or deleting any member here shifts every later slot, and early-bound calls then reach
        /// the wrong native method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // The accessor repeats the property's DispId so that late-bound callers using
            // IDispatch and early-bound callers reach the same member. The Interface marshaling
            // returns the native pointer wrapped as the typed interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The parent is marshaled as IDispatch and comes back as a plain object, so callers must
        /// cast it to a known interface or use late binding to reach its members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Name is read-only on this interface. The style interfaces further down declare a setter
        /// for Name, which can be confusing when editing code that moves between the two.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The graph returned here is the one that owns this setting. It comes back as a typed
        /// interface, not through IDispatch, so no cast is needed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Under COM interop defaults, a bool return on an interface method is marshaled as a
        /// VARIANT_BOOL and converted to true or false for the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// The parameter is a VARIANT (Struct marshaling) and is marked optional, so C# callers may
        /// leave it out and the compiler passes Type.Missing. Because it is typed object, any value
        /// compiles; only the COM object decides what it accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Style is read-write. The setter takes a MarkerTypeStyle interface and passes the wrapped
        /// native pointer across. Reading Style returns an interface wrapper, not a copy built on
        /// the .NET side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        MarkerTypeStyle Style {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Get and set share one DispId. IDispatch tells the two apart by the invoke flags
            // (property get versus property put), not by the id.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispId 0 is the COM default-member id, and DefaultMemberAttribute("value") on the
        /// interface points reflection and late binding at the same member. A late-bound read of
        /// the object with no member name therefore yields this value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        MarkerTypes value {
            // No MarshalAs is needed because MarkerTypes is an int-based enum and crosses the
            // boundary as a 32-bit integer.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }

    /// <summary>
    /// This style interface carries the same kind of marker choice as MarkerType. It derives from
    /// _IGStyle and redeclares the shared members in slot order, then adds its own. Its
    /// DefaultMember is also value.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B011-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Reflection.DefaultMemberAttribute("value")]
    public interface MarkerTypeStyle : _IGStyle {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Unlike the Name on MarkerType, this Name can be written. The string is marshaled as
            // a BSTR in both directions.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The returned GraphicsStyles is a typed interface reached from this style. Its own
        /// members are defined outside this document.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Type is read-only and reports a GraphicsStyleType enum value as an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Clear takes no arguments and returns a bool, marshaled as VARIANT_BOOL under interop
        /// defaults.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Unlike CopyToStyle on MarkerType, which takes an untyped VARIANT, CopyFrom is typed to
        /// MarkerTypeStyle, so passing a different style interface is a compile error, not a
        /// run-time failure.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MarkerTypeStyle Style);
        
        /// <summary>
        /// The same DispId 0 default member as on MarkerType, read and written as a MarkerTypes
        /// int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        MarkerTypes value {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }

    /// <summary>
    /// The numbers must match those the COM object uses, since only the int crosses the boundary.
    /// staX is declared equal to scgCross, so both names share the value 0. Enum.ToString and
    /// Enum.GetName on 0 may therefore return either name, and code should compare values, not
    /// names.
    /// </summary>
    public enum MarkerTypes : int {
        
        scgCross = 0,
        
        scgDoubleCross = 1,
        
        scgDiamond = 2,
        
        scgTriangle = 3,
        
        scgrectangle = 4,
        
        scgCircle = 5,
        
        scgEmptyDiamond = 6,
        
        scgEmptyTriangle = 7,
        
        scgEmptyRectangle = 8,
        
        scgEmptyCircle = 9,
        
        scgHorizontalLine = 10,
        
        scgRightHorizontalLine = 11,
        
        scgLeftHorizontalLine = 12,
        
        /// <summary>
        /// C# does not restrict an enum to its named members. A cast such as (MarkerTypes)14
        /// compiles and is passed to the COM side unchanged, with no check on the .NET side.
        /// </summary>
        scgMarkerTypeText = 13,
        
        // names used by sta_net_DMModel; values not confirmed by the type library
        staX = scgCross,
    }

    /// <summary>
    /// A marker collection. It derives from IEnumerable so that foreach works. Its members mirror
    /// those of MarkerType up to CopyToStyle, but its DispIds are its own and must not be copied
    /// between interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B05D-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface Markers : _IObjectElement, global::System.Collections.IEnumerable {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// This returns the graph object that holds the collection, as a typed GraphObject
        /// interface, separate from GraphDocument above.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The collection's style is read-write, like Style on MarkerType, but typed as
        /// MarkersStyle.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        MarkersStyle Style {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Count is read-only on this collection. MarkersStyle declares a Count setter as well.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int Count {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM id for a new enumerator. The custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator, which is what lets foreach walk the items.
        /// The new modifier hides IEnumerable.GetEnumerator, so calls through this interface bind
        /// to this slot. FRestricted hides it from type-library browsers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The indexer is the default member (DispId 0) and is get-only. Nothing here checks pos;
        /// bounds, and whether numbering starts at 0 or 1, are left to the COM object behind the
        /// interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        Marker this[[global::System.Runtime.InteropServices.InAttribute()] int pos] {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The style counterpart of Markers: enumerable, indexable by position, and with a writable
    /// Count. It also has an explicit accessor pair for a Marker property that takes a parameter.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B05E-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MarkersStyle : _IGStyle, global::System.Collections.IEnumerable {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MarkersStyle Style);
        
        /// <summary>
        /// Count can be written here as well as read. The setter sends a plain int with the same
        /// DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        int Count {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This enumerator is set up the same way as the one on Markers, with DispId -4 and the
        /// same custom marshaler, so foreach over a MarkersStyle also walks its items.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The default indexer returns the MarkerStyle at pos but has no setter. The only way to
        /// replace an item by position is set_Marker below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        MarkerStyle this[[global::System.Runtime.InteropServices.InAttribute()] int pos] {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// C# cannot declare a named property that takes parameters, so the COM property
        /// Marker(pos) appears as get_Marker and set_Marker methods. SpecialName and the shared
        /// DispId link them as one property for COM. Callers invoke them as plain methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        MarkerStyle get_Marker([global::System.Runtime.InteropServices.InAttribute()] int pos);
        
        /// <summary>
        /// This writes the style at pos, passing the wrapped interface pointer. It shares the
        /// get_Marker DispId, and the invoke kind tells the two apart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Marker([global::System.Runtime.InteropServices.InAttribute()] int pos, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MarkerStyle Style);
    }

    /// <summary>
    /// Two int values, 0 and 1. As with every enum here, the number is what crosses the boundary.
    /// </summary>
    public enum MatrixMDDelType : int {
        
        scgMDDelPairwise = 0,
        
        scgMDDelCasewise = 1,
    }

    /// <summary>
    /// Settings for a missing-data plot: a writable Style, a read-only Type, and a pair of double
    /// bounds. It redeclares the shared _IObjectProp members first, in slot order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B0FE-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MissingDataPlotType : _IObjectProp {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Style is read-write and typed as MissingDataPlotTypeStyle. Both accessors use Interface
        /// marshaling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        MissingDataPlotTypeStyle Style {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Type is read-only here and returns a TypeMissingData enum. This is a different property
        /// from the GraphicsStyleType Type on the style interfaces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        TypeMissingData Type {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A double that can be read and written. The declaration does not tie it to
        /// OutliersRangeMax, so any check that the minimum does not exceed the maximum happens, if
        /// at all, inside the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874883)]
        double OutliersRangeMin {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874883)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874883)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A double that can be read and written, paired by name with OutliersRangeMin but with its
        /// own DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874885)]
        double OutliersRangeMax {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874885)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610874885)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }

    /// <summary>
    /// Unlike MarkerTypeStyle, this style interface has no value member and no
    /// DefaultMemberAttribute. A late-bound read with no member name therefore has no declared
    /// default to fall back on.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B0FF-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MissingDataPlotTypeStyle : _IGStyle {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// CopyFrom is typed to MissingDataPlotTypeStyle, so only a style of this same interface
        /// can be passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MissingDataPlotTypeStyle Style);
    }

    /// <summary>
    /// A two-value int enum, 0 for scgAbsolute and 1 for scgRelativeToMidpoint, passed to the COM
    /// side as the number.
    /// </summary>
    public enum ModeRangeplot : int {
        
        scgAbsolute = 0,
        
        scgRelativeToMidpoint = 1,
    }

    /// <summary>
    /// A two-value int enum. 0 is scgCommonScales and 1 is scgIndependentScales.
    /// </summary>
    public enum MultiGraphScales : int {
        
        scgCommonScales = 0,
        
        scgIndependentScales = 1,
    }

    /// <summary>
    /// A two-value int enum. 0 is scgPlotsShifted and 1 is scgPlotsOverlaid, and casting any other
    /// int compiles without a check.
    /// </summary>
    public enum MultiplePlotType : int {
        
        scgPlotsShifted = 0,
        
        scgPlotsOverlaid = 1,
    }
}
