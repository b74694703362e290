/*
 * Gives EnterpriseDataConfigurationSpec a COM-visible subclass with its own GUID that implements
 * IEnterpriseDataConfigurationSpecifications. It declares no members, so everything it does comes
 * from the base class, including the WireCommands that the configuration view model calls.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlreRen.STATISTICA.NET.Include.Command;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.DataMinerNodes.ViewModel;
    using System.Xml.Serialization;
    using System.Windows;
    
    [Guid("c9e2a32f-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnterpriseDataConfigurationSpecifications : EnterpriseDataConfigurationSpec, IEnterpriseDataConfigurationSpecifications
    {
    }
}
