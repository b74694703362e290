/*
 * Lists fit kinds by integer code. Each member has an explicit value so its code stays fixed when
 * it crosses to COM as a plain integer. ftLoess reuses value 8 of scgFit2DLowess, so the two
 * compare equal and ToString on 8 may give either name.
 */
namespace SolteNor
{
    public enum FitType
    {
        /// <summary>
        /// Zero is the enum's default, so an unset FitType reads as unknown.
        /// </summary>
        scgFitUnknown = 0,
        scgFit2DLinear = 1,
        scgFit2DPolynomial = 2,
        scgFit2DLogarithmic = 3,
        scgFit2DExponential = 4,
        scgFit2DDistWeightedLS = 5,
        scgFit2DNegExpWeightedLS = 6,
        scgFit2DSpline = 7,
        scgFit2DLowess = 8,
        scgFitHistNormal = 9,
        scgFitHistBeta = 10,
        scgFitHistExponential = 11,
        scgFitHistExtreme = 12,
        scgFitHistGamma = 13,
        scgFitHistGeometric = 14,
        scgFitHistLaplace = 15,
        scgFitHistLogistic = 16,
        scgFitHistLognormal = 17,
        scgFitHistPoisson = 18,
        scgFitHistRayleigh = 19,
        scgFitHistWeibull = 20,
        scgFit3DLinear = 21,
        scgFit3DQuadratic = 22,
        scgFit3DDistWeightedLS = 23,
        scgFit3DNegExpWeightedLS = 24,
        scgFit3DSpline = 25,
        scgFitTernLinear = 26,
        scgFitTernQuadratic = 27,
        scgFitTernFullCubic = 28,
        scgFitTernSpecialCubic = 29,
        scgFitSeqMovingAverage = 30,
        scgFitSeqExpSmoothing = 31,
        scgFit3DWafer = 32,
        scgFitUserDefined = 33,
        scgFitCustomFunction = 34,
        scgFit2DOrthogonal = 35,
        scgFitHistGaussKernel = 36,
        // named by the Stepwise Model Builder; values not confirmed
        ftLoess = scgFit2DLowess,
    }
}
