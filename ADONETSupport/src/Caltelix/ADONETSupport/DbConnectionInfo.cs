using System;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace Caltelix.ADONETSupport
{
    /// <summary>
    /// Reports identifier separators and quote characters for a provider, so callers can build
    /// qualified, quoted names.
    /// </summary>
    [ComVisible(true)]
    [Guid("6ac905ce-f2d2-11d4-9ad8-00b0d0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ADONETSupport.DbConnectionInfo")]
    public class DbConnectionInfo : _DbConnectionInfo
    {
        public string CatalogSeparator { get; private set; }
        public string SchemaSeparator { get; private set; }
        public string TableSeparator { get; private set; }
        public string QuotePrefix { get; private set; }
        public string QuoteSuffix { get; private set; }

        public void Open(string provider)
        {
            try
            {
                DbCommandBuilder aBuiler = DbProviderFactories.GetFactory(provider).CreateCommandBuilder();
                this.CatalogSeparator = aBuiler.CatalogSeparator;
                this.SchemaSeparator = aBuiler.SchemaSeparator;
                // The table separator always mirrors the schema separator.
                this.TableSeparator = this.SchemaSeparator;
                this.QuotePrefix = aBuiler.QuotePrefix;
                this.QuoteSuffix = aBuiler.QuoteSuffix;
            }
            catch (Exception e)
            {
                Util.rethowException(e);
            }
        }

        /// <summary>
        /// Defaults for providers without a command builder: "." separators everywhere, with
        /// backtick quotes for MySqlClient and double quotes for all others.
        /// </summary>
        private void setDefault(string provider)
        {
            string tmp;   // put this :=, in a property generates a warning.
            if ("MySql.Data.MySqlClient".Equals(provider))
            {
                this.SchemaSeparator = tmp = this.TableSeparator = ".";
                this.CatalogSeparator = tmp;
                this.QuoteSuffix = tmp = "`";
                this.QuotePrefix = tmp;
                return;
            }
            this.SchemaSeparator = tmp = this.TableSeparator = ".";
            this.CatalogSeparator = tmp;
            this.QuoteSuffix = tmp = "\"";
            this.QuotePrefix = tmp;
        }

        public void OpenEx(_DbConnection cnt)
        {
            try
            {
                DbProviderFactory factory = DbProviderFactories.GetFactory(cnt.Provider);
                // DbProviderFactories.GetFactory Doesn't work with SQL Server Compact Edition 3.5, returns null so fall back to using GetFactory(DbConnection)
                if (factory == null)
                {
                    // Falls back to asking the live connection for its factory.
                    factory = DbProviderFactories.GetFactory((System.Data.Common.DbConnection)cnt.RawConnectionObject);
                }
                if (factory == null)
                {
                    throw new Exception("Cannot retrieve the ADO.NET data provider's factory.");
                }

                // Get the command builder is fraught with provider issues:
                // SQL Compact doesn't allow the CreateCommand to be invoked: work around more work to retrieve the command builder settings.
                DbCommandBuilder aBuiler = factory.CreateCommandBuilder();  
                // MySQL get back a command builder, but its settings are not usable: work around this further down
                if (aBuiler == null)
                {
                    // if the provider doesnt support a command builder use default setting
                    setDefault(cnt.Provider);
                    return;
                }
                this.CatalogSeparator = aBuiler.CatalogSeparator;
                this.SchemaSeparator = aBuiler.SchemaSeparator;
                this.TableSeparator = this.SchemaSeparator;
                this.QuotePrefix = aBuiler.QuotePrefix;
                this.QuoteSuffix = aBuiler.QuoteSuffix;

                // work around MySQL 
                if (string.IsNullOrEmpty(this.QuotePrefix) || string.IsNullOrEmpty(this.QuoteSuffix))
                {
                    // yet another work around: ask the provider to quote a freindly name, and infer the quote prefix and suffix from it.
                    DbCommand cmd = factory.CreateCommand();
                    cmd.Connection = (System.Data.Common.DbConnection)cnt.RawConnectionObject;
                    DbDataAdapter adp = factory.CreateDataAdapter();
                    adp.SelectCommand = cmd;
                    DbCommandBuilder builder = factory.CreateCommandBuilder();
                    builder.DataAdapter = adp;
#pragma warning disable 219
                    string quotedName;
#pragma warning restore 219
                    quotedName = builder.QuoteIdentifier("a");
                    // A one-letter name quoted with single-character marks has length 3, e.g.
                    // "[a]" gives "[" and "]"; any other shape falls back to double quotes.
                    if (!string.IsNullOrEmpty(quotedName) && quotedName.Length == 3)
                    {
                        this.QuotePrefix = quotedName[0].ToString();
                        this.QuoteSuffix = quotedName[2].ToString();
                    }
                    else
                    {
                        this.QuotePrefix = "\"";
                        this.QuoteSuffix = "\"";
                    }
                }
            }
            catch (Exception e)
            {
                Util.rethowException(e);
            }
        }

    }

    #region Package level class Helper
    /// <summary>
    /// Opens a connection through the named provider's factory; it is returned already open, and
    /// open failures reach the caller.
    /// </summary>
    public sealed class Helper
    {
        public static System.Data.Common.DbConnection CreateConnection(string provider, string cs)
        {
            DbProviderFactory prFactory = DbProviderFactories.GetFactory(provider);
            System.Data.Common.DbConnection conn = prFactory.CreateConnection();
            conn.ConnectionString = cs;
            conn.Open();
            return conn;
        }
    }
    #endregion Package level class Helper
}
