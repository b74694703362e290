/*
 * COM-visible class with a fixed interface GUID that adds no members to MatchCasesSpec and only
 * exposes it through IMatchCasesSpecifications.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [Guid( IDs.IID_MatchCasesSpec )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class MatchCasesSpecifications : MatchCasesSpec, IMatchCasesSpecifications
    {
    }
}
