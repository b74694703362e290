/*
 * Adds no members to PieCharts2DSpec; it gives those pie chart settings a fixed COM identity and
 * the IPieCharts2DSpecifications interface.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a402-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class PieCharts2DSpecifications : PieCharts2DSpec, IPieCharts2DSpecifications 
    {
    }
}
