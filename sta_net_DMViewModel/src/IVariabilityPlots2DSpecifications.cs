 /*
  * Declares the COM-visible settings for a 2D variability plot. It holds the variables string,
  * several int indexes and counts for box, mean or median and jitter choices, and switches for
  * replication, empty cells, factor boxes and overall mean or median. It adds a
  * factor-identification enum and an untyped distributions collection, followed by the shared
  * title, label, axis, sampling and progress-bar block. Unlike the other plot specification
  * interfaces, it declares no UseGraphStyle or UseDocumentStyle. Every member is read/write.
  */
 namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a46b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IVariabilityPlots2DSpecifications	
    {
        string Variables
      { 
        get;
        set;
       } // property

      /// <summary>
      /// TypeRawBox, MeanMedianIndex and JitterIndex are ints, not enums, so the contract defines
      /// no set of valid values for them.
      /// </summary>
      int TypeRawBox
      { 
        get;
        set;
       } // property

       int MeanMedianIndex
      { 
        get;
        set;
       } // property

       bool Replication
      { 
        get;
        set;
       } // property

       bool DisplayEmptyCells
      { 
        get;
        set;
       } // property

       /// <summary>
       /// IdentifyFactors is the only plot-specific member here that has a typed enum,
       /// TypeOfLastFactorsIdentify.
       /// </summary>
       TypeOfLastFactorsIdentify IdentifyFactors
      { 
        get;
        set;
       } // property

       /// <summary>
       /// JitterWidthNumUpDown is an int with no range check.
       /// </summary>
       int JitterWidthNumUpDown
      { 
        get;
        set;
       } // property

       int JitterIndex
      { 
        get;
        set;
       } // property

       bool PutBoxesAroundFactorGroups
      { 
        get;
        set;
       } // property

       bool ShowOverallMeanMedian
      { 
        get;
        set;
       } // property    
	 
      /// <summary>
      /// DistributionsCollection is typed as object, so any value can be stored. Over COM it
      /// travels as a VARIANT, and consumers must cast it back to the type they expect.
      /// </summary>
      object DistributionsCollection
      {
          get;
          set;
      } // property

      string	   
        CaseLabelVariable
      {
          get;
          set;
      } // property

      bool	  
        HistDisplayCaseLabels
      {
          get;
          set;
      } // property

      bool	  
        HistDisplayTextLabels
      {
          get;
          set;
      } // property

      bool	  
        HistDisplayDefaultTitle
      {
          get;
          set;
      } // property

      bool	  
        HistDisplayFootnote
      {
          get;
          set;
      } // property

      PositionOfTitle		
        PositionOfTitleGraph
      {
        get;
        set;
      } // property

      string	   
        DisplayTitleText
      {
          get;
          set;
      } // property

      string	   
        DisplayFootnoteText
      {
          get;
          set;
      } // property

      CaseLabelType	
        CaseLabelTypeGraph
      {
        get;
        set;
      } // property

      ScaleAxis	
        ScaleAxisGraph
      {
        get;
        set;
      } // property

      ScaleType					
        AxisTypesX
      {
        get;
        set;
      } // property

      ScaleType					
        AxisTypesY
      {
        get;
        set;
      } // property

      /// <summary>
      /// The sampling ints are not limited to any range, and the bool switches beside them are
      /// independent of them.
      /// </summary>
      int	  
        HistAppNumCases 
      {
          get;
          set;
      } // property

      int	  
        HistAppPercentCases 
      {
          get;
          set;
      } // property

      bool	  
        HistAppxNumCases 
      {
          get;
          set;
      } // property

      bool	  
        HistAppxPercentCases 
      {
          get;
          set;
      } // property

      bool	  
        HistSamplingEnable 
      {
          get;
          set;
      } // property

      PlotCoordinate	
        CoordinateSystem
      {
        get;
        set;
      } // property

      PlotOrientation	
        XYAxisPosition
      {
        get;
        set;
      } // property

      FitExpressionOption	
        DisplayFitExpressionInTitle
      {
        get;
        set;
      } // property

      PolynomialOrderType	
        PolynomialOrder
      {
        get;
        set;
      } // property

      LogOption	
        LogBase
      {
        get;
        set;
      } // property
      
      bool	  
        DisplayProgressBar
      {
          get;
          set;
      } // property
    }
}
