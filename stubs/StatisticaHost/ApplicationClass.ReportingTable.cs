// Stand-in for the STATISTICA host application: the application members that the Reporting Table (031)
// calls: analyses on an input spreadsheet (the reporting table itself, and the basic statistics analysis
// whose unique combination breakdown computes its tables, see AnalysisClass), the named cell formats and
// the spreadsheet layouts (one layout, see FormatsClass).
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private FormatsClass formats;
        private SpreadsheetLayoutsClass spreadsheetLayouts;

        public Analysis Analysis(AnalysisIdentifier AnalysisID, object Input) => new AnalysisClass(this, AnalysisID, ComClasses.Unwrap(Input));

        public Formats Formats => formats ?? (formats = new FormatsClass());

        public SpreadsheetLayouts SpreadsheetLayouts => spreadsheetLayouts ?? (spreadsheetLayouts = new SpreadsheetLayoutsClass());
    }
}
