/*
 * Declares two COM-visible interfaces for a categorized pie chart node. ICategorizedPieCharts2D
 * carries the weight, the case selection and the home object, and hands out a specifications
 * object. ICategorizedPieCharts2DSpecifications lists every display and categorization setting as
 * a read-write property. Specifications is read-only, so callers edit that object in place rather
 * than swap it. Both interfaces have fixed Guid attributes. Early-bound COM callers bind by
 * identifier and by member order, so changing a Guid, or reordering, inserting or removing
 * members, breaks what compiled clients see.
 */
using STATISTICA;
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ComVisible(true) exposes the interface to COM whatever the assembly default is. The Guid is
    /// the interface identifier COM clients ask for, so it must stay unique and unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a435-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedPieCharts2D
    {
        /// <summary>
        /// Weight and SelectionCondition are settable, so a caller can replace either object
        /// wholesale; whether null is accepted is up to the implementing class.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// This is typed as the concrete CategorizedPieCharts2DSpecifications class rather than its
        /// interface, and it is get-only: settings change by writing to the returned object's
        /// properties.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2DSpecifications Specifications { get; }

        global::AlreRen.DataMinerNodes.ViewModel.Home Home { get; }

    }

    /// <summary>
    /// Every member is a read-write accessor, so an implementing class must supply both a getter
    /// and a setter for each property listed here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a433-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedPieCharts2DSpecifications
    {
        string Variables { get; set; }

        string FirstVariableCode { get; set; }

        string SecondVariableCode { get; set; }

        string ThirdVariableCode { get; set; }

        global::STATISTICA.TypeOfPiePlot GraphType { get; set; }

        /// <summary>
        /// The X sorting choices are three independent bools, and nothing here stops more than one
        /// being true at once; any exclusivity must come from the implementation or the caller.
        /// </summary>
        bool XUnsorted { get; set; }

        bool XAsc { get; set; }

        bool XDesc { get; set; }

        /// <summary>
        /// X, Y and V each get their own category count and their own set of sorting and interval
        /// flags, so a change to one group's handling usually has to be repeated for the others.
        /// </summary>
        int XCategories { get; set; }

        int YCategories { get; set; }

        int VCategories { get; set; }

        bool XIntervalsIntegerMode { get; set; }

        bool XIntervalsUniqueValues { get; set; }

        bool XIntervalsCategories { get; set; }

        bool XIntervalsCodes { get; set; }

        bool YUnsorted { get; set; }

        bool YAsc { get; set; }

        bool YDesc { get; set; }

        bool YIntervalsIntegerMode { get; set; }

        bool YIntervalsUniqueValues { get; set; }

        bool YIntervalsCategories { get; set; }

        bool YIntervalsCodes { get; set; }

        bool VUnsorted { get; set; }

        bool VAsc { get; set; }

        bool VDesc { get; set; }

        bool VIntervalsIntegerMode { get; set; }

        bool VIntervalsUniqueValues { get; set; }

        bool VIntervalsCategories { get; set; }

        bool VIntervalsCodes { get; set; }

        bool XIntervalsBoundaries { get; set; }

        bool YIntervalsBoundaries { get; set; }

        bool VIntervalsBoundaries { get; set; }

        bool XIntervalsSubsets { get; set; }

        bool YIntervalsSubsets { get; set; }

        bool VIntervalsSubsets { get; set; }

        int HistAdvCategories { get; set; }

        bool HistIntervalAuto { get; set; }

        bool YHistIntervalAuto { get; set; }

        bool VHistIntervalAuto { get; set; }

        bool YCategoriesOn { get; set; }

        bool Style2D { get; set; }

        bool Style3D { get; set; }

        bool ShapeCircle { get; set; }

        bool ShapeEllipse { get; set; }

        bool ExplodedSlice { get; set; }

        int ExplodedSliceNumUpDown { get; set; }

        global::STATISTICA.PieLegendStyle PieLegend { get; set; }

        /// <summary>
        /// Three boundary-range groups follow: an unprefixed one, a Y one and an X one. Each has
        /// min, interval and max as Double, plus free text and a TypeBoundaryDef.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }

        bool EnterUpperBoundary { get; set; }

        Double BoundaryMin { get; set; }

        Double BoundaryInterval { get; set; }

        Double BoundaryMax { get; set; }

        string BoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }

        bool YSpecifyBoundaryRange { get; set; }

        bool YEnterUpperBoundary { get; set; }

        Double YBoundaryMin { get; set; }

        Double YBoundaryInterval { get; set; }

        Double YBoundaryMax { get; set; }

        string YBoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef YBoundariesDefintion { get; set; }

        bool XSpecifyBoundaryRange { get; set; }

        bool XEnterUpperBoundary { get; set; }

        Double XBoundaryMin { get; set; }

        Double XBoundaryInterval { get; set; }

        Double XBoundaryMax { get; set; }

        string XBoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef XBoundariesDefintion { get; set; }

        string UseGraphStyle { get; set; }

        string UseDocumentStyle { get; set; }

        string CaseLabelVariable { get; set; }

        bool HistDisplayCaseLabels { get; set; }

        bool HistDisplayTextLabels { get; set; }

        bool HistDisplayDefaultTitle { get; set; }

        bool HistDisplayFootnote { get; set; }

        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set; }

        string DisplayTitleText { get; set; }

        string DisplayFootnoteText { get; set; }

        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set; }

        global::STATISTICA.ScaleAxis ScaleAxisGraph { get; set; }

        global::STATISTICA.ScaleType AxisTypesX { get; set; }

        global::STATISTICA.ScaleType AxisTypesY { get; set; }

        /// <summary>
        /// The sampling settings pair two plain int counts with three bools; the interface puts no
        /// range limit on the counts.
        /// </summary>
        int HistAppNumCases { get; set; }

        int HistAppPercentCases { get; set; }

        bool HistAppxNumCases { get; set; }

        bool HistAppxPercentCases { get; set; }

        bool HistSamplingEnable { get; set; }

        global::STATISTICA.PlotCoordinate CoordinateSystem { get; set; }

        global::STATISTICA.PlotOrientation XYAxisPosition { get; set; }

        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle { get; set; }

        global::STATISTICA.PolynomialOrderType PolynomialOrder { get; set; }

        global::STATISTICA.LogOption LogBase { get; set; }

        bool DisplayProgressBar { get; set; }

        /// <summary>
        /// Each of X, Y and V has its own settable MultipleSubsetCondition, so a caller may replace
        /// a whole condition object instead of editing it.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition XMultipleSubsets { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition YMultipleSubsets { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition VMultipleSubsets { get; set; }
    }
}
