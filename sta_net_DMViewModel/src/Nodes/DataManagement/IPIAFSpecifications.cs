/*
 * COM-visible settings holding two free-form strings, Settings and Macro, with no format fixed
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2affc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPIAFSpecifications
    {
        string Settings { get; set; }
        string Macro { get; set; }
    }
}
