using System.Runtime.InteropServices;

namespace STALassoRegression
{
    // Analysis dialogs named by sta_net_DMModel. Their GUIDs and
    // DispIds are not known, so they are plain dispatch interfaces; members are those the callers use.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface LassoRegressionResult
    {
        dynamic AllCoefficients { get; set; }
        dynamic CategoricalVariable { get; set; }
        dynamic CodeGeneratorPMML { get; set; }
        dynamic ContinuousVariable { get; set; }
        dynamic DescriptiveStatistics { get; set; }
        dynamic ErrorPlot { get; set; }
        dynamic FrequencyTable { get; set; }
        dynamic GraphOfCoefficientsPath { get; set; }
        dynamic GraphOfDeviancePath { get; set; }
        dynamic GraphOfFrequencies { get; set; }
        dynamic L1NormPlot { get; set; }
        dynamic ModelCoefficients { get; set; }
        dynamic ModelLambda { get; set; }
        dynamic ModelPredictions { get; set; }
        dynamic RegularizationPath { get; set; }
        dynamic Summary { get; set; }
    }
}
