/*
 * Exposes an in-database correlation matrices node to COM, adding a settable output document type
 * to the weight, selection, read-only specifications and home members.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3bd-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBCorrelationMatrices
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        InDBCorrelationsSpecs Specifications { get; }
        Home Home { get; }
        InDBCorrelationMatricesOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
