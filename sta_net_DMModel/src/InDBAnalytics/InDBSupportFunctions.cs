/*
 * Static, stateless helpers that check and adapt inputs before an analysis is run inside a
 * database. One method throws if selected spreadsheet columns are text, date or time. Others turn
 * statistic names into resource strings and database types into display names, and re-quote column
 * names for backtick dialects. The rest compare column and row-byte counts against per-database
 * limits. The methods share no state and can be called in any order; the column limits in the two
 * column-limit methods use the same numbers and must be changed together.
 */
using System;
using System.Linq;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;


namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    internal class InDBSupportFunctions
    {
        /// <summary>
        /// Check for text, date, or time variables in list of variables
        /// </summary>
        public static void ErrorOnTextorDateTimeVariables(global::STATISTICA.InputSpreadsheet pSpr, int[] vars)
        {
          // A null spreadsheet or index array is treated as nothing to check, so no exception is
          // thrown.
          if (pSpr == null || vars == null) return;
          // Collects the flagged indices separated by spaces; a separator is added whenever the
          // element is not the last in vars, so the string can end with a space.
          string varidx = string.Empty; //The list of all indexed column names
          bool isTextVar = false;
          bool isDateTimeVar = false;      
          for ( int i = 0; vars != null && i < vars.Length; i++ )
          {
              if (vars[i] > 0 && vars[i] <= pSpr.NumberOfVariables)
              {
                  // Indices are 1-based, and anything outside 1..NumberOfVariables is silently
                  // skipped; the text test comes first, so a text column is never also counted as
                  // date/time.
                  if (pSpr.get_VariableType(vars[i]) == VariableType.vtText)
                  {
                      varidx += vars[i].ToString() + (i < vars.Length - 1 ? " " : System.String.Empty);
                      isTextVar = true;
                  }
                  else if (pSpr.get_IsDate(vars[i]) || pSpr.get_IsTime(vars[i]))
                  {
                      varidx += vars[i].ToString() + (i < vars.Length - 1 ? " " : System.String.Empty);
                      isDateTimeVar = true;
                  }
              }
          }
          // The three branches choose the message by flag combination. For example, with vars
          // {2,5}, where column 2 is text and column 5 is a date, varidx is "2 5" and the combined
          // text-and-date/time message is thrown.
          if (isTextVar && isDateTimeVar) 
          {
            throw new System.Exception(System.String.Format(ErrorMessages.INDBTEXTVARERROR, ErrorMessages.INDBTEXTANDDATETIME, varidx)); 
          }
          if (isTextVar && isDateTimeVar == false) 
          {
            throw new System.Exception(System.String.Format(ErrorMessages.INDBTEXTVARERROR, ErrorMessages.INDBTEXTVAR, varidx)); 
          }
          if (isTextVar == false && isDateTimeVar) 
          {
            throw new System.Exception(System.String.Format(ErrorMessages.INDBTEXTVARERROR, ErrorMessages.INDBDATETIME, varidx));           
          }
        }

        /// <summary>
        /// Matches a STATISTICA Analytics statistic name to the resource name
        /// in Support.Resource.resx
        /// </summary>
        public static string GetResourceName (string statName)
        {
            string resName = string.Empty;
            // Matching ignores case through ToUpper, so "avg" and "AVG" both give the mean
            // resource.
            switch (statName.ToUpper())
            {
                case "COUNT":
                    resName = Resource.INDBDESCRIPTIVES_VALIDN;
                    break;
                case "AVG":
                    resName = Resource.INDBDESCRIPTIVES_MEAN;
                    break;
                case "SUM":
                    resName = Resource.INDBDESCRIPTIVES_SUM;
                    break;
                case "STDEV":
                    resName = Resource.INDBDESCRIPTIVES_STDEV;
                    break;
                case "VARIANCE":
                    resName = Resource.INDBDESCRIPTIVES_VARIANCE;
                    break;
                case "MIN":
                    resName = Resource.INDBDESCRIPTIVES_MINIMUM;
                    break;
                case "MAX":
                    resName = Resource.INDBDESCRIPTIVES_MAXIMUM;
                    break;
                case "SKEWNESS":
                    resName = Resource.INDBDESCRIPTIVES_SKEWNESS;
                    break;
                case "KURTOSIS":
                    resName = Resource.INDBDESCRIPTIVES_KURTOSIS;
                    break;
            }

            // Any statistic name not listed above yields an empty string rather than an error.
            return resName;
        }
        /// <summary>
        /// Return the string representation of the database type.
        /// Same functionality as DataBaseTypeConverter, but with
        /// database types for which we have native database
        /// connections
        /// </summary>
        public static string GetDatabaseType (DatabaseType dbType)
        {
            // Returns a human-readable name; dbtUnknown and every type not listed fall through to
            // "Unknown".
            switch (dbType)
            {
                case global::STATISTICA.DatabaseType.dbtMSSQL:
                    return "SQL Server";
                case global::STATISTICA.DatabaseType.dbtAccess:
                    return "Access";
                case global::STATISTICA.DatabaseType.dbtHive:
                    return "Hive";
                case global::STATISTICA.DatabaseType.dbtMySQL:
                    return "MySQL";
                case global::STATISTICA.DatabaseType.dbtSpark:
                    return "Apache Spark";
                case global::STATISTICA.DatabaseType.dbtStaOLE:
                    return "StaOLE";
                case global::STATISTICA.DatabaseType.dbtOracle:
                    return "Oracle";
                case global::STATISTICA.DatabaseType.dbtTeradata:
                    return "Teradata";
                case global::STATISTICA.DatabaseType.dbtUnknown:
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Re-quote variable name based on SQL dialect specifications.
        /// </summary>
        public static string ReQuoteVarName(DatabaseType dbType, string VarName)
        {
            // Only Hive and MySQL are rewritten, turning a double-quoted name into a
            // backtick-quoted one; every other dialect gets the name back unchanged.
            if (dbType == DatabaseType.dbtHive || dbType == DatabaseType.dbtMySQL)
            {
                if (VarName.First() == '"' &&
                    VarName.Last() == '"')                
                {
                    // Trim removes every leading and trailing double quote, so "\"Age\"" becomes
                    // "`Age`".
                    return "`" + VarName.Trim('\"') + "`";
                }
                else
                    return VarName;                           
            }
            else
                return VarName;                         
        }

        /// <summary>
        /// Determines if the number of columns (dimensions) exceeds the
        /// maximum number of columns/dimensions allowable in the
        /// database, dependent on the database type.
        /// </summary>
        public static bool NColsExceedsMaxAllowedColsPerTable(DatabaseType dbType, int nCols)
        {
            // The thresholds are the same values that GetMaxAllowedColsPerTable returns. For
            // MSSQL, 1024 columns gives false and 1025 gives true.
            switch (dbType)
            {
                case global::STATISTICA.DatabaseType.dbtMSSQL:
                    return nCols > 1024;
                case global::STATISTICA.DatabaseType.dbtOracle:
                    return nCols > 1000;
                case global::STATISTICA.DatabaseType.dbtTeradata:
                    return nCols > 2048;
                case global::STATISTICA.DatabaseType.dbtMySQL:
                    return nCols > 4096;
                case global::STATISTICA.DatabaseType.dbtHive:
                    // No int is greater than int.MaxValue, so Hive never reports too many columns.
                    return nCols > int.MaxValue;
                default:
                    // Types without a known limit, such as Access, Spark and StaOLE, always count
                    // as exceeding, which matches the zero maximum below.
                    return true;
            }
        }
        /// <summary>
        /// Determines whether the number of bytes in a row exceeds
        /// the maximum allowable for that database type.
        /// </summary>
        public static bool NBytesExceedsMaxAllowedBytesPerRow(DatabaseType dbType, uint nBytes)
        {
            switch (dbType)
            {
                case global::STATISTICA.DatabaseType.dbtMSSQL:
                    // For example, a 9000-byte MSSQL row exceeds 8060 and returns true.
                    return nBytes > 8060;
                case global::STATISTICA.DatabaseType.dbtOracle:
                    // nBytes is a uint, so it can never be greater than UInt32.MaxValue, and
                    // Oracle rows are never reported as too wide.
                    return nBytes > UInt32.MaxValue;
                case global::STATISTICA.DatabaseType.dbtTeradata:
                    return nBytes > 2147483647;
                case global::STATISTICA.DatabaseType.dbtMySQL:
                    return nBytes > 65535;
                case global::STATISTICA.DatabaseType.dbtHive:
                    return nBytes > 2147483647;
                default:
                    // Unlisted database types are always reported as exceeding the row limit.
                    return true;
            }
        }
        /// <summary>
        /// Gets the maximum number of columns allowable for a database type.
        /// </summary>
        public static int GetMaxAllowedColsPerTable(DatabaseType dbType)
        {
            switch (dbType)
            {
                case global::STATISTICA.DatabaseType.dbtMSSQL:
                    return 1024;
                case global::STATISTICA.DatabaseType.dbtOracle:
                    return 1000;
                case global::STATISTICA.DatabaseType.dbtTeradata:
                    return 2048;
                case global::STATISTICA.DatabaseType.dbtMySQL:
                    return 4096;
                case global::STATISTICA.DatabaseType.dbtHive:
                    return int.MaxValue;
                default:
                    // A zero maximum is returned for database types without a known column limit.
                    return 0;
            }
        }
    }
}
