/*
 * Query-spreadsheet UI handlers hidden from COM: StatisticaQuery and AdvancedQueryBuilder, both
 * shaped like an EventHandler.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.QuerySpreadsheet
{
    [ComVisible(false)]
    public interface IQuerySpreadsheetModel
    {
        void StatisticaQuery(object sender, EventArgs e);
        void AdvancedQueryBuilder(object sender, EventArgs e);
    }
}
