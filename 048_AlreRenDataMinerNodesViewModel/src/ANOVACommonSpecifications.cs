using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.Data.OLEDB.Datasource;
using STATISTICA;
using STATISTICA.TalreRix.Interop;
using STATISTICA.Core.Interop;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Common base for ANOVA breakdown specifications. It adds no members.
    /// </summary>
    public class ANOVACommonSpecifications : DataMiningAnalysis.Specifications
    {
    }
   
}
