/*
 * Declares the COM-visible settings for stub-and-banner tables. It holds a variables string,
 * weighting and code-selection flags, which tables and plots to produce, count highlighting,
 * expected, residual and percentage counts, and a set of association statistics. It also carries
 * an odds-ratio confidence value and string lists of selected factor tables and grouping codes.
 * Every member is a read/write property.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a193-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IStubAndBannerTablesSpecifications	
    {   
      string Variables
      { 
        get;
        set;
       } // property

      /// <summary>
      /// WghtdMomnts has the same name and type as the member of that name in the t-test
      /// interfaces.
      /// </summary>
      bool WghtdMomnts
      { 
        get;
        set;
       } // property

      /// <summary>
      /// UseIntegerCodes and UseSelectedCodes are separate bools, so the contract allows both or
      /// neither to be set.
      /// </summary>
      bool UseIntegerCodes
      { 
        get;
        set;
       } // property

      bool UseSelectedCodes
      { 
        get;
        set;
       } // property

      bool StubAndBannerTable
      { 
        get;
        set;
       } // property

      bool ReviewSummaryTables
      { 
        get;
        set;
       } // property

      bool ThreeDHistograms
      { 
        get;
        set;
       } // property

      bool CategorizedHistograms
      { 
        get;
        set;
       } // property

      bool DetailedTwoWayTables
      { 
        get;
        set;
       } // property

      bool InteractionPlotFrequencies
      { 
        get;
        set;
       } // property

      bool DisplayLongTextLabels
      { 
        get;
        set;
       } // property

      bool IncludeMD
      { 
        get;
        set;
       } // property

      bool DisplayPercentsInSeparateTables
      { 
        get;
        set;
       } // property

      /// <summary>
      /// HightlightCounts and HighlightCountsValue are spelled differently, so search for both
      /// spellings when tracing highlighting. The value is an int with no range check.
      /// </summary>
      bool HightlightCounts
      { 
        get;
        set;
       } // property

      int HighlightCountsValue
      { 
        get;
        set;
       } // property

      /// <summary>
      /// The frequency and percentage flags are independent of one another, and
      /// PercentagesOptionSelected is just one more bool among them.
      /// </summary>
      bool ExpectedFreqs
      { 
        get;
        set;
       } // property

      bool ResidualFreqs
      { 
        get;
        set;
       } // property

      bool PercentTotalCounts
      { 
        get;
        set;
       } // property

      bool PercentRowCounts
      { 
        get;
        set;
       } // property

      bool PercentColumnCounts
      { 
        get;
        set;
       } // property

      bool PearsonAndMLChiSquare
      { 
        get;
        set;
       } // property

      /// <summary>
      /// FischerExactTable is the name that COM clients bind to, so renaming it breaks those
      /// callers.
      /// </summary>
      bool FischerExactTable
      { 
        get;
        set;
       } // property

      bool PhiCramersTable
      { 
        get;
        set;
       } // property

      bool KendallsTauBandC
      { 
        get;
        set;
       } // property

      bool Gamma
      { 
        get;
        set;
       } // property

      bool SpearmanRankOrderCorrelation
      { 
        get;
        set;
       } // property

      bool SomersD
      { 
        get;
        set;
       } // property

      bool UncertaintyCoeffs
      { 
        get;
        set;
       } // property

      bool PercentagesOptionSelected
      { 
        get;
        set;
       } // property

      bool OddsRatio
      { 
        get;
        set;
       } // property

      /// <summary>
      /// OddsRatioCI is a double that stands beside the OddsRatio flag, and nothing here limits its
      /// range.
      /// </summary>
      double OddsRatioCI
      { 
        get;
        set;
       } // property

      /// <summary>
      /// SelectedFactorTables and CodesforGroupingVars carry their selections as strings, and their
      /// format is set by the code that reads them.
      /// </summary>
      string SelectedFactorTables
      { 
        get;
        set;
       } // property

      string CodesforGroupingVars
      { 
        get;
        set;
       } // property
    }
}
