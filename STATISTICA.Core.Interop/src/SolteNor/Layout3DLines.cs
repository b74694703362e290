/*
 * Declares a managed view of a COM dual interface that a host application implements for one kind
 * of 3D graph layout. None of its members has a body: each accessor and method is marked
 * InternalCall, so the runtime turns a call into a call on the native object, and each DispId lets
 * late-bound IDispatch callers reach the same member. The members cover reading the owning
 * application, document and graph, editing 3D display options (cuts, contours, proportions,
 * opacity), managing data links and their updates, and getting the style and plot collections.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// ComImport makes the runtime wrap an existing COM object rather than create a managed one.
    /// With FDual, early-bound calls go through the vtable in the order members are declared here,
    /// so reordering, inserting or removing members sends calls to the wrong native slot. .NET also
    /// gives a derived ComImport interface no vtable slots from its base interface, so any members
    /// the COM interface inherits must be declared again here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B059-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Layout3DLines : Layout3DLH
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper that keeps the
        /// native object alive until the wrapper is released.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch and typed as object, so the caller gets a late-bound reference
        /// and must cast or use dynamic dispatch to reach its members.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The native BSTR is copied into a managed string and freed by the marshaler, so the
        /// caller owns nothing to release.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// bool results on a COM interface marshal as VARIANT_BOOL by default, which maps true to
        /// -1 and false to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// MarshalAs Struct passes the argument as a VARIANT. Because of Optional, a C# caller may
        /// leave it out; Type.Missing is then passed and reaches the native side as a missing
        /// parameter, which the native code resolves itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This DispId starts a second numeric band. The members from here onward are numbered
        /// consecutively within it, separate from the band used by the members above.
        /// </summary>
        [DispId(1610809344)]
        Layout3DAttributes Attribute
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809345)]
        Axes3D Axes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809346)]
        PointOfView PointOfView
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Get and set share one DispId. The next property's id is two higher, because each
        /// readable and writable property takes two consecutive numbers.
        /// </summary>
        [DispId(1610809347)]
        bool Enable3DText
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
            [param: In]
            set;
        }

        /// <summary>
        /// Values pass as raw 32-bit integers. This declaration applies no range check, so any
        /// limits are enforced only by the native implementation when the setter runs.
        /// </summary>
        [DispId(1610809349)]
        int SurfaceXCuts
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
            [param: In]
            set;
        }

        [DispId(1610809351)]
        int SurfaceYCuts
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
            [param: In]
            set;
        }

        /// <summary>
        /// Enum-typed properties cross the boundary as their underlying integer. A value not
        /// defined in the enum is passed as is, with no conversion error.
        /// </summary>
        [DispId(1610809353)]
        ContourType ContourPlotType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
            [param: In]
            set;
        }

        [DispId(1610809355)]
        bool SurfaceContourDisplay
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
            [param: In]
            set;
        }

        [DispId(1610809357)]
        int SurfaceContourDistance
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
            [param: In]
            set;
        }

        [DispId(1610809359)]
        Fit3D Fit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809360)]
        AxisProportion AxisProportion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// The three per-axis proportions sit next to the AxisProportion mode above. Their doubles
        /// marshal directly with no conversion.
        /// </summary>
        [DispId(1610809362)]
        double AxisProportionX
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            [param: In]
            set;
        }

        [DispId(1610809364)]
        double AxisProportionY
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            [param: In]
            set;
        }

        [DispId(1610809366)]
        double AxisProportionZ
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)]
            [param: In]
            set;
        }

        [DispId(1610809368)]
        SurfaceLegendType LegendSurfaceContour
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
            [param: In]
            set;
        }

        [DispId(1610809370)]
        int LegendSurfaceContourIntervals
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
            [param: In]
            set;
        }

        /// <summary>
        /// The same number reaches the native object as-is. Nothing here checks or clamps the
        /// opacity value.
        /// </summary>
        [DispId(1610809372)]
        double MarkersOpacity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
            [param: In]
            set;
        }

        [DispId(1610809374)]
        double PlotAreasOpacity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
            [param: In]
            set;
        }

        /// <summary>
        /// Gives the count of links reachable through the DataLink indexer below. Read it before
        /// indexing so that pos stays within the link set.
        /// </summary>
        [DispId(1610809376)]
        int DataLinksCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
            get;
        }

        /// <summary>
        /// IndexerName exposes this indexer as a property called DataLink to COM and other
        /// languages. C# code still writes layout[pos].
        /// </summary>
        [IndexerName("DataLink"), DispId(1610809377)]
        DataLink this[[In] int pos]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The enum value travels as an integer. It is stored by the native object, which then
        /// reads it when deciding how linked data refreshes.
        /// </summary>
        [DispId(1610809378)]
        DataUpdateType DataUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
            [param: In]
            set;
        }

        [DispId(1610809380)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809380)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809380)]
            [param: In]
            set;
        }

        /// <summary>
        /// Triggers a refresh on demand, separate from the automatic mode set through DataUpdate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809382)]
        void UpdateNow();

        /// <summary>
        /// The file name is passed as a BSTR, and the new link comes back as an interface wrapped
        /// for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809383)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataLink CreateDataLink([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(1610809384)]
        ReconnectType ReconnectOnLoad
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809384)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809384)]
            [param: In]
            set;
        }

        [DispId(1610809386)]
        bool UpdateSpreadsheetCaseStates
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)]
            [param: In]
            set;
        }

        /// <summary>
        /// Runs a refresh on demand, like UpdateNow, separate from the UpdateSpreadsheetCaseStates
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)]
        void UpdateSpreadsheetNow();

        [DispId(1610809389)]
        int ConnectedLinksCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)]
            get;
        }

        [DispId(1610809390)]
        bool UseVariableLongNames
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
            [param: In]
            set;
        }

        /// <summary>
        /// The setter's parameter is marshaled as an interface pointer, so the value assigned must
        /// be a COM object, or a managed object the runtime can expose as that interface.
        /// </summary>
        [DispId(1610874880)]
        LayoutStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// This DispId starts a third numeric band. The members from here to the end are numbered
        /// consecutively within it, separate from the two earlier bands.
        /// </summary>
        [DispId(1610874882)]
        Plot3DLinesType PlotType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the collection wrapper as an interface. It is read-only here, so the plots are
        /// changed through the returned object rather than by assigning a new one.
        /// </summary>
        [DispId(1610874884)]
        Plots3DLines Plots
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
