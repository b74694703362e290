namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    // Constants the generalized linear model settings (GeneralizedLinearModelsSpecs) use.

    /// <summary>
    /// Distribution of the dependent variable. DistributionType, GLZmodelIndex and LinkFunction all
    /// index m_iLinks, so the values stay within 0..9; binomial is 3 (FirstVariableCodeDisplay
    /// shows the code itself only for distribution 3, a binomial response). The other values are
    /// not confirmed and take the remaining slots.
    /// </summary>
    public enum GZDISTR
    {
        GZDISTRNORMAL = 0,
        GZDISTRPOISSON = 1,
        GZDISTRGAMMA = 2,
        GZDISTRBINOMIAL = 3,
        GZDISTRMULTINOMIAL = 4,
        GZDISTRORDINALMULTINOMIAL = 5,
        GZDISTREXPONENTIAL = 6,
        GZDISTRTWEEDIE = 7,
        GZDISTRNEGBINOMIAL = 8,
        GZDISTRBETA = 9
    }

    /// <summary>
    /// The part of the analysis syntax that ModifySyntax rewrites.
    /// </summary>
    public enum FACTGENERAL
    {
        DESIGN,
        MAXSUB,
        P1ENTER,
        P2REMOVE,
        MAXITER,
        CONVERGE,
        MAXSTEP
    }

    /// <summary>
    /// Position in the test sample's VariablesForAnalysis.
    /// </summary>
    public enum VarIndex
    {
        VAR1 = 0
    }

    /// <summary>
    /// Parts of the '|'-separated variable string a macro sets (VariablesSetViaMacro): the
    /// dependent first, as the other nodes read index 0, then the predictors and the codes.
    /// </summary>
    public enum Variable
    {
        Dependent = 0,
        Categorical = 1,
        Continuous = 2,
        Code = 3
    }
}
