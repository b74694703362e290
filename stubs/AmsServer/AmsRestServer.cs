// Stand-in for the artifact management server (AMS) whose REST API under /ws/api the DataMiner node view
// models' AMSServer client (sta_net_DMViewModel) calls: a small endpoint on 127.0.0.1 with the calls of its login, projects,
// artifacts, checkout/commit/approve and deploy paths, its users, projects, revisions, checkouts, worklist and
// deployments in memory.
//   GET  /ws/api/login?force=&readonly=        basic auth -> {record:[{apiToken}]}
//   GET  /ws/api/logout                        the token stops working
//   GET  /ws/api/projects                      {record:[{entityId, projectName}]}
//   GET  /ws/api/projects/{id}/artifacts       {record:[{entityId, path, type, locked, project}]}
//   POST /ws/api/projects/{name}/import        {comment, description, artifacts} -> a new project (409 if taken)
//   GET  /ws/api/projects/{id}/checkout        the caller's checkout of the project, every artifact copied in
//   PUT  /ws/api/artifacts/checkout            {projectId, artifactIds, ignoreAlreadyCheckedOutArtifacts}
//   POST /ws/api/artifacts/{checkoutId}/add    {artifact:{path, type, description, content, ...}} -> status ADDED
//   PUT  /ws/api/artifacts/{copyId}/update     {artifact:{content, ...}} -> status MODIFIED (an added one stays ADDED)
//   PUT  /ws/api/artifacts/uncheckout          {checkedOutArtifactIds}; a checkout left empty goes
//   GET  /ws/api/artifacts/{copyId}            a checked-out copy with its content
//   GET  /ws/api/artifacts/{id}/fetch/{rev}    revision rev (from 1) of a repository artifact
//   GET  /ws/api/lifecycle/checkouts[/{id}]    the caller's checkouts, with their copies
//   POST /ws/api/lifecycle/checkouts/{id}/commit {commitMessage, checkedOutArtifactIds}: each copy becomes the
//                                              artifact's next revision (COMMITTED) and a worklist item waits
//   GET  /ws/api/worklist                      the worklist items with their commits
//   PUT  /ws/api/worklist/{id}/approve         {approveMessage}: the item and its revisions become APPROVED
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
        public class Artifact
        {
            public string EntityId, Path, Type;
            /// <summary>Revision n is at n - 1: its content and status (COMMITTED, APPROVED).</summary>
            public List<string> Contents = new List<string>(), States = new List<string>();
        }

        public class Project
        {
            public string EntityId, Name, Description;
            /// <summary>Artifact path (starting with '/') to artifact.</summary>
            public Dictionary<string, Artifact> Artifacts = new Dictionary<string, Artifact>();
        }

        /// <summary>A user's checkout of a project: copies of its artifacts (entityId, path, parentId, status, content ...).</summary>
        class Checkout
        {
            public string EntityId, User;
            public Project Project;
            public List<JObject> Copies = new List<JObject>();
            public object Record() => new { entityId = EntityId, projectName = Project.Name, artifacts = Copies };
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
        readonly List<Checkout> checkouts = new List<Checkout>();
        readonly List<JObject> worklist = new List<JObject>();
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
                    AddArtifact(p, path, "pmml", "", "COMMITTED");
                Projects.Add(p);
                return p;
            }
        }

        Artifact AddArtifact(Project p, string path, string type, string content, string state)
        {
            var a = new Artifact { EntityId = NewId("a"), Path = path, Type = type };
            a.Contents.Add(content);
            a.States.Add(state);
            return p.Artifacts[path] = a;
        }

        JObject Copy(Checkout c, string path, string type, Artifact parent, string content, string status)
        {
            var copy = new JObject
            {
                ["entityId"] = NewId("c"), ["path"] = path, ["type"] = type, ["locked"] = false,
                ["projectName"] = c.Project.Name, ["parentId"] = parent?.EntityId,
                ["checkOutFromRevision"] = parent?.Contents.Count ?? 0, ["content"] = content, ["status"] = status,
            };
            c.Copies.Add(copy);
            return copy;
        }

        Checkout CheckoutOf(string user, Project p)
        {
            Checkout c = checkouts.FirstOrDefault(x => x.User == user && x.Project == p);
            if (c == null)
                checkouts.Add(c = new Checkout { EntityId = NewId("k"), User = user, Project = p });
            return c;
        }

        JObject FindCopy(string user, string id, out Checkout owner)
        {
            owner = checkouts.FirstOrDefault(c => c.User == user && c.Copies.Any(x => (string)x["entityId"] == id));
            return owner?.Copies.First(x => (string)x["entityId"] == id);
        }

        object NotFound(out int status, string what, string id)
        {
            status = 404;
            return Error(what.ToUpperInvariant().Replace(' ', '_') + "_NOT_FOUND", "No " + what + " has the id " + id);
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
            string[] parts = path.Substring(Math.Min(path.Length, Api.Length)).Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            if (method == "GET" && parts.Length == 3 && parts[0] == "projects" && parts[2] == "artifacts")
            {
                Project p = Projects.FirstOrDefault(x => x.EntityId == parts[1]);
                if (p == null)
                    return NotFound(out status, "project", parts[1]);
                return Ok(p.Artifacts.Values.Select(a => new { entityId = a.EntityId, path = a.Path, type = a.Type, locked = false, project = p.Name }).ToArray());
            }
            object lifecycle = Lifecycle(method, parts, body, caller, out status, out bool handled);
            if (handled)
                return lifecycle;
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
                    ["artifactId"] = p.Artifacts[(string)d["amsDecisionTablePath"]].EntityId,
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

        /// <summary>Import, checkout, add, update, uncheckout, commit and approve; handled is false for other calls.</summary>
        object Lifecycle(string method, string[] parts, string body, string caller, out int status, out bool handled)
        {
            status = 200;
            handled = true;
            JObject request = body.Length > 0 ? JObject.Parse(body) : new JObject();
            Func<string, string, bool> call = (m, pattern) => m == method && pattern.Split('/').Length == parts.Length
                && pattern.Split('/').Select((x, i) => x == "*" || x == parts[i]).All(ok => ok);
            if (call("POST", "projects/*/import"))
            {
                if (Projects.Any(x => x.Name == parts[1]))
                {
                    status = 409;
                    return Error("PROJECT_EXISTS", "A project named " + parts[1] + " exists already");
                }
                var p = new Project { EntityId = NewId("p"), Name = parts[1], Description = (string)request["description"] };
                foreach (JObject a in request["artifacts"] as JArray ?? new JArray())
                    AddArtifact(p, (string)a["path"], (string)a["type"], (string)a["content"], "COMMITTED");
                Projects.Add(p);
                return new { status = 0, responseMessage = "Project " + p.Name + " imported with " + p.Artifacts.Count + " artifact(s)" };
            }
            if (call("GET", "projects/*/checkout") || call("PUT", "artifacts/checkout"))
            {
                string projectId = parts.Length == 3 ? parts[1] : (string)request["projectId"];
                Project p = Projects.FirstOrDefault(x => x.EntityId == projectId);
                if (p == null)
                    return NotFound(out status, "project", projectId);
                string[] ids = parts.Length == 3 ? p.Artifacts.Values.Select(a => a.EntityId).ToArray() : request["artifactIds"].ToObject<string[]>();
                Checkout c = CheckoutOf(caller, p);
                foreach (string id in ids)
                {
                    Artifact a = p.Artifacts.Values.FirstOrDefault(x => x.EntityId == id);
                    if (a == null)
                        return NotFound(out status, "artifact", id);
                    if (c.Copies.Any(x => (string)x["parentId"] == id))
                    {
                        if (parts.Length == 3 || (bool?)request["ignoreAlreadyCheckedOutArtifacts"] == true)
                            continue;
                        status = 409;
                        return Error("ALREADY_CHECKED_OUT", a.Path + " is checked out already");
                    }
                    Copy(c, a.Path, a.Type, a, a.Contents.Last(), "CLEAN");
                }
                return Ok(new[] { c.Record() });
            }
            if (call("POST", "artifacts/*/add"))
            {
                Checkout c = checkouts.FirstOrDefault(x => x.User == caller && x.EntityId == parts[1]);
                if (c == null)
                    return NotFound(out status, "checkout", parts[1]);
                JObject a = (JObject)request["artifact"];
                string path = (string)a["path"];
                if (c.Project.Artifacts.ContainsKey(path) || c.Copies.Any(x => (string)x["path"] == path))
                {
                    status = 409;
                    return Error("ARTIFACT_EXISTS", path + " exists already in project " + c.Project.Name);
                }
                Copy(c, path, (string)a["type"], null, (string)a["content"], "ADDED")["description"] = a["description"];
                return new { status = 0, responseMessage = path + " added to the checkout of project " + c.Project.Name };
            }
            if (call("PUT", "artifacts/*/update"))
            {
                JObject copy = FindCopy(caller, parts[1], out Checkout c);
                if (copy == null)
                    return NotFound(out status, "checked out artifact", parts[1]);
                copy["content"] = request["artifact"]["content"];
                if ((string)copy["status"] != "ADDED")
                    copy["status"] = "MODIFIED";
                return new { status = 0, responseMessage = copy["path"] + " updated in the checkout of project " + c.Project.Name };
            }
            if (call("PUT", "artifacts/uncheckout"))
            {
                foreach (string id in request["checkedOutArtifactIds"].ToObject<string[]>())
                {
                    JObject copy = FindCopy(caller, id, out Checkout c);
                    if (copy == null)
                        return NotFound(out status, "checked out artifact", id);
                    c.Copies.Remove(copy);
                    if (c.Copies.Count == 0)
                        checkouts.Remove(c);
                }
                return new { status = 0 };
            }
            if (call("GET", "artifacts/*"))
            {
                JObject copy = FindCopy(caller, parts[1], out Checkout c);
                return copy == null ? NotFound(out status, "checked out artifact", parts[1]) : Ok(new[] { copy });
            }
            if (call("GET", "artifacts/*/fetch/*"))
            {
                Artifact a = Projects.SelectMany(x => x.Artifacts.Values).FirstOrDefault(x => x.EntityId == parts[1]);
                if (a == null || !int.TryParse(parts[3], out int revision) || revision < 1 || revision > a.Contents.Count)
                    return NotFound(out status, "artifact revision", parts[1] + "/" + parts[3]);
                return Ok(new[] { new { entityId = a.EntityId, path = a.Path, locked = false, content = a.Contents[revision - 1], status = a.States[revision - 1] } });
            }
            if (call("GET", "lifecycle/checkouts") || call("GET", "lifecycle/checkouts/*"))
            {
                var mine = checkouts.Where(c => c.User == caller && (parts.Length == 2 || c.EntityId == parts[2])).Select(c => c.Record()).ToArray();
                return parts.Length == 3 && mine.Length == 0 ? NotFound(out status, "checkout", parts[2]) : Ok(mine);
            }
            if (call("POST", "lifecycle/checkouts/*/commit"))
            {
                Checkout c = checkouts.FirstOrDefault(x => x.User == caller && x.EntityId == parts[2]);
                if (c == null)
                    return NotFound(out status, "checkout", parts[2]);
                var changes = new JArray();
                foreach (string id in request["checkedOutArtifactIds"]?.ToObject<string[]>() ?? new string[0])
                {
                    JObject copy = c.Copies.FirstOrDefault(x => (string)x["entityId"] == id);
                    if (copy == null)
                        return NotFound(out status, "checked out artifact", id);
                    string path = (string)copy["path"], content = (string)copy["content"];
                    if (!c.Project.Artifacts.TryGetValue(path, out Artifact a))
                        a = AddArtifact(c.Project, path, (string)copy["type"], content, "COMMITTED");
                    else if ((string)copy["status"] != "CLEAN")
                    {
                        a.Contents.Add(content);
                        a.States.Add("COMMITTED");
                    }
                    changes.Add(new JObject
                    {
                        ["entityId"] = NewId("r"), ["parentId"] = a.EntityId, ["parentRevision"] = a.Contents.Count,
                        ["committedFrom"] = id, ["status"] = copy["status"], ["content"] = content, ["path"] = path,
                    });
                    copy["parentId"] = a.EntityId;
                    copy["checkOutFromRevision"] = a.Contents.Count;
                    copy["status"] = "CLEAN";
                }
                if (changes.Count == 0)
                {
                    status = 400;
                    return Error("NOTHING_TO_COMMIT", "No checked out artifact was named to commit");
                }
                var commit = new JObject { ["entityId"] = NewId("m"), ["changeList"] = changes };
                worklist.Add(new JObject { ["entityId"] = NewId("w"), ["status"] = "PENDING", ["commit"] = commit });
                return new { status = 0, responseMessage = "Committed " + changes.Count + " artifact(s) of project " + c.Project.Name, record = new[] { commit } };
            }
            if (call("GET", "worklist"))
                return Ok(worklist);
            if (call("PUT", "worklist/*/approve"))
            {
                JObject item = worklist.FirstOrDefault(x => (string)x["entityId"] == parts[1]);
                if (item == null)
                    return NotFound(out status, "worklist item", parts[1]);
                if ((string)item["status"] != "PENDING")
                {
                    status = 409;
                    return Error("NOT_PENDING", "Worklist item " + parts[1] + " is " + item["status"]);
                }
                item["status"] = "APPROVED";
                foreach (JObject change in item["commit"]["changeList"])
                {
                    Artifact a = Projects.SelectMany(x => x.Artifacts.Values).First(x => x.EntityId == (string)change["parentId"]);
                    a.States[(int)change["parentRevision"] - 1] = "APPROVED";
                }
                return new { status = 0, responseMessage = "Approved worklist item " + parts[1], record = new[] { item } };
            }
            handled = false;
            return null;
        }
    }
}
