/*
 * Gives ObservedVsExpectedSpecifications a COM-visible class with a fixed Guid that implements
 * IObservedVsExpectedSpec, adding no members of its own.
 */
using System;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    [ComVisible(true)]
    [Guid("c9e2a286-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObservedVsExpectedSpec : ObservedVsExpectedSpecifications, IObservedVsExpectedSpec
    {
        public ObservedVsExpectedSpec()
            : base()
        {
        }
    }
}
