namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Types that the Data Miner Recipe uses: a range's border, a spreadsheet's
    // variable bundles, and the outlier recoding options. Guids and DispIds are not confirmed.

    /// <summary>Sides of a range whose border can be set.</summary>
    public enum BorderPart
    {
        bpLeft = 0,
        bpRight = 1,
        bpTop = 2,
        bpBottom = 3,
        // called by the Reporting Table; the diagonals' values are not confirmed
        bpDiagonal1 = 4,
        bpDiagonal2 = 5,
        // the names of other versions
        LeftBorder = bpLeft,
        RightBorder = bpRight,
        TopBorder = bpTop,
        BottomBorder = bpBottom,
        Diagonal1Border = bpDiagonal1,
        Diagonal2Border = bpDiagonal2,
        BorderLeft = bpLeft,
        BorderRight = bpRight,
        BorderTop = bpTop,
        BorderBottom = bpBottom,
    }

    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0016D7A10001")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Border
    {
        [DispId(1610743808)]
        LinePattern LinePattern { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743808)] set; }

        // Called by the Reporting Table; its DispId is not confirmed.
        [DispId(1610743810)]
        int Color { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743810)] set; }
    }

    /// <summary>
    /// The named lists of variables (bundles) of a spreadsheet, indexed from 1.
    /// </summary>
    [ComImport, Guid("5B1E2D40-7C61-4E0A-9A51-0016D7A10002")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface VarBundles
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ItemName([In] int Index);

        /// <summary>The bundle's variables as a variable list, e.g. "1-3 7".</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ItemVars([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Variables);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Remove([In] int Index);
    }

    /// <summary>Tests of Spreadsheet.RecodeOutliers.</summary>
    public enum OutlierTestType
    {
        oltStdDev = 0,
        oltCatIQR = 1,
        // names used by sta_net_DMModel; values not confirmed by the type library
        ValidRange = 2,
        F = 3,
        HampelXrtrem = 4,
    }

    /// <summary>What Spreadsheet.RecodeOutliers makes of an outlier.</summary>
    public enum OutlierRecodeType
    {
        orcMakeBlank = 0,
        // the names of another version
        MEASURED_TO_BLANK = orcMakeBlank,
        MEASURED_TO_BOUNDARY = 1,
        MEASURED_TO_NUMBER = 2,
        // names used by sta_net_DMModel; values not confirmed by the type library
        BlankOut = 3,
    }

    /// <summary>How Spreadsheet.RecodeOutliers marks a recoded cell.</summary>
    public enum OutlierMarkType
    {
        omtNone = 0,
        // names used by sta_net_DMModel; values not confirmed by the type library
        Square_ = 1,
    }
}
