/*
 * Declares managed views of STATISTICA COM objects so .NET code can drive them through the
 * runtime's COM interop: a dual font interface, a hidden IUnknown-only workbook site, a dual
 * stacked-plot specification, and two enums whose integer values cross the boundary unchanged. No
 * member has a managed body. Every method and accessor is marked InternalCall inside a ComImport
 * interface, so each call goes through a runtime-callable wrapper to the native object. A failing
 * HRESULT surfaces as a COMException unless PreserveSig is set. The native side finds methods by
 * slot position, so member order in each interface must match the native type library; adding,
 * removing or moving one shifts every later slot.
 */
namespace STATISTICA;

/// <summary>Provides STATISTICA's font access using size, styles, and color parameters.</summary>
[System.Runtime.InteropServices.ComImport]
[System.Reflection.DefaultMember("Name")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[System.Runtime.InteropServices.Guid("C9E2A094-3D45-11D4-9FF4-00C04FA0D540")]
public interface StaFont
{
    /// <summary>Gets the name of the current font.</summary>
    [System.Runtime.InteropServices.DispId(0)]
    string Name
    {
        // DispId 0 is the dispatch default value, matching the DefaultMember attribute on the
        // interface, so late-bound callers that read the font object without naming a member get
        // Name. The native side allocates the returned BSTR, and the marshaller copies it into a
        // managed string and frees it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(0)]
        get;
        // The managed string is converted to a BSTR for the duration of the call and freed by the
        // marshaller once the call returns.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [param: System.Runtime.InteropServices.In]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>Returns an object that represents a parent object that is above this object in the object hierarchy.</summary>
    [System.Runtime.InteropServices.DispId(1610743810)]
    _Application Application
    {
        // Marshalled as a plain interface pointer and wrapped in a runtime-callable wrapper typed
        // as _Application, so its members can be called early-bound without a cast.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        get;
    }

    /// <summary>Returns the parent object of an object.</summary>
    [System.Runtime.InteropServices.DispId(1610743811)]
    object Parent
    {
        // Unlike Application, the parent comes back as an IDispatch held in a plain object, so
        // callers must cast it or use late binding to reach its members.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        get;
    }

    /// <summary>Gets the size in points of the current font.</summary>
    [System.Runtime.InteropServices.DispId(1610743812)]
    int Size
    {
        // The size is a whole number of points, so a fractional size can't be read or written
        // through this property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        get;
        // The value passes straight through as a 32-bit integer. Nothing on the managed side
        // rejects zero or negative sizes, so any range check happens in the native object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>true if the text is to be bold</summary>
    [System.Runtime.InteropServices.DispId(1610743814)]
    bool Bold
    {
        // With the default COM marshalling for bool, the value crosses as a VARIANT_BOOL, where
        // true is -1 and false is 0.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>true if the text is to be italic</summary>
    [System.Runtime.InteropServices.DispId(1610743816)]
    bool Italic
    {
        // Uses the same VARIANT_BOOL marshalling as Bold, as do StrikeThrough and Underline.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>true if the text is to be struck through</summary>
    [System.Runtime.InteropServices.DispId(1610743818)]
    bool StrikeThrough
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>true if the text is to be underlined</summary>
    [System.Runtime.InteropServices.DispId(1610743820)]
    bool Underline
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>Gets the value of the current font color.</summary>
    [System.Runtime.InteropServices.DispId(1610743822)]
    int Color
    {
        // The color travels as a raw 32-bit integer with no conversion to or from a managed color
        // type, so callers pack and unpack it themselves.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743822)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743822)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>Gets the value of the current font's background color.</summary>
    [System.Runtime.InteropServices.DispId(1610743824)]
    int Background
    {
        // Uses the same raw integer form as Color, with no managed conversion in either direction.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743824)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743824)]
        [param: System.Runtime.InteropServices.In]
        set;
    }
}

/// <summary>
/// Values cross COM as their underlying 32-bit integers, so each must stay equal to the native
/// constant it stands for.
/// </summary>
public enum StaSharePointStatus
{
    /// <summary>
    /// -1 sits apart from the other states. The members after it count up from it implicitly, so
    /// scSharePointNotCheckedOut is 0.
    /// </summary>
    scSharePointInvalid = -1,
    scSharePointNotCheckedOut,
    /// <summary>
    /// Implicitly 1, one more than the member before. Inserting a member above it would renumber
    /// this one and scSharePointCheckedOutToOther, which is currently 2.
    /// </summary>
    scSharePointCheckedOutToUser,
    scSharePointCheckedOutToOther
}

/// <summary>
/// IUnknown-only, with no DispIds and no IDispatch, so the interface can only be called early-bound
/// through its vtable, in the exact member order below. Its type library flags also mark it hidden.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("C9E2A04F-3D45-11D4-9FF4-00C04FA0D540")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
public interface StaWorkbookSite
{
    /// <summary>
    /// The workbook comes back as a raw native-sized integer rather than a wrapped object. Turning
    /// it into a managed reference, for example with Marshal.GetObjectForIUnknown, is left to the
    /// caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetWorkbookInfo(out nint ppWorkbook, [System.Runtime.InteropServices.Out] nint pHWKBKITEM);

    /// <summary>
    /// PreserveSig with a void return means the native HRESULT is dropped, so a failing
    /// notification raises no exception. The other three methods here throw COMException on a
    /// failure HRESULT.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void NotifySpreadsheetChange();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Lock();

    /// <summary>
    /// DataStruct is a pointer handed to the native side unmarshalled. The memory it points to must
    /// therefore stay valid, and must not be moved by the garbage collector, for the whole call.
    /// ChangeCode is passed unchanged as an int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void NotifyChange([System.Runtime.InteropServices.In] int ChangeCode, [System.Runtime.InteropServices.In] nint DataStruct);
}

/// <summary>Provides the parameters needed to create sequentially stacked plots.</summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("C9E2A03B-3D45-11D4-9FF4-00C04FA0D540")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface StackedPlot : PlotGraphCreation
{
    /// <summary>Returns an object that represents a parent object that is above this object in the object hierarchy.</summary>
    [System.Runtime.InteropServices.DispId(1610743808)]
    _Application Application
    {
        // Marshalled as an interface and exposed as _Application, the same way as on StaFont.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        get;
    }

    /// <summary>Returns the parent object of an object.</summary>
    [System.Runtime.InteropServices.DispId(1610743809)]
    _Application Parent
    {
        // Here Parent is typed as _Application rather than object as on StaFont, so it can be used
        // early-bound without a cast.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        get;
    }

    /// <summary>Gets the name of the graph specification.</summary>
    [System.Runtime.InteropServices.DispId(1610743810)]
    string Name
    {
        // There is no setter, so the specification's name can't be changed through this interface.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        get;
    }

    /// <summary>Returns a collection of all STATISTICA’s sequence plot objects.</summary>
    [System.Runtime.InteropServices.DispId(1610743811)]
    object Graphs
    {
        // Returned as an IDispatch held in an object, so the collection's members are reached by a
        // cast or by late binding.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        get;
    }

    /// <summary>Gets the name of the graph style for this specification.</summary>
    [System.Runtime.InteropServices.DispId(1610743812)]
    string GraphStyle
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        get;
        // The style name is passed as a BSTR. Nothing on the managed side checks that a style with
        // that name exists.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [param: System.Runtime.InteropServices.In]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>Gets the name of the document style for this specification.</summary>
    [System.Runtime.InteropServices.DispId(1610743814)]
    string DocumentStyle
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        [param: System.Runtime.InteropServices.In]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>Returns an object that controls plot behavior.</summary>
    [System.Runtime.InteropServices.DispId(1610743816)]
    StatsGraphsOptions Options
    {
        // Options, SelectionCondition, CategoryOne and CategoryTwo are get-only. Callers change
        // settings by writing to the returned objects, not by replacing them.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        get;
    }

    /// <summary>Returns an object that controls plot selection conditions.</summary>
    [System.Runtime.InteropServices.DispId(1610743817)]
    SelectionCondition SelectionCondition
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        get;
    }

    /// <summary>Returns an object that controls the categories for the first-stage plot.</summary>
    [System.Runtime.InteropServices.DispId(1610743818)]
    StatsGraphsCategory CategoryOne
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        get;
    }

    /// <summary>Returns an object that controls the categories for the second-stage plot.</summary>
    [System.Runtime.InteropServices.DispId(1610743819)]
    StatsGraphsCategory CategoryTwo
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        get;
    }

    /// <summary>true to overlay first-stage plots if the second category variable is defined</summary>
    [System.Runtime.InteropServices.DispId(1610743820)]
    bool OverlaidCat
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>Gets the graph type to create.</summary>
    [System.Runtime.InteropServices.DispId(1610809344)]
    TypeOfSequentialStackedPlot GraphType
    {
        // Marshalled as the enum's underlying integer. An integer cast to this enum outside its
        // defined members is passed through without a check.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        [param: System.Runtime.InteropServices.In]
        set;
    }

    /// <summary>Gets the array of current variables to graph.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809346)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string get_Variables();

    /// <summary>
    /// Variables is split into get_ and set_ methods marked SpecialName because the getter returns
    /// a BSTR string while the setter takes any object marshalled as a VARIANT. One C# property
    /// can't have those two types. Both methods share DispId 1610809346, so late-bound callers
    /// still see them as one property get/put pair. A string or an array passed in reaches the
    /// native side as a VARIANT of the matching type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809346)]
    void set_Variables([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
}

/// <summary>Specifies the options for opening new or recent documents.</summary>
public enum StartupDocument
{
    /// <summary>
    /// Implicitly 0, the enum's default value, so a StartupDocument field that was never assigned
    /// means this option.
    /// </summary>
    scDocMostRecent,
    scDocNewSpreadsheet,
    /// <summary>
    /// Implicitly 2. Values run from 0 to 4 in declaration order and must match the native
    /// constants, so reordering changes what each name sends.
    /// </summary>
    scDocNone,
    scProjectMostRecent,
    /// <summary>
    /// Implicitly 4, the last value. Appending after it keeps the existing numbers unchanged.
    /// </summary>
    scWorkspaceMostRecent
}
