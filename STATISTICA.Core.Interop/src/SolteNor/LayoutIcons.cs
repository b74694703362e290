/*
 * Declares a COM-imported dual interface that managed code uses to drive an unmanaged layout
 * object: reading its application, parent, name and owning graph, switching styles, setting a row
 * and column grid, and managing data links. Each member has MethodImpl InternalCall and a DispId,
 * so the runtime forwards each call to the COM object and no managed body runs. A failing HRESULT
 * comes back to the caller as an exception. The type is ComImport, so its vtable slots follow
 * declaration order, and members must keep the order shown. Data links are counted with
 * DataLinksCount, read one at a time through the DataLink indexer, or added with CreateDataLink.
 */
namespace SolteNor
{
    /// <summary>
    /// ComImport together with the Guid means instances are runtime-callable wrappers around
    /// existing COM objects, so callers obtain them from other COM members rather than constructing
    /// them. FDual plus FDispatchable lets clients bind either through the vtable or through
    /// IDispatch using the DispIds below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2B055-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface LayoutIcons : _IObjectElement
    {
        /// <summary>
        /// The first nine members use DispIds from 1610743808 upward, and the interface's own
        /// members start at 1610809344. They are declared first because a ComImport interface lays
        /// out only the members it declares itself, in source order. Moving them would shift every
        /// later vtable slot and send calls to the wrong native methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            // The getter repeats the property's DispId so late-bound and early-bound access
            // resolve to the same member. UnmanagedType.Interface returns a typed interface
            // pointer that the runtime wraps in an RCW.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            // Marshaled as IDispatch and typed as object, so the parent's concrete type is not
            // fixed here; callers must cast or use late binding to work with it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            // BStr marshaling makes the runtime convert the returned COM string into a managed
            // string and free the native copy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743811)]
        Graph GraphDocument
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The bool result uses the default interop marshaling for bool, because no MarshalAs is
        /// given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        bool IsCustomized();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void ActivateStyle();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is marshaled as a VARIANT (UnmanagedType.Struct) and marked Optional. When a C#
        /// caller omits it, Type.Missing is passed, and the runtime sends that as the COM
        /// "parameter not found" value, so the native side sees a missing argument rather than
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void CopyToStyle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        [System.Runtime.InteropServices.DispId(1610743816)]
        GraphObject ParentGraph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Style has both a getter and a setter under one DispId. The setter passes the new value
        /// in by interface pointer. From here on the DispIds step by two after read-write
        /// properties, and the numbering stays the same for get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        LayoutStyle Style
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The In attribute marks the value as going only to the native object; no changes flow
            // back into the managed argument.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Background is get-only, so code can reach the object and change it through its own
        /// members but cannot replace it through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        Background Background
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809347)]
        LayoutAttributes Attribute
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809347)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Plot returns an interface pointer; PlotExist is a separate call that reports a bool
        /// without reading Plot first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        PlotIcons Plot
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        bool PlotExist();
        /// <summary>
        /// PlotType has no MarshalAs, so the enum is passed as its underlying integer value. A
        /// value that is not defined in PlotIconsType still crosses the boundary unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        PlotIconsType PlotType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// RowCount and ColumnCount are plain int properties with setters, so any int, including
        /// zero or a negative value, reaches the native object unchecked; how it responds is
        /// decided there.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        int RowCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809354)]
        int ColumnCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Get-only count that goes with the DataLink indexer below; read it first to know how many
        /// positions to ask for.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        int DataLinksCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            get;
        }

        /// <summary>
        /// IndexerName makes this C# indexer appear to COM and other .NET languages as a property
        /// named DataLink with one int argument. The pos value goes to the native side as is; an
        /// index it rejects comes back as an exception from the failed HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("DataLink")]
        [System.Runtime.InteropServices.DispId(1610809357)]
        DataLink this[[System.Runtime.InteropServices.In] int pos]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809357)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DataUpdateType, like the other enums here, is marshaled by value as an integer in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809358)]
        DataUpdateType DataUpdate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// A read-write bool with its own DispId, separate from DataUpdate; setting one does not
        /// touch the other at this layer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809360)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// A void call with no arguments; its result is seen only through side effects or through
        /// an exception raised from a failed HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void UpdateNow();
        /// <summary>
        /// FileName is sent as a BStr, and the new link comes back as an interface pointer. A null
        /// string is passed across as a null BSTR, and how that is handled is left to the native
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809363)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DataLink CreateDataLink([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Read-write enum under one DispId; the getter and setter share 1610809364, and the next
        /// member starts at 1610809366.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809364)]
        ReconnectType ReconnectOnLoad
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This flag and UpdateSpreadsheetNow form a separate pair from the DataUpdate and
        /// UpdateNow members above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        bool UpdateSpreadsheetCaseStates
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809366)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809366)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Like UpdateNow, it takes no arguments and returns nothing, so any failure surfaces only
        /// as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809368)]
        void UpdateSpreadsheetNow();
        /// <summary>
        /// A separate count from DataLinksCount. The interface does not require the two to be
        /// equal, so do not use this one to bound indexing into DataLink.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809369)]
        int ConnectedLinksCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809369)]
            get;
        }

        /// <summary>
        /// Last member of the vtable. New members must be appended after it, not inserted earlier,
        /// so that existing slots keep their positions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809370)]
        bool UseVariableLongNames
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809370)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809370)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
