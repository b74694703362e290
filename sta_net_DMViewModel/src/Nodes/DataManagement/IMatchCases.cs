/*
 * COM node interface exposing read-only Specifications and Home objects. Settings change on
 * Specifications.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2b4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMatchCases
    {
        MatchCasesSpecifications Specifications { get; }
        Home Home { get; }
    }
}
