/*
 * Declares a dual COM interface through which .NET code reaches a plot's icon settings in the host
 * application's graph object model. Each member is an InternalCall stub with no managed body. The
 * runtime forwards calls to the COM object, and the MarshalAs attributes set how interface
 * pointers, BSTR strings and VARIANTs cross the boundary. The DispIds fall into three ranges:
 * general object members, plot attribute members, and one icon-specific property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// ComImport makes casts to this interface run QueryInterface with the GUID below, so it must
    /// match the identifier the COM server implements or casts fail; FDual exposes the members both
    /// by vtable and through IDispatch.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B0A4-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface PlotIconAttributes : PlotAttributes
    {
        /// <summary>
        /// In a ComImport interface, declaration order sets the vtable slots, so reordering or
        /// removing members breaks early-bound calls even when each DispId stays correct.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returned as a raw IDispatch, so the caller gets a late-bound object whose concrete type
        /// is not fixed here.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The BStr marshaling converts the COM-allocated string into a managed string.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A bool in a COM interface signature marshals by default as VARIANT_BOOL.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// UnmanagedType.Struct on an object parameter passes it as a VARIANT; Optional lets
        /// callers omit it, and the COM side then receives a missing-argument value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In][Optional()][MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Style is the only settable property here; the getter and setter share one DispId, as COM
        /// property get and put pairs do.
        /// </summary>
        [DispId(1610809344)]
        PlotAttributesStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809346)]
        PlotConfiguration Configuration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809347)]
        NumberFormat LabelsFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809348)]
        Line Line
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809349)]
        Area Area
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809350)]
        GraphicsFont2 Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809351)]
        Marker Marker
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809352)]
        Markers SelectedPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809353)]
        Markers FrequencyPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809354)]
        CategorizedOverlaidAttributes CatOvlAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809355)]
        PlotEssence PlotEssence
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The sole member in the third DispId range; every other member belongs to the general
        /// object and plot attribute ranges.
        /// </summary>
        [DispId(1610874880)]
        SpecialIcon IconAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
