// Stand-in for SPCLib's CssSPC (ProgId SPCLib.CssSPC), the session half of the enterprise client:
// logon to the database a connection string names, with a user and password of that database (or,
// with integrated logon, the account running the program when the database holds it as integrated),
// and the audit log. Sample data is not kept. Changed for stat.exe's enterprise mode: ImpersonateUser
// acts as another user of the database and gives a token naming that user, and RevertToSelf with that token
// acts as the logged-on user again (they returned "" and did nothing).
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace EnterpriseClient
{
    [ProgId("SPCLib.CssSPC")]
    public sealed partial class CssSPCStandIn : EnterpriseObject
    {
        private static int lastSession;
        private Database db;
        private string connectString = "";
        private int session;
        private int userId;
        private int lastSample;
        private int self;
        private string impersonation = "";

        public CssSPCStandIn() : base(typeof(SPCLib.CssSPC)) { }

        protected override object Call(MethodInfo m, string name, object[] args)
        {
            object r;
            if (SessionCall(name, args, out r))
                return r;
            switch (name)
            {
                case "SPCInteractiveLogon":
                    Logon((string)args[0], (string)args[2], (string)args[3], (SPCLib.InteractiveLogonFlags)args[4]);
                    return null;
                case "SPCReconnect":
                    db = Database.Open((string)args[0]);
                    connectString = (string)args[0];
                    session = Convert.ToInt32(args[1]);
                    return null;
                case "SPCGetSession":
                    return session;
                case "SPCGetUserID":
                    return userId;
                case "SPCGetConnectionString":
                    return connectString;
                case "AddLogEntry":
                    if (db != null)
                    {
                        db.Log(string.Join(" ", new[] { args[0], args[2], args[3], args[10] }.Select(Convert.ToString).Where(a => a != "")) + " by " + db.Find(userId)?.Str("Name"));
                        db.Save();
                    }
                    return null;
                case "get_LogSettingFlag":
                    return db == null ? 0 : db.Options.Int("LogSetting:" + args[0]);
                case "SPCNewSample":
                    return ++lastSample;
                case "SPCGetData":
                    args[2] = new byte[0];
                    args[3] = 0.0;
                    return null;
                case "ImpersonateUser":
                    return Impersonate((string)args[0]);
                case "RevertToSelf":
                    if (impersonation == "" || (string)args[0] != impersonation)
                        throw new COMException("Cannot revert: " + args[0] + " is not the token of the current impersonation.");
                    db.Log("revert " + db.Find(userId)?.Str("Name") + " to " + db.Find(self)?.Str("Name"));
                    userId = self;
                    impersonation = "";
                    return null;
                case "Equals":
                    return ReferenceEquals(GetTransparentProxy(), args[0]);
                case "GetHashCode":
                    return session;
                case "ToString":
                    return "CssSPC";
            }
            return m.ReturnType == typeof(void) || !m.ReturnType.IsValueType ? null : Activator.CreateInstance(m.ReturnType);
        }

        /// <summary>Acts as another user of the database (the logged-on user is kept to revert to).</summary>
        private string Impersonate(string user)
        {
            if (db == null)
                throw new COMException("The session is not logged on.");
            Node account = User(db, user);
            if (account == null)
                throw new COMException("Cannot impersonate " + user + ": not a user of " + Database.DataSource(connectString) + ".");
            if (impersonation == "")
                self = userId;
            db.Log("impersonate " + account.Str("Name") + " by " + db.Find(self)?.Str("Name"));
            userId = account.Id;
            impersonation = "impersonation of " + account.Str("Name") + " in session " + session;
            return impersonation;
        }

        /// <summary>The user of that name in the database, or null.</summary>
        private static Node User(Database d, string name)
        {
            return d.OfKind("User").FirstOrDefault(u => string.Equals(u.Str("Name"), name, StringComparison.OrdinalIgnoreCase));
        }

        private void Logon(string connection, string user, string password, SPCLib.InteractiveLogonFlags flags)
        {
            Database d = Database.Open(connection);
            Node account;
            if (string.IsNullOrEmpty(user))
            {
                account = d.OfKind("User").FirstOrDefault(u => string.Equals(u.Str("Name"), Environment.UserName, StringComparison.OrdinalIgnoreCase) && u.Get("Integrated") is bool b && b);
                if (account == null)
                    throw new COMException("Integrated logon failed: " + Environment.UserName + " is not an integrated account of " + Database.DataSource(connection) + ".");
            }
            else
            {
                account = User(d, user);
                if (account == null || account.Str("Password") != (password ?? ""))
                    throw new COMException("Logon failed: unknown user name or bad password.");
            }
            db = d;
            connectString = connection;
            userId = account.Id;
            session = ++lastSession;
            db.Log("logon " + account.Str("Name"));
        }
    }
}
