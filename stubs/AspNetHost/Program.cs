// Stands in for xsp4, Mono's ASP.NET web server (Debian's mono-xsp4 4.2 fails to load on Mono 6.8).
// It hosts an ASP.NET application folder with Mono's own System.Web runtime (ApplicationHost,
// HttpRuntime) and feeds it the requests an HttpListener takes on the given address and port.
// Usage: mono AspNetHost.exe --root DIR [--address 127.0.0.1] [--port 8080]
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = Directory.GetCurrentDirectory(), address = "127.0.0.1";
            int port = 8080;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--root": root = Path.GetFullPath(args[i + 1]); break;
                    case "--address": address = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                }
            }
            // The application domain loads this host type from the application's bin folder.
            var self = typeof(Program).Assembly.Location;
            var copy = Path.Combine(root, "bin", Path.GetFileName(self));
            if (!File.Exists(copy) || new FileInfo(copy).Length != new FileInfo(self).Length)
                File.Copy(self, copy, true);

            var host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", root);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://" + address + ":" + port + "/ root " + root);
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(host, ctx));
            }
        }

        static void Serve(AppHost host, HttpListenerContext ctx)
        {
            try
            {
                var req = ctx.Request;
                var body = new MemoryStream();
                req.InputStream.CopyTo(body);
                var headers = new string[req.Headers.Count][];
                for (int i = 0; i < headers.Length; i++)
                    headers[i] = new[] { req.Headers.GetKey(i), req.Headers.Get(i) };
                var r = host.Process(req.HttpMethod, req.Url.AbsolutePath, req.Url.Query.TrimStart('?'),
                    "HTTP/" + req.ProtocolVersion, headers, body.ToArray(),
                    req.RemoteEndPoint.Address.ToString(), req.RemoteEndPoint.Port, req.LocalEndPoint.Port);
                ctx.Response.StatusCode = r.Status;
                foreach (var h in r.Headers)
                {
                    if (string.Equals(h[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                    if (string.Equals(h[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) ctx.Response.ContentType = h[1];
                    else if (string.Equals(h[0], "WWW-Authenticate", StringComparison.OrdinalIgnoreCase)) ctx.Response.AddHeader(h[0], h[1]);
                    else ctx.Response.Headers.Add(h[0], h[1]);
                }
                ctx.Response.ContentLength64 = r.Body.Length;
                ctx.Response.OutputStream.Write(r.Body, 0, r.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
            }
        }
    }

    [Serializable]
    public class Reply
    {
        public int Status;
        public string[][] Headers;
        public byte[] Body;
    }

    /// <summary>Lives in the application's domain and runs one request at a time through HttpRuntime.</summary>
    public class AppHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public Reply Process(string verb, string path, string query, string protocol, string[][] headers, byte[] body,
            string remoteAddress, int remotePort, int localPort)
        {
            var wr = new WorkerRequest(verb, path, query, protocol, headers, body, remoteAddress, remotePort, localPort);
            System.Web.HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            return new Reply { Status = wr.Status, Headers = wr.ResponseHeaders.ToArray(), Body = wr.Output.ToArray() };
        }
    }

    class WorkerRequest : HttpWorkerRequest
    {
        readonly string verb, path, query, protocol, remoteAddress;
        readonly string[][] headers;
        readonly byte[] body;
        readonly int remotePort, localPort;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public readonly MemoryStream Output = new MemoryStream();
        public readonly System.Collections.Generic.List<string[]> ResponseHeaders = new System.Collections.Generic.List<string[]>();
        public int Status = 200;

        public WorkerRequest(string verb, string path, string query, string protocol, string[][] headers, byte[] body,
            string remoteAddress, int remotePort, int localPort)
        {
            this.verb = verb; this.path = path; this.query = query; this.protocol = protocol; this.headers = headers;
            this.body = body; this.remoteAddress = remoteAddress; this.remotePort = remotePort; this.localPort = localPort;
        }

        string Header(string name)
        {
            foreach (var h in headers) if (string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)) return h[1];
            return null;
        }

        public override string GetUriPath() { return path; }
        public override string GetQueryString() { return query; }
        public override string GetRawUrl() { return query.Length > 0 ? path + "?" + query : path; }
        public override string GetHttpVerbName() { return verb; }
        public override string GetHttpVersion() { return protocol; }
        public override string GetRemoteAddress() { return remoteAddress; }
        public override int GetRemotePort() { return remotePort; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return localPort; }
        public override string GetServerName() { return "127.0.0.1"; }
        public override string GetFilePath() { return path; }
        public override string GetPathInfo() { return ""; }
        public override string GetAppPath() { return HttpRuntime_AppPath; }
        public override string GetAppPathTranslated() { return HttpRuntime_AppPathTranslated; }
        public override string GetFilePathTranslated() { return MapPath(path); }
        public override string MapPath(string virtualPath)
        {
            var rel = virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(HttpRuntime_AppPathTranslated, rel);
        }
        static string HttpRuntime_AppPath { get { return HttpRuntime_AppDomainAppVirtualPath(); } }
        static string HttpRuntime_AppPathTranslated { get { return System.Web.HttpRuntime.AppDomainAppPath; } }
        static string HttpRuntime_AppDomainAppVirtualPath() { return System.Web.HttpRuntime.AppDomainAppVirtualPath; }

        public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name) { return Header(name); }
        public override string[][] GetUnknownRequestHeaders()
        {
            var list = new System.Collections.Generic.List<string[]>();
            foreach (var h in headers) if (GetKnownRequestHeaderIndex(h[0]) < 0) list.Add(h);
            return list.ToArray();
        }
        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "SERVER_PROTOCOL": return protocol;
                case "HTTPS": return "off";
                default: return null;
            }
        }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override int ReadEntityBody(byte[] buffer, int offset, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { ResponseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value }); }
        public override void SendUnknownResponseHeader(string name, string value) { ResponseHeaders.Add(new[] { name, value }); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = File.OpenRead(filename)) { f.Seek(offset, SeekOrigin.Begin); var b = new byte[length]; f.Read(b, 0, b.Length); Output.Write(b, 0, b.Length); }
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }
}
