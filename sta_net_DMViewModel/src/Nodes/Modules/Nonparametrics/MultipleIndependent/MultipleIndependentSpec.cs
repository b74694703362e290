/*
 * Gives MultipleIndependentSpecifications a COM-visible class with a fixed Guid that implements
 * IMultipleIndependentSpec, adding no members of its own.
 */
using System;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent
{
    [ComVisible(true)]
    [Guid("c9e2a28f-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MultipleIndependentSpec : MultipleIndependentSpecifications, IMultipleIndependentSpec
    {
        public MultipleIndependentSpec()
            : base()
        {
        }

    }
}
