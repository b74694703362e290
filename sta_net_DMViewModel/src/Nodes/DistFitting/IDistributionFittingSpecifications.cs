/*
 * Declares the dual COM interface for distribution fitting inputs: the variables, the continuous
 * or discrete family with an index into each, the category count, the limits and two numeric
 * parameters.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    [Guid("c9e2a48d-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDistributionFittingSpecifications
    {
        String Variables { get; set; }
        Boolean ContinuousDistributions { get; set; }
        Boolean DiscreteDistributions { get; set; }

        Int32 ContinuousDistributionsIndex { get; set; }
        Int32 DiscreteDistributionsIndex { get; set; }

        Boolean EnableContrats { get; set; }
        Int32 NumberOfCategories { get; set; }
        Double LowerLimit { get; set; }
        Double UpperLimit { get; set; }
        Double Parameter1 { get; set; }
        Double Parameter2 { get; set; }

        /// <summary>
        /// A plain flag; any check it controls lives in the implementation.
        /// </summary>
        Boolean BernoulliValidationOnOkCheck { get; set; }
    }
}
