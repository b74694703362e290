/*
 * Inserts every case of a spreadsheet into an existing database table one row at a time, using a
 * parameterized INSERT over OLE DB, or over ODBC when the connection string names the MSDASQL
 * provider. The two public Write overloads get delimited, de-duplicated column names from
 * WriterSupportFunctions and pass them to the core Write. The core Write clones the spreadsheet,
 * sets fixed date formats on the clone, builds one parameter per variable, then reads the data in
 * blocks and executes the insert once per case. The stored connection string is the only state
 * shared between calls, and Open only hides it from the getter. When there is more than one case,
 * all rows go into one transaction (except for Hive), and any failure rolls back and is rethrown
 * as a COMException.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Reflection;
using System.Resources;

namespace STATISTICA.DatabaseHelper
{
    /// <summary>
    /// Exposed to COM under the ProgId below with no generated class interface, so COM clients
    /// reach it through IRowWriter.
    /// </summary>
    [ComVisible(true)]
    [Guid("098A0AA2-98AB-4280-859F-466B187D28E7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DatabaseHelper.RowWriter")]
    public class RowWriter : BaseWriter, IRowWriter
    {
        #region Private member data.

        /// <summary>
        /// Connection string used by every Write; Write reads it directly, so it stays usable after
        /// Open hides it from the ConnectionString getter.
        /// </summary>
        private string m_strConnectionSring = "";

        /// <summary>
        /// Supplies localized error messages from the assembly's
        /// STATISTICA.DatabaseHelper.Resources table; created once in the constructor.
        /// </summary>
        private System.Resources.ResourceManager m_oResources = null;

        /// <summary>
        /// Set by Open and cleared by every assignment to ConnectionString; while it is true, the
        /// getter returns an empty string.
        /// </summary>
        private bool m_bProtectedConnection = false;

        #endregion

        #region IRowWriter Interface implementation

        public RowWriter()
		{
            m_oResources = new System.Resources.ResourceManager("STATISTICA.DatabaseHelper.Resources", Assembly.GetExecutingAssembly());
		}

        public string ConnectionString
        {
            get
            {
                if (m_bProtectedConnection)
                {
                    return "";
                }
                else
                {
                    return m_strConnectionSring;
                }
            }
            set
            {
                m_strConnectionSring = value;
                m_bProtectedConnection = false;
            }
        }

        /// <summary>
        /// Reports 1 whenever a connection string is stored and 0 otherwise; it neither opens nor
        /// tests a connection, and Open does not change it.
        /// </summary>
        public long State
        {
            get
            {
                if (string.IsNullOrEmpty(m_strConnectionSring))
                {
                    return 0;
                }
                else
                { 
                    return 1;
                }
            }
        }

        /// <summary>
        /// Ignores all four arguments and opens no connection; it only hides the stored connection
        /// string from the getter, while each Write opens and closes its own connection.
        /// </summary>
        public void Open(
            [Optional] object P1,
            [Optional] object P2,
            [Optional] object P3,
            [Optional] object P4)
        {
            m_bProtectedConnection = true;
        }

        /// <summary>
        /// Passes strTableName through unchanged, so the caller supplies it already delimited for
        /// the target; column names are formatted and de-duplicated by WriterSupportFunctions.
        /// </summary>
        public bool Write(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText,
            bool bUseSQLDATETIME2,
            enDbType DBType)
        {            
            WriterSupportFunctions oWSF;
            string[] uniqueVars;
            oWSF = new WriterSupportFunctions(DBType, sprSource, bLabelsAsText, bUseSQLDATETIME2);
            // These names come from a separate WriterSupportFunctions built over sprSource, while
            // the core Write builds its own over the clone; the core uses the name count for the
            // column list and the clone's variable count for the ? markers, so the two must match.
            uniqueVars = oWSF.GetUniqueVarNames(true);
            return this.Write(sprSource, strTableName, bLabelsAsText, bUseSQLDATETIME2, uniqueVars, DBType);
        }

        /// <summary>
        /// Converts the public DatabaseType to enDbType and, unlike the other overload, also
        /// delimits the table name for the target.
        /// </summary>
        public bool Write(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText,
            bool bUseSQLDATETIME2,
            DatabaseType DBType)
        {
            WriterSupportFunctions oWSF;
            string[] uniqueVars;
            enDbType originalType = BaseWriter.ConvertDatabaseType(DBType);
            oWSF = new WriterSupportFunctions(originalType, sprSource, bLabelsAsText, bUseSQLDATETIME2);
            uniqueVars = oWSF.GetUniqueVarNames(true);
            // Wrapping the name in brackets first lets DelimitIdentifiers swap them for the
            // target's delimiters: Sales stays [Sales] for SQL Server, becomes "Sales" for Oracle,
            // and becomes plain Sales for PostgreSQL, whose delimiters are null.
            strTableName = '[' + strTableName + ']';
            strTableName = oWSF.DelimitIdentifiers(strTableName);
            return this.Write(sprSource, strTableName, bLabelsAsText, bUseSQLDATETIME2, uniqueVars, originalType);
        }

        /// <summary>
        /// strVarNames must be an array holding one column name per spreadsheet variable, in order;
        /// the names are joined verbatim into the column list, so any delimiting must already be
        /// done, as the two overloads above do.
        /// </summary>
        public bool Write(
            Spreadsheet sprSource,
            string strTableName,
            bool bLabelsAsText,
            bool bUseSQLDATETIME2,
            object strVarNames,
            enDbType DBType)
        {
            // iMAXROWCOUNT caps the number of cells fetched per GetData2 call; iMINROWCOUNT is the
            // smallest case block tried before an out-of-memory failure becomes fatal.
            const int iMAXROWCOUNT = 20000;
            const int iMINROWCOUNT = 100;

            Spreadsheet spClone = null;

            string strColumnValue, sConnectProp, strLocalConnString;
            string strDriverType;
            string strInsert;

            int iStartCase = 1;
            int iDataCaseCount;
            int iMaxDataCaseCount;

            bool bRetryDataRetrieval;

            object[,] arrSpreadData = null;

            // Display formats forced onto the clone's date columns, so that get_Text later
            // produces text in a fixed shape; the Oracle pattern is set on the session instead.
            const string strSQLServerDateFormat = "YYYY-MM-DD HH:MM:SS AM/PM";
            const string strSTADateFormat = "YYYY-MM-DD";
            const string strSTADateTimeFormat = "YYYY-MM-DD HH:MM:SS";
            const string strOracleDateTimeFormat = "YYYY-MM-DD HH24:MI:SS";

            bool bUsingODBC = false;

            string strUserName = "";
            string strPassword = "";
            string strDSN = "";
            string strDatabase = "";

            DbConnection oConnection = null;
            DbCommand oCommand;
            DbParameter oParameter;
            DbTransaction oTransaction = null;

            try
            {
                // Checks the stored field rather than the property, so Write still works after
                // Open has hidden the string.
                if (string.IsNullOrEmpty(m_strConnectionSring))
                {
                    throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionString"));
                }

                strLocalConnString = m_strConnectionSring;

                // Detect ODBC connections (MSDASQL provider) and handle them as ODBC.
                strDriverType = GetConnectProperty(strLocalConnString, "Provider");

                // A Provider value containing MSDASQL switches the whole write to the
                // System.Data.Odbc classes, because that OLE DB provider wraps an ODBC source.
                if (!string.IsNullOrEmpty(strDriverType) && strDriverType.Contains("MSDASQL"))
                    bUsingODBC = true;
                if (bUsingODBC)
                {
                    strUserName = GetConnectProperty(strLocalConnString, "User ID");
                    strPassword = GetConnectProperty(strLocalConnString, "Password");
                    strDSN = GetConnectProperty(strLocalConnString, "Data Source");
                    strDatabase = GetConnectProperty(strLocalConnString, "Database");

                    string strDriver = GetConnectProperty(strLocalConnString, "Driver");
                    // Without an explicit Driver, the string is rebuilt in DSN form from the
                    // parsed Data Source, User ID and Password, adding Database only when present;
                    // every other keyword is dropped.
                    if (string.IsNullOrEmpty(strDriver))
                    {
                        // If not manually supplied use DSN, UID + PWD.  
                        strLocalConnString = "Dsn=" + strDSN + ";Uid=" + strUserName + ";Pwd=" + strPassword;
                        if (!string.IsNullOrEmpty(strDatabase))
                            strLocalConnString = strLocalConnString + ";Database=" + strDatabase;
                    }
                    else
                    {
                        // They've supplied a driver.  Remove the Provider directive.
                        int iProviderStart;
                        int iProviderEnd;

                        // Cuts from Provider= up to but not including the next semicolon, so the
                        // remaining parts stay separated: Provider=MSDASQL;Driver=X;User ID=u
                        // becomes ;Driver=X;Uid=u after the renames below.
                        iProviderStart = strLocalConnString.IndexOf("Provider=");
                        iProviderEnd = strLocalConnString.IndexOf(";", iProviderStart + 1);
                        strLocalConnString = strLocalConnString.Substring(0, iProviderStart) +
                            strLocalConnString.Substring(iProviderEnd, strLocalConnString.Length - iProviderEnd);

                        // Also, we need to change the parameter names contained within.  The odbc driver accepts "Uid" and "Pwd":
                        strLocalConnString = strLocalConnString.Replace("User ID=", "Uid=");
                        strLocalConnString = strLocalConnString.Replace("Password=", "Pwd=");
                    }
                }

                // Format strings and cell values changed below are changed on spClone, not on
                // sprSource; logging on the clone is turned off after a reason is recorded.
                spClone = (Spreadsheet)((_Spreadsheet)sprSource).CloneVirtual();
                if (((_Spreadsheet)spClone).LoggingEnabled)
                {
                    ((_Spreadsheet)spClone).LoggingReason = "Write Spreadsheet to Database";
                    ((_Spreadsheet)spClone).LoggingEnabled = false;
                }

                // Built over the clone before the loop below changes its formats, so strVarFormats
                // still holds the formats as they were before that loop.
                WriterSupportFunctions oWSF = new WriterSupportFunctions(DBType, spClone, bLabelsAsText, bUseSQLDATETIME2);

                // make sure all the date formats are constant.
                for (int i = 0; i < oWSF.SpreadsheetInfo.iVarCount; i++)
                {
                    // Spreadsheet variables are 1-based and SpreadsheetInfo arrays are 0-based,
                    // hence i + 1. SQL Server kinds get a 12-hour AM/PM format that
                    // AddMicroSeconds later extends; MySQL and Teradata always get date plus time;
                    // other targets keep the time only when the original format is a time format.
                    if (oWSF.SpreadsheetInfo.bDateColumns[i])
                    {
                        if (DBType == enDbType.scSQLServer)
                        {
                            ((_Spreadsheet)spClone).set_VariableFormatString(i + 1, strSQLServerDateFormat);
                        }
                        else if (DBType == enDbType.scSQLServerPDW)
                        {
                            ((_Spreadsheet)spClone).set_VariableFormatString(i + 1, strSQLServerDateFormat);
                        }
                        else if (DBType == enDbType.scMySQL || DBType == enDbType.scTeradata)
                        {
                            ((_Spreadsheet)spClone).set_VariableFormatString(i + 1, strSTADateTimeFormat);
                        }
                        else
                        {
                            if (BaseWriter.IsSTATime(oWSF.SpreadsheetInfo.strVarFormats[i]))
                            {
                                // We need to preserve the time, so we'll use the datetime format
                                ((_Spreadsheet)spClone).set_VariableFormatString(i + 1, strSTADateTimeFormat);
                            }
                            else
                            {
                                // Just use the date for preservation of space.
                                ((_Spreadsheet)spClone).set_VariableFormatString(i + 1, strSTADateFormat);
                            }
                        }
                    }
                }

                // get the variable names of the spreadsheet
                Array oVarNames = (Array)strVarNames;
                // Copies from the array's own lower bound, so a 1-based array from COM becomes
                // 0-based.
                string[] arrTableVarNames = new string[oVarNames.GetLength(0)];
                Array.Copy(oVarNames,
                    oVarNames.GetLowerBound(0),
                    arrTableVarNames,
                    0,
                    oVarNames.GetLength(0));

                // Build the insert statement
                strInsert = "INSERT INTO " +
                    strTableName +
                    " (" + string.Join(",", arrTableVarNames) + ")" +
                    " VALUES";

                // One ? marker per variable: with 3 variables the three spaces become ?,?,?, and
                // cutting the trailing comma gives VALUES(?,?,?).
                sConnectProp = new string(' ', oWSF.SpreadsheetInfo.iVarCount);
                sConnectProp = sConnectProp.Replace(" ", "?,");
                sConnectProp = sConnectProp.Substring(0, sConnectProp.Length - 1);
                strInsert = strInsert + "(" + sConnectProp + ")";

                if (bUsingODBC)
                {
                    oConnection = new OdbcConnection(strLocalConnString);
                    oCommand = new OdbcCommand();
                }
                else
                {
                    oConnection = new OleDbConnection(strLocalConnString);
                    oCommand = new OleDbCommand();
                }

                oCommand.Connection = oConnection;
                oCommand.CommandType = CommandType.Text;
                oConnection.Open();

                // A transaction is opened only for more than one case, and never for Hive; the
                // Commit and Rollback calls below check for null because of this.
                if (oWSF.SpreadsheetInfo.iCaseCount > 1)
                {
                    if(DBType != enDbType.scHive)
                    {
                        oTransaction = oConnection.BeginTransaction();
                        oCommand.Transaction = oTransaction;
                    }
                }

                if (DBType == enDbType.scOracle)  // In Oracle, we can set the date format at the session level. Slightly faster than inserting TO_DATE('stufff','mon dd yyyy')
                {
                    // Runs on the same connection and transaction before the INSERT text is
                    // assigned, so the server converts the date strings sent later as text using
                    // this pattern.
                    oCommand.CommandText = "ALTER SESSION SET nls_date_format = '" + strOracleDateTimeFormat + "'";
                    oCommand.ExecuteScalar();
                }

                oCommand.CommandText = strInsert;

                // Set up the parameters.  No need to add value at this point in time.
                for (int k = 0; k < oWSF.SpreadsheetInfo.iVarCount; k++)
                {
                    // Parameters bind to positional ? markers for both providers, so their order
                    // must follow the variable order; the value loop addresses them as j - 1.
                    if (bUsingODBC)
                        oParameter = new OdbcParameter();
                    else
                        oParameter = new OleDbParameter();

                    if (bLabelsAsText && (oWSF.SpreadsheetInfo.iTextLabelCounts[k] > 0))
                    {
                        // If want Text labels, and some variables have text labels, treat this as a String.
                        oParameter.DbType = DbType.String;
                        oParameter.Size = oWSF.SpreadsheetInfo.iTextLabelLengths[k];
                    }
                    else
                    {
                        // Byte and integer variables both map to Int32; a type outside these four
                        // cases keeps whatever DbType a new parameter starts with.
                        switch (oWSF.SpreadsheetInfo.varTypes[k])
                        {
                            case VariableType.scByte:
                                oParameter.DbType = DbType.Int32;
                                break;
                            case VariableType.scDouble:
                                // this is a date column, so create a string column, of length 30...
                                if (oWSF.SpreadsheetInfo.bDateColumns[k])
                                {
                                    oParameter.DbType = DbType.String;
                                    oParameter.Size = 30;
                                }
                                else
                                {
                                    oParameter.DbType = DbType.Double;
                                }
                                break;
                            case VariableType.scInteger:
                                oParameter.DbType = DbType.Int32;
                                break;
                            case VariableType.scText:
                                oParameter.DbType = DbType.String;
                                oParameter.Size = oWSF.SpreadsheetInfo.iVarTypeLengths[k];
                                break;
                        }
                    }
                    oCommand.Parameters.Add(oParameter);
                }

                // only prep queries that have more than one row
                if (((_Spreadsheet)spClone).NumberOfCases > 1)
                {
                    oCommand.Prepare();
                }

                // if we have a number of rows that would make the spreadsheet too big OR would would cause an entire column to be served through the array...
                if ((oWSF.SpreadsheetInfo.iCaseCount * oWSF.SpreadsheetInfo.iVarCount) > iMAXROWCOUNT)
                {
                    // figure out the max number of rows to serve so that its all less than the max row count...
                    iMaxDataCaseCount = iMAXROWCOUNT / oWSF.SpreadsheetInfo.iVarCount;
                }
                else
                {
                    // otherwise we're serving twenty thousand rows max
                    iMaxDataCaseCount = iMAXROWCOUNT;
                }

                // Block size example: 50 variables and 1,000 cases give 50,000 cells, over the
                // cap, so each block holds 20000 / 50 = 400 cases. With 10 variables and 100 cases
                // the block size stays 20000, and the clamp below shrinks it to 100. iStartCase is
                // 1-based, and the loop ends once case iCaseCount has been read.
                while (iStartCase < oWSF.SpreadsheetInfo.iCaseCount + 1)
                {
                    bRetryDataRetrieval = true;
                    iDataCaseCount = iMaxDataCaseCount;

                    while (bRetryDataRetrieval)
                    {
                        try
                        {
                            GetDataOptions opts;

                            if (bLabelsAsText)
                                opts = GetDataOptions.scLabelsAsText;
                            else
                                opts = GetDataOptions.scGetDataDefault;

                            // Clamps the last block: starting at case 801 of 1,000 with 400
                            // requested, 801 + 400 > 1001, so only 200 cases are fetched.
                            if ((iStartCase + iDataCaseCount) > (oWSF.SpreadsheetInfo.iCaseCount + 1))
                            {
                                iDataCaseCount = oWSF.SpreadsheetInfo.iCaseCount - iStartCase + 1;
                            }

                            arrSpreadData = (object[,])((_Spreadsheet)spClone).GetData2(
                                iStartCase, 
                                iDataCaseCount, 
                                1, 
                                oWSF.SpreadsheetInfo.iVarCount, 
                                opts);

                            // Advances by the row count actually returned; the case offset
                            // computed after this loop depends on it.
                            iStartCase += arrSpreadData.GetLength(0);
                            bRetryDataRetrieval = false;
                        }
                        catch (OutOfMemoryException)
                        {
                            // Out of memory halves the block and retries from the same case: 400,
                            // 200, 100. At 100 or fewer cases the write fails, with the total case
                            // count in the message.
                            if (iDataCaseCount > iMINROWCOUNT)
                            {
                                iDataCaseCount /= 2;
                            }
                            else
                            {
                                throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetDataRetrievalError")
                                                    + " " + oWSF.SpreadsheetInfo.iCaseCount.ToString() + ".");
                            }
                        }
                    }

                    // offset of the current block of rows within the spreadsheet
                    int iCaseOffset = iStartCase - arrSpreadData.GetLength(0) - 1;

                    // The data array is indexed from 1 in both dimensions. iCaseOffset + i is the
                    // spreadsheet case for row i: a 400-row block starting at case 401 leaves
                    // iStartCase at 801, so the offset is 400 and row 1 is case 401.
                    for (int i = 1; i <= arrSpreadData.GetLength(0); i++)
                    {
                        for (int j = 1; j <= oWSF.SpreadsheetInfo.iVarCount; j++)
                        {
                            double dTestVal;

                            // A cell is sent as NULL when its returned entry parses as a number
                            // equal to the variable's missing-data code. The second test compares
                            // the clone's raw numeric value, which covers entries that do not
                            // parse, such as text labels.
                            if (double.TryParse(arrSpreadData[i, j].ToString(), out dTestVal) && dTestVal == oWSF.SpreadsheetInfo.dMissingDataValues[j - 1])
                            {
                                strColumnValue = "NULL";
                            }
                            else if (((_Spreadsheet)spClone).get_Value(iCaseOffset + i, j) == oWSF.SpreadsheetInfo.dMissingDataValues[j - 1])
                            {
                                strColumnValue = "NULL";
                            }
                            else if (oWSF.SpreadsheetInfo.varTypes[j - 1] == VariableType.scText
                                || (bLabelsAsText && (oWSF.SpreadsheetInfo.iTextLabelCounts[j - 1] > 0)))
                            {
                                // Text columns and label columns send the returned string as it
                                // is; an empty string is sent as NULL.
                                strColumnValue = ((string)arrSpreadData[i, j]);
                                if (strColumnValue.Length == 0)
                                {
                                    strColumnValue = "NULL";
                                }
                            }
                            else if (oWSF.SpreadsheetInfo.bDateColumns[j - 1])
                            {
                                // For SQL Server kinds, the value is cut to whole seconds and
                                // written back so get_Text formats the cut time; the original is
                                // restored once the text is taken. Example: 0.50001 days is
                                // 43200.864 seconds, cut to 43200, so the text shows 12:00:00 PM
                                // and AddMicroSeconds appends the dropped fraction taken from the
                                // original value.
                                if (DBType == enDbType.scSQLServer || DBType == enDbType.scSQLServerPDW)
                                {
                                    double dTestDate;
                                    int iOracleTime;
                                    double dActualValue;

                                    iOracleTime = iCaseOffset + i;
                                    dTestDate = (double)arrSpreadData[i, j];
                                    // We need to truncate seconds manually, because the STATISTICA time conversion
                                    // rounds it to the nearest second, too.
                                    dActualValue = System.Math.Truncate(dTestDate * 24 * 60 * 60) / (24 * 60 * 60);
                                    ((_Spreadsheet)spClone).set_Value(iOracleTime, j, dActualValue);
                                    strColumnValue = ((_Spreadsheet)spClone).get_Text(iOracleTime, j);
                                    strColumnValue = ((Spreadsheet)spClone).StripFormatting(strColumnValue);
                                    if (strSQLServerDateFormat == "YYYY-MM-DD HH:MM:SS AM/PM")
                                    {
                                        // Note pass unconverted original time, as we add the knowledge about microseconds
                                        // as rounding errors might wrongly truncate a microsecond that needs to be kept.
                                        strColumnValue = AddMicroSeconds(strColumnValue, dTestDate, bUseSQLDATETIME2);
                                    }
                                    // Set back to have the final formatting
                                    ((_Spreadsheet)spClone).set_Value(iOracleTime, j, dTestDate);
                                }
                                else
                                {
                                    // Other targets send the clone's display text, in the format
                                    // chosen by the format loop above.
                                    strColumnValue = ((Spreadsheet)spClone).StripFormatting(((_Spreadsheet)spClone).get_Text(iCaseOffset + i, j));
                                }
                            }
                            else
                            {
                                // Plain numbers go through text here and are parsed back below
                                // when the parameter is Double.
                                strColumnValue = ((double)arrSpreadData[i, j]).ToString();
                            }

                            // The NULL marker set by the branches above becomes DBNull.
                            if (strColumnValue == "NULL")
                            {
                                oCommand.Parameters[j - 1].Value = System.DBNull.Value;
                            }
                            else
                            {
                                // Only Double parameters get a numeric value; every other
                                // parameter, including the Int32 ones for byte and integer
                                // variables, receives the string and relies on the provider to
                                // convert it.
                                if (oCommand.Parameters[j - 1].DbType == DbType.Double)
                                {
                                    oCommand.Parameters[j - 1].Value = double.Parse(strColumnValue);
                                }
                                else
                                {
                                    oCommand.Parameters[j - 1].Value = strColumnValue;
                                }
                            }
                        }
                        // One execution per case, reusing the same command with new parameter
                        // values.
                        oCommand.ExecuteNonQuery();
                    }
                }

                // Commits only after every block has been inserted.
                if (oTransaction != null)
                {
                    oTransaction.Commit();
                }
                return true;
            }
            catch (Exception oEx)
            {
                // Rolls back, then rethrows only the message as a COMException, so COM callers get
                // a failure HRESULT; the inner exception and its stack trace are not kept.
                if (oTransaction != null)
                {
                    oTransaction.Rollback();
                }
                throw (new System.Runtime.InteropServices.COMException(oEx.Message));
            }
            finally
            {
                // Closes the connection whether the write succeeded or failed.
                if (oConnection != null)
                {
                    if (oConnection.State == ConnectionState.Open)
                    {
                        oConnection.Close();
                    }
                }
                // Both the caller's sprSource and the clone are handed to ComHelper.Release here,
                // on success and on failure alike.
                if (sprSource != null)
                {
                    ComHelper.Release(sprSource);
                    sprSource = null;
                }
                if (spClone != null)
                {
                    ComHelper.Release(spClone);
                    spClone = null;
                }
                // Forces a collection and waits for finalizers, so released COM wrappers are
                // finalized before Write returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Inserts the fractional seconds of dValue, a time in days, before the trailing space and
        /// AM/PM of a 12-hour time: three digits, or six when bUseDATETIME2 is set. Example: a
        /// value whose seconds part ends in .25 turns 12:00:01 PM into 12:00:01.250 PM, or
        /// 12:00:01.250000 PM. Text shorter than three characters, or not ending in AM or PM, is
        /// returned unchanged.
        /// </summary>
        private string AddMicroSeconds(string strDateText, double dValue, bool bUseDATETIME2)
        {
            if (strDateText.Length >= 3)
            {
                if (
                    strDateText.ToUpper().Substring(strDateText.Length - 2) == "AM"
                    || strDateText.ToUpper().Substring(strDateText.Length - 2) == "PM"
                )
                {
                    long lCalc;
                    double dCalc = dValue;
                    // Converts days to seconds, then keeps only the part below one second.
                    dCalc *= 24 * 60 * 60;
                    dCalc -= System.Math.Truncate(dCalc);
                    if (bUseDATETIME2)
                    {
                        dCalc *= 1000000; // this gives microseconds, not milliseconds!
                        lCalc = (long)dCalc;
                        // Left-pads with zeros to six digits, so 5 microseconds gives .000005.
                        strDateText = strDateText.Substring(0, strDateText.Length - 3) + "."
                                    + "000000".Substring(0, 6 - (lCalc.ToString().Length)) + lCalc.ToString()
                                    + strDateText.Substring(strDateText.Length - 3);
                    }
                    else
                    {
                        dCalc *= 1000;
                        lCalc = (long)dCalc;
                        // Left-pads to three digits, so 5 milliseconds gives .005.
                        strDateText = strDateText.Substring(0, strDateText.Length - 3) + "."
                                    + "000".Substring(0, 3 - (lCalc.ToString().Length)) + lCalc.ToString()
                                    + strDateText.Substring(strDateText.Length - 3);
                    }
                }
            }
            return strDateText;
        }

        #endregion
    }
}
