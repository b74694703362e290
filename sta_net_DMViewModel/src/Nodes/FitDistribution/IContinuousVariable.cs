/*
 * Declares four dual COM interfaces for fitting distributions to one variable, a continuous and a
 * discrete form, each in a plain and a Subset version with the same members in the same order.
 * Each has one Boolean per candidate distribution, plus offsets or counts for some of them.
 * IContinuousVariable has no access modifier, so it is internal and only the other three are
 * public.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    #region IFitDistributionSpecs
    [Guid("c9e2a379-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    interface IContinuousVariable
    {
        String Variable { get; set; }

        bool IsNormalDistribution { get; set; }
        bool IsLogNormalDistribution { get; set; }
        bool IsFoldedNormalDistribution { get; set; }
        bool IsHalfNormalDistribution { get; set; }
        bool IsRayleighDistribution { get; set; }
        bool IsWeibullDistribution { get; set; }
        bool IsGaussianMixtureDistribution { get; set; }
        bool IsJohnsonDistribution { get; set; }

        bool FitJohnsonByPercentile { get; set; }
        bool IsGeneralizedExtremeValueDistribution { get; set; }
        bool IsGeneralizedParetoDistribution { get; set; }
        bool IsTriangularDistribution { get; set; }

        /// <summary>
        /// Only some distributions get an offset. Normal, Gaussian mixture, Johnson, extreme value
        /// and triangular have none, and Gaussian mixture takes NumberOfMixtures instead.
        /// </summary>
        Double LogNormalOffset { get; set; }
        Double FoldedNormalOffset { get; set; }
        Double HalfNormalOffset { get; set; }
        Double RayleighOffset { get; set; }
        Double WeibullOffset { get; set; }
        Int32 NumberOfMixtures { get; set; }
        Double GeneralizedParetoOffset { get; set; }
    }

    /// <summary>
    /// Has the same members and order as IContinuousVariable, but is public and has its own IID, so
    /// COM clients see it as a separate interface.
    /// </summary>
    [Guid("c9e2a37b-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IContinuousVariableSubset
    {
        String Variable { get; set; }

        bool IsNormalDistribution { get; set; }
        bool IsLogNormalDistribution { get; set; }
        bool IsFoldedNormalDistribution { get; set; }
        bool IsHalfNormalDistribution { get; set; }
        bool IsRayleighDistribution { get; set; }
        bool IsWeibullDistribution { get; set; }
        bool IsGaussianMixtureDistribution { get; set; }
        bool IsJohnsonDistribution { get; set; }

        bool FitJohnsonByPercentile { get; set; }
        bool IsGeneralizedExtremeValueDistribution { get; set; }
        bool IsGeneralizedParetoDistribution { get; set; }
        bool IsTriangularDistribution { get; set; }

        /// <summary>
        /// Nothing here checks the range of an offset or of NumberOfMixtures, or ties a value to
        /// its Boolean switch.
        /// </summary>
        Double LogNormalOffset { get; set; }
        Double FoldedNormalOffset { get; set; }
        Double HalfNormalOffset { get; set; }
        Double RayleighOffset { get; set; }
        Double WeibullOffset { get; set; }
        Int32 NumberOfMixtures { get; set; }
        Double GeneralizedParetoOffset { get; set; }
    }

    /// <summary>
    /// The discrete form: five Boolean distribution switches, plus optional settings for the number
    /// of trials.
    /// </summary>
    [Guid("c9e2a377-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDiscreteVariable
    {
        String Variable { get; set; }

        bool IsBinomialDistribution { get; set; }
        bool IsPoissonDistribution { get; set; }
        bool IsGeometricDistribution { get; set; }
        bool IsBernoulliDistribution { get; set; }
        bool IsDiscreteDistribution { get; set; }

        // Optional Parameters
        bool IsNumberOfTrials { get; set; }
        /// <summary>
        /// Pairs with the IsNumberOfTrials flag above, and the interface sets no range for it.
        /// </summary>
        Int32 NumberOfTrials { get; set; }
    }

    /// <summary>
    /// Mirrors IDiscreteVariable member for member under a different IID. Each interface keeps its
    /// own vtable layout, so a change to one must be made to the other as well.
    /// </summary>
    [Guid("c9e2a375-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDiscreteVariableSubset
    {
        String Variable { get; set; }

        bool IsBinomialDistribution { get; set; }
        bool IsPoissonDistribution { get; set; }
        bool IsGeometricDistribution { get; set; }
        bool IsBernoulliDistribution { get; set; }
        bool IsDiscreteDistribution { get; set; }

        // Optional Parameters
        bool IsNumberOfTrials { get; set; }
        Int32 NumberOfTrials { get; set; }
    }
    #endregion
}
