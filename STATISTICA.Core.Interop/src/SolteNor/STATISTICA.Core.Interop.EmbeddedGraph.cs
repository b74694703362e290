/*
 * Declares the COM interop types through which .NET code drives embedded graphs, their parameters
 * and styles, and curve fits in the STATISTICA automation model, along with enums for ellipse and
 * regression bands, export options and object handles. Each ComImport interface is dual, so calls
 * leave managed code through the runtime callable wrapper and reach the COM object either by
 * vtable slot or by DispId. No logic runs on the managed side. The objects are reached one from
 * another: an embedded graph object exposes its parameters, and their Style property returns a
 * style object that can copy from another style of the same type. The enums are plain integers
 * passed to and from these calls.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// Two pairs of names share the values 0 and 1, so a value of this type cannot show whether it
    /// was meant as an ellipse setting or a regression band setting. For a shared value, ToString
    /// and Enum.GetName return one of the matching names with no defined choice, so compare against
    /// the member you need instead of parsing names.
    /// </summary>
    public enum EllipseRegrBandsType
    {
        scgEllipseNormal = 0,
        scgEllipseRange = 1,
        scgRegrBandsConfidence = 0,
        scgRegrBandsPrediction = 1
    }

    /// <summary>
    /// .NET does not carry COM interface inheritance into the vtable, so every member the COM
    /// interface inherits is redeclared here ahead of its own members. For vtable calls the
    /// declaration order must match the COM layout. Inserting, removing or reordering a member
    /// shifts every later slot, and calls then land on the wrong method.
    /// </summary>
    [ComImport, Guid("C9E2B10D-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface EmbeddedGraphObject : GraphicsObject
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040000)]
        ObjectTypes ObjectType { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This returns the base ObjectParameters view. Parameters_2 below returns
        /// EmbeddedGraphParameters, which adds the display, lock, clipping and style settings, so
        /// use Parameters_2 when those members are needed.
        /// </summary>
        [DispId(0x60040001)]
        ObjectParameters Parameters { [DispId(0x60040001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToFront();
        [DispId(0x60040003), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToBack();
        /// <summary>
        /// The getter and setter share one DispId, which is how COM pairs a property get with its
        /// put. The string travels as a BSTR in both directions.
        /// </summary>
        [DispId(0x60040004)]
        string UserID { [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60040006)]
        bool Selected { [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60050000)]
        EmbeddedGraphParameters Parameters_2 { [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Graph returns a GraphObject, while GraphDocument above returns a Graph. The names are
        /// easy to mix up, so check the declared type before using the result.
        /// </summary>
        [DispId(0x60050001)]
        GraphObject Graph { [DispId(0x60050001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LeftUpper and RightBottom each return a PointCoordinates interface rather than numbers,
        /// so reading a position takes a further call on the returned object.
        /// </summary>
        [DispId(0x60050002)]
        PointCoordinates LeftUpper { [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60050003)]
        PointCoordinates RightBottom { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Graph ExtractCopy();
        [DispId(0x60050005)]
        Line Line { [DispId(0x60050005), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60050006)]
        Area Area { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050006)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The inherited members are redeclared first, for the same vtable reason given for
    /// EmbeddedGraphObject. The members from DisplayLine onward belong to this interface.
    /// </summary>
    [ComImport, Guid("C9E2B116-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface EmbeddedGraphParameters : ObjectParameters
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        bool IsCustomized();
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void DefaultStyle();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60040000)]
        bool DisplayLine { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040002)]
        bool DisplayArea { [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040004)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040004)] get; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040006)]
        bool ClipToGraphFrame { [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] [param: In] set; }
        /// <summary>
        /// Style can be both read and written. Assigning it passes the EmbeddedGraphParametersStyle
        /// interface pointer to the COM setter.
        /// </summary>
        [DispId(0x60050000)]
        EmbeddedGraphParametersStyle Style { [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// The base members are again restated ahead of CopyFrom to keep the slot order of the COM
    /// interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B117-3D45-11D4-9FF4-00C04FA0D540")]
    public interface EmbeddedGraphParametersStyle : _IGStyle
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }
        /// <summary>
        /// Clear reports its outcome as a bool instead of raising an error, so callers must check
        /// the return value.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        /// <summary>
        /// CopyFrom accepts only another EmbeddedGraphParametersStyle, so styles of other graphic
        /// types cannot be passed here.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] EmbeddedGraphParametersStyle Style);
    }

    /// <summary>
    /// The first three members take the implicit values 0, 1 and 2. edsFile is pinned at 3 and
    /// edDISK equals edsFile, so both names compare equal. Inserting a member before the first
    /// three would renumber them, but edsFile would not move.
    /// </summary>
    public enum ExportExDestination
    {
        scgExportExDestAuto,
        scgExportExDestInline,
        scgExportExDestNone,
        // named by the Stepwise Model Builder; values not confirmed
        edsFile = 3,
        // the name the Weight of Evidence solution uses for the same export to a file
        edDISK = edsFile,
    }

    /// <summary>
    /// The detail levels are 0, 50 and 100. edlDisplaySize = 1 falls between None and Brushing, and
    /// edHIGH has the same value as scgExportExDetailFull, so a comparison against either name
    /// matches.
    /// </summary>
    public enum ExportExDetailLevel
    {
        scgExportExDetailNone,
        scgExportExDetailBrushing = 50,
        scgExportExDetailFull = 100,
        // named by the Stepwise Model Builder; values not confirmed
        edlDisplaySize = 1,
        // named by the Weight of Evidence solution
        edHIGH = scgExportExDetailFull,
    }

    /// <summary>
    /// The members take the implicit values 0, 1 and 2, so their order is their value and must not
    /// change.
    /// </summary>
    public enum ExportSvgDetailLevel
    {
        scgExportSvgOnly,
        scgExportSvgWebStatistica,
        scgExportSvgWebStatAngular2
    }

    /// <summary>
    /// The two negative values sit apart from the positive positional values. Values 1 through 8
    /// run TopLeft, TopMiddle, TopRight, MiddleRight, BottomRight, BottomMiddle, BottomLeft,
    /// MiddleLeft, and scgEOPolylineFirst = 9 is the first value after those eight.
    /// </summary>
    public enum ExtraObjectHandleType
    {
        scgEOAngle = -2,
        scgEOMoving = -1,
        scgEOTopLeft = 1,
        scgEOTopMiddle = 2,
        scgEOTopRight = 3,
        scgEOMiddleRight = 4,
        scgEOBottomRight = 5,
        scgEOBottomMiddle = 6,
        scgEOBottomLeft = 7,
        scgEOMiddleLeft = 8,
        scgEOPolylineFirst = 9
    }

    /// <summary>
    /// The inherited members are again restated ahead of the fit-specific ones, from FitType
    /// onward, and their order must not change.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B076-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Fit : _IObjectElement2
    {
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60040000)]
        FitType FitType { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [param: In] set; }
        [DispId(0x60040002)]
        double Stiffness { [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60040004)]
        string NumberFormat { [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IndexerName makes this indexer appear to COM as a DataRange property that takes a scale
        /// argument. In C# it is used as fit[scale], for both reads and assignments.
        /// </summary>
        [IndexerName("DataRange"), DispId(0x60040006)]
        DataRange this[[In] int scale] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] get; [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// C# cannot declare a property with an argument other than the indexer, so DataRangeMin is
        /// exposed as SpecialName get_ and set_ methods that share one DispId, just as a COM get
        /// and put would.
        /// </summary>
        [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        double get_DataRangeMin([In] int scale);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60040008)]
        void set_DataRangeMin([In] int scale, [In] double value);
        /// <summary>
        /// DataRangeMax follows the same pattern as DataRangeMin. Each takes the scale first, and
        /// the setter takes the value last.
        /// </summary>
        [SpecialName, DispId(0x6004000a), MethodImpl(MethodImplOptions.InternalCall)]
        double get_DataRangeMax([In] int scale);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6004000a)]
        void set_DataRangeMax([In] int scale, [In] double value);
        /// <summary>
        /// nSubgraph defaults to 0. The default is compiled into the calling code, so
        /// get_Equation() and get_Equation(0) make the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6004000c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Equation([In] int nSubgraph = 0);
        /// <summary>
        /// The coefficients come back as a System.Array built from a SAFEARRAY, so the element type
        /// and the lower bound come from the COM side. Read GetLowerBound rather than assuming the
        /// array starts at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000d), SpecialName]
        Array get_FitCoefficients([In] int nSubgraph = 0);
    }
}
