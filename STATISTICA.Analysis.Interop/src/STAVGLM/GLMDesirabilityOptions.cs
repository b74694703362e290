using System.Runtime.InteropServices;

namespace STAVGLM
{
    // Analysis dialogs named by sta_net_DMModel. Their GUIDs and
    // DispIds are not known, so they are plain dispatch interfaces; members are those the callers use.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface GLMDesirabilityOptions
    {
        dynamic ConfidenceIntervals { get; set; }
        dynamic FitLeastSquaresSurface { get; set; }
        dynamic FitNegativeExponentialSurface { get; set; }
        dynamic FitQuadraticSurface { get; set; }
        dynamic FitSplineSurface { get; set; }
        dynamic LabelConfPredLimitsForPredValues { get; set; }
        dynamic NoIntervals { get; set; }
        dynamic PredictionIntervals { get; set; }
        dynamic ShowAreaContours { get; set; }
        dynamic ShowSpreadsheetsWithPlottedValues { get; set; }
        dynamic ShowTextValsForFactorSettings { get; set; }
        dynamic ShowTheGridPoints { get; set; }
    }
}
