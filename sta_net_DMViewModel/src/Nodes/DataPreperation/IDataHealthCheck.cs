/*
 * Gives COM callers a health-check node's read-only Specifications and Home, plus a settable
 * OutputDocumentType that selects the output document kind.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [ComVisible(true)]
    [Guid("c9e2a397-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDataHealthCheck
    {
        DataHealthCheckSpec Specifications { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

    }
}
