#pragma warning disable CS1591

namespace STANonparametrics
{
    /// <summary>
    /// Values restart at 0 with scNonBinomial, so Binomial equals Normal, Poisson equals
    /// Rectangular, and so on; the meaning depends on the context, and a switch over this enum
    /// cannot list both names of one value.
    /// </summary>
    public enum NonDistribution
    {
        scNonNormal = 0,
        scNonRectangular,
        scNonExponential,
        scNonGamma,
        scNonLogNormal,
        scNonChisquare,
        scNonOtherDistributions,
        scNonBinomial = 0,
        scNonPoisson,
        scNonGeometric,
        scNonBernoulli,
        // names used by sta_net_DMModel; values not confirmed by the type library
        stasNonDisExponential = 7,
        stasNonDisExtreme = 8,
        stasNonLogGamma = 9,
        stasNonLogNormal = 10,
        stasNonNormal = 11,
        stasNonRayleigh = 12,
        stasNonWeibull = 13,
        stasNonGeometric = 14,
        stasNonNegativeBinomial = 15,
        stasNonPoisson = 16,
        stasNonBernoulli = 17,
    }
}
