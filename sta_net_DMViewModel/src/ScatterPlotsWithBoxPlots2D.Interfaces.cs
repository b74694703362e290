using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// 2D Scatterplots With Boxplots Dialog Extension
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a444-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlotsWithBoxPlots2D
    {
        /// <summary>
        /// Weight Tab Inputs
        /// </summary>
        Weight Weight { set; get; }

        /// <summary>
        /// Subset and Sort Tab Inputs
        /// </summary>
        SelectionCondition SelectionCondition { set; get; }

        /// <summary>
        /// 2D Scatterplots With Boxplots Specifications Tab Inputs
        /// </summary>
        ScatterPlotsWithBoxPlots2DSpecifications Specifications { get; }

        /// <summary>
        /// Value accesses to {Weight,SelectionConditions-SelectCond}
        /// </summary>
        Home Home { get; }
    }

    #region 2D Scatterplots With Boxplots Specifications Tab
    /// <summary>
    /// 2D Scatterplots With Boxplots Specifications Dialog Extension
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a442-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlotsWithBoxPlots2DSpecifications
    {
        /// <summary>
        /// Values of Variables
        /// </summary>
        string Variables { set; get; }

        // Graph Type (SimpleY, Assymetrical, Three Schmitt, Box Whiskers)
        /// <summary>
        /// radioButtonSimpleY
        /// </summary>
        TypeOfBoxPlot GraphType { set; get; }

        /// <summary>
        /// radioButtonLine
        /// </summary>
        TypeOfFit FitType { set; get; }

        /// <summary>
        /// radioButtonMeanWhisker
        /// </summary>
        MedianWhiskerValueType MedianWhiskerValue { set; get; }

        /// <summary>
        /// radioButtonSDWhisker
        /// </summary>
        MeanWhiskerValueType MeanWhiskerValue { set; get; }

        /// <summary>
        /// radioButtonMeanBox
        /// </summary>
        MeanBoxValueType MeanBoxValue { set; get; }

        /// <summary>
        /// radioButtonMedianBox
        /// </summary>
        MedianBoxValueType MedianBoxValue { set; get; }

        /// <summary>
        /// radioButtonSDOutliers
        /// </summary>
        Outlier Outliers { set; get; }

        /// <summary>
        /// buttonMiddlePoint
        /// </summary>
        MidPoint MiddlePointValue { set; get; }

        /// <summary>
        /// backgroundPanelMiddlePoint
        /// </summary>
        MidPointStyle MiddlePointStyle { set; get; }

        /// <summary>
        /// backgroundPanelJitter
        /// </summary>
        BoxJitterOption Jitter { set; get; }

        /// <summary>
        /// WhCoeffSD
        /// </summary>
        double WhiskerCoefficientNumUpDown { set; get; }

        /// <summary>
        /// BoxCoeffSE
        /// </summary>
        double BoxCoefficientNumUpDown { set; get; }

        /// <summary>
        /// OutliersCoeffSD
        /// </summary>
        double OutliersCoefficientNumUpDown { set; get; }

        /// <summary>
        /// checkBoxRawData
        /// </summary>
        bool DisplayRawData { set; get; }

        /// <summary>
        /// editJitterWidth
        /// </summary>
        int JitterWidthNumUpDown { set; get; }

        /// <summary>
        /// editClipDistrExtr
        /// </summary>
        int TrimDistExtrNumUpDown { set; get; }

        /// <summary>
        /// checkBoxMultipleSubsetsConditions
        /// </summary>
        string MulSubsetsConditionsini { set; get; }

        // Input Outliers
        /// <summary>
        /// OutWhisker1
        /// </summary>
        double Whisker1 { set; get; }

        /// <summary>
        /// OutWhisker2
        /// </summary>
        double Whisker2 { set; get; }

        /// <summary>
        /// OutWhisker3
        /// </summary>
        double Whisker3 { set; get; }

        /// <summary>
        /// OutWhisker4
        /// </summary>
        double Whisker4 { set; get; }

        /// <summary>
        /// OutWhisker5
        /// </summary>
        double Whisker5 { set; get; }

        /// <summary>
        /// OutWhisker6
        /// </summary>
        double Whisker6 { set; get; }

        /// <summary>
        /// OutWhisker7
        /// </summary>
        double Whisker7 { set; get; }

        /// <summary>
        /// OutWhisker8
        /// </summary>
        double Whisker8 { set; get; }

        /// <summary>
        /// OutWhisker9
        /// </summary>
        double Whisker9 { set; get; }
        /// <summary>
        /// OutWhisker10
        /// </summary>
        double Whisker10 { set; get; }

        /// <summary>
        /// OutBox1
        /// </summary>
        double Box1 { set; get; }

        /// <summary>
        /// OutBox2
        /// </summary>
        double Box2 { set; get; }

        /// <summary>
        /// OutBox3
        /// </summary>
        double Box3 { set; get; }

        /// <summary>
        /// OutBox4
        /// </summary>
        double Box4 { set; get; }

        /// <summary>
        /// OutBox5
        /// </summary>
        double Box5 { set; get; }

        /// <summary>
        /// OutBox6
        /// </summary>
        double Box6 { set; get; }

        /// <summary>
        /// OutBox7
        /// </summary>
        double Box7 { set; get; }

        /// <summary>
        /// OutBox8
        /// </summary>
        double Box8 { set; get; }

        // Display (Report conditions)
        /// <summary>
        /// Show value of R squares in the title of output graph
        /// </summary>
        bool RSquare { set; get; }

        /// <summary>
        /// Show Pearson r and p in the title of output graph
        /// </summary>
        bool CorrAndP { set; get; }

        /// <summary>
        /// Show regression equation(s) in the title of output graph
        /// </summary>
        bool RegressionFitEq { set; get; }

        /// <summary>
        /// editXAxis
        /// </summary>
        int XAxisNumUpDown { set; get; }
        /// <summary>
        /// editYAxis
        /// </summary>
        int YAxisNumUpDown { set; get; }

        #region Input fields described by Dialog
        /// <summary>
        /// Graph style file name
        /// </summary>
        string UseGraphStyle { set; get; }

        /// <summary>
        /// Document type (style) file name
        /// </summary>
        string UseDocumentStyle { set; get; }

        /// <summary>
        /// caseLabelsVariableComboBox
        /// </summary>
        string CaseLabelVariable { set; get; }

        /// <summary>
        /// Display case labels.
        /// </summary>
        bool HistDisplayCaseLabels { set; get; }

        /// <summary>
        /// Display text labels.
        /// </summary>
        bool HistDisplayTextLabels { set; get; }

        /// <summary>
        /// Display default title.
        /// </summary>
        bool HistDisplayDefaultTitle { set; get; }

        /// <summary>
        /// Display Footnote.
        /// </summary>
        bool HistDisplayFootnote { set; get; }

        /// <summary>
        /// User-defined or default title position.
        /// </summary>
        PositionOfTitle PositionOfTitleGraph { set; get; }

        /// <summary>
        /// User-defined title text.
        /// </summary>
        string DisplayTitleText { set; get; }

        /// <summary>
        /// User-defined footnote text.
        /// </summary>
        string DisplayFootnoteText { set; get; }

        /// <summary>
        /// Type of case label (variable or cases).
        /// </summary>
        CaseLabelType CaseLabelTypeGraph { set; get; }

        /// <summary>
        /// Axes scale used for graph.
        /// </summary>
        ScaleAxis ScaleAxisGraph { set; get; }

        /// <summary>
        /// Vertical axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesX { set; get; }

        /// <summary>
        /// Horizontal axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesY { set; get; }

        /// <summary>
        /// editHistAppNumCases
        /// </summary>
        int HistAppNumCases { set; get; }

        /// <summary>
        /// editHistAppPercentCases
        /// </summary>
        int HistAppPercentCases { set; get; }

        /// <summary>
        /// HistAppxNumCases
        /// </summary>
        bool HistAppxNumCases { set; get; }

        /// <summary>
        /// HistAppxPercentCases
        /// </summary>
        bool HistAppxPercentCases { set; get; }

        /// <summary>
        /// HistSamplingEnable
        /// </summary>
        bool HistSamplingEnable { set; get; }


        /// <summary>
        /// Rectangular or polar coordinates system
        /// </summary>
        PlotCoordinate CoordinateSystem { set; get; }

        /// <summary>
        /// Axe orientation in polar coords system
        /// </summary>
        PlotOrientation XYAxisPosition { set; get; }

        /// <summary>
        /// Define if fit expression is or not displayed on graph header
        /// </summary>
        FitExpressionOption DisplayFitExpressionInTitle { set; get; }

        /// <summary>
        /// type of polynomial curve
        /// </summary>
        PolynomialOrderType PolynomialOrder { set; get; }

        /// <summary>
        /// base of logarimic function
        /// </summary>
        LogOption LogBase { set; get; }

        /// <summary>
        /// Display non-modal progress bar while rendering the graph.
        /// </summary>
        bool DisplayProgressBar { set; get; }
        #endregion

    }
    #endregion
}
