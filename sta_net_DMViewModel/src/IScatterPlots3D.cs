using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// 3D ScatterPlots Dialog Extension
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a408-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlots3D
    {
        /// <summary>
        /// Weight Tab Inputs
        /// </summary>
        Weight Weight { set; get; }

        /// <summary>
        /// Subset and Sort Tab Inputs
        /// </summary>
        SelectionCondition SelectionCondition { set; get; }

        /// <summary>
        /// 3D ScatterPlots Specifications Tab Inputs
        /// </summary>
        ScatterPlots3DSpecifications Specifications { get; }

        /// <summary>
        /// Value accesses to {Weight,SelectionConditions-SelectCond}
        /// </summary>
        Home Home { get; }
    }
}
