/*
 * Makes ScatterPlots3DSpec available to COM under a fixed GUID, adding no members and exposing
 * them only through IScatterPlots3DSpecifications.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
#region Interface_used_by_VCL_components
    [ComVisible(true)]
    [Guid("c9e2a407-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlots3DSpecifications 
		: ScatterPlots3DSpec, 
        IScatterPlots3DSpecifications
    {
    };
    #endregion
}
