// Stand-in for the STATISTICA host application: its Spreadsheets collection, indexed from 1 or by
// name; New adds an empty spreadsheet.
using System;
using System.Collections;
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetsClass : StaDocuments
    {
        private readonly _Application application;
        private readonly List<SpreadsheetClass> spreadsheets = new List<SpreadsheetClass>();

        public SpreadsheetsClass(_Application application)
        {
            this.application = application;
        }

        public string Name => "Spreadsheets";

        public _Application Application => application;

        public _Application Parent => application;

        public int Count => spreadsheets.Count;

        public bool Visible { set { } }

        public IEnumerator GetEnumerator() => spreadsheets.GetEnumerator();

        public object this[object Index]
        {
            get
            {
                if (Index is string name)
                    return spreadsheets.Find(s => s.Name == name) ?? throw new ArgumentException("No spreadsheet named " + name);
                return spreadsheets[Convert.ToInt32(Index) - 1];
            }
        }

        // Parameter, when given, is the new spreadsheet's name.
        public object New(object Parameter = null)
        {
            var spreadsheet = new SpreadsheetClass(application, Parameter as string ?? "Spreadsheet" + (spreadsheets.Count + 1));
            spreadsheets.Add(spreadsheet);
            return spreadsheet;
        }
    }
}
