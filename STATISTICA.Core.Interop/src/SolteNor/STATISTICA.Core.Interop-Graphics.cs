/*
 * Declares two COM-imported dual interfaces through which managed code drives a layout and its 3D
 * attribute object inside the host application. No managed code runs behind them: every accessor
 * and method is an InternalCall stub that the runtime routes through a runtime-callable wrapper to
 * the COM object, either by vtable slot or, late-bound, by DispId. Layout3DHistograms.Attribute
 * hands out a Layout3DAttributes, so callers normally reach the frame, fit and point-of-view
 * objects by going from the histogram layout to its attributes. Both interfaces open with the same
 * nine members (Application through ParentGraph) at identical DispIds. Member order inside each
 * interface fixes the vtable layout and must not be changed.
 */
namespace SolteNor {
    #pragma warning disable 1591
    
    /// <summary>
    /// FDual together with FDispatchable makes the interface callable both early-bound through the
    /// vtable and late-bound through IDispatch by DispId. Both routes must stay valid. Reordering
    /// members breaks vtable callers, and changing a DispId breaks late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B050-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Layout3DAttributes : LayoutAttributes {
        /// <summary>
        /// Returns the application object as an interface pointer wrapped in a runtime-callable
        /// wrapper; a null pointer from the COM side arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application { 
            // The accessor carries the same DispId as the property so that a late-bound
            // property-get by that id reaches this getter.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Marshalled as IDispatch and typed object, so the caller gets no compile-time members.
        /// Casting to a concrete interface performs a QueryInterface, and using dynamic goes
        /// through IDispatch by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Read-only: there is no setter, so assigning Name does not compile. The BSTR result is
        /// converted to a managed string, and a null BSTR becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Returns the owning graph document as an interface pointer; like the other
        /// interface-typed getters, each read is a separate call across the COM boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// bool in a COM interface method is marshalled by default as VARIANT_BOOL, where zero
        /// becomes false and a nonzero value becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        /// <summary>
        /// ActivateStyle, DefaultStyle and CopyToStyle take their slots directly after
        /// IsCustomized. They return nothing, so any failure shows up only as an exception from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// UnmanagedType.Struct sends the object as a VARIANT. OptionalAttribute lets C# callers
        /// omit the argument, and the compiler then passes Type.Missing, which goes out as a
        /// VARIANT marking a missing parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object inStyle);
        
        /// <summary>
        /// This is the last of the nine members shared with Layout3DHistograms; the members that
        /// follow belong to this interface alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// A read-write property takes two vtable slots, getter first, then setter, and both answer
        /// to the same DispId with different invoke kinds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        LayoutAttributesStyle Style { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the wrapper's interface pointer into the call, so assigning null
            // passes a null pointer to the COM object. InAttribute marks the value as flowing in
            // only.
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Parameters, Background, Font, Frame3D, Fit3DParameters and PointOfView have getters
        /// only. Their settings are changed through the returned object rather than by assigning a
        /// new one, and a local is worth keeping when the same sub-object is used several times.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        LayoutParameters Parameters { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        Background Background { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        GraphicsFont2 Font { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// The property has the same name as its type. C# allows this and resolves each use of
        /// Frame3D by context; the same holds for Background and PointOfView.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        Frame3D Frame3D { 
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Returns a LayoutFitParameters rather than a Fit3D; Layout3DHistograms exposes the Fit3D
        /// type through its own Fit property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
        LayoutFitParameters Fit3DParameters { 
            [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Layout3DHistograms also declares a PointOfView getter, under a different DispId. A
        /// late-bound caller must use the id that belongs to the interface it actually holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        PointOfView PointOfView { 
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
    }
    
    /// <summary>
    /// Gives the histogram layout its own dual dispatch, and it has the same consequences as above:
    /// slot order serves early-bound callers and DispIds serve late-bound ones.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B05A-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Layout3DHistograms : Layout3DLH {
        /// <summary>
        /// The block from Application to ParentGraph repeats Layout3DAttributes' shared members
        /// with identical DispIds, so late-bound code written against one interface resolves those
        /// names the same way on the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Returned as VARIANT_BOOL and converted to bool by the marshaller, as in
        /// Layout3DAttributes.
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
        /// Same VARIANT and optional-argument marshalling as Layout3DAttributes.CopyToStyle;
        /// omitting the argument sends Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object inStyle);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph { 
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Returns the attribute object typed as Layout3DAttributes, declared above. This is how
        /// callers reach Frame3D, Fit3DParameters, Background and the other attribute sub-objects
        /// from a histogram layout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        Layout3DAttributes Attribute { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Returns the 3D axes object as an interface pointer; it is read-only, so axis settings
        /// are changed through the returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        Axes3D Axes { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        PointOfView PointOfView { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// The setter converts the managed bool to VARIANT_BOOL before the call. Getter and setter
        /// share the DispId and differ only in invoke kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        bool Enable3DText {
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Passed as a 32-bit signed int with no managed check. A value the COM object refuses
        /// comes back as an exception from its HRESULT, and the same applies to SurfaceYCuts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        int SurfaceXCuts {
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int SurfaceYCuts {
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Enum values cross the boundary as their underlying integer. Casting an undefined integer
        /// to ContourType compiles and is sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        ContourType ContourPlotType {
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// SurfaceContourDisplay and SurfaceContourDistance are independent read-write properties
        /// with their own DispIds; setting one does not touch the other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        bool SurfaceContourDisplay {
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        int SurfaceContourDistance {
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Returns the Fit3D object; it is read-only, and fit settings are changed through the
        /// returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        Fit3D Fit { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// The AxisProportion enum and the three double proportions below are separate properties.
        /// Setting one from managed code makes a single COM call and changes no other value on this
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        AxisProportion AxisProportion {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// A double travels as an 8-byte IEEE value; NaN and infinities pass through unchecked, as
        /// for AxisProportionY and AxisProportionZ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        double AxisProportionX {
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        double AxisProportionY {
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        double AxisProportionZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// LegendSurfaceContour and LegendSurfaceContourIntervals are set by separate calls, so a
        /// caller changing both makes two round trips in whichever order it writes them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        SurfaceLegendType LegendSurfaceContour {
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int LegendSurfaceContourIntervals {
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// MarkersOpacity and PlotAreasOpacity are doubles with no range enforced here; any limits
        /// are applied, if at all, by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        double MarkersOpacity {
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        double PlotAreasOpacity {
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Read-only count of data links, fetched anew from the COM object on each read, so a loop
        /// should read it once into a local rather than on every iteration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int DataLinksCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// IndexerName sets the metadata name of the indexer to DataLink. C# callers write
        /// layout[pos], while late-bound and other-language callers see a parameterized property
        /// DataLink.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("DataLink")]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        DataLink this[[System.Runtime.InteropServices.InAttribute()] int pos] { 
            [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Enum value marshalled as its underlying integer; it is read and written through the same
        /// DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        DataUpdateType DataUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// A bool property converted to and from VARIANT_BOOL like the others, with the same DispId
        /// for get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph {
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Takes no arguments and returns nothing; any failure is reported only through the HRESULT
        /// and is thrown as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateNow();
        
        /// <summary>
        /// Sends FileName as a BSTR, so a null string arrives as a null BSTR. The new link comes
        /// back as an interface pointer wrapped for managed use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DataLink CreateDataLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// ReconnectType is passed as its underlying integer; undefined values are not filtered on
        /// the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        ReconnectType ReconnectOnLoad {
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// UpdateSpreadsheetCaseStates is a stored flag, while UpdateSpreadsheetNow below is a
        /// separate method call; setting the flag alone does not invoke that method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        bool UpdateSpreadsheetCaseStates {
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateSpreadsheetNow();
        
        /// <summary>
        /// A separate read-only count with its own DispId; the indexer above does not use it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        int ConnectedLinksCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        bool UseVariableLongNames {
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Typed LayoutStyle here but LayoutAttributesStyle on Layout3DAttributes, so code holding
        /// one interface cannot assign the other's style object without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        LayoutStyle Style { 
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Enum value marshalled as its underlying integer; the getter and setter occupy
        /// consecutive slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        Plot3DHistogramType PlotType {
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set; }
        
        /// <summary>
        /// Read-only access to the plot object; a null pointer from the COM side arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        Plot3DHistogram Plot { 
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get; }
        
        /// <summary>
        /// Declared as a method rather than a property, so late-bound callers invoke it as a method
        /// by its DispId. Its result comes back as VARIANT_BOOL converted to bool, and it occupies
        /// the interface's final vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874885)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PlotExist();
    }
}
