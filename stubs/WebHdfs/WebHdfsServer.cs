// Stand-in for a Hadoop WebHDFS server (the REST interface of HDFS) on 127.0.0.1. It serves the files and
// folders under a local directory as the HDFS tree: GET /webhdfs/v1/PATH?op=LISTSTATUS answers
// {"FileStatuses":{"FileStatus":[...]}} with WebHDFS's FileStatus fields (pathSuffix, type FILE or
// DIRECTORY, length, owner, group, permission, modificationTime in ms since 1970, ...); the owner is the
// user.name of the request, else "hdfs". It changes the directory as WebHDFS changes the tree, answering
// {"boolean":true} when done and {"boolean":false} when not: PUT ?op=MKDIRS makes a folder and its parents
// (false where a file stands); PUT ?op=RENAME&destination=PATH moves a file or folder (false where the source
// is missing, the destination exists or its folder does not); DELETE ?op=DELETE[&recursive=true] removes a
// file or folder (false where it is missing; a folder that is not empty only with recursive=true, else
// 403). A missing path to list answers 404 and another method or operation 400, each with WebHDFS's
// {"RemoteException":{"exception","javaClassName","message"}} body.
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

        /// <summary>The path and query of each request as sent, in order.</summary>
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
            // the listener itself has answered 411 to a PUT that gives no length (curl -X PUT without -d '')
            if (request.HttpMethod == "PUT" && request.Headers["Content-Length"] == null && request.Headers["Transfer-Encoding"] == null)
                return;
            lock (requests)
                requests.Add(request.RawUrl);
            int status;
            object body;
            string path = Uri.UnescapeDataString(request.RawUrl.Split('?')[0]);
            string op = request.QueryString["op"];
            if (!path.StartsWith(Prefix, StringComparison.Ordinal))
            {
                status = 404;
                body = Error("FileNotFoundException", "java.io.FileNotFoundException", "Not a WebHDFS path: " + path);
            }
            else if (!Operations.Contains(request.HttpMethod + " " + (op ?? "").ToUpperInvariant()))
            {
                status = 400;
                body = Error("IllegalArgumentException", "java.lang.IllegalArgumentException", "Invalid value for webhdfs parameter \"op\": " + op);
            }
            else if (request.HttpMethod != "GET")
            {
                string hdfsPath = "/" + path.Substring(Prefix.Length).Trim('/');
                bool done = Change(op.ToUpperInvariant(), hdfsPath, request.QueryString, out status);
                body = status == 200 ? (object)new { boolean = done }
                    : Error("PathIsNotEmptyDirectoryException", "org.apache.hadoop.fs.PathIsNotEmptyDirectoryException", "`" + hdfsPath + " is non empty': Directory is not empty");
            }
            else
            {
                string hdfsPath = "/" + path.Substring(Prefix.Length).Trim('/');
                string local = Local(hdfsPath);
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

        private static readonly string[] Operations = { "GET LISTSTATUS", "PUT MKDIRS", "PUT RENAME", "DELETE DELETE" };

        private string Local(string hdfsPath)
        {
            return Path.Combine(Root, hdfsPath.Trim('/').Replace('/', Path.DirectorySeparatorChar));
        }

        // MKDIRS, RENAME or DELETE of hdfsPath: whether it was done; status 403 for a folder that is not
        // empty to delete without recursive=true.
        private bool Change(string op, string hdfsPath, System.Collections.Specialized.NameValueCollection query, out int status)
        {
            string local = Local(hdfsPath);
            status = 200;
            switch (op)
            {
                case "MKDIRS":
                    if (File.Exists(local))
                        return false;
                    Directory.CreateDirectory(local);
                    return true;
                case "RENAME":
                    string destination = Local(query["destination"] ?? "");
                    if (!File.Exists(local) && !Directory.Exists(local) || File.Exists(destination) || Directory.Exists(destination)
                        || !Directory.Exists(Path.GetDirectoryName(destination)))
                        return false;
                    if (Directory.Exists(local))
                        Directory.Move(local, destination);
                    else
                        File.Move(local, destination);
                    return true;
                default:
                    bool recursive = string.Equals(query["recursive"], "true", StringComparison.OrdinalIgnoreCase);
                    if (File.Exists(local))
                        File.Delete(local);
                    else if (!Directory.Exists(local))
                        return false;
                    else if (!recursive && Directory.EnumerateFileSystemEntries(local).Any())
                        status = 403;
                    else
                        Directory.Delete(local, true);
                    return status == 200;
            }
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
