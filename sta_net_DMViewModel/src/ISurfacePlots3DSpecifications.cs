/*
 * Declares the COM-visible settings for a 3D surface plot. It holds the variables string, a
 * raw-data toggle, a fit type, and two categorization sides, X and Y. Each side has an on flag, a
 * category count, a category variable, interval and sort flags, a boundary range and a
 * multiple-subset condition. The title, label, axis, sampling and progress-bar members shared with
 * the other plot specification interfaces follow these. Every member is a read/write property, and
 * the parallel X and Y groups are kept consistent only by the implementing class.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a3e8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISurfacePlots3DSpecifications	
    {   
      string		
        Variables 
      {
        get;
        set;
      } // property

      /// <summary>
      /// ShowRawDataPoints is a plain bool that is independent of FitType.
      /// </summary>
      bool		
        ShowRawDataPoints 
      {
        get;
        set;
      } // property

      /// <summary>
      /// FitType uses the STATISTICA enum TypeOf3DXYZFit, so it takes a different type from the
      /// FitType in the 2D scatterplot specifications.
      /// </summary>
      TypeOf3DXYZFit		
        FitType 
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

            /// <summary>
            /// HistYCatOn is declared before HistXCatOn, and the declaration order is part of the
            /// COM layout, so keep it as it is.
            /// </summary>
            bool	  
          HistYCatOn 
      {
        get;
        set;
      } // property

      bool	  
        HistXCatOn 
      {
        get;
        set;
      } // property


      /// <summary>
      /// HistNumXCatCategories and HistNumYCatCategories are unchecked ints.
      /// </summary>
      int	  
        HistNumXCatCategories
      {
          get;
          set;
      } // property

      int	  
        HistNumYCatCategories
      {
          get;
          set;
      } // property

      /// <summary>
      /// XCategoryVariable, YCategoryVariable, FifthVariableCode and SixthVariableCode all hold
      /// their values as strings.
      /// </summary>
      string	   
        XCategoryVariable
      {
          get;
          set;
      } // property

      string	   
        YCategoryVariable
      {
          get;
          set;
      } // property

      string	   
        FifthVariableCode
      {
          get;
          set;
      } // property

      string	   
        SixthVariableCode
      {
          get;
          set;
      } // property


            /// <summary>
            /// The HistXCat flags, from IntMode through Subsets, are independent bools, so the
            /// contract allows several of the sort or interval choices to be set at the same time.
            /// </summary>
            bool	  
        HistXCatIntMode
      {
          get;
          set;
      } // property

            bool	  
        HistXCatAuto
      {
          get;
          set;
      } // property

      bool	  
        HistXCatUnique
      {
          get;
          set;
      } // property

      bool	  
        HistXCatUnsorted
      {
          get;
          set;
      } // property

      bool	  
        HistXCatAsc
      {
          get;
          set;
      } // property

      bool	  
        HistXCatDesc
      {
          get;
          set;
      } // property

      bool	  
        HistXCatBoundaries
      {
          get;
          set;
      } // property
 
      bool	  
        HistXCatCategories
      {
          get;
          set;
      } // property

      bool	  
        HistXCatCodes
      {
          get;
          set;
      } // property

      bool	  
        HistXCatSubsets
      {
          get;
          set;
      } // property

            /// <summary>
            /// The HistYCat flags mirror the HistXCat flags one for one, so a change on one side
            /// normally needs the matching change on the other.
            /// </summary>
            bool	  
        HistYCatIntMode
      {
          get;
          set;
      } // property

            bool	  
        HistYCatAuto
      {
          get;
          set;
      } // property

      bool	  
        HistYCatUnique
      {
          get;
          set;
      } // property

      bool	  
        HistYCatUnsorted
      {
          get;
          set;
      } // property

      bool	  
        HistYCatAsc
      {
          get;
          set;
      } // property

      bool	  
        HistYCatDesc
      {
          get;
          set;
      } // property

      bool	  
        HistYCatBoundaries
      {
          get;
          set;
      } // property
 
      bool	  
        HistYCatCategories
      {
          get;
          set;
      } // property

      bool	  
        HistYCatCodes
      {
          get;
          set;
      } // property

      bool	  
        HistYCatSubsets
      {
          get;
          set;
      } // property

            /// <summary>
            /// HistLayout and HistOverlaid are separate bools, so both can be true at once.
            /// </summary>
            bool	  
        HistLayout
      {
          get;
          set;
      } // property

      bool	  
        HistOverlaid
      {
          get;
          set;
      } // property

      /// <summary>
      /// The XCat and YCat boundary groups do not check that Min is below Max or that Interval is
      /// positive.
      /// </summary>
      bool	  
        XCatSpecifyBoundaryRange 
      {
        get;
        set;
      } // property

      bool	  
        XCatEnterUpperBoundary 
      {
        get;
        set;
      } // property

      double	   
        XCatBoundaryMin
      {
          get;
          set;
      } // property

      double	   
        XCatBoundaryInterval 
      {
          get;
          set;
      } // property

      double	   
        XCatBoundaryMax 
      {
          get;
          set;
      } // property

      string	   
        XCatBoundaryText
      {
          get;
          set;
      } // property

      bool	  
        YCatSpecifyBoundaryRange 
      {
        get;
        set;
      } // property

      bool	  
        YCatEnterUpperBoundary 
      {
        get;
        set;
      } // property

      double	   
        YCatBoundaryMin
      {
          get;
          set;
      } // property

      double	   
        YCatBoundaryInterval 
      {
          get;
          set;
      } // property

      double	   
        YCatBoundaryMax 
      {
          get;
          set;
      } // property

      string	   
        YCatBoundaryText
      {
          get;
          set;
      } // property

     /// <summary>
     /// XCatBoundariesDefintion and YCatBoundariesDefintion take STATISTICA TypeBoundaryDef values.
     /// </summary>
     TypeBoundaryDef	
        XCatBoundariesDefintion
      {
        get;
        set;
      } // property
    
     TypeBoundaryDef	
        YCatBoundariesDefintion
      {
        get;
        set;
      } // property  

      /// <summary>
      /// From here to DisplayProgressBar, the members repeat the block shared with the other plot
      /// specification interfaces.
      /// </summary>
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
      /// The sampling ints have no range limits, and the bool switches beside them are not tied to
      /// them.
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

      /// <summary>
      /// XCatMultipleSubsets and YCatMultipleSubsets are MultipleSubsetCondition objects. They are
      /// settable, so a caller can replace them outright instead of only editing them.
      /// </summary>
      MultipleSubsetCondition     
        XCatMultipleSubsets
      {
        get;
        set;
      } // property
      
      MultipleSubsetCondition     
        YCatMultipleSubsets
      {
        get;
        set;
      } // property
    }
}
