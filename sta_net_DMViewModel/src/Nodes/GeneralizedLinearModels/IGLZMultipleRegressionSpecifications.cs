/*
 * Declares the model-specification settings of a generalized linear model node as read/write
 * properties. These cover variable strings, ints for the model, distribution and link choices,
 * effect-selection switches, iteration and stepwise limits, and a cross-validation specification
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels 
{
    /// <summary>
    /// As with the results interface, ComVisible(true) and a fixed Guid publish this contract to
    /// COM. Member order and types are therefore part of its binary layout.
    /// </summary>
    [ComVisible(true), Guid("c9e2a208-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLZMultipleRegressionSpecifications
    {
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string OffsetVariable { get; set; }
        int GLZmodelIndex { get; set; }
        /// <summary>
        /// GLZmodelIndex, DistributionType and LinkFunction are plain ints, so which value means
        /// which choice is set by the implementer, not here.
        /// </summary>
        int DistributionType { get; set; }
        int LinkFunction { get; set; }
        bool SigmaRestricted { get; set; }
        bool Overparameterized { get; set; }
        bool Ref { get; set; }
        bool Nointercept { get; set; }

        /// <summary>
        /// The effect-selection methods are separate booleans, and nothing here stops more than one
        /// from being true.
        /// </summary>
        bool Alleffects { get; set; }
        bool ForwardStepwise { get; set; }
        bool BackwardStepwise { get; set; }
        bool ForwardEntry { get; set; }
        bool BackwardRemoval { get; set; }
        bool BestSubset { get; set; }
        bool LikelihoodScore { get; set; }
        bool Likelihood { get; set; }
        bool AkaikeIC { get; set; }
        int SweepDelta { get; set; }
        int MaxIterations { get; set; }
        int Converge { get; set; }
        double P1Enter { get; set; }
        int MaxSteps { get; set; }
        double P2Remove { get; set; }
        int MaxSubset { get; set; }
        double PowerParameter { get; set; }
        double TweedieParameter { get; set; }
        double DispersionParameter { get; set; }
        bool CustomDesign { get; set; }
        string BetweenEffectDisplay { get; set; }
        /// <summary>
        /// This is the one non-primitive member. It holds a TestSampleSpecification reference,
        /// which the type allows to be null.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }
    }
}
