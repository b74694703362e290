/*
 * Declares the COM-visible settings contract for 2D range plots. The settings cover variables,
 * range mode, graph and fit type, multiple-plot layout, style names, labels, titles, axes, case
 * sampling and fit display. It has only get/set properties, so it has no behaviour and imposes no
 * call order, and its Guid fixes the identity that COM clients bind to.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a266-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IRangePlots2DSpecifications
    {
        #region Properties

        string Variables { get; set; }
        bool DisplayRangeBorders { get; set; }
        /// <summary>
        /// ModeRangeAbsolute and ModeRangeRelative are two bools. Nothing in the contract stops
        /// both, or neither, from being set.
        /// </summary>
        bool ModeRangeAbsolute { get; set; }
        bool ModeRangeRelative { get; set; }

        global::STATISTICA.TypeOfRangePlot GraphType { get; set; }

        global::STATISTICA.TypeOfFit FitType { get; set; }

        /// <summary>
        /// MultiplePlotShifted and MultiplePlotOverlaid are likewise independent bools, not one
        /// choice.
        /// </summary>
        bool MultiplePlotShifted { get; set; }
        bool MultiplePlotOverlaid { get; set; }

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
        global::STATISTICA.ScaleAxis ScaleAxisGraph{ get; set; }

        global::STATISTICA.ScaleType AxisTypesX { get; set; }
        global::STATISTICA.ScaleType AxisTypesY { get; set; }

       /// <summary>
       /// HistAppNumCases and HistAppPercentCases are ints, so a percentage is whole numbers only.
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
        global::STATISTICA.LogOption LogBase{ get; set; }
        bool DisplayProgressBar { get; set; }

        #endregion
    }
}
