/*
 * Declares managed COM bindings for plot-creation objects, the enums their settings use, and one
 * creatable processing class, with no managed logic of its own. Every member is an InternalCall
 * stub, so each call crosses into COM: strings travel as BSTR, object parameters as VARIANT, and
 * related objects as interface or IDispatch pointers. ProbabilityPlot and
 * ProbabilityProbabilityPlot extend PlotGraphCreation by redeclaring its members first, in the
 * same order, before adding their own. ProcessMDClass is created with new, takes its inputs
 * through write-only properties, and hands back a _Spreadsheet from Run. Several enums give many
 * names to one value, while other names get numbers of their own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA;

/// <summary>
/// Dual interface bound to an existing COM type by its Guid, so it can be called through the vtable
/// or through IDispatch. For a ComImport interface the order of declaration sets the vtable slots,
/// so reordering, inserting or removing members shifts every later call onto the wrong slot. The
/// two derived interfaces below repeat this exact order.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A02D-3D45-11D4-9FF4-00C04FA0D540")]
public interface PlotGraphCreation {
    /// <summary>
    /// Read-only, with the result marshalled as a COM interface pointer and wrapped in a runtime
    /// callable wrapper that implements _Application.
    /// </summary>
    [DispId(1610743808)]
    _Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743808)]
        get;
    }

    /// <summary>
    /// Same DispId scheme and the same _Application type as Application, but a separate member.
    /// Nothing shown here says whether the two return the same object.
    /// </summary>
    [DispId(1610743809)]
    _Application Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        get;
    }

    /// <summary>
    /// Read-only BSTR. This interface has no setter for it, so the name can't be changed through
    /// it.
    /// </summary>
    [DispId(1610743810)]
    string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743810)]
        get;
    }

    /// <summary>
    /// Marshalled as IDispatch into a plain object, so callers get no static type and must cast it
    /// or use late binding (for example dynamic) to reach its members.
    /// </summary>
    [DispId(1610743811)]
    object Graphs {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610743811)]
        get;
    }

    /// <summary>
    /// Read-write BSTR. The getter and setter share one DispId, which is how IDispatch pairs a
    /// property get with its put. Giving the accessors different ids would split them into two
    /// members for late-bound callers.
    /// </summary>
    [DispId(1610743812)]
    string GraphStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743812)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Same get/put pattern as GraphStyle, with its own DispId. Both accessors must keep that id in
    /// step.
    /// </summary>
    [DispId(1610743814)]
    string DocumentStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743814)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Read-only reference to an options object. Settings change through the returned object, not
    /// by assigning a new one here.
    /// </summary>
    [DispId(1610743816)]
    StatsGraphsOptions Options {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743816)]
        get;
    }

    /// <summary>
    /// The property shares its name with its type, which C# allows. Inside these interfaces the
    /// name SelectionCondition still resolves to the type in type positions.
    /// </summary>
    [DispId(1610743817)]
    SelectionCondition SelectionCondition {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743817)]
        get;
    }

    /// <summary>
    /// Returns a StatsGraphsCategory interface pointer. CategoryTwo uses the same type under a
    /// separate DispId, so the two are distinct members.
    /// </summary>
    [DispId(1610743818)]
    StatsGraphsCategory CategoryOne {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743818)]
        get;
    }

    [DispId(1610743819)]
    StatsGraphsCategory CategoryTwo {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743819)]
        get;
    }

    /// <summary>
    /// No MarshalAs is given, so the bool uses the default COM interop marshalling for interface
    /// members, a VARIANT_BOOL, in both directions.
    /// </summary>
    [DispId(1610743820)]
    bool OverlaidCat {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [param: In]
        set;
    }
}

/// <summary>
/// The numbers are fixed by the COM side and pass as plain integers. default(PlotLinePattern) is
/// scSolid (0), and "no line" is a real value, 7, not the default.
/// </summary>
public enum PlotLinePattern {
    scSolid = 0,
    scDash = 1,
    scDot = 2,
    scDashdot = 3,
    scDashdotdot = 4,
    scDot2 = 5,
    scDenseDot = 6,
    scNoPlotLine = 7
}

/// <summary>
/// Plain integer marker codes. Because "none" is -1, default(PlotMarkerType) and a zero-filled
/// value mean scCross, not no marker, so code that needs no marker must set scMarkerNone
/// explicitly.
/// </summary>
public enum PlotMarkerType {
    scMarkerNone = -1,
    scCross = 0,
    scDoubleCross = 1,
    scDiamond = 2,
    scTriangle = 3,
    scRectangle = 4,
    scCircle = 5,
    scEmptyDiamond = 6,
    scEmptyTriangle = 7,
    scEmptyRectangle = 8,
    scEmptyCircle = 9,

    /// <summary>
    /// These three are flagged hidden in the type library, so type-library browsers leave them out.
    /// They stay ordinary enum members in C#, and the values 10 to 12 can still be set or received.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scHorizontalLine = 10,

    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scRightHorizontalLine = 11,

    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scLeftHorizontalLine = 12
}

/// <summary>
/// Only the first two values are plain COM codes. Many later names are set equal to PlotVertical or
/// PlotHorizontal, so they share the values 2 and 3 rather than getting numbers of their own.
/// </summary>
public enum PlotOrientation {
    scAxisStandard = 0,
    scAxisReverse = 1,
    // named by the graph node view models
    PlotVertical = 2,
    PlotHorizontal = 3,
    // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
    HORIZONTAL = PlotHorizontal,
    staVertical = PlotVertical,
    PlotOrientationVertical = PlotVertical,
    Horizontal = PlotHorizontal,
    Vertical = PlotVertical,
    PlotOrientation_Vertical = PlotVertical,
    PlotOrientation_Horizontal = PlotHorizontal,
    /// <summary>
    /// From here on, names not set to a member take their own integer, so for example scLowerLeft
    /// is 11 and never equals any alias of 2 or 3.
    /// </summary>
    scLowerLeft = 11,
    scCenterLeft = 12,
    PlotOrientation_XAboveY = 13,
    PlotOrientation_XBelowY = 14,
    vertical = PlotVertical,
    horizontal = PlotHorizontal,
    PLOT_ORIENT_NORMAL = 17,
    PLOT_ORIENT_TRANSPOSE = 18,
    WITHINPLOTAREA = 19,
    ATRIGHTEDGE = 20,
    poVertical = PlotVertical,
    poHorizontal = PlotHorizontal,
    IthOrientaionXYAxisInMiddle = 23,
    IthOrientaionXYAxisOnBottom = 24,
    DefaultPosition = 25,
    OriginPosition = 26,
    poNormal = 27,
    poReversed = 28,
    kPlotVertical = PlotVertical,
    kPlotHorizontal = PlotHorizontal,
    Normal = 31,
    Reversed = 32,
    XAxisHorizontal = 33,
    YAxisHorizontal = 34,
    cpp_pee = 35,
    cpp_landscape = 36,
    Default = 37,
    PO_Zero = 38,
    PO_Edge = 39,
    orientLeftBottom = 40,
    orientZeroZero = 41,
    dmpPlotLandscape = 42,
    dmpPlotPortrait = 43,
    xyOrthogonal = 44,
    xyParallel = 45,
    poAxesVertical = 46,
    poAxesHorizontal = 47,
    ORIENT_VERTICAL = PlotVertical,
    ORIENT_HORIZONTAL = PlotHorizontal,
    PLOTORIENTATION_ABSOLUTE = 50,
    PLOTORIENTATION_WALLS = 51,
    PLOT_LEFT_BOTTOM = 52,
    PLOT_RIGHT_TOP = 53,
    tp_XYAxisAutomatic = 54,
    tp_XYAxisSensitiveToOrigin = 55,
    Left = 56,
    Right = 57,
    VerticalOrientation = PlotVertical,
    HorizontalOrientation = PlotHorizontal,
    stDefault = 60,
    stTransposed = 61,
    STA_PO_Normal = 62,
    STA_PO_Rotated = 63,
    Standard = 64,
    Switched = 65,
    STA_PO_horizontal = PlotHorizontal,
    STA_PO_vertical = PlotVertical,
    kDefault = 68,
    kCorner = 69,
    scXYStandard = 70,
    scXYReversed = 71,
    XAxisAtTop = 72,
    XAxisAtBottom = 73,
}

/// <summary>
/// Orders start at 0 with quadratic, so default(PolynomialOrderType) is scQuadraticOrder and the
/// four COM codes run 0 to 3. Most later names are aliases of those four; names for linear and
/// other fits get separate numbers.
/// </summary>
public enum PolynomialOrderType {
    scQuadraticOrder = 0,
    scCubicOrder = 1,
    scQuarticOrder = 2,
    scQuinticOrder = 3,
    // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
    LINEAR = 4,
    staLinear = 5,
    LinearFit = 6,
    /// <summary>
    /// Aliases such as QuadraticFit equal scQuadraticOrder (0), so Enum.IsDefined, casts and
    /// comparisons treat them as the same order.
    /// </summary>
    QuadraticFit = scQuadraticOrder,
    CubicFit = scCubicOrder,
    FourthOrderFit = scQuarticOrder,
    PolynomialOrderType_Linear = 10,
    PolynomialOrderType_Quadratic = scQuadraticOrder,
    PolynomialOrderType_Cubic = scCubicOrder,
    PolynomialOrderType_Quartic = scQuarticOrder,
    scLinearPoly = 14,
    scQuadtraticPoly = scQuadraticOrder,
    scCubicPoly = scCubicOrder,
    scQuarticPoly = scQuarticOrder,
    PolynomialOrder_Linear = 18,
    PolynomialOrder_Quadratic = scQuadraticOrder,
    PolynomialOrder_Cubic = scCubicOrder,
    PolynomialOrder_Other = 21,
    ordLinear = 22,
    ord2 = scQuadraticOrder,
    ord3 = scCubicOrder,
    ord4 = scQuarticOrder,
    FIT_LINEAR = 26,
    FIT_QUADRATIC = scQuadraticOrder,
    FIT_CUBIC = scCubicOrder,
    FIT_GENERAL_POLY = 29,
    QUADRATIC = scQuadraticOrder,
    CUBIC = scCubicOrder,
    QUARTIC = scQuarticOrder,
    PolynomialOrder_2nd = scQuadraticOrder,
    PolynomialOrder_3rd = scCubicOrder,
    PolynomialOrder_4th = scQuarticOrder,
    PolynomialOrder_5th = scQuinticOrder,
    PolynomialOrderLinear = 37,
    PolynomialOrderQuadratic = scQuadraticOrder,
    PolynomialOrderCubic = scCubicOrder,
    PolynomialOrderQuartic = scQuarticOrder,
    Linear = 41,
    Quadratic = scQuadraticOrder,
    Cubic = scCubicOrder,
    Fourth = scQuarticOrder,
    ptLinear = 45,
    ptQuad = scQuadraticOrder,
    ptCubic = scCubicOrder,
    ptQuartic = scQuarticOrder,
    kPolyFirst = 49,
    kPolySecond = scQuadraticOrder,
    kPolyThird = scCubicOrder,
    kPolyFourth = scQuarticOrder,
    LinearOrder = 53,
    SecondOrder = scQuadraticOrder,
    ThirdOrder = scCubicOrder,
    FourthOrder = scQuarticOrder,
    cpp_linear = 57,
    cpp_quadratic = scQuadraticOrder,
    cpp_cubic = scCubicOrder,
    cpp_polyofn = 60,
    Customized = 61,
    POT_1stOrderPolynominal = 62,
    POT_2stOrderPolynominal = scQuadraticOrder,
    POT_3stOrderPolynominal = scCubicOrder,
    POT_Pth = 65,
    iOrderSecond = scQuadraticOrder,
    iOrderThird = scCubicOrder,
    iOrderFourth = scQuarticOrder,
    iOrderFifth = scQuinticOrder,
    /// <summary>
    /// otAuto has its own value (70), while otOrder3 to otOrder5 equal the cubic, quartic and
    /// quintic codes 1 to 3.
    /// </summary>
    otAuto = 70,
    otOrder3 = scCubicOrder,
    otOrder4 = scQuarticOrder,
    otOrder5 = scQuinticOrder,
    Quadradic = scQuadraticOrder,
    Quartic = scQuarticOrder,
    dmpOrder_2 = scQuadraticOrder,
    dmpOrder_3 = scCubicOrder,
    dmpOrder_4 = scQuarticOrder,
    dmpOrder_5 = scQuinticOrder,
    polynomialLINEAR = 80,
    polynomialQUADRATIC = scQuadraticOrder,
    polynomialCUBIC = scCubicOrder,
    polynomialQUARTIC = scQuarticOrder,
    /// <summary>
    /// Y1 to Y4 are four separate values, 84 to 87, none of them equal to an order code.
    /// </summary>
    Y1 = 84,
    Y2 = 85,
    Y3 = 86,
    Y4 = 87,
    potLinear = 88,
    potQuadratic = scQuadraticOrder,
    potExponential = 90,
    potLogarithm = 91,
    poFit1 = 92,
    poFit2 = 93,
    poFit3 = 94,
    poFit4 = 95,
    POLYNOMIAL_ORDER = 96,
    POLYNOMIAL_POLYNOMIAL = 97,
    POLYNOMIAL_LOWESS = 98,
    POLYNOMIAL_INTERPOLATION = 99,
    POLYORDER_ONE = 100,
    POLYORDER_TWO = scQuadraticOrder,
    POLYORDER_THREE = scCubicOrder,
    POLYORDER_FOUR = scQuarticOrder,
    POLYORDER_LINEAR = 104,
    POLYORDER_QUADRATIC = scQuadraticOrder,
    POLYORDER_CUBIC = scCubicOrder,
    POLYORDER_QUARTIC = scQuarticOrder,
    t_Linear = 108,
    t_Quadratic = scQuadraticOrder,
    t_Cubic = scCubicOrder,
    t_Quartic = scQuarticOrder,
    kLinearFit = 112,
    kQuadraticFit = scQuadraticOrder,
    kCubicFit = scCubicOrder,
    kQuarticFit = scQuarticOrder,
    QuarticFit = scQuarticOrder,
    stFirst = 117,
    stSecond = scQuadraticOrder,
    stThird = scCubicOrder,
    stFourth = scQuarticOrder,
    STA_POT_Order1 = 121,
    STA_POT_Order2 = scQuadraticOrder,
    STA_POT_Order3 = scCubicOrder,
    STA_POT_Order4 = scQuarticOrder,
    _2nd = scQuadraticOrder,
    _3rd = scCubicOrder,
    _4th = scQuarticOrder,
    _5th = scQuinticOrder,
    STA_POT_2nd = scQuadraticOrder,
    STA_POT_3rd = scCubicOrder,
    STA_POT_4th = scQuarticOrder,
    STA_POT_5th = scQuinticOrder,
    kPolyFit1st = 133,
    kPolyFit2nd = scQuadraticOrder,
    kPolyFit3rd = scCubicOrder,
    kPolyFit4th = scQuarticOrder,
    scOrder2 = scQuadraticOrder,
    scOrder3 = scCubicOrder,
    scOrder4 = scQuarticOrder,
    scOrder5 = scQuinticOrder,
    PartialCubic = 141,
    PolynomialOrderParabolic = scQuadraticOrder,
    PolynomialOrderDegree4 = scQuarticOrder,
    Qualtric = 144,
}

/// <summary>
/// Four side codes, 0 to 3. A default value is scLeft.
/// </summary>
public enum Position {
    scLeft = 0,
    scRight = 1,
    scTop = 2,
    scBottom = 3
}

/// <summary>
/// default(PositionOfTitle) is scTitleOff (0), so a zeroed or unset value hides the title rather
/// than placing it.
/// </summary>
public enum PositionOfTitle {
    scTitleOff = 0,
    scTitleTop = 1,
    scTitleLeft = 2,
    scTitleRight = 3,
    // named by the graph node view models
    PositionInternalLeft = 4,
    PositionExternal = 5,
    PositionInternalCenter = 6,
    PositionInternalRight = 7,
    // names used by sta_net_DMModel; values not confirmed by the type library
    BEFORE_GRAPH = 8,
    staSouth = 9,
    PositionInternal = 10,
    Center = 11,
    Left = 12,
    Right = 13,
    External = 14,
    PositionOfTitle_BottomGraphic = 15,
    PositionOfTitle_BottomPage = 16,
    PositionOfTitle_TopGraphic = 17,
    PositionOfTitle_TopPage = 18,
    scTopLeft = 19,
    scTopCenter = 20,
    scTopRight = 21,
    scNone = 22,
    PositionOfTitle_Top = 23,
    PositionOfTitle_Bottom = 24,
    PositionOfTitle_Left = 25,
    PositionOfTitle_Right = 26,
    TitleTop = 27,
    TitleLeft = 28,
    TitleRight = 29,
    TitleBottom = 30,
    TITLE_POSITION_AUTOMATIC = 31,
    TITLE_POSITION_ALIGNRIGHT = 32,
    TITLE_POSITION_CENTERACROSS = 33,
    TITLE_POSITION_CENTERED = 34,
    POSITIONLEFT = 35,
    POSITIONCENTER = 36,
    POSITIONRIGHT = 37,
    POSITIONALIGNTOPLOT = 38,
    ptAbove = 39,
    ptLeft = 40,
    ptRight = 41,
    LeftTop = 42,
    CentralTop = 43,
    RightTop = 44,
    AlignedWithAxisOfOrthogonality = 45,
    AUTO_TITLE = 46,
    ABOVE_GRAPH = 47,
    BELOW_GRAPH = 48,
    THROUGH_GRAPH = 49,
    toptInside = 50,
    toptOutside = 51,
    toptStatistica = 52,
    toptOSystem = 53,
    kTitlePositionCenter = 54,
    kTitlePositionLeft = 55,
    kTitlePositionRight = 56,
    kTitlePositionOptimum = 57,
    OverGraph = 58,
    BehindGraph = 59,
    WithinTopAxis = 60,
    UnderTopAxis = 61,
    cpp_atframe = 62,
    cpp_above = 63,
    cpp_below = 64,
    cpp_onplot = 65,
    CenterOverPlot = 66,
    CenterOverPage = 67,
    LeftAligned = 68,
    RightAligned = 69,
    PT_BothTitleAndGraphCentered = 70,
    PT_BothTitleAndGraphLeftAligned = 71,
    PT_BothTitleAndGraphRightAligned = 72,
    PT_GraphCenteredTitleLeftAligned = 73,
    titleAbove = 74,
    titleBelow = 75,
    titleLeft = 76,
    titleRight = 77,
    toLeft = 78,
    toRight = 79,
    toCenter = 80,
    toMultipleighbored = 81,
    HideTitle = 82,
    dmpTopCenter = 83,
    dmpTopLeft = 84,
    dmpBottomLeft = 85,
    dmpBottomCenter = 86,
    ptOnTop = 87,
    ptInside = 88,
    ptInside_TopLeft = 89,
    ptInside_BottomRight = 90,
    Out = 91,
    ttCentered = 92,
    ttLeft = 93,
    ttRight = 94,
    ttInside = 95,
    ptEdge = 96,
    ptCenter = 97,
    ptOutside = 98,
    LPT_TOP_LEFT = 99,
    LPT_TOP_CENTER = 100,
    LPT_TOP_RIGHT = 101,
    LPT_BOTTOM_LEFT = 102,
    POSITIONOFTITLE_TOP = 103,
    POSITIONOFTITLE_LEFT = 104,
    POSITIONOFTITLE_RIGHT = 105,
    POSITIONOFTITLE_BOTTOM = 106,
    TITLEPOSITION_TOP_CENTER = 107,
    TITLEPOSITION_BOTTOM_CENTER = 108,
    TITLEPOSITION_LEFT_LEFTALIGN = 109,
    TITLEPOSITION_RIGHT_LEFTALIGN = 110,
    tp_AboveGraph = 111,
    tp_BelowGraph = 112,
    tp_BetweenGraphAndXAxis = 113,
    tp_BetweenGraphAndYAxis = 114,
    kLeftAllignOverPlot = 115,
    kCenterAllignOverPlot = 116,
    kRightAllignOverPlot = 117,
    kOverall = 118,
    TitleCenter = 119,
    TitleOverlaid = 120,
    stCenter = 121,
    stLeft = 122,
    stRight = 123,
    stNone = 124,
    STA_PT_LefthandFlush = 125,
    STA_PT_Centered = 126,
    STA_PT_RighthandFlush = 127,
    STA_PT_Inside = 128,
    Top = 129,
    STA_PT_left = 130,
    STA_PT_right = 131,
    STA_PT_center = 132,
    STA_PT_justified = 133,
    kHistTitlePosOptionCenter = 134,
    kHistTitlePosOptionLeft = 135,
    kHistTitlePosOptionRight = 136,
    kHistTitlePosOptionHidden = 137,
    /// <summary>
    /// scTitleBottom is 138, not the next number after scTitleRight (3), so code that assumes the
    /// sc title positions run without gaps would miss it.
    /// </summary>
    scTitleBottom = 138,
    RightAlignWithPlot = 139,
    LeftAlignWithPlot = 140,
    CenterWithPlot = 141,
    OutsideLeftUpCorner = 142,
    TitleIsLeft = 143,
    TitleIsCentered = 144,
    TitleIsRight = 145,
    TitleIsHidden = 146,
    Both = 147,
    Normal = 148,
    Presentation = 149,
    None = 150,
}

/// <summary>
/// Footer codes run 3 to 5 and header codes 0 to 2, so the two placement sets never share a number.
/// default(PrintFooterPlacement) is 0, which has no name here.
/// </summary>
public enum PrintFooterPlacement {
    scPrintFooterLeft = 3,
    scPrintFooterCenter = 4,
    scPrintFooterRight = 5
}

/// <summary>
/// Header codes 0 to 2. A default value is scPrintHeaderLeft.
/// </summary>
public enum PrintHeaderPlacement {
    scPrintHeaderLeft = 0,
    scPrintHeaderCenter = 1,
    scPrintHeaderRight = 2
}

/// <summary>
/// Codes 0 to 2. A default value is scOrientDefault.
/// </summary>
public enum PrintObjectOrientation {
    scOrientDefault = 0,
    scOrientPortrait = 1,
    scOrientLandscape = 2
}

/// <summary>
/// Derived dual interface. Under COM interop a derived interface does not inherit its base's vtable
/// slots, so every PlotGraphCreation member is declared again with new, in the base order and with
/// the base DispIds, before the members added here.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A033-3D45-11D4-9FF4-00C04FA0D540")]
public interface ProbabilityPlot : PlotGraphCreation {
    /// <summary>
    /// Same DispId and the same position as in the base. Both must match, or early-bound calls
    /// through this interface land in the wrong slot.
    /// </summary>
    [DispId(1610743808)]
    new _Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743808)]
        get;
    }

    [DispId(1610743809)]
    new _Application Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        get;
    }

    [DispId(1610743810)]
    new string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743810)]
        get;
    }

    [DispId(1610743811)]
    new object Graphs {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610743811)]
        get;
    }

    [DispId(1610743812)]
    new string GraphStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743812)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1610743814)]
    new string DocumentStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743814)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1610743816)]
    new StatsGraphsOptions Options {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743816)]
        get;
    }

    [DispId(1610743817)]
    new SelectionCondition SelectionCondition {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743817)]
        get;
    }

    [DispId(1610743818)]
    new StatsGraphsCategory CategoryOne {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743818)]
        get;
    }

    [DispId(1610743819)]
    new StatsGraphsCategory CategoryTwo {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743819)]
        get;
    }

    [DispId(1610743820)]
    new bool OverlaidCat {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [param: In]
        set;
    }

    /// <summary>
    /// First member that exists only on this interface. Its slot comes right after the eleven
    /// redeclared base members, so new members should be added at the end.
    /// </summary>
    [DispId(1610809344)]
    bool DisplayShapiroWilkTest {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [param: In]
        set;
    }

    /// <summary>
    /// Read-write value of type TypeProbabilityPlot, passed as its underlying integer.
    /// </summary>
    [DispId(1610809346)]
    TypeProbabilityPlot GraphType {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        [param: In]
        set;
    }

    /// <summary>
    /// Written as a get_ method rather than a property because the getter returns a BSTR while the
    /// setter takes a VARIANT, and a C# property needs one type for both accessors. Callers call
    /// get_Variables() directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(1610809348)]
    string get_Variables();

    /// <summary>
    /// Takes any object, marshalled as a VARIANT, so strings, numbers or arrays all compile. Which
    /// of them the COM side accepts is decided there, and a rejected value surfaces as a COM
    /// exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809348)]
    void set_Variables([MarshalAs(UnmanagedType.Struct)] [In] object Variables);

    /// <summary>
    /// A separate flag from OverlaidCat, with its own DispId. Setting one does not set the other
    /// through this binding.
    /// </summary>
    [DispId(1610809350)]
    bool Overlaid {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [param: In]
        set;
    }

    /// <summary>
    /// Plain bool switch stored on the COM object, with the same get/put DispId pairing as the
    /// other flags.
    /// </summary>
    [DispId(1610809352)]
    bool NoAvgRanks {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [param: In]
        set;
    }

    /// <summary>
    /// Turns the bands on or off. ConfBandsLevel below selects their level as a separate setting.
    /// </summary>
    [DispId(1610809354)]
    bool DisplayConfBands {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        [param: In]
        set;
    }

    /// <summary>
    /// Enum value passed as an integer. The accepted range is that of TypeFitDistConfBandsLevel.
    /// </summary>
    [DispId(1610809356)]
    TypeFitDistConfBandsLevel ConfBandsLevel {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [param: In]
        set;
    }
}

/// <summary>
/// Same layout rule as ProbabilityPlot: the base members come again first with new, matching order
/// and DispIds, and this interface's own members follow in vtable order.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A035-3D45-11D4-9FF4-00C04FA0D540")]
public interface ProbabilityProbabilityPlot : PlotGraphCreation {
    /// <summary>
    /// Redeclared base member. Keep its position and DispId identical to PlotGraphCreation.
    /// </summary>
    [DispId(1610743808)]
    new _Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743808)]
        get;
    }

    [DispId(1610743809)]
    new _Application Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        get;
    }

    [DispId(1610743810)]
    new string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743810)]
        get;
    }

    [DispId(1610743811)]
    new object Graphs {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610743811)]
        get;
    }

    [DispId(1610743812)]
    new string GraphStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743812)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1610743814)]
    new string DocumentStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743814)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1610743816)]
    new StatsGraphsOptions Options {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743816)]
        get;
    }

    [DispId(1610743817)]
    new SelectionCondition SelectionCondition {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743817)]
        get;
    }

    [DispId(1610743818)]
    new StatsGraphsCategory CategoryOne {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743818)]
        get;
    }

    [DispId(1610743819)]
    new StatsGraphsCategory CategoryTwo {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743819)]
        get;
    }

    [DispId(1610743820)]
    new bool OverlaidCat {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [param: In]
        set;
    }

    /// <summary>
    /// Distribution choice as an integer-backed enum. The same enum type also serves as the first
    /// key of the Parameter indexer and of ComputeParameter.
    /// </summary>
    [DispId(1610809344)]
    TypeOfDistribution Distribution {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [param: In]
        set;
    }

    /// <summary>
    /// Same split as in ProbabilityPlot: a BSTR getter and a VARIANT setter can't form one C#
    /// property, so both stay as explicit methods sharing one DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(1610809346)]
    string get_Variables();

    /// <summary>
    /// Accepts any object as a VARIANT. Only the COM side decides which values it accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809346)]
    void set_Variables([MarshalAs(UnmanagedType.Struct)] [In] object Variables);

    /// <summary>
    /// Two-key parameterized property. In C# it is read as plot[distribution, index], and
    /// IndexerName exposes it under the name Parameter to other languages and reflection.
    /// </summary>
    [IndexerName("Parameter")]
    [DispId(1610809348)]
    double this[[In] TypeOfDistribution DistrIndex, [In] int Index] {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [param: In]
        set;
    }

    /// <summary>
    /// A second parameterized property can't be another indexer here: C# needs one IndexerName for
    /// all indexers in a type, and Parameter is already taken. So it is exposed as a get_/set_
    /// method pair that shares a DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809350)]
    double get_ComputeParameter([In] TypeOfDistribution DistrIndx,
                                [In] ComputeParameterIndex Index);

    /// <summary>
    /// The new value comes last, after both keys, matching the argument order of a COM property
    /// put.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809350)]
    void set_ComputeParameter([In] TypeOfDistribution DistrIndx,
                              [In] ComputeParameterIndex Index, [In] double Value);

    /// <summary>
    /// Plain bool flag. How it interacts with the Parameter and ComputeParameter values is handled
    /// on the COM side and isn't visible here.
    /// </summary>
    [DispId(1610809352)]
    bool ComputeFromData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [param: In]
        set;
    }

    /// <summary>
    /// Plain bool flag with the usual shared get/put DispId.
    /// </summary>
    [DispId(1610809354)]
    bool UseLikelihood {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        [param: In]
        set;
    }

    /// <summary>
    /// Separate flag from OverlaidCat, as in ProbabilityPlot, but with its own DispId on this
    /// interface.
    /// </summary>
    [DispId(1610809356)]
    bool Overlaid {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [param: In]
        set;
    }

    /// <summary>
    /// Same name as the ProbabilityPlot member but a different DispId. Late-bound callers must use
    /// the id of the interface they actually hold.
    /// </summary>
    [DispId(1610809358)]
    bool NoAvgRanks {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        [param: In]
        set;
    }

    /// <summary>
    /// On/off switch; the level is set separately through ConfBandsLevel.
    /// </summary>
    [DispId(1610809360)]
    bool DisplayConfBands {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [param: In]
        set;
    }

    [DispId(1610809362)]
    TypeFitDistConfBandsLevel ConfBandsLevel {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        [param: In]
        set;
    }
}

/// <summary>
/// Creatable COM class: new ProcessMDClass() makes the runtime create the COM object named by this
/// Guid. Every member is an extern InternalCall stub. ClassInterface None means no class interface
/// is generated, so COM clients reach it only through the interfaces it lists.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("C9E28023-3D45-11D4-9FF4-00C04FA0D540")]
public class ProcessMDClass : IProcessMD, ProcessMD {
    /// <summary>
    /// Takes no arguments and returns nothing. Its effect on settings made through the properties
    /// below is decided by the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    public extern virtual void Reset();

    /// <summary>
    /// Both flags travel as bools. The result comes back as a _Spreadsheet interface pointer
    /// wrapped in a runtime callable wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(1610743842)]
    public extern virtual _Spreadsheet Run([In] bool InPlace,
        [In] bool RemoveFlaggedVariables);
    // Called by the Data Miner Recipe; its DispId is not confirmed.
    [DispId(1610747100)]
    public virtual extern InputSpreadsheet Spreadsheet { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] set; }
    /// <summary>
    /// Set-only property: values go in as VARIANTs and can't be read back through this class, so
    /// callers must keep their own copy if they need it later.
    /// </summary>
    [DispId(1610747101)]
    public virtual extern object InputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747101)] set; }
    [DispId(1610747102)]
    public virtual extern object OutputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747102)] set; }
    [DispId(1610747103)]
    public virtual extern object RecodeActions { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747103)] set; }
    [DispId(1610747104)]
    public virtual extern object RecodeValues { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747104)] set; }
    /// <summary>
    /// Set-only bool, as is WhiteSpaceAsMD below. Neither can be queried afterwards through this
    /// class.
    /// </summary>
    [DispId(1610747105)]
    public virtual extern bool NonNumericAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747105)] set; }
    [DispId(1610747106)]
    public virtual extern bool WhiteSpaceAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747106)] set; }

    // Members used by sta_net_DMModel (see the interface); no DispIds known.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern dynamic set_SelectionConditionIncludeExpression(object p1 = null);
    /// <summary>
    /// Each of these selection setters takes one optional object that defaults to null, so a call
    /// with no argument passes null. The dynamic return type defers member binding on the result to
    /// run time.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern dynamic set_SelectionConditionIncludeList(object p1 = null);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern dynamic set_SelectionConditionExcludeExpression(object p1 = null);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern dynamic set_SelectionConditionExcludeList(object p1 = null);
    /// <summary>
    /// Both arguments are optional and default to null, so set_MDValues() passes two nulls and
    /// set_MDValues(x) passes x and null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern dynamic set_MDValues(object p1 = null, object p2 = null);
    /// <summary>
    /// Read-write dynamic properties: values are neither checked nor converted at compile time, so
    /// a wrong type only shows up when the call runs. The lowercase first letter is the member's
    /// name as written, and C# name matching is case-sensitive.
    /// </summary>
    public virtual extern dynamic useSelectionConditions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    public virtual extern dynamic UseWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    public virtual extern dynamic CopyFormatting { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    /// <summary>
    /// Same dynamic read-write pattern as UseWeights and CopyFormatting, and the last member of the
    /// class.
    /// </summary>
    public virtual extern dynamic Frequencies { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
}
