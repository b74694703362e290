/*
 * Concrete COM-visible settings class for the error-bar scatterplot, exposed through
 * IScatterPlotsWithErrorBars2DSpecifications. It adds nothing to its base except presetting
 * UseGraphStyle.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a4db-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlotsWithErrorBars2DSpecifications : ScatterPlotsWithErrorBars2DSpec, IScatterPlotsWithErrorBars2DSpecifications
    {
                                
        public ScatterPlotsWithErrorBars2DSpecifications()
        {
            // Every new instance, including those built during deserialization, starts with this
            // graph style name.
            UseGraphStyle = "Scatterplot with Error Bars Graph";
        }
    }
}
