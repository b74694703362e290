// Stand-in for the enterprise client's object tree: what its objects do beyond keeping values. The
// ObjectManager's collections (Monitors, Profiles, Labels ...) are views of the documents of their
// kinds; a folder lists and finds the documents in it; a document has a path, revisions, an
// approved revision and an access list; saving writes the database file. Changed for stat.exe's enterprise
// mode: a binary document is also found as "Name.Type" (as it is created: Name without extension, and
// Type, and one of another Type may have the same Name), gives its data as text (DataAsText) and is opened
// by an application as the file it holds (OpenAsNewObject).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace EnterpriseClient
{
    public partial class EnterpriseObject
    {
        /// <summary>The kinds of document each collection of the ObjectManager holds.</summary>
        public static readonly Dictionary<string, string[]> Collections = new Dictionary<string, string[]>
        {
            { "Monitors", new[] { "Monitor", "OutputMonitor" } },
            { "Profiles", new[] { "StandardProfile", "ExternalProfile", "SVBProfile" } },
            { "Labels", new[] { "Label" } },
            { "Characteristics", new[] { "Characteristic" } },
            { "StandardProfileSequences", new[] { "StandardProfileSequence" } },
            { "Tasksets", new[] { "Taskset" } },
            { "Dashboards", new[] { "Dashboard" } },
            { "BinaryDocuments", new[] { "BinaryDocument" } },
            { "HDFSServers", new[] { "HDFSServer" } },
            { "ExternalDatabaseConnections", new[] { "ExternalDatabaseConnection" } },
            { "Users", new[] { "User" } },
            { "Stations", new[] { "Station" } },
            { "ApprovalTypes", new[] { "ApprovalType" } },
            { "Icons", new[] { "Icon" } },
        };

        /// <summary>FolderObjectType bits of the kinds a folder holds.</summary>
        private static readonly Dictionary<string, int> FolderKinds = new Dictionary<string, int>
        {
            { "Characteristic", 1 }, { "StandardProfile", 2 }, { "ExternalProfile", 2 }, { "SVBProfile", 2 },
            { "Monitor", 4 }, { "OutputMonitor", 4 }, { "SPCFolder", 8 }, { "Dashboard", 16 }, { "Taskset", 32 },
            { "Label", 64 }, { "BinaryDocument", 128 }, { "StandardProfileSequence", 256 },
        };

        private const int LatestApprovedRevision = -100;

        private bool Behave(MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            if (ProductTraceabilityCall(m, name, args, out result))
                return true;
            if (DeploymentCall(m, name, args, out result))
                return true;
            string[] kinds;
            if (Collections.TryGetValue(N.Type, out kinds))
                return CollectionCall(kinds, m, name, args, out result);
            if (IsDocument(N) && DocumentCall(m, name, args, out result))
                return true;
            switch (N.Type + "." + name)
            {
                case "DataEntry.SearchSamples":
                    result = Wrap(S, new Node("Samples", N), typeof(TalreRix.Samples));
                    return true;
                case "Samples.Next":
                case "SampleComments.Next":
                    return true;
                case "BinaryDocument.get_DataAsText":
                    using (var reader = new StreamReader(new MemoryStream(N.Get("Data") as byte[] ?? new byte[0])))
                        result = reader.ReadToEnd();
                    return true;
                case "BinaryDocument.OpenAsNewObject":
                    result = OpenAsNewObject(args[0]);
                    return true;
                case "ProductTraceabilityHelper.get_AssociatedUnitOperation":
                    return true;    // no unit operations in the stand-in
                case "StandardProfileCharacteristicOptions.get_ItemByID":
                    result = N.Items.OfType<Node>().Where(o => o.Get("Characteristic") is Ref r && r.Id == Convert.ToInt32(args[0])).Select(o => Wrap(S, o)).FirstOrDefault();
                    return true;
                case "StandardProfileInputDescription.AddLabel":
                case "StandardProfileInputDescription.AddCharacteristic":
                    {
                        Node target = S.Db.Find(Convert.ToInt32(args[0]));
                        var item = new Node("StandardProfileInputItem", N);
                        item.P["ID"] = target.Id;
                        item.P["Name"] = target.Str("Name");
                        item.P["Object"] = new Ref(target.Id);
                        item.P[name == "AddLabel" ? "IsLabel" : "IsCharacteristic"] = true;
                        if (name == "AddLabel")
                            item.P["IsAutoLabel"] = args[1];
                        N.Items.Add(item);
                        result = Wrap(S, item);
                        return true;
                    }
                case "StandardProfileInputDescription.AddSeparator":
                    {
                        var item = new Node("StandardProfileInputItem", N);
                        item.P["Name"] = args[0];
                        item.P["IsSeparator"] = true;
                        N.Items.Add(item);
                        result = Wrap(S, item);
                        return true;
                    }
                case "StandardProfileInputDescription.FindLabelItem":
                    result = N.Items.OfType<Node>().Where(i => i.Get("IsLabel") is bool b && b && string.Equals(i.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase)).Select(i => Wrap(S, i)).FirstOrDefault();
                    return true;
                case "OutputMonitorComponent.Add":
                    {
                        var item = new Node("OutputMonitorComponentItem", N);
                        item.P["MonitorID"] = NodeOf(args[0]).Id;
                        N.Items.Add(item);
                        return true;
                    }
                case "StandardProfileSequenceItems.Add":
                    {
                        var item = new Node("StandardProfileSequenceItem", N);
                        item.P["StandardProfile"] = Stored(args[0], "Profile");
                        item.P["Revision"] = args[1];
                        N.Items.Add(item);
                        result = Wrap(S, item);
                        return true;
                    }
                case "Tasks.Add":
                    {
                        Node monitor = NodeOf(args[0]);
                        var task = new Node("Task", N);
                        task.P["Name"] = monitor.Str("Name");
                        task.P["Monitor"] = new Ref(monitor.Id);
                        N.Items.Add(task);
                        result = Wrap(S, task);
                        return true;
                    }
                case "Task.get_Parent":
                    {
                        Node doc = N;
                        while (doc != null && !IsDocument(doc))
                            doc = doc.Owner;
                        result = Wrap(S, doc);
                        return true;
                    }
                case "DashboardRow.AddObject":
                case "DashboardRow.AddTask":
                    {
                        var item = new Node("DashboardRowItem", N);
                        if (name == "AddObject")
                        {
                            item.P["ObjectType"] = (int)TalreRix.DashboardRowItemType.DashRI_Object;
                            item.P["Object"] = Stored(args[0]);
                        }
                        else
                        {
                            item.P["ObjectType"] = (int)TalreRix.DashboardRowItemType.DashRI_Task;
                            item.P["Taskset"] = Stored(args[0]);
                            item.P["TaskName"] = NodeOf(args[1]).Str("Name");
                        }
                        N.Items.Add(item);
                        result = Wrap(S, item);
                        return true;
                    }
                case "DashboardRowItem.get_Object":
                    if (N.Get("Object") != null)
                        return false;
                    goto case "DashboardRowItem.get_Task";   // a task's row item shows the task
                case "DashboardRowItem.get_Task":
                    {
                        Node taskset = S.Db.Resolve(N.Get("Taskset"));
                        Node tasks = taskset?.Get("Tasks") as Node;
                        result = tasks?.Items.OfType<Node>().Where(t => string.Equals(t.Str("Name"), N.Str("TaskName"), StringComparison.OrdinalIgnoreCase)).Select(t => Wrap(S, t)).FirstOrDefault();
                        return true;
                    }
                case "Properties.get_Value":
                case "Properties.set_Value":
                case "Properties.get_HasProperty":
                case "Properties.Add":
                case "Properties.Remove":
                case "Properties.get_DoubleValue":
                    result = PropertiesCall(name, args);
                    return true;
                case "StandardMonitorDisplayFormats.get_Item":
                case "ExternalMonitorDisplayFormats.get_Item":
                case "SVBDataMonitorDisplayFormats.get_Item":
                    result = (N.Items.ElementAtOrDefault(Convert.ToInt32(args[0]) - 1) as Node)?.Str("Format");
                    return true;
                case "StandardMonitorDisplayFormats.set_Item":
                case "ExternalMonitorDisplayFormats.set_Item":
                case "SVBDataMonitorDisplayFormats.set_Item":
                    if (N.Items.ElementAtOrDefault(Convert.ToInt32(args[0]) - 1) is Node format)
                        format.P["Format"] = args[1];
                    return true;
                case "SVBProfileColumns.get_ItemByName":
                case "ExternalColumns.get_ItemByTargetName":
                    {
                        string key = name.EndsWith("ByName") ? "TargetName" : "TargetName";
                        result = N.Items.OfType<Node>().Where(c => string.Equals(c.Str(name.EndsWith("ByName") ? "Name" : key), (string)args[0], StringComparison.OrdinalIgnoreCase)).Select(c => Wrap(S, c)).FirstOrDefault();
                        return true;
                    }
                case "AccessControlList.AddUser":
                case "AccessControlList.AddGroup":
                    {
                        string kind = name == "AddUser" ? "User" : "UserGroup";
                        if (!S.Db.OfKind(kind).Any(u => string.Equals(u.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase)))
                            throw new COMException("The account " + args[0] + " is not known to this database.");
                        N.Items.RemoveAll(i => i is Node a && string.Equals(a.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase));
                        var item = new Node("AccessControlItem", N);
                        item.P["Name"] = args[0];
                        item.P["CanEdit"] = args[1];
                        item.P["IsUser"] = name == "AddUser";
                        item.P["IsGroup"] = name == "AddGroup";
                        N.Items.Add(item);
                        result = Wrap(S, item);
                        return true;
                    }
                case "Characteristic.get_DefectLabel":
                    result = S.Db.Find(N.Int("DefectLabelID"))?.Str("Name") ?? "";
                    return true;
                case "Characteristic.set_DefectLabel":
                    N.P["DefectLabelID"] = args[0] is string s ? S.Db.OfKind("Label").First(l => l.Str("Name") == s).Id : Convert.ToInt32(args[0]);
                    return true;
            }
            return false;
        }

        /// <summary>A binary document opened by the application as the file it holds (Name.Type), from a temporary copy.</summary>
        private object OpenAsNewObject(object application)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, FileName(N));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllBytes(file, N.Get("Data") as byte[] ?? new byte[0]);
                return application.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, application, new object[] { file, false, false });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // ---- the ObjectManager's collections ---------------------------------------------------

        private bool CollectionCall(string[] kinds, MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            List<Node> docs = S.Db.OfKind(kinds).ToList();
            switch (name)
            {
                case "get_Count":
                    result = docs.Count;
                    return true;
                case "get_Item":
                case "get_Item2":
                    result = Wrap(S, FindDocument(docs, args[0]), m.ReturnType);
                    return true;
                case "get_ItemByID":
                case "get_ItemByID2":
                    result = Wrap(S, ById(docs, args[0]), m.ReturnType);
                    return true;
                case "get_ItemByRevision":
                    result = Revision(ById(docs, args[0]), Convert.ToInt32(args[1]), m.ReturnType);
                    return true;
                case "get_RevisionExists":
                    result = Convert.ToInt32(args[1]) <= ById(docs, args[0]).Int("Revision");
                    return true;
                case "get_HasName":
                    {
                        string n = (string)args[args.Length - 1];
                        result = docs.Any(d => string.Equals(d.Str("Name"), n, StringComparison.OrdinalIgnoreCase));
                        return true;
                    }
                case "AddEx":
                    result = Wrap(S, Create(kinds, args[0], m.GetParameters()[0].ParameterType), m.ReturnType);
                    return true;
                case "Approve":
                    {
                        Node doc = ById(docs, args[0]);
                        Approve(doc, Convert.ToInt32(args[1]), (string)args[2], args[3]);
                        result = Wrap(S, doc, m.ReturnType);
                        return true;
                    }
                case "Remove":
                case "RemoveEx":
                    RemoveDocument(NodeOf(args[0]) ?? FindDocument(docs, args[0]), args.Length > 1 ? args[1] : null);
                    return true;
                case "Refresh":
                    return true;
            }
            return false;
        }

        private static Node ById(List<Node> docs, object id)
        {
            int i = Convert.ToInt32(id, CultureInfo.InvariantCulture);
            Node doc = docs.FirstOrDefault(d => d.Id == i);
            if (doc == null)
                throw new COMException("No object with ID " + i + ".", unchecked((int)0x80020006));
            return doc;
        }

        /// <summary>By position, by full path (with or without the root folder, or as an enterprise:// address) or by name.</summary>
        private Node FindDocument(List<Node> docs, object index)
        {
            if (!(index is string))
            {
                int i = Convert.ToInt32(index, CultureInfo.InvariantCulture);
                if (i < 1 || i > docs.Count)
                    throw new COMException("Index out of range: " + i, unchecked((int)0x8002000B));
                return docs[i - 1];
            }
            string s = ((string)index).Trim();
            if (s.StartsWith("enterprise://", StringComparison.OrdinalIgnoreCase))
                s = "/" + s.Substring("enterprise://".Length).TrimStart('/');
            Node found = null;
            s = s.Replace('\\', '/');
            if (s.Contains("/"))
            {
                int cut = s.TrimEnd('/').LastIndexOf('/');
                Node folder = S.Db.FindFolder(s.Substring(0, cut));
                string leaf = s.Substring(cut + 1);
                found = folder == null ? null : docs.FirstOrDefault(d => S.Db.FolderOf(d) == folder && Named(d, leaf));
            }
            else
                found = docs.FirstOrDefault(d => Named(d, s));
            if (found == null)
                throw new COMException("The object " + index + " does not exist.", unchecked((int)0x80020006));
            return found;
        }

        /// <summary>A document of that name; a binary document also as its name and type ("Name.Type").</summary>
        private static bool Named(Node d, string name)
        {
            return string.Equals(d.Str("Name"), name, StringComparison.OrdinalIgnoreCase)
                || d.Type == "BinaryDocument" && string.Equals(FileName(d), name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The file a binary document holds: its name and type ("Name.Type"), or its name when it has no type.</summary>
        private static string FileName(Node d)
        {
            return d.Str("Type") == "" ? d.Str("Name") : d.Str("Name") + "." + d.Str("Type");
        }

        /// <summary>A new document from a CreateInfo record: its kind, name, folder and the rest of its fields.</summary>
        private Node Create(string[] kinds, object info, Type infoType)
        {
            var fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in infoType.GetProperties())
                fields[p.Name] = p.GetValue(info, null);
            string kind = kinds[0];
            if (N.Type == "Monitors" && fields.TryGetValue("OutputMonitor", out object om) && om is bool b1 && b1)
                kind = "OutputMonitor";
            if (N.Type == "Profiles")
                kind = fields.TryGetValue("StandardProfile", out object sp) && sp is bool b2 && b2 ? "StandardProfile"
                     : fields.TryGetValue("SVBProfile", out object svb) && svb is bool b3 && b3 ? "SVBProfile" : "ExternalProfile";
            string nameValue = fields.TryGetValue("Name", out object nm) ? nm as string : null;
            if (string.IsNullOrEmpty(nameValue))
                throw new COMException("A name is required.");

            Node folder = null;
            if (FolderKinds.ContainsKey(kind))
            {
                folder = fields.TryGetValue("Folder", out object f) && f is string path && path != "" ? S.Db.FindFolder(path) : S.Db.Root;
                if (folder == null)
                    throw new COMException("The folder " + fields["Folder"] + " does not exist.");
                string typeValue = fields.TryGetValue("Type", out object t) ? t as string ?? "" : "";
                if (S.Db.Children(folder).Any(d => d.Type == kind && string.Equals(d.Str("Name"), nameValue, StringComparison.OrdinalIgnoreCase)
                                                   && (kind != "BinaryDocument" || string.Equals(d.Str("Type"), typeValue, StringComparison.OrdinalIgnoreCase))))
                    throw new COMException("The folder " + S.Db.FolderPath(folder) + " already holds " + nameValue + ".");
            }
            Node doc = S.Db.NewObject(kind);
            doc.P["Name"] = nameValue;
            if (folder != null)
                doc.P["Folder"] = new Ref(folder.Id);
            foreach (var kv in fields)
            {
                switch (kv.Key)
                {
                    case "Name": case "Folder": case "AuditLogReason": case "OutputMonitor": case "StandardProfile": case "SVBProfile":
                        continue;
                    case "MonitorType":
                        doc.P["Type"] = Stored(kv.Value);
                        continue;
                    case "ConnectionString":
                        doc.P["ConnectString"] = kv.Value;
                        continue;
                }
                if (kv.Value != null)
                    doc.P[kv.Key] = kv.Key == "Profile" && !(kv.Value is string) ? Stored(kv.Value, "Profile") : Stored(kv.Value);
            }
            if (N.Type == "Profiles")
                doc.P["Type"] = (int)(kind == "StandardProfile" ? TalreRix.ProfileType.ptStandard : kind == "SVBProfile" ? TalreRix.ProfileType.ptSVB : TalreRix.ProfileType.ptExternal);
            doc.P["Revision"] = 0;
            NewRevision(doc, fields.TryGetValue("AuditLogReason", out object reason) ? reason as string : "");
            S.Db.Log("create " + kind + " " + DocumentPath(doc) + " by " + S.UserName);
            S.Db.Save();
            return doc;
        }

        private void RemoveDocument(Node doc, object info)
        {
            S.Db.Objects.Remove(doc);
            S.Db.Log("remove " + doc.Type + " " + DocumentPath(doc) + " by " + S.UserName);
            S.Db.Save();
        }

        // ---- documents -------------------------------------------------------------------------

        private string DocumentPath(Node doc)
        {
            if (doc.Type == "SPCFolder")
                return S.Db.FolderPath(doc);
            Node folder = S.Db.FolderOf(doc);
            return (folder == null ? "" : S.Db.FolderPath(folder)) + "\\" + doc.Str("Name");
        }

        private void NewRevision(Node doc, string reason)
        {
            int revision = doc.Int("Revision") + 1;
            doc.P["Revision"] = revision;
            Node history = doc.Get("RevisionHistory") as Node;
            if (history == null)
                doc.P["RevisionHistory"] = history = new Node("RevisionHistory", doc);
            var info = new Node("RevisionInfo", history);
            info.P["Revision"] = revision;
            info.P["ChangeReason"] = reason ?? "";
            info.P["User"] = S.UserName;
            info.P["UserID"] = S.UserId;
            info.P["CreationTime"] = DateTime.Now;
            history.Items.Add(info);
        }

        /// <summary>The approved revision is kept as a copy of the document as it was approved.</summary>
        private void Approve(Node doc, int revision, string reason, object approvalType)
        {
            if (revision != doc.Int("Revision"))
                throw new COMException("Only the current revision " + doc.Int("Revision") + " of " + doc.Str("Name") + " can be approved here.");
            Node copy = doc.Clone();
            copy.P.Remove("ApprovedCopy");
            doc.P["ApprovedCopy"] = copy;
            doc.P["ApprovedRevision"] = revision;
            Node info = (doc.Get("RevisionHistory") as Node)?.Items.OfType<Node>().LastOrDefault(i => i.Int("Revision") == revision);
            if (info != null)
            {
                info.P["Approver"] = S.UserName;
                info.P["ApprovalReason"] = reason ?? "";
                info.P["ApprovalTypeName"] = Convert.ToString(approvalType, CultureInfo.InvariantCulture);
                info.P["ApprovedTime"] = DateTime.Now;
            }
            S.Db.Log("approve " + doc.Type + " " + DocumentPath(doc) + " revision " + revision + " (" + approvalType + ") by " + S.UserName);
            S.Db.Save();
        }

        /// <summary>A revision of a document: the approved copy for -100 or its number, else the current one.</summary>
        private object Revision(Node doc, int revision, Type type)
        {
            Node copy = doc.Get("ApprovedCopy") as Node;
            if (copy != null && (revision == LatestApprovedRevision || revision == doc.Int("ApprovedRevision")))
                return Wrap(S, copy, type);
            if (revision == LatestApprovedRevision)
                throw new COMException(doc.Str("Name") + " has no approved revision.");
            return Wrap(S, doc, type);
        }

        private bool DocumentCall(MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            Node db = S.Db.Find(N.Id);
            switch (name)
            {
                case "get_ID":
                    result = N.Id;
                    return true;
                case "get_Path":
                    if (N.Type == "SPCFolder")
                        result = S.Db.FolderPath(N);
                    else
                    {
                        Node folder = S.Db.FolderOf(N);
                        result = folder == null ? "" : S.Db.FolderPath(folder);
                    }
                    return true;
                case "get_FullPath":
                    result = DocumentPath(N);
                    return true;
                case "get_PathEx":
                case "get_PathEx2":
                    result = DocumentPath(N);
                    return true;
                case "get_HasApprovedRevision":
                    result = N.Int("ApprovedRevision") > 0;
                    return true;
                case "get_Type":
                    if (!N.P.ContainsKey("Type"))
                        return false;
                    result = ToReturn(N.Get("Type"), m.ReturnType);
                    return true;
                case "SaveEx":
                case "Save":
                    if (db != N)
                        throw new COMException("A past revision of " + N.Str("Name") + " cannot be saved.");
                    NewRevision(N, args.Length > 0 ? Reason(args[0]) : "");
                    S.Db.Log("change " + N.Type + " " + DocumentPath(N) + " revision " + N.Int("Revision") + " by " + S.UserName);
                    S.Db.Save();
                    return true;
                case "Remove":
                case "RemoveEx":
                    RemoveDocument(N, args.Length > 0 ? args[0] : null);
                    return true;
                case "Refresh":
                case "RefreshEx":
                    return true;
                case "get_ExternalDatabaseConnection":
                    if (N.Type != "ExternalProfile")
                        return false;
                    result = S.Db.OfKind("ExternalDatabaseConnection").Where(c => string.Equals(c.Str("Name"), N.Str("Connection"), StringComparison.OrdinalIgnoreCase)).Select(c => Wrap(S, c)).FirstOrDefault();
                    return true;
                case "get_Queries":
                    result = Get("ExternalQueries", m.ReturnType);
                    return true;
                case "get_Parent":
                    result = Wrap(S, S.Db.Resolve(N.Get("Parent")));
                    return true;
                case "get_FirstChild":
                    result = Wrap(S, S.Db.Children(N).FirstOrDefault(c => c.Type == "SPCFolder"));
                    return true;
                case "get_Next":
                    {
                        Node parent = S.Db.Resolve(N.Get("Parent"));
                        List<Node> siblings = parent == null ? new List<Node>() : S.Db.Children(parent).Where(c => c.Type == "SPCFolder").ToList();
                        result = Wrap(S, siblings.ElementAtOrDefault(siblings.IndexOf(N) + 1));
                        return true;
                    }
                case "get_List":
                    {
                        int bits = Convert.ToInt32(args[0], CultureInfo.InvariantCulture);
                        result = S.Db.Children(N).Where(c => FolderKinds.TryGetValue(c.Type, out int k) && (k & bits) != 0).Select(c => Wrap(S, c)).ToArray();
                        return true;
                    }
                case "Find":
                    {
                        int bits = args.Length > 1 ? Convert.ToInt32(args[1], CultureInfo.InvariantCulture) : 0;
                        object[] found = S.Db.Children(N).Where(c => string.Equals(c.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase)
                                                                  && (bits == 0 || (FolderKinds.TryGetValue(c.Type, out int k) && (k & bits) != 0))).Select(c => Wrap(S, c)).ToArray();
                        result = found.Length == 0 ? null : found.Length == 1 ? found[0] : found;
                        return true;
                    }
                case "get_Child":
                    result = Wrap(S, S.Db.Children(N).FirstOrDefault(c => c.Type == "SPCFolder" && string.Equals(c.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase)));
                    return true;
                case "NewFolderEx":
                case "NewFolder":
                    {
                        Node folder = S.Db.Children(N).FirstOrDefault(c => c.Type == "SPCFolder" && string.Equals(c.Str("Name"), (string)args[0], StringComparison.OrdinalIgnoreCase));
                        if (folder == null)
                        {
                            folder = S.Db.NewObject("SPCFolder");
                            folder.P["Name"] = args[0];
                            folder.P["Parent"] = new Ref(N.Id);
                            S.Db.Log("create SPCFolder " + S.Db.FolderPath(folder) + " by " + S.UserName);
                            S.Db.Save();
                        }
                        result = Wrap(S, folder);
                        return true;
                    }
            }
            return false;
        }

        private static string Reason(object info)
        {
            if (info == null)
                return "";
            // read through the record's interface: its class members are the COM object's
            PropertyInfo p = info.GetType().GetInterfaces().Select(i => i.GetProperty("AuditLogReason")).FirstOrDefault(i => i != null);
            return p == null ? "" : p.GetValue(info, null) as string;
        }

        // ---- Properties: named values ----------------------------------------------------------

        private object PropertiesCall(string name, object[] args)
        {
            Func<object, Node> find = index => index is string s
                ? N.Items.OfType<Node>().FirstOrDefault(p => string.Equals(p.Str("Name"), s, StringComparison.OrdinalIgnoreCase))
                : N.Items.ElementAtOrDefault(Convert.ToInt32(index) - 1) as Node;
            switch (name)
            {
                case "get_Value":
                    return Value(find(args[0])?.Get("Value"), typeof(object));
                case "get_DoubleValue":
                    {
                        object v = find(args[0])?.Get("Value");
                        return v == null ? args[1] : Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    }
                case "get_HasProperty":
                    return find(args[0]) != null;
                case "Remove":
                    N.Items.Remove(find(args[0]));
                    return null;
                default:
                    {
                        // set_Value(name, value) and Add(name, value)
                        Node p = find(args[0]);
                        if (p == null)
                        {
                            if (!(args[0] is string))
                                throw new COMException("No property " + args[0] + ".");
                            p = new Node("Property", N);
                            p.P["Name"] = args[0];
                            N.Items.Add(p);
                        }
                        p.P["Value"] = Stored(args[1]);
                        return null;
                    }
            }
        }
    }
}
