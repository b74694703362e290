// Stand-in for Microsoft.Data.ConnectionUI.DataSource / DataProvider (see DataConnectionDialog.cs).
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.ConnectionUI
{
    public class DataSource
    {
        public DataSource(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
            Providers = new List<DataProvider>();
        }

        public string Name { get; private set; }
        public string DisplayName { get; private set; }
        public ICollection<DataProvider> Providers { get; private set; }

        public override string ToString() { return DisplayName; }

        /// <summary>
        /// The standard sources with their .NET providers, then one source for each other provider
        /// registered in DbProviderFactories.
        /// </summary>
        public static void AddStandardDataSources(DataConnectionDialog dialog)
        {
            var known = new HashSet<string>();
            dialog.DataSources.Add(make("MicrosoftAccess", "Microsoft Access Database File", known, "System.Data.OleDb"));
            dialog.DataSources.Add(make("OdbcDsn", "Microsoft ODBC Data Source", known, "System.Data.Odbc", "System.Data.OleDb"));
            dialog.DataSources.Add(make("MicrosoftSqlServer", "Microsoft SQL Server", known, "System.Data.SqlClient", "System.Data.OleDb"));
            dialog.DataSources.Add(make("Oracle", "Oracle Database", known, "System.Data.OracleClient", "System.Data.OleDb"));
            foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
            {
                string invariant = (string)row["InvariantName"];
                if (!known.Contains(invariant))
                    dialog.DataSources.Add(make(invariant, (string)row["Name"], known, invariant));
            }
        }

        private static DataSource make(string name, string displayName, HashSet<string> known, params string[] providers)
        {
            var ds = new DataSource(name, displayName);
            foreach (string p in providers)
            {
                ds.Providers.Add(new DataProvider(p));
                known.Add(p);
            }
            return ds;
        }
    }

    public class DataProvider
    {
        public DataProvider(string name) { Name = name; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }
}
