using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Npgsql;
using Xunit;

namespace EntLite.Tests
{
    /// <summary>
    /// EntLite under Mono's ASP.NET runtime (AspNetHost) on 127.0.0.1 and a free port, over the PostgreSQL
    /// database its Web.config names (entlite on 127.0.0.1). The database is emptied, the service creates
    /// its tables from the entity model on its first request, and the test seeds its own rows.
    /// </summary>
    public class Server : IDisposable
    {
        const string Db = "Host=127.0.0.1;Port=5432;Database=entlite;Username=entlite;Password=entlite;Pooling=false";
        readonly Process host;
        public readonly string Url;

        public Server()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "EntLite"))) root = Path.GetDirectoryName(root);
            Sql("DROP SCHEMA public CASCADE; CREATE SCHEMA public;");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/api/";
            host = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(root, "stubs", "AspNetHost", "bin", "AspNetHost.exe") + "\" --root \"" + Path.Combine(root, "EntLite") + "\" --port " + port)
            { UseShellExecute = false });
            // The first authenticated request makes the service create its schema; unknown users are refused.
            HttpResponseMessage first = null;
            for (int i = 0; i < 60 && first == null; i++)
            {
                try { first = Client("nobody", "x").GetAsync(Url + "Users").Result; }
                catch (AggregateException) { Thread.Sleep(500); }
            }
            Assert.Equal(HttpStatusCode.Unauthorized, first.StatusCode);
            Seed();
        }

        public static HttpClient Client(string user = "alice", string password = "secret")
        {
            var client = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
            if (user != null)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password)));
            return client;
        }

        /// <summary>The enterprise password form: "P=" and the SHA-1 of salt (user ID times 223) and password in UTF-16.</summary>
        static string Hash(int userId, string password)
        {
            using (var sha = SHA1.Create())
                return "P=" + Convert.ToBase64String(sha.ComputeHash(Encoding.Unicode.GetBytes((userId * 223) + password)));
        }

        static void Sql(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(Db))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static string Pmml(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name));
        }

        static void Seed()
        {
            // Read by the service with plain SQL only: the password column and the document counter.
            Sql("ALTER TABLE csuser ADD COLUMN password varchar(254); CREATE TABLE csdocrn (maxno int); INSERT INTO csdocrn VALUES (1)");
            Sql("INSERT INTO csuser (userid, name, fullname, password) VALUES (1, @p0, @p1, @p2), (2, @p3, @p4, @p5)",
                "alice", "Alice A", Hash(1, "secret"), "bob", "Bob B", Hash(2, "hunter2"));
            Sql("INSERT INTO csgroup (groupid, name, descr) VALUES (1, @p0, @p1); INSERT INTO csusgp (groupid, userid) VALUES (1, 1)", "analysts", "Analysts");
            Sql("INSERT INTO csnode (nodeid, name, pnode) VALUES (0, @p0, NULL), (1, @p1, 0), (2, @p2, 0), (3, @p3, 1)", "root", "Models", "Docs", "a/b");
            // 1-3 alice's (3 through her group), 4 bob's, 5 in no folder, 6 to delete.
            Sql("INSERT INTO csmon (monid, name, mtype) VALUES (1, @p0, 'SVB'), (2, @p1, 'SVB'), (3, @p2, 'SVB'), (4, @p3, 'SVB'), (5, @p4, 'SVB'), (6, @p5, 'SVB')",
                "Tree model", "GLM model", "GLZ model", "Bob only", "Loose", "Old");
            Sql("INSERT INTO csminn (nodeid, monid) VALUES (1, 1), (1, 2), (3, 3), (1, 4), (1, 6)");
            Sql("INSERT INTO csuinm (monid, userid) VALUES (1, 1), (2, 1), (4, 2), (5, 1), (6, 1); INSERT INTO csginm (monid, groupid) VALUES (3, 1)");
            Sql("INSERT INTO analysiscontents (id, text) VALUES (1, @p0), (2, @p1), (3, @p2)", Pmml("tree.pmml"), Pmml("glm.pmml"), Pmml("glz.pmml"));
            Sql("INSERT INTO analysisoptions (id, text) VALUES (1, @p0), (2, @p1), (3, @p2)",
                "<options><sub_type>2</sub_type></options>", "<options><sub_type>3</sub_type></options>", "<options><sub_type>4</sub_type></options>");
            // 8: the tree again, with the PMML namespace declared on its root.
            Sql("INSERT INTO csmon (monid, name, mtype) VALUES (8, @p0, 'SVB'); INSERT INTO csminn (nodeid, monid) VALUES (1, 8); INSERT INTO csuinm (monid, userid) VALUES (8, 1)", "Namespaced tree");
            Sql("INSERT INTO analysiscontents (id, text) VALUES (8, @p0); INSERT INTO analysisoptions (id, text) VALUES (8, @p1)",
                Pmml("tree.pmml").Replace("<PMML ", "<PMML xmlns=\"http://www.dmg.org/PMML-4_2\" "), "<options><sub_type>2</sub_type></options>");
            Sql("INSERT INTO csdoc (docid, name, type, descr, data) VALUES (1, @p0, @p1, @p2, @p3); INSERT INTO csdocinn (nodeid, docid) VALUES (2, 1)",
                "readme", "txt", "Read me", Encoding.UTF8.GetBytes("hello enterprise"));
            Sql("INSERT INTO csini (qual, sect, kyword, seqno, optval) VALUES (@p0, @p1, @p2, 1, @p3)", "Server", "General", "Title", "EntLite");
        }

        public void Dispose()
        {
            if (!host.HasExited) host.Kill();
            host.WaitForExit(10000);
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<Server> { }
}
