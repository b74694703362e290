// Stand-in for the STATISTICA host application: a report keeps its name and text.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ReportClass : STATISTICA.Report
    {
        public ReportClass()
        {
            Name = "Report";
            SelectionText = "";
            Margins = new ReportMargins();
        }

        public string Name { get; set; }

        public string SelectionText { get; set; }

        // Read and set late-bound (Margins.Left, Margins.Right, in inches); they change no text.
        public ReportMargins Margins { get; }

        public class ReportMargins
        {
            public double Left { get; set; }
            public double Right { get; set; }
            public double Top { get; set; }
            public double Bottom { get; set; }
        }

        bool _Report.TreeVisible { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ReportObject _Report.InsertFile(string FilePath) { throw new NotImplementedException(); }
        event ReportEvents_OpenEventHandler ReportEvents_Event.Open { add { } remove { } }
        event ReportEvents_ActivateEventHandler ReportEvents_Event.Activate { add { } remove { } }
        event ReportEvents_DeactivateEventHandler ReportEvents_Event.Deactivate { add { } remove { } }
        event ReportEvents_SelectionChangedEventHandler ReportEvents_Event.SelectionChanged { add { } remove { } }
        event ReportEvents_BeforeRightClickEventHandler ReportEvents_Event.BeforeRightClick { add { } remove { } }
        event ReportEvents_BeforeCloseEventHandler ReportEvents_Event.BeforeClose { add { } remove { } }
        event ReportEvents_BeforeSaveEventHandler ReportEvents_Event.BeforeSave { add { } remove { } }
        event ReportEvents_BeforePrintEventHandler ReportEvents_Event.BeforePrint { add { } remove { } }
        event ReportEvents_OnCloseEventHandler ReportEvents_Event.OnClose { add { } remove { } }
        event ReportEvents_BeforeAddToWorkbookEventHandler ReportEvents_Event.BeforeAddToWorkbook { add { } remove { } }
        event ReportEvents_EnterpriseLoadEventHandler ReportEvents_Event.EnterpriseLoad { add { } remove { } }
        event ReportEvents_EnterpriseAfterInsertEventHandler ReportEvents_Event.EnterpriseAfterInsert { add { } remove { } }
        event ReportEvents_EnterpriseBeforeOutputEventHandler ReportEvents_Event.EnterpriseBeforeOutput { add { } remove { } }
        event ReportEvents_EnterpriseAfterOutputEventHandler ReportEvents_Event.EnterpriseAfterOutput { add { } remove { } }
    }
}
