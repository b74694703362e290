// Stand-in for the objects of the enterprise client (TalreRix): every object the ObjectManager hands
// out (folders, monitors, profiles, their options, criteria, lists ...) is one of these, a proxy that
// takes the TalreRix interface of its node. Properties read and write the node's named values;
// collections keep their items; what a document does beyond that (revisions, approval, the folder
// tree, references between documents) is in Behaviors.cs. Changes are written to the database file
// when a document is saved, created, approved or removed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace EnterpriseClient
{
    /// <summary>One logon: the database, the user, the session object it came from.</summary>
    public sealed class Session
    {
        public readonly Database Db;
        public readonly int UserId;
        public readonly object Spc;
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<Node, object> Proxies = new Dictionary<Node, object>();

        public Session(Database db, int userId, object spc) { Db = db; UserId = userId; Spc = spc; }

        public string UserName { get { Node u = Db.Find(UserId); return u == null ? "" : u.Str("Name"); } }
    }

    public partial class EnterpriseObject : RealProxy, IRemotingTypeInfo
    {
        private static readonly Assembly Interop = typeof(TalreRix.ObjectManager).Assembly;

        /// <summary>The documents, each a kind of item a folder or a collection of the ObjectManager holds.</summary>
        public static readonly string[] DocumentTypes =
        {
            "SPCFolder", "Monitor", "OutputMonitor", "StandardProfile", "ExternalProfile", "SVBProfile", "Characteristic",
            "Label", "StandardProfileSequence", "Taskset", "Dashboard", "BinaryDocument", "HDFSServer",
            "ExternalDatabaseConnection", "Station", "User", "ApprovalType", "Icon",
        };

        protected Session S;
        public readonly Node N;
        private Type iface;

        protected EnterpriseObject(Type type) : base(type) { iface = type; }

        private EnterpriseObject(Session s, Node n, Type type) : base(type)
        {
            S = s;
            N = n;
            iface = type;
        }

        public Node Node { get { return N; } }

        public static bool IsDocument(Node n) { return n != null && DocumentTypes.Contains(n.Type); }

        /// <summary>The proxy of a node, one per node and session.</summary>
        public static object Wrap(Session s, Node n, Type declared = null)
        {
            if (n == null)
                return null;
            object p;
            Type t = Interop.GetType("TalreRix." + n.Type);
            // A document asked for as another kind (an output monitor as a Monitor) gets a proxy of
            // that kind of its own, so that its own proxy keeps its type name.
            if (t != null && declared != null && declared.IsInterface && !declared.IsAssignableFrom(t) && IsDocument(n) && declared != typeof(IEnumerable))
                return new EnterpriseObject(s, n, declared).GetTransparentProxy();
            if (s.Proxies.TryGetValue(n, out p))
                return p;
            if (t == null || !t.IsInterface)
                t = declared != null && declared.IsInterface ? declared : typeof(IEnumerable);
            p = new EnterpriseObject(s, n, t).GetTransparentProxy();
            s.Proxies[n] = p;
            return p;
        }

        /// <summary>The node behind one of these proxies, or null.</summary>
        public static Node NodeOf(object o)
        {
            if (o == null || !RemotingServices.IsTransparentProxy(o))
                return null;
            return (RemotingServices.GetRealProxy(o) as EnterpriseObject)?.N;
        }

        // ---- IRemotingTypeInfo: a document is its own kind; a part takes whatever interface it is used as.

        public string TypeName { get { return iface.FullName; } set { } }

        public bool CanCastTo(Type t, object o)
        {
            if (t.IsAssignableFrom(iface) || t == typeof(IEnumerable))
                return true;
            if (N == null || !t.IsInterface)
                return false;
            if (IsDocument(N))
                return t == Interop.GetType("TalreRix." + N.Type);
            return t.Namespace == "TalreRix" && !DocumentTypes.Contains(t.Name);
        }

        // ---- calls -----------------------------------------------------------------------------

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var m = (MethodInfo)call.MethodBase;
            object[] args = call.Args;
            try
            {
                object ret = Call(m, m.Name, args);
                return new ReturnMessage(ToReturn(ret, m.ReturnType), args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            catch (Exception e)
            {
                if (Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_TRACE") != null)
                    Console.Error.WriteLine("stand-in: " + (N == null ? iface.Name : N.Type) + "." + m.Name + ": " + e);
                return new ReturnMessage(e, call);
            }
        }

        protected virtual object Call(MethodInfo m, string name, object[] args)
        {
            switch (name)
            {
                case "Equals": return ReferenceEquals(GetTransparentProxy(), args[0]) || (N != null && NodeOf(args[0]) == N);
                case "GetHashCode": return N == null ? 0 : N.GetHashCode();
                case "ToString": return N == null ? iface.Name : N.Type;
                case "GetType": return iface;
                case "GetEnumerator": return Enumerate().GetEnumerator();
            }
            object result;
            if (Behave(m, name, args, out result))
                return result;
            ParameterInfo[] ps = m.GetParameters();
            if (name.StartsWith("get_"))
            {
                string key = name.Substring(4);
                if (key == "Item" || key == "Item2")
                    return ItemAt(args[0]);
                if (key == "Count")
                    return N.Items.Count;
                if (key == "Contain")
                    return N.Items.Any(i => Same(i, args[0]));
                return Get(args.Length == 0 ? key : Key(key, args), m.ReturnType);
            }
            if (name.StartsWith("set_"))
            {
                string key = name.Substring(4);
                if (key == "Item" && args.Length == 2)
                {
                    SetItem(args[0], args[1]);
                    return null;
                }
                Set(args.Length == 1 ? key : Key(key, args.Take(args.Length - 1).ToArray()), args[args.Length - 1]);
                return null;
            }
            switch (name)
            {
                case "RemoveAll":
                case "RemoveAllSpecific":
                    N.Items.Clear();
                    return null;
                case "Remove":
                case "RemoveAt":
                    RemoveItem(args[0]);
                    return null;
                case "Get":
                    // Get(Index, out a, out b ...): the values of item Index, by the names of the out parameters
                    Node item = N.Items.ElementAtOrDefault(Convert.ToInt32(args[0]) - 1) as Node;
                    for (int i = 1; i < ps.Length; i++)
                        args[i] = item == null ? null : ToReturn(Value(item.Get(ps[i].Name), ps[i].ParameterType.GetElementType()), ps[i].ParameterType.GetElementType());
                    return null;
            }
            if (name.StartsWith("Add"))
                return AddItem(m, args);
            // Refresh, Save, Disconnect ... change nothing here.
            return m.ReturnType == typeof(void) || !m.ReturnType.IsValueType ? null : Activator.CreateInstance(m.ReturnType);
        }

        protected static string Key(string name, object[] args)
        {
            return name + "(" + string.Join(",", args.Select(a => Convert.ToString(a is Enum ? Convert.ToInt32(a) : a, CultureInfo.InvariantCulture))) + ")";
        }

        // ---- values ----------------------------------------------------------------------------

        /// <summary>A named value; a part not there yet is made on first use, a document is not.</summary>
        protected object Get(string key, Type type)
        {
            object v;
            if (N.P.TryGetValue(key, out v))
                return Value(v, type);
            string partType = type.IsInterface && type.Namespace == "TalreRix" && !DocumentTypes.Contains(type.Name) && key != "SourceStandardProfileInfo" ? type.Name : ProfilePart(key);
            if (partType != null)
            {
                var part = new Node(partType, N);
                N.P[key] = part;
                return Wrap(S, part, type);
            }
            return null;
        }

        /// <summary>
        /// The parts of a monitor that take the kind of its profile: StandardMonitorCriteria for a
        /// monitor on a standard profile, ExternalMonitorCriteria on an external one ...
        /// </summary>
        private string ProfilePart(string key)
        {
            Node profile = N.Type == "Monitor" ? S.Db.Resolve(N.Get("Profile")) : null;
            string kind = profile == null ? null : profile.Type == "StandardProfile" ? "Standard" : profile.Type == "ExternalProfile" ? "External" : profile.Type == "SVBProfile" ? "SVBData" : null;
            if (kind == null)
                return null;
            switch (key)
            {
                case "Criteria": return kind + "MonitorCriteria";
                case "Option": return kind + "MonitorOption";
                case "DisplayFormats": return kind + "MonitorDisplayFormats";
                case "DateTimeCriteria": return kind == "Standard" ? "DateTimeCriterion" : kind == "External" ? "ExternalDateTimeCriteria" : null;
            }
            return null;
        }

        /// <summary>A stored value as the caller sees it: references and parts become proxies.</summary>
        protected object Value(object v, Type type)
        {
            if (v is Ref r)
            {
                if (type == typeof(int) || type == typeof(short) || type == typeof(long))
                    return r.Id;
                return Wrap(S, S.Db.Find(r.Id), type);
            }
            if (v is Node n)
                return Wrap(S, n, type);
            return v;
        }

        protected void Set(string key, object value)
        {
            N.P[key] = Stored(value, key);
        }

        /// <summary>What a value is kept as: documents by reference, parts as copies, enums as numbers.</summary>
        protected object Stored(object value, string key = null)
        {
            Node n = NodeOf(value);
            if (n != null)
                return IsDocument(n) ? (object)new Ref(n.Id) : n.Clone(N);
            if (value is Enum)
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if ((value is int || value is short || value is long) && key != null && RefProperties.Contains(key))
                return new Ref(Convert.ToInt32(value, CultureInfo.InvariantCulture));
            switch (value)
            {
                case byte _: case sbyte _: case ushort _: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case uint _: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case float _: case decimal _: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>Properties that take a document, also when they are given its ID.</summary>
        private static readonly HashSet<string> RefProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Profile", "ExternalDatabaseConnection", "LinkedObject", "ExplicitBlindDataEntrySampleID", "Icon",
        };

        protected static object ToReturn(object v, Type type)
        {
            if (type == typeof(void))
                return null;
            if (v == null)
            {
                if (type == typeof(string))
                    return "";
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(v) || type == typeof(object) || RemotingServices.IsTransparentProxy(v))
                return v;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(v, CultureInfo.InvariantCulture));
            if (type == typeof(string))
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            return v;
        }

        // ---- items -----------------------------------------------------------------------------

        protected IEnumerable<object> Enumerate()
        {
            string[] kinds;
            if (Collections.TryGetValue(N.Type, out kinds))
                return S.Db.OfKind(kinds).Select(d => Wrap(S, d)).ToList();
            if (N.Type == "Properties")
                return N.Items.OfType<Node>().Select(p => Value(p.Get("Value"), typeof(object))).ToList();
            return N.Items.Select(i => Value(i, typeof(object))).ToList();
        }

        /// <summary>Item by 1-based position, or the item whose Name (or text) is the index.</summary>
        protected virtual object ItemAt(object index)
        {
            List<object> items = Enumerate().ToList();
            if (index is string s)
            {
                foreach (object o in items)
                {
                    Node n = NodeOf(o);
                    if (n != null ? string.Equals(n.Str("Name"), s, StringComparison.OrdinalIgnoreCase) : string.Equals(Convert.ToString(o), s, StringComparison.OrdinalIgnoreCase))
                        return o;
                }
                throw new COMException("Item not found: " + s, unchecked((int)0x80020006));
            }
            int i = Convert.ToInt32(index, CultureInfo.InvariantCulture);
            if (i < 1 || i > items.Count)
                throw new COMException("Index out of range: " + i, unchecked((int)0x8002000B));
            return items[i - 1];
        }

        protected virtual void SetItem(object index, object value)
        {
            int i = Convert.ToInt32(index, CultureInfo.InvariantCulture);
            if (i >= 1 && i <= N.Items.Count)
                N.Items[i - 1] = Stored(value);
        }

        protected void RemoveItem(object index)
        {
            object found = index is int || index is short ? N.Items.ElementAtOrDefault(Convert.ToInt32(index) - 1) : N.Items.FirstOrDefault(i => Same(i, index));
            N.Items.Remove(found);
        }

        /// <summary>Whether a stored item is the given value: the same document, node or text.</summary>
        protected bool Same(object item, object value)
        {
            Node n = NodeOf(value);
            if (item is Ref r)
                return n != null && n.Id == r.Id;
            if (item is Node inode)
                return n == inode || (value is string s && string.Equals(inode.Str("Name"), s, StringComparison.OrdinalIgnoreCase));
            return string.Equals(Convert.ToString(item, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Add...(a, b ...): a new item of the method's return type holding the arguments under the
        /// parameter names; with no return type, a single argument is kept as it is.
        /// </summary>
        protected object AddItem(MethodInfo m, object[] args)
        {
            ParameterInfo[] ps = m.GetParameters();
            if (m.ReturnType == typeof(void) && args.Length == 1)
            {
                N.Items.Add(Stored(args[0]));
                return null;
            }
            var item = new Node(m.ReturnType.IsInterface ? m.ReturnType.Name : "Item", N);
            for (int i = 0; i < ps.Length; i++)
                item.P[ps[i].Name] = Stored(args[i], ps[i].Name);
            N.Items.Add(item);
            return Wrap(S, item, m.ReturnType);
        }
    }
}
