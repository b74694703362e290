/*
 * Declares the COM-exposed contract for a matrix plot. An outer object holds case weighting, a
 * selection condition, a read-only specifications object and a read-only home reference, and a
 * separate interface lists the matrix specifications. Unlike the per-axis X and Y categorization
 * in the other plot settings, these specifications keep a single set of interval, sorting,
 * boundary and multiple-subset settings. Alongside them sit matrix-specific choices such as
 * histogram or box-plot display, pairwise or casewise handling and correlation statistics. Nothing
 * in either interface stores or checks a value.
 */
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [GuidAttribute("c9e2a42b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMatrixPlots
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// With no setter, callers change matrix settings through the returned object and never
        /// swap it for another.
        /// </summary>
        MatrixPlotsSpecifications Specifications { get; }
        Home Home { get; }
    }

    [ComVisible(true)]
    [GuidAttribute("c9e2a429-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMatrixPlotsSpecifications
    {
        string Variables { get; set; }
        string FirstVariableCode { get; set; }

        TypeOfFit FitType { get; set; }
        TypeOfMatrix GraphType { get; set; }//macro in "TypeOfMatrix" variable
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool CodesButtonEnabled { get; set; }
        bool IntervalsBoundaries { get; set; }
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        int CategoriesNumUpDown { get; set; }
        bool IntervalAuto { get; set; }// TypeOfBreak_AUTO
        bool DisplayHistogram { get; set; }
        bool DisplayBoxPlot { get; set; }
        /// <summary>
        /// Pairwise and Casewise are two separate bools, so the interface alone permits both or
        /// neither, and code reading them must decide which one wins.
        /// </summary>
        bool Pairwise { get; set; }
        bool Casewise { get; set; }
        bool RSquare { get; set; }
        bool CorrAndP { get; set; }
        bool RegressionFitEq { get; set; }
        MidPoint MiddlePointValue { get; set; } //MidPoint.MidPoint_PERCDIST
        MidPointStyle MiddlePointStyle { get; set; }
        /// <summary>
        /// Jitter selects the jitter option, while JitterWidthNumUpDown holds a width as an int
        /// with no declared range.
        /// </summary>
        BoxJitterOption Jitter { get; set; }//BoxJitterOption.BoxJitterOption_OFF
        bool CommonScales { get; set; }
        bool DisplayRawData { get; set; }
        bool PooledVariance { get; set; }
        int JitterWidthNumUpDown { get; set; }
        // Multiple subsets
        bool MultipleSubsetSelectionOn { get; set; }
        /// <summary>
        /// The subset condition object is kept apart from the MultipleSubsetSelectionOn flag above,
        /// so a condition may be present while the flag is off.
        /// </summary>
        MultipleSubsetCondition MultipleSubsets { get; set; }
        // Boundaries
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        /// <summary>
        /// Boundary min, interval and max are independent doubles. Nothing here requires Min not to
        /// exceed Max or the interval to be positive.
        /// </summary>
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        TypeBoundaryDef BoundariesDefintion { get; set; }
        string UseGraphStyle { get; set; }// std_.ReadGraphic
        string UseDocumentStyle { get; set; }
        // Display
        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        PositionOfTitle PositionOfTitleGraph { get; set; }
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        CaseLabelType CaseLabelTypeGraph { get; set; }
        ScaleAxis ScaleAxisGraph { get; set; }
        ScaleType AxisTypesX { get; set; }
        ScaleType AxisTypesY { get; set; }
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; }
        PlotOrientation XYAxisPosition { get; set; }
        // fit expressaion is in title regression and curvilinear tabs.
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        //macro in "PolynomialOrder" variable
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
    }
}
