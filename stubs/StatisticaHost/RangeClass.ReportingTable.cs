// Stand-in for the STATISTICA host application: the range members that the Reporting Table (031) sets on
// cell ranges. A range of cells keeps them as they are set (its cells show no formats).
using STATISTICA;

namespace StatisticaHost
{
    public partial class RangeClass
    {
        public string NumberFormat { get; set; }

        public bool MergeCells { get; set; }

        public string CellTextString { get; set; }

        public bool CellTextStyle { get; set; }

        /// <summary>Applying a format keeps its serialized form (see AppliedFormat).</summary>
        public void Apply(Format Format) => ApplyFormat(Format.Serialize);
    }
}
