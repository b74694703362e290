// Stand-in for the enterprise client's ObjectManager (ProgId TalreRix.ObjectManager), made by
// `new ObjectManagerClass()` where no enterprise client is installed. Reconnect(session) ties it to
// the database that session (or the session of the host application given instead) logged on to; from
// there it hands out the root folder, folders by path and the collections of each kind of document.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SPCLib;

namespace EnterpriseClient
{
    [ProgId("TalreRix.ObjectManager")]
    public sealed partial class ObjectManagerStandIn : EnterpriseObject
    {
        public ObjectManagerStandIn() : base(typeof(TalreRix.ObjectManager)) { }

        protected override object Call(MethodInfo m, string name, object[] args)
        {
            if (name == "Reconnect")
            {
                var spc = args[0] as ICssSPC ?? HostSession(args[0]);
                if (spc.SPCGetSession() == 0)
                    throw new COMException("The session is not logged on.");
                S = new Session(Database.Open(spc.SPCGetConnectionString()), spc.SPCGetUserID(), spc);
                return null;
            }
            if (S == null)
                throw new COMException("The ObjectManager is not connected.");
            object r;
            if (DeploymentManagerCall(m, name, args, out r))
                return r;
            switch (name)
            {
                case "get_RootFolder":
                    return Wrap(S, S.Db.Root);
                case "FindFolder":
                    return Wrap(S, S.Db.FindFolder(Convert.ToString(args[0])));
                case "get_SPC":
                    return S.Spc;
                case "get_SystemOptions":
                    return Wrap(S, S.Db.Options);
                case "set_Param":
                    S.Params[Convert.ToString(args[0])] = args[1];
                    return null;
                case "get_Param":
                    object v;
                    return S.Params.TryGetValue(Convert.ToString(args[0]), out v) ? v : null;
                case "Refresh":
                case "Disconnect":
                    return null;
            }
            if (name.StartsWith("get_") && m.ReturnType.IsInterface && args.Length == 0)
                return Wrap(S, View(name.Substring(4)), m.ReturnType);
            return base.Call(m, name, args);
        }

        /// <summary>
        /// The session the host application (STATISTICA) is logged on with, which Reconnect is also
        /// given: its parameters 2037 (the connection string) and 2038 (the session).
        /// </summary>
        private static ICssSPC HostSession(object application)
        {
            Func<int, string> parameter = i => Convert.ToString(application.GetType().InvokeMember("Parm2", BindingFlags.GetProperty, null, application, new object[] { i, "" }));
            var spc = (ICssSPC)new CssSPCStandIn().GetTransparentProxy();
            int session;
            if (int.TryParse(parameter(2038), out session))
                spc.SPCReconnect(parameter(2037), session);
            return spc;
        }

        /// <summary>A collection of the ObjectManager, or another view it offers (DataEntry ...).</summary>
        private Node View(string name)
        {
            object v;
            if (!S.Params.TryGetValue("view:" + name, out v))
                S.Params["view:" + name] = v = new Node(name);
            return (Node)v;
        }
    }
}
