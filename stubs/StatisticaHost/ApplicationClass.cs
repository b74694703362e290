// Stand-in for the STATISTICA host application: the Application object that plug-ins are handed.
// It holds the open spreadsheets; no window, no analyses, and it raises no events.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass : STATISTICA.Application
    {
        private readonly SpreadsheetsClass spreadsheets;

        public ApplicationClass()
        {
            spreadsheets = new SpreadsheetsClass(this);
        }

        public string Name => "STATISTICA";

        public StaDocuments Spreadsheets => spreadsheets;

        public bool Visible { get; set; }

        // Nobody sits in front of the stand-in.
        public bool Interactive => false;
    }
}
