using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ComVisible Interface for data access to the node
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a31b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RulesSpecifications : RulesSpec, IRulesSpecifications
    {
        /// <summary>
        /// Exposes RulesSpec to COM under a fixed GUID.
        /// </summary>
        public RulesSpecifications() { }
    }
}
