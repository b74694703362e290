// Stand-in for the enterprise server's database (the store behind the TalreRix ObjectManager): one
// file per database, named by the data source of its connection string (DSN=plant gives
// plant.entdb.xml in $ENTERPRISE_STANDIN_DIR, else the current directory). It holds the folder tree,
// the documents in it (monitors, profiles, labels, characteristics, tasksets, dashboards, documents
// ...), users, stations, approval types and the audit log, each a Node of named values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace EnterpriseClient
{
    /// <summary>A reference from one node to a document, by the document's ID.</summary>
    public sealed class Ref
    {
        public readonly int Id;
        public Ref(int id) { Id = id; }
    }

    /// <summary>A document (with an ID) or a part of one: named values and a list of items.</summary>
    public sealed class Node
    {
        public string Type;
        public int Id;
        public Node Owner;
        public readonly Dictionary<string, object> P = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public readonly List<object> Items = new List<object>();

        public Node(string type, Node owner = null) { Type = type; Owner = owner; }

        public object Get(string key) { object v; P.TryGetValue(key, out v); return v; }

        public string Str(string key) { return Get(key) as string ?? ""; }

        public int Int(string key) { object v = Get(key); return v == null || v is Node || v is Ref ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture); }

        /// <summary>A deep copy: parts are copied, references stay references.</summary>
        public Node Clone(Node owner = null)
        {
            var c = new Node(Type, owner) { Id = Id };
            foreach (var kv in P)
                c.P[kv.Key] = kv.Value is Node n ? n.Clone(c) : kv.Value;
            foreach (object o in Items)
                c.Items.Add(o is Node n ? n.Clone(c) : o);
            return c;
        }
    }

    public sealed class Database
    {
        private static readonly Dictionary<string, Database> open = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);

        public readonly string FileName;
        public readonly List<Node> Objects = new List<Node>();
        public Node Options = new Node("SystemOptions");
        public readonly List<string> AuditLog = new List<string>();
        public int NextId = 1;

        private Database(string fileName) { FileName = fileName; }

        /// <summary>The data source a connection string names: its DSN (or Data Source / Database).</summary>
        public static string DataSource(string connectionString)
        {
            Match m = Regex.Match(connectionString ?? "", @"(?:^|;)\s*(?:DSN|Data Source|Database)\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            return (m.Success ? m.Groups[1].Value : connectionString ?? "").Trim();
        }

        public static string FileFor(string connectionString)
        {
            string name = Regex.Replace(DataSource(connectionString), @"[^\w.-]", "_");
            string dir = Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_DIR");
            return Path.Combine(string.IsNullOrEmpty(dir) ? Directory.GetCurrentDirectory() : dir, name + ".entdb.xml");
        }

        /// <summary>The database of a connection, read once per process and shared by its sessions.</summary>
        public static Database Open(string connectionString)
        {
            string file = Path.GetFullPath(FileFor(connectionString));
            lock (open)
            {
                Database db;
                if (open.TryGetValue(file, out db))
                    return db;
                if (!File.Exists(file))
                    throw new InvalidOperationException("Data source name not found: " + DataSource(connectionString) + " (" + file + ")");
                db = new Database(file);
                db.Load();
                open[file] = db;
                return db;
            }
        }

        public Node Find(int id) { return Objects.FirstOrDefault(o => o.Id == id); }

        public Node Resolve(object value) { return value is Ref r ? Find(r.Id) : value as Node; }

        public IEnumerable<Node> OfKind(params string[] kinds) { return Objects.Where(o => kinds.Contains(o.Type, StringComparer.OrdinalIgnoreCase)); }

        public Node Root { get { return Objects.First(o => o.Type == "SPCFolder" && o.Get("Parent") == null); } }

        public Node FolderOf(Node doc) { return Resolve(doc.Get("Folder")); }

        public IEnumerable<Node> Children(Node folder)
        {
            return Objects.Where(o => (o.Type == "SPCFolder" ? o.Get("Parent") : o.Get("Folder")) is Ref r && r.Id == folder.Id);
        }

        /// <summary>"\Root\A\B" for a folder. Looked up, either separator does and the root's own name may be left out ("/A/B").</summary>
        public string FolderPath(Node folder)
        {
            string path = "";
            for (Node f = folder; f != null; f = Resolve(f.Get("Parent")))
                path = "\\" + f.Str("Name") + path;
            return path;
        }

        public Node FindFolder(string path)
        {
            string[] parts = (path ?? "").Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            Node folder = Root;
            int i = parts.Length > 0 && string.Equals(parts[0], folder.Str("Name"), StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            for (; i < parts.Length && folder != null; i++)
                folder = Children(folder).FirstOrDefault(c => c.Type == "SPCFolder" && string.Equals(c.Str("Name"), parts[i], StringComparison.OrdinalIgnoreCase));
            return folder;
        }

        public Node NewObject(string type)
        {
            var n = new Node(type) { Id = NextId++ };
            Objects.Add(n);
            return n;
        }

        public void Log(string entry)
        {
            AuditLog.Add(DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + " " + entry);
        }

        // ---- file ------------------------------------------------------------------------------

        private void Load()
        {
            var doc = new XmlDocument();
            doc.Load(FileName);
            XmlElement root = doc.DocumentElement;
            NextId = int.Parse(root.GetAttribute("NextId") == "" ? "1" : root.GetAttribute("NextId"), CultureInfo.InvariantCulture);
            foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
            {
                if (e.Name == "Node")
                    Objects.Add(ReadNode(e, null));
                else if (e.Name == "Options")
                    Options = ReadNode(e.ChildNodes.OfType<XmlElement>().First(), null);
                else if (e.Name == "AuditLog")
                    AuditLog.AddRange(e.ChildNodes.OfType<XmlElement>().Select(x => x.InnerText));
            }
            foreach (Node n in Objects)
                NextId = Math.Max(NextId, n.Id + 1);
        }

        public void Save()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("EnterpriseDatabase");
            root.SetAttribute("NextId", NextId.ToString(CultureInfo.InvariantCulture));
            doc.AppendChild(root);
            foreach (Node n in Objects)
                root.AppendChild(WriteNode(doc, n));
            XmlElement options = doc.CreateElement("Options");
            options.AppendChild(WriteNode(doc, Options));
            root.AppendChild(options);
            XmlElement log = doc.CreateElement("AuditLog");
            foreach (string entry in AuditLog)
                log.AppendChild(doc.CreateElement("Entry")).InnerText = entry;
            root.AppendChild(log);
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(FileName, settings))
                doc.Save(w);
        }

        private static Node ReadNode(XmlElement e, Node owner)
        {
            var n = new Node(e.GetAttribute("Type"), owner);
            if (e.HasAttribute("Id"))
                n.Id = int.Parse(e.GetAttribute("Id"), CultureInfo.InvariantCulture);
            foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
            {
                object v = ReadValue(c, n);
                if (c.Name == "P")
                    n.P[c.GetAttribute("Name")] = v;
                else if (c.Name == "Item")
                    n.Items.Add(v);
            }
            return n;
        }

        private static object ReadValue(XmlElement c, Node owner)
        {
            if (c.HasAttribute("Ref"))
                return new Ref(int.Parse(c.GetAttribute("Ref"), CultureInfo.InvariantCulture));
            XmlElement child = c.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (child != null)
                return ReadNode(child, owner);
            string t = c.GetAttribute("Type"), s = c.InnerText;
            switch (t)
            {
                case "": case "String": return s;
                case "Null": return null;
                case "Boolean": return bool.Parse(s);
                case "Int32": return int.Parse(s, CultureInfo.InvariantCulture);
                case "Int16": return short.Parse(s, CultureInfo.InvariantCulture);
                case "Int64": return long.Parse(s, CultureInfo.InvariantCulture);
                case "Double": return double.Parse(s, CultureInfo.InvariantCulture);
                case "DateTime": return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case "Bytes": return Convert.FromBase64String(s);
                default: throw new FormatException("Unknown value type " + t);
            }
        }

        private static XmlElement WriteNode(XmlDocument doc, Node n)
        {
            XmlElement e = doc.CreateElement("Node");
            e.SetAttribute("Type", n.Type);
            if (n.Id != 0)
                e.SetAttribute("Id", n.Id.ToString(CultureInfo.InvariantCulture));
            foreach (var kv in n.P)
            {
                XmlElement p = WriteValue(doc, "P", kv.Value);
                p.SetAttribute("Name", kv.Key);
                e.AppendChild(p);
            }
            foreach (object o in n.Items)
                e.AppendChild(WriteValue(doc, "Item", o));
            return e;
        }

        private static XmlElement WriteValue(XmlDocument doc, string name, object v)
        {
            XmlElement e = doc.CreateElement(name);
            if (v is Ref r)
                e.SetAttribute("Ref", r.Id.ToString(CultureInfo.InvariantCulture));
            else if (v is Node n)
                e.AppendChild(WriteNode(doc, n));
            else if (v == null)
                e.SetAttribute("Type", "Null");
            else if (v is byte[] b)
            {
                e.SetAttribute("Type", "Bytes");
                e.InnerText = Convert.ToBase64String(b);
            }
            else if (v is DateTime d)
            {
                e.SetAttribute("Type", "DateTime");
                e.InnerText = d.ToString("o", CultureInfo.InvariantCulture);
            }
            else
            {
                if (!(v is string))
                    e.SetAttribute("Type", v.GetType().Name);
                e.InnerText = Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return e;
        }
    }
}
