// Stand-in for the STATISTICA host application: a spreadsheet's window (see WindowClass).
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        private WindowClass window;

        public Window Window => window ?? (window = new WindowClass { Document = this });
    }
}
