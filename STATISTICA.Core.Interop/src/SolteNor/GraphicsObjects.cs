/*
 * Declares the managed view of a COM collection of drawing objects on a graph, so .NET code can
 * count, enumerate, look up, remove and create shapes, texts, arrows, polylines, embedded graphs,
 * OLE objects and controls, legends and annotations. Every member is InternalCall, so the runtime
 * forwards each call through a runtime callable wrapper to the COM object, marshalling strings as
 * BSTRs, object arguments as VARIANTs and returned interfaces as wrappers. Most creation methods
 * come in families that share a coordinate layout: a fixed form with a 2D box or point, a dynamic
 * form that adds plot IDs, and a 3D dynamic form that adds Z values. No member sets PreserveSig,
 * so a failing HRESULT from the server surfaces as an exception rather than a return code.
 */
namespace SolteNor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface bound to the COM type by the GUID in its attribute; with ComImport the
    /// declaration order fixes the vtable slots, so members here must not be reordered, inserted or
    /// removed unless the COM type changes to match, while late-bound callers reach members by
    /// their DispId values instead.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0E8-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GraphicsObjects : _IObjectElement, IEnumerable
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Marshalled as IDispatch, so the caller receives a plain object and has to cast it or use
        /// late binding to reach its members.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The result crosses as a COM boolean, which interop converts to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is Optional and sent as a VARIANT; when a C# caller omits it, Type.Missing is
        /// passed, which reaches COM as a missing-parameter marker, and the server decides how that
        /// case is handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(0x60020008)]
        GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Getter and setter share one DispId; assigning passes the given ObjectsStyle as an
        /// interface pointer, and a null assignment goes through as a null pointer for the server
        /// to handle.
        /// </summary>
        [DispId(0x60030000)]
        ObjectsStyle Style { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Each read is a call answered by the server, so the value reflects the collection at that
        /// moment; a cached copy can go stale after Remove or an Add call.
        /// </summary>
        [DispId(0x60030002)]
        int Count { [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator slot; the server hands back an IEnumVARIANT
        /// that the custom marshaler wraps as an IEnumerator, which is what lets foreach walk the
        /// collection, while FRestricted hides the member from browsers and scripting clients that
        /// use the -4 slot through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// index travels as a VARIANT, so an int or a string can be passed; which kinds the server
        /// accepts and what happens on an unknown index are decided on the COM side, with a failure
        /// raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients can index the collection
        /// directly; the index is a VARIANT, as in Remove.
        /// </summary>
        [DispId(0)]
        SolteNor.GraphicsObject this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SpecialName marks this as the getter of a parameterized ItemFromID property, which C#
        /// cannot declare and so calls as a method; unlike the indexer, its key is typed int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GraphicsObject get_ItemFromID([In] int index);
        /// <summary>
        /// The box is given as left-top and right-bottom corners. When GraphID is omitted, C#
        /// writes the -1 default in at the call site, so the server always receives an explicit
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeObject AddFixedShape([In] SolteNor.ShapeType Type, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int GraphID = -1);
        /// <summary>
        /// Because the three trailing IDs are all optional ints, a caller setting only GraphID must
        /// pass it by name, or a positional value lands in beginplotID first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeObject AddDynamicShape([In] SolteNor.ShapeType Type, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Each corner gets a Z value right after its Y, so the six doubles run X, Y, Z for the
        /// left-top corner and then for the right-bottom corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeObject AddDynamic3DShape([In] SolteNor.ShapeType Type, [In] double XLeftTop, [In] double YLeftTop, [In] double ZLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] double ZRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Text is placed by a single point rather than a box.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddFixedText([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] double percX, [In] double percY, [In] int GraphID = -1);
        /// <summary>
        /// Unlike the dynamic shapes, text takes one PlotID instead of a begin and end pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddDynamicText([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] double X, [In] double Y, [In] int PlotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddDynamic3DText([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] double X, [In] double Y, [In] double Z, [In] int PlotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Arrows take begin and end points instead of a left-top and right-bottom box.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArrowObject AddFixedArrow([In] double beginX, [In] double beginY, [In] double endX, [In] double endY, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArrowObject AddDynamicArrow([In] double beginX, [In] double beginY, [In] double endX, [In] double endY, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ArrowObject AddDynamic3DArrow([In] double beginX, [In] double beginY, [In] double beginZ, [In] double endX, [In] double endY, [In] double endZ, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Takes no arguments at all, unlike every other Add method, so nothing about placement or
        /// target graph is passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PolylineObject AddPolyline();
        /// <summary>
        /// bFrame is a required bool placed ahead of the optional IDs, so it must always be
        /// supplied even when GraphID is left at -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmbeddedGraphObject AddFixedEmbeddedGraph([In, MarshalAs(UnmanagedType.Interface)] Graph Graph, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] bool bFrame, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmbeddedGraphObject AddDynamicEmbeddedGraph([In, MarshalAs(UnmanagedType.Interface)] Graph Graph, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] bool bFrame, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmbeddedGraphObject AddDynamic3DEmbeddedGraph([In, MarshalAs(UnmanagedType.Interface)] Graph Graph, [In] double XLeftTop, [In] double YLeftTop, [In] double ZLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] double ZRightBottom, [In] bool bFrame, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// FileName and the two flags come before the box; the file name is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddFixedOLEObject([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool bLink, [In] bool bDisplayAsIcon, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddDynamicOLEObject([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool bLink, [In] bool bDisplayAsIcon, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddDynamic3DOLEObject([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool bLink, [In] bool bDisplayAsIcon, [In] double XLeftTop, [In] double YLeftTop, [In] double ZLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] double ZRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Identified by a ProgID string rather than a file name; the box and optional IDs follow
        /// the same order as the shape methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEControl AddFixedOLEControl([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEControl AddDynamicOLEControl([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEControl AddDynamic3DOLEControl([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double ZLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] double ZRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Placed by a LegendPosition value instead of coordinates, and takes no plot or graph ID,
        /// so no -1 default applies here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddLegend([In] SolteNor.LegendType Type, [In] SolteNor.LegendPosition pos);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddFixedLegend([In] SolteNor.LegendType Type, [In] double percX, [In] double percY, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddDynamicLegend([In] SolteNor.LegendType Type, [In] double X, [In] double Y, [In] int PlotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddDynamic3DLegend([In] SolteNor.LegendType Type, [In] double X, [In] double Y, [In] double Z, [In] int PlotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// Getter of a parameterized ItemFromUserID property keyed by a string, which is marshalled
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GraphicsObject get_ItemFromUserID([In, MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// Differs from AddFixedOLEObject in taking a ProgID and no link or icon flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddFixedNewOLEObject([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddDynamicNewOLEObject([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject AddDynamic3DNewOLEObject([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] double XLeftTop, [In] double YLeftTop, [In] double ZLeftTop, [In] double XRightBottom, [In] double YRightBottom, [In] double ZRightBottom, [In] int beginplotID = -1, [In] int endplotID = -1, [In] int GraphID = -1);
        /// <summary>
        /// flags is a required int passed through unchanged, its meaning set by the server; PlotID
        /// and GraphID follow with the usual -1 defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextObject AddAnnotation([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] double X, [In] double Y, [In] int flags, [In] int PlotID = -1, [In] int GraphID = -1);
    }
}
