/*
 * Stores a query-spreadsheets node's Query text and LayoutData string as COM-visible read/write
 * properties. Neither value is parsed or checked here.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a329-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IQuerySpreadsheetsSpecifications
    {
        //     String Query;
        string Query
        {
            set; get;
        }

        //     String LayoutData;
        string LayoutData
        {
            set; get;
        }
    }
}
