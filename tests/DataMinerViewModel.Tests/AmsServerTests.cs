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
    /// The view models' AMS client (AMSServer, sta_net_DMViewModel) against the AMS stand-in on 127.0.0.1: login, projects,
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

        // The Publish Models node's job (sta_net_DMModel PublishModelsToAMS) in its order of calls: login, the project made when
        // missing, each model added (or updated) in a checkout, committed, approved and deployed, logout; read back.
        [Fact]
        public void Publishing_a_model_twice_keeps_both_revisions_and_reads_them_back()
        {
            string pmml1 = "<PMML version=\"4.2\"><TreeModel modelName=\"Tree_1\"/></PMML>", pmml2 = pmml1.Replace("4.2", "4.3");
            for (int run = 0; run < 2; run++)
            {
                var ams = Client();
                ams.Login(false);
                if (!ams.ProjectExists("Scoring"))
                    Assert.Equal(0, ams.ImportProject("Scoring", "created by publishing", "models").status);
                var responses = ams.AddorUpdatePMMLToAMS("Scoring", "/Models/Tree_1.pmml", "Tree_1", run == 0 ? pmml1 : pmml2,
                    true, "commit", true, "approve", run == 0, "scoring-service", "ScoreOp", "deploy");
                Assert.Contains(responses, r => r is ApproveWorkListItemResponse && r.status == 0);
                Assert.True(ams.Logout());
            }
            Assert.Equal("true", server.History.Single()["deploySuccess"]);
            var reader = Client();
            Assert.Equal(pmml1, reader.RetrieveArtifactFromAMS("Scoring", "Models/Tree_1.pmml", 1));
            Assert.Equal(pmml2, reader.RetrieveArtifactFromAMS("Scoring", "Models/Tree_1.pmml", 2));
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
