using System;
using System.Data;
using AlreRen.Common.Data;
using Xunit;
using Xunit.Abstractions;

namespace Workspaces.Tests
{
    public class TableCreatorTests
    {
        readonly ITestOutputHelper _out;
        public TableCreatorTests(ITestOutputHelper output) { _out = output; }

        // A spreadsheet of mixed types, as a data table: a key, text, numbers, a date and a flag.
        static DataTable MixedSheet()
        {
            var t = new DataTable("Sheet");
            var id = t.Columns.Add("Id", typeof(int));
            t.Columns.Add("Name", typeof(string)).MaxLength = 50;
            t.Columns.Add("Weight]kg", typeof(double));
            t.Columns.Add("Count", typeof(long));
            t.Columns.Add("Price", typeof(decimal));
            t.Columns.Add("Born", typeof(DateTime));
            t.Columns.Add("Ok", typeof(bool));
            t.Columns.Add("Notes", typeof(string));
            t.PrimaryKey = new[] { id };
            t.Rows.Add(1, "Ann", 61.5, 3L, 9.99m, new DateTime(1990, 5, 1), true, "long text");
            return t;
        }

        [Fact]
        public void CreateTableForAMixedSpreadsheet()
        {
            DataTable sheet = MixedSheet();
            DataTable schema = sheet.CreateDataReader().GetSchemaTable();
            string fromSchema = OleDbTableCreator.GetCreateSQL("People", schema, null);
            string fromTable = OleDbTableCreator.GetCreateFromDataTableSQL("People", sheet);
            _out.WriteLine(fromSchema);
            _out.WriteLine(fromTable);

            Assert.Equal("CREATE TABLE [People] (\n\t[Id] INT NOT NULL,\n\t[Name] NVARCHAR(50),\n\t[Weight]]kg] FLOAT,\n\t[Count] BIGINT,\n\t[Price] DECIMAL,\n\t[Born] DATETIME,\n\t[Ok] BIT,\n\t[Notes] NVARCHAR(MAX)\n, CONSTRAINT [PK_People] PRIMARY KEY CLUSTERED ([Id])\n)", fromSchema);
            Assert.Equal("CREATE TABLE [People] (\n[Id] INT,\n[Name] NVARCHAR(50),\n[Weight]]kg] FLOAT,\n[Count] BIGINT,\n[Price] DECIMAL,\n[Born] DATETIME,\n[Ok] BIT,\n[Notes] NVARCHAR(MAX)\n, CONSTRAINT [PK_People] PRIMARY KEY CLUSTERED ([Id]))\n", fromTable);
        }

        [Fact]
        public void KeysByPositionAndNoKeys()
        {
            DataTable schema = MixedSheet().CreateDataReader().GetSchemaTable();
            Assert.EndsWith("[Notes] NVARCHAR(MAX)\n, CONSTRAINT [PK_T] PRIMARY KEY CLUSTERED ([Name], [Born])\n)",
                OleDbTableCreator.GetCreateSQL("T", schema, new[] { 1, 5 }));
            schema.Columns.Remove("IsKey");
            Assert.EndsWith("[Notes] NVARCHAR(MAX)\n)", OleDbTableCreator.GetCreateSQL("T", schema, null));
        }

        [Fact]
        public void UnknownColumnTypeIsRefused()
        {
            var t = new DataTable();
            t.Columns.Add("Span", typeof(TimeSpan));
            var e = Assert.Throws<Exception>(() => OleDbTableCreator.GetCreateFromDataTableSQL("T", t));
            Assert.Equal("System.TimeSpan not implemented.", e.Message);
        }
    }
}
