// Stand-in for the STATISTICA host application: an analysis on an input spreadsheet, as the Reporting
// Table (sta_net_rpt_m) and stat.exe drive it. It keeps the options set on it (case selection, case weights)
// and computes nothing itself: its dialog does. A reporting table analysis (scReportingTable) has the WPF
// host dialog (WPFHostClass); a basic statistics analysis (scBasicStatistics) has the startup panel
// (BasStartupClass), and Run with the unique combination breakdown chosen there makes the breakdown
// (BreakdownClass) its dialog; a rapid deployment analysis (scRapidDeploy) has its startup panel
// (RAPStartupClass). Each analysis is registered under its document id with the host's registry
// of open analyses (stubs/native stl_asup), where AnalysisFromGUID finds it again.
using System;
using System.Runtime.InteropServices;
using STABasicStatistics;
using STATISTICA;

namespace StatisticaHost
{
    public partial class AnalysisClass : STATISTICA.Analysis
    {
        [DllImport("stl_asup", CharSet = CharSet.Unicode)]
        private static extern void StubRegisterAnalysis(string guid, IntPtr analysis);

        public AnalysisClass(ApplicationClass application, AnalysisIdentifier id, object input)
        {
            Application = application;
            DataFile = input;
            if (id == AnalysisIdentifier.scReportingTable)
                Dialog = new WPFHostClass();
            else if (id == AnalysisIdentifier.scBasicStatistics)
                Dialog = new BasStartupClass();
            else if (id == AnalysisIdentifier.scRapidDeploy)
                Dialog = new RAPStartupClass(DataFile);
            try
            {
                StubRegisterAnalysis(DocumentId, Marshal.GetIUnknownForObject(this));
            }
            catch (DllNotFoundException)
            {
                // without the native stand-in beside this assembly, the analysis cannot be looked up by its id
            }
        }

        public STATISTICA.Application Application { get; }

        public object Dialog { get; private set; }

        public object DataFile { get; }

        public string DocumentId { get; } = Guid.NewGuid().ToString("B");

        public bool Closed { get; private set; }

        public SelectionConditionSource SelectionConditionSource { get; set; }

        public SelectionCondition SelectionCondition { get; } = new SelectionConditionClass();

        public CaseWeightSource CaseWeightSource { get; set; }

        public CaseWeight CaseWeight { get; } = new CaseWeightClass();

        /// <summary>Runs the statistic chosen on the startup panel: the unique combination breakdown becomes the dialog.</summary>
        public int Run()
        {
            var startup = Dialog as BasStartupClass;
            if (startup != null && startup.Statistics == BasicStatisticsConstants.scBasUniqueCombinationBreakdown)
                Dialog = new BreakdownClass((_Spreadsheet)DataFile);
            return 0;
        }

        public void Close() => Closed = true;
    }

    /// <summary>A case selection: kept as it is set; the stand-in selects every case.</summary>
    public partial class SelectionConditionClass : SelectionCondition
    {
        public bool Enabled { get; set; }
        public string IncludeExpression { get; set; } = "";
        public string ExcludeExpression { get; set; } = "";
        public string IncludeList { get; set; } = "";
        public string ExcludeList { get; set; } = "";
    }

    /// <summary>Case weights: kept as they are set; the stand-in weighs every case 1.</summary>
    public partial class CaseWeightClass : CaseWeight
    {
        public bool Enabled { get; set; }
        public object Variable { get; set; }
    }

    /// <summary>The startup panel of Basic Statistics, where the kind of analysis is chosen.</summary>
    public partial class BasStartupClass : BasStartup
    {
        public BasicStatisticsConstants Statistics { get; set; }
    }

    /// <summary>The host window that a WPF analysis dialog (IAnalysisDialog) is shown in.</summary>
    public partial class WPFHostClass : STAWPFHost.IWPFHost
    {
        public string DefaultFolderName { get; set; }
    }
}
