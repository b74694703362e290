namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// The dialog's global settings (info box text, confidence levels, percentiles, trimming);
    /// the global settings window edits a copy, which replaces these on OK.
    /// </summary>
    public class GlobalSettings : ViewModel, IGlobalSettings
    {
        private string m_Info;
        private double m_ConfidenceLevelSD = 95;
        private double m_ConfidenceLevel = 95;
        private double m_FirstPercentile = 10;
        private double m_SecondPercentile = 90;
        private double m_TrimPercentCasesForTrimmedMean = 5;
        private double m_TrimPercentCasesForWinsorizedMean = 5;

        public GlobalSettings(ReportingTableDialog dialog)
        {
            VMobject = dialog;
        }

        public GlobalSettings(GlobalSettings source)
            : this(source.VMobject)
        {
            m_Info = source.Info;
            m_ConfidenceLevelSD = source.ConfidenceLevelSD;
            m_ConfidenceLevel = source.ConfidenceLevel;
            m_FirstPercentile = source.FirstPercentile;
            m_SecondPercentile = source.SecondPercentile;
            m_TrimPercentCasesForTrimmedMean = source.TrimPercentCasesForTrimmedMean;
            m_TrimPercentCasesForWinsorizedMean = source.TrimPercentCasesForWinsorizedMean;
        }

        public ReportingTableDialog VMobject { get; private set; }

        /// <summary>The host's auto-minimize setting while the window is open.</summary>
        public bool RestoreWindowState { get; set; }

        public string Info { get { return m_Info; } set { m_Info = value; OnPropertyChanged("Info"); } }
        public double ConfidenceLevelSD { get { return m_ConfidenceLevelSD; } set { m_ConfidenceLevelSD = value; OnPropertyChanged("ConfidenceLevelSD"); } }
        public double ConfidenceLevel { get { return m_ConfidenceLevel; } set { m_ConfidenceLevel = value; OnPropertyChanged("ConfidenceLevel"); } }
        public double FirstPercentile { get { return m_FirstPercentile; } set { m_FirstPercentile = value; OnPropertyChanged("FirstPercentile"); } }
        public double SecondPercentile { get { return m_SecondPercentile; } set { m_SecondPercentile = value; OnPropertyChanged("SecondPercentile"); } }
        public double TrimPercentCasesForTrimmedMean { get { return m_TrimPercentCasesForTrimmedMean; } set { m_TrimPercentCasesForTrimmedMean = value; OnPropertyChanged("TrimPercentCasesForTrimmedMean"); } }
        public double TrimPercentCasesForWinsorizedMean { get { return m_TrimPercentCasesForWinsorizedMean; } set { m_TrimPercentCasesForWinsorizedMean = value; OnPropertyChanged("TrimPercentCasesForWinsorizedMean"); } }
    }
}
