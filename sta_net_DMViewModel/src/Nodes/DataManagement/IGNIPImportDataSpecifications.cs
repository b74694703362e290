/*
 * COM-visible import settings: account credentials, a query, a date window and a case limit, all
 * held as plain properties.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a50b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGNIPImportDataSpecifications
    {
        string Account { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string Query { get; set; }
        bool FullArchive { get; set; }
        DateTime FromDate { get; set; }
        DateTime ToDate { get; set; }
        bool UseFromDate { get; set; }
        bool UseToDate { get; set; }
        /// <summary>
        /// MaxCases is a uint, so a negative limit cannot be expressed, but zero is still a valid
        /// value for the type.
        /// </summary>
        uint MaxCases { get; set; }
        string Variables { get; set; }
    }
}
