// Stand-in for the STATISTICA host application: the members that stat.exe adds to the host's
// spreadsheets for validation: the cases as an Areas and the case and variable headers, whose font
// keeps what is set on it (RestyleSpreadsheet colours them).
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        public Areas Cases => new AreasClass(NumberOfCases);

        public Range get_CaseHeader(int FromCase, int ToCase) => new RangeClass(null, null);

        public Range get_VariableHeader(object FromVar, object ToVar) => new RangeClass(null, null);
    }
}
