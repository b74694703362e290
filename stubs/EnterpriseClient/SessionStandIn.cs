// Stand-in for the session side of the enterprise client's CssSPC beyond CssSPC.cs: the logon dialog,
// the sessions logged on to a database (kept while the process runs: ID, user, permissions, logon
// time, process, OS user, machine and the application name set by SPCOption3 option 3), the
// permissions of the user (the Permissions value of the user: 4 user administrator, 32 system
// administrator), reconnecting to a session of this process as its user, and the id of the database.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SPCLib;

namespace EnterpriseClient
{
    public sealed partial class CssSPCStandIn
    {
        private static readonly Dictionary<Database, List<Node>> sessions = new Dictionary<Database, List<Node>>();
        private string applicationName = "";

        /// <summary>The sessions logged on to a database from this process.</summary>
        public static List<Node> SessionsOf(Database d)
        {
            lock (sessions)
            {
                List<Node> list;
                if (!sessions.TryGetValue(d, out list))
                    sessions[d] = list = new List<Node>();
                return list;
            }
        }

        private bool SessionCall(string name, object[] args, out object result)
        {
            result = null;
            switch (name)
            {
                case "SPCInteractiveLogon":
                    {
                        var flags = (InteractiveLogonFlags)args[4];
                        if ((flags & InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_USE_DIALOG) != 0)
                        {
                            LogonDialog.Ask((string)args[0], (string)args[2], (string)args[3], (c, u, p) =>
                            {
                                try { Logon(c, u, p, flags); return null; }
                                catch (Exception e) { return e.Message; }
                            });
                            if (db == null)
                                return true;    // cancelled: no session
                        }
                        else
                            Logon((string)args[0], (string)args[2], (string)args[3], flags);
                        var s = new Node("Session") { Id = session };
                        s.P["ID"] = session;
                        s.P["User"] = new Ref(userId);
                        s.P["Permission"] = db.Find(userId)?.Int("Permissions") ?? 0;
                        s.P["License"] = 0;
                        s.P["Time"] = DateTime.Now;
                        s.P["ProcessName"] = Process.GetCurrentProcess().ProcessName;
                        s.P["OSUserName"] = Environment.UserName;
                        s.P["MachineName"] = Environment.MachineName;
                        s.P["ApplicationName"] = applicationName;
                        lock (sessions)
                            SessionsOf(db).Add(s);
                        return true;
                    }
                case "SPCReconnect":
                    {
                        // a session of this process keeps its user; one logged on elsewhere has none here
                        db = Database.Open((string)args[0]);
                        connectString = (string)args[0];
                        session = Convert.ToInt32(args[1]);
                        Node s;
                        lock (sessions)
                            s = SessionsOf(db).Find(n => n.Id == session);
                        userId = (s?.Get("User") as Ref)?.Id ?? 0;
                        return true;
                    }
                case "SPCGetUserID":
                    if (session == 0)
                        throw new System.Runtime.InteropServices.COMException("The session is not logged on.");
                    return false;
                case "SPCOption3":
                    if (Convert.ToInt32(args[1]) == 3)
                        applicationName = Convert.ToString(args[0]);
                    return true;
                case "SPCGetPermissions":
                    result = db?.Find(userId)?.Int("Permissions") ?? 0;
                    return true;
                case "get_DatabaseID":
                    result = Database.DataSource(connectString);
                    return true;
            }
            return false;
        }
    }
}
