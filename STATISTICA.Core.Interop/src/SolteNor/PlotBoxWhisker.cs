using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// PlotBoxWhisker interface
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0B1-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PlotBoxWhisker : Plot2DSequential
    {
        /// <summary>
        /// Application object.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// IDispatch interface to the parent.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)]get; }

        /// <summary>
        /// The name of the object.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]get; }

        /// <summary>
        /// A reference to a GraphDocument, i.e. a Graph object.
        /// </summary>
        [DispId(0x60020003)]
        Graph GraphDocument { [DispId(0x60020003), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Find out whether a module style was modified for the visual element.
        /// </summary>
        [DispId(0x60020004), MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsCustomized();

        /// <summary>
        /// Activate the set of module style attributes that were added for the visual element.
        /// </summary>
        [DispId(0x60020005), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ActivateStyle();

        /// <summary>
        /// Revert to the current default module style attributes for the element.
        /// </summary>
        [DispId(0x60020006), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        /// Copy the current set of module style attributes for the element to a new style.
        /// </summary>
        [DispId(0x60020007), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// A reference to the parent Graph or nil if no parent (like scalegraph)
        /// </summary>
        [DispId(0x60020008)]
        GraphObject ParentGraph { [DispId(0x60020008), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Unique identifier for the element, only valid for the given plot.
        /// </summary>
        [DispId(0x60030000)]
        int LocalID { [DispId(0x60030000), MethodImplAttribute(MethodImplOptions.InternalCall)]get; }

        /// <summary>
        /// Defines how the Plot will look (symbols,colors,lines,error bars)
        /// </summary>
        [DispId(0x60040000)]
        PlotStyle Style
        {
            // The getter and setter share one DispId, so COM treats them as a single property.
            [DispId(0x60040000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]get;
            // The setter passes an interface reference across COM.
            [DispId(0x60040000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Interface)]set;
        }

        /// <summary>
        /// Textual name of the plot - not neccessarily unique.
        /// </summary>
        [DispId(0x60040002)]
        string PlotName
        {
            // The getter and setter share DispId 0x60040002. The name is not required to be unique
            // among plots.
            [DispId(0x60040002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]get;
            // The string is marshalled as a BSTR in both directions.
            [DispId(0x60040002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]set;
        }

        /// <summary>
        /// Indicates if a point label should be displayed in curve plots
        /// </summary>
        [DispId(0x60040004)]
        bool DisplayPointLabels
        {
            // The getter and setter share DispId 0x60040004 and together form a single COM
            // property.
            [DispId(0x60040004), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040004), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Shows if the point labels becomes a text element
        /// </summary>
        [DispId(0x60040006)]
        bool DisplayPointTextLabels
        {
            [DispId(0x60040006), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040006), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a point X-axis label should be displayed
        /// </summary>
        [DispId(0x60040008)]
        bool DisplayPointLabelsX
        {
            [DispId(0x60040008), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040008), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a point Y-axis label should be displayed
        /// </summary>
        [DispId(0x6004000A)]
        bool DisplayPointLabelsY
        {
            [DispId(0x6004000A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004000A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a point label should be displayed at Z-axis
        /// </summary>
        [DispId(0x6004000C)]
        bool DisplayPointLabelsZ
        {
            [DispId(0x6004000C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004000C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a point label should be displayed at vertical bar
        /// </summary>
        [DispId(0x6004000E)]
        bool DisplayPointLabelsV
        {
            [DispId(0x6004000E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004000E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a point weight label should be displayed
        /// </summary>
        [DispId(0x60040010)]
        bool DisplayPointLabelsWeight
        {
            [DispId(0x60040010), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040010), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a percentage should be displayed as point label.
        /// </summary>
        [DispId(0x60040012)]
        bool DisplayPointLabelsPercentage
        {
            [DispId(0x60040012), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040012), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a counts should be displayed as point label.
        /// </summary>
        [DispId(0x60040014)]
        bool DisplayPointLabelsCounts
        {
            [DispId(0x60040014), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040014), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a class names should be displayed as point label.
        /// </summary>
        [DispId(0x60040016)]
        bool DisplayPointLabelsClassNames
        {
            [DispId(0x60040016), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040016), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Where should the legends appear?
        /// </summary>
        [DispId(0x60040018)]
        PlotLegendType LegendType
        {
            // The legend position is passed as the PlotLegendType enumeration.
            [DispId(0x60040018), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040018), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if markers should be displayed.
        /// </summary>
        [DispId(0x6004001A)]
        bool DisplayMarkers
        {
            [DispId(0x6004001A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004001A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if a line should be displayed.
        /// </summary>
        [DispId(0x6004001C)]
        bool DisplayLine
        {
            [DispId(0x6004001C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004001C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Indicates if an area should be displayed.
        /// </summary>
        [DispId(0x6004001E)]
        bool DisplayArea
        {
            [DispId(0x6004001E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004001E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Format of a value.
        /// </summary>
        [DispId(0x60040020)]
        string LabelsFormat
        {
            // The format is marshalled as a BSTR and shares its DispId with the setter below.
            [DispId(0x60040020), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]get;
            [DispId(0x60040020), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]set;
        }

        /// <summary>
        /// Format of a percentage.
        /// </summary>
        [DispId(0x60040022)]
        string PercentFormat
        {
            // The format is marshalled as a BSTR and shares its DispId with the setter below.
            [DispId(0x60040022), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]get;
            [DispId(0x60040022), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]set;
        }

        /// <summary>
        /// Format of a counts.
        /// </summary>
        [DispId(0x60040024)]
        string CountsFormat
        {
            // The format is marshalled as a BSTR and shares its DispId with the setter below.
            [DispId(0x60040024), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]get;
            [DispId(0x60040024), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]set;
        }

        /// <summary>
        /// Formatting attributes for the 2D plot's line.
        /// </summary>
        [DispId(0x60040026)]
        Line Line { [DispId(0x60040026), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Formatting attributes for the 2D plot's area.
        /// </summary>
        [DispId(0x60040027)]
        Area Area { [DispId(0x60040027), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Point label fonts
        /// </summary>
        [DispId(0x60040028)]
        GraphicsFont2 Font { [DispId(0x60040028), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Formatting attributes for the 2D plot's markers.
        /// </summary>
        [DispId(0x60040029)]
        Marker Marker { [DispId(0x60040029), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member contains attributes for all selected points included in stats.
        /// </summary>
        [DispId(0x6004002A)]
        Markers SelectedPoints { [DispId(0x6004002A), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member contains attributes for all frequency points included in stats.
        /// </summary>
        [DispId(0x6004002B)]
        Markers FrequencyPoints { [DispId(0x6004002B), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member provides attributes for overlaid and categorized plots.
        /// </summary>
        [DispId(0x6004002C)]
        CategorizedOverlaidAttributes CatOvlAttributes { [DispId(0x6004002C), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Returns the number of values in the plot (cases, or frequencies in the case of frequency tables).
        /// </summary>
        [DispId(0x6004002D)]
        int ValuesCount { [DispId(0x6004002D), MethodImplAttribute(MethodImplOptions.InternalCall)]get; }

        /// <summary>
        /// Returns the number of variables, the so called wire dimension.
        /// </summary>
        [DispId(0x6004002E)]
        int VariablesCount { [DispId(0x6004002E), MethodImplAttribute(MethodImplOptions.InternalCall)]get; }

        /// <summary>
        /// Returns one of the variables, the so called wire dimension.
        /// </summary>
        [IndexerName("Variable"), DispId(0x6004002F)]
        Variable this[[In] int pos]
        {
            // IndexerName exposes this indexer as the "Variable" property. Callers outside C# see
            // that name rather than "Item", and it must stay in line with the type library.
            [DispId(0x6004002F), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns one of the variables specified by its enumerated type.
        /// </summary>
        [DispId(0x60040030), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_ActualVariable([In] ActualVar pos);

        /// <summary>
        /// Member provides attributes for a group of 2-D texts.
        /// </summary>
        [DispId(0x60040031)]
        PointLabels PointLabels { [DispId(0x60040031), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Indicates if brushing is permitted.
        /// </summary>
        [DispId(0x60040032)]
        bool SupportsBrushing { [DispId(0x60040032), MethodImplAttribute(MethodImplOptions.InternalCall)]get; }

        /// <summary>
        /// Member allows query flags for brushing the plot.
        /// </summary>
        [DispId(0x60040033), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBrushingInfo([In] int point, out int flags, out int UserFlags);

        /// <summary>
        /// Member allows updating flags for brushing the plot.
        /// </summary>
        [DispId(0x60040034), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);

        /// <summary>
        /// Member for brushing the plot.
        /// </summary>
        [DispId(0x60040035), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBrushingFlags([In] ref Array Points, out Array flags);

        /// <summary>
        /// Member for brushing the plot.
        /// </summary>
        [DispId(0x60040036), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);

        /// <summary>
        /// Member allows access to brushing data.
        /// </summary>
        [DispId(0x60040037), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetBrushingData([In] int point, out Array data);

        /// <summary>
        /// Member allows updating of the brushing data.
        /// </summary>
        [DispId(0x60040038), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetBrushingData([In] int point, [In] ref Array data);

        /// <summary>
        /// The number of variables determining the categorization of the plot
        /// </summary>
        [DispId(0x60040039), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        int get_CategoryVariablesCount([In] int no = 1);

        /// <summary>
        /// Access to the variables determining the categorization
        /// </summary>
        [DispId(0x6004003A), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CategoryVariable([In] int pos, [In] int no = 1);

        /// <summary>
        /// The number of variables for storing the calculated categories of the plot
        /// </summary>
        [DispId(0x6004003B), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        int get_CalculatedVariablesCount([In] int nSubgraph = 0);

        /// <summary>
        /// Access to the variables determining the calculated categories
        /// </summary>
        [DispId(0x6004003C), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);

        /// <summary>
        /// Format of the categorization values
        /// </summary>
        [DispId(0x6004003D), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CategoryFormat([In] int no = 1);
        /// <summary>
        /// The value parameter comes last, as a COM property put requires. Because the category
        /// index comes first, C# callers must pass it explicitly even though the type library gives
        /// it a default of 1.
        /// </summary>
        [DispId(0x6004003D), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// Determines whether a format of the given type is actually used.
        /// </summary>
        [DispId(0x6004003F), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_IsFormatActuallyUsed([In] ActualFormatType Type);

        /// <summary>
        /// Determines if the case is marked, or flags it as marked.
        /// </summary>
        [DispId(0x60040040), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_CaseMarked([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040040 with get_CaseMarked, so the point index must
        /// address the same case in both calls.
        /// </summary>
        [DispId(0x60040040), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseMarked([In] int point, [In] bool value);

        /// <summary>
        /// Determines if the case is labeled, or flags it as labeled.
        /// </summary>
        [DispId(0x60040042), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_CaseLabeled([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040042 with get_CaseLabeled. The point index addresses the
        /// same case as in the getter.
        /// </summary>
        [DispId(0x60040042), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseLabeled([In] int point, [In] bool value);

        /// <summary>
        /// Determines if the case is excluded from analyses.
        /// </summary>
        [DispId(0x60040044), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_CaseExcluded([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040044 with get_CaseExcluded. The point index addresses
        /// the same case as in the getter.
        /// </summary>
        [DispId(0x60040044), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseExcluded([In] int point, [In] bool value);

        /// <summary>
        /// Determines if the case should be ignored in graphs.
        /// </summary>
        [DispId(0x60040046), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_CaseHidden([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040046 with get_CaseHidden. The point index addresses the
        /// same case as in the getter.
        /// </summary>
        [DispId(0x60040046), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseHidden([In] int point, [In] bool value);

        /// <summary>
        /// The color which was used to color the case.
        /// </summary>
        [DispId(0x60040048), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        int get_CaseColor([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040048 with get_CaseColor. The color travels as a plain
        /// int.
        /// </summary>
        [DispId(0x60040048), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseColor([In] int point, [In] int value);

        /// <summary>
        /// The shape used to mark the case.
        /// </summary>
        [DispId(0x6004004A), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        int get_CaseMarker([In] int point);
        /// <summary>
        /// This setter shares DispId 0x6004004A with get_CaseMarker. The marker shape travels as a
        /// plain int.
        /// </summary>
        [DispId(0x6004004A), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseMarker([In] int point, [In] int value);

        /// <summary>
        /// Clears the brushing flags.
        /// </summary>
        [DispId(0x6004004C), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearBrushingFlags();

        /// <summary>
        /// Clears the highlight flags.
        /// </summary>
        [DispId(0x6004004D), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearHighlightFlags();

        /// <summary>
        /// Display or not display the plot
        /// </summary>
        [DispId(0x6004004E)]
        bool DisplayPlot
        {
            // The getter and setter share DispId 0x6004004E and together control whether the plot
            // is shown at all.
            [DispId(0x6004004E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004004E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns numeric stats for a 2D plot.
        /// </summary>
        [DispId(0x60040050)]
        PlotEssence PlotEssence { [DispId(0x60040050), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member allows linking the plot to the original
        /// or copied data in spreadsheet.
        /// </summary>
        [DispId(0x60040051), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LinkToSpreadsheet([In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In, MarshalAs(UnmanagedType.Struct)] object varNumbers, [In] int specOptions = 0);

        /// <summary>
        /// Returns the number of cases represented by the plot
        /// </summary>
        [DispId(0x60040052)]
        int CasesCount { [DispId(0x60040052), MethodImplAttribute(MethodImplOptions.InternalCall)]get; }

        /// <summary>
        /// Style which activated with highlight
        /// </summary>
        [DispId(0x60040053)]
        Marker SpecialMarker { [DispId(0x60040053), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Determines if the case is highlighted, or flags it as highlighted.
        /// </summary>
        [DispId(0x60040054), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        bool get_CaseHighlighted([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60040054 with get_CaseHighlighted. The point index addresses
        /// the same case as in the getter.
        /// </summary>
        [DispId(0x60040054), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CaseHighlighted([In] int point, [In] bool value);

        /// <summary>
        /// Member for drawing valid N if necessary
        /// </summary>
        [DispId(0x60040056)]
        bool DisplayValidClassN
        {
            [DispId(0x60040056), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040056), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member indicate point close to axis line
        /// </summary>
        [DispId(0x60040058)]
        bool DisplayPointLabelsNextToAxis
        {
            [DispId(0x60040058), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60040058), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member indicate point name under axis line
        /// </summary>
        [DispId(0x6004005A)]
        bool DisplayPointLabelsVertical
        {
            [DispId(0x6004005A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004005A), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member indicate point aren't gradient
        /// </summary>
        [DispId(0x6004005C)]
        bool TurnOffGradient
        {
            [DispId(0x6004005C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004005C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member for plot graph tooltip type
        /// </summary>
        [DispId(0x6004005E)]
        PlotToolTipType ToolTipTextX
        {
            // The tooltip kind is passed as the PlotToolTipType enumeration.
            [DispId(0x6004005E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6004005E), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member provides attributes for point states.
        /// </summary>
        [DispId(0x60040060)]
        PointStates PointStates { [DispId(0x60040060), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// On/off ignore situation with missing value in some vars (except one category)
        /// </summary>
        [DispId(0x60050000)]
        bool IgnoreMissingData
        {
            // The getter and setter share DispId 0x60050000 and together form a single COM
            // property.
            [DispId(0x60050000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60050000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// In,Out type of the plot - the table's plot
        /// </summary>
        [DispId(0x60050002)]
        PlotLineType LineType
        {
            // The line type is passed as the PlotLineType enumeration.
            [DispId(0x60050002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60050002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Which axis is assigned to the plot for a certain scale
        /// </summary>
        [DispId(0x60050004), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);
        /// <summary>
        /// This setter shares DispId 0x60050004 with get_AxisAssignment, making the two one COM
        /// property keyed by scale. The scale argument must match the one used to read the value.
        /// </summary>
        [DispId(0x60050004), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);

        /// <summary>
        /// This function serves for querying a custom axis assignment. It returns 0 if no
        /// axis was explicitly assigned to this plot, or the axis identifier otherwise.
        /// </summary>
        [DispId(0x60050006), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        int get_CustomAxisAssignment([In] Plot2DScale scale);
        /// <summary>
        /// This setter shares DispId 0x60050006 with the getter, so it writes the value that getter
        /// reads back. The getter returns 0 when no axis has been explicitly assigned to the plot.
        /// </summary>
        [DispId(0x60050006), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);

        /// <summary>
        /// Member provides attributes for points located inside picture - case plot.
        /// </summary>
        [DispId(0x60050008)]
        PicturePoints PicturePoints { [DispId(0x60050008), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member provides showing if out of frame points ignored.
        /// </summary>
        [DispId(0x60050009)]
        bool IgnoreOutOfFrame
        {
            // The getter and setter share DispId 0x60050009 and together form a single COM
            // property.
            [DispId(0x60050009), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60050009), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member provides attributes of background picture - case plot.
        /// </summary>
        [DispId(0x6005000B)]
        Plot2DAttributes Attribute { [DispId(0x6005000B), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Provides showing if out of frame box should be drawn.
        /// </summary>
        [DispId(0x6005000C)]
        bool DrawOutOfFrameBox
        {
            // The getter and setter share DispId 0x6005000C and together form a single COM
            // property.
            [DispId(0x6005000C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6005000C), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Member provides attributes for a line in labels method - case plot.
        /// </summary>
        [DispId(0x6005000E)]
        Line LabelsConnectingLine { [DispId(0x6005000E), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member provides attributes for a line in labels  method - case plot.
        /// </summary>
        [DispId(0x6005000F)]
        Line LabelsFrameLine { [DispId(0x6005000F), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member provides attributes for an area in labels  method - case plot.
        /// </summary>
        [DispId(0x60050010)]
        Area LabelsFrameArea { [DispId(0x60050010), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Members provide possibility of label moving - case plot.
        /// </summary>
        [DispId(0x60050011), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        double get_MoveLabelRight([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60050011 with get_MoveLabelRight. It sets the horizontal
        /// offset for the label of one point.
        /// </summary>
        [DispId(0x60050011), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_MoveLabelRight([In] int point, [In] double value);

        /// <summary>
        /// Members provide possibility of label moving - case plot.
        /// </summary>
        [DispId(0x60050013), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        double get_MoveLabelUp([In] int point);
        /// <summary>
        /// This setter shares DispId 0x60050013 with get_MoveLabelUp. It sets the vertical offset
        /// for the label of one point.
        /// </summary>
        [DispId(0x60050013), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        void set_MoveLabelUp([In] int point, [In] double value);

        /// <summary>
        /// Members provide possibility of points offset - case plot.
        /// </summary>
        [DispId(0x60050015), MethodImplAttribute(MethodImplOptions.InternalCall)]
        double PlotToGraphUnitsX([In] double value);

        /// <summary>
        /// Members provide possibility of points offset - case plot.
        /// </summary>
        [DispId(0x60050016), MethodImplAttribute(MethodImplOptions.InternalCall)]
        double PlotToGraphUnitsY([In] double value);
        /// <summary>
        /// This is the inverse of PlotToGraphUnitsX and shares its axis. Feeding a result back
        /// through the other converts it back to plot units.
        /// </summary>
        [DispId(0x60050017), MethodImplAttribute(MethodImplOptions.InternalCall)]
        double GraphToPlotUnitsX([In] double value);
        /// <summary>
        /// This is the inverse of PlotToGraphUnitsY. Keep the two Y conversions paired, just as the
        /// X ones are.
        /// </summary>
        [DispId(0x60050018), MethodImplAttribute(MethodImplOptions.InternalCall)]
        double GraphToPlotUnitsY([In] double value);

        /// <summary>
        /// Various settings for fitted lines
        /// </summary>
        [DispId(0x60060000)]
        Fits2D Fits { [DispId(0x60060000), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Formatting attributes for the whiskers line
        /// </summary>
        [DispId(0x60060001)]
        Bar Bar { [DispId(0x60060001), MethodImplAttribute(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Formatting attributes for the WhiskerPlot's box
        /// </summary>
        [DispId(0x60060002)]
        Bar Box { [DispId(0x60060002), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Formatting attributes for the whiskers
        /// </summary>
        [DispId(0x60060003)]
        Bar Whisker { [DispId(0x60060003), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// The Width of the BoxPlot's box (in % relative to the category width)
        /// </summary>
        [DispId(0x60070000)]
        int BoxWidth
        {
            // The box width is a percentage of the category width. For example, a value of 50
            // draws the box half as wide as its category.
            [DispId(0x60070000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60070000), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The Width of the BoxPlot's whiskers
        /// </summary>
        [DispId(0x60070002)]
        int WhiskerWidth
        {
            // This setter shares DispId 0x60070002 with the getter. The value is an int, so
            // fractional widths cannot be set through this property.
            [DispId(0x60070002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60070002), MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A Plot2D representing the outlier points (for variable varno)
        /// </summary>
        [DispId(0x60070004), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Plot2D get_OutliersPlot([In] int varno = 1);

        /// <summary>
        /// A Plot2D representing the extreme points (for variable varno)
        /// </summary>
        [DispId(0x60070005), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Plot2D get_ExtremesPlot([In] int varno = 1);

        /// <summary>
        /// A Plot2D representing the raw data (as a scatter plot)
        /// </summary>
        [DispId(0x60070006), MethodImplAttribute(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Plot2D get_RawDataPlot([In] int varno = 1);

        /// <summary>
        /// Member contains attributes for all last factors for plot.
        /// </summary>
        [DispId(0x60070007)]
        Markers LastFactorPoints { [DispId(0x60070007), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member contains attributes for all last factors for plot.
        /// </summary>
        [DispId(0x60070008)]
        Colors LastFactorColors { [DispId(0x60070008), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Member contains attributes for all last factors for plot.
        /// </summary>
        [DispId(0x60070009)]
        Markers LastFactorMarkTypes { [DispId(0x60070009), MethodImplAttribute(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }
    }
}
