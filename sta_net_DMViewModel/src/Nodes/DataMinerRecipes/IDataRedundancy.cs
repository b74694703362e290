/*
 * Gives COM callers a data-redundancy node's read-only Specifications and Home, plus a settable
 * OutputDocumentType that chooses the output document kind.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
    [ComVisible(true)]
    [Guid("c9e2a29c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDataRedundancy
    {
        DataRedundancySpecs Specifications { get; }
        Home Home { get; }

        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

    }

}
