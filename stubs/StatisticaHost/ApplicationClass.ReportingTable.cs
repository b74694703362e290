// Stand-in for the STATISTICA host application: the application members that the Reporting Table (sta_net_rpt_m)
// calls: analyses on an input spreadsheet (the reporting table itself, and the basic statistics analysis
// whose unique combination breakdown computes its tables, see AnalysisClass) and the spreadsheet layouts
// (one layout, see FormatsClass).
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private SpreadsheetLayoutsClass spreadsheetLayouts;

        public Analysis Analysis(AnalysisIdentifier AnalysisID, object Input) => new AnalysisClass(this, AnalysisID, ComClasses.Unwrap(Input));

        public SpreadsheetLayouts SpreadsheetLayouts => spreadsheetLayouts ?? (spreadsheetLayouts = new SpreadsheetLayoutsClass());
    }
}
