/*
 * Declares COM-imported dual interfaces through which managed code reads and changes a host
 * application's graph function objects and their style settings, plus one small enum. None of the
 * members has a managed body: every call goes through the runtime's COM wrapper to the native
 * object, either by vtable slot or by dispatch id. The types link up as a tree of styles: a
 * FunctionStyle holds a FunctionAttributesStyle in Attribute and a LinesStyle in ConfBands.
 * FunctionAttributesStyle in turn holds two FunctionTextStyle values, and FunctionTextStyle is
 * also the Style of a FunctionText. Functions is a collection with its own style, a Count, Remove
 * and a COM enumerator, so it can be walked with foreach.
 */
namespace SolteNor

{

    using System;

    using System.Runtime.InteropServices;

    using System.Runtime.CompilerServices;

    using System.Collections;

    using System.Reflection;




    /// <summary>
    /// Style object for a single graph function. Because the interface is dual, the declaration
    /// order of members sets the vtable layout, so reordering, inserting or removing a member would
    /// make early-bound calls reach the wrong native slot.
    /// </summary>
    [ComImport]

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    [Guid("C9E2B071-3D45-11D4-9FF4-00C04FA0D540")]

    public interface FunctionStyle : _IGStyle

    {

        /// <summary>
        /// Base members are declared again with new because a ComImport interface does not take its
        /// inherited slots from the C# base interface; leaving these out would shift every later
        /// slot of this interface.
        /// </summary>
        [DispId(1610743808)]

        new STATISTICA._Application Application

        {

            [DispId(1610743808)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        /// <summary>
        /// Marshalled as IDispatch and typed object, so the caller gets a late-bound wrapper and
        /// must cast it or call it through dispatch to reach the parent's members.
        /// </summary>
        [DispId(1610743809)]

        new object Parent

        {

            [DispId(1610743809)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.IDispatch)]

            get;

        }


        /// <summary>
        /// Getter and setter share one dispatch id, as COM property get and put do; the id values
        /// must match the host's type library for late-bound calls to work.
        /// </summary>
        [DispId(1610743810)]

        new string Name

        {

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

            // The managed string is converted to a BSTR for the call, so the host never holds a
            // reference to the .NET string itself.
            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.BStr)]

            set;

        }


        [DispId(1610743812)]

        new GraphicsStyles GraphicsStyles

        {

            [DispId(1610743812)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        /// <summary>
        /// A read-only enum value passed as a plain integer, so no MarshalAs is needed on the
        /// getter.
        /// </summary>
        [DispId(1610743813)]

        new GraphicsStyleType Type

        {

            [DispId(1610743813)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            get;

        }


        /// <summary>
        /// The bool return uses the default interop marshalling for bool; the code does not show
        /// what a true or false result signals.
        /// </summary>
        [DispId(1610743814)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new bool Clear();

        /// <summary>
        /// The parameter is typed as this same interface, so only a FunctionStyle can be copied
        /// into it through this declaration.
        /// </summary>
        [DispId(1610809344)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] FunctionStyle Style);

        /// <summary>
        /// A settable sub-style holding the function's attributes; the getter and setter both pass
        /// the value as a COM interface pointer.
        /// </summary>
        [DispId(1610809345)]

        FunctionAttributesStyle Attribute

        {

            [DispId(1610809345)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            // The setter passes an interface pointer into the host; this code does not show
            // whether the host copies the settings or keeps the object passed in.
            [DispId(1610809345)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }

        /// <summary>
        /// Lines style used for the function's confidence bands; it is read and written the same
        /// way as Attribute.
        /// </summary>
        [DispId(1610809347)]

        LinesStyle ConfBands

        {

            [DispId(1610809347)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809347)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


    }


    /// <summary>
    /// Collection of the function objects in a graph. It implements IEnumerable so that foreach in
    /// C# binds to the COM enumerator declared below.
    /// </summary>
    [ComImport()]

    [Guid("C9E2B080-3D45-11D4-9FF4-00C04FA0D540")]

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    public interface Functions : _IObjectElement, System.Collections.IEnumerable

    {

        /// <summary>
        /// The members shared with the base element interface are declared again in their original
        /// order, which keeps this interface's own slots after them.
        /// </summary>
        [DispId(1610743808)]

        new STATISTICA._Application Application

        {

            [DispId(1610743808)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743809)]

        new object Parent

        {

            [DispId(1610743809)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.IDispatch)]

            get;

        }


        [DispId(1610743810)]

        new string Name

        {

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

        }


        /// <summary>
        /// The graph document that owns these functions, returned as a typed interface rather than
        /// as a late-bound object.
        /// </summary>
        [DispId(1610743811)]

        new Graph GraphDocument

        {

            [DispId(1610743811)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        /// <summary>
        /// Together with ActivateStyle, DefaultStyle and CopyToStyle, this mirrors the base
        /// element's style operations; their slot order must stay as declared.
        /// </summary>
        [DispId(1610743812)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new bool IsCustomized();

        [DispId(1610743813)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void ActivateStyle();

        [DispId(1610743814)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void DefaultStyle();

        /// <summary>
        /// The argument is marshalled as a VARIANT and is optional, so callers may leave it out,
        /// and the runtime then passes the COM missing value in its place.
        /// </summary>
        [DispId(1610743815)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// The graph object that contains this collection; unlike Parent it comes back typed, so no
        /// cast is needed.
        /// </summary>
        [DispId(1610743816)]

        GraphObject ParentGraph

        {

            [DispId(1610743816)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        /// <summary>
        /// One style object applies to the whole collection; it is readable and writable through
        /// the same dispatch id.
        /// </summary>
        [DispId(1610809344)]

        FunctionsStyle Style

        {

            [DispId(1610809344)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809344)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// Read-only and has no setter, so the size of the collection changes only through
        /// host-side operations such as Remove.
        /// </summary>
        [DispId(1610809346)]

        int Count

        {

            [DispId(1610809346)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            get;

        }


        /// <summary>
        /// Dispatch id -4 is the standard COM id for a new enumerator. The custom marshaller wraps
        /// the returned IEnumVARIANT as a .NET IEnumerator. The restricted flag hides the member
        /// from type-library browsers while leaving it callable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]

        [DispId(-4)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]

        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is passed as a VARIANT, so the type of key accepted is decided by the host; a
        /// value it does not accept surfaces as a COM exception from the wrapper.
        /// </summary>
        [DispId(1610809348)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object index);

    }


    /// <summary>
    /// Holds the detailed attribute sub-styles of a function. A FunctionStyle reaches this object
    /// through its Attribute property.
    /// </summary>
    [ComImport()]

    [Guid("C9E2B070-3D45-11D4-9FF4-00C04FA0D540")]

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    public interface FunctionAttributesStyle : _IGStyle

    {

        /// <summary>
        /// Base style members are declared again here in the same order as in FunctionStyle, so
        /// both interfaces begin with the same slot layout.
        /// </summary>
        [DispId(1610743808)]

        new STATISTICA._Application Application

        {

            [DispId(1610743808)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743809)]

        new object Parent

        {

            [DispId(1610743809)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.IDispatch)]

            get;

        }


        [DispId(1610743810)]

        new string Name

        {

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.BStr)]

            set;

        }


        [DispId(1610743812)]

        new GraphicsStyles GraphicsStyles

        {

            [DispId(1610743812)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743813)]

        new GraphicsStyleType Type

        {

            [DispId(1610743813)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            get;

        }


        [DispId(1610743814)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new bool Clear();

        /// <summary>
        /// CopyFrom takes the attributes style type, so it cannot receive a FunctionStyle or any
        /// other style interface.
        /// </summary>
        [DispId(1610809344)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] FunctionAttributesStyle Style);

        /// <summary>
        /// Each sub-style property below has a getter and a setter that share one dispatch id and
        /// pass the value as an interface pointer.
        /// </summary>
        [DispId(1610809345)]

        FitParametersStyle FitParam

        {

            [DispId(1610809345)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809345)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// The 2D and 3D custom-function parameter styles are separate properties with separate
        /// types, so each is set on its own.
        /// </summary>
        [DispId(1610809347)]

        CustomFunction2DParametersStyle CustomFunction2DParameters

        {

            [DispId(1610809347)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809347)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        [DispId(1610809349)]

        CustomFunction3DParametersStyle CustomFunction3DParameters

        {

            [DispId(1610809349)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809349)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// CustomFunction and CustomFunctionX both use FunctionTextStyle, so a style read from one
        /// can be assigned to the other.
        /// </summary>
        [DispId(1610809351)]

        FunctionTextStyle CustomFunction

        {

            [DispId(1610809351)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809351)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        [DispId(1610809353)]

        FunctionTextStyle CustomFunctionX

        {

            [DispId(1610809353)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809353)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// Number format style for this function; it is passed as an interface pointer like the
        /// other sub-styles.
        /// </summary>
        [DispId(1610809355)]

        NumberFormatStyle NumberFormat

        {

            [DispId(1610809355)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809355)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// Line and Surface are separate sub-styles, so changing one does not replace the other
        /// object through these setters.
        /// </summary>
        [DispId(1610809357)]

        LineStyle Line

        {

            [DispId(1610809357)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809357)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        [DispId(1610809359)]

        SurfaceStyle Surface

        {

            [DispId(1610809359)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809359)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// Lines style stored under OvlLines; it is the same type as FunctionStyle.ConfBands.
        /// </summary>
        [DispId(1610809361)]

        LinesStyle OvlLines

        {

            [DispId(1610809361)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610809361)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


    }


    /// <summary>
    /// Text style for a function; it has no members beyond the redeclared base style members and
    /// its own CopyFrom.
    /// </summary>
    [ComImport()]

    [Guid("C9E2B033-3D45-11D4-9FF4-00C04FA0D540")]

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    public interface FunctionTextStyle : _IGStyle

    {

        [DispId(1610743808)]

        new STATISTICA._Application Application

        {

            [DispId(1610743808)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743809)]

        new object Parent

        {

            [DispId(1610743809)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.IDispatch)]

            get;

        }


        [DispId(1610743810)]

        new string Name

        {

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.BStr)]

            set;

        }


        [DispId(1610743812)]

        new GraphicsStyles GraphicsStyles

        {

            [DispId(1610743812)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743813)]

        new GraphicsStyleType Type

        {

            [DispId(1610743813)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            get;

        }


        [DispId(1610743814)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new bool Clear();

        /// <summary>
        /// The parameter is typed as FunctionTextStyle, so text styles can be copied only from
        /// other text styles through this method.
        /// </summary>
        [DispId(1610809344)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        new void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] FunctionTextStyle Style);

    }


    /// <summary>
    /// Function text object. DefaultMember("Text") and the dispatch id 0 on Text together make Text
    /// the value that late-bound callers read or write when they use the object itself.
    /// </summary>
    [ComImport()]

    [Guid("C9E2B032-3D45-11D4-9FF4-00C04FA0D540")]

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    [DefaultMember("Text")]

    public interface FunctionText : _IObjectProp

    {

        [DispId(1610743808)]

        new STATISTICA._Application Application

        {

            [DispId(1610743808)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        [DispId(1610743809)]

        new object Parent

        {

            [DispId(1610743809)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.IDispatch)]

            get;

        }


        [DispId(1610743810)]

        new string Name

        {

            [DispId(1610743810)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

        }


        [DispId(1610743811)]

        new Graph GraphDocument

        {

            [DispId(1610743811)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

        }


        /// <summary>
        /// These four members are this interface's own slots, declared in dispatch-id order
        /// directly after the redeclared base members; they must keep that order.
        /// </summary>
        [DispId(1610809344)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        bool IsCustomized();

        [DispId(1610809345)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        void ActivateStyle();

        [DispId(1610809346)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        void DefaultStyle();

        [DispId(1610809347)]

        [MethodImpl(MethodImplOptions.InternalCall)]

        void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// The text's style uses the same FunctionTextStyle type as the attribute style's
        /// CustomFunction and CustomFunctionX properties.
        /// </summary>
        [DispId(1610874880)]

        FunctionTextStyle Style

        {

            [DispId(1610874880)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.Interface)]

            get;

            [DispId(1610874880)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.Interface)]

            set;

        }


        /// <summary>
        /// Dispatch id 0 is the standard COM id for an object's default value, and this matches the
        /// DefaultMember attribute on the interface.
        /// </summary>
        [DispId(0)]

        string Text

        {

            [DispId(0)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [return: MarshalAs(UnmanagedType.BStr)]

            get;

            // The setter converts the managed string to a BSTR in the same way as the getter's
            // return value.
            [DispId(0)]

            [MethodImpl(MethodImplOptions.InternalCall)]

            [param: In()]

            [param: MarshalAs(UnmanagedType.BStr)]

            set;

        }


    }


    /// <summary>
    /// A plain enum that crosses the COM boundary as its integer value, so each member's number
    /// must match the value the host expects.
    /// </summary>
    public enum FunctionLegendType

    {

        /// <summary>
        /// The values are written out explicitly, so reordering the members does not change what is
        /// sent to the host.
        /// </summary>
        scgLegendTitle = 0,

        scgLegendSymbol = 1

    }

}
