using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Classes which are dipslayed inside of the GUI, therefore implement properties
    /// </summary>
    [Guid("c9e2a3e4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class WaferPlots3DSpecifications : WaferPlots3DSpec, IWaferPlots3DSpecifications
    {
    }
}
