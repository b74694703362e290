/*
 * Holds database helpers that need no open writer: mapping an ODBC data source to an enDbType, and
 * bulk-copying a spreadsheet into SQL Server. GetODBCDatabaseType asks the driver for its product
 * name; if that fails, it reads the driver name registered for the DSN. Either string goes through
 * DetectDBType, and the result falls back to SQL Server. BulkCopySpreadsheet streams rows read
 * through the STATISTICA OLE DB provider into SqlBulkCopy, retrying once on one COM error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace STATISTICA.DatabaseHelper
{
    /// <summary>
    /// Exposed to COM under the ProgId below, with no generated class interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("ED7205BD-8043-4296-9D16-BACB981C41C4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DatabaseHelper.WriteSpreadsheetToDatabaseHelper")]
    public class WriteSpreadsheetToDatabaseHelper : IWriteSpreadsheetToDatabaseHelper
    {
        /// <summary>
        /// HRESULT compared with COMException.ErrorCode in BulkCopySpreadsheet to decide whether to
        /// retry.
        /// </summary>
        public const Int32 COR_E_INVALIDOPERATION = unchecked((Int32)0x80131509);

        /// <summary>
        /// Matches case-insensitive substrings in a fixed order, so the first hit wins: a name
        /// containing both ACCESS and SQL SERVER maps to Access. Anything unmatched maps to SQL
        /// Server, so this never returns scDBTypeUnknown.
        /// </summary>
        private enDbType DetectDBType(string s)
        {
            enDbType eDBType;

            s = s.ToUpper();
            if (s.Contains("ACCESS"))
            {
                eDBType = enDbType.scAccess;
            }
            else if (s.Contains("SQL SERVER"))
            {
                eDBType = enDbType.scSQLServer;
            }
            else if (s.Contains("ORACLE"))
            {
                eDBType = enDbType.scOracle;
            }
            else if (s.Contains("MYSQL"))
            {
                eDBType = enDbType.scMySQL;
            }
            else if (s.Contains("TERADATA"))
            {
                eDBType = enDbType.scTeradata;
            }
            else if (s.Contains("POSTGRESQL"))
            {
                eDBType = enDbType.scPostgreSQL;
            }
            else if (s.Contains("DB2"))
            {
                eDBType = enDbType.scDB2;
            }
            else if (s.Contains("IBM DATA SERVER"))
            {
                eDBType = enDbType.scDB2;
            }
            else if (s.Contains("HDBODBC"))
            {
                eDBType = enDbType.scSAPHANA;
            }
            else
            {
                eDBType = enDbType.scSQLServer;
            }
            return eDBType;
        }

        public enDbType GetODBCDatabaseType(string odbcDataSource)
        {
            enDbType eDBType = enDbType.scDBTypeUnknown;

            OdbcConnection oobj = null;
            try
            {
                oobj = new OdbcConnection("dsn=" + odbcDataSource);
                oobj.Open();
                // Reads the product name from the first row of the DataSourceInformation schema;
                // any failure, including a DSN that will not open, leaves the type unknown.
                string sDBType = (string)(oobj.GetSchema("DataSourceInformation").Rows[0]["DataSourceProductName"]);
                eDBType = DetectDBType(sDBType);
            }
            catch (Exception)
            {
                eDBType = enDbType.scDBTypeUnknown;
            }
            finally
            {
                if (oobj != null)
                {
                    if (oobj.State == ConnectionState.Open)
                    {
                        oobj.Close();
                    }
                }
            }
            // If not found this way: Might be a bug in ODBC's Database schema information
            // To compensate, find the database by ODBC data source to get the driver linking to it:
            // We do not compare the string of the driver, as we were never able to come up with all the possible driver names
            // and this misdetection happend often
            if (eDBType == enDbType.scDBTypeUnknown)
            {
                // Reached only when the block above threw, since DetectDBType never returns
                // unknown. The value named after the DSN under ODBC Data Sources holds its driver
                // name; a missing key or value causes a null dereference that the catch below
                // swallows.
                try
                {
                    RegistryKey ODBCRegistyKeyAuto = (RegistryKey)Registry.LocalMachine.OpenSubKey(
                        @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources", false);
                    string sDBDriver;
                    sDBDriver = (string)ODBCRegistyKeyAuto.GetValue(odbcDataSource);
                    eDBType = DetectDBType(sDBDriver);
                }
                catch (Exception)
                {
                    // Ignore. Falls back to SQL Server below.
                }
            }

            // Callers therefore never receive scDBTypeUnknown.
            if (eDBType == enDbType.scDBTypeUnknown)
            {
                eDBType = enDbType.scSQLServer;
            }

            return eDBType;
        }

        public void BulkCopySpreadsheet(string spreadsheetPath, string destConnStr, string tableName, bool bLabelsAsText = true, bool bAllowRetry = true, int iTimeout = 60)
        {
            // Strips Provider= and its value from destConnStr, because SqlBulkCopy takes a
            // SqlClient connection string, which does not accept that keyword. A following
            // semicolon is removed too; with no semicolon, everything from Provider= to the end
            // goes.
            int timeoutLocationInString = destConnStr.IndexOf("Provider=");

            if (timeoutLocationInString >= 0)
            {
                int timeoutLocationInStringEnd = destConnStr.IndexOf(';', timeoutLocationInString);

                if (timeoutLocationInStringEnd < 0)
                    timeoutLocationInStringEnd = destConnStr.Length - 1;

                destConnStr = destConnStr.Remove(timeoutLocationInString, timeoutLocationInStringEnd - timeoutLocationInString + 1);
            }

            try
            {
                // Source rows come from the STATISTICA OLE DB provider, with spreadsheetPath as
                // the command text; UseTextLabels=no is appended only when labels are not wanted.
                string connectionString = "Provider=STATISTICA.StaOLEDB;"
                                        + "Integrated Security=SSPI;";
                if (!bLabelsAsText) { connectionString += "UseTextLabels=no"; }

                using (OleDbConnection sourceConn = new OleDbConnection(connectionString))
                {
                    // TableLock holds a bulk update lock for the whole copy; rows go in batches of
                    // 10000, and iTimeout is in seconds.
                    using (SqlBulkCopy bc = new SqlBulkCopy(destConnStr, SqlBulkCopyOptions.TableLock))
                    {
                        OleDbCommand sourceCmd = new OleDbCommand(spreadsheetPath, sourceConn);

                        sourceConn.Open();

                        OleDbDataReader reader = sourceCmd.ExecuteReader();

                        bc.DestinationTableName = tableName;
                        bc.BulkCopyTimeout = iTimeout;
                        bc.BatchSize = 10000;

                        try
                        {
                            bc.WriteToServer(reader);
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (COMException e)
            {
                // Retries only once: the recursive call passes bAllowRetry as false and reuses the
                // already stripped destConnStr, so a second failure propagates.
                if ((e.ErrorCode == COR_E_INVALIDOPERATION) & bAllowRetry == true)
                {
                    BulkCopySpreadsheet(spreadsheetPath, destConnStr, tableName, bLabelsAsText, false, iTimeout);
                }
                else
                    throw;
            }
        }


    }
}
