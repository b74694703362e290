using System;

namespace Database.Tests
{
    /// <summary>
    /// The local PostgreSQL the install step sets up: role and database stat_test on 127.0.0.1:5432
    /// (PGTEST_HOST / PGTEST_PORT override). Each test creates and drops its own tables.
    /// </summary>
    static class Db
    {
        public static readonly string Host = Environment.GetEnvironmentVariable("PGTEST_HOST") ?? "127.0.0.1";
        public static readonly string Port = Environment.GetEnvironmentVariable("PGTEST_PORT") ?? "5432";
        public const string User = "stat_test", Password = "stat_test", Name = "stat_test";

        public static string Npgsql => $"Host={Host};Port={Port};Username={User};Password={Password};Database={Name}";

        // An OLE DB style string naming the ODBC bridge (MSDASQL): RowWriter then opens it over ODBC
        // with the psqlODBC driver (Debian odbc-postgresql).
        public static string OdbcViaMsdasql => $"Provider=MSDASQL;Driver={{PostgreSQL Unicode}};Server={Host};Port={Port};Database={Name};User ID={User};Password={Password}";
    }
}
