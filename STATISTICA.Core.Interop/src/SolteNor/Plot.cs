/*
 * Declares the .NET view of a COM plot object, so managed code can read and change one plot inside
 * a graph: its style, display switches, label formats, linked variables and per-case brushing
 * state. Each member call crosses into the COM object, with the CLR marshalling strings as BSTRs,
 * object parameters as VARIANTs and Array parameters as SAFEARRAYs, as the attributes request.
 * Per-case and per-index values that C# cannot declare as parameterized properties appear as
 * get_/set_ method pairs that share one DispId. The interface has no coclass, so instances only
 * come from objects the host hands out, such as a graph's plot collection.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// With ComImport and a dual type, early-bound calls go through the vtable, whose slots follow
    /// the declaration order below. Reordering, inserting or removing a member shifts every later
    /// slot, and calls then reach the wrong native method. Late-bound callers dispatch by DispId
    /// instead, so a property's get and set share one id and distinct members keep distinct ids.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0AB-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Plot : _IObjectElement2
    {
        [DispId(0x60030000)]
        STATISTICA._Application Application
        {
            [DispId(0x60030000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returned as a raw IDispatch typed as object, so callers must cast it or use dynamic to
        /// reach its members.
        /// </summary>
        [DispId(0x60030001)]
        object Parent
        {
            [DispId(0x60030001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Read-only, unlike PlotName further down, which has its own DispId and a setter.
        /// </summary>
        [DispId(0x60030002)]
        string Name
        {
            [DispId(0x60030002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0x60030003)]
        SolteNor.Graph GraphDocument
        {
            [DispId(0x60030003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Without a MarshalAs, a bool on a COM interface marshals as VARIANT_BOOL; the same holds
        /// for every bool property and parameter here.
        /// </summary>
        [DispId(0x60030004)]
        bool IsCustomized();
        [DispId(0x60030005)]
        void ActivateStyle();
        [DispId(0x60030006)]
        void DefaultStyle();
        /// <summary>
        /// Marked Optional with no default value, so a C# caller may omit inStyle; the compiler
        /// then passes Type.Missing, which reaches the object as a missing-parameter VARIANT.
        /// </summary>
        [DispId(0x60030007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60030008)]
        SolteNor.GraphObject ParentGraph
        {
            [DispId(0x60030008)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60040000)]
        int LocalID
        {
            [DispId(0x60040000)]
            get;
        }
        /// <summary>
        /// The setter hands over an interface pointer to a PlotStyle object rather than copying
        /// fields across one by one.
        /// </summary>
        [DispId(0x60050000)]
        SolteNor.PlotStyle Style
        {
            [DispId(0x60050000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x60050000)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60050002)]
        string PlotName
        {
            [DispId(0x60050002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60050002)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Each DisplayPointLabels* switch below is a separate property with its own DispId, so
        /// turning on one axis or statistic leaves the others as they were.
        /// </summary>
        [DispId(0x60050004)]
        bool DisplayPointLabels
        {
            [DispId(0x60050004)]
            get;
            [DispId(0x60050004)]
            [param: In]
            set;
        }
        [DispId(0x60050006)]
        bool DisplayPointTextLabels
        {
            [DispId(0x60050006)]
            get;
            [DispId(0x60050006)]
            [param: In]
            set;
        }
        [DispId(0x60050008)]
        bool DisplayPointLabelsX
        {
            [DispId(0x60050008)]
            get;
            [DispId(0x60050008)]
            [param: In]
            set;
        }
        [DispId(0x6005000a)]
        bool DisplayPointLabelsY
        {
            [DispId(0x6005000a)]
            get;
            [DispId(0x6005000a)]
            [param: In]
            set;
        }
        [DispId(0x6005000c)]
        bool DisplayPointLabelsZ
        {
            [DispId(0x6005000c)]
            get;
            [DispId(0x6005000c)]
            [param: In]
            set;
        }
        [DispId(0x6005000e)]
        bool DisplayPointLabelsV
        {
            [DispId(0x6005000e)]
            get;
            [DispId(0x6005000e)]
            [param: In]
            set;
        }
        [DispId(0x60050010)]
        bool DisplayPointLabelsWeight
        {
            [DispId(0x60050010)]
            get;
            [DispId(0x60050010)]
            [param: In]
            set;
        }
        [DispId(0x60050012)]
        bool DisplayPointLabelsPercentage
        {
            [DispId(0x60050012)]
            get;
            [DispId(0x60050012)]
            [param: In]
            set;
        }
        [DispId(0x60050014)]
        bool DisplayPointLabelsCounts
        {
            [DispId(0x60050014)]
            get;
            [DispId(0x60050014)]
            [param: In]
            set;
        }
        [DispId(0x60050016)]
        bool DisplayPointLabelsClassNames
        {
            [DispId(0x60050016)]
            get;
            [DispId(0x60050016)]
            [param: In]
            set;
        }
        /// <summary>
        /// The enum crosses COM as its underlying integer, so values must match the native
        /// enumeration member for member.
        /// </summary>
        [DispId(0x60050018)]
        SolteNor.PlotLegendType LegendType
        {
            [DispId(0x60050018)]
            get;
            [DispId(0x60050018)]
            [param: In]
            set;
        }
        [DispId(0x6005001a)]
        bool DisplayMarkers
        {
            [DispId(0x6005001a)]
            get;
            [DispId(0x6005001a)]
            [param: In]
            set;
        }
        [DispId(0x6005001c)]
        bool DisplayLine
        {
            [DispId(0x6005001c)]
            get;
            [DispId(0x6005001c)]
            [param: In]
            set;
        }
        [DispId(0x6005001e)]
        bool DisplayArea
        {
            [DispId(0x6005001e)]
            get;
            [DispId(0x6005001e)]
            [param: In]
            set;
        }
        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat are independent BSTR properties; setting
        /// one does not change the others through this interface.
        /// </summary>
        [DispId(0x60050020)]
        string LabelsFormat
        {
            [DispId(0x60050020)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60050020)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60050022)]
        string PercentFormat
        {
            [DispId(0x60050022)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60050022)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60050024)]
        string CountsFormat
        {
            [DispId(0x60050024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60050024)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Line, Area, Font and Marker are read-only and return sub-objects; changes go through
        /// their members, not by assigning a new object.
        /// </summary>
        [DispId(0x60050026)]
        SolteNor.Line Line
        {
            [DispId(0x60050026)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60050027)]
        SolteNor.Area Area
        {
            [DispId(0x60050027)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60050028)]
        SolteNor.GraphicsFont2 Font
        {
            [DispId(0x60050028)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60050029)]
        SolteNor.Marker Marker
        {
            [DispId(0x60050029)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// SelectedPoints and FrequencyPoints share the Markers type but have separate DispIds, so
        /// they are two separate collections.
        /// </summary>
        [DispId(0x6005002a)]
        SolteNor.Markers SelectedPoints
        {
            [DispId(0x6005002a)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6005002b)]
        SolteNor.Markers FrequencyPoints
        {
            [DispId(0x6005002b)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6005002c)]
        SolteNor.CategorizedOverlaidAttributes CatOvlAttributes
        {
            [DispId(0x6005002c)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6005002d)]
        int ValuesCount
        {
            [DispId(0x6005002d)]
            get;
        }
        [DispId(0x6005002e)]
        int VariablesCount
        {
            [DispId(0x6005002e)]
            get;
        }
        /// <summary>
        /// IndexerName makes the indexer appear as Variable to COM and other languages; C# callers
        /// still write plot[pos].
        /// </summary>
        [IndexerName("Variable")]
        [DispId(0x6005002f)]
        SolteNor.Variable this[[In] int pos]
        {
            [DispId(0x6005002f)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Declared as a method because it takes an ActualVar argument; it has only a getter, so
        /// the returned Variable cannot be replaced through this interface.
        /// </summary>
        [DispId(0x60050030)][return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_ActualVariable([In] SolteNor.ActualVar pos);
        [DispId(0x60050031)]
        SolteNor.PointLabels PointLabels
        {
            [DispId(0x60050031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60050032)]
        bool SupportsBrushing
        {
            [DispId(0x60050032)]
            get;
        }
        /// <summary>
        /// Reads both flag words for one point in a single call, through two out parameters.
        /// </summary>
        [DispId(0x60050033)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);
        [DispId(0x60050034)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);
        /// <summary>
        /// Points travels as a SAFEARRAY passed by reference; flags is an out array that the callee
        /// allocates, so the caller must not pre-size it.
        /// </summary>
        [DispId(0x60050035)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);
        [DispId(0x60050036)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);
        [DispId(0x60050037)]
        void GetBrushingData([In] int point, out Array data);
        /// <summary>
        /// The same point index addresses the data read by GetBrushingData, which returns a freshly
        /// allocated array through its out parameter.
        /// </summary>
        [DispId(0x60050038)]
        void SetBrushingData([In] int point, [In] ref Array data);
        /// <summary>
        /// The category set number defaults to 1, so get_CategoryVariablesCount() is the same call
        /// as get_CategoryVariablesCount(1).
        /// </summary>
        [DispId(0x60050039)]
        int get_CategoryVariablesCount([In, Optional, DefaultParameterValue(1)] int no);
        [DispId(0x6005003a)][return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_CategoryVariable([In] int pos, [In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// Calculated variables default to subgraph 0, not 1 as category variables do; for example
        /// get_CalculatedVariable(2) is get_CalculatedVariable(2, 0).
        /// </summary>
        [DispId(0x6005003b)]
        int get_CalculatedVariablesCount([In, Optional, DefaultParameterValue(0)] int nSubgraph);
        [DispId(0x6005003c)][return: MarshalAs(UnmanagedType.Interface)]
        SolteNor.Variable get_CalculatedVariable([In] int pos, [In, Optional, DefaultParameterValue(0)] int nSubgraph);
        [DispId(0x6005003d)][return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no);
        /// <summary>
        /// Shares DispId 0x6005003d with the getter above, so the pair forms one COM property.
        /// Because val follows the optional no, a positional C# call must still pass no explicitly.
        /// </summary>
        [DispId(0x6005003d)]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);
        [DispId(0x6005003f)]
        bool get_IsFormatActuallyUsed([In] SolteNor.ActualFormatType Type);
        /// <summary>
        /// Each per-case get_/set_ pair shares one DispId, and pairs step by 2, for example
        /// 0x60050040 for CaseMarked and 0x60050042 for CaseLabeled. A new pair must fit this
        /// spacing without reusing an id.
        /// </summary>
        [DispId(0x60050040)]
        bool get_CaseMarked([In] int point);
        [DispId(0x60050040)]
        void set_CaseMarked([In] int point, [In] bool value);
        [DispId(0x60050042)]
        bool get_CaseLabeled([In] int point);
        [DispId(0x60050042)]
        void set_CaseLabeled([In] int point, [In] bool value);
        [DispId(0x60050044)]
        bool get_CaseExcluded([In] int point);
        [DispId(0x60050044)]
        void set_CaseExcluded([In] int point, [In] bool value);
        [DispId(0x60050046)]
        bool get_CaseHidden([In] int point);
        [DispId(0x60050046)]
        void set_CaseHidden([In] int point, [In] bool value);
        /// <summary>
        /// Color and marker per case cross as plain ints; their meaning is defined by the object,
        /// not by this declaration.
        /// </summary>
        [DispId(0x60050048)]
        int get_CaseColor([In] int point);
        [DispId(0x60050048)]
        void set_CaseColor([In] int point, [In] int value);
        [DispId(0x6005004a)]
        int get_CaseMarker([In] int point);
        [DispId(0x6005004a)]
        void set_CaseMarker([In] int point, [In] int value);
        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags are separate calls, so clearing one kind of
        /// flag leaves the other kind as it is.
        /// </summary>
        [DispId(0x6005004c)]
        void ClearBrushingFlags();
        [DispId(0x6005004d)]
        void ClearHighlightFlags();
        [DispId(0x6005004e)]
        bool DisplayPlot
        {
            [DispId(0x6005004e)]
            get;
            [DispId(0x6005004e)]
            [param: In]
            set;
        }
        [DispId(0x60050050)]
        SolteNor.PlotEssence PlotEssence
        {
            [DispId(0x60050050)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Three DataStoreMode arguments set case names, case states and variables independently.
        /// varNumbers is a required VARIANT, so a boxed array or scalar fits it, and specOptions
        /// defaults to 0 when omitted.
        /// </summary>
        [DispId(0x60050051)]
        void LinkToSpreadsheet([In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] SolteNor.DataStoreMode caseNames, [In] SolteNor.DataStoreMode caseStates, [In] SolteNor.DataStoreMode variables, [MarshalAs(UnmanagedType.Struct), In] object varNumbers, [In, Optional, DefaultParameterValue(0)] int specOptions);
        /// <summary>
        /// CasesCount has a DispId separate from ValuesCount and VariablesCount, so the three
        /// counts come from three separate calls.
        /// </summary>
        [DispId(0x60050052)]
        int CasesCount
        {
            [DispId(0x60050052)]
            get;
        }
        [DispId(0x60050053)]
        SolteNor.Marker SpecialMarker
        {
            [DispId(0x60050053)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// CaseHighlighted uses DispId 0x60050054 and so sits outside the 0x60050040–0x6005004a
        /// block of the other per-case pairs.
        /// </summary>
        [DispId(0x60050054)]
        bool get_CaseHighlighted([In] int point);
        [DispId(0x60050054)]
        void set_CaseHighlighted([In] int point, [In] bool value);
        [DispId(0x60050056)]
        bool DisplayValidClassN
        {
            [DispId(0x60050056)]
            get;
            [DispId(0x60050056)]
            [param: In]
            set;
        }
        [DispId(0x60050058)]
        bool DisplayPointLabelsNextToAxis
        {
            [DispId(0x60050058)]
            get;
            [DispId(0x60050058)]
            [param: In]
            set;
        }
        [DispId(0x6005005a)]
        bool DisplayPointLabelsVertical
        {
            [DispId(0x6005005a)]
            get;
            [DispId(0x6005005a)]
            [param: In]
            set;
        }
        [DispId(0x6005005c)]
        bool TurnOffGradient
        {
            [DispId(0x6005005c)]
            get;
            [DispId(0x6005005c)]
            [param: In]
            set;
        }
        /// <summary>
        /// The enum crosses COM as its underlying integer, as LegendType does.
        /// </summary>
        [DispId(0x6005005e)]
        SolteNor.PlotToolTipType ToolTipTextX
        {
            [DispId(0x6005005e)]
            get;
            [DispId(0x6005005e)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only; per-point state is read and changed through the returned PointStates object.
        /// </summary>
        [DispId(0x60050060)]
        SolteNor.PointStates PointStates
        {
            [DispId(0x60050060)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
