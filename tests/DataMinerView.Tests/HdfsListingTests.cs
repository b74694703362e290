using System;
using System.IO;
using System.Linq;
using AlreRen.DataMinerNodes.View.HDFS;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;
using StatisticaHost;
using WebHdfs;
using Xunit;
using Xunit.Abstractions;

namespace DataMinerView.Tests
{
    /// <summary>
    /// The WebHDFS stand-in on 127.0.0.1 serving a small tree, and the host stand-in logged on to an
    /// enterprise database that names it as HDFS server 10. The node view models keep the enterprise
    /// connection for the whole process, so all tests share one of each.
    /// </summary>
    public sealed class HdfsFixture : IDisposable
    {
        public const int ServerId = 10;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "hdfs-test-" + Guid.NewGuid().ToString("N"));

        public WebHdfsServer Server { get; }

        public HdfsFixture()
        {
            string root = Path.Combine(dir, "hdfs");
            Directory.CreateDirectory(Path.Combine(root, "user", "alice", "models"));
            Directory.CreateDirectory(Path.Combine(root, "tmp"));
            File.WriteAllText(Path.Combine(root, "user", "alice", "scores.csv"), "id,score\n1,0.5\n");
            Server = new WebHdfsServer(root);

            File.WriteAllText(Path.Combine(dir, "cluster.entdb.xml"),
                "<EnterpriseDatabase NextId=\"20\">" +
                "<Node Type=\"SPCFolder\" Id=\"1\"><P Name=\"Name\">Root</P></Node>" +
                "<Node Type=\"HDFSServer\" Id=\"" + ServerId + "\"><P Name=\"Name\">Cluster</P>" +
                "<P Name=\"url\">" + Server.Url.TrimEnd('/') + "</P><P Name=\"UserName\">alice</P></Node>" +
                "</EnterpriseDatabase>");
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", dir);

            var app = new ApplicationClass();
            app.SetParameter(2037, "DSN=cluster");
            app.SetParameter(2038, "1");
            app.HostDataMinerNodes();
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// The HDFS browser's listing: HdfsBrowser.ReadFileStatuses asks HDFSSupport.ListStatus for the
    /// server the enterprise names and reads the reply into HdfsFileStatusResponse.
    /// </summary>
    public class HdfsListingTests : IClassFixture<HdfsFixture>
    {
        private readonly HdfsFixture hdfs;
        private readonly ITestOutputHelper output;

        public HdfsListingTests(HdfsFixture hdfs, ITestOutputHelper output)
        {
            this.hdfs = hdfs;
            this.output = output;
        }

        private static HdfsFileStatusResponse ReadFileStatuses(HDFSServerEntry server, string hdfsPath)
        {
            // as HdfsBrowser.ReadFileStatuses(HDFSServerEntry, string) does
            return JsonConvert.DeserializeObject<HdfsFileStatusResponse>(HDFSSupport.ListStatus(server.ID, hdfsPath));
        }

        [Fact]
        public void ListsAFolderOfTheServerTheEnterpriseNames()
        {
            HDFSServerEntry server = HDFSSupport.GetServerEntries().Single();
            Assert.Equal("Cluster", server.Name);

            HdfsFileStatusResponse response = ReadFileStatuses(server, "/user/alice");
            foreach (HdfsFileProperties p in response.FileStatuses.FileStatus)
                output.WriteLine("{0,-9} {1,-10} {2,4} {3} {4}", p.type, p.pathSuffix, p.length, p.owner, p.permission);

            var folder = new HdfsTreeTag(null) { ChildProps = response.FileStatuses.FileStatus };
            Assert.Equal(15, folder.FindChild("scores.csv", HdfsFileProperties.FileType.FILE).length);
            Assert.Equal("alice", folder.FindChild("scores.csv").owner);
            Assert.NotNull(folder.FindChild("models", HdfsFileProperties.FileType.DIRECTORY));
            Assert.Null(folder.FindChild("models", HdfsFileProperties.FileType.FILE));
            Assert.Contains("/webhdfs/v1/user/alice?op=LISTSTATUS&user.name=alice", hdfs.Server.Requests);
        }

        [Fact]
        public void AMissingFolderGivesTheServersMessage()
        {
            HDFSServerEntry server = HDFSSupport.GetServerEntries().Single();
            Exception e = Assert.ThrowsAny<Exception>(() => ReadFileStatuses(server, "/user/bob"));
            Assert.Equal("File /user/bob does not exist.", e.Message);
        }
    }
}
