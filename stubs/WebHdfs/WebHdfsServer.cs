// Stand-in for a Hadoop WebHDFS server (the REST interface of HDFS) on 127.0.0.1. It serves the files and
// folders under a local directory as the HDFS tree: GET /webhdfs/v1/PATH?op=LISTSTATUS answers
// {"FileStatuses":{"FileStatus":[...]}} with WebHDFS's FileStatus fields (pathSuffix, type FILE or
// DIRECTORY, length, owner, group, permission, modificationTime in ms since 1970, ...); the owner is the
// user.name of the request, else "hdfs". A missing path answers 404 and an operation other than LISTSTATUS
// 400, each with WebHDFS's {"RemoteException":{"exception","javaClassName","message"}} body.
//   WebHdfs.exe [PORT [DIRECTORY]]   serves until Enter is pressed (port 9870, the current directory)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace WebHdfs
{
    public class WebHdfsServer : IDisposable
    {
        private const string Prefix = "/webhdfs/v1";
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> requests = new List<string>();

        public int Port { get; }

        /// <summary>The local directory that stands for the HDFS root.</summary>
        public string Root { get; }

        public string Url => "http://127.0.0.1:" + Port + "/";

        /// <summary>The path and query of each request, in order.</summary>
        public string[] Requests
        {
            get { lock (requests) return requests.ToArray(); }
        }

        public WebHdfsServer(string root, int port = 0)
        {
            Root = Path.GetFullPath(root);
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static int Main(string[] args)
        {
            using (var server = new WebHdfsServer(args.Length > 1 ? args[1] : ".", args.Length > 0 ? int.Parse(args[0]) : 9870))
            {
                Console.WriteLine("WebHDFS stand-in on " + server.Url + " serving " + server.Root + " (Enter stops it)");
                Console.ReadLine();
            }
            return 0;
        }

        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            lock (requests)
                requests.Add(request.Url.PathAndQuery);
            int status;
            object body;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            string op = request.QueryString["op"];
            if (!path.StartsWith(Prefix, StringComparison.Ordinal))
            {
                status = 404;
                body = Error("FileNotFoundException", "java.io.FileNotFoundException", "Not a WebHDFS path: " + path);
            }
            else if (!string.Equals(op, "LISTSTATUS", StringComparison.OrdinalIgnoreCase))
            {
                status = 400;
                body = Error("IllegalArgumentException", "java.lang.IllegalArgumentException", "Invalid value for webhdfs parameter \"op\": " + op);
            }
            else
            {
                string hdfsPath = "/" + path.Substring(Prefix.Length).Trim('/');
                string local = Path.Combine(Root, hdfsPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
                string owner = request.QueryString["user.name"] ?? "hdfs";
                if (Directory.Exists(local))
                {
                    status = 200;
                    var entries = new DirectoryInfo(local).GetFileSystemInfos().OrderBy(e => e.Name, StringComparer.Ordinal);
                    body = Listing(entries.Select(e => Status(e, e.Name, owner)));
                }
                else if (File.Exists(local))
                {
                    // LISTSTATUS of a file lists the file itself, with an empty pathSuffix
                    status = 200;
                    body = Listing(new[] { Status(new FileInfo(local), "", owner) });
                }
                else
                {
                    status = 404;
                    body = Error("FileNotFoundException", "java.io.FileNotFoundException", "File " + hdfsPath + " does not exist.");
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static object Listing(IEnumerable<object> statuses)
        {
            return new { FileStatuses = new { FileStatus = statuses.ToArray() } };
        }

        private static object Status(FileSystemInfo entry, string pathSuffix, string owner)
        {
            bool directory = entry is DirectoryInfo;
            return new
            {
                accessTime = directory ? 0 : Millis(entry.LastAccessTimeUtc),
                blockSize = directory ? 0 : 134217728,
                childrenNum = directory ? ((DirectoryInfo)entry).GetFileSystemInfos().Length : 0,
                fileId = 16385 + (entry.FullName.GetHashCode() & 0xffff),
                group = "supergroup",
                length = directory ? 0 : ((FileInfo)entry).Length,
                modificationTime = Millis(entry.LastWriteTimeUtc),
                owner,
                pathSuffix,
                permission = directory ? "755" : "644",
                replication = directory ? 0 : 3,
                storagePolicy = 0,
                type = directory ? "DIRECTORY" : "FILE",
            };
        }

        private static long Millis(DateTime utc)
        {
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private static object Error(string exception, string javaClassName, string message)
        {
            return new { RemoteException = new { exception, javaClassName, message } };
        }
    }
}
