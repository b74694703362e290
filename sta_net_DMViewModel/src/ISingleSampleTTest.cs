/*
 * Declares the COM-visible settings for a single-sample t-test. It holds a variables string,
 * weighting and degrees-of-freedom flags, missing-data handling, which tables and plots to
 * produce, the constant or user-defined constants to test means against, and confidence and
 * highlighting levels. All members are read/write properties, and no member enforces that paired
 * alternatives exclude each other.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a1c6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISingleSampleTTest
    {   
      string Variables
      { 
        get;
        set;
       } // property

        bool WghtdMomnts
      { 
        get;
        set;
       } // property

      /// <summary>
      /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate bools, so both or neither can be true,
      /// and the implementer decides which one applies.
      /// </summary>
      bool DfEqualsWMinus1
      { 
        get;
        set;
       } // property

      bool DfEqualsNMinus1
      { 
        get;
        set;
       } // property

      /// <summary>
      /// CasewiseDeletionOfMD and PairwiseDeletionOfMD are likewise independent flags with no
      /// exclusivity in the contract.
      /// </summary>
      bool CasewiseDeletionOfMD
      { 
        get;
        set;
       } // property

      bool PairwiseDeletionOfMD
      { 
        get;
        set;
       } // property

      bool SummaryTTests
      { 
        get;
        set;
       } // property

      bool BoxWhiskerPlot
      { 
        get;
        set;
       } // property

      bool Histograms
      { 
        get;
        set;
       } // property

      bool NormalPlots
      { 
        get;
        set;
       } // property

      bool HalfNormalPlots
      { 
        get;
        set;
       } // property

      bool DetrendedNormalPlots
      { 
        get;
        set;
       } // property

      bool TestMeansAgainstConstant
      { 
        get;
        set;
       } // property

      /// <summary>
      /// Constant is a double that exists beside its TestMeansAgainstConstant flag.
      /// UserDefinedConstants below is a string, so several constants arrive as text that the
      /// consumer must parse.
      /// </summary>
      double Constant
      { 
        get;
        set;
       } // property

      bool TestMeansAgainstUserDefinedConstants
      { 
        get;
        set;
       } // property

      string UserDefinedConstants
      { 
        get;
        set;
       } // property

      bool DisplayLongVariableNames
      { 
        get;
        set;
       } // property

      bool TTestWithSeparateVarianceEstimates
      { 
        get;
        set;
       } // property

      bool ConfidenceIntervalForEstimates
      { 
        get;
        set;
       } // property

      /// <summary>
      /// ConfidenceLimitForEstimates and PLevelForHighlighting are doubles with no range check in
      /// the contract.
      /// </summary>
      double ConfidenceLimitForEstimates
      { 
        get;
        set;
       } // property

      double PLevelForHighlighting
      { 
        get;
        set;
       } // property

      bool HotellingsTSquare
      { 
        get;
        set;
       } // property

      /// <summary>
      /// The four BoxWhisker_ flags are independent bools, so any number of them can be set at the
      /// same time.
      /// </summary>
      bool BoxWhisker_Median_Quartiles_Range
      { 
        get;
        set;
       } // property

      bool BoxWhisker_Mean_SE_SD
      { 
        get;
        set;
       } // property

      bool BoxWhisker_Mean_SD
      { 
        get;
        set;
       } // property

      bool BoxWhisker_Mean_SE
      { 
        get;
        set;
       } // property
    }
}
