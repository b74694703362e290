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
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        stasNonDisExponential = scNonExponential,
        stasNonDisExtreme = 8,
        stasNonLogGamma = 9,
        stasNonLogNormal = scNonLogNormal,
        stasNonNormal = scNonNormal,
        stasNonRayleigh = 12,
        stasNonWeibull = 13,
        stasNonGeometric = scNonGeometric,
        stasNonNegativeBinomial = 15,
        stasNonPoisson = scNonPoisson,
        stasNonBernoulli = scNonBernoulli,
    }
}
