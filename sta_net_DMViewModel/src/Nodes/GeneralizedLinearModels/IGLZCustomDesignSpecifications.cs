#region Using directives

using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// Input and model options for a GLZ custom design step. Variables, the variable codes,
    /// ReferenceLevels, OffsetVariable, BetweenEffectDisplay, SetCovariatesAtUserDefinedValues and
    /// ScaleParameters are all strings. Their format is defined by the implementation, not by this
    /// interface. Integer members such as DistributionType, LinkFunction and GLZmodelIndex are
    /// indexes into option lists, so renumbering those lists changes what existing scripts select.
    /// The GUID must never change.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a20f-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGLZCustomDesignSpecifications
    {
        /// <summary>
        /// Gets/Sets string representing the indexes of the columns.
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Gets/Sets string representing the first code.
        /// </summary>
        string FirstVariableCode { get; set; }

        /// <summary>
        /// Gets/Sets string representing the second code.
        /// </summary>
        string SecondVariableCode { get; set; }

        /// <summary>
        /// Gets / Sets referenc level.
        /// </summary>
        string ReferenceLevels { get; set; }

        /// <summary>
        /// Gets / Sets offset varibel.
        /// </summary>
        string OffsetVariable { get; set; }


        /// <summary>
        /// Gets/Sets the index for GLZmodel.
        /// </summary>
        int GLZmodelIndex { get; set; }

        #region Quick Options
        /// <summary>
        /// Distribution type.
        /// </summary>
        int DistributionType { get; set; }

        /// <summary>
        /// Link function.
        /// </summary>
        int LinkFunction { get; set; }

        /// <summary>
        /// Sigma restricted.
        /// </summary>
        bool SigmaRestricted { get; set; }

        /// <summary>
        /// Overparameterized.
        /// </summary>
        bool Overparameterized { get; set; }

        /// <summary>
        /// Reference and degree.
        /// </summary>
        bool Ref { get; set; }

        /// <summary>
        /// No intercept
        /// </summary>
        bool Nointercept { get; set; }

        /// <summary>
        /// All effects.
        /// </summary>
        bool Alleffects { get; set; }

        /// <summary>
        /// Forward stepwise.
        /// </summary>
        bool ForwardStepwise { get; set; }

        /// <summary>
        /// Backward stepwise.
        /// </summary>
        bool BackwardStepwise { get; set; }

        /// <summary>
        /// Forward all possible subsets.
        /// </summary>
        bool ForwardEntry { get; set; }

        /// <summary>
        /// Backward all possible subsets.
        /// </summary>
        bool BackwardRemoval { get; set; }

        /// <summary>
        /// Best subset.
        /// </summary>
        bool BestSubset { get; set; }

        /// <summary>
        /// Likelihood score.
        /// </summary>
        bool LikelihoodScore { get; set; }

        /// <summary>
        /// Likelihood.
        /// </summary>
        bool Likelihood { get; set; }

        /// <summary>
        /// Akaike IC.
        /// </summary>
        bool AkaikeIC { get; set; }

        /// <summary>
        /// Sweep delta.
        /// </summary>
        int SweepDelta { get; set; }

        /// <summary>
        /// Maximum number of iterations.
        /// </summary>
        int MaxIterations { get; set; }

        /// <summary>
        /// Convergence criterion.
        /// </summary>
        int Converge { get; set; }

        /// <summary>
        /// P-enter.
        /// </summary>
        double P1Enter { get; set; }

        /// <summary>
        /// Maximum steps.
        /// </summary>
        int MaxSteps { get; set; }

        /// <summary>
        /// P-remove.
        /// </summary>
        double P2Remove { get; set; }

        /// <summary>
        /// Maximum subset size.
        /// </summary>
        int MaxSubset { get; set; }

        /// <summary>
        /// Power parameter (poisson, negative binomial).
        /// </summary>
        double PowerParameter { get; set; }

        /// <summary>
        /// Tweedie parameter.
        /// </summary>
        double TweedieParameter { get; set; }

        /// <summary>
        /// Dispersion parameter (Tweedie, gamma, inverse gaussian).
        /// </summary>
        double DispersionParameter { get; set; }

        /// <summary>
        /// Gets / Set Default Design.
        /// </summary>
        bool DefaultDesign { get; set; }

        /// <summary>
        /// Gets / Set Custom Design.
        /// </summary>
        bool CustomDesign { get; set; }

        /// <summary>
        /// Gets/Sets order of variable.
        /// </summary>
        string BetweenEffectDisplay { get; set; }

        /// <summary>
        /// Gets/Sets cross-validation sample specification.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }

        #region Defied Covariates
        /// <summary>
        /// Gets / Sets Is defined covariates checked.
        /// </summary>
        bool UserDefinedCovariates { get; set; }

        /// <summary>
        /// Covariates values.
        /// </summary>
        string SetCovariatesAtUserDefinedValues { get; set; }
        #endregion

        #region Scale Parameters
        /// <summary>
        /// Gets / Sets Sclae Parameters.
        /// </summary>
        string ScaleParameters { get; set; }
        #endregion
        #endregion
    }
}
