using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA;

/// <summary>
/// Dual interface: calls go through the vtable, so members must stay in this order and keep their
/// DispIds to match the type library. Inserting, removing or reordering members shifts every later
/// slot.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A02D-3D45-11D4-9FF4-00C04FA0D540")]
public interface PlotGraphCreation {
    /// <summary>
    /// Application and Parent share a type but have separate DispIds, so each is its own call into
    /// the server.
    /// </summary>
    [DispId(1610743808)]
    _Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743808)]
        get;
    }

    [DispId(1610743809)]
    _Application Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        get;
    }

    [DispId(1610743810)]
    string Name {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743810)]
        get;
    }

    /// <summary>
    /// Returned as a bare IDispatch rather than a typed interface, so callers must bind to it late
    /// or cast it themselves.
    /// </summary>
    [DispId(1610743811)]
    object Graphs {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610743811)]
        get;
    }

    /// <summary>
    /// The setter is declared after the getter under the same DispId. This accessor order fixes the
    /// put slot that follows the get slot.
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

    [DispId(1610743816)]
    StatsGraphsOptions Options {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743816)]
        get;
    }

    [DispId(1610743817)]
    SelectionCondition SelectionCondition {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743817)]
        get;
    }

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
    /// A bool in a COM interface is marshalled as VARIANT_BOOL by default, so true crosses as -1,
    /// not 1.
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
/// Values are written out because the server reads them as plain integers. Renumbering a member
/// sends a different style.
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
/// scMarkerNone is -1 so that 0 stays scCross. Code that clears a marker must use -1, not 0.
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
    /// Hidden in the type library but still valid values. Keep them so values read back from the
    /// server still map to a named member.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scHorizontalLine = 10,

    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scRightHorizontalLine = 11,

    [TypeLibVar(TypeLibVarFlags.FHidden)]
    scLeftHorizontalLine = 12
}

public enum PlotOrientation {
    scAxisStandard = 0,
    scAxisReverse = 1,
    // named by the graph node view models (048)
    PlotVertical = 2,
    PlotHorizontal = 3
}

public enum PolynomialOrderType {
    scQuadraticOrder = 0,
    scCubicOrder = 1,
    scQuarticOrder = 2,
    scQuinticOrder = 3
}

public enum Position {
    scLeft = 0,
    scRight = 1,
    scTop = 2,
    scBottom = 3
}

public enum PositionOfTitle {
    scTitleOff = 0,
    scTitleTop = 1,
    scTitleLeft = 2,
    scTitleRight = 3,
    // named by the graph node view models (048)
    PositionInternalLeft = 4,
    PositionExternal = 5,
    PositionInternalCenter = 6,
    PositionInternalRight = 7
}

/// <summary>
/// Footer values run 3 to 5, after the header values 0 to 2, so the two enums never share a number.
/// Renumbering the footer from 0 would make it overlap the header values.
/// </summary>
public enum PrintFooterPlacement {
    scPrintFooterLeft = 3,
    scPrintFooterCenter = 4,
    scPrintFooterRight = 5
}

public enum PrintHeaderPlacement {
    scPrintHeaderLeft = 0,
    scPrintHeaderCenter = 1,
    scPrintHeaderRight = 2
}

public enum PrintObjectOrientation {
    scOrientDefault = 0,
    scOrientPortrait = 1,
    scOrientLandscape = 2
}

/// <summary>
/// Derived dual interface: the base members are declared again with new so the vtable here repeats
/// the base layout before the members of this interface. Dropping one of these copies would shift
/// DispIds 1610809344 and up into the wrong slots.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A033-3D45-11D4-9FF4-00C04FA0D540")]
public interface ProbabilityPlot : PlotGraphCreation {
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
    /// Members of this interface begin a new DispId range above the inherited ones. Keep the
    /// inherited block first.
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
    /// Written as SpecialName accessor methods rather than a property because get returns a BStr
    /// while set takes a VARIANT. A C# property cannot have a getter and setter of different types.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(1610809348)]
    string get_Variables();

    /// <summary>
    /// The value is passed as a VARIANT (UnmanagedType.Struct), so callers may pass any type the
    /// server accepts. The type is checked only on the server side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809348)]
    void set_Variables([MarshalAs(UnmanagedType.Struct)] [In] object Variables);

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
    /// The getter and setter share one DispId, as in every property here. They differ only in the
    /// get/put invoke kind.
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
/// Same layout rule as ProbabilityPlot: the inherited members come first and are repeated with new.
/// Its own DispIds then restart at 1610809344, so an id here does not mean the same member as that
/// id on ProbabilityPlot.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2A035-3D45-11D4-9FF4-00C04FA0D540")]
public interface ProbabilityProbabilityPlot : PlotGraphCreation {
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
    /// This is the distribution selector. The Parameter and ComputeParameter members below are also
    /// keyed by distribution, so each distribution keeps its own values.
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
    /// Explicit accessor pair for the same reason as on ProbabilityPlot: a BStr getter with a
    /// VARIANT setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(1610809346)]
    string get_Variables();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809346)]
    void set_Variables([MarshalAs(UnmanagedType.Struct)] [In] object Variables);

    /// <summary>
    /// IndexerName gives the indexer the COM name Parameter. Late-bound callers use that name,
    /// while C# callers use this[distribution, index].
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
    /// Declared as methods because C# allows only one indexer per interface, and Parameter already
    /// uses it. These are the get and put halves of one two-argument property under DispId
    /// 1610809350.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809350)]
    double get_ComputeParameter([In] TypeOfDistribution DistrIndx,
                                [In] ComputeParameterIndex Index);

    /// <summary>
    /// In the put form the value comes last, after both index arguments, as in a COM parameterised
    /// property setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809350)]
    void set_ComputeParameter([In] TypeOfDistribution DistrIndx,
                              [In] ComputeParameterIndex Index, [In] double Value);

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
/// A creatable coclass: new ProcessMDClass() starts the COM object through its CLSID.
/// ClassInterfaceType.None means the runtime generates no class interface, so calls go only through
/// the interfaces it implements.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("C9E28023-3D45-11D4-9FF4-00C04FA0D540")]
public class ProcessMDClass : IProcessMD, ProcessMD {
    /// <summary>
    /// extern with InternalCall: there is no managed body, and the runtime forwards each call to
    /// the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    public extern virtual void Reset();

    /// <summary>
    /// Returns a _Spreadsheet interface, so the result is a COM reference that the caller holds.
    /// InPlace and RemoveFlaggedVariables are passed as VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(1610743842)]
    public extern virtual _Spreadsheet Run([In] bool InPlace,
        [In] bool RemoveFlaggedVariables);
    // Called by 016 (Data Miner Recipe); its DispId is not known from these files.
    [DispId(1610747100)]
    public virtual extern InputSpreadsheet Spreadsheet { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] set; }
    [DispId(1610747101)]
    public virtual extern object InputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747101)] set; }
    [DispId(1610747102)]
    public virtual extern object OutputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747102)] set; }
    [DispId(1610747103)]
    public virtual extern object RecodeActions { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747103)] set; }
    [DispId(1610747104)]
    public virtual extern object RecodeValues { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747104)] set; }
    [DispId(1610747105)]
    public virtual extern bool NonNumericAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747105)] set; }
    [DispId(1610747106)]
    public virtual extern bool WhiteSpaceAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747106)] set; }
}
