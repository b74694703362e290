/*
 * Turns a database type and its reported version text into a short version string. Only SQL Server
 * is told apart, by a lookup table, and every other type gets "1.0".
 */
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public static class DBVersions
    {
        #region Fields

        private static Dictionary<string, string> SQLServer = new Dictionary<string, string>
            {
                { "SQL Server 2000", "1.0" },
                { "SQL Server 2005", "1.0" },
                { "SQL Server 2008", "1.0" },
                { "SQL Server 2008 R2", "1.0" },
                { "SQL Server 2012", "2.0" },
                { "SQL Server 2014", "2.0" }
            };


        #endregion

        #region Methods

        public static string GetDBVersion(DatabaseType dbType, string dbVersion)
        {
            switch (dbType)
            {
                case DatabaseType.DatabaseType_SQLServer:
                    return GetSQLServerVersion(dbVersion);
                default:
                    return GetDefaultVersion();
            }
        }

        #region private static methods
        private static string GetSQLServerVersion(string dbVersion)
        {
            int index = 0;

            // The index advances in step with the keys, so ElementAt returns the value paired with
            // the first key found inside the text. For example, text containing SQL Server 2012
            // stops at index 4 and returns "2.0".
            foreach (string lKeys in SQLServer.Keys)
            {
                if (dbVersion != null && dbVersion.Contains(lKeys))
                    return SQLServer.Values.ElementAt(index);

                ++index;
            }

            // When no key matches, null or empty text gives the first value as enumerated ("1.0").
            // Any other text, such as a name for a later release, gives the last value ("2.0").
            if (string.IsNullOrEmpty(dbVersion)) return SQLServer.Values.First();
            else return SQLServer.Values.Last();
        }

        private static string GetDefaultVersion() { return "1.0"; }
        #endregion

        #endregion

    }
}
