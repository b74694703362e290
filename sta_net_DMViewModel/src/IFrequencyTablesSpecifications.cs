/*
 * Defines the COM-visible settings contract for a frequency tables analysis. It holds one string
 * of selected variables, a long run of Boolean switches for tables, plots, normality tests and
 * interval modes, and four numeric values that go with the interval options. The interface only
 * holds values and checks nothing, so any rule that ties members together must be kept by the
 * implementing class.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ComVisible with a fixed Guid lets COM clients bind to this interface by its interface ID.
    /// Changing the Guid or the member order changes the vtable layout those clients were built
    /// against.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1cc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IFrequencyTablesSpecifications
    {
        System.String Variables { get; set; }
        System.Boolean WghtdMomnts { get; set; }
        System.Boolean CasewiseDeletionOfMD { get; set; }
        System.Boolean PairwiseDeletionOfMD { get; set; }
        System.Boolean SummaryFrequencyTables { get; set; }
        System.Boolean Histograms { get; set; }
        System.Boolean DescriptiveStatistics { get; set; }
        System.Boolean ThreeDHistogramsAndBivariateDistributions { get; set; }
        /// <summary>
        /// UseAllDistinctValues through UseSpecificGroupingCodes are six independent Booleans, and
        /// nothing here stops several from being true at once.
        /// </summary>
        System.Boolean UseAllDistinctValues { get; set; }
        System.Boolean UseNumberofExactIntervals { get; set; }
        System.Boolean UseNeatIntervals { get; set; }
        System.Boolean UseStepSize { get; set; }
        System.Boolean UseIntegerCategories { get; set; }
        System.Boolean UseSpecificGroupingCodes { get; set; }
        System.Boolean DistinctValues_WithTextLabels { get; set; }
        System.Boolean StartingValue_AtMinimum { get; set; }
        System.Boolean IntCategories_WithTextLabels { get; set; }
        /// <summary>
        /// Value_StepSize is a double, while Value_NumberofExactIntervals, Value_NeatIntervals and
        /// Value_StartingAt are 32-bit integers, so only the step size can hold a fractional
        /// amount.
        /// </summary>
        System.Int32 Value_NumberofExactIntervals { get; set; }
        System.Int32 Value_NeatIntervals { get; set; }
        System.Double Value_StepSize { get; set; }
        System.Int32 Value_StartingAt { get; set; }
        System.Boolean CumulativeFrequencies { get; set; }
        System.Boolean PercentagesRelativeFrequencies { get; set; }
        System.Boolean CumulativePercentages { get; set; }
        System.Boolean MinusCumulativePercentages { get; set; }
        System.Boolean LogitTransformedProportions { get; set; }
        System.Boolean ProbitTransformedProportions { get; set; }
        System.Boolean NormalExpectedFrequencies { get; set; }
        System.Boolean MissingData { get; set; }
        System.Boolean MissingDataAndNonSelectedCases { get; set; }
        System.Boolean BoxAndWhiskerPlot { get; set; }
        System.Boolean NormalPPlots { get; set; }
        System.Boolean HalfNormalPPlots { get; set; }
        System.Boolean DetrendedNormalPPlots { get; set; }
        System.Boolean TestsForNormality { get; set; }
        System.Boolean KolmogorovSmirnov { get; set; }
        System.Boolean LillieforsTest { get; set; }
        System.Boolean ShapiroWilksWTest { get; set; }
        System.String ThreeDHistogramsVariables { get; set; }
        System.Boolean BoxWhisker_Median_Quartiles_Range { get; set; }
        System.Boolean BoxWhisker_Mean_SE_SD { get; set; }
        System.Boolean BoxWhisker_Mean_SD { get; set; }
        System.Boolean BoxWhisker_Mean_SE { get; set; }
    }
}
