namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Value is the default member with DISPID 0, so an indexer-style read or write on a cell range
    /// goes through Value.
    /// </summary>
    [ComImport]
    [Guid("C9E2A008-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Value")]
    public interface Range : System.Collections.IEnumerable
    {
        /// <summary>
        /// The getter and setter marshal a VARIANT, so cell contents arrive as object and need a
        /// check or conversion before use.
        /// </summary>
        [DispId(0)]
        object Value
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1610743810)]
        string Text
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743895)]
        void AutoFit();

        // Font and RawData are called by Statistica.Spotfire (SBDF); their DispIds are not confirmed.
        [DispId(1610743811)]
        StaFont Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// The cells of the range as one byte array (a SAFEARRAY in a VARIANT), each variable's value
        /// at its place in the case; setting it writes them back.
        /// </summary>
        [DispId(1610743812)]
        object RawData
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747040)]
        void ApplyFormat([In, MarshalAs(UnmanagedType.BStr)] string Format);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747041)]
        void RowsAutoFit();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747042)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Border get_Border([In] BorderPart Part);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747043)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_CellValue([In] int CaseNo, [In] int VarNo);

        // Called by the Reporting Table; their DispIds are not confirmed.
        /// <summary>Applies the parts a format includes to every cell of the range.</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747044)]
        void Apply([In, MarshalAs(UnmanagedType.Interface)] Format Format);

        [DispId(1610747045)]
        bool MergeCells { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747045)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747045)] set; }

        /// <summary>The text a cell shows in place of its value (header cells: their label).</summary>
        [DispId(1610747047)]
        string CellTextString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747047)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610747047)] set; }

        /// <summary>Whether the cells show their cell text.</summary>
        [DispId(1610747049)]
        bool CellTextStyle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747049)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747049)] set; }

        [DispId(1610747051)]
        string NumberFormat { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747051)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610747051)] set; }

        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610747100)]
        double ColumnWidth { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747100)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747100)] set; }

        // Called by the Weight of Evidence solution; its DispId is not confirmed.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747102)]
        void Select();

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic HorizontalAlignment { get; set; }
        dynamic AddToMarked();
        dynamic RemoveFromMarked();
        dynamic VerticalAlignment { get; set; }
        dynamic ColumnType { get; set; }
        dynamic ColumnName { get; set; }
        dynamic Marked { get; set; }
        dynamic StaFont { get; set; }
        dynamic ColumnStats(object p1, out object p2);
    }
}
