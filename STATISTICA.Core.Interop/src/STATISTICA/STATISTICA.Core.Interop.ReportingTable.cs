namespace STATISTICA
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Types that the Reporting Table uses: the named cell formats of the
    // application and of its spreadsheet layouts. Guids and DispIds are not confirmed.

    /// <summary>Parts of a format that override a cell's own (Format.OverrideParts).</summary>
    [Flags]
    public enum FormatParts
    {
        NumericFormat = 1,
        CellText = 0x400,
    }

    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0019D7A10001")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Format
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0)] get; }

        /// <summary>The whole format as a string; setting it sets every part.</summary>
        [DispId(1610743809)]
        string Serialize { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] set; }

        [DispId(1610743811)]
        FormatParts OverrideParts { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743811)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743811)] set; }

        [DispId(1610743813)]
        bool IsNumberFormatIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743813)] set; }

        [DispId(1610743815)]
        bool IsHorizontalAlignmentIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743815)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743815)] set; }

        [DispId(1610743817)]
        bool IsVerticalAlignmentIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743817)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743817)] set; }

        [DispId(1610743819)]
        bool IsOrientationIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743819)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743819)] set; }

        [DispId(1610743821)]
        bool IsEffect3DIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743821)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743821)] set; }

        [DispId(1610743823)]
        bool IsWrapTextIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743823)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743823)] set; }

        [DispId(1610743825)]
        bool IsMergeCellsIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743825)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743825)] set; }

        [DispId(1610743827)]
        bool IsFontIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743827)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743827)] set; }

        [DispId(1610743829)]
        bool IsBlendIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743829)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743829)] set; }

        [DispId(1610743831)]
        bool IsBorderIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743831)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743831)] set; }

        [DispId(1610743833)]
        bool IsCellTextIncluded { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743833)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743833)] set; }

        [DispId(1610743835)]
        string NumberFormat { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743835)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610743835)] set; }

        [DispId(1610743837)]
        HorizontalAlignment HorizontalAlignment { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743837)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743837)] set; }

        [DispId(1610743839)]
        int VerticalAlignment { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743839)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743839)] set; }

        [DispId(1610743841)]
        int Orientation { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743841)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743841)] set; }

        [DispId(1610743843)]
        int Effect3D { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743843)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743843)] set; }

        [DispId(1610743845)]
        bool WrapText { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743845)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743845)] set; }

        [DispId(1610743847)]
        bool MergeCells { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743847)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743847)] set; }

        [DispId(1610743849)]
        int Blend { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743849)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743849)] set; }

        [DispId(1610743851)]
        StaFont Font { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743851)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743852)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Border get_Border([In] BorderPart Part);

        /// <summary>Which parts are set: borders, format attributes and font attributes, as bits.</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743853)]
        void GetFlags(out int BorderFlags, out long FormatFlags, out long FontFlags);

        /// <summary>The name under which the format is shown (and declared in recorded macros).</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743854)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DisplayName();

        /// <summary>The host's format editor; true on OK.</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743855)]
        bool ShowDialog([In] bool Modal, [In] bool ShowCellText);
    }

    /// <summary>A collection of named formats, indexed from 1 or by name.</summary>
    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0019D7A10002")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Formats
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; }

        [DispId(0)]
        Format this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(0)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Format NewFormat([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] FormatParts Parts);
    }

    /// <summary>The application's spreadsheet layouts, indexed from 1 or by name.</summary>
    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0019D7A10003")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SpreadsheetLayouts
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; }

        [DispId(0)]
        SpreadsheetLayout this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(0)] get; }

        /// <summary>The layout that new reporting tables take.</summary>
        [DispId(1610743810)]
        string DefaultReportingTablesName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] get; }
    }

    /// <summary>A spreadsheet layout: its formats, and which of them each area of a sheet takes.</summary>
    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0019D7A10004")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SpreadsheetLayout
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0)] get; }

        [DispId(1610743809)]
        Formats Formats { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743809)] get; }

        [DispId(1610743810)]
        Format InfoBoxArea { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743810)] get; }

        [DispId(1610743811)]
        Format HeaderArea { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743811)] get; }

        [DispId(1610743812)]
        Format RowHeaderArea { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743812)] get; }

        [DispId(1610743813)]
        Format ColumnHeaderArea { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743813)] get; }

        [DispId(1610743814)]
        Format DataArea { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743814)] get; }
    }
}

namespace STATISTICA
{
    /// <summary>
    /// Options of the host's code selection dialog (the Reporting Table's multiple-dichotomy code
    /// selection); their values are not confirmed.
    /// </summary>
    public enum CodeSelectionOptions
    {
        CodeSelectionOptions_AllCodesAllowed = 0,
        CodeSelectionOptions_OnlySingleVariableCodes = 1,
    }
}
