using System.Linq;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// COM contract for the 2D means-with-error plot node. It follows the same shape as the other
    /// plot nodes: a settable weight and selection, plus read-only Specifications and Home.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a25e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMeansWithErrorPlots2D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        MeansWithErrorPlots2DSpecifications Specifications { get; }
        Home Home { get; }
    }

    /// <summary>
    /// Settings contract for means with error plots. Most members are stored as a script variable
    /// of the same name, as the trailing comments note. Where a comment names a different variable,
    /// such as LayoutShifted and LayoutHorizontal, keep that mapping when renaming.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a25c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMeansWithErrorPlots2DSpecifications
    {
        #region SPECIFICATION
        string Variables { get; set; }
        string SecondVariableCode { get; set; }

        TypeOfBoxPlot GraphType { get; set; }//macro in "TypeOfBoxPlot" variable
        TypeOfFit FitType { get; set; }//macro in "FitType" variable
        BoxPlotMode GraphTypeBoxPlotMode { get; set; }//macro in "GraphTypeBoxPlotMode" variable

        //quick break
        bool IntervalAuto { get; set; }//macro in "IntervalAuto" variable
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool CodesButtonEnabled { get; set; }
        bool IntervalsBoundaries { get; set; }
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        /// <summary>
        /// Unlike the matrix contract, the interval choice here also has a subsets mode.
        /// </summary>
        bool IntervalsSubsets { get; set; }
        int CategoriesNumUpDown { get; set; }

        //whisker plot
        int WhiskerIndexMean { get; set; }//macro in "WhiskerIndexMean" variable
        int WhiskerIndexMedian { get; set; }//macro in "WhiskerIndexMedian" variable
        /// <summary>
        /// This coefficient has no script variable of its own. It exists only through the UI and
        /// the stored settings name.
        /// </summary>
        double WhiskerCoefficientNumUpDown { get; set; }//no variable in go but we have UI elements and settings name
        Outlier Outliers { get; set; }//macro in "Outliers" variable
        /// <summary>
        /// The outlier coefficient only affects the plot when the Outliers setting turns outlier
        /// marking on.
        /// </summary>
        double OutliersCoefficientNumUpDown { get; set; }

        //graph tab
        MidPoint MiddlePointValue { get; set; }//macro in "MiddlePointValue" variable
        MidPointStyle MiddlePointStyle { get; set; }//macro in "MiddlePointStyle" variable
        bool PooledVariance { get; set; }
        /// <summary>
        /// LayoutShifted and LayoutOverlaid act as one layout choice.
        /// </summary>
        bool LayoutShifted { get; set; }//macro in "LayoutHorizontal" variable
        bool LayoutOverlaid { get; set; }
        bool KruskalWallis { get; set; }
        bool FTestp { get; set; }
        bool ConnectMiddlePoints { get; set; }
        bool DisplayRawData { get; set; }//macro in "DisplayRawData" variable
        BoxJitterOption Jitter { get; set; }
        int JitterWidthNumUpDown { get; set; }

        //whiskers
        int TrimDistExtrNumUpDown { get; set; }
        double WhiskerMeanStdDev { get; set; }//macro in "WhiskerMeanStdDev" variable
        double WhiskerMeanStdErr { get; set; }//macro in "WhiskerMeanStdErr" variable
        double WhiskerMeanConfInterval { get; set; }//macro in "WhiskerMeanConfInterval" variable
        double WhiskerMeanNonOutlierRange { get; set; }
        double WhiskerMeanMinMax { get; set; }
        double WhiskerMeanConstant { get; set; }
        double WhiskerMedianPercentiles { get; set; }//macro in "WhiskerMedianPercentiles" variable
        double WhiskerMedianNonOutlierRange { get; set; }
        double WhiskerMedianMinMax { get; set; }
        double WhiskerMedianConstant { get; set; }

        //other quick tabs
        bool FrequencySeverityPlot { get; set; }//macro in "FrequencySeverityPlot" variable, but read from .xml

        // Multiple subsets
        MultipleSubsetCondition MultipleSubsets { get; set; }
        // Boundaries
        bool SpecifyBoundaryRange { get; set; }// go. "SpecifyBoundaryRange"
        bool EnterUpperBoundary { get; set; }  // go. "EnterUpperBoundary"
        double BoundaryMin { get; set; }       // go. "BoundaryMin"
        double BoundaryInterval { get; set; }  // go. "BoundaryInterval"
        double BoundaryMax { get; set; }       // go. "BoundaryMax"
        string BoundaryText { get; set; }      // go. "BoundaryText"
        /// <summary>
        /// The single boundary definition is stored under the XCatBoundariesDefintion name, so it
        /// shares a stored key with the X category boundary definition below.
        /// </summary>
        TypeBoundaryDef BoundariesDefintion { get; set; } // go. "XCatBoundariesDefintion"


        #endregion

        #region  DISPLAY

        string UseGraphStyle { get; set; }//macro in "UseGraphStyle" variable
        string UseDocumentStyle { get; set; }//macro in "UseDocumentStyle" variable

        //graph layer
        bool HistYCatOn { get; set; }
        bool HistXCatOn { get; set; }

        //general
        int HistNumXCatCategories { get; set; }//macro in "HistNumXCatCategories" variable
        int HistNumYCatCategories { get; set; }//macro in "HistNumYCatCategories" variable       
        string XCategoryVariable { get; set; }//macro in "XCategoryVariable" variable
        string YCategoryVariable { get; set; }//macro in "YCategoryVariable" variable
        string FifthVariableCode { get; set; }//macro in "FifthVariableCode" variable
        string SixthVariableCode { get; set; }//macro in "SixthVariableCode" variable

        //x intervals
        bool HistXCatIntMode { get; set; }//macro in "HistXCatIntMode" variable
        bool HistXCatAuto { get; set; }//macro in "HistXCatAuto" variable
        bool HistXCatUnique { get; set; }//macro in "HistXCatUnique" variable
        bool HistXCatUnsorted { get; set; }//macro in "HistXCatUnsorted" variable
        bool HistXCatAsc { get; set; }//macro in "HistXCatAsc" variable
        bool HistXCatDesc { get; set; }//macro in "HistXCatDesc" variable
        bool HistXCatBoundaries { get; set; }//macro in "HistXCatBoundaries" variable
        bool HistXCatCategories { get; set; }//macro in "HistXCatCategories" variable
        bool HistXCatCodes { get; set; }//macro in "HistXCatCodes" variable
        bool HistXCatSubsets { get; set; }//macro in "HistXCatSubsets" variable

        //y intervals
        bool HistYCatIntMode { get; set; }//macro in "HistYCatIntMode" variable
        bool HistYCatAuto { get; set; }//macro in "HistYCatAuto" variable
        bool HistYCatUnique { get; set; }//macro in "HistYCatUnique" variable
        bool HistYCatUnsorted { get; set; }//macro in "HistYCatUnsorted" variable
        bool HistYCatAsc { get; set; }//macro in "HistYCatAsc" variable
        bool HistYCatDesc { get; set; }//macro in "HistYCatDesc" variable
        bool HistYCatBoundaries { get; set; }//macro in "HistYCatBoundaries" variable
        bool HistYCatCategories { get; set; }//macro in "HistYCatCategories" variable
        bool HistYCatCodes { get; set; }//macro in "HistYCatCodes" variable
        bool HistYCatSubsets { get; set; }//macro in "HistYCatSubsets" variable

        //layout
        bool HistLayout { get; set; }
        bool HistOverlaid { get; set; }

        //boundaries x
        bool XCatSpecifyBoundaryRange { get; set; }//macro in "XCatSpecifyBoundaryRange" variable
        bool XCatEnterUpperBoundary { get; set; }//macro in "XCatEnterUpperBoundary" variable
        double XCatBoundaryMin { get; set; }//macro in "XCatBoundaryMin" variable
        double XCatBoundaryInterval { get; set; }//macro in "XCatBoundaryInterval" variable
        double XCatBoundaryMax { get; set; }//macro in "XCatBoundaryMax" variable
        string XCatBoundaryText { get; set; }//macro in "XCatBoundaryText" variable

        //boundaries y
        bool YCatSpecifyBoundaryRange { get; set; }//macro in "YCatSpecifyBoundaryRange" variable
        bool YCatEnterUpperBoundary { get; set; }//macro in "YCatEnterUpperBoundary" variable
        double YCatBoundaryMin { get; set; }//macro in "YCatBoundaryMin" variable
        double YCatBoundaryInterval { get; set; }//macro in "YCatBoundaryInterval" variable
        double YCatBoundaryMax { get; set; }//macro in "YCatBoundaryMax" variable
        string YCatBoundaryText { get; set; }//macro in "YCatBoundaryText" variable

        TypeBoundaryDef XCatBoundariesDefintion { get; set; }//macro in "XCatBoundariesDefintion" variable
        TypeBoundaryDef YCatBoundariesDefintion { get; set; }//macro in "YCatBoundariesDefintion" variable

        //display
        string CaseLabelVariable { get; set; }//macro in "CaseLabelVariable" variable
        bool HistDisplayCaseLabels { get; set; }//macro in "HistDisplayCaseLabels" variable
        bool HistDisplayTextLabels { get; set; }//macro in "HistDisplayTextLabels" variable
        bool HistDisplayDefaultTitle { get; set; }//macro in "HistDisplayDefaultTitle" variable
        bool HistDisplayFootnote { get; set; }//macro in "HistDisplayFootnote" variable
        PositionOfTitle PositionOfTitleGraph { get; set; }//macro in "PositionOfTitleGraph" variable
        string DisplayTitleText { get; set; }//macro in "DisplayTitleText" variable
        string DisplayFootnoteText { get; set; }//macro in "DisplayFootnoteText" variable
        CaseLabelType CaseLabelTypeGraph { get; set; } //macro in "CaseLabelTypeGraph" variable
        ScaleAxis ScaleAxisGraph { get; set; }//macro in "ScaleAxisGraph" variable
        ScaleType AxisTypesX { get; set; }//macro in "AxisTypesX" variable
        ScaleType AxisTypesY { get; set; }//macro in "AxisTypesY" variable
        int HistAppNumCases { get; set; }//macro in "HistAppNumCases" variable
        int HistAppPercentCases { get; set; }//macro in "HistAppPercentCases" variable
        /// <summary>
        /// These two flags follow a single stored sampling method in the .xml settings, so exactly
        /// one of them should be true at a time.
        /// </summary>
        bool HistAppxNumCases { get; set; }//based on HistSamplingMethod but param was .XML, values read from .XML
        bool HistAppxPercentCases { get; set; }//based on HistSamplingMethod but param was .XML, values read from .XML
        bool HistSamplingEnable { get; set; }//macro in "HistSamplingEnable" variable
        PlotCoordinate CoordinateSystem { get; set; }//macro in "CoordinateSystem" variable
        PlotOrientation XYAxisPosition { get; set; }//macro in "XYAxisPosition" variable

        //fit
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }//macro in "DisplayFitExpressionInTitle" variable

        //Polynomial
        PolynomialOrderType PolynomialOrder { get; set; }//macro in "PolynomialOrder" variable

        //Exponential
        LogOption LogBase { get; set; }//macro in "LogBase" variable
       #endregion

        bool DisplayProgressBar { get; set; }//macro in "DisplayProgressBar" variable
        /// <summary>
        /// Unlike the matrix contract, separate subset conditions are kept for the X and Y category
        /// axes.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }
}
