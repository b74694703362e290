/*
 * Declares COM interop contracts for a two-dimensional function plotted on a graph, the attribute
 * object behind it, and a 3D frame style. Each interface is bound to a host object by its GUID and
 * can be called through the vtable or through IDispatch, using the DispId on each member.
 * Function2D carries the function text as plain strings, the range limits, the axis assignments
 * and an Evaluate indexer. Function2DAttributes returns the same texts as FunctionText objects,
 * plus parameters. Frame3DStyle follows the graphics-style contract and adds CopyFrom between
 * styles of the same kind.
 */
namespace SolteNor
{
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System;
  using STATISTICA;

  /// <summary>
  /// These are fixed integer values that cross the COM boundary through Function2D.FunctionType.
  /// Renumbering them would change which integer the host receives.
  /// </summary>
  public enum Func2DType
  {
    /// <summary>
    /// Value 0 sits beside the single Function string on Function2D.
    /// </summary>
    scgFunc2DFunction = 0,
    /// <summary>
    /// Value 1 sits beside the FunctionX and FunctionY pair on Function2D.
    /// </summary>
    scgFunc2DParametric = 1,
  }

  /// <summary>
  /// ComImport interfaces in .NET do not take vtable slots from their base interfaces. So the
  /// members from _IObjectElement and _IObjectElement2 are declared again here, in slot order,
  /// before the members of this interface. Removing or reordering any of them would shift every
  /// later slot for early-bound calls. Late-bound calls by DispId would still resolve.
  /// </summary>
  [ComImport,
   GuidAttribute("C9E2B07E-3D45-11D4-9FF4-00C04FA0D540"),
   TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface Function2D : _IObjectElement2
  {
    #region Automation interface _ObjectElement

    /// <summary>
    /// Function2D.Application - from IObjectElement.
    /// </summary>
    [DispId(0x60020000)]
    STATISTICA._Application Application { [DispId(0x60020000)]
                                          get; }

    /// <summary>
    /// Function2D.Parent - from IObjectElement.
    /// </summary>
    [DispId(0x60020001)]
    object Parent { [DispId(0x60020001)]
                    [return: MarshalAs(UnmanagedType.IDispatch)]
                    get; }

    /// <summary>
    /// Function2D.Name - from IObjectElement.
    /// </summary>
    [DispId(0x60020002)]
    string Name { [DispId(0x60020002)]
                  get; }

    /// <summary>
    /// Function2D.GraphDocument - from IObjectElement.
    /// </summary>
    [DispId(0x60020003)]
    Graph GraphDocument { [DispId(0x60020003)]
                          get; }

    /// <summary>
    /// Function2D.IsCustomized - from IObjectElement.
    /// </summary>
    [DispId(0x60020004)]
    bool IsCustomized();

    /// <summary>
    /// Function2D.ActivateStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020005)]
    void ActivateStyle();

    /// <summary>
    /// Function2D.DefaultStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020006)]
    void DefaultStyle();

    /// <summary>
    /// Function2D.CopyToStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020007)]
    void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

    #endregion
    /// <summary>
    /// Function2D.ParentGraph - from IObjectElement.
    /// </summary>
    [DispId(0x60020008)]
    GraphObject ParentGraph { [DispId(0x60020008)]
                              get; }

    /// <summary>
    /// Function2D.LocalID - from IObjectElement2.
    /// </summary>
    [DispId(0x60030000)]
    int LocalID { [DispId(0x60030000)]
                  get; }

    /// <summary>
    /// Function2D.Style.
    /// </summary>
    [DispId(0x60040000)]
    FunctionStyle Style { [DispId(0x60040000)]
                          get; 
                          // A COM property get and put share one dispatch id. The setter therefore
                          // repeats the getter's DispId instead of taking a new one.
                          [DispId(0x60040000)]
                          set; }

    /// <summary>
    /// Function2D.Attribute.
    /// </summary>
    [DispId(0x60040002)]
    Function2DAttributes Attribute { [DispId(0x60040002)]
                                     get; }

    /// <summary>
    /// Function2D.Line.
    /// </summary>
    [DispId(0x60040003)]
    Line Line { [DispId(0x60040003)]
                get; }

    /// <summary>
    /// Function2D.Function.
    /// </summary>
    [DispId(0x60040004)]
    string Function { [DispId(0x60040004)]
                      get; 
                      // The expression text is marshalled as a BSTR by default. Assigning it
                      // replaces the single-expression text read back by the getter.
                      [DispId(0x60040004)]
                      set; }

    /// <summary>
    /// Function2D.FunctionX.
    /// </summary>
    [DispId(0x60040006)]
    string FunctionX { [DispId(0x60040006)]
                       get; 
                       // This setter pairs with FunctionY. Both keep their own DispIds, so a
                       // late-bound caller can set either without touching the other.
                       [DispId(0x60040006)]
                       set; }

    /// <summary>
    /// Function2D.FunctionY.
    /// </summary>
    [DispId(0x60040008)]
    string FunctionY { [DispId(0x60040008)]
                       get; 
                       // The setter mirrors FunctionX. Setting only one of the pair leaves the
                       // other at whatever the host already holds.
                       [DispId(0x60040008)]
                       set; }

    /// <summary>
    /// Function2D.RangeMinimum.
    /// </summary>
    [DispId(0x6004000a)]
    bool RangeMinimum { [DispId(0x6004000a)]
                        get; 
                        // A bool in a COM interface is marshalled as VARIANT_BOOL by default. This
                        // flag sits beside RangeMinimumValue, which holds the number itself.
                        [DispId(0x6004000a)]
                        set; }

    /// <summary>
    /// Function2D.RangeMaximum.
    /// </summary>
    [DispId(0x6004000c)]
    bool RangeMaximum { [DispId(0x6004000c)]
                        get; 
                        // This flag is the upper counterpart of RangeMinimum and pairs with
                        // RangeMaximumValue.
                        [DispId(0x6004000c)]
                        set; }

    /// <summary>
    /// Function2D.RangeMinimumValue.
    /// </summary>
    [DispId(0x6004000e)]
    double RangeMinimumValue { [DispId(0x6004000e)]
                               get; 
                               // The value is a double, with no range check on this side of the
                               // boundary. Any checking happens in the host.
                               [DispId(0x6004000e)]
                               set; }

    /// <summary>
    /// Function2D.RangeMaximumValue.
    /// </summary>
    [DispId(0x60040010)]
    double RangeMaximumValue { [DispId(0x60040010)]
                               get; 
                               // The interop layer does not compare this value with
                               // RangeMinimumValue. A maximum below the minimum is passed through
                               // unchanged.
                               [DispId(0x60040010)]
                               set; }

    /// <summary>
    /// Function2D.LineResolution.
    /// </summary>
    [DispId(0x60040012)]
    FitResolution LineResolution { [DispId(0x60040012)]
                                   get; 
                                   // LineResolution is a FitResolution enum, which travels as its
                                   // underlying integer.
                                   [DispId(0x60040012)]
                                   set; }

    /// <summary>
    /// Function2D.AssignmentOfAxisX.
    /// </summary>
    [DispId(0x60040014)]
    int AssignmentOfAxisX { [DispId(0x60040014)]
                            get; 
                            // The axis assignment is a plain int. Its meaning is set by the host,
                            // so this layer passes any integer unchanged.
                            [DispId(0x60040014)]
                            set; }

    /// <summary>
    /// Function2D.AssignmentOfAxisY.
    /// </summary>
    [DispId(0x60040016)]
    int AssignmentOfAxisY { [DispId(0x60040016)]
                            get; 
                            // The same int contract as AssignmentOfAxisX applies, here for the Y
                            // axis.
                            [DispId(0x60040016)]
                            set; }

    /// <summary>
    /// Function2D.AssignmentOfAxisXCustom.
    /// </summary>
    [DispId(0x60040018)]
    int AssignmentOfAxisXCustom { [DispId(0x60040018)]
                                  get; 
                                  // This is a separate int from AssignmentOfAxisX with its own
                                  // DispId. Setting one does not change the other on this side.
                                  [DispId(0x60040018)]
                                  set; }

    /// <summary>
    /// Function2D.AssignmentOfAxisYCustom.
    /// </summary>
    [DispId(0x6004001a)]
    int AssignmentOfAxisYCustom { [DispId(0x6004001a)]
                                  get; 
                                  // This is the Y-axis counterpart of AssignmentOfAxisXCustom,
                                  // again a plain int passed unchanged.
                                  [DispId(0x6004001a)]
                                  set; }

    /// <summary>
    /// Function2D.FunctionType.
    /// </summary>
    [DispId(0x6004001c)]
    Func2DType FunctionType { [DispId(0x6004001c)]
                              get; 
                              // The setter takes a Func2DType, so a caller can switch between the
                              // single Function text and the FunctionX/FunctionY pair. An int cast
                              // outside 0 and 1 still compiles and is sent as is.
                              [DispId(0x6004001c)]
                              set; }

    /// <summary>
    /// Function2D.CategorizedOverlaidLines.
    /// </summary>
    [DispId(0x6004001e)]
    Lines CategorizedOverlaidLines { [DispId(0x6004001e)]
                                     get; }

    /// <summary>
    /// Function2D.Evaluate.
    /// </summary>
    [DispId(0x6004001f)]
    [IndexerName("Evaluate")]
    double this[[In]double X, [In] int nSubgraph = 0] { [DispId(0x6004001f)]
    get; }

    /// <summary>
    /// Function2D.get_RSquare.
    /// </summary>
    [DispId(0x60040020)]
    double get_RSquare([In] int PlotID, [In] int nSubgraph = 0);

    /// <summary>
    /// Function2D.FunctionName.
    /// </summary>
    [DispId(0x60040021)]
    string FunctionName { [DispId(0x60040021)]
                          get; 
                          // FunctionName is a string separate from the Function expression text.
                          // It is marshalled as a BSTR like the other string properties.
                          [DispId(0x60040021)]
                          set; }

    /// <summary>
    /// Function2D.FunctionLegendType.
    /// </summary>
    [DispId(0x60040023)]
    FunctionLegendType FunctionLegendType { [DispId(0x60040023)]
                                            get; 
                                            // The property type and the property share one name,
                                            // FunctionLegendType. C# allows this, and the value
                                            // crosses as the enum's integer.
                                            [DispId(0x60040023)]
                                            set; }

    /// <summary>
    /// Function2D.Display.
    /// </summary>
    [DispId(0x60040025)]
    bool Display { [DispId(0x60040025)]
                   get; 
                   // Display is a VARIANT_BOOL setter on the host object.
                   [DispId(0x60040025)]
                   set; }

    /// <summary>
    /// Function2D.EventHandlerCalculations.
    /// </summary>
    [DispId(0x60040027)]
    bool EventHandlerCalculations { [DispId(0x60040027)]
                                    get; 
                                    // This is the last member, so its slot follows every member
                                    // declared above. A new member added after it keeps the
                                    // earlier slots unchanged.
                                    [DispId(0x60040027)]
                                    set; }

  }

  /// <summary>
  /// Function2DAttributes derives from _IObjectElement rather than _IObjectElement2, so it has no
  /// LocalID. Its own members therefore begin at 0x60030000, the id Function2D uses for LocalID.
  /// Dispatch ids are resolved per interface, so the same number names different members here and
  /// there. Every member of this interface is read-only, and the function texts come back as
  /// FunctionText objects instead of strings.
  /// </summary>
  [ComImport,
   GuidAttribute("C9E2B07C-3D45-11D4-9FF4-00C04FA0D540"),
   TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface Function2DAttributes : _IObjectElement
  {
    #region Automation interface _ObjectElement

    /// <summary>
    /// Function2DAttributes.Application - from IObjectElement.
    /// </summary>
    [DispId(0x60020000)]
    STATISTICA._Application Application { [DispId(0x60020000)]
                                          get; }

    /// <summary>
    /// Function2DAttributes.Parent - from IObjectElement.
    /// </summary>
    [DispId(0x60020001)]
    object Parent { [DispId(0x60020001)]
                    [return: MarshalAs(UnmanagedType.IDispatch)]
                    get; }

    /// <summary>
    /// Function2DAttributes.Name - from IObjectElement.
    /// </summary>
    [DispId(0x60020002)]
    string Name { [DispId(0x60020002)]
                  get; }

    /// <summary>
    /// Function2DAttributes.GraphDocument - from IObjectElement.
    /// </summary>
    [DispId(0x60020003)]
    Graph GraphDocument { [DispId(0x60020003)]
                          get; }

    /// <summary>
    /// Function2DAttributes.IsCustomized - from IObjectElement.
    /// </summary>
    [DispId(0x60020004)]
    bool IsCustomized();

    /// <summary>
    /// Function2DAttributes.ActivateStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020005)]
    void ActivateStyle();

    /// <summary>
    /// Function2DAttributes.DefaultStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020006)]
    void DefaultStyle();

    /// <summary>
    /// Function2DAttributes.CopyToStyle - from IObjectElement.
    /// </summary>
    [DispId(0x60020007)]
    void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
    #endregion

    /// <summary>
    /// Function2DAttributes.ParentGraph - from IObjectElement.
    /// </summary>
    [DispId(0x60020008)]
    GraphObject ParentGraph { [DispId(0x60020008)]
                              get; }

    /// <summary>
    /// Function2DAttributes.Parameters.
    /// </summary>
    [DispId(0x60030000)]
    CustomFunction2DParameters Parameters { [DispId(0x60030000)]
                                             get; }

    /// <summary>
    /// Function2DAttributes.Line.
    /// </summary>
    [DispId(0x60030001)]
    Line Line { [DispId(0x60030001)]
                get; }

    /// <summary>
    /// Function2DAttributes.Function.
    /// </summary>
    [DispId(0x60030002)]
    FunctionText Function { [DispId(0x60030002)]
                            get; }

    /// <summary>
    /// Function2DAttributes.FunctionY.
    /// </summary>
    [DispId(0x60030003)]
    FunctionText FunctionY { [DispId(0x60030003)]
                             get; }

    /// <summary>
    /// Function2DAttributes.FunctionX.
    /// </summary>
    [DispId(0x60030004)]
    FunctionText FunctionX { [DispId(0x60030004)]
                             get; }

    /// <summary>
    /// Function2DAttributes.CategorizedOverlaidLines.
    /// </summary>
    [DispId(0x60030005)]
    Lines CategorizedOverlaidLines { [DispId(0x60030005)]
                                     get; }

  }

  /// <summary>
  /// Frame3DStyle follows the _IGStyle contract, redeclared in slot order for the same vtable
  /// reason as in Function2D. Unlike the element interfaces, its Name is writable. CopyFrom takes
  /// another Frame3DStyle, passed as an interface pointer.
  /// </summary>
  [ComImport,
   GuidAttribute("C9E2B04A-3D45-11D4-9FF4-00C04FA0D540"),
   TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface Frame3DStyle : _IGStyle
  {
    #region Automation interface _GStyle

    /// <summary>
    /// Frame3DStyle.Application - from IGStyle.
    /// </summary>
    [DispId(0x60020000)]
    STATISTICA._Application Application { [DispId(0x60020000)]
                                          get; }

    /// <summary>
    /// Frame3DStyle.Parent - from IGStyle.
    /// </summary>
    [DispId(0x60020001)]
    object Parent { [DispId(0x60020001)]
                    [return: MarshalAs(UnmanagedType.IDispatch)]
                    get; }

    /// <summary>
    /// Frame3DStyle.Name - from IGStyle.
    /// </summary>
    [DispId(0x60020002)]
    string Name { [DispId(0x60020002)]
                  get; 
                  // Because of this setter, the next base member, GraphicsStyles, takes 0x60020004
                  // instead of 0x60020003. The ids of the later base members are fixed, so they
                  // must not be renumbered here.
                  [DispId(0x60020002)]
                  set; }

    /// <summary>
    /// Frame3DStyle.GraphicsStyles - from IGStyle.
    /// </summary>
    [DispId(0x60020004)]
    GraphicsStyles GraphicsStyles { [DispId(0x60020004)]
                                    get; }

    /// <summary>
    /// Frame3DStyle.Type - from IGStyle.
    /// </summary>
    [DispId(0x60020005)]
    GraphicsStyleType Type { [DispId(0x60020005)]
                             get; }

    /// <summary>
    /// Frame3DStyle.Clear - from IGStyle.
    /// </summary>
    [DispId(0x60020006)]
    bool Clear();
    #endregion

    /// <summary>
    /// Frame3DStyle.CopyFrom.
    /// </summary>
    [DispId(0x60030000)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] Frame3DStyle Style);

  }

}
