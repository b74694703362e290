// Stand-in for the STATISTICA host application: the SpreadsheetImporterClass members that no job uses yet. They throw.
using System;
using STATISTICA;
using SpreadsheetImporter;

namespace StatisticaHost
{
    public partial class SpreadsheetImporterClass
    {
        double _SpreadsheetImporter.get_MissingDataCode( int fieldNb) { throw new NotImplementedException(); }
        void _SpreadsheetImporter.set_MissingDataCode( int fieldNb, double val) { throw new NotImplementedException(); }
        StringMatchTypeEnum _SpreadsheetImporter.VariableDelimiterType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        StringMatchTypeEnum _SpreadsheetImporter.CaseDelimiterType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.VariableDelimiterEscape { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.CaseDelimiterEscape { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int _SpreadsheetImporter.NumberOfLinesToSkip { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        uint _SpreadsheetImporter.MaxCases { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.DecimalSeparator { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool _SpreadsheetImporter.FirstRecordIsVariableNames { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.MissingDataText { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool _SpreadsheetImporter.SkipBlankLines { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.FormatString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.OpenTextDelimiter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.CloseTextDelimiter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.OpenTextDelimiterEscape { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _SpreadsheetImporter.CloseTextDelimiterEscape { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
