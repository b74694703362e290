/*
 * Declares the COM-visible settings contract for a scatterplot with histograms on two variables.
 * It covers the variable selection, how each axis is sorted and split into intervals, the fit
 * types, X and Y boundary ranges, which statistics to show, title and label text, axis scaling,
 * sampling and the progress bar. Every member is a read/write property, so the interface has no
 * behaviour of its own. Many options come as parallel X and Y members, and several choices are
 * spread over separate bool flags, so keeping them consistent is left to the implementing class.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    /// <summary>
    /// ComVisible(true) with a fixed Guid publishes this interface to COM under that identity.
    /// Adding, removing or reordering members changes the layout that COM clients bound to this
    /// Guid rely on, so keep the declaration order stable.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3d9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlotsWithHistograms2DSpecifications	
    {   
      /// <summary>
      /// Variables is a single string, so any list of chosen variables reaches implementers as
      /// text, and its format is settled by the code that reads it.
      /// </summary>
      string		
        Variables 
      {
        get;
        set;
      } // property

      string		
        FirstVariableCode 
      {
        get;
        set;
      } // property

      string		
        SecondVariableCode 
      {
        get;
        set;
      } // property 

      /// <summary>
      /// XUnsorted, XAsc and XDesc are three independent flags. Nothing in the contract stops more
      /// than one of them, or none, from being true, so the implementer must decide which one takes
      /// effect.
      /// </summary>
      bool	  
        XUnsorted
      {
          get;
          set;
      } // property

      bool	  
        XAsc
      {
          get;
          set;
      } // property  

      bool	  
        XDesc
      {
          get;
          set;
      } // property
  
      /// <summary>
      /// XCategories and YCategories are plain ints with no range enforced here, so zero or
      /// negative values pass through to consumers unchanged.
      /// </summary>
      int	  
        XCategories
      {
          get;
          set;
      } // property

      int	  
        YCategories
      {
          get;
          set;
      } // property

      /// <summary>
      /// The XIntervals flags are separate bools with no exclusivity enforced, and
      /// XIntervalsBoundaries and XIntervalsSubsets further down follow the same pattern.
      /// </summary>
      bool	  
        XIntervalsIntegerMode
      {
          get;
          set;
      } // property

      bool	  
        XIntervalsUniqueValues
      {
          get;
          set;
      } // property

      bool	  
        XIntervalsCategories
      {
          get;
          set;
      } // property

      bool	  
        XIntervalsCodes
      {
          get;
          set;
      } // property

      /// <summary>
      /// The Y sort and interval flags mirror the X members one for one, so a change to the options
      /// of one axis normally needs the matching change on the other.
      /// </summary>
      bool	  
        YUnsorted
      {
          get;
          set;
      } // property

      bool	  
        YAsc
      {
          get;
          set;
      } // property

      bool	  
        YDesc
      {
          get;
          set;
      } // property

      bool	  
        YIntervalsIntegerMode
      {
          get;
          set;
      } // property

      bool	  
        YIntervalsUniqueValues
      {
          get;
          set;
      } // property

      bool	  
        YIntervalsCategories
      {
          get;
          set;
      } // property

      bool	  
        YIntervalsCodes
      {
          get;
          set;
      } // property

      /// <summary>
      /// FitType and HistFitType take their allowed values from the STATISTICA enums TypeOfFit and
      /// TypeOfHistogramFit, which come from the global::STATISTICA import above.
      /// </summary>
      TypeOfFit		
        FitType 
      {
        get;
        set;
      } // property 

      TypeOfHistogramFit 	
        HistFitType
      {
        get;
        set;
      } // property

      bool	  
        XIntervalsBoundaries 
      {
        get;
        set;
      } // property

      bool	  
        YIntervalsBoundaries
      {
        get;
        set;
      } // property

      bool	  
        XIntervalsSubsets 
      {
        get;
        set;
      } // property

      bool	  
        YIntervalsSubsets
      {
        get;
        set;
      } // property

      /// <summary>
      /// HistAdvCategories is an unchecked int, like the other category counts in this interface.
      /// </summary>
      int	  		
        HistAdvCategories
      {
          get;
          set;
      } // property

      /// <summary>
      /// HistSharpiro_Wilk and HistKolmogorovSmimov are the member names COM clients see, so
      /// renaming either one breaks callers that use these names.
      /// </summary>
      bool	  
        HistSharpiro_Wilk
      {
          get;
          set;
      } // property

      bool	  
        HistTotalCount
      {
          get;
          set;
      } // property

      bool	  
        BreaksBetweenColumns
      {
          get;
          set;
      } // property

      bool	  
        HistDescStatistics
      {
          get;
          set;
      } // property

      bool	  
        HistKolmogorovSmimov
      {
          get;
          set;
      } // property

      /// <summary>
      /// RSquare, CorrelationAndP and RegressionEquation are independent bools, so any combination
      /// of them can be requested.
      /// </summary>
      bool	  
        RSquare
      {
          get;
          set;
      } // property
   
      bool	  
        CorrelationAndP
      {
          get;
          set;
      } // property

      bool	  
        RegressionEquation
      {
          get;
          set;
      } // property

      bool	  
        HistParetoChart
      {
          get;
          set;
      } // property

      bool	  
        HistBreaks
      {
          get;
          set;
      } // property

      bool	  
        HistShowPercentages
      {
          get;
          set;
      } // property

      /// <summary>
      /// HistIntervalAuto has no axis prefix while YHistIntervalAuto has one, and the contract
      /// itself ties neither of them to an axis.
      /// </summary>
      bool	  
        HistIntervalAuto
      {
          get;
          set;
      } // property

      bool	  
        YHistIntervalAuto 
      {
          get;
          set;
      } // property

      /// <summary>
      /// XHistogramSize and YHistogramSize are ints with no range check in the contract.
      /// </summary>
      int	  
        XHistogramSize 
      {
          get;
          set;
      } // property

      int	  
        YHistogramSize
      {
          get;
          set;
      } // property

      /// <summary>
      /// This is the unprefixed boundary group, and the Y-prefixed group below repeats it. Nothing
      /// here checks that BoundaryMin is below BoundaryMax or that BoundaryInterval is positive, so
      /// an interval of 0 or a reversed range reaches consumers as given.
      /// </summary>
      bool	  
        SpecifyBoundaryRange 
      {
        get;
        set;
      } // property

      bool	  
        EnterUpperBoundary 
      {
        get;
        set;
      } // property

      double	   
        BoundaryMin
      {
          get;
          set;
      } // property

      double	   
        BoundaryInterval 
      {
          get;
          set;
      } // property

      double	   
        BoundaryMax 
      {
          get;
          set;
      } // property

      string	   
        BoundaryText
      {
          get;
          set;
      } // property

      /// <summary>
      /// BoundariesDefintion takes a STATISTICA TypeBoundaryDef value, and YBoundariesDefintion
      /// below is its counterpart with the same spelling.
      /// </summary>
      TypeBoundaryDef	
        BoundariesDefintion
      {
        get;
        set;
      } // property

      bool	  
        YSpecifyBoundaryRange 
      {
        get;
        set;
      } // property

      bool	  
        YEnterUpperBoundary 
      {
        get;
        set;
      } // property

      double	   
        YBoundaryMin
      {
          get;
          set;
      } // property

      double	   
        YBoundaryInterval 
      {
          get;
          set;
      } // property

      double	   
        YBoundaryMax 
      {
          get;
          set;
      } // property

      string	   
        YBoundaryText
      {
          get;
          set;
      } // property

      TypeBoundaryDef	
        YBoundariesDefintion
      {
        get;
        set;
      } // property

      /// <summary>
      /// UseGraphStyle and UseDocumentStyle refer to styles through plain strings, not through
      /// typed objects.
      /// </summary>
      string	   
        UseGraphStyle
      {
          get;
          set;
      } // property

      string	   
        UseDocumentStyle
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

      /// <summary>
      /// The HistDisplay flags and the DisplayTitleText and DisplayFootnoteText strings are
      /// independent members, so text can be set while its matching flag is false.
      /// </summary>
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

      /// <summary>
      /// ScaleAxisGraph, AxisTypesX and AxisTypesY use STATISTICA enum types, so their valid values
      /// are defined outside this namespace.
      /// </summary>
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
      /// HistAppNumCases and HistAppPercentCases are ints, while HistAppxNumCases,
      /// HistAppxPercentCases and HistSamplingEnable are bools. Nothing here keeps the percent
      /// value within 0 to 100 or requires the flags to agree with one another.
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

      /// <summary>
      /// The members from here to the end, apart from DisplayProgressBar, take STATISTICA enum
      /// values for the coordinate system, axis position, fit expression, polynomial order and log
      /// base.
      /// </summary>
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
