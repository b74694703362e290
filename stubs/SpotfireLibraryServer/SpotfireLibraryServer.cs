// Stand-in for the library server that Statistica.Spotfire's SpotfireUploader uploads to: a small
// REST endpoint on 127.0.0.1 with the calls the uploader makes, its library and uploads in memory.
//   POST   /spotfire/oauth2/token                         client credentials (basic auth) -> bearer token
//   PUT    /spotfire/api/rest/library/v1/upload           start an upload (JSON envelope) -> 201 + links
//   POST   /spotfire/api/rest/library/v1/upload/{id}/chunk/{n}   one chunk (octet-stream)
//   POST   /spotfire/api/rest/library/v1/upload/{id}/finish      the item is stored in the library
//   DELETE /spotfire/api/rest/library/v1/upload/{id}              cancel
// A wrong client secret gets 401 {"error":"invalid_client"}; a missing bearer token 401; a parent
// folder that is not in Folders gets 404 with an error description, as do unknown uploads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SpotfireLibraryServer
{
    public class SpotfireLibraryServer : IDisposable
    {
        public class Chunk
        {
            public string UploadId;
            public int Number;
            public int Length;
        }

        public class LibraryItem
        {
            public string Path, Type, Description;
            public byte[] Content;
        }

        class Upload
        {
            public JObject Envelope;
            public SortedDictionary<int, byte[]> Chunks = new SortedDictionary<int, byte[]>();
        }

        const string ApiBase = "/spotfire/api/rest/library/v1/upload";
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        readonly string clientId, clientSecret;
        readonly HashSet<string> tokens = new HashSet<string>();
        readonly Dictionary<string, Upload> uploads = new Dictionary<string, Upload>();

        /// <summary>Library folders that uploads may go to.</summary>
        public readonly HashSet<string> Folders = new HashSet<string> { "" };
        /// <summary>Every chunk received, in order.</summary>
        public readonly List<Chunk> Chunks = new List<Chunk>();
        /// <summary>Finished items by library path.</summary>
        public readonly Dictionary<string, LibraryItem> Items = new Dictionary<string, LibraryItem>();
        public string Url { get; }

        public SpotfireLibraryServer(int port, string clientId, string clientSecret)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                int status;
                object reply;
                try
                {
                    byte[] body;
                    using (var ms = new MemoryStream())
                    {
                        ctx.Request.InputStream.CopyTo(ms);
                        body = ms.ToArray();
                    }
                    lock (this) reply = Handle(ctx.Request, body, out status);
                }
                catch (Exception e)
                {
                    status = 500;
                    reply = Error("internal", e.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static object Error(string code, string description) => new { error = new { code, description } };

        object Handle(HttpListenerRequest request, byte[] body, out int status)
        {
            string path = request.Url.AbsolutePath;
            string method = request.HttpMethod;
            status = 200;
            if (method == "POST" && path == "/spotfire/oauth2/token")
            {
                string basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret));
                var form = Encoding.UTF8.GetString(body).Split('&').Select(p => p.Split('=')).ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
                if (request.Headers["Authorization"] != basic || !form.TryGetValue("grant_type", out string grant) || grant != "client_credentials")
                {
                    status = 401;
                    return new { error = "invalid_client" };
                }
                string token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                return new { access_token = token, token_type = "bearer", expires_in = 3600, scope = form.TryGetValue("scope", out string scope) ? scope : "" };
            }
            string auth = request.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7)))
            {
                status = 401;
                return Error("unauthorized", "A valid bearer token is needed");
            }
            if (method == "PUT" && path == ApiBase)
            {
                JObject envelope = JObject.Parse(Encoding.UTF8.GetString(body));
                string parent = (string)envelope.SelectToken("data.item.parentPath") ?? "";
                if (!Folders.Contains(parent))
                {
                    status = 404;
                    return Error("library.item.not.found", "The folder " + parent + " does not exist");
                }
                string id = Guid.NewGuid().ToString("N");
                uploads[id] = new Upload { Envelope = envelope };
                status = 201;
                string rel = ApiBase + "/" + id;
                return new
                {
                    data = new
                    {
                        uploadLinkBaseRel = rel + "/chunk/",
                        getStatusLinkRel = rel,
                        cancelLinkRel = rel,
                        finishLinkRel = rel + "/finish",
                        uploadLinkBaseAbs = Url + rel + "/chunk/",
                        getStatusLinkAbs = Url + rel,
                        cancelLinkAbs = Url + rel,
                        finishLinkAbs = Url + rel + "/finish",
                        uploadedChunks = new int[0]
                    }
                };
            }
            string[] parts = path.StartsWith(ApiBase + "/") ? path.Substring(ApiBase.Length + 1).Split('/') : new string[0];
            if (parts.Length == 0 || !uploads.TryGetValue(parts[0], out Upload upload))
            {
                status = 404;
                return Error("not.found", "No such upload: " + path);
            }
            if (method == "POST" && parts.Length == 3 && parts[1] == "chunk" && int.TryParse(parts[2], out int number))
            {
                upload.Chunks[number] = body;
                Chunks.Add(new Chunk { UploadId = parts[0], Number = number, Length = body.Length });
                return new { data = new { uploadedChunks = upload.Chunks.Keys } };
            }
            if (method == "POST" && parts.Length == 2 && parts[1] == "finish")
            {
                JToken data = upload.Envelope["data"];
                byte[] content = upload.Chunks.Values.SelectMany(c => c).ToArray();
                if (upload.Chunks.Count != (int)data["numberOfChunks"] || content.Length != (long)data["numberOfBytes"])
                {
                    status = 400;
                    return Error("upload.incomplete", "Got " + upload.Chunks.Count + " chunks, " + content.Length + " bytes");
                }
                string itemPath = (string)data["item"]["parentPath"] + "/" + (string)data["item"]["title"];
                if (Items.ContainsKey(itemPath) && !(bool)data["overwriteIfExists"])
                {
                    status = 409;
                    return Error("library.item.exists", itemPath + " exists");
                }
                Items[itemPath] = new LibraryItem { Path = itemPath, Type = (string)data["item"]["type"], Description = (string)data["item"]["description"], Content = content };
                uploads.Remove(parts[0]);
                return new { data = new { finishedAt = DateTime.UtcNow.ToString("o") } };
            }
            if (method == "DELETE" && parts.Length == 1)
            {
                uploads.Remove(parts[0]);
                return new { data = new { cancelledAt = DateTime.UtcNow.ToString("o") } };
            }
            status = 404;
            return Error("not.found", method + " " + path);
        }
    }
}
