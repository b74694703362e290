/*
 * Declares a COM-imported dual interface that has no managed implementation. Each member is an
 * InternalCall stub. The runtime routes each call through a runtime callable wrapper to the
 * unmanaged object, either by vtable slot or, for late binding, through IDispatch using the given
 * DispId. The members fall into two DispId ranges: a first run from Application to ParentGraph,
 * then a second run from Attribute to the end. Vtable calls depend on declaration order, so do not
 * reorder, insert or remove members unless the COM type library changes the same way.
 * Object-valued members return further interop wrappers, and no signature uses PreserveSig, so a
 * failing HRESULT reaches the caller as an exception.
 */
namespace SolteNor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Layout3DLH Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B10E-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface Layout3DLH : _IObjectElement {
        /// <summary>
        /// Get Application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // The interface pointer returned by the COM side is wrapped in a runtime callable
            // wrapper. This DispId opens the first range, which runs without gaps to ParentGraph.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get Parent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            // Typed as object and marshaled as IDispatch, so the caller gets a late-bound wrapper.
            // To reach its members, cast it to a known interface or use dynamic.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            // The returned BSTR becomes a new managed string. A value already read is a snapshot
            // and does not follow later changes on the COM side.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get GraphDocument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            // Read-only and wrapped the same way as Application, but typed as the Graph interop
            // interface.
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// With no MarshalAs on the return, the default COM interop Boolean rule applies, which
        /// treats the value as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its whole effect happens in the unmanaged
        /// object, and any failure surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        /// <summary>
        /// Like ActivateStyle, a separate parameterless call with its own DispId. Nothing in this
        /// declaration ties the two together or sets an order between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter sends the argument as a VARIANT.
        /// OptionalAttribute lets callers omit it; how a missing value is read is left to the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Get ParentGraph.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph {
            // Last member of the first DispId range. A member added to a range belongs at its end,
            // so the slots of members already declared stay where they are.
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get Attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        Layout3DAttributes Attribute {
            // First member of the second range, starting at 1610809344. From here on, read-only
            // members and methods take consecutive ids, while after each read-write property the
            // next id skips one value.
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get Axes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        Axes3D Axes {
            // The wrapper refers to whatever object the COM side returns. Changes made through it
            // act on that object, not on a managed copy.
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get PointOfView.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        PointOfView PointOfView {
            // The property shares its name with its PointOfView type. C# allows this; qualify the
            // type name where a lookup would be ambiguous.
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get Enable3DText.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        bool Enable3DText {
            // Getter and setter share one DispId. Late-bound callers tell them apart only by the
            // invoke kind, property get versus property put.
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute marks the value as sent only, and nothing is copied back. Read the
            // property afterwards to see what the object actually kept.
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get SurfaceXCuts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        int SurfaceXCuts {
            // Read as a 32-bit int. The declaration sets no range, so the valid counts are
            // whatever the COM object accepts.
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // No managed check guards this setter. A zero, negative or very large value is passed
            // straight through, and any rejection returns as an exception from the failing
            // HRESULT.
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get SurfaceYCuts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int SurfaceYCuts {
            // Independent of SurfaceXCuts at this level, with its own DispId and its own pair of
            // accessors.
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Same pass-through behaviour as the SurfaceXCuts setter: no managed bounds.
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get ContourPlotType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        ContourType ContourPlotType {
            // The enum crosses as its underlying integer. The getter can therefore return a number
            // that no named ContourType member covers, if the COM object stores one.
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Casting any integer to ContourType compiles and is sent unchanged. Only the COM
            // object decides whether it is acceptable.
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get SurfaceContourDisplay.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        bool SurfaceContourDisplay {
            // A bool flag read through the dual interface. Its effect on the display lives
            // entirely in the unmanaged object.
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Sends the flag in only; no value comes back.
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get SurfaceContourDistance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        int SurfaceContourDistance {
            // Integer with no declared unit or range.
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Pass-through setter: zero and negative values reach the COM object unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get Fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        Fit3D Fit {
            // Read-only. Fit3D is a separate interop object, so its settings are changed through
            // the returned wrapper, not by assigning a property here.
            [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get AxisProportion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        AxisProportion AxisProportion {
            // Both the property and its type are named AxisProportion. The enum value crosses as
            // its underlying integer.
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Nothing here ties this setter to AxisProportionX, Y and Z. Read those back after
            // setting this one to learn whether the COM object changed them.
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get AxisProportionX.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        double AxisProportionX {
            // A double read straight from the COM side, with no scaling or rounding in managed
            // code.
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Doubles cross unchanged, including NaN and infinities. The managed side does not
            // filter them.
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get AxisProportionY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        double AxisProportionY {
            // Same pattern as AxisProportionX, with its own DispId.
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Pass-through setter with no managed validation.
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get AxisProportionZ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        double AxisProportionZ {
            // Together with X and Y, this makes three separate COM calls. Setting all three
            // proportions is not one atomic step.
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Pass-through setter, like those for X and Y.
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get LegendSurfaceContour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        SurfaceLegendType LegendSurfaceContour {
            // Enum value read as its underlying integer, like ContourPlotType.
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // An undefined SurfaceLegendType number, if cast in, is sent unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get LegendSurfaceContourIntervals.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int LegendSurfaceContourIntervals {
            // A plain 32-bit count with no managed bounds.
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Zero or negative values are not blocked here.
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get MarkersOpacity.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        double MarkersOpacity {
            // A double read from the COM side. The declaration fixes no range, so do not assume 0
            // to 1 without checking against the object.
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Out-of-range doubles reach the COM object unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get PlotAreasOpacity.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        double PlotAreasOpacity {
            // Separate from MarkersOpacity, with its own DispId. The two opacities are read and
            // set independently.
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Same pass-through setter behaviour as MarkersOpacity.
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get DataLinksCount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int DataLinksCount {
            // Read-only. Each read is a fresh COM call, so a value cached before calls that may
            // change the links, such as CreateDataLink, can be stale.
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get DataLink.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("DataLink")]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        DataLink this[[System.Runtime.InteropServices.InAttribute()] int pos] {
            // IndexerNameAttribute lets C# callers write layout[pos], while COM sees a
            // parameterised property named DataLink. pos is forwarded as given, with no base or
            // bounds check in managed code, and any error from the COM object arrives as an
            // exception.
            [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get DataUpdate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        DataUpdateType DataUpdate {
            // Enum-typed setting, read as its underlying integer.
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value is sent in only. Any effect on later updates happens inside the COM
            // object.
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph {
            // A bool flag, converted by the default COM Boolean rule.
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Sends the flag in only; no value comes back.
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A parameterless call with no managed result. Errors come back only as exceptions, so
        /// wrap the call if the COM object may refuse it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateNow();
        
        /// <summary>
        /// FileName is marshaled as a BSTR built from the managed string. The returned interface
        /// pointer is wrapped as DataLink.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DataLink CreateDataLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Get ReconnectOnLoad.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        ReconnectType ReconnectOnLoad {
            // ReconnectType crosses as an integer. An unnamed value read back is still a valid
            // enum variable in C#, so switch statements on it need a default branch.
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Forwards the enum's integer unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get UpdateSpreadsheetCaseStates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        bool UpdateSpreadsheetCaseStates {
            // A bool flag; get and put share one DispId.
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In-only setter, with no managed state kept.
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Like UpdateNow, a parameterless call, but a separate method with its own DispId. At this
        /// level, calling one does not imply the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateSpreadsheetNow();
        
        /// <summary>
        /// Get ConnectedLinksCount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        int ConnectedLinksCount {
            // Read-only count with its own DispId, distinct from DataLinksCount. The interface
            // states no relation between the two numbers.
            [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get UseVariableLongNames.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        bool UseVariableLongNames {
            // Last member of the interface. Appending a new member after it leaves the vtable slot
            // of every member above unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In-only setter. Like the others, it returns nothing and throws on a failing HRESULT.
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
