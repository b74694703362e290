// Stand-in for the STATISTICA host application: its server options; only the Livy server's URL, which the
// Spark engine reads, is kept. Changed: Enabled answers false (the stand-in is integrated with no server),
// as the Data Miner Recipe's (AlreRen.DataMinerRecipe) "Build model on server" asks.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public class ServerOptionClass : ServerOption
    {
        public string LivyServerURL { get; set; } = "";

        // No server is there to build models on.
        public bool Enabled { get => false; set { } }

        _Application ServerOption.Application { get { throw new NotImplementedException(); } }
        _Application ServerOption.Parent { get { throw new NotImplementedException(); } }
        bool ServerOption.IntegratedLogin { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ServerOption.LoginOnStartup { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.Host { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ServerOption.CustomSettings { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int ServerOption.Port { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.Site { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.Extensions { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        ScriptingAccessType ServerOption.ScriptingAccess { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.DashboardServerURL { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.NetworkAnalyticsServerURL { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ServerOption.UseCustomLivyServer { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ServerOption.LivySparkConfiguration { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
