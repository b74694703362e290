/*
 * Gives COM callers read-only access to the query-spreadsheets node's Specifications and Home
 * objects.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a32b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IQuerySpreadsheets
    {
        QuerySpreadsheetsSpecifications Specifications { get; }
        Home Home { get; }
    }
}
