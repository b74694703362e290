// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: the AF servers
// (PISystem) and their databases. No server is reached: the known-servers table is kept in this
// process, and a test or example fills it through PISystems.Add, AFDatabases.Add and the element,
// attribute and event frame collections. Reading a system's databases connects it, as the SDK's
// implicit connection does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace OSIsoft.AF
{
    public class PISystems
    {
        private static readonly Dictionary<string, PISystem> knownServers = new Dictionary<string, PISystem>(StringComparer.OrdinalIgnoreCase);

        public static string ApplicationIdentity { get; private set; }

        public void SetApplicationIdentity(string applicationId) => ApplicationIdentity = applicationId;

        // Null when the name is not in the known-servers table.
        public PISystem this[string name]
        {
            get
            {
                lock (knownServers)
                    return name != null && knownServers.TryGetValue(name, out PISystem system) ? system : null;
            }
        }

        public PISystem Add(string name)
        {
            lock (knownServers)
            {
                if (knownServers.ContainsKey(name))
                    throw new InvalidOperationException($"PISystem '{name}' is already in the known servers table.");
                return knownServers[name] = new PISystem(name);
            }
        }

        public bool Remove(string name)
        {
            lock (knownServers)
                return knownServers.Remove(name);
        }
    }

    public class PISystem
    {
        private readonly AFDatabases databases;

        internal PISystem(string name)
        {
            Name = name;
            ConnectionInfo = new PIConnectionInfo(name);
            databases = new AFDatabases(this);
        }

        public string Name { get; }

        public PIConnectionInfo ConnectionInfo { get; }

        public AFDatabases Databases
        {
            get
            {
                ConnectionInfo.IsConnected = true;
                return databases;
            }
        }

        // The stand-in takes any credential; it keeps the user name it was given.
        public void Connect(NetworkCredential credential)
        {
            ConnectionInfo.User = credential?.UserName;
            ConnectionInfo.IsConnected = true;
        }

        public override string ToString() => Name;
    }

    public class PIConnectionInfo
    {
        internal PIConnectionInfo(string host)
        {
            Host = host;
        }

        public string Host { get; }

        public bool IsConnected { get; internal set; }

        public string User { get; internal set; }
    }

    public class AFDatabases : IEnumerable<AFDatabase>
    {
        private readonly PISystem system;
        private readonly List<AFDatabase> list = new List<AFDatabase>();

        internal AFDatabases(PISystem system)
        {
            this.system = system;
        }

        // Null when the system holds no database of that name.
        public AFDatabase this[string name] => list.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));

        public AFDatabase Add(string name)
        {
            var database = new AFDatabase(system, name);
            list.Add(database);
            return database;
        }

        public IEnumerator<AFDatabase> GetEnumerator() => list.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class AFDatabase
    {
        internal AFDatabase(PISystem system, string name)
        {
            PISystem = system;
            Name = name;
            Elements = new Asset.AFElements(this, null);
            EventFrames = new EventFrame.AFEventFrames(this, null);
        }

        public PISystem PISystem { get; }

        public string Name { get; }

        public Asset.AFElements Elements { get; }

        // The root event frames of the database.
        public EventFrame.AFEventFrames EventFrames { get; }

        internal string Path => @"\\" + PISystem.Name + @"\" + Name;

        public override string ToString() => Name;
    }

    public enum AFEncodeType
    {
        Automatic,
        Name,
        ID,
        IDThenName,
        NameThenID
    }

    /// <summary>
    /// Results of a lookup by key; reading a key that found nothing gives null.
    /// </summary>
    public class AFKeyedResults<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, TValue> results = new Dictionary<TKey, TValue>();

        internal void Add(TKey key, TValue value) => results[key] = value;

        public TValue this[TKey key] => results.TryGetValue(key, out TValue value) ? value : null;

        public IDictionary<TKey, TValue> Results => results;
    }
}
