using System;
using System.Data.Common;
using ActiveQueryBuilder.Core;

namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
    /// <summary>
    /// OLE DB connection-string helpers that QueryData and SyntaxUtil call.
    /// </summary>
    class OleDbHelper
    {
        const string STAT_OLEDB_PROVIDER = "STATISTICA.StaOLEDB";

        /// <summary>
        /// The Provider keyword of an OLE DB connection string, or null when there is none.
        /// </summary>
        public static string getProvider(string cs)
        {
            if (String.IsNullOrEmpty(cs))
                return null;
            DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
            csb.ConnectionString = cs;
            object provider;
            return csb.TryGetValue("Provider", out provider) ? provider as string : null;
        }

        /// <summary>
        /// True for the host's own OLE DB provider (STATISTICA.StaOLEDB, with or without a version).
        /// </summary>
        public static bool isStatOleDbProvider(string cs)
        {
            string provider = getProvider(cs);
            return provider != null && provider.StartsWith(STAT_OLEDB_PROVIDER, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The syntax provider for the host's OLE DB provider: plain ANSI SQL-92 here (the original
        /// choice is not known).
        /// </summary>
        public static BaseSyntaxProvider createSymtaxProviderForStat()
        {
            return new SQL92SyntaxProvider();
        }
    }
}
