/*
 * Declares the COM-visible, read-write settings contract of a 3D box plot node. It shares many
 * member names and types with the 2D box plot specifications but has its own GUID, so the two are
 * separate COM interfaces and a client cannot use one in place of the other. Member order fixes
 * the dual-interface vtable, so additions go at the end.
 */
using System.Runtime.CompilerServices;
using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     BoxPlots3DSpecifications
    //--------------------------------------------------------------------------  
    #region IBoxPlots3DSpecifications

    [Guid("c9e2a3cf-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoxPlots3DSpecifications
    {
        // Properties 
        #region Interface Properties
        string Variables { get; set; }
        string SecondVariableCode { get; set; }
        /// <summary>
        /// GraphType here is a TypeOf3DSequentialPlot rather than the TypeOfBoxPlot of the 2D
        /// interfaces, so code copying settings between them cannot assign this member directly.
        /// </summary>
        TypeOf3DSequentialPlot GraphType { get; set; }
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool IntervalsBoundaries { get; set; }
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        bool IntervalsSubsets { get; set; }
        int CategoriesNumUpDown { get; set; }
        MeanWhiskerValueType MeanWhiskerValue { get; set; }
        MedianWhiskerValueType MedianWhiskerValue { get; set; }
        double WhiskerCoefficientNumUpDown { get; set; }
        MidPoint MiddlePointValue { get; set; }
        bool PooledVariance { get; set; }
        bool KruskalWallis { get; set; }
        bool FTestp { get; set; }
        int TrimDistExtrNumUpDown { get; set; }
        /// <summary>
        /// These two strings are set independently; nothing in the contract keeps one in step with
        /// the other when either changes.
        /// </summary>
        string MulSubsetsConditionsini { get; set; }
        string MulSubsetsCondtionParsed { get; set; }
        /// <summary>
        /// Whisker1 through Whisker10 are ten separate doubles rather than an array, so COM clients
        /// address each one by name, and an eleventh would need a new member at the end.
        /// </summary>
        double Whisker1 { get; set; }
        double Whisker2 { get; set; }
        double Whisker3 { get; set; }
        double Whisker4 { get; set; }
        double Whisker5 { get; set; }
        double Whisker6 { get; set; }
        double Whisker7 { get; set; }
        double Whisker8 { get; set; }
        double Whisker9 { get; set; }
        double Whisker10 { get; set; }
        bool IntervalAuto { get; set; }
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        TypeBoundaryDef BoundariesDefintion { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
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
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }
        #endregion
    }

    #endregion

}
