/*
 * Declares the COM-visible settings contract for a sequential stacked 2D plot. It holds the
 * variable string, a plot type from the STATISTICA TypeOfSequentialStackedPlot enum and graph and
 * document style names. It also repeats the title, case-label, axis-scaling, sampling, coordinate,
 * fit-expression, polynomial, log-base and progress-bar members that the scatterplot, surface,
 * ternary and variability specification interfaces here declare too. Every member is a read/write
 * property with no behaviour.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    /// <summary>
    /// The fixed Guid ties this interface to its COM identity, so its member order should stay as
    /// declared.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3f7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISequentialStackedPlots2DSpecifications	
    {   
      string		
        Variables 
      {
        get;
        set;
      } // property

      /// <summary>
      /// GraphType is the only member that is specific to this plot, and its values come from the
      /// STATISTICA TypeOfSequentialStackedPlot enum.
      /// </summary>
      TypeOfSequentialStackedPlot		
        GraphType 
      {
        get;
        set;
       } // property
      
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
      /// The Hist-prefixed label and title flags use the same names as in the other specification
      /// interfaces, even though no histogram options appear in this one.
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
      /// The sampling members pair ints with bool switches, and no range or consistency between
      /// them is enforced here.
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

      /// <summary>
      /// PolynomialOrder and LogBase are STATISTICA enums, so only values defined there are valid.
      /// </summary>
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
