using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Npgsql;
using STATISTICA;
using STATISTICA.DatabaseHelper;
using Xunit;
using Xunit.Abstractions;

namespace Database.Tests
{
    public class DatabaseHelperTests
    {
        readonly ITestOutputHelper _out;
        public DatabaseHelperTests(ITestOutputHelper output) { _out = output; }

        static Spreadsheet NewSheet(int cases, params (string name, VariableType type, int length, string format)[] vars)
        {
            var ss = (Spreadsheet)new StatisticaHost.ApplicationClass().Spreadsheets.New("Data");
            ss.SetSize(cases, vars.Length);
            for (int v = 1; v <= vars.Length; v++)
            {
                ss[v] = vars[v - 1].name;
                ss.set_VariableType(v, vars[v - 1].type);
                ss.set_VariableTypeLength(v, vars[v - 1].length);
                ss.set_VariableFormatString(v, vars[v - 1].format);
            }
            return ss;
        }

        [Fact]
        public void CreateTableTextPerDatabaseType()
        {
            var ss = NewSheet(2, ("Name", VariableType.scText, 12, ""), ("Weight (kg)", VariableType.scDouble, 8, ""), ("Born", VariableType.scDouble, 8, "YYYY-MM-DD"));
            var writer = new RowWriter();
            var texts = new Dictionary<enDbType, string>();
            foreach (enDbType t in Enum.GetValues(typeof(enDbType)))
                if (t != enDbType.scDBTypeUnknown)
                    _out.WriteLine(t + ": " + (texts[t] = writer.CreateTableString("People", t, ss, false, false)));
            _out.WriteLine("scSQLServer temp, DATETIME2: " + writer.CreateTempTableString("People", DatabaseType.scSQLServer, ss, false, true));

            Assert.Equal("CREATE TABLE [People] ([Name] NVARCHAR (12),[Weight _kg_] FLOAT,[Born] DATETIME);", texts[enDbType.scSQLServer]);
            Assert.Equal("CREATE TABLE `People` (`Name` NVARCHAR (12),`Weight _kg_` DOUBLE,`Born` DATETIME)", texts[enDbType.scMySQL]);
            Assert.Equal("CREATE TABLE \"People\" (\"Name\" NVARCHAR2 (12),\"Weight _kg_\" FLOAT,\"Born\" DATE)", texts[enDbType.scOracle]);
            Assert.Equal("CREATE MULTISET TABLE \"People\" (\"Name\" VARCHAR (12) CHARACTER SET UNICODE,\"Weight _kg_\" FLOAT,\"Born\" TIMESTAMP)", texts[enDbType.scTeradata]);
            Assert.Equal("CREATE TABLE [People] ([Name] CHAR,[Weight _kg_] FLOAT,[Born] DATETIME)", texts[enDbType.scAccess]);
            Assert.Equal("CREATE TABLE People (Name NVARCHAR (12),Weight _kg_ FLOAT,Born DATETIME)", texts[enDbType.scPostgreSQL]);
            Assert.Equal("CREATE TABLE [#People] ([Name] NVARCHAR (12),[Weight _kg_] FLOAT,[Born] DATETIME2);",
                writer.CreateTempTableString("People", DatabaseType.scSQLServer, ss, false, true));
        }

        [Fact]
        public void CreateTableTextMakesNamesThatDifferOnlyInCaseUnique()
        {
            var ss = NewSheet(1, ("A", VariableType.scDouble, 8, ""), ("a", VariableType.scDouble, 8, ""));
            var writer = new RowWriter();
            string sqlServer = writer.CreateTableString("T", enDbType.scSQLServer, ss, false, false);
            string postgreSql = writer.CreateTableString("T", enDbType.scPostgreSQL, ss, false, false);
            _out.WriteLine(sqlServer);
            _out.WriteLine(postgreSql);

            Assert.Equal("CREATE TABLE [T] ([A] FLOAT,[a2] FLOAT);", sqlServer);
            Assert.Equal("CREATE TABLE T (A FLOAT,a2 FLOAT)", postgreSql);
        }

        [Fact]
        public void RowWriterWritesASpreadsheetIntoPostgreSqlOverOdbc()
        {
            string table = "rowwriter_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var ss = NewSheet(5, ("Weight", VariableType.scDouble, 8, ""), ("Count", VariableType.scInteger, 4, ""), ("Code", VariableType.scText, 10, ""),
                ("Site", VariableType.scText, 10, ""), ("Day", VariableType.scDouble, 8, "YYYY-MM-DD"));
            // 45306 is 2024-01-15 as a day number
            object[,] cells = { { 72.5, 1, "007", "L-101", 45306 }, { 80, 2, "042", "North", 45307 }, { null, 3, "", "", null }, { 65.25, 4, "100", "O'Brien", 45352 }, { 90.125, 5, "250", "L-101", 45657 } };
            for (int c = 0; c < 5; c++)
                for (int v = 0; v < 5; v++)
                    ss.set_Value(c + 1, v + 1, cells[c, v]);

            using (var pg = new NpgsqlConnection(Db.Npgsql))
            {
                pg.Open();
                new NpgsqlCommand($"CREATE TABLE {table} (weight double precision, count integer, code varchar(10), site varchar(10), day date)", pg).ExecuteNonQuery();
                try
                {
                    var writer = new RowWriter { ConnectionString = Db.OdbcViaMsdasql };
                    writer.Open();
                    Assert.Equal("", writer.ConnectionString);
                    Assert.True(writer.Write(ss, table, false, false, enDbType.scPostgreSQL));

                    var rows = new List<string>();
                    using (var r = new NpgsqlCommand($"SELECT weight, count, code, site, to_char(day, 'YYYY-MM-DD') FROM {table} ORDER BY count", pg).ExecuteReader())
                        while (r.Read())
                            rows.Add($"{(r.IsDBNull(0) ? "NULL" : r.GetDouble(0).ToString(System.Globalization.CultureInfo.InvariantCulture))}|{r.GetInt32(1)}"
                                + $"|{(r.IsDBNull(2) ? "NULL" : r.GetString(2))}|{(r.IsDBNull(3) ? "NULL" : r.GetString(3))}|{(r.IsDBNull(4) ? "NULL" : r.GetString(4))}");
                    rows.ForEach(_out.WriteLine);
                    // Missing data lands as NULL; text stays text, whether or not it reads as a number, apostrophes included; day numbers land as dates.
                    Assert.Equal(new[] { "72.5|1|007|L-101|2024-01-15", "80|2|042|North|2024-01-16", "NULL|3|NULL|NULL|NULL", "65.25|4|100|O'Brien|2024-03-01", "90.125|5|250|L-101|2024-12-31" }, rows);
                }
                finally
                {
                    new NpgsqlCommand($"DROP TABLE {table}", pg).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void RowWriterWithoutConnectionStringRaisesItsOwnMessage()
        {
            var ss = NewSheet(1, ("A", VariableType.scDouble, 8, ""));
            var e = Assert.Throws<COMException>(() => new RowWriter().Write(ss, "t", false, false, new[] { "a" }, enDbType.scPostgreSQL));
            Assert.Equal("ID_DatabaseHelper_MissingConnectionString", e.Message);
        }
    }
}
