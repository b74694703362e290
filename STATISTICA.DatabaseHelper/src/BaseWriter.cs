/*
 * Supplies the helpers that the bulk writers inherit: DDL text for a spreadsheet built by
 * WriterSupportFunctions, mapping of DatabaseType values onto enDbType, reading one Name=value
 * entry from a connection string, and tests on a spreadsheet format string for date or time
 * content. Each table-string method builds a fresh WriterSupportFunctions, so no state is kept
 * between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace STATISTICA.DatabaseHelper
{
    [ComVisible(false)]
    public class BaseWriter
    {
        public string CreateTableString(string TableName, enDbType DatabaseType, Spreadsheet Source, bool bLabelsAsText, bool bUseDATETIME2)
        {
            WriterSupportFunctions NewWriter = new WriterSupportFunctions(DatabaseType, Source, bLabelsAsText, bUseDATETIME2);
            return NewWriter.BuildCreateTableString(TableName, false);
        }

        /// <summary>
        /// Same as the enDbType overload, after mapping the value with ConvertDatabaseType; false
        /// is the flag that the temporary-table variant sets to true.
        /// </summary>
        public string CreateTableString(string TableName, DatabaseType DatabaseType, Spreadsheet Source, bool bLabelsAsText, bool bUseDATETIME2)
        {
            WriterSupportFunctions NewWriter = new WriterSupportFunctions(ConvertDatabaseType(DatabaseType), Source, bLabelsAsText, bUseDATETIME2);
            return NewWriter.BuildCreateTableString(TableName, false);
        }

        /// <summary>
        /// Differs from CreateTableString only in passing true to BuildCreateTableString.
        /// </summary>
        public string CreateTempTableString(string TableName, DatabaseType DatabaseType, Spreadsheet Source, bool bLabelsAsText, bool bUseDATETIME2)
        {
            WriterSupportFunctions NewWriter = new WriterSupportFunctions(ConvertDatabaseType(DatabaseType), Source, bLabelsAsText, bUseDATETIME2);
            return NewWriter.BuildCreateTableString(TableName, true);
        }

        /// <summary>
        /// Only Access, MySQL, Oracle, Teradata and Hive have explicit cases; every other
        /// DatabaseType value maps to SQL Server.
        /// </summary>
        public static enDbType ConvertDatabaseType(DatabaseType OriginalType)
        {
            enDbType iDBType = 0;

            switch (OriginalType)
            {
                case DatabaseType.scAccess:
                    iDBType = enDbType.scAccess;
                    break;
                case DatabaseType.scMySQL:
                    iDBType = enDbType.scMySQL;
                    break;
                case DatabaseType.scOracle:
                    iDBType = enDbType.scOracle;
                    break;
                case DatabaseType.scTeradata:
                    iDBType = enDbType.scTeradata;
                    break;
				case DatabaseType.scHive:
					iDBType = enDbType.scHive;
					break;
				default:
                    iDBType = enDbType.scSQLServer;
                    break;
            }

            return iDBType;
        }

        /// <summary>
        /// Finds the first case-insensitive occurrence of the name anywhere in the string and
        /// assumes '=' follows it directly, so the value runs from just past '=' to the next ';' or
        /// the end. For "Data Source=srv;User ID=u" and "User ID", the match is at 16, no ';'
        /// follows, so Substring(24, 1) returns "u". An absent name returns an empty string.
        /// </summary>
        public string GetConnectProperty(string strConnectionString, string strProperty)
        {
            int iSearchIndex = 0;
            int iEnd = 0;
            int iStringLength = 0;

            iSearchIndex = strConnectionString.ToUpper().IndexOf(strProperty.ToUpper());
            if (iSearchIndex > -1)
            {
                iEnd = strConnectionString.IndexOf(";", (iSearchIndex + 1));
                if (iEnd == -1)
                {
                    iEnd = strConnectionString.Length;
                }

                iStringLength = strProperty.Length + 1;
                return strConnectionString.Substring(iSearchIndex + iStringLength, iEnd - iSearchIndex - iStringLength);
            }
            else
            {
                return "";
            }
        }

        public static bool IsSTADateOrTime(string strVariableFormat)
        {
            return (IsSTADate(strVariableFormat) || IsSTATime(strVariableFormat));
        }

        public static bool IsSTADate(string strVaribleFormat)
        {
            strVaribleFormat = strVaribleFormat.ToUpper();
            // Input is upper-cased first, so any format containing "yy" in either case counts as a
            // date, as do the two window date placeholders.
            return (strVaribleFormat.Contains("YY") || strVaribleFormat == "[WINDOW DATE FORMAT]" || strVaribleFormat == "[WINDOW DATETIME FORMAT]");
        }

        public static bool IsSTATime(string strVaribleFormat)
        {
            strVaribleFormat = strVaribleFormat.ToUpper();
            // The window date and datetime placeholders count as time too, so IsSTADateOrTime is
            // true for them through either test.
            return (strVaribleFormat.Contains("HH") || strVaribleFormat.Contains("H:M") || strVaribleFormat.ToUpper() == "[WINDOW TIME FORMAT]" || strVaribleFormat == "[WINDOW DATE FORMAT]" || strVaribleFormat == "[WINDOW DATETIME FORMAT]");
        }
    }
}
