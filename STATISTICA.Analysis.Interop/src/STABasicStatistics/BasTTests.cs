using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    // Analysis dialogs named by sta_net_DMModel. Their GUIDs and
    // DispIds are not known, so they are plain dispatch interfaces; members are those the callers use.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BasTTestForDependentSamples
    {
        dynamic BoxWhiskerPlots { get; set; }
        dynamic CasewiseDeletionOfMD { get; set; }
        dynamic ConfidenceIntervalForEstimates { get; set; }
        dynamic ConfidenceLimitForEstimates { get; set; }
        dynamic DfEqualsNMinus1 { get; set; }
        dynamic DfEqualsWMinus1 { get; set; }
        dynamic DisplayDetailedTableOfResults { get; set; }
        dynamic DisplayLongVariableNames { get; set; }
        dynamic DisplayMatrixOfTTestsMeans { get; set; }
        dynamic PLevelForHighlighting { get; set; }
        dynamic PairwiseDeletionOfMD { get; set; }
        dynamic ResultsOption { get; set; }
        dynamic Summary { get; set; }
        dynamic Variables { get; set; }
        dynamic WeightedMoments { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BasTTestForIndependentSamples
    {
        dynamic BoxWhiskerPlot { get; set; }
        dynamic BrownForsythe { get; set; }
        dynamic CasewiseDeletionOfMD { get; set; }
        dynamic CategorizedDetrendedNormalProbabilityPlots { get; set; }
        dynamic CategorizedHalfNormalProbabilityPlots { get; set; }
        dynamic CategorizedHistograms { get; set; }
        dynamic CategorizedNormalProbabilityPlot { get; set; }
        dynamic CategorizedScatterplot { get; set; }
        dynamic CodeForGroup1 { get; set; }
        dynamic CodeForGroup2 { get; set; }
        dynamic ConfidenceIntervalForEstimates { get; set; }
        dynamic ConfidenceLimitForEstimates { get; set; }
        dynamic DfEqualsNMinus1 { get; set; }
        dynamic DfEqualsWMinus1 { get; set; }
        dynamic DisplayLongVariableNames { get; set; }
        dynamic EquivalenceTest { get; set; }
        dynamic Levene { get; set; }
        dynamic MultivariateTest { get; set; }
        dynamic PLevelForHighlighting { get; set; }
        dynamic PairwiseDeletionOfMD { get; set; }
        dynamic ResultsVariables { get; set; }
        dynamic Summary { get; set; }
        dynamic TTestWithSeparateVarianceEstimates { get; set; }
        dynamic UserDefinedEquivalenceValues { get; set; }
        dynamic Variables { get; set; }
        dynamic WeightedMoments { get; set; }
    }
}
