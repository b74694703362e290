using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    ///<summary>
    /// ScatterPlots with Error Bars Dialog Extension
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4dc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlotsWithErrorBars2D
    {
        /// <summary>
        /// Weight Tab Inputs
        /// </summary>
        Weight Weight { get; set; }

        /// <summary>
        /// Subset and Sort Tab Inputs
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// ScatterPlots with Error Bars Specifications Tab Inputs
        /// </summary>
        ScatterPlotsWithErrorBars2DSpecifications Specifications { get; }

        /// <summary>
        /// Value accesses to {Weight,SelectionConditions-SelectCond}
        /// </summary>
        Home Home { get; }
    }
}
