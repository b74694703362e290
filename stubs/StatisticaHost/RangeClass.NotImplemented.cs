// Stand-in for the STATISTICA host application: the RangeClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RangeClass
    {
        void Range.Apply( Format Format) { throw new NotImplementedException(); }
        bool Range.MergeCells { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string Range.CellTextString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Range.CellTextStyle { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void Range.Select() { throw new NotImplementedException(); }
        double Range.ColumnWidth { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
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
