/*
 * COM-visible spec for the 2 x 2 table node; it adds nothing to TwoCrossTwoTableSpecification and
 * only supplies a public parameterless constructor.
 */
using System;
using System.CodeDom;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable
{
    [Guid("c9e2a283-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwoCrossTwoTableSpec : TwoCrossTwoTableSpecification, ITwoCrossTwoTableSpec
    {
        public TwoCrossTwoTableSpec()
        {
        }
    }
}
