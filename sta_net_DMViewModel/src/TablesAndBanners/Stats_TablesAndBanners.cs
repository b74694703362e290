namespace AlreRen.DataMinerNodes.ViewModel.TablesAndBanners
{
    /// <summary>
    ///     This class represents the Statistics options in the Tables and Banners Dialog.
    /// </summary>
    public class Stats_TablesAndBanners
    {
        #region Global Variables

        public bool m_ExpectedFreqs, m_ResidualFreqs;

        public bool m_PercentTotalCounts, m_PercentRowCounts, m_PercentColumnCounts;

        public bool m_PearsonAndMLChiSquare, m_FischerExactTable, m_PhiCramersTable;

        public bool m_KendallsTauBandC, m_Gamma, m_SpearmanRankOrderCorrelation, m_SomersD, m_UncertaintyCoeffs;

        /// <summary>
        ///     Display percentages in separate table.
        /// </summary>
        public bool m_DisplayPercentsInSeparateTables;

        public bool m_IncludeMD;

        public bool m_InteractionPlotFrequencies;

        public bool m_OddsRatio;

        public bool m_PercentagesOptionSelected;

        public bool m_ReviewSummaryTables, m_ThreeDHistograms, m_CategorizedHistograms, m_DetailedTwoWayTables;

        /// <summary>
        /// Long labels, count highlighting and the stub and banner table are on by default; the
        /// other options start off.
        /// </summary>
        public bool m_DisplayLongTextLabels = true;

        /// <summary>
        ///     Global variable to determine whether or not high counts will be highlighted.
        /// </summary>
        public bool m_HightlightCounts = true;

        /// <summary>
        /// The count threshold used when m_HightlightCounts is set.
        /// </summary>
        public int m_HighlightCountsValue = 10;

        /// <summary>
        /// Confidence level for the odds ratio interval, given as a percentage.
        /// </summary>
        public double m_OddsRatioCI = 95.0;

        /// <summary>
        ///     A boolean that represents whether or not the stub and banner table should be displayed.
        /// </summary>
        public bool m_StubAndBannerTable = true;

        #endregion
    }
}
