using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
    /// <summary>
    /// ViewModel for Cox Proportional Hazard (CPH) results.
    /// This class extends the base CoxProportionalHazardRes class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a497-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoxProportionalHazardResults : CoxProportionalHazardRes, ICoxProportionalHazardResults
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoxProportionalHazardResults"/> class.
        /// </summary>
        public CoxProportionalHazardResults()
            : base()
        {
        }
    }
}
