using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AlreRen.DataMinerNodes.ViewModel;
using AmsServer;
using Xunit;

namespace DataMinerViewModel.Tests
{
    /// <summary>
    /// The view models' AMS client (AMSServer, 048) against the AMS stand-in on 127.0.0.1: login, projects,
    /// artifacts, deploy, logout. Only AMSServer's own types are touched, no WPF.
    /// </summary>
    public class AmsServerTests : IDisposable
    {
        readonly AmsRestServer server;
        readonly int port;

        public AmsServerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new AmsRestServer(port);
            server.AddUser("modeler", "secret");
            server.AddProject("Churn", "/models/churn.pmml", "/models/churn-rules.csv");
            server.AddProject("Credit", "/models/score.pmml");
        }

        public void Dispose() => server.Dispose();

        AMSServer Client(string password = "secret") => new AMSServer("127.0.0.1", port, "modeler", password, "http");

        [Fact]
        public void Login_returns_the_session_token()
        {
            Assert.False(string.IsNullOrEmpty(Client().Login()));
        }

        [Fact]
        public void Login_with_a_wrong_password_fails_with_the_servers_message()
        {
            var e = Assert.Throws<Exception>(() => Client("wrong").Login());
            Assert.Contains("Invalid user name or password", e.Message);
        }

        [Fact]
        public void GetProjects_lists_the_projects()
        {
            var ams = Client();
            ams.Login();
            Assert.Equal(new[] { "Churn", "Credit" }, ams.GetProjects().Select(p => p.name));
            Assert.True(ams.ProjectExists("Credit"));
            Assert.False(ams.ProjectExists("credit"));
        }

        [Fact]
        public void GetProjectArtifacts_lists_a_projects_artifacts_and_refuses_an_unknown_project()
        {
            var ams = Client();
            ams.Login();
            Assert.Equal(new[] { "/models/churn.pmml", "/models/churn-rules.csv" }, ams.GetProjectArtifacts("Churn").Select(a => a.path));
            Assert.Throws<Exception>(() => ams.GetProjectArtifacts("Nothing"));
        }

        [Fact]
        public void DeployToStreamBase_creates_one_descriptor_and_reports_the_deployment()
        {
            var ams = Client();
            ams.Login();
            List<string> status;
            ams.DeployToStreamBase("Churn", "/models/churn.pmml", "scoring-service", "ScoreOp", "v1", out status);
            Assert.Equal(new[] { "true", "Deployed to scoring-service/ScoreOp" }, status);
            // the second deployment of the same artifact to the same target reuses the descriptor
            ams.DeployToStreamBase("Churn", "/models/churn.pmml", "scoring-service", "ScoreOp", "v2", out status);
            Assert.Single(server.Descriptors);
            Assert.Equal(2, server.History.Count);
            Assert.Equal("true", status[0]);
        }

        [Fact]
        public void Logout_ends_the_session()
        {
            var ams = Client();
            ams.Login();
            Assert.True(ams.Logout());
            Assert.Throws<Exception>(() => ams.GetProjects());
        }
    }
}
