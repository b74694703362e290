/*
 * COM-visible class that takes all its behavior from AOVAIndividualTables_Specifications and
 * exposes it through IBreakdownANOVAIndivdualTablesSpecifications; with ClassInterfaceType.None,
 * COM clients reach it through its interfaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Breakdown;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a1b2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BreakdownANOVAIndividualTablesSpecs : AOVAIndividualTables_Specifications, IBreakdownANOVAIndivdualTablesSpecifications
    {
    }
}
