/*
 * Lists the tables visible through an open DbConnection and exposes each one as a TableInfo. open
 * picks a provider family, by type checks or, for the Oracle and MySQL connections, by comparing
 * the full type name. It then builds that provider's restriction values, fills _dt from the
 * "Tables" schema collection and records the family in _cnt_type. GetItem reads a row using the
 * column names that family's schema table uses. open must run before GetItem; Count reports 0
 * before open and after Dispose, and calling open again refills the list.
 */
namespace Caltelix.ADONETSupport
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Data.OleDb;
    using System.Data.SqlClient;

    /// <summary>
    /// Implements the COM TableList interface and holds one schema table at a time, which each open
    /// call replaces.
    /// </summary>
    internal sealed class TableListImpl
        : Caltelix.ADONETSupport.TableList
    {
        /// <summary>
        /// Provider family chosen by open; until open runs it holds CT_SQL_CLIENT, the enum's 0
        /// value.
        /// </summary>
        private Caltelix.ADONETSupport.Util.ConnectionType _cnt_type;
        /// <summary>
        /// Schema rows returned by GetSchema, one per table; null before open and after Dispose.
        /// </summary>
        private DataTable _dt;

        public int Count
        {
            get
            {
                // The null check makes Count return 0 before open and after Dispose instead of
                // throwing.
                if (this._dt != null)
                {
                    return this._dt.Rows.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Builds a TableInfo for row index (0 to Count - 1) from the columns named for _cnt_type.
        /// Each column is looked up first, so a missing column leaves that property unassigned
        /// instead of throwing. DBNull values come out as empty strings through ToString. An index
        /// out of range throws from DataRowCollection, and a call before open fails on the null
        /// _dt.
        /// </summary>
        public TableInfo GetItem(int index)
        {
            TableInfoImpl impl = null;
            // SqlClient's Tables collection uses lower-case column names, including a catalog.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_SQL_CLIENT)
            {
                impl = new TableInfoImpl();
                DataColumn column = this._dt.Columns["table_catalog"];
                if (column != null)
                {
                    impl.Catalog = this._dt.Rows[index][column].ToString();
                }
                column = this._dt.Columns["table_schema"];
                if (column != null)
                {
                    impl.Schema = this._dt.Rows[index][column].ToString();
                }
                column = this._dt.Columns["table_name"];
                if (column != null)
                {
                    impl.Table = this._dt.Rows[index][column].ToString();
                }
                column = this._dt.Columns["table_type"];
                if (column != null)
                {
                    impl.Type = this._dt.Rows[index][column].ToString();
                }
                return impl;
            }
            // The System.Data.OracleClient table has no catalog column; OWNER becomes the schema
            // and TYPE the table type.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_ORA_CLIENT)
            {
                impl = new TableInfoImpl();
                DataColumn column2 = this._dt.Columns["OWNER"];
                if (column2 != null)
                {
                    impl.Schema = this._dt.Rows[index][column2].ToString();
                }
                column2 = this._dt.Columns["TABLE_NAME"];
                if (column2 != null)
                {
                    impl.Table = this._dt.Rows[index][column2].ToString();
                }
                column2 = this._dt.Columns["TYPE"];
                if (column2 != null)
                {
                    impl.Type = this._dt.Rows[index][column2].ToString();
                }
                return impl;
            }
            // OLE DB uses upper-case TABLE_* names, including a catalog.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_OLEDB)
            {
                impl = new TableInfoImpl();
                DataColumn column3 = this._dt.Columns["TABLE_CATALOG"];
                if (column3 != null)
                {
                    impl.Catalog = this._dt.Rows[index][column3].ToString();
                }
                column3 = this._dt.Columns["TABLE_SCHEMA"];
                if (column3 != null)
                {
                    impl.Schema = this._dt.Rows[index][column3].ToString();
                }
                column3 = this._dt.Columns["TABLE_NAME"];
                if (column3 != null)
                {
                    impl.Table = this._dt.Rows[index][column3].ToString();
                }
                column3 = this._dt.Columns["TABLE_TYPE"];
                if (column3 != null)
                {
                    impl.Type = this._dt.Rows[index][column3].ToString();
                }
                return impl;
            }
            // ODBC shortens the catalog and schema column names to TABLE_CAT and TABLE_SCHEM.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_ODBC)
            {
                impl = new TableInfoImpl();
                DataColumn column4 = this._dt.Columns["TABLE_CAT"];
                if (column4 != null)
                {
                    impl.Catalog = this._dt.Rows[index][column4].ToString();
                }
                column4 = this._dt.Columns["TABLE_SCHEM"];
                if (column4 != null)
                {
                    impl.Schema = this._dt.Rows[index][column4].ToString();
                }
                column4 = this._dt.Columns["TABLE_NAME"];
                if (column4 != null)
                {
                    impl.Table = this._dt.Rows[index][column4].ToString();
                }
                column4 = this._dt.Columns["TABLE_TYPE"];
                if (column4 != null)
                {
                    impl.Type = this._dt.Rows[index][column4].ToString();
                }
                return impl;
            }
            // ODP.NET uses the same OWNER, TABLE_NAME and TYPE columns as the OracleClient branch,
            // so no catalog is set.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_ODPNET)
            {
                impl = new TableInfoImpl();
                DataColumn column5 = this._dt.Columns["OWNER"];
                if (column5 != null)
                {
                    impl.Schema = this._dt.Rows[index][column5].ToString();
                }
                column5 = this._dt.Columns["TABLE_NAME"];
                if (column5 != null)
                {
                    impl.Table = this._dt.Rows[index][column5].ToString();
                }
                column5 = this._dt.Columns["TYPE"];
                if (column5 != null)
                {
                    impl.Type = this._dt.Rows[index][column5].ToString();
                }
                return impl;
            }
            // The database name sits in TABLE_SCHEMA, the same slot openForMySql filters on, so no
            // catalog is set.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_MYSQL)
            {
                impl = new TableInfoImpl();
                DataColumn column6 = this._dt.Columns["TABLE_SCHEMA"];
                if (column6 != null)
                {
                    impl.Schema = this._dt.Rows[index][column6].ToString();
                }
                column6 = this._dt.Columns["TABLE_NAME"];
                if (column6 != null)
                {
                    impl.Table = this._dt.Rows[index][column6].ToString();
                }
                column6 = this._dt.Columns["TABLE_TYPE"];
                if (column6 != null)
                {
                    impl.Type = this._dt.Rows[index][column6].ToString();
                }
                return impl;
            }
            // CT_OTHER probes several naming styles; any other _cnt_type value returns null.
            if (this._cnt_type == Caltelix.ADONETSupport.Util.ConnectionType.CT_OTHER)
            {
                impl = this.buildGenericTableInfo(index);
            }
            return impl;
        }

        /// <summary>
        /// Serves unknown providers by trying, for each property, a list of column names taken from
        /// the provider branches above. Util.findColumn returns the first name that exists in _dt.
        /// For example, a table with TABLE_SCHEM but no TABLE_SCHEMA gets its schema from
        /// TABLE_SCHEM.
        /// </summary>
        private TableInfoImpl buildGenericTableInfo(int index)
        {
            TableInfoImpl impl = new TableInfoImpl();
            DataColumn column = Util.findColumn(this._dt, index, new string[] { "TABLE_CATALOG", "TABLE_CAT", "OWNER", "table_catalog" });
            if (column != null)
            {
                impl.Schema = this._dt.Rows[index][column].ToString();
            }
            column = Util.findColumn(this._dt, index, new string[] { "TABLE_SCHEMA", "TABLE_SCHEM", "table_schema" });
            if (column != null)
            {
                impl.Schema = this._dt.Rows[index][column].ToString();
            }
            column = Util.findColumn(this._dt, index, new string[] { "TABLE_NAME", "table_name" });
            if (column != null)
            {
                impl.Table = this._dt.Rows[index][column].ToString();
            }
            column = Util.findColumn(this._dt, index, new string[] { "TABLE_TYPE", "TYPE", "table_type" });
            if (column != null)
            {
                impl.Type = this._dt.Rows[index][column].ToString();
            }
            return impl;
        }

        /// <summary>
        /// Dispatches on the connection's runtime type; cnt must be non-null and open, because
        /// GetSchema needs a live connection. SqlConnection, OleDbConnection and OdbcConnection are
        /// tested with is, so their subclasses match too. The Oracle and MySQL connections are
        /// matched by exact full type name, so a subclass of those falls through to openForOther.
        /// </summary>
        public void open(System.Data.Common.DbConnection cnt)
        {
            if (cnt is SqlConnection)
            {
                this.openForSqlClient(cnt);
            }
            else if (cnt.GetType().ToString().Equals("System.Data.OracleClient.OracleConnection"))
            {
                this.openForOracleClient(cnt);
            }
            else if (cnt is OleDbConnection)
            {
                this.openForOleDb(cnt);
            }
            else if (cnt is OdbcConnection)
            {
                this.openForOdbc(cnt);
            }
            else if (cnt.GetType().ToString().Equals("Oracle.ManagedDataAccess.Client.OracleConnection"))
            {
                this.openForOdpNet(cnt);
            }
            else if (cnt.GetType().ToString().Equals("MySql.Data.MySqlClient.MySqlConnection"))
            {
                this.openForMySql(cnt);
            }
            else
            {
                this.openForOther(cnt);
            }
        }

        /// <summary>
        /// Restriction 0 is the catalog, set to the current database. For a connection on database
        /// Sales, only Sales tables are listed.
        /// </summary>
        private void openForSqlClient(System.Data.Common.DbConnection cnt)
        {
            string[] restrictionValues = new string[] { cnt.Database };
            this._dt = cnt.GetSchema("Tables", restrictionValues);
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_SQL_CLIENT;
        }

        /// <summary>
        /// Takes User ID from the connection string (builder keys match without regard to case),
        /// upper-cases it and uses it as restriction 0, the owner. For example, User ID=appuser
        /// filters on owner APPUSER, matching how Oracle stores unquoted names. Without a User ID
        /// the restrictions are null and nothing is filtered.
        /// </summary>
        private void openForOracleClient(System.Data.Common.DbConnection cnt)
        {
            string str = null;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = cnt.ConnectionString;
            if (builder.ContainsKey("User ID"))
            {
                str = (string)builder["User ID"];
            }
            string[] restrictionValues = null;
            if (str != null)
            {
                restrictionValues = new string[] { str.ToUpper() };
            }
            this._dt = cnt.GetSchema("Tables", restrictionValues);
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_ORA_CLIENT;
        }

        /// <summary>
        /// Fills _dt and returns true. If the provider rejects the restrictions with the
        /// E_INVALIDARG code and always_throw is false, it returns false and leaves _dt unchanged.
        /// Any other OleDbException, and any OleDbException when always_throw is true, is rethrown;
        /// exceptions of other types are not caught here.
        /// </summary>
        private bool doOpenForOleDb(System.Data.Common.DbConnection cnt, string[] res, bool always_throw)
        {
            try
            {
                this._dt = cnt.GetSchema("Tables", res);
                return true;
            }
            catch (OleDbException exception)
            {
                if (always_throw || (exception.ErrorCode != -2147024809L /* E_INVALIDARG */))
                {
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds a catalog name in Database, or else in the connection string's Initial Catalog, or
        /// else its Data Source. It then tries looser restrictions in turn: first [catalog, null],
        /// then [catalog], then none. This way a provider that rejects two values, or any values,
        /// still yields a list. Only the last attempt rethrows every failure, and empty names
        /// become null so they filter nothing.
        /// </summary>
        private void openForOleDb(System.Data.Common.DbConnection cnt)
        {
            string database = cnt.Database;
            if (string.IsNullOrEmpty(database))
            {
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(cnt.ConnectionString);
                if (builder.ContainsKey("Initial Catalog"))
                {
                    database = (string)builder["Initial Catalog"];
                }
                else if (builder.ContainsKey("Data Source"))
                {
                    database = (string)builder["Data Source"];
                }
            }
            string[] restrictionValues = new string[2];
            restrictionValues[0] = string.IsNullOrEmpty(database) ? null : database;
            restrictionValues[1] = null;
            if (!this.doOpenForOleDb(cnt, restrictionValues, false))
            {
                restrictionValues = new string[] { string.IsNullOrEmpty(database) ? null : database };
                if (!this.doOpenForOleDb(cnt, restrictionValues, false))
                {
                    this.doOpenForOleDb(cnt, null, true);
                }
            }
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_OLEDB;
        }

        /// <summary>
        /// The catalog comes from Database, or else from Initial Catalog in the connection string,
        /// while the schema slot stays null. If neither gives a value, restriction 0 keeps what
        /// Database returned.
        /// </summary>
        private void openForOdbc(System.Data.Common.DbConnection cnt)
        {
            string[] restrictionValues = new string[2];
            restrictionValues[1] = null;
            restrictionValues[0] = cnt.Database;
            if (string.IsNullOrEmpty(restrictionValues[0]))
            {
                OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder(cnt.ConnectionString);
                if (builder.ContainsKey("Initial Catalog"))
                {
                    restrictionValues[0] = (string)builder["Initial Catalog"];
                }
            }
            this._dt = cnt.GetSchema("Tables", restrictionValues);
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_ODBC;
        }

        /// <summary>
        /// MySQL takes the database name as restriction 1, the schema, with restriction 0 left
        /// null. With no current database the restrictions are null and every visible table is
        /// listed.
        /// </summary>
        private void openForMySql(System.Data.Common.DbConnection cnt)
        {
            string[] restrictionValues = null;
            if (!string.IsNullOrEmpty(cnt.Database))
            {
                restrictionValues = new string[2];
                restrictionValues[0] = null;
                restrictionValues[1] = cnt.Database;
            }
            this._dt = cnt.GetSchema("Tables", restrictionValues);
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_MYSQL;
        }

        /// <summary>
        /// First calls GetSchema with a null restriction array. If the provider throws, the error
        /// is written to the console and the single-argument overload is tried, and a failure there
        /// propagates. _cnt_type is set only after a call succeeds.
        /// </summary>
        private void openForOther(System.Data.Common.DbConnection cnt)
        {
            string[] restrictionValues = null;
            try
            {
                this._dt = cnt.GetSchema("Tables", restrictionValues);
                this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_OTHER;
                return;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
            this._dt = cnt.GetSchema("Tables");
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_OTHER;
        }

        /// <summary>
        /// Applies the same upper-cased User ID owner filter as openForOracleClient and records the
        /// family as CT_ODPNET.
        /// </summary>
        private void openForOdpNet(System.Data.Common.DbConnection cnt)
        {
            string str = null;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = cnt.ConnectionString;
            if (builder.ContainsKey("User ID"))
            {
                str = (string)builder["User ID"];
            }
            string[] restrictionValues = null;
            if (str != null)
            {
                restrictionValues = new string[] { str.ToUpper() };
            }
            this._dt = cnt.GetSchema("Tables", restrictionValues);
            this._cnt_type = Caltelix.ADONETSupport.Util.ConnectionType.CT_ODPNET;
        }

        /// <summary>
        /// Disposes the table and clears _dt, so a second call does nothing and Count stays 0 until
        /// open runs again.
        /// </summary>
        public void Dispose()
        {
            if (this._dt != null)
            {
                this._dt.Dispose();
                this._dt = null;
            }
        }
    }
}
