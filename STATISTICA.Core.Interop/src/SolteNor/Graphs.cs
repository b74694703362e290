/*
 * Declares managed views of COM objects, so .NET code can drive picture points on a graph, their
 * collection, a per-factor parameters collection, and pie parameters with their style through dual
 * interfaces. Each interface is a ComImport with a fixed Guid. Early-bound calls go through vtable
 * slots in declared order, and late-bound calls go through the DispId values, so both must match
 * the server's type library. The collections combine Count, a default indexer and an enumerator,
 * so managed code can index them or walk them with foreach.
 */
using System;
using System.Runtime.InteropServices;
using stdole;

namespace SolteNor
{
  /// <summary>
  /// One image attached to a point. It reports its source file, loads a new one and controls the
  /// image's size, background transparency and update mode.
  /// </summary>
  [ComImport]
  [Guid("C9E2B0A9-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
  public interface PicturePoint : _IObjectPropBase
  {
    #region Interface Function Declarations

    /// <summary>
    /// Members inherited from the base interface are declared again with new so they take the first
    /// vtable slots. Dropping or reordering them would shift every later slot and call the wrong
    /// method.
    /// </summary>
    new STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    new object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    new string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    new Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610809344)] string FileName { [DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Callers that omit bLink get true, because C# compiles optional defaults into the call site
    /// and does not take them from the server.
    /// </summary>
    [DispId(1610809345)]
    void ReadFile([In] [MarshalAs(UnmanagedType.BStr)] string val, [In] bool bLink=true);
    /// <summary>
    /// The getter and setter share one DispId, and COM tells them apart as property get and put.
    /// The same holds for every read-write property below.
    /// </summary>
    [DispId(1610809346)] ImageUpdate UpdateImage { [DispId(1610809346)] get; [DispId(1610809346)] [param: In] set; }
    [DispId(1610809348)] bool TransparentBackground { [DispId(1610809348)] get; [DispId(1610809348)] [param: In] set; }
    [DispId(1610809350)] ImageSize ImageSize { [DispId(1610809350)] get; [DispId(1610809350)] [param: In] set; }
    [DispId(1610809352)] int HorizontalSize { [DispId(1610809352)] get; [DispId(1610809352)] [param: In] set; }
    [DispId(1610809354)] int VerticalSize { [DispId(1610809354)] get; [DispId(1610809354)] [param: In] set; }

    #endregion
  }
  
  /// <summary>
  /// Collection of PicturePoint items. It also holds settings shared by the whole set, such as
  /// whether images show or repeat, point markers, and a common size.
  /// </summary>
  [ComImport]
  [Guid("C9E2B0AA-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
  public interface PicturePoints : _IObjectPropBase, System.Collections.IEnumerable
  {
    #region Interface Function Declarations

    new STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    new object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    new string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    new Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610809344)] int Count { [DispId(1610809344)] get; }
    /// <summary>
    /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator so foreach works, and FRestricted hides the method from
    /// late-bound browsers.
    /// </summary>
    [DispId(-4)] [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// DispId 0 makes this the default member, so late-bound callers can index the collection
    /// directly.
    /// </summary>
    [DispId(0)] PicturePoint this[[In] int index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Add and Remove both take an int index, and Add hands back the PicturePoint it created. Which
    /// positions are valid is decided by the server.
    /// </summary>
    [DispId(1610809347)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PicturePoint Add([In] int index);
    [DispId(1610809348)]
    void Remove([In] int index);
    [DispId(1610809349)]
    void RemoveAll();
    [DispId(1610809350)] bool DisplayImages { [DispId(1610809350)] get; [DispId(1610809350)] [param: In] set; }
    [DispId(1610809352)] bool RepeatImages { [DispId(1610809352)] get; [DispId(1610809352)] [param: In] set; }
    [DispId(1610809354)] bool DisplayPointMarkers { [DispId(1610809354)] get; [DispId(1610809354)] [param: In] set; }
    [DispId(1610809356)] int HorizontalSize { [DispId(1610809356)] get; [DispId(1610809356)] [param: In] set; }
    [DispId(1610809358)] int VerticalSize { [DispId(1610809358)] get; [DispId(1610809358)] [param: In] set; }

    #endregion
  }

  /// <summary>
  /// Members get the implicit values 0 and 1, and these numbers are what cross the COM boundary.
  /// Reordering the members changes their meaning to the server.
  /// </summary>
  public enum PercentageInCategoryType
  {
    scgPercentageRelativeToTotal,
    scgPercentageRelativeToCategory
  }

  /// <summary>
  /// Read-only collection of PerFactorParameters. Because it derives from _IObjectElement, the
  /// style methods are declared again as well, ahead of Count.
  /// </summary>
  [ComImport]
  [Guid("C9E2B125-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
  public interface PerFactorParametersCollection : _IObjectElement, System.Collections.IEnumerable
  {
    #region Interface Function Declarations

    new STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    new object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    new string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    new Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610743812)]
    new bool IsCustomized();
    [DispId(1610743813)]
    new void ActivateStyle();
    [DispId(1610743814)]
    new void DefaultStyle();
    /// <summary>
    /// inStyle is marshaled as a VARIANT and may be omitted.
    /// </summary>
    [DispId(1610743815)]
    new void CopyToStyle ([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);
    new GraphObject ParentGraph { [DispId(1610743816)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610809344)] int Count { [DispId(1610809344)] get; }
    [DispId(-4)] [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    [DispId(0)] PerFactorParameters this[[In] int pos] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    #endregion
  }
  
  /// <summary>
  /// Pie parameters whose appearance comes from a PieParametersStyle.
  /// </summary>
  [ComImport]
  [Guid("C9E2B08D-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
  public interface PieParameters : _IObjectProp
  {
    #region Interface Function Declarations

    new STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    new object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    new string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    new Graph GraphDocument { [DispId(1610743811)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610809344)]
    new bool IsCustomized();
    [DispId(1610809345)]
    new void ActivateStyle();
    [DispId(1610809346)]
    new void DefaultStyle();
    [DispId(1610809347)]
    new void CopyToStyle ([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);
    /// <summary>
    /// Reading Style returns the style object in use, and setting it passes an interface pointer to
    /// the server.
    /// </summary>
    [DispId(1610874880)] PieParametersStyle Style { [DispId(1610874880)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1610874880)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

    #endregion
  }

  /// <summary>
  /// A named graphics style for pie parameters. It can be cleared or filled from another style of
  /// the same kind.
  /// </summary>
  [ComImport]
  [Guid("C9E2B08E-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
  public interface PieParametersStyle : _IGStyle
  {
    #region Interface Function Declarations

    [DispId(1610743808)] STATISTICA._Application Application { [DispId(1610743808)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610743809)] object Parent { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    [DispId(1610743810)] string Name { [DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743810)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1610743812)] GraphicsStyles GraphicsStyles { [DispId(1610743812)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(1610743813)] GraphicsStyleType Type { [DispId(1610743813)] get; }
    /// <summary>
    /// The bool result is whatever the server reports for the clear.
    /// </summary>
    [DispId(1610743814)] bool Clear();
    [DispId(1610809344)] void CopyFrom ([In] [MarshalAs(UnmanagedType.Interface)] PieParametersStyle Style);

    #endregion
  }
}
