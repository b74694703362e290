/*
 * Declares COM-visible crosstabulation settings: a variables string, code-handling flags, table
 * and graph toggles, statistic toggles, a highlight count, an odds-ratio value, and three strings
 * for factor tables, grouping codes and table combinations.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a195-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICrosstabulationTablesSpecifications
    {
        string Variables { get; set;}

        bool WghtdMomnts { get; set;}

        /// <summary>
        /// UseIntegerCodes and UseSelectedCodes are separate bools, and the contract lets both be
        /// true.
        /// </summary>
        bool UseIntegerCodes { get; set;}

        bool UseSelectedCodes { get; set;}

        bool StubAndBannerTable { get; set;}

        bool ReviewSummaryTables { get; set;}

        bool ThreeDHistograms { get; set;}

        bool CategorizedHistograms { get; set;}

        bool DetailedTwoWayTables { get; set;}

        bool InteractionPlotFrequencies { get; set;}

        bool DisplayLongTextLabels { get; set;}

        bool IncludeMD { get; set;}

        bool DisplayPercentsInSeparateTables { get; set;}

        /// <summary>
        /// HightlightCounts and HighlightCountsValue are spelled differently, and late-bound COM
        /// callers have to use each name exactly as declared.
        /// </summary>
        bool HightlightCounts { get; set;}

        int HighlightCountsValue { get; set;}

        bool ExpectedFreqs { get; set;}

        bool ResidualFreqs { get; set;}

        bool PercentTotalCounts { get; set;}

        bool PercentRowCounts { get; set;}

        bool PercentColumnCounts { get; set;}

        bool PearsonAndMLChiSquare { get; set;}

        bool FischerExactTable { get; set;}

        bool PhiCramersTable { get; set;}

        bool KendallsTauBandC { get; set;}

        bool Gamma { get; set;}

        bool SpearmanRankOrderCorrelation { get; set;}

        bool SomersD { get; set;}

        bool UncertaintyCoeffs { get; set;}

        bool PercentagesOptionSelected { get; set;}

        bool OddsRatio { get; set;}

        /// <summary>
        /// OddsRatioCI is an unchecked double, so the interface accepts any value.
        /// </summary>
        double OddsRatioCI { get; set;}

        string SelectedFactorTables { get; set;}

        string CodesforGroupingVars { get; set;}

        string SpecifiedTableCombinations { get; set;}
    }
}
