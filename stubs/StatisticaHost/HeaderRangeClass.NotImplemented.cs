// Stand-in for the STATISTICA host application: the HeaderRangeClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class HeaderRangeClass
    {
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
        void Range.ApplyFormat( string Format) { throw new NotImplementedException(); }
        void Range.RowsAutoFit() { throw new NotImplementedException(); }
        Border Range.get_Border( BorderPart Part) { throw new NotImplementedException(); }
        object Range.get_CellValue( int CaseNo, int VarNo) { throw new NotImplementedException(); }
        void Range.Select() { throw new NotImplementedException(); }
        object Range.RawData { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double Range.ColumnWidth { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void Range.Clear() { throw new NotImplementedException(); }
        void Range.AutoFit() { throw new NotImplementedException(); }
        void Range.Apply( Format Format) { throw new NotImplementedException(); }
        string Range.Text { get { throw new NotImplementedException(); } }
        string Range.NumberFormat { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.AddToMarked() { throw new NotImplementedException(); }
        dynamic Range.RemoveFromMarked() { throw new NotImplementedException(); }
        dynamic Range.HorizontalAlignment { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.VerticalAlignment { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.ColumnType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.ColumnName { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.Marked { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.StaFont { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic Range.ColumnStats(object p1, out object p2) { throw new NotImplementedException(); }
    }
}
