/*
 * Declares the managed side of a COM dual interface, so .NET code can drive a native layout object
 * through a runtime callable wrapper; no managed code implements it. Each member can be reached
 * two ways: early-bound calls use vtable slots fixed by declaration order, and late-bound
 * IDispatch calls use the DispId on each member. Several members return further COM objects
 * (application, graph, plots, categories, data links, background, font), which the runtime wraps
 * in turn. No state is kept on the managed side, so every read, write and call goes to the native
 * object.
 */
namespace SolteNor {
    /// <summary>
    /// The Guid is the interface identifier the runtime sends to QueryInterface when a COM object
    /// is cast to this type. If it does not match the native type library, the cast throws
    /// InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C9E2B052-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface Layout : _IObjectElement {
        /// <summary>
        /// Members must stay in the native vtable order. Inserting, removing or reordering any of
        /// them shifts every later slot and sends early-bound calls to the wrong native method. A
        /// ComImport interface does not lay out inherited members in its own vtable, so any members
        /// the native interface inherits have to be declared again here, in order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610743808)] get; }
        /// <summary>
        /// Marshalled as IDispatch and typed as object, so the caller gets a wrapper with no
        /// specific interface. Cast it to a known COM interface, which queries the native object,
        /// or use dynamic to reach its members by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.DispId(1610743809)] get; }
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaller, so the
        /// caller has nothing to release.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(1610743810)] get; }
        [System.Runtime.InteropServices.DispId(1610743811)]
        Graph GraphDocument { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610743811)] get; }
        /// <summary>
        /// Without PreserveSig the native HRESULT is hidden: a failure HRESULT surfaces as an
        /// exception, typically COMException, and the bool is the method's out value. For COM
        /// interface methods, bool is marshalled as VARIANT_BOOL by default.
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
        /// The parameter is an optional VARIANT. A C# caller that omits it has the compiler pass
        /// Type.Missing, which reaches the native side as a VARIANT marked as a missing parameter.
        /// Passing null sends an empty VARIANT instead, which the native method may treat
        /// differently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void CopyToStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        [System.Runtime.InteropServices.DispId(1610743816)]
        GraphObject ParentGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610743816)] get; }
        /// <summary>
        /// IndexerName compiles this indexer as a property named Category, matching the COM name.
        /// C# callers write layout[no], and late-bound callers see Category. The valid range of no
        /// is set by the native object and is not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Category")]
        [System.Runtime.InteropServices.DispId(1610809344)]
        Category this[[System.Runtime.InteropServices.In()] int no] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610809344)] get; }
        /// <summary>
        /// Read-write property: the getter and setter share one DispId, and late-bound calls tell
        /// them apart by invoke kind. Early-bound, they take two consecutive vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809345)]
        CategoriesLayout CategoriesLayout { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809345)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809345)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispId(1610809347)]
        Plots Plots { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610809347)] get; }
        /// <summary>
        /// Read from the native object on every access and never cached, so its value can change
        /// between reads. Use it together with get_DataLink to walk the links.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int DataLinksCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809348)] get; }
        /// <summary>
        /// C# cannot declare a parameterized property by name, so this appears as the raw getter
        /// marked SpecialName and is called as a method, get_DataLink(pos). This declaration does
        /// not fix whether pos starts at 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1610809349)]
        [return:  System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DataLink get_DataLink([System.Runtime.InteropServices.In()] int pos);
        [System.Runtime.InteropServices.DispId(1610809350)]
        DataUpdateType DataUpdate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809350)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809350)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispId(1610809352)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809352)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809352)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Takes no arguments and returns only the hidden HRESULT, so a failure shows up solely as
        /// an exception from the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809354)]
        void UpdateNow();
        [System.Runtime.InteropServices.DispId(1610809355)]
        LegendSymbolType LegendSymbolWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809355)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809355)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// The file name crosses as a BSTR that the marshaller allocates and frees around the call.
        /// The returned interface comes wrapped in a runtime callable wrapper. The caller may
        /// release it early with Marshal.ReleaseComObject rather than waiting for garbage
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809357)]
        [return:  System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DataLink CreateDataLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        [System.Runtime.InteropServices.DispId(1610809358)]
        ReconnectType ReconnectOnLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809358)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809358)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispId(1610809360)]
        bool UpdateSpreadsheetCaseStates { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809360)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809360)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void UpdateSpreadsheetNow();
        [System.Runtime.InteropServices.DispId(1610809363)]
        PointsReductionType PointsReduction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809363)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809363)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Getter only: a different background cannot be assigned here, and any change has to go
        /// through the returned object's own members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809365)]
        Background Background { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610809365)] get; }
        [System.Runtime.InteropServices.DispId(1610809366)]
        int ConnectedLinksCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809366)] get; }
        /// <summary>
        /// Another parameterized property, split into accessor methods. The getter and the setter
        /// below both use DispId 1610809367 because they are the get and put halves of one COM
        /// property indexed by no.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1610809367)]
        [return:  System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CategoryNamesFormat([System.Runtime.InteropServices.In()] int no);
        /// <summary>
        /// The index comes before the new value, matching the COM rule that a property put takes
        /// its value as the last parameter. So a call reads set_CategoryNamesFormat(no, style), and
        /// late-bound callers must keep the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1610809367)]
        void set_CategoryNamesFormat([System.Runtime.InteropServices.In()] int no, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Style);
        /// <summary>
        /// A double crosses as an 8-byte floating value with no conversion. This declaration
        /// enforces no range, so any limit on opacity comes from the native setter. The same holds
        /// for PlotAreasOpacity and MaxObjZoomFontSize.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809369)]
        double MarkersOpacity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809369)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809369)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispId(1610809371)]
        double PlotAreasOpacity { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809371)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809371)] [param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispId(1610809373)]
        PlotGradientType PlotAreasGradient { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809373)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809373)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Getter only: a new font cannot be assigned here, so the font can only be used through
        /// the returned object's own members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809375)]
        GraphicsFont2 Font { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610809375)] get; }
        [System.Runtime.InteropServices.DispId(1610809376)]
        double MaxObjZoomFontSize { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809376)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809376)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// The bool crosses as VARIANT_BOOL in both directions, and the marshaller converts true
        /// and false to the COM values, so callers need no integer casts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809378)]
        bool UseVariableLongNames { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809378)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1610809378)] [param: System.Runtime.InteropServices.In()] set; }
    }
}
