// Stand-in for what the enterprise client does for the Live Score deployment tool (LiveScoreDeploymentTool), the monitor
// deployment wizard (Monitor) and the session viewer (SessionViewer), beyond the object tree of EnterpriseObject.cs
// and Behaviors.cs: the revisions of monitors under document management (Documents.Monitors), the
// sessions and user groups of the ObjectManager, folders by ID, moving a monitor to another folder by
// setting its Path, the update prompt, and the SQL the wizard sends (ObjectManager.Transaction): its two
// queries, the profiles of each folder (CSPINN, CSPROFV) and the monitors of each folder (CSMINN,
// CSMONV or CSMON), are answered from the object tree, as the enterprise database's tables would
// answer them; for a user without the administrator permission (4) they keep to the profiles whose
// access list names the user or one of the user's groups (a UserGroup node lists its users as items).
// Other SQL is refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace EnterpriseClient
{
    public sealed partial class ObjectManagerStandIn
    {
        private bool DeploymentManagerCall(MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            switch (name)
            {
                case "get_Sessions":
                    {
                        var list = new Node("Sessions");
                        lock (CssSPCStandIn.SessionsOf(S.Db))
                            list.Items.AddRange(CssSPCStandIn.SessionsOf(S.Db));
                        result = Wrap(S, list, m.ReturnType);
                        return true;
                    }
                case "get_UserGroups":
                    {
                        var list = new Node("UserGroups");
                        list.Items.AddRange(S.Db.OfKind("UserGroup").Select(g => (object)new Ref(g.Id)));
                        result = Wrap(S, list, m.ReturnType);
                        return true;
                    }
                case "FindFolder":
                    if (!(args[0] is int || args[0] is short))
                        return false;
                    result = Wrap(S, S.Db.OfKind("SPCFolder").FirstOrDefault(f => f.Id == Convert.ToInt32(args[0])));
                    return true;
                case "PromptForUpdateInfo":
                    {
                        Node audit = S.Db.Options.Get("AuditLog") as Node;
                        args[2] = null;
                        result = true;
                        if (audit != null && audit.Get("RequireReason") is bool required && required && audit.Get("Monitor") is bool monitors && monitors)
                        {
                            string reason = LogonDialog.AskReason("Reason for the change");
                            if (reason == null)
                                result = false;
                            else
                            {
                                TalreRix.MonitorUpdateInfo info = new TalreRix.MonitorUpdateInfoClass();
                                info.AuditLogReason = reason;
                                args[2] = info;
                            }
                        }
                        return true;
                    }
            }
            return false;
        }
    }

    public partial class EnterpriseObject
    {
        private bool DeploymentCall(MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            switch (N.Type + "." + name)
            {
                case "MonitorDocuments.get_Exist":
                    {
                        Node doc = S.Db.OfKind("Monitor").FirstOrDefault(d => d.Id == Convert.ToInt32(args[1]));
                        int revision = Convert.ToInt32(args[2]);
                        result = doc != null && (revision == LatestApprovedRevision ? doc.Get("ApprovedCopy") is Node : revision <= doc.Int("Revision"));
                        return true;
                    }
                case "MonitorDocuments.get_ItemByRevision":
                    result = Revision(ById(S.Db.OfKind("Monitor").ToList(), args[1]), Convert.ToInt32(args[2]), m.ReturnType);
                    return true;
                case "UserGroup.get_ID":
                    result = N.Id;
                    return true;
                case "Monitor.set_Path":
                    {
                        Node folder = S.Db.FindFolder(Convert.ToString(args[0]));
                        if (folder == null)
                            throw new COMException("The folder " + args[0] + " does not exist.");
                        N.P["Folder"] = new Ref(folder.Id);
                        return true;
                    }
                case "Transaction.Execute":
                    result = Wrap(S, Query((string)args[0]), typeof(TalreRix.Resultset));
                    return true;
                case "Resultset.get_IsEOF":
                    result = N.Int("Position") >= N.Items.Count;
                    return true;
                case "Resultset.MoveNext":
                    N.P["Position"] = N.Int("Position") + 1;
                    return true;
                case "Resultset.get_FieldsCount":
                    result = N.Int("Fields");
                    return true;
                case "Resultset.get_Value":
                case "Resultset.get_Values":
                    {
                        // columns are numbered from 1
                        object[] row = (object[])N.Items[N.Int("Position")];
                        result = name == "get_Values" ? row : row[Convert.ToInt32(args[0]) - 1];
                        return true;
                    }
                case "Resultset.Close":
                    return true;
            }
            return false;
        }

        private static readonly string[] ProfileKinds = { "StandardProfile", "ExternalProfile", "SVBProfile" };

        /// <summary>The rows of one of the wizard's queries, a Resultset node holding them as items.</summary>
        private Node Query(string sql)
        {
            Match user = Regex.Match(sql, @"USERID\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            List<Node> allowed = S.Db.OfKind(ProfileKinds).Where(p => !user.Success || MayUse(p, int.Parse(user.Groups[1].Value, CultureInfo.InvariantCulture))).ToList();
            var rs = new Node("Resultset");
            IEnumerable<object[]> rows;
            if (sql.IndexOf("CSPINN", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // NODEID, PROFID, PROFFLG, NAME, DESCR  ORDER BY 1, 4, 2
                rows = allowed.Where(p => S.Db.FolderOf(p) != null)
                    .Select(p => new object[] { S.Db.FolderOf(p).Id, p.Id, p.Int("Type"), p.Str("Name"), p.Str("Description") })
                    .OrderBy(r => (int)r[0]).ThenBy(r => (string)r[3], StringComparer.Ordinal).ThenBy(r => (int)r[1]);
            }
            else if (sql.IndexOf("CSMINN", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // NODEID, MONID, NAME, Mtype  ORDER BY 1, 3, 2, 4; the user's query joins the monitors
                // with each profile the user may use, so it gives each monitor once per such profile
                int times = user.Success ? allowed.Count : 1;
                rows = S.Db.OfKind("Monitor").Where(d => S.Db.FolderOf(d) != null)
                    .SelectMany(d => Enumerable.Repeat(new object[] { S.Db.FolderOf(d).Id, d.Id, d.Str("Name"), d.Int("Type") == (int)TalreRix.MonitorType.mtSVB ? "SVB" : "SPC" }, times))
                    .OrderBy(r => (int)r[0]).ThenBy(r => (string)r[2], StringComparer.Ordinal).ThenBy(r => (int)r[1]).ThenBy(r => (string)r[3], StringComparer.Ordinal);
            }
            else
                throw new COMException("The enterprise stand-in does not answer this SQL: " + sql);
            foreach (object[] row in rows)
                rs.Items.Add(row);
            rs.P["Fields"] = rs.Items.Count == 0 ? 0 : ((object[])rs.Items[0]).Length;
            rs.P["Position"] = 0;
            return rs;
        }

        /// <summary>Whether a profile's access list names the user or one of the user's groups.</summary>
        private bool MayUse(Node profile, int userId)
        {
            Node acl = profile.Get("AccessControlList") as Node;
            Node account = S.Db.Find(userId);
            if (acl == null || account == null)
                return false;
            return acl.Items.OfType<Node>().Any(a =>
                a.Get("IsGroup") is bool g && g
                    ? S.Db.OfKind("UserGroup").Any(grp => string.Equals(grp.Str("Name"), a.Str("Name"), StringComparison.OrdinalIgnoreCase) && grp.Items.Any(i => i is Ref r && r.Id == userId))
                    : string.Equals(a.Str("Name"), account.Str("Name"), StringComparison.OrdinalIgnoreCase));
        }
    }
}
