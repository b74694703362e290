// Stand-in for the STATISTICA host application: the number format that the Reporting Table (sta_net_rpt_m) sets on
// cell ranges. A range of cells keeps it as it is set (its cells show no formats).
namespace StatisticaHost
{
    public partial class RangeClass
    {
        public string NumberFormat { get; set; }
    }
}
