/*
 * A COM-visible enumeration of database kinds, and a dual COM interface that reports which kind an
 * ODBC data source is and bulk-copies a spreadsheet file into a named table.
 */
using System;
using System.Runtime.InteropServices;
namespace STATISTICA.DatabaseHelper
{
    [ComVisible(true)]
    [Guid("F625759F-2496-4456-A975-0B208D1CB87E")]        
    public enum enDbType
    {
        /// <summary>
        /// Unknown is -1; scAccess is 0, and each later member counts up by one, so scHive is 9.
        /// </summary>
        scDBTypeUnknown = -1,
        scAccess = 0,
        scSQLServer,
        scOracle,
        scMySQL,
        scTeradata,
        scSQLServerPDW,
        scPostgreSQL,
        scDB2,
        scSAPHANA,
        scHive
    }

    [ComVisible(true)]
    [Guid("940620FB-C736-489F-9120-230BCC3D48C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWriteSpreadsheetToDatabaseHelper
    {
        enDbType GetODBCDatabaseType(string odbcDataSource);

        /// <summary>
        /// If omitted, labels are treated as text, retry is allowed and the timeout is 60.
        /// </summary>
        void BulkCopySpreadsheet(string spreadsheetPath, string destConnectionString, string tableName, bool bLabelsAsText = true, bool bAllowRetry = true, int iTimeout = 60);
    }
}
