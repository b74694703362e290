// Stand-in for an Apache Livy server (the REST gateway to a Spark cluster) on 127.0.0.1: interactive
// sessions (create, get, list, delete) and their statements (submit, poll, cancel), with Livy's states
// (session: starting, idle, busy; statement: waiting, running, available, cancelled) and output shape
// ({"status":"ok","data":{"text/plain":...}} or {"status":"error","ename","evalue","traceback"}).
// There is no Spark behind it: a statement's code is run by a small line interpreter that knows only
//   import lines, object NAME { ... } blocks (run where they stand), val/var NAME[: Type] = VALUE and
//   NAME = VALUE (a string, a number, null, Seq() of names, or Seq((..), ..).toDF("a", ..), a data frame),
//   print/println of literals, names, +, DF.count, DF.schema.json and
//   DF.toDF(...).toJSON.collect()/take(n).mkString(...), if (NAME != null / == null) STATEMENT,
//   Thread.sleep(ms), and a line that only names something;
// any other line makes the statement fail with NotImplementedError.
//   LivyServer.exe [PORT]   serves until Enter is pressed
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LivyServer
{
    public class LivyServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
        private int nextSession;

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port + "/";

        /// <summary>Ids of the sessions that have not been deleted.</summary>
        public int[] SessionIds
        {
            get { lock (sessions) return sessions.Keys.ToArray(); }
        }

        public LivyServer(int port = 0)
        {
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static int Main(string[] args)
        {
            using (var server = new LivyServer(args.Length > 0 ? int.Parse(args[0]) : 8998))
            {
                Console.WriteLine("Livy stand-in on " + server.Url + " (Enter stops it)");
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
                (status, body) = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/').Split('/'), input);
            }
            catch (Exception e)
            {
                (status, body) = (500, new { msg = e.Message });
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, object) Route(string method, string[] path, string input)
        {
            if (path[0] != "sessions")
                return (404, new { msg = "not found" });
            if (path.Length == 1 && method == "GET")
                lock (sessions)
                    return (200, new { from = 0, total = sessions.Count, sessions = sessions.Values.Select(s => s.Json()).ToArray() });
            if (path.Length == 1 && method == "POST")
            {
                var kind = (string)JObject.Parse(string.IsNullOrEmpty(input) ? "{}" : input)["kind"] ?? "spark";
                Session created;
                lock (sessions)
                    sessions.Add(nextSession, created = new Session(nextSession++, kind));
                return (201, created.Json());
            }

            Session session;
            lock (sessions)
                if (!int.TryParse(path[1], out int id) || !sessions.TryGetValue(id, out session))
                    return (404, new { msg = "Session '" + path[1] + "' not found." });

            if (path.Length == 2 && method == "GET")
                return (200, session.Json());
            if (path.Length == 2 && method == "DELETE")
            {
                lock (sessions)
                    sessions.Remove(session.Id);
                session.Close();
                return (200, new { msg = "deleted" });
            }
            if (path.Length == 3 && path[2] == "statements" && method == "POST")
                return (201, session.Submit((string)JObject.Parse(input)["code"]).Json());
            if (path.Length >= 4 && path[2] == "statements")
            {
                var statement = session.Statement(path[3]);
                if (statement == null)
                    return (404, new { msg = "Statement not found." });
                if (path.Length == 4 && method == "GET")
                    return (200, statement.Json());
                if (path.Length == 5 && path[4] == "cancel" && method == "POST")
                {
                    statement.Cancel();
                    return (200, new { msg = "canceled" });
                }
            }
            return (404, new { msg = "not found" });
        }
    }

    internal class Session
    {
        private readonly List<Statement> statements = new List<Statement>();
        private readonly Interpreter interpreter = new Interpreter();
        private readonly object runLock = new object();
        private int polls;

        public int Id { get; }
        public string Kind { get; }
        public bool Closed { get; private set; }

        public Session(int id, string kind)
        {
            Id = id;
            Kind = kind;
        }

        // A new session is "starting" when first asked, then "idle" (or "busy" while a statement runs).
        public object Json()
        {
            string state;
            lock (statements)
                state = polls++ == 0 ? "starting" : statements.Any(s => s.State == "waiting" || s.State == "running") ? "busy" : "idle";
            return new { id = Id, appId = "standin-" + Id, owner = (string)null, proxyUser = (string)null, state, kind = Kind, appInfo = new { driverLogUrl = (string)null, sparkUiUrl = (string)null }, log = new string[0] };
        }

        public Statement Submit(string code)
        {
            Statement s;
            lock (statements)
                statements.Add(s = new Statement(statements.Count, code));
            new Thread(() => { lock (runLock) s.Run(interpreter); }) { IsBackground = true }.Start();
            return s;
        }

        public Statement Statement(string id)
        {
            lock (statements)
                return int.TryParse(id, out int i) && i >= 0 && i < statements.Count ? statements[i] : null;
        }

        public void Close()
        {
            Closed = true;
            lock (statements)
                foreach (var s in statements)
                    s.Cancel();
        }
    }

    internal class Statement
    {
        private readonly ManualResetEvent cancelled = new ManualResetEvent(false);
        private object output;

        public int Id { get; }
        public string Code { get; }
        public string State { get; private set; } = "waiting";

        public Statement(int id, string code)
        {
            Id = id;
            Code = code;
        }

        public object Json() => new { id = Id, code = Code, state = State, output };

        public void Cancel()
        {
            if (State == "waiting" || State == "running")
                State = "cancelled";
            cancelled.Set();
        }

        public void Run(Interpreter interpreter)
        {
            if (State == "cancelled")
                return;
            State = "running";
            try
            {
                string text = interpreter.Run(Code, cancelled);
                output = new { status = "ok", execution_count = Id, data = new Dictionary<string, object> { { "text/plain", text } } };
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                output = new { status = "error", execution_count = Id, ename = e is NotImplementedException ? "NotImplementedError" : "Error", evalue = e.Message, traceback = new string[0] };
            }
            if (State == "running")
                State = "available";
        }
    }

    /// <summary>A data frame: column names and types, and its rows.</summary>
    internal class Frame
    {
        public List<string> Names = new List<string>();
        public List<string> Types = new List<string>();
        public List<object[]> Rows = new List<object[]>();

        public string SchemaJson() => JsonConvert.SerializeObject(new
        {
            type = "struct",
            fields = Names.Select((n, i) => new { name = n, type = Types[i], nullable = Types[i] == "string", metadata = new { } }).ToArray()
        });

        // Rows as JSON objects, keyed by column position from "1", as toDF(1..n) then toJSON gives them.
        public string RowsJson(int take) => "[" + string.Join(",", Rows.Take(take < 0 ? Rows.Count : take)
            .Select(r => "{" + string.Join(",", r.Select((v, i) => JsonConvert.SerializeObject((i + 1).ToString()) + ":" + JsonConvert.SerializeObject(v))) + "}")) + "]";
    }

    internal class Interpreter
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static readonly Regex Define = new Regex(@"^(?:(?:val|var)\s+)?([A-Za-z_][\w.]*)\s*(?::\s*[\w.\[\], ()]+?)?\s*=\s*(.+)$");
        private static readonly Regex Print = new Regex(@"^print(ln)?\((.*)\)$");
        private static readonly Regex If = new Regex(@"^if\s*\(\s*([\w.]+)\s*(!=|==)\s*null\s*\)\s*(.+)$");
        private static readonly Regex Sleep = new Regex(@"^Thread\.sleep\((\d+)L?\)$");
        private static readonly Regex Object = new Regex(@"^object\s+(\w+)\s*\{$");
        private static readonly Regex Fetch = new Regex(@"^([\w.]+)\.toDF\(.*\)\.toJSON\.(collect\(\)|take\((\d+)\))\.mkString\(.*\)$");
        private static readonly Regex Tuple = new Regex(@"\(([^()]*)\)");

        public string Run(string code, WaitHandle cancelled)
        {
            var output = new StringBuilder();
            var scopes = new Stack<string>();
            foreach (string raw in code.Split('\n'))
            {
                string line = StripComment(raw).Trim();
                if (line.Length == 0 || line.StartsWith("import "))
                    continue;
                var m = Object.Match(line);
                if (m.Success)
                {
                    scopes.Push(m.Groups[1].Value);
                    continue;
                }
                if (line == "}")
                {
                    if (scopes.Count > 0)
                        scopes.Pop();
                    continue;
                }
                Statement(line, scopes.Count > 0 ? scopes.Peek() + "." : "", output, cancelled);
            }
            return output.ToString();
        }

        private void Statement(string line, string scope, StringBuilder output, WaitHandle cancelled)
        {
            Match m;
            if ((m = Sleep.Match(line)).Success)
            {
                if (cancelled.WaitOne(int.Parse(m.Groups[1].Value)))
                    throw new OperationCanceledException();
            }
            else if ((m = If.Match(line)).Success)
            {
                bool isNull = Lookup(m.Groups[1].Value, scope) == null;
                if (isNull == (m.Groups[2].Value == "=="))
                    Statement(m.Groups[3].Value, scope, output, cancelled);
            }
            else if ((m = Print.Match(line)).Success)
            {
                output.Append(Text(Value(m.Groups[2].Value, scope)));
                if (m.Groups[1].Success)
                    output.Append('\n');
            }
            else if ((m = Define.Match(line)).Success && !line.StartsWith("if"))
            {
                // val/var define the name in the object it stands in; NAME = sets the object's own or a global one
                string name = m.Groups[1].Value;
                bool declares = line.StartsWith("val ") || line.StartsWith("var ");
                values[scope.Length > 0 && !name.Contains('.') && (declares || values.ContainsKey(scope + name)) ? scope + name : name] = Value(m.Groups[2].Value, scope);
            }
            else if (Regex.IsMatch(line, @"^[\w.]+$"))
            {
                // a line that only names something
            }
            else
                throw new NotImplementedException("the Livy stand-in does not run: " + line);
        }

        private object Lookup(string name, string scope)
        {
            if (values.TryGetValue(scope + name, out object v) || values.TryGetValue(name, out v))
                return v;
            throw new Exception("not found: value " + name);
        }

        private object Value(string expr, string scope)
        {
            expr = expr.Trim();
            var parts = SplitTop(expr, '+');
            if (parts.Count > 1)
                return string.Concat(parts.Select(p => Text(Value(p, scope))));
            Match m;
            if (expr.StartsWith("\"") && expr.EndsWith("\"") && expr.Length >= 2)
                return Regex.Unescape(expr.Substring(1, expr.Length - 2));
            if (expr == "null")
                return null;
            if (double.TryParse(expr, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                return expr.Contains('.') ? (object)d : (int)d;
            if (expr == "true" || expr == "false")
                return expr == "true";
            if ((m = Fetch.Match(expr)).Success)
                return ((Frame)Lookup(m.Groups[1].Value, scope)).RowsJson(m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : -1);
            if (expr.StartsWith("Seq(") && expr.Contains(").toDF("))
                return DataFrame(expr);
            if (expr.StartsWith("Seq(") && expr.EndsWith(")"))
                return SplitTop(expr.Substring(4, expr.Length - 5), ',').Where(p => p.Trim().Length > 0).Select(p => Value(p, scope)).ToList();
            if (expr.EndsWith(".schema.json"))
                return ((Frame)Lookup(expr.Substring(0, expr.Length - 12), scope)).SchemaJson();
            if (expr.EndsWith(".count") || expr.EndsWith(".count()"))
                return ((Frame)Lookup(expr.Substring(0, expr.LastIndexOf(".count")), scope)).Rows.Count;
            if (Regex.IsMatch(expr, @"^[\w.]+$"))
                return Lookup(expr, scope);
            throw new NotImplementedException("the Livy stand-in does not evaluate: " + expr);
        }

        // Seq((1, "a", 2.5), ...).toDF("x", "y", "z")
        private Frame DataFrame(string expr)
        {
            int toDF = expr.LastIndexOf(").toDF(");
            var frame = new Frame();
            frame.Names = SplitTop(expr.Substring(toDF + 7, expr.Length - toDF - 8), ',').Select(n => (string)Value(n, "")).ToList();
            foreach (Match t in Tuple.Matches(expr.Substring(4, toDF - 4)))
                frame.Rows.Add(SplitTop(t.Groups[1].Value, ',').Select(v => Value(v, "")).ToArray());
            for (int i = 0; i < frame.Names.Count; i++)
            {
                var column = frame.Rows.Select(r => r[i]).ToList();
                frame.Types.Add(column.All(v => v is int) ? "integer" : column.All(v => v is int || v is double) ? "double" : column.All(v => v is bool) ? "boolean" : "string");
            }
            return frame;
        }

        private static string Text(object v)
        {
            if (v is double d)
                return d.ToString("0.0###############", CultureInfo.InvariantCulture);
            if (v is bool b)
                return b ? "true" : "false";
            return v == null ? "null" : v.ToString();
        }

        private static string StripComment(string line)
        {
            bool str = false;
            for (int i = 0; i + 1 < line.Length; i++)
            {
                if (line[i] == '"' && (i == 0 || line[i - 1] != '\\'))
                    str = !str;
                else if (!str && line[i] == '/' && line[i + 1] == '/')
                    return line.Substring(0, i);
            }
            return line;
        }

        // Splits at sep outside quotes and brackets.
        private static List<string> SplitTop(string s, char sep)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool str = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"' && (i == 0 || s[i - 1] != '\\')) str = !str;
                else if (str) continue;
                else if (c == '(' || c == '[' || c == '{') depth++;
                else if (c == ')' || c == ']' || c == '}') depth--;
                else if (c == sep && depth == 0)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts;
        }
    }
}
