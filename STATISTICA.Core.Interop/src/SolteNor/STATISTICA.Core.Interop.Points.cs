/*
 * Declares COM interop interfaces through which managed code reaches objects held by an unmanaged
 * automation server: a writable collection of plot styles, a collection of ternary plots with its
 * own style collection, a read-only collection of point records, a coordinate object with a mode
 * switch and setter methods, and an editable list of label strings. No member has a managed body,
 * so every call is forwarded by the runtime wrapper to the COM object, by vtable slot or by the
 * DispId it carries. The collections pair a Count with a default indexer and a DISPID_NEWENUM
 * enumerator, so foreach and index access both work. The interfaces hand each other out, for
 * example PointCollection yields PointInfo and PlotsTernary exposes a PlotsStyle, so callers reach
 * one object by navigating from another.
 */
namespace SolteNor {
    /// <summary>
    /// ComImport makes the runtime treat PlotsStyle as a view of an existing COM object, and the
    /// Guid must equal the interface ID in the server's type library, otherwise the cast to it
    /// fails because QueryInterface is refused. Members are laid out in declaration order as vtable
    /// slots after the IDispatch methods, so reordering, inserting or removing a member shifts
    /// every later slot and sends early-bound calls to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B0A8-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PlotsStyle : SolteNor._IGStyle, System.Collections.IEnumerable {
        /// <summary>
        /// Managed COM interfaces do not inherit vtable slots from the interfaces they extend, so
        /// members that belong to the start of the COM interface are declared here again, in slot
        /// order, ahead of this interface's own members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application {
            // InternalCall carries no managed code; the runtime supplies the call into COM, and
            // the Interface marshaling wraps the returned pointer in a runtime callable wrapper
            // typed as the application interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The parent is marshaled as a plain IDispatch pointer, so its concrete interface is not
        /// fixed here; callers cast the returned object to the interface they expect or use late
        /// binding.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Getter and setter share one DispId because COM sees them as the propget and propput
        /// halves of a single property; the string crosses the boundary as a BSTR in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only: no setter is declared, so the styles object can only be obtained, not
        /// replaced, through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The enum value crosses as a 32-bit integer, so its numeric members must stay aligned
        /// with the server's definition.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        SolteNor.GraphicsStyleType Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The bool result has no MarshalAs and so uses the COM interop default for interface
        /// methods, a VARIANT_BOOL, which must match the type library's declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        bool Clear();
        
        /// <summary>
        /// The DispId moves to a new range here, marking the first member that belongs to this
        /// interface rather than to the members redeclared above; the source style is passed by
        /// interface pointer, so any object implementing PlotsStyle can be given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        void CopyFrom([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.PlotsStyle Style);
        
        /// <summary>
        /// Unlike the Count of the other collections in this namespace, this one has a setter, so
        /// the number of entries is assigned through the same property DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809345)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809345)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809345)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler wraps the server's IEnumVARIANT in a
        /// managed IEnumerator, which lets foreach walk the collection, and FRestricted hides the
        /// member from late-bound browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers that index the object
        /// without a member name land here; the position goes in as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        SolteNor.PlotStyle this[[System.Runtime.InteropServices.In()] int pos] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Plot is a named parameterized property, which C# cannot declare, so it appears as
        /// SpecialName accessor methods sharing one DispId; C# callers call get_Plot(pos) directly
        /// instead of using property syntax.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809349)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.PlotStyle get_Plot([System.Runtime.InteropServices.In()] int pos);

        /// <summary>
        /// The setter takes the position first and the new style last, matching the COM propput
        /// convention where the assigned value is always the final argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809349)]
        void set_Plot(
            [System.Runtime.InteropServices.In()] int pos, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.PlotStyle Style);
    }

    /// <summary>
    /// PlotsTernary extends Plots, and every member it takes from that chain is redeclared with new
    /// so its slots line up; C# code holding a PlotsTernary therefore binds to these declarations,
    /// not to the hidden base ones.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B0BB-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PlotsTernary : SolteNor.Plots {
        [System.Runtime.InteropServices.DispId(1610743808)]
        new STATISTICA._Application Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743809)]
        new object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Here Name has only a getter, unlike the writable Name of PlotsStyle, so it cannot be
        /// renamed through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        new string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743811)]
        new SolteNor.Graph GraphDocument {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        new bool IsCustomized();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        new void ActivateStyle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        new void DefaultStyle();

        /// <summary>
        /// The optional parameter is a VARIANT, so callers may omit it or pass any boxed value the
        /// runtime can convert to a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        new void CopyToStyle(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        [System.Runtime.InteropServices.DispId(1610743816)]
        new SolteNor.GraphObject ParentGraph {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The style collection is readable and replaceable; assigning passes the interface pointer
        /// of the given object across, not a copy made in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        SolteNor.PlotsStyle Style {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// This Count is read-only and carries a different DispId from the PlotsStyle Count, so
        /// each interface's calls must keep their own IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is a VARIANT whose type follows the boxed managed value, e.g. a boxed int 2
        /// travels as VT_I4 with value 2. A C# expression like plots[2] binds to this indexer and
        /// returns the general Plot interface, because it is not the DispId 0 member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        new SolteNor.Plot this[
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes the same VARIANT index form as the indexer, so whatever value selects a plot there
        /// is the form to pass here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        new void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);

        /// <summary>
        /// This SpecialName accessor holds DispId 0, making it the default member for late-bound
        /// callers; C# code calls get_Item_2(index) explicitly to receive the more specific
        /// PlotTernary instead of Plot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.PlotTernary get_Item_2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);

        /// <summary>
        /// The defaults are applied by the C# compiler at the call site, so Add() sends numPoints
        /// 10 and bWeight false, and Add(25) sends 25 and false; the new plot comes back as a
        /// PlotTernary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874881)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.PlotTernary Add([System.Runtime.InteropServices.In()] int numPoints = 10, [System.Runtime.InteropServices.In()] bool bWeight = false);
    }

    /// <summary>
    /// PointCollection exposes only Count, the enumerator and a read-only indexer, so its contents
    /// cannot be added, removed or replaced through this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B121-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PointCollection : System.Collections.IEnumerable {
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the default member; each access returns a PointInfo wrapper
        /// for the entry at pos.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        SolteNor.PointInfo this[[System.Runtime.InteropServices.In()] int pos] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// DefaultMember names Mode, which is also the DispId 0 property below, so reflection and
    /// late-bound calls that give no member name resolve to the same property the COM side treats
    /// as the default value.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2B0F4-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Mode")]
    public interface PointCoordinates : SolteNor._IObjectProp {
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743811)]
        SolteNor.Graph GraphDocument {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        new bool IsCustomized();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809345)]
        new void ActivateStyle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        new void DefaultStyle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        new void CopyToStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// The enum value crosses as a 32-bit integer; with the enum below, scgStaticCoordinates is
        /// 0 and scgDynamicCoordinates is 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        SolteNor.PointCoordinatesType Mode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874881)]
        double PercentX {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874881)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874881)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874883)]
        double PercentY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874883)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874883)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874885)]
        double X {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874885)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874885)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874887)]
        double Y {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874887)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874887)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874889)]
        double Z {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874889)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874889)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// GraphID and PlotID are plain writable integers here, and the setter methods below take
        /// arguments with the same names.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610874891)]
        int GraphID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874891)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874891)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610874892)]
        int PlotID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874892)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874892)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// GraphID is optional, so SetFixed(0.5, 0.25) sends -1 for it; the first two arguments are
        /// required and go in the order shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874893)]
        void SetFixed(
            double percX, 
            [System.Runtime.InteropServices.In()] 
            double percY, 
            [System.Runtime.InteropServices.In()] 
            int GraphID = -1);

        /// <summary>
        /// PlotID comes before GraphID, so a single extra integer lands in PlotID; to set only
        /// GraphID use a named argument, e.g. SetDynamic(1.5, 2.0, GraphID: 3) sends PlotID -1 and
        /// GraphID 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874894)]
        void SetDynamic(
            double X, 
            [System.Runtime.InteropServices.In()] 
            double Y, 
            [System.Runtime.InteropServices.In()] 
            int PlotID = -1, 
            [System.Runtime.InteropServices.In()] 
            int GraphID = -1);

        /// <summary>
        /// Same argument scheme as SetDynamic with Z inserted after Y, so positional calls written
        /// for SetDynamic cannot be switched to this method without moving the integer arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874895)]
        void SetDynamic3D(
            double X, 
            [System.Runtime.InteropServices.In()] 
            double Y, 
            [System.Runtime.InteropServices.In()] 
            double Z, 
            [System.Runtime.InteropServices.In()] 
            int PlotID = -1, 
            [System.Runtime.InteropServices.In()] 
            int GraphID = -1);
    }

    /// <summary>
    /// No explicit values are given, so members count up from 0 in declaration order; reordering or
    /// inserting a member changes the numbers sent to the server through Mode.
    /// </summary>
    public enum PointCoordinatesType
    {
        scgStaticCoordinates,
        scgDynamicCoordinates,
    }
    
    /// <summary>
    /// Every member of PointInfo is a getter with no setter, so the data of a point record can be
    /// read through this interface but never changed.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2B120-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface PointInfo {
        /// <summary>
        /// Case is an integer read from the server; the interface places no range on it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Case {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;
        }

        /// <summary>
        /// Returned as an interface wrapper for the plot the record belongs to, using the general
        /// Plot type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        SolteNor.Plot Plot {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743810)]
        double X {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743811)]
        double Y {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743812)]
        double Z {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }

        /// <summary>
        /// V is a fourth double read next to X, Y and Z, using the next DispId in sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        double V {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
    }

    /// <summary>
    /// PointLabels treats its labels as a positional list: a count, a string indexer, and methods
    /// to delete, insert and append entries.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B0D2-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PointLabels : SolteNor._IObjectBase {
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743809)]
        SolteNor.Graph GraphDocument {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marked new to hide a member of the same name from the base chain in C#; the count is
        /// writable through the same DispId as its getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        new int ValuesCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// IndexerName renames the indexer's accessors to get_Text and set_Text for reflection and
        /// other .NET languages; COM calls still go by the DispId, and each label crosses as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.IndexerName("Text")]
        string this[[System.Runtime.InteropServices.In()] int pos] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Removes a run of labels described by a start position and a length, both passed as
        /// 32-bit integers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        void Delete([System.Runtime.InteropServices.In()] int pos, [System.Runtime.InteropServices.In()] int Count);

        /// <summary>
        /// The value is a VARIANT, so callers may pass any boxed value the runtime can convert; a
        /// managed string becomes a VT_BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        void Insert([System.Runtime.InteropServices.In()] int pos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);

        /// <summary>
        /// Takes the same VARIANT value form as Insert but no position, so no index is supplied for
        /// where the value goes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809350)]
        void Append([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);
    }
}
