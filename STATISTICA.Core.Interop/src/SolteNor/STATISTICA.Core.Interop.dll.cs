/*
 * Declares the COM contracts through which .NET code drives graphics style and OLE-object
 * automation in the host application, together with three integer enums whose values must match
 * the native type library. Each interface is a dual ComImport declaration. The runtime binds calls
 * by the declared member order (vtable slot) or by DispId, so neither the order nor the numbers
 * may change. A caller reaches an OLEObject, reads its Parameters_2 to get an OLEObjectParameters,
 * and from there reads or assigns an OLEObjectParametersStyle. ObjectsStyle is a style that also
 * exposes a count and can be walked with foreach.
 */
namespace SolteNor
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A style object that can be enumerated. Its members are declared in the same order as the
    /// native vtable. In COM interop a derived ComImport interface does not inherit its base's
    /// vtable slots, so the style members of _IGStyle are repeated here before the collection
    /// members.
    /// </summary>
    [ComImport, Guid("C9E2B0ED-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ObjectsStyle : _IGStyle, IEnumerable
    {
        /// <summary>
        /// The DispIds in each interface come in blocks 65536 apart (1610743808, 1610809344,
        /// 1610874880, 1610940416), and the numbering restarts within each block. Late-bound
        /// callers depend on these exact values.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Name is read-write and crosses the boundary as a BSTR. The getter and setter share one
        /// DispId because COM tells a property get from a put by invoke kind, not by number.
        /// </summary>
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743813)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }
        /// <summary>
        /// Returns a bool, which COM interop marshals as VARIANT_BOOL by default. Whatever the
        /// native side reports comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        bool Clear();
        /// <summary>
        /// Takes another ObjectsStyle passed as a plain interface pointer. It opens the second
        /// DispId block, after the repeated style members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ObjectsStyle Style);
        /// <summary>
        /// Count has a setter as well as a getter, so callers can resize the style's item count
        /// through this property, not only read it.
        /// </summary>
        [DispId(1610809345)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)] [param: In] set; }
        /// <summary>
        /// DispId -4 is the standard COM new-enum identifier. The custom marshaler wraps the native
        /// IEnumVARIANT in an IEnumerator, which is what makes foreach over ObjectsStyle work.
        /// FRestricted hides the member from type browsers without hiding it from callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A range selector with two members, numbered 0 and 1 implicitly. Values cross the boundary as
    /// plain integers, so inserting or reordering members would silently change what the native
    /// side receives.
    /// </summary>
    public enum OvlFunctionRangeType
    {
        scgFunctionRange2575,
        scgFunctionRangeCustom
    }

    /// <summary>
    /// Five implicitly numbered members, 0 through 4. Reordering them changes the integers sent to
    /// COM.
    /// </summary>
    public enum OvlFitRangeType
    {
        scgDataMeanStdDev,
        scgDataMeanStdErr,
        scgDataMinMax,
        scgFitRange2575,
        scgFitRangeCustom
    }

    /// <summary>
    /// The values are explicit multiples of 0x100, from 0x100 (256) up to 0x600 (1536).
    /// OLEObject.ObjectType returns one of these, and a native value outside this list still
    /// arrives as an unnamed enum value.
    /// </summary>
    public enum ObjectTypes
    {
        scgTextObjectType = 0x100,
        scgArrowObjectType = 0x200,
        scgPolylineObjectType = 0x300,
        scgShapeObjectType = 0x400,
        scgEmbeddedGraphObjectType = 0x500,
        scgGraphicsInternalObjectType = 0x600
    }

    /// <summary>
    /// A dual interface for an OLE object placed on a graph. It repeats every GraphicsObject-level
    /// member, in order, ahead of its own members so that the vtable slots line up with the native
    /// layout.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B11B-3D45-11D4-9FF4-00C04FA0D540")]
    public interface OLEObject : GraphicsObject
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Name is read-only here, unlike the settable Name on the style interfaces.
        /// </summary>
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743811)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        void DefaultStyle();
        /// <summary>
        /// The argument is marshaled as a VARIANT. Because it is Optional, a caller may leave it
        /// out, and interop then passes the missing-argument marker instead of a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(1610743816)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LocalID alone makes up the second DispId block, which starts at 1610809344.
        /// </summary>
        [DispId(1610809344)]
        int LocalID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] get; }
        /// <summary>
        /// Reports one of the ObjectTypes values.
        /// </summary>
        [DispId(1610874880)]
        ObjectTypes ObjectType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)] get; }
        /// <summary>
        /// Parameters returns the general ObjectParameters interface. Parameters_2 in the last
        /// block returns OLEObjectParameters, which adds Style. Callers that need Style should use
        /// Parameters_2 or cast the result.
        /// </summary>
        [DispId(1610874881)]
        ObjectParameters Parameters { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)]
        void MoveToFront();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874883)]
        void MoveToBack();
        /// <summary>
        /// UserID is the only read-write string on this interface. It is passed as a BSTR in both
        /// directions.
        /// </summary>
        [DispId(1610874884)]
        string UserID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610874886)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] [param: In] set; }
        [DispId(1610940416)]
        OLEObjectParameters Parameters_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940416)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LeftUpper and RightBottom each return a PointCoordinates interface, and the object's
        /// corners are read or changed through these objects.
        /// </summary>
        [DispId(1610940417)]
        PointCoordinates LeftUpper { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940417)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610940418)]
        PointCoordinates RightBottom { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940418)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610940419)]
        Line Line { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940419)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610940420)]
        Area Area { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940420)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Common parameters for placed objects. The shared members occupy the first two DispId blocks,
    /// and the four display and lock flags fill the third.
    /// </summary>
    [ComImport, Guid("C9E2B115-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ObjectParameters : _IObjectProp
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743811)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        /// <summary>
        /// Each flag is a read-write VARIANT_BOOL property. In this block the DispIds go up by two
        /// per property (…880, …882, …884, …886).
        /// </summary>
        [DispId(1610874880)]
        bool DisplayLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)] [param: In] set; }
        [DispId(1610874882)]
        bool DisplayArea { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)] [param: In] set; }
        [DispId(1610874884)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] [param: In] set; }
        [DispId(1610874886)]
        bool ClipToGraphFrame { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] [param: In] set; }
    }

    /// <summary>
    /// Extends ObjectParameters, but because COM interop does not carry base vtable slots, all of
    /// ObjectParameters is repeated with identical order and DispIds before Style. Dropping or
    /// reordering any repeated member would shift Style into the wrong slot.
    /// </summary>
    [ComImport, Guid("C9E2B11A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface OLEObjectParameters : ObjectParameters
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743811)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(1610874880)]
        bool DisplayLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)] [param: In] set; }
        [DispId(1610874882)]
        bool DisplayArea { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874882)] [param: In] set; }
        [DispId(1610874884)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874884)] [param: In] set; }
        [DispId(1610874886)]
        bool ClipToGraphFrame { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874886)] [param: In] set; }
        /// <summary>
        /// Style is the only member added beyond ObjectParameters. It can be read or replaced with
        /// another OLEObjectParametersStyle, passed as an interface pointer.
        /// </summary>
        [DispId(1610940416)]
        OLEObjectParametersStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940416)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610940416)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// The style type that OLEObjectParameters.Style exposes. It repeats the _IGStyle members in
    /// order and adds only CopyFrom.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B119-3D45-11D4-9FF4-00C04FA0D540")]
    public interface OLEObjectParametersStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743813)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        bool Clear();
        /// <summary>
        /// CopyFrom accepts only another OLEObjectParametersStyle, not a general style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OLEObjectParametersStyle Style);
    }
}
