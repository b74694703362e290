using System;
using System.Collections.Generic;
using System.Linq;
using Caltelix.ADONETSupport;
using Xunit;

namespace Database.Tests
{
    public class AdoNetSupportTests : IDisposable
    {
        readonly DbConnection _cnt = new DbConnection();
        readonly string _table = "adonet_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AdoNetSupportTests()
        {
            Assert.True(_cnt.Connect("Npgsql", Db.Npgsql));
            _cnt.ExecuteNonQuery($"CREATE TABLE {_table} (id integer, name varchar(20))", -1, null);
        }

        public void Dispose()
        {
            _cnt.ExecuteNonQuery($"DROP TABLE IF EXISTS {_table}", -1, null);
            _cnt.Disconnect();
        }

        static ParameterList Params(params (string name, DbType type, object value)[] ps)
        {
            var list = new ParameterList();
            foreach (var p in ps)
                list.Add(new DbParameter { ParameterName = p.name, DbType = p.type, Value = p.value, Direction = ParameterDirection.Input });
            return list;
        }

        [Fact]
        public void ParameterisedInsertAndReaderWithParam()
        {
            for (int i = 1; i <= 3; i++)
                Assert.Equal(1, _cnt.ExecuteNonQuery($"INSERT INTO {_table} VALUES (@id, @name)", 30,
                    Params(("id", DbType.PT_INT32, i), ("name", DbType.PT_STRING, "n" + i))));

            _DataReader r = _cnt.ExecuteReaderWithParam($"SELECT id, name FROM {_table} WHERE id >= @min ORDER BY id", false, 30, false,
                Params(("min", DbType.PT_INT32, 2)));
            var rows = new List<string>();
            while (r.Read())
                rows.Add(r.GetColumnName(0) + "=" + r.GetInt32(0) + "," + r.GetString(1));
            r.Close();
            Assert.Equal(new[] { "id=2,n2", "id=3,n3" }, rows);
            Assert.Equal(3L, Convert.ToInt64(_cnt.ExecuteScalar($"SELECT count(*) FROM {_table}", -1, null)));
        }

        [Fact]
        public void ListsTablesAndColumns()
        {
            TableList tables = _cnt.GetTableList();
            var names = Enumerable.Range(0, tables.Count).Select(i => tables.GetItem(i)).ToList();
            Assert.Contains(names, t => t.Table == _table && t.Schema == "public");

            ColumnList cols = _cnt.GetColumnList(Db.Name, "public", _table);
            Assert.Equal(2, cols.Count);
            Assert.Equal("id", cols.GetItem(0).Name);
            Assert.Equal("integer", cols.GetItem(0).Type);
            Assert.Equal("name", cols.GetItem(1).Name);
            // Parameters are derived only for SqlClient and OleDb connections.
            Assert.Null(_cnt.DeriveParameters($"SELECT * FROM {_table}", false));
        }

        [Fact]
        public void TransactionCommitsAndRollsBack()
        {
            Assert.True(_cnt.BeginTransaction(0));
            _cnt.ExecuteNonQuery($"INSERT INTO {_table} VALUES (1, 'kept')", -1, null);
            _cnt.CommitTransaction();

            Assert.True(_cnt.BeginTransaction(0));
            _cnt.ExecuteNonQuery($"INSERT INTO {_table} VALUES (2, 'dropped')", -1, null);
            _cnt.RollbackTransaction();

            Assert.Equal("kept", _cnt.ExecuteScalar($"SELECT string_agg(name, ',') FROM {_table}", -1, null));
        }

        [Fact]
        public void ReaderRunsInsideTheOpenTransaction()
        {
            var odbc = new DbConnection();
            Assert.True(odbc.Connect("System.Data.Odbc", $"Driver={{PostgreSQL Unicode}};Server={Db.Host};Port={Db.Port};Database={Db.Name};Uid={Db.User};Pwd={Db.Password}"));
            try
            {
                Assert.True(odbc.BeginTransaction(0));
                odbc.ExecuteNonQuery($"INSERT INTO {_table} VALUES (1, 'pending')", -1, null);
                _DataReader r = odbc.ExecuteReader($"SELECT name FROM {_table}", -1, false);
                Assert.True(r.Read());
                Assert.Equal("pending", r.GetString(0));
                r.Close();
                odbc.RollbackTransaction();
            }
            finally
            {
                odbc.Disconnect();
            }
        }

        [Fact]
        public void BadConnectionStringGivesTheWrappedError()
        {
            var bad = new DbConnection();
            var e = Assert.Throws<Exception>(() => bad.Connect("Npgsql", "Host=127.0.0.1;Port=" + Db.Port + ";Username=nobody_here;Password=x;Database=none"));
            Assert.Contains("\r\nStack Trace:\r\n", e.Message);
            Assert.False(bad.Connected);
            Assert.Equal("Database connection not connected.", Assert.Throws<Exception>(() => bad.ExecuteScalar("SELECT 1", -1, null)).Message);
        }
    }
}
