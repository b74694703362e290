/*
 * Gives COM clients a separately identified class for the categorized 2D pie chart settings, with
 * every member inherited from CategorizedPieCharts2DSpec.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a434-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedPieCharts2DSpecifications : CategorizedPieCharts2DSpec, ICategorizedPieCharts2DSpecifications
    {
    }
}
