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
    /// server the enterprise names and reads the reply into HdfsFileStatusResponse; its New Folder, Rename
    /// and Delete go through HDFSSupport.CreateFolder, Rename and Delete.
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

        /// <summary>
        /// The browser's New Folder, Rename and Delete of a folder, and Rename and Delete of a file: the
        /// calls HdfsBrowser makes to HDFSSupport with the paths it builds, carried out on the server's
        /// directory.
        /// </summary>
        [Fact]
        public void MakesRenamesAndDeletesFoldersAndFiles()
        {
            string alice = Path.Combine(hdfs.Server.Root, "user", "alice");
            Assert.True(HDFSSupport.CreateFolder(HdfsFixture.ServerId, "/user/alice/issue #3?"));
            Assert.True(Directory.Exists(Path.Combine(alice, "issue #3?")));
            Assert.True(HDFSSupport.Rename(HdfsFixture.ServerId, "/user/alice/issue #3?", "/user/alice/results"));
            Assert.False(Directory.Exists(Path.Combine(alice, "issue #3?")));
            HDFSServerEntry server = HDFSSupport.GetServerEntries().Single();
            Assert.NotNull(new HdfsTreeTag(null) { ChildProps = ReadFileStatuses(server, "/user/alice").FileStatuses.FileStatus }
                .FindChild("results", HdfsFileProperties.FileType.DIRECTORY));

            File.WriteAllText(Path.Combine(alice, "results", "old.csv"), "a\n");
            Assert.True(HDFSSupport.Rename(HdfsFixture.ServerId, "/user/alice/results/old.csv", "/user/alice/results/f#1?.csv"));
            Assert.Equal("a\n", File.ReadAllText(Path.Combine(alice, "results", "f#1?.csv")));
            // a folder that is not empty stays, with the server's message
            Exception e = Assert.ThrowsAny<Exception>(() => HDFSSupport.Delete(HdfsFixture.ServerId, "/user/alice/results"));
            Assert.Equal("`/user/alice/results is non empty': Directory is not empty", e.Message);
            Assert.True(HDFSSupport.Delete(HdfsFixture.ServerId, "/user/alice/results/f#1?.csv"));
            Assert.True(HDFSSupport.Delete(HdfsFixture.ServerId, "/user/alice/results"));
            Assert.False(Directory.Exists(Path.Combine(alice, "results")));
            Assert.False(HDFSSupport.Delete(HdfsFixture.ServerId, "/user/alice/results"));

            foreach (string request in hdfs.Server.Requests.Where(r => !r.Contains("LISTSTATUS")))
                output.WriteLine(request);
            Assert.Contains("/webhdfs/v1/user/alice/issue%20%233%3F?op=MKDIRS&user.name=alice", hdfs.Server.Requests);
            Assert.Contains("/webhdfs/v1/user/alice/issue%20%233%3F?op=RENAME&user.name=alice&destination=%2Fuser%2Falice%2Fresults", hdfs.Server.Requests);
            Assert.Contains("/webhdfs/v1/user/alice/results?op=DELETE&user.name=alice&recursive=false", hdfs.Server.Requests);
        }
    }
}
