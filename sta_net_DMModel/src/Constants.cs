/*
 * Holds shared numeric thresholds, node settings and dialog option indexes as compile-time
 * constants, plus one helper that formats a double with a fixed culture. There is no state and no
 * call order: callers read the values directly. The nested class groups option indexes whose
 * numbering restarts at zero for each option list of the dialog.
 */
using System.Globalization;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only inside this
    /// assembly; being static, it cannot be instantiated.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// These doubles are const, so each use is replaced by the literal at compile time;
        /// changing one takes effect everywhere it is read once the project is rebuilt.
        /// </summary>
        public const double SMALL = 0.00001;
        public const double EPS = 0.000001;
        public const double BIG = 0.99E36;
        public const double RSMAX = 0.9999;
        public const double PMIN = 0.000000001;
        public const double DEVMAX = 9999.0;
        public const double SHRI = 0.000000099999;

        // Used by the nodes; values not confirmed.
        public const int CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX = 0;
        /// <summary>
        /// This and the index above are both zero, so mixing them up would still select the first
        /// input data set.
        /// </summary>
        public const int INPUT_DataSET_ID = 0;
        /// <summary>
        /// The continuous and categorical codes differ and neither is zero, so a zero read as a
        /// variable type matches neither.
        /// </summary>
        public const int CONTINUOUS_VARIABLE = 1;
        public const int CATEGORICAL_VARIABLE = 2;
        public const int STATOPTEN55750 = 55750;

        /// <summary>Option indexes of the 2D scatter plot with box plots dialog, counted per option list.</summary>
        public static class ScatterPlotsWithBoxPlots2D
        {
            /// <summary>
            /// Each option list counts from zero in its own order; the five graph types run 0 to 4.
            /// </summary>
            public const int VerticalOneSidedBoxPlotsGraphTypeOptionIndex = 0;
            public const int VerticalTwoSidedBoxPlotsGraphTypeOptionIndex = 1;
            public const int HorizontalTwoSidedBoxPlotsGraphTypeOptionIndex = 2;
            public const int HorizontalOneSidedBoxPlotsGraphTypeOptionIndex = 3;
            public const int WhiskerPlotsGraphTypeOptionIndex = 4;
            /// <summary>
            /// Fit types run 0 to 9 with no fitting at 0, so a zero default leaves the plot
            /// unfitted.
            /// </summary>
            public const int NoFittingFitTypeOptionIndex = 0;
            public const int RobustFittingFitTypeOptionIndex = 1;
            public const int PolynomialFittingFitTypeOptionIndex = 2;
            public const int ExponentialFittingFitTypeOptionIndex = 3;
            public const int PowerFittingFitTypeOptionIndex = 4;
            public const int LogFittingFitTypeOptionIndex = 5;
            public const int LowessFittingFitTypeOptionIndex = 6;
            public const int LinearFittingFitTypeOptionIndex = 7;
            public const int GammaFittingFitTypeOptionIndex = 8;
            public const int SplineFittingFitTypeOptionIndex = 9;
            /// <summary>
            /// The middle-point choice list is split: mean is 0 and mean-and-median 1 here, median
            /// 2 and median-and-mean 3 further down, so all four share one range.
            /// </summary>
            public const int MeanMiddlePointPlotChoiceOptionIndex = 0;
            public const int MeanAndMedianMiddlePointPlotChoiceOptionIndex = 1;
            /// <summary>
            /// Mean whisker, mean box, median whisker and median box types are four separate lists,
            /// each restarting at 0, so one number means different things in each.
            /// </summary>
            public const int SDMeanWhiskerTypeIndex = 0;
            public const int SEMeanWhiskerTypeIndex = 1;
            public const int ConficenceIntervalMeanWhiskerTypeIndex = 2;
            public const int MinMaxMeanWhiskerTypeIndex = 3;
            public const int MSTATTMeanWhiskerTypeIndex = 4;
            public const int NoWhiskersMeanWhiskerTypeIndex = 5;
            public const int SDMeanBoxTypeIndex = 0;
            public const int SEMeanBoxTypeIndex = 1;
            public const int ConficenceIntervalMeanBoxTypeIndex = 2;
            public const int MinMaxMeanBoxTypeIndex = 3;
            public const int NoBoxesMeanBoxTypeIndex = 4;
            /// <summary>
            /// These continue the middle-point choice list begun above, taking 2 and 3 after its
            /// first two entries.
            /// </summary>
            public const int MedianMiddlePointPlotChoiceOptionIndex = 2;
            public const int MedianAndMeanMiddlePointPlotChoiceOptionIndex = 3;
            public const int QuartileMedianWhiskerTypeIndex = 0;
            public const int VertileMedianWhiskerTypeIndex = 1;
            public const int ConficenceIntervalMedianWhiskerTypeIndex = 2;
            public const int NoWhiskersMedianWhiskerTypeIndex = 3;
            public const int QuartileMedianBoxTypeIndex = 0;
            public const int VertileMedianBoxTypeIndex = 1;
            public const int NoBoxesMedianBoxTypeIndex = 2;
            public const int ColouredForEachCategoryMiddlePointStyleIndex = 0;
            public const int WithinWhiskersOutliersIndex = 0;
            public const int WithinMeanWhiskerOutliersIndex = 1;
            public const int WithinMeanAndMedianWhiskerOutliersIndex = 2;
            public const int NoOutliersOutliersIndex = 3;
            public const int LinearJitterTypeIndex = 0;
            public const int BeanJitterTypeIndex = 1;
            public const int NoneJitterTypeIndex = 2;
            public const int LefthandFlushTitlePlacementIndex = 0;
            public const int CenteredTitlePlacementIndex = 1;
            public const int RighthandFlushTitlePlacementIndex = 2;
            public const int InsideGraphFrameTitlePlacementIndex = 3;
            public const int CaseNumberForLabelsIndex = 0;
            public const int UseAVariableForLabelsIndex = 1;
            public const int DontLabelAnySpiecificCasesIndex = 2;
            public const int LinearCoordinateSystermIndexIndex = 0;
            public const int PolarCoordinateSystermIndexIndex = 1;
            public const int NormalSideBySideXYAxisPositionIndex = 0;
            public const int RotatedXYAxisPositionIndex = 1;
            public const int GraphTitleDispayFitExpressionInTitleIndex = 0;
            public const int NoneDispayFitExpressionInTitleIndex = 1;
            public const int AsGraphFootnoteDispayFitExpressionInTitleIndex = 2;
            /// <summary>
            /// The index is the polynomial order minus one, e.g. a third-order fit is chosen with
            /// 2.
            /// </summary>
            public const int FirstOrderPolynomialOrderIndex = 0;
            public const int SecondOrderPolynomialOrderIndex = 1;
            public const int ThirdOrderPolynomialOrderIndex = 2;
            public const int FourthOrderPolynomialOrderIndex = 3;
            public const int EBaseLogBaseIndex = 0;
            public const int BetweenZeroAndOneLogBaseIndex = 1;
            /// <summary>
            /// Showing the progress bar is 0 and hiding it is 1.
            /// </summary>
            public const int DisplayProgressBarDisplayProgressBarIndex = 0;
            public const int DontDisplayProgressBarDisplayProgressBarIndex = 1;
        }

        /// <summary>
        /// Uses the en-GB culture so the separator is always a period whatever the machine's
        /// regional setting; "F14" gives fourteen decimals, e.g. 0.5 gives "0.50000000000000".
        /// </summary>
        public static string ParseToUS(double value)
        {
            // GetCultureInfo returns a cached read-only culture. The "F" format is always
            // fixed-point, never exponent notation, so a huge value such as BIG is written out
            // with all its integer digits. One third gives "0.33333333333333".
            return value.ToString("F14", CultureInfo.GetCultureInfo("en-GB"));
        }
    }
}
