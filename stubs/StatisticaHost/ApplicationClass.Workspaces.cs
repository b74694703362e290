// Stand-in for the STATISTICA host application: the member AlreRen.Workspaces reads for its
// export module: the active input spreadsheet, here the one opened or created last.
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        public Spreadsheet ActiveDataSet => spreadsheets.Count == 0 ? null : (Spreadsheet)spreadsheets[spreadsheets.Count];
    }
}
