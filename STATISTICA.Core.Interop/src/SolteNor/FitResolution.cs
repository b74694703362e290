/*
 * Implicitly numbered 0 to 4; used by FitParametersStyle.LineResolution.
 */
namespace SolteNor
{
    public enum FitResolution
    {
        scgFitResolution1,
        scgFitResolution2,
        scgFitResolution3,
        scgFitResolution4,
        scgFitResolution5
    }
}
