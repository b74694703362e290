/*
 * Declares managed views of COM objects: six dual, dispatchable interfaces and one enum. Every
 * method body is supplied by the runtime, which forwards each call to the native object through
 * the interface vtable, or by DispId when the caller is late-bound, converting arguments as the
 * MarshalAs attributes specify. The two element interfaces each expose a Style property typed as
 * their matching style interface, and each style interface has a CopyFrom method. DragData is
 * separate from the style types and converts point coordinates between dynamic, fixed and document
 * systems, returning each result pair through out parameters.
 */
namespace SolteNor
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The vtable slots follow the declaration order below, so inserting, removing or reordering
  /// members sends calls to the wrong native method. The _IGStyle members are repeated at the top
  /// because a ComImport interface's vtable layout covers only the members it declares itself.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B0CF-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface DocumentMetricsStyle : _IGStyle
  {
    /// <summary>
    /// No PreserveSig is present, so the native return value becomes the property value and a
    /// failing HRESULT is raised as an exception.
    /// </summary>
    [DispId(1610743808)]
    STATISTICA._Application Application { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743809)]
    object Parent { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Name is marshalled as a BSTR. The style interfaces expose a setter for it, but the element
    /// interfaces only have a getter.
    /// </summary>
    [DispId(1610743810)]
    string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(1610743812)]
    GraphicsStyles GraphicsStyles { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743813)]
    GraphicsStyleType Type { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Clear returns a bool, which COM interop marshals as VARIANT_BOOL by default.
    /// </summary>
    [DispId(1610743814)]
    bool Clear();

    /// <summary>
    /// CopyFrom takes another DocumentMetricsStyle as an interface pointer. Its DispId comes from a
    /// higher range than the repeated _IGStyle members.
    /// </summary>
    [DispId(1610809344)]
    void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] DocumentMetricsStyle Style);
  }

  /// <summary>
  /// The values are plain ints, and the first one is negative while the rest start at zero. Code
  /// that uses these values as array indices, or casts them to unsigned, must handle scgAutoUnits
  /// first.
  /// </summary>
  public enum DocumentMetricsUnits
  {
    scgAutoUnits = -1, // 0xFFFFFFFF
    scgHiMetricUnits = 0,
    scgTwipsUnits = 1,
  }

  /// <summary>
  /// This element interface derives from _IObjectElement. Its Name is read-only, and it links back
  /// to its Graph document and its GraphObject parent.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B067-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface EllipseConfidenceBandsLine : _IObjectElement
  {
    [DispId(1610743808)]
    STATISTICA._Application Application { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743809)]
    object Parent { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1610743810)]
    string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1610743811)]
    Graph GraphDocument { [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743812)]
    bool IsCustomized();

    [DispId(1610743813)]
    void ActivateStyle();

    [DispId(1610743814)]
    void DefaultStyle();

    /// <summary>
    /// The optional object parameter is marshalled as a VARIANT (UnmanagedType.Struct), so it can
    /// hold any COM-compatible value or be left out by the caller.
    /// </summary>
    [DispId(1610743815)]
    void CopyToStyle(
      [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

    [DispId(1610743816)]
    GraphObject ParentGraph { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Style passes an EllipseConfidenceBandsLineStyle pointer in both directions. The Line and
    /// Area members below return the Line and Area objects themselves, not the LineStyle and
    /// AreaStyle held by that style.
    /// </summary>
    [DispId(1610809344)]
    EllipseConfidenceBandsLineStyle Style { [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

    [DispId(1610809346)]
    bool DisplayLine { [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809348)]
    bool DisplayArea { [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809350)]
    EllipseRegrBandsType Type { [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809352)]
    double Coefficient { [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809354)]
    double Level { [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809356)]
    Line Line { [DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610809357)]
    Area Area { [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610809358)]
    FitDistConfBandsLevelType FittedDistributionLevel { [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)] set; }
  }

  /// <summary>
  /// This style interface groups three sub-styles: a parameters style, a LineStyle and an
  /// AreaStyle. Each one is readable and replaceable through a property that passes an interface
  /// pointer.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B114-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface EllipseConfidenceBandsLineStyle : _IGStyle
  {
    [DispId(1610743808)]
    STATISTICA._Application Application { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743809)]
    object Parent { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1610743810)]
    string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(1610743812)]
    GraphicsStyles GraphicsStyles { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743813)]
    GraphicsStyleType Type { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610743814)]
    bool Clear();

    /// <summary>
    /// CopyFrom accepts only this same style interface type, so it cannot copy from a parameters
    /// style or any other style interface.
    /// </summary>
    [DispId(1610809344)]
    void CopyFrom(
      [In] [MarshalAs(UnmanagedType.Interface)] EllipseConfidenceBandsLineStyle Style);

    [DispId(1610809345)]
    EllipseConfidenceBandsParametersStyle Parameters { [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

    [DispId(1610809347)]
    LineStyle Line { [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

    [DispId(1610809349)]
    AreaStyle Area { [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
  }

  /// <summary>
  /// This interface adds only a CopyFrom that is typed to itself on top of the repeated _IGStyle
  /// members.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B113-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface EllipseConfidenceBandsParametersStyle : _IGStyle
  {
    [DispId(1610743808)]
    STATISTICA._Application Application { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743809)]
    object Parent { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1610743810)]
    string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(1610743812)]
    GraphicsStyles GraphicsStyles { [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743813)]
    GraphicsStyleType Type { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610743814)]
    bool Clear();

    [DispId(1610809344)]
    void CopyFrom(
      [In] [MarshalAs(UnmanagedType.Interface)] EllipseConfidenceBandsParametersStyle Style);
  }

  /// <summary>
  /// This interface derives from _IObjectProp rather than _IObjectElement and has no ParentGraph
  /// member. Its IsCustomized, ActivateStyle, DefaultStyle and CopyToStyle use DispIds that differ
  /// from the same-named members on EllipseConfidenceBandsLine, so late-bound callers must not
  /// reuse ids between the two interfaces.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B112-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface EllipseConfidenceBandsParameters : _IObjectProp
  {
    [DispId(1610743808)]
    STATISTICA._Application Application { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610743809)]
    object Parent { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1610743810)]
    string Name { [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1610743811)]
    Graph GraphDocument { [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1610809344)]
    bool IsCustomized();

    [DispId(1610809345)]
    void ActivateStyle();

    [DispId(1610809346)]
    void DefaultStyle();

    [DispId(1610809347)]
    void CopyToStyle(
      [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

    /// <summary>
    /// Style sits in a DispId range above that of the methods before it.
    /// </summary>
    [DispId(1610874880)]
    EllipseConfidenceBandsParametersStyle Style { [DispId(1610874880), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610874880), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
  }

  /// <summary>
  /// DragData has no base interface and no Application or Parent members. Its conversion methods
  /// take explicit target ids instead of relying on an owning object.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2B11E-3D45-11D4-9FF4-00C04FA0D540")]
  [ComImport]
  public interface DragData
  {
    /// <summary>
    /// IsDynamic and the two ids are read-only. X, Y and Angle can be both read and written.
    /// </summary>
    [DispId(1610743808)]
    bool IsDynamic { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610743809)]
    double X { [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610743811)]
    double Y { [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610743813)]
    double Angle { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610743815)]
    int PlotID { [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610743816)]
    int GraphID { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Converts X and Y into percX and percY, which come back through out parameters. When the
    /// caller omits PlotID or GraphID, the value -1 is passed, and the native side decides what -1
    /// selects.
    /// </summary>
    [DispId(1610743817)]
    void DynamicToFixed(
      [In] double X,
      [In] double Y,
      out double percX,
      out double percY,
      [In] int PlotID = -1,
      [In] int GraphID = -1);

    /// <summary>
    /// This method takes the same arguments as DynamicToFixed in mirrored order: the fixed pair
    /// goes in and the dynamic pair comes out.
    /// </summary>
    [DispId(1610743818)]
    void FixedToDynamic(
      [In] double percX,
      [In] double percY,
      out double X,
      out double Y,
      [In] int PlotID = -1,
      [In] int GraphID = -1);

    /// <summary>
    /// The document conversions also take both a plot id and a graph id, each defaulting to -1.
    /// </summary>
    [DispId(1610743819)]
    void DynamicToDocument(
      [In] double X,
      [In] double Y,
      out double realX,
      out double realY,
      [In] int PlotID = -1,
      [In] int GraphID = -1);

    [DispId(1610743820)]
    void DocumentToDynamic(
      [In] double realX,
      [In] double realY,
      out double X,
      out double Y,
      [In] int PlotID = -1,
      [In] int GraphID = -1);

    /// <summary>
    /// The conversions between fixed and document coordinates take only GraphID and no PlotID, so
    /// no plot id is passed for them.
    /// </summary>
    [DispId(1610743821)]
    void FixedToDocument(
      [In] double percX,
      [In] double percY,
      out double realX,
      out double realY,
      [In] int GraphID = -1);

    [DispId(1610743822)]
    void DocumentToFixed(
      [In] double realX,
      [In] double realY,
      out double percX,
      out double percY,
      [In] int GraphID = -1);

    /// <summary>
    /// Reports the plot area as four out values, x1, y1, x2 and y2, in dynamic coordinates for the
    /// given plot and graph.
    /// </summary>
    [DispId(1610743823)]
    void GetPlotAreaDynamic(
      out double x1,
      out double y1,
      out double x2,
      out double y2,
      [In] int PlotID = -1,
      [In] int GraphID = -1);

    /// <summary>
    /// The fixed version takes no PlotID and so is narrowed only by GraphID, the same as the other
    /// fixed conversions.
    /// </summary>
    [DispId(1610743824)]
    void GetPlotAreaFixed(out double x1, out double y1, out double x2, out double y2, [In] int GraphID = -1);
  }
}
