// Stand-in for the STATISTICA host application: the application members that StatAFLib (the PI/AF
// helper) calls: analysis warnings, kept in memory; no debug log (DebugLog is null, so nothing is
// logged); and the raw-data (StaSpreadsheet) view of a spreadsheet, which in the stand-in is the
// spreadsheet itself (its public SetData and VariableSetTextType are what late-bound callers reach).
using System;
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        /// <summary>Every analysis warning, as "name1: message".</summary>
        public readonly List<string> AnalysisWarnings = new List<string>();

        public object DebugLog => null;

        public void AddAnalysisWarning(string Message, string name1, string name2, string macrodetails) => AnalysisWarnings.Add(name1 + ": " + Message);

        public object StaSpreadsheetFromSpreadsheet(_Spreadsheet Spreadsheet) => Spreadsheet;

        public _Spreadsheet SpreadsheetFromStaSpreadsheet(object staSpreadsheet) => (_Spreadsheet)staSpreadsheet;
    }
}
