// Stand-in for the STATISTICA host application: its Reports collection, indexed from 1 or by name;
// New adds an empty report.
using System;
using System.Collections;
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public class ReportsClass : StaDocuments
    {
        private readonly _Application application;
        private readonly List<ReportClass> reports = new List<ReportClass>();

        public ReportsClass(_Application application)
        {
            this.application = application;
        }

        public string Name => "Reports";

        public _Application Application => application;

        public _Application Parent => application;

        public int Count => reports.Count;

        public bool Visible { set { } }

        public IEnumerator GetEnumerator() => reports.GetEnumerator();

        public object this[object Index]
        {
            get
            {
                if (Index is string name)
                    return reports.Find(r => r.Name == name) ?? throw new ArgumentException("No report named " + name);
                return reports[Convert.ToInt32(Index) - 1];
            }
        }

        // Parameter, when given, is the new report's name.
        public object New(object Parameter = null)
        {
            var report = new ReportClass();
            if (Parameter is string name)
                report.Name = name;
            reports.Add(report);
            return report;
        }

        public object Open(string FileName, bool Visible = false) => throw new NotImplementedException();

        public object OpenReadOnly(string FileName, bool Visible = false) => throw new NotImplementedException();
    }
}
