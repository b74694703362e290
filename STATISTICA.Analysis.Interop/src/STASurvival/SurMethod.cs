namespace STASurvival
{
    /// <summary>
    /// Survival analysis modules; same values as __MIDL___MIDL_itf_Survival_0000_0000_0001.
    /// </summary>
    public enum SurMethod
    {
        scSurLifeTablesAndDistributions = 0,
        scSurKaplanMeierProductLimit = 1,
        scSurComparingTwoSamples = 2,
        scSurComparingMultipleSamples = 3,
        scSurRegressionModels = 4,
        scSurTimeDependentCovariates = 6,
        // named by the Stepwise Model Builder; not confirmed
        saNonparametric = scSurComparingMultipleSamples,
    }
}
