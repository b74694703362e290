// Stand-in for the STATISTICA host application: what the monitor deployment wizard (Monitor) asks of the
// analysis whose model it deploys: the state of the analysis window, which the wizard minimizes while it
// works on the enterprise server (kept as it is set).
namespace StatisticaHost
{
    public partial class AnalysisClass
    {
        public bool Minimize { get; set; }
    }
}
