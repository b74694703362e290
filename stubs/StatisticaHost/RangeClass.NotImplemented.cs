// Stand-in for the STATISTICA host application: the RangeClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RangeClass
    {
        void Range.Select() { throw new NotImplementedException(); }
        double Range.ColumnWidth { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
