using System.Runtime.InteropServices;

namespace STACanonical
{
    // Analysis dialogs named by sta_net_DMModel. Their GUIDs and
    // DispIds are not known, so they are plain dispatch interfaces; members are those the callers use.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CanStartup
    {
        dynamic InputFile { get; set; }
        dynamic ReviewDescriptiveStatistics { get; set; }
        dynamic Variables { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CanResults
    {
        dynamic CanonicalWeights { get; set; }
        dynamic ChiSquareTestsOfCanRoots { get; set; }
        dynamic CorrelationsWithinBetweenSets { get; set; }
        dynamic Eigenvalues { get; set; }
        dynamic FactorStructuresAndRedundancies { get; set; }
        dynamic LineplotOfCanonicalCorrelations { get; set; }
        dynamic PlotOfEigenvalues { get; set; }
        dynamic ResultsSelection { get; set; }
        dynamic ResultsVariables { get; set; }
        dynamic SaveCanonicalScores { get; set; }
        dynamic ScatterplotOfCanonicalCorrelations { get; set; }
        dynamic Summary { get; set; }
    }
}
