/*
 * Declares the COM-visible settings for a t-test on dependent samples. It holds a variables
 * string, weighting and degrees-of-freedom flags, missing-data handling, which tables and plots to
 * produce, variance tests, confidence and highlighting levels and the box-plot variants. All
 * members are read/write properties.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a1bf-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITTestForDependentSamples
    {   
      string Variables
      { 
        get;
        set;
       } // property

        /// <summary>
        /// WghtdMomnts and the two Df flags are independent bools, so both Df flags can be true at
        /// once unless the implementer rules that out.
        /// </summary>
        bool WghtdMomnts
      { 
        get;
        set;
       } // property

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
      /// CasewiseDeletionOfMD and PairwiseDeletionOfMD are not mutually exclusive in the contract.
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

      /// <summary>
      /// LevenesTest and BrownForsytheTest appear here but not in the single-sample interface.
      /// </summary>
      bool LevenesTest
      { 
        get;
        set;
       } // property

      bool BrownForsytheTest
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
      /// ConfidenceLimitForEstimates and PLevelForHighlighting are doubles with no range check
      /// here.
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

      /// <summary>
      /// DisplayMatrixOfTTestsMeans and DisplayDetailedTableOfResults are separate output switches.
      /// </summary>
      bool DisplayMatrixOfTTestsMeans
      { 
        get;
        set;
       } // property

      bool DisplayDetailedTableOfResults
      { 
        get;
        set;
       } // property

      /// <summary>
      /// The four BoxWhisker_ flags can be set in any combination.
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
