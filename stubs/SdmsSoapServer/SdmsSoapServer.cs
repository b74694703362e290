// Stand-in for the SDMS document server that ALREREN.SDMS.ClientLib talks to: a small SOAP 1.1
// rpc/encoded endpoint (urn:SDMSSOAP) on 127.0.0.1 that answers the operations the client jobs use
// (log in/out, keep-alive, user name, folders, document bytes, check-out/in, rename, move, delete/undelete,
// users, permissions, search) and keeps its folders, documents and sessions in memory. Errors come
// back as SOAP faults with an SDMSERROR detail. Any other operation is answered with a fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace SdmsSoapServer
{
    public class SdmsSoapServer : IDisposable
    {
        class Folder { public string Id, ParentId, Name; }
        class Doc { public string Id, FolderId, Name, Comment = "", CheckoutUser = ""; public bool Deleted; public List<byte[]> Revisions = new List<byte[]>(); }
        class SdmsFault : Exception { public string Hr; public SdmsFault(string m, string hr = "80004005") : base(m) { Hr = hr; } }

        const string RootId = "1";
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        readonly Dictionary<string, string> passwords = new Dictionary<string, string> { { "admin", "admin" }, { "alice", "wonder" }, { "bob", "builder" } };
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        readonly Dictionary<string, Folder> folders = new Dictionary<string, Folder>();
        readonly Dictionary<string, Doc> docs = new Dictionary<string, Doc>();
        readonly Dictionary<string, MemoryStream> uploads = new Dictionary<string, MemoryStream>();
        readonly Dictionary<string, Dictionary<string, bool>> permissions = new Dictionary<string, Dictionary<string, bool>>();
        int nextId = 100;

        /// <summary>Seconds KeepAlive2 tells the client to wait (the client pings after 80% of it).</summary>
        public int SessionTimeoutSeconds = 1;
        /// <summary>KeepAlive2 calls counted per user.</summary>
        public readonly Dictionary<string, int> KeepAlives = new Dictionary<string, int>();
        public string Url { get; }

        public SdmsSoapServer(int port)
        {
            Url = "http://127.0.0.1:" + port + "/sdms/";
            folders[RootId] = new Folder { Id = RootId, ParentId = "", Name = "" };
            listener.Prefixes.Add(Url);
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
                string reply;
                int status = 200;
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(ctx.Request.InputStream);
                    lock (this) reply = Handle(new Request(doc));
                }
                catch (Exception e)
                {
                    status = 500;
                    reply = Fault(e is SdmsFault ? "soap:Client" : "soap:Server", e.Message, (e as SdmsFault)?.Hr ?? "8000FFFF");
                }
                byte[] bytes = Encoding.UTF8.GetBytes(Envelope(reply));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        string Handle(Request r)
        {
            string op = r.Operation;
            if (op == "LogIn")
            {
                string user = r.Str("username");
                if (!passwords.TryGetValue(user ?? "", out string pswd) || pswd != r.Str("pswd"))
                    throw new SdmsFault("Invalid user name or password.", "80070005");
                string token = Guid.NewGuid().ToString("N");
                sessions[token] = user;
                return Response(op, Value("return", token));
            }
            string idToken = r.Str(op == "PutDocumentBytes" ? "idIn" : r.FirstName);
            if (op == "PutDocumentBytes" && !r.Bool("firstCall"))
            {
                MemoryStream upload = Upload(idToken);
                upload.Position = r.Long("startOffset");
                byte[] chunk = r.Bytes("inBlob");
                upload.Write(chunk, 0, chunk.Length);
                return Response(op, Value("return", idToken));
            }
            if (!sessions.TryGetValue(idToken ?? "", out string me))
                throw new SdmsFault("The session is not valid or has expired.");
            switch (op)
            {
                case "LogOut":
                    sessions.Remove(idToken);
                    return Response(op);
                case "KeepAlive2":
                    KeepAlives[me] = KeepAlives.TryGetValue(me, out int n) ? n + 1 : 1;
                    return Response(op, Value("return", SessionTimeoutSeconds));
                case "GetSDMSUserName":
                    return Response(op, Value("return", me));
                case "GetUsers":
                    return Response(op, Array("arrayOfUsernames", "xsd:string", passwords.Keys.Cast<object>()));
                case "PutDocumentBytes":
                {
                    string id = "T" + nextId++;
                    uploads[id] = new MemoryStream();
                    byte[] chunk = r.Bytes("inBlob");
                    uploads[id].Write(chunk, 0, chunk.Length);
                    return Response(op, Value("return", id));
                }
                case "CreateFolder":
                {
                    var f = new Folder { Id = "F" + nextId++, ParentId = FolderOf(r.Str("parentId")).Id, Name = r.Str("newFolderName") };
                    folders[f.Id] = f;
                    return Response(op, Value("return", f.Id));
                }
                case "RenameFolder":
                    FolderOf(r.Str("folderId")).Name = r.Str("newName");
                    return Response(op);
                case "MoveFolder":
                    FolderOf(r.Str("folderId")).ParentId = FolderOf(r.Str("newParentId")).Id;
                    return Response(op);
                case "GetFolderContents":
                {
                    string fid = FolderOf(r.Str("folderId")).Id;
                    return Response(op,
                        Array("folderArr", "tns:FOLDER", folders.Values.Where(f => f.ParentId == fid).Select(FolderXml)),
                        Array("docArr", "tns:DOCUMENT", docs.Values.Where(d => d.FolderId == fid && !d.Deleted).Select(DocXml)));
                }
                case "AddDocument":
                {
                    var d = new Doc { Id = "D" + nextId++, FolderId = FolderOf(r.Str("folderId")).Id, Name = r.Str("fileName"), Comment = r.Str("comment") ?? "" };
                    d.Revisions.Add(TakeUpload(r.Str("transactionId"), r.Long("fileSize")));
                    docs[d.Id] = d;
                    return Response(op, Value("return", d.Id));
                }
                case "GetDocumentBytes":
                {
                    Doc d = DocOf(r.Str("docId"));
                    int rev = r.Int("revision");
                    if (rev > d.Revisions.Count) throw new SdmsFault("No such revision.");
                    byte[] all = d.Revisions[(rev <= 0 ? d.Revisions.Count : rev) - 1];
                    long start = Math.Min(r.Long("startOffset"), all.Length);
                    byte[] part = all.Skip((int)start).Take(r.Int("nbToRead")).ToArray();
                    return Response(op, "<return xsi:type=\"xsd:base64Binary\">" + Convert.ToBase64String(part) + "</return>");
                }
                case "GetDocument":
                    return Response(op, DocXml(DocOf(r.Str("docId"))).Replace("<Item ", "<return ").Replace("</Item>", "</return>"));
                case "CheckOut":
                {
                    Doc d = DocOf(r.Str("documentId"));
                    if (d.CheckoutUser != "") throw new SdmsFault("The document is checked out by " + d.CheckoutUser + ".");
                    d.CheckoutUser = me;
                    return Response(op, Value("latestRevision", d.Revisions.Count));
                }
                case "CheckIn":
                {
                    Doc d = CheckedOutBy(me, r.Str("docId"));
                    d.Revisions.Add(TakeUpload(r.Str("transactionId"), r.Long("fileSize")));
                    d.Comment = r.Str("comment") ?? "";
                    if (!r.Bool("bKeepCheckedOut")) d.CheckoutUser = "";
                    return Response(op);
                }
                case "UndoCheckOut":
                    CheckedOutBy(me, r.Str("docId")).CheckoutUser = "";
                    return Response(op);
                case "RenameDocument":
                    DocOf(r.Str("documentId")).Name = r.Str("newName");
                    return Response(op);
                case "MoveDocuments":
                {
                    string to = FolderOf(r.Str("newParentId")).Id;
                    foreach (string id in r.Strs("docIds")) DocOf(id).FolderId = to;
                    return Response(op);
                }
                case "MarkDocumentsDeleted":
                    foreach (string id in r.Strs("docIds")) DocOf(id).Deleted = true;
                    return Response(op);
                case "GetDeletedDocuments":
                {
                    string fid = FolderOf(r.Str("folderId")).Id;
                    return Response(op, Array("docArray", "tns:DOCUMENT", docs.Values.Where(d => d.FolderId == fid && d.Deleted).Select(DocXml)));
                }
                case "UndeleteDocuments":
                {
                    string to = r.Str("destinationfolderId");
                    foreach (string id in r.Strs("docIds"))
                    {
                        Doc d = DocOf(id, true);
                        d.Deleted = false;
                        if (!string.IsNullOrEmpty(to)) d.FolderId = FolderOf(to).Id;
                    }
                    return Response(op);
                }
                case "SetPermissions":
                {
                    var set = Permissions(r.Str("userOrGroupName"), r.Str("docOrFolderId"));
                    foreach (string a in r.Strs("allowActions")) set[a] = true;
                    foreach (string a in r.Strs("denyActions")) set[a] = false;
                    foreach (string a in r.Strs("removeActions")) set.Remove(a);
                    return Response(op);
                }
                case "GetPermissions":
                {
                    var set = Permissions(r.Str("userOrGroupName"), r.Str("docOrFolderId"));
                    int flags = r.Int("permissionsFlagsIn");
                    return Response(op,
                        Array("actionIds", "tns:Action", set.Keys.Cast<object>()),
                        Array("permissionsFlagsOut", "xsd:int", set.Keys.Select(k => (object)flags)),
                        Array("allows", "xsd:boolean", set.Values.Cast<object>()),
                        Array("inheritedFromFolderIds", "xsd:string", set.Keys.Select(k => (object)"")),
                        Array("groupNames", "xsd:string", set.Keys.Select(k => (object)"")));
                }
                case "Search":
                {
                    string fid = FolderOf(r.Str("folderId")).Id;
                    bool recursive = r.Bool("recursive");
                    string[] words = r.Strs("searchStrings");
                    var found = docs.Values.Where(d => !d.Deleted && (d.FolderId == fid || recursive && IsBelow(d.FolderId, fid))
                        && words.All(w => (d.Name + " " + d.Comment).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
                    return Response(op, Array("pDocArr", "tns:DOCUMENT", found.Select(DocXml)), Value("searchId", nextId++));
                }
            }
            throw new SdmsFault("Operation " + op + " is not supported by this server.");
        }

        Folder FolderOf(string id)
        {
            if (string.IsNullOrEmpty(id)) id = RootId;
            if (!folders.TryGetValue(id, out Folder f)) throw new SdmsFault("Folder " + id + " does not exist.");
            return f;
        }

        Doc DocOf(string id, bool deletedToo = false)
        {
            if (!docs.TryGetValue(id ?? "", out Doc d) || d.Deleted && !deletedToo) throw new SdmsFault("Document " + id + " does not exist.");
            return d;
        }

        Doc CheckedOutBy(string user, string id)
        {
            Doc d = DocOf(id);
            if (d.CheckoutUser != user) throw new SdmsFault("The document is not checked out by " + user + ".");
            return d;
        }

        MemoryStream Upload(string id)
        {
            if (!uploads.TryGetValue(id ?? "", out MemoryStream m)) throw new SdmsFault("Transaction " + id + " does not exist.");
            return m;
        }

        byte[] TakeUpload(string id, long size)
        {
            byte[] bytes = Upload(id).ToArray();
            uploads.Remove(id);
            if (bytes.Length != size) throw new SdmsFault("File size " + size + " does not match the " + bytes.Length + " bytes received.");
            return bytes;
        }

        Dictionary<string, bool> Permissions(string who, string id)
        {
            string key = who + "|" + id;
            if (!permissions.ContainsKey(key)) permissions[key] = new Dictionary<string, bool>();
            return permissions[key];
        }

        bool IsBelow(string fid, string ancestor)
        {
            for (string f = fid; folders.ContainsKey(f) && f != RootId; f = folders[f].ParentId)
                if (folders[f].ParentId == ancestor) return true;
            return false;
        }

        string PathOf(string fid)
        {
            return fid == RootId || !folders.ContainsKey(fid) ? "" : PathOf(folders[fid].ParentId) + "/" + folders[fid].Name;
        }

        string FolderXml(Folder f)
        {
            return "<Item xsi:type=\"tns:FOLDER\">" + Value("fid", f.Id) + Value("pid", f.ParentId) + Value("name", f.Name) + Value("path", PathOf(f.Id)) + "</Item>";
        }

        string DocXml(Doc d)
        {
            return "<Item xsi:type=\"tns:DOCUMENT\">" + Value("doc_id", d.Id) + Value("name", d.Name) + Value("folder_id", d.FolderId)
                + Value("comment", d.Comment) + Value("checkout_user", d.CheckoutUser) + Value("path", PathOf(d.FolderId) + "/" + d.Name)
                + Value("revision", d.Revisions.Count) + Value("current_revision", d.Revisions.Count) + Value("file_size", (long)d.Revisions.Last().Length)
                + "<deleted xsi:type=\"xsd:unsignedByte\">" + (d.Deleted ? 1 : 0) + "</deleted></Item>";
        }

        static string Value(string name, object v)
        {
            string type = v is int ? "xsd:int" : v is long ? "xsd:long" : v is bool ? "xsd:boolean" : "xsd:string";
            return "<" + name + " xsi:type=\"" + type + "\">" + Text(v) + "</" + name + ">";
        }

        static string Text(object v)
        {
            return v is bool ? v.ToString().ToLowerInvariant() : SecurityElement.Escape(Convert.ToString(v) ?? "");
        }

        static string Array(string name, string itemType, IEnumerable<object> items)
        {
            var list = items.ToList();
            var sb = new StringBuilder("<" + name + " xsi:type=\"soapenc:Array\" soapenc:arrayType=\"" + itemType + "[" + list.Count + "]\">");
            foreach (object item in list)
                sb.Append(item is string s && s.StartsWith("<Item ") ? s : "<Item xsi:type=\"" + itemType + "\">" + Text(item) + "</Item>");
            return sb.Append("</" + name + ">").ToString();
        }

        static string Response(string op, params string[] parts)
        {
            return "<tns:" + op + "Response>" + string.Concat(parts) + "</tns:" + op + "Response>";
        }

        static string Fault(string code, string message, string hr)
        {
            return "<soap:Fault><faultcode>" + code + "</faultcode><faultstring>" + SecurityElement.Escape(message) + "</faultstring><detail><SDMSERROR><DESCRIPTION>"
                + SecurityElement.Escape(message) + "</DESCRIPTION><HRESULT>" + hr + "</HRESULT></SDMSERROR></detail></soap:Fault>";
        }

        static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\""
                + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"urn:SDMSSOAP\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" + body + "</soap:Body></soap:Envelope>";
        }

        /// <summary>An rpc/encoded request: the operation element and its parameters, with href multi-refs resolved.</summary>
        class Request
        {
            readonly XmlElement call;
            readonly Dictionary<string, XmlElement> refs = new Dictionary<string, XmlElement>();

            public Request(XmlDocument doc)
            {
                var body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
                var elements = body.ChildNodes.OfType<XmlElement>().ToList();
                call = elements[0];
                foreach (XmlElement e in elements.Skip(1)) refs[e.GetAttribute("id")] = e;
            }

            public string Operation => call.LocalName;
            public string FirstName => call.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName).FirstOrDefault();

            XmlElement Resolve(XmlElement e)
            {
                string href = e?.GetAttribute("href");
                return string.IsNullOrEmpty(href) ? e : refs[href.TrimStart('#')];
            }

            XmlElement Arg(string name)
            {
                return Resolve(call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name));
            }

            public string Str(string name)
            {
                XmlElement e = Arg(name);
                return e == null || e.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true" ? null : e.InnerText;
            }

            public int Int(string name) => XmlConvert.ToInt32(Str(name));
            public long Long(string name) => XmlConvert.ToInt64(Str(name));
            public bool Bool(string name) => XmlConvert.ToBoolean(Str(name));
            public byte[] Bytes(string name) => Convert.FromBase64String(Str(name) ?? "");

            public string[] Strs(string name)
            {
                XmlElement e = Arg(name);
                return e == null ? new string[0] : e.ChildNodes.OfType<XmlElement>().Select(i => Resolve(i).InnerText).ToArray();
            }
        }
    }
}
