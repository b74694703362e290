using System;
using System.IO;
using System.Reflection;
using ActiveQueryBuilder.Core;
using AlreRen.Query.ActiveQueryBuilderPanel3;
using Xunit;

namespace Database.Tests
{
    public class QueryDataTests
    {
        [Fact]
        public void QueryDataRoundTripsThroughXml()
        {
            var data = new QueryData("Provider=STATISTICA.StaOLEDB.1;Data Source=x", "SELECT a FROM t");
            data.Provider = "Npgsql";
            data.setSqlDialect("PostgreSQL");
            data.setQuoteAllIdent(false);
            data.setPreviewDataMaxRow(7);
            data.getDataSourceInfoList().Add(new DataSourceInfo { Name = "Cars", System = true });
            Assert.True(data.saveDefaultProviderDialect(null, data.getConnectString(), "Universal"));

            string file = Path.GetTempFileName();
            try
            {
                Assert.True(data.write(file));
                QueryData back = QueryData.create(new[] { file });
                Assert.Equal(data.toXML(), back.toXML());
                Assert.Equal("Npgsql", back.Provider);
                Assert.Equal(7, back.getPreviewDataMaxRow());
                Assert.False(back.isQuoteAllIdent());
                Assert.Equal("Cars", back.getDataSourceInfoList()[0].Name);
                Assert.True(back.getDataSourceInfoList()[0].System);
                // The dialect is looked up by the OLE DB Provider keyword, ignoring case.
                Assert.Equal("Universal", back.lookupDefaultProviderDialect(null, "provider=statistica.staoledb.1"));
            }
            finally { File.Delete(file); }
        }

        static readonly Type SyntaxUtil = typeof(QueryData).Assembly.GetType("AlreRen.Query.ActiveQueryBuilderPanel3.SyntaxUtil");

        static BaseSyntaxProvider ToProvider(string name, string provider = null, string cs = null) =>
            (BaseSyntaxProvider)SyntaxUtil.GetMethod("nameToSyntaxProviderObj").Invoke(null, new object[] { name, provider, cs });

        static string ToName(BaseSyntaxProvider sp) => (string)SyntaxUtil.GetMethod("syntaxProviderObjToName").Invoke(null, new object[] { sp });

        [Fact]
        public void SyntaxNamesMapToProvidersAndBack()
        {
            foreach (var name in new[] { "Auto", "ANSI SQL-92", "Firebird 1.5", "MS SQL Server 2005", "MySQL 4.1", "Oracle 9", "PostgreSQL", "Sybase SQL Anywhere", "Universal" })
                Assert.Equal(name, ToName(ToProvider(name)));
            // The Jet 4.0 aliases come back under one name; unknown names fall to the generic provider.
            Assert.Equal("MS Access 2000 (MS Jet 4.0)", ToName(ToProvider("MS Access XP (MS Jet 4.0)")));
            Assert.IsType<GenericSyntaxProvider>(ToProvider("no such dialect"));
            // "Universal" with no provider and the host's OLE DB connection string takes the host's syntax.
            Assert.IsNotType<GenericSyntaxProvider>(ToProvider("Universal", null, "Provider=STATISTICA.StaOLEDB.1"));
            Assert.IsType<GenericSyntaxProvider>(ToProvider("Universal", "Npgsql", "Provider=STATISTICA.StaOLEDB.1"));
        }
    }
}
