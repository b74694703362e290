/*
 * Lists the columns of one table by reading the ADO.NET "Columns" schema collection into a
 * DataTable and exposing its rows as ColumnInfo objects. open must be called first. It picks a
 * provider-specific routine from the runtime type of the connection, and that routine stores both
 * the schema table and a connection-type tag. GetItem later uses the tag to choose which schema
 * columns hold the name and the data type, because providers label them differently. Dispose
 * releases the table, after which Count reports zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using Caltelix.ADONETSupport;
using DbConnection = System.Data.Common.DbConnection;

namespace Statistica.ADONETSupport
{
 internal sealed class ColumnListImpl
    : ColumnList
  {

    /// <summary>
    /// Set by the same open routine that fills _dt; GetItem branches on it to pick the schema
    /// column names.
    /// </summary>
    private Util.ConnectionType _cnt_type;
    private DataTable _dt;

    public int Count
    {
      get
      {
        // Zero before open and after Dispose, when no table is held.
        return _dt != null ? _dt.Rows.Count : 0;
      }
    }

   
    /// <summary>
    /// Builds a new ColumnInfo from row index, reading the name and type columns this provider
    /// uses. A column missing from the schema table leaves that property null. The result is null
    /// if the tag matches none of the branches. index must lie in 0..Count-1, or the row lookup
    /// throws.
    /// </summary>
    public ColumnInfo GetItem(int index)
    {
      ColumnInfoImpl ci = null;

      // SqlClient labels its schema columns in lower case, unlike the other providers handled
      // below.
      if (_cnt_type == Util.ConnectionType.CT_SQL_CLIENT)
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["column_name"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        dc = _dt.Columns["data_type"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }

      else if (_cnt_type == Util.ConnectionType.CT_ORA_CLIENT)
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["COLUMN_NAME"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        // Both Oracle clients name the type column DATATYPE, without the underscore used by OLE
        // DB, ODBC and MySQL.
        dc = _dt.Columns["DATATYPE"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }
      else if (_cnt_type == Util.ConnectionType.CT_OLEDB)
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["COLUMN_NAME"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        dc = _dt.Columns["DATA_TYPE"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }
      else if (_cnt_type == Util.ConnectionType.CT_ODBC)
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["COLUMN_NAME"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        dc = _dt.Columns["DATA_TYPE"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }
      else if (_cnt_type == Util.ConnectionType.CT_ODPNET )
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["COLUMN_NAME"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        dc = _dt.Columns["DATATYPE"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }
      else if (_cnt_type == Util.ConnectionType.CT_MYSQL)
      {
        ci = new ColumnInfoImpl();
        DataColumn dc = _dt.Columns["COLUMN_NAME"];
        if (dc != null)
          ci.Name = _dt.Rows[index][dc].ToString();

        dc = _dt.Columns["DATA_TYPE"];
        if (dc != null)
          ci.Type = _dt.Rows[index][dc].ToString();
      }
      else if (_cnt_type == Util.ConnectionType.CT_OTHER)
      {
        // Unrecognised providers get a search over several spellings instead of fixed names.
        ci = buildGenericColumnInfo(index);
      }

      return ci;
    }

    /// <summary>
    /// A second call does nothing because _dt is cleared here.
    /// </summary>
    public void Dispose()
    {
      if (_dt != null)
      {
        _dt.Dispose();
        _dt = null;
      }
    }

    /// <summary>
    /// Passes candidate spellings for each column to Util.findColumn. When no column is returned,
    /// the matching property stays null.
    /// </summary>
    private ColumnInfoImpl buildGenericColumnInfo(int index)
    {
      ColumnInfoImpl ci = new ColumnInfoImpl();
      DataColumn dc = Util.findColumn(_dt, index, new string[] { "COLUMN_NAME",
                                                                 "column_name", }); 
      if (dc != null)
        ci.Name = _dt.Rows[index][dc].ToString();

      dc = Util.findColumn(_dt, index, new string[] { "DATA_TYPE",
                                                      "data_type",
                                                      "DATATYPE",}); 
      if (dc != null)
        ci.Type = _dt.Rows[index][dc].ToString();

      return ci;
    }

    /// <summary>
    /// Oracle and MySQL connections are matched by their full type-name string, so those classes
    /// are never referenced directly here. A connection matching no check falls through to
    /// openForOther with the plain three-part restriction. cnt must not be null, since GetType is
    /// called on it.
    /// </summary>
    public void open(DbConnection cnt, string catalog, string schema, string table)
    {
      if (cnt is SqlConnection)
        openForSqlClient(cnt, catalog, schema, table);
      else if (cnt.GetType().ToString().Equals("System.Data.OracleClient.OracleConnection"))
        openForOracleClient(cnt, catalog, schema, table);
      else if (cnt is OleDbConnection)
        openForOleDb(cnt, catalog, schema, table);
      else if (cnt is OdbcConnection)
        openForOdbc(cnt, catalog, schema, table);
      else if (cnt.GetType().ToString().Equals("Oracle.ManagedDataAccess.Client.OracleConnection"))
        openForOdpNet(cnt, catalog, schema, table);
      else if (cnt.GetType().ToString().Equals("MySql.Data.MySqlClient.MySqlConnection"))
        openForMySql(cnt, catalog, schema, table);
      else
        openForOther(cnt, catalog, schema, table);

    }

    /// <summary>
    /// Returns null instead of throwing only when always_throw is false and the OleDbException
    /// carries the error code below. Any other exception propagates, including every non-OLE DB
    /// one. Callers treat null as a signal to try the next restriction set.
    /// </summary>
    private DataTable doRetrieveColumns(DbConnection cnt, string[] res, bool always_throw)
    {
      DataTable dt = null;
      try
      {
        dt = cnt.GetSchema("Columns", res);
      }
      catch (OleDbException e)
      {
        if (always_throw)
          throw;

        if (e.ErrorCode != -2147024809) // invalid parameter 
          throw;

      }

      return dt;
    }

    /// <summary>
    /// Passes catalog, schema and table as the first three restriction values exactly as given,
    /// with no conversion of empty strings.
    /// </summary>
    private DataTable retrieveColumnsByDefaultRestriction(DbConnection cnt, string catalog, string schema, string table)
    {
      string[] res = new string[] { catalog, schema, table };
      return cnt.GetSchema("Columns", res);
    }

    private void openForSqlClient(DbConnection cnt, string catalog, string schema, string table)
    {
      _dt = retrieveColumnsByDefaultRestriction(cnt, catalog, schema, table);
      _cnt_type = Util.ConnectionType.CT_SQL_CLIENT;
    }

    private void openForOracleClient(DbConnection cnt, string catalog, string schema, string table)
    {
      // catalog is ignored; only schema and table are passed, as the first two restriction values.
      string[] res = new string[] { schema, table };
      _dt = cnt.GetSchema("Columns", res);
      _cnt_type = Util.ConnectionType.CT_ORA_CLIENT;
    }

    private void openForOdpNet(DbConnection cnt, string catalog, string schema, string table)
    {
      string[] res = new string[] { schema, table };
      _dt = cnt.GetSchema("Columns", res);
      _cnt_type = Util.ConnectionType.CT_ODPNET;
    }

    private void openForOleDb(DbConnection cnt, string catalog, string schema, string table)
    {
      // Empty catalog or schema strings are turned into null so that restriction is left open
      // instead of matching an empty name.
      string[] res;

      // Several restriction sets are tried in turn:
      //  catalog, schema, table
      //  catalog, table
      //  schema, table
      //  table
      // The first one that succeeds is used.

      res = new string[] { string.IsNullOrEmpty(catalog) ? null : catalog,
                                 string.IsNullOrEmpty(schema) ? null : schema,
                                 table };

      // Early attempts tolerate the invalid-parameter error so the next, narrower set can be
      // tried.
      _dt = doRetrieveColumns(cnt, res, false);
      if (_dt == null)
      {
        res = new string[] { string.IsNullOrEmpty(catalog) ? null : catalog,
                                 null,
                                 table };

        _dt = doRetrieveColumns(cnt, res, false);
        if (_dt == null)
        {
          res = new string[] { null,
                                 string.IsNullOrEmpty(schema) ? null : schema,
                                 table };

          _dt = doRetrieveColumns(cnt, res, false);
          if (_dt == null)
          {
            res = new string[] { null, null, table };
            // The last set rethrows every OleDbException, so a failure here reaches the caller
            // instead of leaving _dt silently null.
            _dt = doRetrieveColumns(cnt, res, true);
          }
        }
      }
      // The tag is only set after the lookup returns; an exception above leaves it unchanged.
      _cnt_type = Util.ConnectionType.CT_OLEDB;
    }

    private void openForOdbc(DbConnection cnt, string catalog, string schema, string table)
    {
      _dt = retrieveColumnsByDefaultRestriction(cnt, catalog, schema, table);
      _cnt_type = Util.ConnectionType.CT_ODBC;
    }

    private void openForMySql(DbConnection cnt, string catalog, string schema, string table)
    {
      string[] res = new string[] { catalog, schema, table };
      _dt = cnt.GetSchema("Columns", res);
      _cnt_type = Util.ConnectionType.CT_MYSQL;
    }


    /// <summary>
    /// Fallback for any connection type not matched in open; GetItem then searches several column
    /// spellings.
    /// </summary>
    private void openForOther(DbConnection cnt, string catalog, string schema, string table)
    {
      _dt = retrieveColumnsByDefaultRestriction(cnt, catalog, schema, table);
      _cnt_type = Util.ConnectionType.CT_OTHER;
    }
  }
}
