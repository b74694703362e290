using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ComVisible Interface for data access to the node
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2a9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubsetSpecifications : SubsetSpec, ISubsetSpecifications
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SubsetSpecifications() { }
    }
}
