// Stand-in for an Elasticsearch 7 server on 127.0.0.1, in memory, for the calls the ElasticSearch node's
// code makes through NEST 7.17: GET / (the client's product check; every answer carries
// X-Elastic-Product: Elasticsearch), create/delete/exists index (PUT/DELETE/HEAD /INDEX, settings and
// mappings are kept and not applied), PUT /_ingest/pipeline/ID (only the "attachment" processor:
// it decodes the Base64 field into TARGET.content), index one document (PUT/POST /INDEX/_doc/ID),
// POST [/INDEX]/_bulk (index and create actions, ?pipeline=ID), POST /INDEX/_refresh,
// GET/POST /INDEX/_search (match_all; from, size), GET /INDEX/_doc/ID and
// GET/POST /INDEX/_termvectors/ID (?fields=a,b or "fields" in the body, term_statistics).
// Analysis: every field is cut into lower-cased runs of letters and digits; no stop words, stemming
// or synonyms.
//   ElasticsearchServer.exe [PORT]   serves until Enter is pressed
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElasticsearchServer
{
    public class ElasticsearchServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Index> indices = new Dictionary<string, Index>();
        private readonly Dictionary<string, JObject> pipelines = new Dictionary<string, JObject>();

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port + "/";

        public ElasticsearchServer(int port = 0)
        {
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static int Main(string[] args)
        {
            using (var server = new ElasticsearchServer(args.Length > 0 ? int.Parse(args[0]) : 9200))
            {
                Console.WriteLine("Elasticsearch stand-in on " + server.Url + " (Enter stops it)");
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
            int status;
            object body;
            try
            {
                string input = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var path = context.Request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
                lock (indices)
                    (status, body) = Route(context.Request.HttpMethod, path, context.Request.QueryString, input);
            }
            catch (Exception e)
            {
                (status, body) = (500, Error("exception", e.Message));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.AddHeader("X-Elastic-Product", "Elasticsearch");
            if (context.Request.HttpMethod != "HEAD")
            {
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }

        private static object Error(string type, string reason)
        {
            return new { error = new { type, reason, root_cause = new[] { new { type, reason } } }, status = 400 };
        }

        private static object Shards => new { total = 1, successful = 1, skipped = 0, failed = 0 };

        private (int, object) Route(string method, string[] path, System.Collections.Specialized.NameValueCollection query, string input)
        {
            if (path.Length == 0)
                return (200, new { name = "stand-in", cluster_name = "stand-in", version = new { number = "7.17.5", build_flavor = "default", build_type = "tar", lucene_version = "8.11.1", minimum_wire_compatibility_version = "6.8.0", minimum_index_compatibility_version = "6.0.0-beta1" }, tagline = "You Know, for Search" });
            if (path[0] == "_ingest" && path.Length == 3 && path[1] == "pipeline" && method == "PUT")
            {
                pipelines[path[2]] = JObject.Parse(input);
                return (200, new { acknowledged = true });
            }
            if (path[0] == "_bulk")
                return Bulk(null, query["pipeline"], input);

            string name = path[0];
            indices.TryGetValue(name, out Index index);
            if (path.Length == 1)
            {
                switch (method)
                {
                    case "HEAD":
                        return (index == null ? 404 : 200, null);
                    case "PUT":
                        if (index != null)
                            return (400, Error("resource_already_exists_exception", "index [" + name + "] already exists"));
                        indices[name] = new Index { Definition = string.IsNullOrEmpty(input) ? new JObject() : JObject.Parse(input) };
                        return (200, new { acknowledged = true, shards_acknowledged = true, index = name });
                    case "DELETE":
                        if (index == null)
                            return (404, Missing(name));
                        indices.Remove(name);
                        return (200, new { acknowledged = true });
                    case "GET":
                        if (index == null)
                            return (404, Missing(name));
                        return (200, new Dictionary<string, JObject> { { name, index.Definition } });
                }
            }
            if (path[1] == "_bulk")
                return Bulk(name, query["pipeline"], input);
            if (path[1] == "_doc" && path.Length == 3 && (method == "PUT" || method == "POST"))
                return (201, Put(name, path[2], JObject.Parse(input), query["pipeline"]));
            if (index == null)
                return (404, Missing(name));
            if (path[1] == "_refresh")
                return (200, new { _shards = Shards });
            if (path[1] == "_doc" && path.Length == 3 && method == "GET")
            {
                if (!index.Documents.TryGetValue(path[2], out JObject source))
                    return (404, new { _index = name, _type = "_doc", _id = path[2], found = false });
                return (200, new { _index = name, _type = "_doc", _id = path[2], _version = 1, _seq_no = 0, _primary_term = 1, found = true, _source = source });
            }
            if (path[1] == "_search")
            {
                var request = string.IsNullOrEmpty(input) ? new JObject() : JObject.Parse(input);
                int from = (int?)request["from"] ?? 0, size = (int?)request["size"] ?? 10;
                var hits = index.Documents.Skip(from).Take(size).Select(d => new { _index = name, _type = "_doc", _id = d.Key, _score = 1.0, _source = d.Value }).ToArray();
                return (200, new { took = 1, timed_out = false, _shards = Shards, hits = new { total = new { value = index.Documents.Count, relation = "eq" }, max_score = 1.0, hits } });
            }
            if (path[1] == "_termvectors" && path.Length == 3)
                return TermVectors(name, index, path[2], query, input);
            return (400, Error("illegal_argument_exception", "the stand-in does not serve " + method + " /" + string.Join("/", path)));
        }

        private static object Missing(string name)
        {
            return new { error = new { type = "index_not_found_exception", reason = "no such index [" + name + "]", index = name }, status = 404 };
        }

        private object Put(string name, string id, JObject source, string pipeline)
        {
            if (!indices.TryGetValue(name, out Index index))
                indices[name] = index = new Index { Definition = new JObject() };
            if (pipeline != null)
                RunPipeline(pipeline, source);
            bool created = !index.Documents.ContainsKey(id);
            index.Documents[id] = source;
            return new { _index = name, _type = "_doc", _id = id, _version = 1, result = created ? "created" : "updated", _shards = Shards, _seq_no = 0, _primary_term = 1, status = created ? 201 : 200 };
        }

        private void RunPipeline(string id, JObject source)
        {
            if (!pipelines.TryGetValue(id, out JObject pipeline))
                throw new InvalidOperationException("pipeline with id [" + id + "] does not exist");
            foreach (var processor in pipeline["processors"] ?? new JArray())
            {
                var attachment = processor["attachment"];
                if (attachment == null)
                    continue;
                string field = (string)attachment["field"] ?? "data";
                string target = (string)attachment["target_field"] ?? "attachment";
                string data = (string)source[field];
                if (data == null)
                    continue;
                string text = Encoding.UTF8.GetString(Convert.FromBase64String(data));
                source[target] = new JObject { ["content"] = text, ["content_type"] = "text/plain; charset=UTF-8", ["content_length"] = text.Length };
            }
        }

        private (int, object) Bulk(string defaultIndex, string pipeline, string input)
        {
            var items = new List<object>();
            var lines = input.Split('\n').Where(l => l.Trim().Length > 0).ToArray();
            for (int i = 0; i < lines.Length; i++)
            {
                var action = JObject.Parse(lines[i]);
                var op = action.Properties().First();
                var meta = (JObject)op.Value;
                string name = (string)meta["_index"] ?? defaultIndex;
                string id = (string)meta["_id"] ?? Guid.NewGuid().ToString("N");
                if (op.Name != "index" && op.Name != "create")
                    throw new InvalidOperationException("the stand-in does not serve bulk " + op.Name);
                var result = Put(name, id, JObject.Parse(lines[++i]), (string)meta["pipeline"] ?? pipeline);
                items.Add(new Dictionary<string, object> { { op.Name, result } });
            }
            return (200, new { took = 1, errors = false, items });
        }

        private (int, object) TermVectors(string name, Index index, string id, System.Collections.Specialized.NameValueCollection query, string input)
        {
            if (!index.Documents.TryGetValue(id, out JObject source))
                return (200, new { _index = name, _type = "_doc", _id = id, _version = 0, found = false, took = 0 });
            var request = string.IsNullOrEmpty(input) ? new JObject() : JObject.Parse(input);
            IEnumerable<string> fields = request["fields"]?.Select(f => (string)f)
                                         ?? query["fields"]?.Split(',')
                                         ?? source.Properties().Where(p => p.Value.Type == JTokenType.String).Select(p => p.Name);
            bool termStatistics = (bool?)request["term_statistics"] ?? query["term_statistics"] == "true";
            var vectors = new Dictionary<string, object>();
            foreach (string field in fields)
            {
                string text = (string)source.SelectToken(field);
                if (text == null)
                    continue;
                var allTexts = index.Documents.Values.Select(d => (string)d.SelectToken(field)).Where(t => t != null).ToArray();
                var terms = new SortedDictionary<string, object>(StringComparer.Ordinal);
                foreach (var group in Tokens(text).GroupBy(t => t))
                {
                    var term = new Dictionary<string, object> { { "term_freq", group.Count() } };
                    if (termStatistics)
                    {
                        term["doc_freq"] = allTexts.Count(t => Tokens(t).Contains(group.Key));
                        term["ttf"] = allTexts.Sum(t => Tokens(t).Count(w => w == group.Key));
                    }
                    terms[group.Key] = term;
                }
                vectors[field] = new
                {
                    field_statistics = new { sum_doc_freq = allTexts.Sum(t => Tokens(t).Distinct().Count()), doc_count = allTexts.Length, sum_ttf = allTexts.Sum(t => Tokens(t).Count()) },
                    terms
                };
            }
            return (200, new { _index = name, _type = "_doc", _id = id, _version = 1, found = true, took = 1, term_vectors = vectors });
        }

        private static IEnumerable<string> Tokens(string text)
        {
            return Regex.Matches(text, @"[\p{L}\p{Nd}]+").Cast<Match>().Select(m => m.Value.ToLowerInvariant());
        }

        private class Index
        {
            public JObject Definition;
            public readonly SortedDictionary<string, JObject> Documents = new SortedDictionary<string, JObject>(StringComparer.Ordinal);
        }
    }
}
