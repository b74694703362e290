/*
 * Empty subclass of DataMiningAnalysis.Specifications that adds no members of its own.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class ANOVACommonSpecifications : DataMiningAnalysis.Specifications
    {
    }
   
}
