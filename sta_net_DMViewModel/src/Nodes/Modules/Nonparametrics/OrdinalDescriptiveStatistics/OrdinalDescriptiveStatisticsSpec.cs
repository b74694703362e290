/*
 * COM-visible spec for the ordinal descriptive statistics node; it adds nothing to
 * OrdinalDescriptiveStatisticsSpecifications and only supplies a public parameterless constructor
 * so it can be created.
 */
using System;
using System.CodeDom;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics
{
    [Guid("c9e2a4b2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class OrdinalDescriptiveStatisticsSpec : OrdinalDescriptiveStatisticsSpecifications, IOrdinalDescriptiveStatisticsSpec
    {
        public OrdinalDescriptiveStatisticsSpec()
        {
            
        }
    }
}
