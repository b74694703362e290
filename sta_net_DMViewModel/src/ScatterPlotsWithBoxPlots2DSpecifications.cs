/*
 * Adds only a COM identity and the IScatterPlotsWithBoxPlots2DSpecifications interface; all
 * behavior is inherited from ScatterPlotsWithBoxPlots2DSpec.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a443-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterPlotsWithBoxPlots2DSpecifications : ScatterPlotsWithBoxPlots2DSpec, IScatterPlotsWithBoxPlots2DSpecifications
    {
    }
}
