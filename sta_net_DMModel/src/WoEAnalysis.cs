/*
 * Registers the WoE analysis node for COM, reporting a CLSID that matches its Guid attribute; all
 * behaviour comes from WoEAnalysisBase.
 */
using STATISTICADataMiner;
using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using static AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport;
using AlreRen.DataMinerNodes.View.Support;

namespace AlreRen.DataMinerNodes.Model
{
    [Guid("c9e2a1ad-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class WoEAnalysis : WoEAnalysisBase
    {
        public override string CLSID
        {
            get { return "{c9e2a1ad-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
    }
}
