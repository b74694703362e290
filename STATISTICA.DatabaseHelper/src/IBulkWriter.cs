/*
 * Declares the COM dual interface for writers that copy a spreadsheet into a named table of SQL
 * Server, SQL Server PDW, Oracle or Teradata, with each Write method returning a bool. A writer
 * exposes settable properties for its connection string, a SQL Server bulk timeout and an ADO.NET
 * provider name, plus a read-only State.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Resources;

namespace STATISTICA.DatabaseHelper
{
    [ComVisible(true)]
    [Guid("376FB180-A853-4970-ADAA-4432FC8697F3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBulkWriter
    {
        string ConnectionString
        {
            get;
            set;
        }

        long State
        {
            get;
        }

        int SQLServerBulkTimeout
        {
            get;
            set;
        }

        void Open(
            [Optional] object P1,
            [Optional] object P2,
            [Optional] object P3,
            [Optional] object P4);

        bool WriteSQLServer(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText);

        bool WriteSQLServerPDW(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText);

        /// <summary>
        /// Oracle and Teradata writes take the column names as an untyped object, so COM clients
        /// can pass an array; Oracle also takes a direct-mode flag and a date format string.
        /// </summary>
        bool WriteOracle(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText,
            bool bDirectMode,
            object strVarNames,
            string strDateFormat);

        bool WriteTeradata(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText,
            object strVarNames);

        string ADONETProvider
        {
            get;
            set;
        }
    }
}
