// Stand-in for the artifact management server (AMS) whose REST API under /ws/api the DataMiner node view
// models' AMSServer client (048) calls: a small endpoint on 127.0.0.1 with the calls of its login, projects,
// artifacts and deploy path, its users, projects and deployments in memory.
//   GET  /ws/api/login?force=&readonly=        basic auth -> {record:[{apiToken}]}
//   GET  /ws/api/logout                        the token stops working
//   GET  /ws/api/projects                      {record:[{entityId, projectName}]}
//   GET  /ws/api/projects/{id}/artifacts       {record:[{entityId, path, type, locked, project}]}
//   GET  /ws/api/deployment                    deployment descriptors
//   POST /ws/api/deployment/create             {deploymentDescriptor:{...}} -> the new descriptor
//   PUT  /ws/api/deployment/{id}/deploy        {deploymentDescriptorId, deployTime} -> a DEPLOY history entry
//   GET  /ws/api/deployment/history?action=    the history entries of that action
// Every reply is the AMS envelope {status, errorCode, errorMessage, record}. A wrong user or password gets 401,
// a missing or revoked token 401, an unknown project, descriptor or artifact path 404, with errorMessage set.
// Deploying always succeeds (deploySuccess "true"); no StreamBase server is reached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AmsServer
{
    public class AmsRestServer : IDisposable
    {
        public class Project
        {
            public string EntityId, Name;
            /// <summary>Artifact path (starting with '/') to entity id.</summary>
            public Dictionary<string, string> Artifacts = new Dictionary<string, string>();
        }

        const string Api = "/ws/api";
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        readonly Dictionary<string, string> users = new Dictionary<string, string>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        int nextId = 1;

        public readonly List<Project> Projects = new List<Project>();
        /// <summary>Deployment descriptors, as the client posted them plus entityId and times.</summary>
        public readonly List<JObject> Descriptors = new List<JObject>();
        public readonly List<JObject> History = new List<JObject>();
        public string Url { get; }

        public AmsRestServer(int port)
        {
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void AddUser(string name, string password) { lock (this) users[name] = password; }

        public Project AddProject(string name, params string[] artifactPaths)
        {
            lock (this)
            {
                var p = new Project { EntityId = NewId("p"), Name = name };
                foreach (string path in artifactPaths)
                    p.Artifacts[path] = NewId("a");
                Projects.Add(p);
                return p;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        string NewId(string prefix) => prefix + (nextId++);

        static long Now() => (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;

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
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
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

        static object Error(string code, string message) => new { status = 1, errorCode = code, errorMessage = message };

        static object Ok(object record) => new { status = 0, record };

        object Handle(HttpListenerRequest request, string body, out int status)
        {
            string path = request.Url.AbsolutePath;
            string method = request.HttpMethod;
            string auth = request.Headers["Authorization"] ?? "";
            status = 200;
            if (method == "GET" && path == Api + "/login")
            {
                string user = null, password = null;
                if (auth.StartsWith("Basic "))
                {
                    string pair = Encoding.ASCII.GetString(Convert.FromBase64String(auth.Substring(6)));
                    int colon = pair.IndexOf(':');
                    if (colon >= 0) { user = pair.Substring(0, colon); password = pair.Substring(colon + 1); }
                }
                if (user == null || !users.TryGetValue(user, out string known) || known != password)
                {
                    status = 401;
                    return Error("AUTHENTICATION_FAILED", "Invalid user name or password");
                }
                string token = Guid.NewGuid().ToString("N");
                tokens[token] = user;
                return Ok(new[] { new { entityId = user, apiToken = token } });
            }
            if (!auth.StartsWith("Token ") || !tokens.TryGetValue(auth.Substring(6), out string caller))
            {
                status = 401;
                return Error("NOT_AUTHENTICATED", "Log in first: the request has no valid token");
            }
            if (method == "GET" && path == Api + "/logout")
            {
                tokens.Remove(auth.Substring(6));
                return new { status = 0 };
            }
            if (method == "GET" && path == Api + "/projects")
                return Ok(Projects.Select(p => new { entityId = p.EntityId, projectName = p.Name }).ToArray());
            string[] parts = path.Substring(Math.Min(path.Length, Api.Length)).Trim('/').Split('/');
            if (method == "GET" && parts.Length == 3 && parts[0] == "projects" && parts[2] == "artifacts")
            {
                Project p = Projects.FirstOrDefault(x => x.EntityId == parts[1]);
                if (p == null)
                {
                    status = 404;
                    return Error("PROJECT_NOT_FOUND", "No project has the id " + parts[1]);
                }
                return Ok(p.Artifacts.Select(a => new { entityId = a.Value, path = a.Key, type = "pmml", locked = false, project = p.Name }).ToArray());
            }
            if (method == "GET" && path == Api + "/deployment")
                return Ok(Descriptors);
            if (method == "POST" && path == Api + "/deployment/create")
            {
                JObject d = (JObject)JObject.Parse(body)["deploymentDescriptor"];
                Project p = Projects.FirstOrDefault(x => x.Name == (string)d["amsProjectName"]);
                if (p == null || !p.Artifacts.ContainsKey((string)d["amsDecisionTablePath"] ?? ""))
                {
                    status = 404;
                    return Error("ARTIFACT_NOT_FOUND", "No artifact " + d["amsDecisionTablePath"] + " in project " + d["amsProjectName"]);
                }
                d.Remove("type");
                d["entityId"] = NewId("d");
                d["createTime"] = d["lastUpdateTime"] = Now();
                Descriptors.Add(d);
                return Ok(new[] { d });
            }
            if (method == "PUT" && parts.Length == 3 && parts[0] == "deployment" && parts[2] == "deploy")
            {
                JObject d = Descriptors.FirstOrDefault(x => (string)x["entityId"] == parts[1]);
                if (d == null)
                {
                    status = 404;
                    return Error("DESCRIPTOR_NOT_FOUND", "No deployment descriptor has the id " + parts[1]);
                }
                Project p = Projects.First(x => x.Name == (string)d["amsProjectName"]);
                History.Add(new JObject
                {
                    ["entityId"] = NewId("h"),
                    ["user"] = caller,
                    ["action"] = "DEPLOY",
                    ["artifactId"] = p.Artifacts[(string)d["amsDecisionTablePath"]],
                    ["artifactVersion"] = (string)d["amsDecisionTableVersion"],
                    ["deploySuccess"] = "true",
                    ["deployMessage"] = "Deployed to " + d["streamBaseTarget"] + "/" + d["decisionTableOperatorName"],
                    ["deploymentDescriptor"] = d.DeepClone(),
                    ["createTime"] = Now(),
                    ["lastUpdateTime"] = Now(),
                });
                return new { status = 0 };
            }
            if (method == "GET" && path == Api + "/deployment/history")
            {
                string action = request.QueryString["action"];
                return Ok(History.Where(h => action == null || (string)h["action"] == action).ToArray());
            }
            status = 404;
            return Error("NOT_FOUND", method + " " + path + " is not served by this stand-in");
        }
    }
}
